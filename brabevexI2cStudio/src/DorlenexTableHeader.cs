using System;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Access a DORLENEX command gets to its value: read it (GET) or write it (SET).
    /// </summary>
    public enum DorlenexAccessMode
    {
        GET,
        SET
    }

    /// <summary>
    /// Headline of the DORLENEX command form: shows the value the command reads or writes and
    /// offers, in a drop-down menu, every value of every mapped device with the access it allows.
    /// Picking one raises DorlenexCommandSelected.
    /// </summary>
    public class DorlenexTableHeader : UserControl
    {
        /// <summary>
        /// The device, value and access picked.
        /// </summary>
        public class DorlenexCommandSelectArgs : EventArgs
        {
            public DorlenexCommandSelectArgs(I2cAddress i2c_address, DorlenexValuePath value_path, DorlenexAccessMode access)
            {
                I2cAddress = i2c_address;
                DorlenexValuePath = value_path;
                DorlenexValueAccess = access;
            }

            public I2cAddress I2cAddress { get; private set; }

            public DorlenexValuePath DorlenexValuePath { get; private set; }

            public DorlenexAccessMode DorlenexValueAccess { get; private set; }
        }

        public event EventHandler<DorlenexCommandSelectArgs> DorlenexCommandSelected;

        private readonly ToolStrip m_toolstrip;
        private readonly ToolStripDropDownButton m_tsdd_values;
        private MasterDorlenexInfo m_dorlenex_info;
        private MasterDataCommandDorlenex m_command;

        public DorlenexTableHeader()
        {
            m_toolstrip = new ToolStrip();
            m_tsdd_values = new ToolStripDropDownButton();
            m_toolstrip.GripStyle = ToolStripGripStyle.Hidden;
            m_toolstrip.Items.Add(m_tsdd_values);
            m_toolstrip.Dock = DockStyle.Fill;
            Controls.Add(m_toolstrip);
            Height = 25;
        }

        public MasterDataCommandDorlenex Command
        {
            get { return m_command; }
            set
            {
                m_command = value;
                m_tsdd_values.Text = (m_command == null) ? string.Empty : m_command.Name;
            }
        }

        /// <summary>
        /// The mapped devices whose values the menu offers; the menu is built again on each set.
        /// </summary>
        public MasterDorlenexInfo DorlenexInfo
        {
            get { return m_dorlenex_info; }
            set
            {
                m_dorlenex_info = value;
                m_tsdd_values.DropDownItems.Clear();
                if (m_dorlenex_info == null)
                {
                    return;
                }

                for (int i = 0; i < m_dorlenex_info.GetMappedDeviceCount(); i++)
                {
                    MappedDeviceDescription device = m_dorlenex_info.GetMappedDevice(i);
                    if (device.ValueCount == 0)
                    {
                        continue;
                    }
                    ToolStripMenuItem device_item = new ToolStripMenuItem(device.FullName);
                    for (int j = 0; j < device.ValueCount; j++)
                    {
                        DorlenexValuePath path = device.GetValue(j);
                        MasterDorlenexInfo.VALUE_ACCESS access = m_dorlenex_info.AllowedValueAccess(path);
                        ToolStripMenuItem value_item = new ToolStripMenuItem(m_dorlenex_info.GetValueName(path));
                        if (access == MasterDorlenexInfo.VALUE_ACCESS.GET || access == MasterDorlenexInfo.VALUE_ACCESS.GET_SET)
                        {
                            value_item.DropDownItems.Add(CreateItem("Get", device.Address, path, DorlenexAccessMode.GET));
                        }
                        if (access == MasterDorlenexInfo.VALUE_ACCESS.SET || access == MasterDorlenexInfo.VALUE_ACCESS.GET_SET)
                        {
                            value_item.DropDownItems.Add(CreateItem("Set", device.Address, path, DorlenexAccessMode.SET));
                        }
                        device_item.DropDownItems.Add(value_item);
                    }
                    m_tsdd_values.DropDownItems.Add(device_item);
                }
            }
        }

        private ToolStripMenuItem CreateItem(string text, I2cAddress address, DorlenexValuePath path, DorlenexAccessMode access)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += delegate
            {
                if (DorlenexCommandSelected != null)
                {
                    DorlenexCommandSelected(this, new DorlenexCommandSelectArgs(address, path, access));
                }
                if (m_command != null)
                {
                    m_tsdd_values.Text = m_command.Name;
                }
            };
            return item;
        }
    }

    /// <summary>
    /// One value of a DORLENEX command: its name and unit and the text of the value. A text the
    /// command accepts is written into the command; another one is marked red.
    /// </summary>
    public class DorlenexInputMask : UserControl
    {
        private readonly Label m_lbl_name;
        private readonly TextBox m_txt_value;
        private DorlenexValuePath m_value_path;
        private bool m_updating;

        public DorlenexInputMask()
        {
            m_lbl_name = new Label();
            m_txt_value = new TextBox();
            m_lbl_name.AutoSize = false;
            m_lbl_name.Width = 120;
            m_lbl_name.Dock = DockStyle.Left;
            m_txt_value.Dock = DockStyle.Fill;
            m_txt_value.TextChanged += new EventHandler(m_txt_value_TextChanged);
            Controls.Add(m_txt_value);
            Controls.Add(m_lbl_name);
            Height = m_txt_value.Height;
            // the docked children give no preferred height: an auto-sized row gets the text box's at least
            MinimumSize = new System.Drawing.Size(0, m_txt_value.Height);
        }

        public MasterDataCommandDorlenex Command { get; set; }

        public MasterDorlenexInfo DorlenexInfo { get; set; }

        /// <summary>
        /// The value shown; Command and DorlenexInfo must be set before.
        /// </summary>
        public DorlenexValuePath DorlenexValuePath
        {
            get { return m_value_path; }
            set
            {
                m_value_path = value;
                string unit = DorlenexInfo.GetValueUnit(m_value_path);
                m_lbl_name.Text = string.IsNullOrEmpty(unit) ? DorlenexInfo.GetValueName(m_value_path) :
                    string.Format("{0} [{1}]", DorlenexInfo.GetValueName(m_value_path), unit);
                m_updating = true;
                try
                {
                    m_txt_value.Text = Command[m_value_path] ?? string.Empty;
                }
                finally
                {
                    m_updating = false;
                }
                m_txt_value.ReadOnly = (DorlenexInfo.AllowedValueAccess(m_value_path) == MasterDorlenexInfo.VALUE_ACCESS.GET) ||
                    Command.IsGetCommand;
            }
        }

        /// <summary>
        /// The width of the name column.
        /// </summary>
        public int TextboxWidth
        {
            get { return m_lbl_name.PreferredWidth; }
            set { m_lbl_name.Width = value; }
        }

        private void m_txt_value_TextChanged(object sender, EventArgs e)
        {
            if (m_updating || Command == null || m_value_path == null)
            {
                return;
            }
            // integer values are checked as numbers, the others as text
            object value = m_txt_value.Text;
            MasterDorlenexInfo.VALUE_TYPE type = DorlenexInfo.GetValueType(m_value_path);
            long number;
            if (type == MasterDorlenexInfo.VALUE_TYPE.INT || type == MasterDorlenexInfo.VALUE_TYPE.UINT)
            {
                value = long.TryParse(m_txt_value.Text, out number) ? (object)number : null;
            }
            if (value != null && Command.IsValidValue(m_value_path, value))
            {
                m_txt_value.BackColor = System.Drawing.SystemColors.Window;
                Command[m_value_path] = m_txt_value.Text;
            }
            else
            {
                m_txt_value.BackColor = System.Drawing.Color.LightPink;
            }
        }
    }
}
