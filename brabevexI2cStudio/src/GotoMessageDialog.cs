/*
 * Asks the user for a message number and hands it back through Message, which reads -1 unless the
 * text parsed to an integer in 0..MessageMaximum and the dialog closed with OK. Every text change
 * re-parses the input, stores the result and enables the OK button only for a valid number.
 * Setting MessageMaximum rewrites the German or English label but does not re-check text already
 * typed.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// GotoMessageDialog lets the user specify the serial message, where to go to.
    /// </summary>
    public class GoToMessageDialog : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GoToMessageDialog()
        {
            InitializeComponent();
            // The default upper bound of 1000 also fills the label text before the dialog is
            // shown.
            MessageMaximum = 1000;
            // Runs the validation once on the initial text, so the OK button state and m_msg match
            // it before any typing.
            m_txt_number_input_TextChanged(this, EventArgs.Empty);
        }
        
		#region Methods

        /// <summary>
        /// Handle onClosed event of this form to get info, if goto message is used.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Cancel, Escape (via CancelButton) or closing the window all discard the number, even
            // a valid one.
            if (this.DialogResult != DialogResult.OK)
            {
                m_msg = -1;
            }
        }

		#endregion

		#region Properties

        /// <summary>
        /// Property returns the message.
        /// </summary>
	    public int Message
	    {
            get{ return m_msg; }
	    }

        /// <summary>
        /// Property sets and returns the maximum of valid message numbers.
        /// </summary>
	    public int MessageMaximum
	    {
	        get { return m_msg_max; }
	        set
	        {
                m_msg_max = value;
                if (Language.IsGerman)
                {
                    // N0 inserts the current culture's group separator, e.g. 1000 shows as "1,000"
                    // under en-US.
                    m_lbl_txt.Text = String.Format("Nachricht (0..{0:N0})", value);
                }
                else
                {
                    m_lbl_txt.Text = String.Format("Message (0..{0:N0})", value);
                }
	        }
	    }

		#endregion

		#region Event handler

        private void m_txt_number_input_TextChanged(object sender, EventArgs e)
        {
            // TryParse sets m_msg to 0 on failure, so the reset below is needed; "1200" with a
            // maximum of 1000 parses but is still rejected.
            if (!int.TryParse(m_txt_number_input.Text, out m_msg) || (m_msg < 0) || (m_msg > m_msg_max))
            {
                m_msg = -1;
                m_btn_ok.Enabled = false;
            }
            else
            {
                m_btn_ok.Enabled = true;
            }
        }

		#endregion

		#region Private methods
		
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoToMessageDialog));
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.m_lbl_txt = new System.Windows.Forms.Label();
			this.m_txt_number_input = new System.Windows.Forms.TextBox();
			this.m_btn_ok = new System.Windows.Forms.Button();
			this.m_btn_cancel = new System.Windows.Forms.Button();
			this.m_tlp_main.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tlp_main
			// 
			resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
			this.m_tlp_main.Controls.Add(this.m_lbl_txt, 0, 0);
			this.m_tlp_main.Controls.Add(this.m_txt_number_input, 0, 1);
			this.m_tlp_main.Controls.Add(this.m_btn_ok, 1, 2);
			this.m_tlp_main.Controls.Add(this.m_btn_cancel, 2, 2);
			this.m_tlp_main.Name = "m_tlp_main";
			// 
			// m_lbl_txt
			// 
			resources.ApplyResources(this.m_lbl_txt, "m_lbl_txt");
			this.m_tlp_main.SetColumnSpan(this.m_lbl_txt, 3);
			this.m_lbl_txt.Name = "m_lbl_txt";
			// 
			// m_txt_number_input
			// 
			resources.ApplyResources(this.m_txt_number_input, "m_txt_number_input");
			this.m_tlp_main.SetColumnSpan(this.m_txt_number_input, 3);
			this.m_txt_number_input.Name = "m_txt_number_input";
			this.m_txt_number_input.TextChanged += new System.EventHandler(this.m_txt_number_input_TextChanged);
			// 
			// m_btn_ok
			// 
			resources.ApplyResources(this.m_btn_ok, "m_btn_ok");
			this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btn_ok.Name = "m_btn_ok";
			this.m_btn_ok.UseVisualStyleBackColor = true;
			// 
			// m_btn_cancel
			// 
			resources.ApplyResources(this.m_btn_cancel, "m_btn_cancel");
			this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btn_cancel.Name = "m_btn_cancel";
			this.m_btn_cancel.UseVisualStyleBackColor = true;
			// 
			// GoToMessageDialog
			// 
			this.AcceptButton = this.m_btn_ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btn_cancel;
			this.Controls.Add(this.m_tlp_main);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GoToMessageDialog";
			this.ShowInTaskbar = false;
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        #endregion

        #region Private variables

        /// <summary>
        /// -1 means that no valid message number has been chosen.
        /// </summary>
        private int m_msg = -1;
        private int m_msg_max = -1;
        private System.ComponentModel.IContainer components = null;

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.Label m_lbl_txt;
        private System.Windows.Forms.TextBox m_txt_number_input;
        private System.Windows.Forms.Button m_btn_ok;
        private System.Windows.Forms.Button m_btn_cancel;
    }
}
