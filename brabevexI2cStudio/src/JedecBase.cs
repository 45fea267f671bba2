/*
 * Base control for editors that show one SubField. It holds the current subfield and the
 * m_prevent_update flag, which derived editors set while changing their own widgets from code.
 * Derived editors raise CurrentSubfieldChanged through OnCurrentSubfieldChanged after a user edit
 * has been stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public class JedecBase : UserControl
    {
        protected SubField m_current_subfield;
        protected bool m_prevent_update;

        private IContainer components = null;

        public event EventHandler CurrentSubfieldChanged;

        public JedecBase()
        {
            m_current_subfield = null;
            m_prevent_update = false;
            InitializeComponent();
        }

        public virtual void InitiateValues(SubField subfield)
        {
            m_current_subfield = subfield;
        }


        /// <summary>
        /// Derived editors return an error message, or an empty string once the value is shown.
        /// </summary>
        public virtual string DisplayCurrentSubfield()
        {
            return string.Empty;
        }

        protected void OnCurrentSubfieldChanged()
        {
            if (CurrentSubfieldChanged != null)
            {
                CurrentSubfieldChanged(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // JedecBase
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "JedecBase";
            Size = new Size(308, 20);
            ResumeLayout(false);
        }
    }
}
