using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Free-text editor for one SubField. The text is applied only when focus leaves the box.
    /// </summary>
    public class JedecAscii : JedecBase
    {
        private IContainer components = null;
        private TextBox m_txt_ascii_field;

        public JedecAscii()
        {
            InitializeComponent();
        }

        public string FieldText
        {
            get { return m_txt_ascii_field.Text; }
            set { m_txt_ascii_field.Text = value; }
        }

        // Aligns the text inside the TextBox. Only the basic values from the HorizontalAlignment Enum
        // can be selected. (e.g. Left, Center, Right).
        public HorizontalAlignment TextAlign
        {
            set { m_txt_ascii_field.TextAlign = value; }
        }

        // In case the text inside the TextBox needs to be limited to a certain number of characters.
        public int TextMaxLength
        {
            set { m_txt_ascii_field.MaxLength = value; }
        }

        /// <summary>
        /// Assumes a subfield has been set. Always reports no message.
        /// </summary>
        public override string DisplayCurrentSubfield()
        {
            FieldText = m_current_subfield.GetCurrentValue();

            return string.Empty;
        }

        private void m_txt_ascii_field_Leave(object sender, EventArgs e)
        {
            // If the Subfield is null, return.
            if (m_current_subfield == null)
            {
                return;
            }

            // Check for any Unit and remove it.
            string tempString = m_txt_ascii_field.Text.TrimEnd().ToUpper();

            tempString = tempString.ToUpper(); // Case Insensitivity.

            // The unit is matched case-insensitively because both strings are uppercased. Text
            // equal to the bare unit is passed on unchanged.
            string unitString = m_current_subfield.Unit.ToUpper();

            // Check whether the tempString is longer than unitString.
            if (tempString.Length > unitString.Length)
            {
                // If tempString has just Unit, don't process.
                // Otherwise, remove the Unit and only send the value.
                if (tempString.EndsWith(unitString))
                {
                    // With unit "MHz", the input "800 mhz" becomes "800 MHZ" and then "800 ". The
                    // space before the unit stays, and the value is sent uppercased.
                    tempString = tempString.Remove((tempString.Length - unitString.Length), unitString.Length);
                }
            }

            // Default behaviour.
            m_current_subfield.SetCurrentValue(tempString);

            // Update the field, regardless of any errors.
            DisplayCurrentSubfield();

            // Trigger, after everything has been decided.
            OnCurrentSubfieldChanged();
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
            m_txt_ascii_field = new TextBox();
            SuspendLayout();
            //
            // m_txt_ascii_field
            //
            m_txt_ascii_field.Dock = DockStyle.Fill;
            m_txt_ascii_field.Location = new Point(0, 0);
            m_txt_ascii_field.Margin = new Padding(0);
            m_txt_ascii_field.Name = "m_txt_ascii_field";
            m_txt_ascii_field.Size = new Size(308, 20);
            m_txt_ascii_field.TabIndex = 0;
            m_txt_ascii_field.Leave += new EventHandler(m_txt_ascii_field_Leave);
            //
            // JedecAscii
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_txt_ascii_field);
            Name = "JedecAscii";
            Size = new Size(308, 20);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
