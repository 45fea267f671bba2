using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Input field for a list of bytes in hex, separated by blanks or commas ("01 A2 FF"). A
    /// list that parses and whose length lies within MinimumBytes..MaximumBytes raises
    /// ValueChanged; anything else is marked red and raises nothing.
    /// </summary>
    public class HexInputControl : UserControl
    {
        /// <summary>
        /// The bytes just entered.
        /// </summary>
        public class EventArgsHexListInput : EventArgs
        {
            /// <summary>
            /// A copy; changing it does not change the control's value.
            /// </summary>
            public List<byte> m_byte_list;
        }

        public event EventHandler<EventArgsHexListInput> ValueChanged;

        private static readonly char[] SEPARATORS = new char[] { ' ', ',', ';', '\t', '\r', '\n' };

        private readonly TextBox m_txt_data;
        private List<byte> m_value;
        /// <summary>
        /// True while code sets the text, so TextChanged neither reparses it nor raises
        /// ValueChanged.
        /// </summary>
        private bool m_updating;

        public HexInputControl()
        {
            m_txt_data = new TextBox();
            m_txt_data.Dock = DockStyle.Fill;
            m_txt_data.TextChanged += new EventHandler(m_txt_data_TextChanged);
            Controls.Add(m_txt_data);
            Size = new Size(200, m_txt_data.Height);

            m_value = new List<byte>();
            MinimumBytes = 0;
            MaximumBytes = int.MaxValue;
        }

        public int MinimumBytes { get; set; }

        public int MaximumBytes { get; set; }

        /// <summary>
        /// The bytes shown; setting them raises no event.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte[] ValueAsArray
        {
            get { return m_value.ToArray(); }
            // Null gives an empty list.
            set { ValueAsContainer = new List<byte>(value ?? new byte[0]); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<byte> ValueAsContainer
        {
            get
            {
                // A copy, so callers cannot change m_value.
                return new List<byte>(m_value);
            }
            set
            {
                m_value = new List<byte>(value ?? new List<byte>());
                StringBuilder text = new StringBuilder();
                foreach (byte data in m_value)
                {
                    if (text.Length > 0)
                    {
                        text.Append(' ');
                    }
                    // Two uppercase digits per byte, blank-separated: { 0x01, 0xA2 } shows "01
                    // A2". A value set here is not checked against MinimumBytes and MaximumBytes.
                    text.Append(data.ToString("X2"));
                }
                m_updating = true;
                try
                {
                    m_txt_data.Text = text.ToString();
                    m_txt_data.BackColor = SystemColors.Window;
                }
                finally
                {
                    m_updating = false;
                }
            }
        }

        private void m_txt_data_TextChanged(object sender, EventArgs e)
        {
            if (m_updating)
            {
                return;
            }

            List<byte> list = new List<byte>();
            foreach (string item in m_txt_data.Text.Split(SEPARATORS, StringSplitOptions.RemoveEmptyEntries))
            {
                // HexNumber does not accept a "0x" prefix, so it is stripped: "0xA2" and "A2" both
                // give 0xA2, while "100" overflows a byte and fails.
                string token = item.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? item.Substring(2) : item;
                byte data;
                if (!byte.TryParse(token, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out data))
                {
                    m_txt_data.BackColor = Color.LightPink;
                    // The last valid list stays in m_value until the text parses again.
                    return;
                }
                list.Add(data);
            }

            // Empty text gives an empty list, which is valid only while MinimumBytes is 0.
            if (list.Count < MinimumBytes || list.Count > MaximumBytes)
            {
                m_txt_data.BackColor = Color.LightPink;
                return;
            }

            m_txt_data.BackColor = SystemColors.Window;
            m_value = list;
            if (ValueChanged != null)
            {
                EventArgsHexListInput args = new EventArgsHexListInput();
                args.m_byte_list = new List<byte>(list);
                ValueChanged(this, args);
            }
        }
    }
}
