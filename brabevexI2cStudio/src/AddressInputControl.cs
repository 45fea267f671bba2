/*
 * Lets the user type an I2C address in hex and turns each valid entry into an I2cAddress passed on
 * by an event. Edits to the text box and to the check box both go to input_Changed. It parses the
 * text, checks it against the 7 or 10 bit limit, stores the result and raises AddressInputChanged.
 * The Address setter writes both controls while m_updating is set, so its own changes never come
 * back as events. UpdateToolTip runs after each accepted address and asks the map, if one is set,
 * for an alias.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Input field for one I2C address in hex ("50", "0x50"), with a check box for 10 bit
    /// addresses where the address type allows them. Every valid entry raises
    /// AddressInputChanged; an invalid one is marked red and raises nothing. A DORLENEX map, if set,
    /// names the device at the address in the tooltip.
    /// </summary>
    public class AddressInputControl : UserControl
    {
        /// <summary>
        /// The address just entered.
        /// </summary>
        public class EventArgsAddressInput : EventArgs
        {
            public I2cAddress m_i2c_adr;
        }

        public event EventHandler<EventArgsAddressInput> AddressInputChanged;

        private readonly TextBox m_txt_address;
        private readonly CheckBox m_chk_ten_bit;
        private readonly ToolTip m_tool_tip;
        private I2cAddress m_address;
        private AddressType m_address_type;
        private bool m_ten_bit_enabled;
        /// <summary>
        /// True while the Address setter writes the text box and check box. input_Changed returns
        /// at once then, so setting Address is not parsed again and raises no event.
        /// </summary>
        private bool m_updating;

        public AddressInputControl()
        {
            m_txt_address = new TextBox();
            m_chk_ten_bit = new CheckBox();
            m_tool_tip = new ToolTip();

            m_txt_address.Location = new Point(0, 0);
            m_txt_address.Width = 60;
            m_txt_address.TextChanged += new EventHandler(input_Changed);
            m_chk_ten_bit.Location = new Point(66, 0);
            m_chk_ten_bit.AutoSize = true;
            m_chk_ten_bit.Text = "10 Bit";
            m_chk_ten_bit.CheckedChanged += new EventHandler(input_Changed);

            Controls.Add(m_txt_address);
            Controls.Add(m_chk_ten_bit);
            Size = new Size(140, m_txt_address.Height);

            // The check box starts hidden. It is shown only when TenBitAddressEnabled is set and
            // the type is not SMB, and both setters keep that rule.
            m_address_type = AddressType.I2C_SMB;
            m_ten_bit_enabled = false;
            m_chk_ten_bit.Visible = false;
            // This goes through the setter, so the text starts as "50" without raising
            // AddressInputChanged.
            Address = new I2cAddress(0x50, false);
        }

        /// <summary>
        /// The address shown; setting it raises no event.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public I2cAddress Address
        {
            get
            {
                return (I2cAddress)m_address.Clone();
            }
            set
            {
                // A null value becomes a default I2cAddress instead of throwing.
                m_address = (value == null) ? new I2cAddress() : (I2cAddress)value.Clone();
                m_updating = true;
                try
                {
                    // Ten bit addresses get three hex digits and others two: 0x50 shows as "50",
                    // and a ten bit 0x123 as "123".
                    m_txt_address.Text = m_address.IsTenBitAddress ? m_address.Address.ToString("X3") : m_address.Address.ToString("X2");
                    m_chk_ten_bit.Checked = m_address.IsTenBitAddress;
                    m_txt_address.BackColor = SystemColors.Window;
                }
                finally
                {
                    m_updating = false;
                }
                UpdateToolTip();
            }
        }

        /// <summary>
        /// SMB allows 7 bit addresses only.
        /// </summary>
        public AddressType AddressType
        {
            get { return m_address_type; }
            set
            {
                m_address_type = value;
                m_chk_ten_bit.Visible = m_ten_bit_enabled && (m_address_type != AddressType.SMB);
            }
        }

        public bool TenBitAddressEnabled
        {
            get { return m_ten_bit_enabled; }
            set
            {
                m_ten_bit_enabled = value;
                m_chk_ten_bit.Visible = m_ten_bit_enabled && (m_address_type != AddressType.SMB);
            }
        }

        /// <summary>
        /// The map whose aliases name the addresses entered.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DorlenexMap DORLENEXMap { private get; set; }

        private void input_Changed(object sender, EventArgs e)
        {
            if (m_updating)
            {
                return;
            }

            // " 0x50 ", "0X50" and "50" are read alike. The prefix is cut first because a
            // HexNumber parse does not accept one.
            string text = m_txt_address.Text.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring(2);
            }

            // A box that is checked but hidden counts as 7 bit. A check left from before the type
            // became SMB therefore has no effect.
            bool ten_bit = m_chk_ten_bit.Visible && m_chk_ten_bit.Checked;
            ushort value;
            // Empty text, non-hex text, a number above 0xFFFF and a value over the bit limit all
            // fail. With 7 bits "80" (0x80) is over 0x7F, but with 10 bits it passes, up to "3FF".
            if (text.Length == 0 || !ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ||
                value > (ten_bit ? 0x3FF : 0x7F))
            {
                m_txt_address.BackColor = Color.LightPink;
                // The stored address keeps its last valid value, and no event is raised.
                return;
            }

            m_txt_address.BackColor = SystemColors.Window;
            m_address = new I2cAddress(value, ten_bit);
            UpdateToolTip();

            if (AddressInputChanged != null)
            {
                EventArgsAddressInput args = new EventArgsAddressInput();
                args.m_i2c_adr = (I2cAddress)m_address.Clone();
                AddressInputChanged(this, args);
            }
        }

        private void UpdateToolTip()
        {
            string alias = null;
            // Without a map, or when GetAlias throws, the tooltip shows only the address text.
            if (DORLENEXMap != null)
            {
                try
                {
                    alias = DORLENEXMap.GetAlias(m_address);
                }
                catch (Exception)
                {
                    alias = null;
                }
            }
            m_tool_tip.SetToolTip(m_txt_address, string.IsNullOrEmpty(alias) ? m_address.ToString() : m_address.ToString() + " " + alias);
        }
    }
}
