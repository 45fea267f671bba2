using System;
using System.Windows.Forms;
using System.Collections.Generic;


namespace brabevex.I2cStudio
{
    /// <summary>
    /// Represents I2cStudio's list box JEDEC object
    /// </summary>
    public partial class JedecListBox : JedecBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public JedecListBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the displayed text value
        /// </summary>
        public string FieldText
        {
            get
            {
                return m_txt_field.Text;
            }
            set
            {
                m_prevent_update = true;
                m_txt_field.Text = value;
                m_prevent_update = false;
            }
        }

        /// <summary>
        /// Sets the horizontal alignment of the displayed text
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            set
            {
                m_prevent_update = true;
                m_txt_field.TextAlign = value;
                m_prevent_update = false;
            }
        }

        /// <summary>
        /// Maximum number of characters, that could be entered in the text field
        /// </summary>
        public int TextMaxLength
        {
            set
            {
                m_prevent_update = true;
                m_txt_field.MaxLength = value;
                m_prevent_update = false;
            }
        }

        /// <summary>
        /// Maximum value that a user can enter via numeric input
        /// </summary>
        public int NumericMaximum
        {
            set
            {
                m_prevent_update = true;
                // Guarded because a limit that excludes the current Value makes the control clamp
                // it and raise ValueChanged. That clamp is not written to the subfield.
                m_numeric_up_down.Maximum = value;
                m_prevent_update = false;
            }
        }

        /// <summary>
        /// Minimum value that a user can enter via numeric input
        /// </summary>
        public int NumericMinimum
        {
            set
            {
                m_prevent_update = true;
                m_numeric_up_down.Minimum = value;
                m_prevent_update = false;
            }
        }

        /// <summary>
        /// Gets the value of the numeric input
        /// </summary>
        public decimal NumericValue
        {
            get
            {
                return m_numeric_up_down.Value;
            }
        }

        /// <summary>
        /// Initialize displayed values
        /// </summary>
        /// <param name="subfield"></param>
        public override void InitiateValues(SubField subfield)
        {
            m_current_subfield = subfield;
            UpdateControl();
        }

        /// <summary>
        /// Paint the current subfield to the corresponding controls
        /// </summary>
        /// <returns></returns>
        public override string DisplayCurrentSubfield()
        {
            int length;
            int start;
            int index;
            string value;
            string message = string.Empty;

            if (m_current_subfield == null)
            {
                if (Language.IsGerman)
                {
                    return "Objekt im Unterfeld ist NULL";
                }
                else
                {
                    return "Subfield object is NULL";
                }
            }

            if (m_current_subfield.IsValueValid())
            {
                value = m_current_subfield.GetCurrentValue();
                // Value and unit are joined by one space, and the Leave handler strips the unit
                // again.
                this.m_txt_field.Text = value + " " + m_current_subfield.Unit;
                start = 0;
                
                // The selection starts at the value; for hex values the first two characters are
                // left out.
                if (m_current_subfield.ValueType == SubField.EValueType.Hex)
                {
                    start = 2;
                }
                
                length = value.Length;
                m_txt_field.Select(start, length);

                index = m_current_subfield.GetCurrentIndex();
                // Value throws outside Minimum..Maximum, so out-of-range indexes are not shown.
                // The guard keeps this assignment from storing the index again.
                if ((index >= m_numeric_up_down.Minimum) && (index <= m_numeric_up_down.Maximum))
                {
                    m_prevent_update = true;
                    this.m_numeric_up_down.Value = index;
                    this.m_prevent_update = false;
                }
            }
            else
            {
                if (Language.IsGerman)
                {
                    message = "Ungültiger Wert: ";
                }
                else
                {
                    message = "Invalid value: ";
                }

                // The raw field value is reported in hex: 26 gives "Invalid value: 0x1A". The text
                // box is cleared.
                message += string.Format("0x{0:X}", m_current_subfield.FieldValue);
                m_txt_field.Text = string.Empty;
            }

            return message; 
        }

        /// <summary>
        /// Ensure that the numeric input allows a maximum of at least 2
        /// </summary>
        private void UpdateControl()
        {
            if (m_numeric_up_down.Maximum <= decimal.One)
            {
                m_numeric_up_down.Maximum = 2;
            }
        }

        /// <summary>
        /// Store the intput text value to the subfield object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txt_field_Leave(object sender, EventArgs e)
        {
            if (m_current_subfield == null)
            {
                return;
            }

            if (m_prevent_update)
            {
                return;
            }

            // Input is trimmed at the end and upper-cased. The unit is stripped
            // case-insensitively, and only when the text is longer than it: "12ns" with unit "ns"
            // gives "12", while text equal to the unit is kept. An empty unit removes nothing.
            string text = m_txt_field.Text.TrimEnd().ToUpper();
            text = text.ToUpper();
            string unit = m_current_subfield.Unit.ToUpper();

            if ((text.Length > unit.Length) && (text.EndsWith(unit)))
            {
                text = text.Remove(text.Length - unit.Length, unit.Length);
            }

            // Repaint after storing so the box shows the subfield's own form of the value, with
            // its unit.
            m_current_subfield.SetCurrentValue(text);
            this.DisplayCurrentSubfield();
            this.OnCurrentSubfieldChanged();
        }

        /// <summary>
        /// Take the numeric up down value and transform it into the relevant value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_numeric_up_down_ValueChanged(object sender, EventArgs e)
        {
            if (m_prevent_update)
            {
                return;
            }

            if (m_current_subfield == null)
            {
                return;
            }

            // The cast drops any fraction of the control's value.
            int value = (int)m_numeric_up_down.Value;

            // With an invalid current value the step only jumps to an end: 1 or less picks index
            // 0, anything higher picks the last entry. Five entries and a step to 3 give index 4;
            // an empty list gives -1.
            if (!m_current_subfield.IsValueValid())
            {
                List<string> data = new List<string>();
                if (value <= 1)
                {
                    value = 0;
                }
                else
                {
                    m_current_subfield.GetAvailableValues(ref data);
                    value = data.Count - 1;
                }
            }

            // DisplayCurrentSubfield sets the control back under the guard, so this handler does
            // not run again for that change.
            this.m_current_subfield.SetCurrentIndex(value);
            this.DisplayCurrentSubfield();
            this.OnCurrentSubfieldChanged();
        }
    }
}
