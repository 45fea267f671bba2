/*
 * Edits a time value stored as a UInt32 index. The text box shows the index run through
 * NegativeTester.ConvertTicksToNanoseconds, and typed text is read back through
 * ConvertNanosecondsToTicks. The up and down buttons step the index by one. Every write to the
 * text fires TextChanged, which re-enters UpdateValueFromText, so the index is recomputed from the
 * shown text and ValueChanged is raised.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class TimeValueControl : UserControl
    {
        private UInt32 m_value_index;

        public UInt32 TimeValue
        {
            get { return m_value_index; }
            set { m_value_index = value; UpdateTextFromValue(); }
        }

        public TimeValueControl()
        {
            m_value_index = 0;

            InitializeComponent();
        }

        private void btn_up_Click(object sender, EventArgs e)
        {
            m_value_index++;

            UpdateTextFromValue();
        }

        private void btn_down_Click(object sender, EventArgs e)
        {
            // Unsigned decrement: stops at 0 rather than wrapping to 0xFFFFFFFF.
            if (m_value_index > 0)
                m_value_index--;

            UpdateTextFromValue();
        }

        private void m_txt_value_TextChanged(object sender, EventArgs e)
        {
            UpdateValueFromText();
        }

        private void m_txt_value_Leave(object sender, EventArgs e)
        {
            UpdateTextFromValue();
        }

        public event EventHandler<EventArgsTimeValueInput> ValueChanged;

        public class EventArgsTimeValueInput : EventArgs
        {
            public UInt32 m_value;
        }


        /// <summary>
        /// Reached from the finally block on every parse attempt, whether it succeeded or failed,
        /// and reports the current index.
        /// </summary>
        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                EventArgsTimeValueInput value_changed_event_args = new EventArgsTimeValueInput();

                value_changed_event_args.m_value = m_value_index;

                ValueChanged(this, value_changed_event_args);                
            }
        }

        private void UpdateTextFromValue()
        {
            UInt64 time_in_ns = brabevex.I2cApi.DotNet.NegativeTester.ConvertTicksToNanoseconds(m_value_index);
            String value_as_string = time_in_ns.ToString();

            m_txt_value.Text = value_as_string;
        }

        private void UpdateValueFromText()
        {
            try
            {
                // Empty, non-numeric or out-of-range text throws here and is handled by the catch
                // below.
                UInt64 time_in_ns = (UInt32)Int32.Parse(m_txt_value.Text);
                m_value_index = brabevex.I2cApi.DotNet.NegativeTester.ConvertNanosecondsToTicks(time_in_ns);
            }
            catch
            {
                //Parsing failed! Recover old value, return.
                int old_text_cursor_pos = m_txt_value.SelectionStart;
                // Rewriting the text fires TextChanged again, so this method re-enters with the
                // restored text. The caret is then moved back one place, clamped at 0.
                UpdateTextFromValue();
                m_txt_value.SelectionStart = (old_text_cursor_pos >= 1 ? old_text_cursor_pos - 1 : 0);
            }
            finally
            {
                //Value changed event
                OnValueChanged();
            }
        }
    }
}
