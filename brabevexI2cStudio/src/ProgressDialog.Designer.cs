using System.Windows.Forms;

namespace brabevex.I2cStudio {
    partial class ProgressDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof (ProgressDialog) );
            m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            m_lbl_text = new System.Windows.Forms.Label();
            m_pb_bar = new System.Windows.Forms.ProgressBar();
            m_btn_cancel = new System.Windows.Forms.Button();
            m_tlp_main.SuspendLayout();
            SuspendLayout();
            // 
            // m_tlp_main
            // 
            resources.ApplyResources( m_tlp_main, "m_tlp_main" );
            m_tlp_main.Controls.Add( m_lbl_text, 0, 0 );
            m_tlp_main.Controls.Add( m_pb_bar, 0, 1 );
            m_tlp_main.Controls.Add( m_btn_cancel, 1, 1 );
            m_tlp_main.Name = "m_tlp_main";
            // 
            // m_lbl_text
            // 
            resources.ApplyResources( m_lbl_text, "m_lbl_text" );
            m_lbl_text.Name = "m_lbl_text";
            // 
            // m_pb_bar
            // 
            resources.ApplyResources( m_pb_bar, "m_pb_bar" );
            m_pb_bar.Name = "m_pb_bar";
            // 
            // m_btn_cancel
            // 
            resources.ApplyResources( m_btn_cancel, "m_btn_cancel" );
            m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_btn_cancel.Name = "m_btn_cancel";
            m_btn_cancel.UseVisualStyleBackColor = true;
            m_btn_cancel.Click += OnCancel;
            // 
            // ProgressDialog
            // 
            resources.ApplyResources( this, "$this" );
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = m_btn_cancel;
            ControlBox = false;
            Controls.Add( m_tlp_main );
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProgressDialog";
            ShowInTaskbar = false;
            m_tlp_main.ResumeLayout( false );
            m_tlp_main.PerformLayout();
            ResumeLayout( false );
            PerformLayout();

        }
        #endregion
        private TableLayoutPanel m_tlp_main;
        private Label m_lbl_text;
        private ProgressBar m_pb_bar;
        private Button m_btn_cancel;
    }
}
