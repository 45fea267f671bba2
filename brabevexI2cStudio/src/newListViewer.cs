/*
 * A ListView that adds one behavior in WndProc: after the base handling, every WM_NOTIFY message
 * gets its result set to 1.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public class newListViewer : System.Windows.Forms.ListView
    {
        public newListViewer()
        {
            InitializeComponent();
        }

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
            this.Name = "newListViewer";
            this.Size = new System.Drawing.Size(344, 304);
        }
        #endregion

        private System.ComponentModel.Container components = null;

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);

            const int WM_NOTIFY = 0x004E;

            // The result is overwritten only after base.WndProc has processed WM_NOTIFY (0x004E),
            // so the ListView's own handling of the notification still runs.
            if (m.Msg == WM_NOTIFY)
                m.Result = (IntPtr)1;
        }

    }
}
