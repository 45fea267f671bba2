using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class WebBrowserFunctionWindow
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
            this.m_web_browser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // m_web_browser
            // 
            this.m_web_browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_web_browser.Location = new System.Drawing.Point(0, 0);
            this.m_web_browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_web_browser.Name = "m_web_browser";
            this.m_web_browser.Size = new System.Drawing.Size(603, 394);
            this.m_web_browser.TabIndex = 0;
            this.m_web_browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.m_web_browser_DocumentCompleted);
            this.m_web_browser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.m_web_browser_Navigated);
            // 
            // WebBrowserFunctionWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(603, 394);
            this.Controls.Add(this.m_web_browser);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WebBrowserFunctionWindow";
            this.Text = "WWW";
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.WebBrowser m_web_browser;
    }
}
