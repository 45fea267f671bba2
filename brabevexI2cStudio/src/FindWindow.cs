using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// FindWindow displays the FindControl to the user.
    /// </summary>
    public class FindWindow : DockContent
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FindWindow()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Property sets or returns the FindControl object.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FindControl FindControl
        {
            get { return m_find_control; }
            set
            {
                // Each assignment adds the control to Controls and docks it to fill the window.
                // Assigning null only clears the reference, and a control added earlier stays in
                // Controls.
                m_find_control = value;
               
                if (m_find_control != null)
                {
                    m_find_control.Dock = DockStyle.Fill;              
                    this.Controls.Add(m_find_control);
                }
            }
        }

        #endregion

        #region Event-triggered methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The tab caption follows the form's Text. The tab's close button is shown only when
            // ControlBox is set, which the designer turns off.
            TabText = Text;
            CloseButton = this.ControlBox;
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindWindow));
			this.SuspendLayout();
			// 
			// FindWindow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CloseButton = false;
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TabText = "Find";
			this.ResumeLayout(false);

        }
        #endregion

        #region Private variables

        private FindControl m_find_control = null;
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
