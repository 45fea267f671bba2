/*
 * A ListView subclass that lets the base control handle each window message first and then forces
 * the reply to every WM_NOTIFY message to 1. It also owns a component container that is created at
 * construction and disposed along with the control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public class ListViewFixedColumns : System.Windows.Forms.ListView
    {
        #region Variables
        private System.ComponentModel.IContainer components;
        #endregion

        #region Construction
        public ListViewFixedColumns()
        {
            InitializeComponent();
        }
        #endregion

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // Catch the WM_NOTIFY message.
            if (m.Msg == 0x004E)
            {
                // This runs after base.WndProc, so whatever result the base list view set for the
                // notification is replaced, whichever notification code it carries.
                m.Result = (IntPtr)1;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "ListViewFixedColumns";
        }

    }
}
