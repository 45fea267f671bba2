namespace brabevex.I2cStudio
{
    partial class TimeValueControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_txt_value = new System.Windows.Forms.TextBox();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.btn_up = new System.Windows.Forms.Button();
            this.btn_down = new System.Windows.Forms.Button();
            this.m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_txt_value
            // 
            this.m_txt_value.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_txt_value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_value.Location = new System.Drawing.Point(0, 7);
            this.m_txt_value.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.m_txt_value.Name = "m_txt_value";
            this.m_txt_value.Size = new System.Drawing.Size(80, 22);
            this.m_txt_value.TabIndex = 0;
            this.m_txt_value.TextChanged += new System.EventHandler(this.m_txt_value_TextChanged);
            this.m_txt_value.Leave += new System.EventHandler(this.m_txt_value_Leave);
            // 
            // m_tlp_main
            // 
            this.m_tlp_main.ColumnCount = 3;
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.Controls.Add(this.btn_up, 1, 1);
            this.m_tlp_main.Controls.Add(this.btn_down, 1, 2);
            this.m_tlp_main.Controls.Add(this.m_txt_value, 0, 0);
            this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tlp_main.RowCount = 4;
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.Size = new System.Drawing.Size(106, 44);
            this.m_tlp_main.TabIndex = 2;
            // 
            // btn_up
            // 
            this.btn_up.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_up.Image = brabevex.I2cStudio.Properties.Resources.time_value_up;
            this.btn_up.Location = new System.Drawing.Point(80, 6);
            this.btn_up.Margin = new System.Windows.Forms.Padding(0);
            this.btn_up.Name = "btn_up";
            this.btn_up.Size = new System.Drawing.Size(20, 14);
            this.btn_up.TabIndex = 1;
            this.btn_up.UseVisualStyleBackColor = true;
            this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
            // 
            // btn_down
            // 
            this.btn_down.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_down.Image = brabevex.I2cStudio.Properties.Resources.time_value_down;
            this.btn_down.Location = new System.Drawing.Point(80, 20);
            this.btn_down.Margin = new System.Windows.Forms.Padding(0);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(20, 14);
            this.btn_down.TabIndex = 2;
            this.btn_down.UseVisualStyleBackColor = true;
            this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
            // 
            // TimeValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.m_tlp_main);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TimeValueControl";
            this.Size = new System.Drawing.Size(106, 44);
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox m_txt_value;
        private System.Windows.Forms.Button btn_up;
        private System.Windows.Forms.Button btn_down;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
    }
}
