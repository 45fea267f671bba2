using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    partial class RtfMessageBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RtfMessageBox));
            m_rtf_box = new RichTextBox();
            m_btn_ok = new Button();
            m_picture_box = new PictureBox();
            m_tlp_up = new TableLayoutPanel();
            m_tlp_main = new TableLayoutPanel();
            ((ISupportInitialize) (m_picture_box)).BeginInit();
            m_tlp_up.SuspendLayout();
            m_tlp_main.SuspendLayout();
            SuspendLayout();
            // 
            // m_rtf_box
            // 
            resources.ApplyResources(m_rtf_box, "m_rtf_box");
            m_rtf_box.BackColor = Color.White;
            m_rtf_box.BorderStyle = BorderStyle.None;
            m_rtf_box.Name = "m_rtf_box";
            m_rtf_box.ReadOnly = true;
            m_rtf_box.LinkClicked += m_rtf_box_LinkClicked;
            // 
            // m_btn_ok
            // 
            resources.ApplyResources(m_btn_ok, "m_btn_ok");
            m_btn_ok.DialogResult = DialogResult.OK;
            m_btn_ok.Name = "m_btn_ok";
            m_btn_ok.UseVisualStyleBackColor = true;
            // 
            // m_picture_box
            // 
            resources.ApplyResources(m_picture_box, "m_picture_box");
            m_picture_box.BackColor = Color.White;
            m_picture_box.Name = "m_picture_box";
            m_picture_box.TabStop = false;
            // 
            // m_tlp_up
            // 
            resources.ApplyResources(m_tlp_up, "m_tlp_up");
            m_tlp_up.BackColor = Color.White;
            m_tlp_up.Controls.Add(m_rtf_box, 1, 0);
            m_tlp_up.Controls.Add(m_picture_box, 0, 0);
            m_tlp_up.Name = "m_tlp_up";
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(m_tlp_main, "m_tlp_main");
            m_tlp_main.Controls.Add(m_tlp_up, 0, 0);
            m_tlp_main.Controls.Add(m_btn_ok, 0, 1);
            m_tlp_main.Name = "m_tlp_main";
            // 
            // RtfMessageBox
            // 
            AcceptButton = m_btn_ok;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_tlp_main);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RtfMessageBox";
            ShowInTaskbar = false;
            ((ISupportInitialize) (m_picture_box)).EndInit();
            m_tlp_up.ResumeLayout(false);
            m_tlp_main.ResumeLayout(false);
            m_tlp_main.PerformLayout();
            ResumeLayout(false);

        }
        #endregion

        private RichTextBox m_rtf_box;
        private Button m_btn_ok;
        private PictureBox m_picture_box;
        private TableLayoutPanel m_tlp_up;
        private TableLayoutPanel m_tlp_main;
    }
}
