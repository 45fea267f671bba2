namespace brabevex.I2cStudio
{
    partial class SingleLineHexEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
    
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Forms Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 25;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SingleLineHexEditor
            // 
            this.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SingleLineHexEditor_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SingleLineHexEditor_MouseMove);
            this.FontChanged += new System.EventHandler(this.SingleLineHexEditor_FontChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SingleLineHexEditor_KeyUp);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SingleLineHexEditor_KeyPress);
            this.ForeColorChanged += new System.EventHandler(this.SingleLineHexEditor_ForeColorChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SingleLineHexEditor_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SingleLineHexEditor_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
