/*
 * Holds a text value for a string device type. Setting DorlenexDeviceType caps the text box at the
 * type's MaxLength, and Configuration saves and restores ActAsMax and the text. The combo box
 * starts hidden, and its handler only updates its tool tip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public partial class DorlenexValueMaskString : UserControl
	{
		private ConfigurationStorage m_configuration;
		private DorlenexDevice.TypeString m_device_type;

		public DorlenexValueMaskString()
		{
			InitializeComponent();
			m_configuration = new ConfigurationStorage("DorlenexValueMaskString", new Version(1, 0));
		}

		private void m_cbx_value_names_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_tool_tip.SetToolTip(m_cbx_value_names, (string)m_cbx_value_names.SelectedItem);
		}

		#region Properties

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ActAsMax
		{
			get;
			set;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ConfigurationStorage Configuration
		{
			get
			{
				m_configuration.Values["max_value"] = ActAsMax;
				m_configuration.Values["find_string"] = m_txt_value.Text;

				return m_configuration;
			}
			set
			{
				m_configuration = value;

				ActAsMax = m_configuration.GetValueWithDefault<bool>("max_value", false);
				// A missing find_string key restores an empty text.
				m_txt_value.Text = m_configuration.GetValueWithDefault<string>("find_string", String.Empty);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DorlenexDevice.TypeString DorlenexDeviceType
		{
			set
			{
				m_device_type = value;
				// MaxLength is cast to int; a TextBox treats 0 as no limit set by the control.
				m_txt_value.MaxLength = (int)value.MaxLength;
			}
		}

		#endregion // ~Properties

	} // ~DorlenexValueMaskString
} // ~brabevex.I2cStudio
