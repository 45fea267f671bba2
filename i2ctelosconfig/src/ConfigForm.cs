/*
 * Edits the connection and board settings kept under one current-user registry key. On load and on
 * reset the stored values are read into the form, and OK writes them back and closes it. The
 * remote address, port and password build a scheduler list for the board selection control. The
 * selected board's hardware info then decides which termination, threshold and high-speed choices
 * the combo boxes offer. Combo box indexes line up with the hardware info arrays: a selection is
 * saved by reading the array entry at that index, and restored by searching the array for the
 * stored value.
 */
using System;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.BoardRemote;
using brabevex.I2cStudio;


namespace i2ctelos_config
{
	public partial class ConfigForm : Form
	{
		private const string m_registry_key = @"Software\brabevex Systementwicklung GmbH\brabevex I2C Studio\urt";


		public ConfigForm()
		{
			InitializeComponent();
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Reads the stored settings once the form and its controls exist.
			FromRegistry();
		}


		private void m_url_Click(object sender, EventArgs e)
		{
			m_url.LinkVisited = true;
			System.Diagnostics.Process.Start("http://www.vendor.example/");
		}


		private void m_button_ok_Click(object sender, EventArgs e)
		{
			ToRegistry();
			this.Close();
		}


		private void m_button_reset_Click(object sender, EventArgs e)
		{
			// Reset throws away unsaved edits by reading the registry again; nothing is written.
			FromRegistry();
		}


		/// <summary>
		/// Rebuilds the four hardware-dependent combo boxes for the newly selected board; a null
		/// hardware info empties or disables them.
		/// </summary>
		private void m_board_selection_SelectionIndexChanged(object sender, EventArgs e)
		{
			HardwareInfo hwinfo = m_board_selection.GetHardwareInfo();

			FillTerminationComboBox(hwinfo);
			FillLowLevelThresholdComboBox(hwinfo);
			FillHighLevelThresholdComboBox(hwinfo);
			FillHighSpeedEnabledComboBox(hwinfo);
		}


		/// <summary>
		/// A scheduler is built from the address, port and password fields only when the address is
		/// non-empty and not local; a local or empty address gives the control an empty list.
		/// </summary>
		private void UpdateSchedulerList(object sender, EventArgs e)
		{
			Schedulers schedulers = new Schedulers();

			if ("localhost" != m_remote_address.Text && "127.0.0.1" != m_remote_address.Text && "" != m_remote_address.Text)
			{
				schedulers.Add(new Scheduler(m_remote_address.Text, (ushort)m_remote_port.Value, m_remote_password.Text));
				m_board_selection.SchedulerList = schedulers;
			}
			else
			{
				m_board_selection.SchedulerList = schedulers;
				if (0 < schedulers.Count)
				{
					Scheduler scheduler = schedulers[0];
					m_remote_port.Value = scheduler.RemotePort;
					m_remote_password.Text = scheduler.Password;
				}
			}
		}


		private void FillTerminationComboBox(HardwareInfo hwinfo)
		{
			m_termination.Items.Clear();

			if (null != hwinfo)
			{
				foreach (uint t in hwinfo.Termination)
				{
					// uint.MaxValue marks the off setting and is shown as text, while other values
					// are added as numbers, so item order matches the array order.
					if (uint.MaxValue == t)
					{
						m_termination.Items.Add("Off");
					}
					else
					{
						m_termination.Items.Add(t);
					}
				}
			}

			if (0 < m_termination.Items.Count)
			{
				m_termination.Enabled = true;
				m_termination.SelectedIndex = 0;
			}
			else
			{
				m_termination.Enabled = false;
			}
		}


		private void FillLowLevelThresholdComboBox(HardwareInfo hwinfo)
		{
			m_low_level_threshold.Items.Clear();

			// Preselects the entry equal to 30, or the last one if it repeats, and otherwise falls
			// back to the first item.
			byte default_index = 0;
			if (null != hwinfo)
			{
				for (int i = 0; i < hwinfo.LowLevelThreshold.Length; ++i)
				{
					byte t = hwinfo.LowLevelThreshold[i];
					m_low_level_threshold.Items.Add(t);
					if (30 == t)
					{
						default_index = (byte)i;
					}
				}
			}

			if (0 < m_low_level_threshold.Items.Count)
			{
				m_low_level_threshold.Enabled = true;
				m_low_level_threshold.SelectedIndex = default_index;
			}
			else
			{
				m_low_level_threshold.Enabled = false;
			}
		}


		private void FillHighLevelThresholdComboBox(HardwareInfo hwinfo)
		{
			m_high_level_threshold.Items.Clear();

			// Preselects the entry equal to 70, or the last one if it repeats, and otherwise falls
			// back to the first item.
			byte default_index = 0;
			if (null != hwinfo)
			{
				for (int i = 0; i < hwinfo.HighLevelThreshold.Length; ++i)
				{
					byte t = hwinfo.HighLevelThreshold[i];
					m_high_level_threshold.Items.Add(t);
					if (70 == t)
					{
						default_index = (byte)i;
					}
				}
			}

			if (0 < m_high_level_threshold.Items.Count)
			{
				m_high_level_threshold.Enabled = true;
				m_high_level_threshold.SelectedIndex = default_index;
			}
			else
			{
				m_high_level_threshold.Enabled = false;
			}
		}

		private void FillHighSpeedEnabledComboBox(HardwareInfo hwinfo)
		{
			// Index 0 means high speed off and index 1 means on; boards without any high-speed
			// sampling rates are fixed at off.
			if (null == hwinfo || 0 == hwinfo.MasterSamplingRateHs.Length)
			{
				m_highspeed.SelectedIndex = 0;
				m_highspeed.Enabled = false;
			}
			else
			{
				m_highspeed.SelectedIndex = 1;
				m_highspeed.Enabled = true;
			}
		}


		private void FromRegistry()
		{
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(m_registry_key);

			// A missing stored address and an empty one both become localhost.
			m_remote_address.Text = (string)key.GetValue("RemoteAddress", "localhost");
			if ("" == m_remote_address.Text)
			{
				m_remote_address.Text = "localhost";
			}
			m_remote_port.Value = (int)key.GetValue("RemotePort", 3000);
			m_remote_password.Text = (string)key.GetValue("RemotePassword", "");

			// Runs before SelectBoard, so the board is looked up with the stored remote settings
			// already applied.
			UpdateSchedulerList(this, null);

			string board_type = (string)key.GetValue("BoardType");
			BoardType board_type_value;
			// Known board type strings map to the enum; anything else, including a missing value,
			// selects DUMMY.
			if ("CONNII" == board_type)
			{
				board_type_value = BoardType.CONNII;
			}
			else if ("CONNII_MM" == board_type)
			{
				board_type_value = BoardType.CONNII_MM;
			}
			else if ("CONNII_MM2" == board_type)
			{
				board_type_value = BoardType.CONNII_MM2;
			}
			else if ("TRACII_XL" == board_type)
			{
				board_type_value = BoardType.TRACII_XL;
			}
			else if ("TRACII_XL2" == board_type)
			{
				board_type_value = BoardType.TRACII_XL2;
			}
			else
			{
				board_type_value = BoardType.DUMMY;
			}
			object board_serial_number = key.GetValue("BoardSerialNumber", Microsoft.Win32.RegistryValueKind.DWord);
			try
			{
				m_board_selection.SelectBoard(board_type_value, (ushort)(int)board_serial_number);
			}
			catch (ArgumentException)
			{
				// The stored board is not listed: the control keeps its own selection, or none.
			}

			// Each stored value below is matched against the current board's arrays; a value the
			// board does not list leaves the existing selection unchanged.
			HardwareInfo hwinfo = m_board_selection.GetHardwareInfo();
			if (null != hwinfo)
			{
				object data = key.GetValue("Termination");
				if (null != data)
				{
					// DWORD values come back boxed as int, so they are unboxed as int before
					// narrowing; a stored -1 becomes uint.MaxValue, the Off entry.
					uint termination_value = (uint)(int)data;
					for (int i = 0; i < hwinfo.Termination.Length; ++i)
					{
						if (termination_value == hwinfo.Termination[i])
						{
							m_termination.SelectedIndex = i;
							break;
						}
					}
				}

				data = key.GetValue("LowLevelThreshold");
				if (null != data)
				{
					byte low_level_threshold_value = (byte)(int)data;
					for (int i = 0; i < hwinfo.LowLevelThreshold.Length; ++i)
					{
						if (low_level_threshold_value == hwinfo.LowLevelThreshold[i])
						{
							m_low_level_threshold.SelectedIndex = i;
							break;
						}
					}
				}

				data = key.GetValue("HighLevelThreshold");
				if (null != data)
				{
					byte high_level_threshold_value = (byte)(int)data;
					for (int i = 0; i < hwinfo.HighLevelThreshold.Length; ++i)
					{
						if (high_level_threshold_value == hwinfo.HighLevelThreshold[i])
						{
							m_high_level_threshold.SelectedIndex = i;
							break;
						}
					}
				}

				data = key.GetValue("HighSpeedEnabled");
				// A stored string of exactly true selects on; any other string, a missing value or
				// a board without high-speed rates selects off.
				if (null != data && 0 < hwinfo.MasterSamplingRateHs.Length)
				{
					string high_speed_enabled_value = (string)data;
					if ("true" == high_speed_enabled_value)
					{
						m_highspeed.SelectedIndex = 1;
					}
					else
					{
						m_highspeed.SelectedIndex = 0;
					}
				}
				else
				{
					m_highspeed.SelectedIndex = 0;
				}
			}
			else
			{
				// With no board selected, the change handler is run directly so the
				// hardware-dependent combo boxes are cleared or disabled.
				this.m_board_selection_SelectionIndexChanged(this, null);
			}

			key.Close();
		}


		private void ToRegistry()
		{
			// CreateSubKey opens the key with write access and creates it if it is absent.
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(m_registry_key);

			HardwareInfo hwinfo = m_board_selection.GetHardwareInfo();

			key.SetValue("RemoteAddress", m_remote_address.Text);
			key.SetValue("RemotePort", (uint)m_remote_port.Value, Microsoft.Win32.RegistryValueKind.DWord);
			key.SetValue("RemotePassword", m_remote_password.Text);

			if (null != hwinfo)
			{
				key.SetValue("BoardType", hwinfo.BoardType.ToString());
				key.SetValue("BoardSerialNumber", hwinfo.SerialNumber, Microsoft.Win32.RegistryValueKind.DWord);
			}
			else
			{
				// Passing false lets deletion of an absent value go through without an exception.
				key.DeleteValue("BoardType", false);
				key.DeleteValue("BoardSerialNumber", false);
			}
			if (-1 != m_termination.SelectedIndex)
			{
				// Termination is written as int, so uint.MaxValue, the Off entry, is stored as
				// DWORD -1, which FromRegistry reads back as the same value.
				key.SetValue("Termination", (int)hwinfo.Termination[m_termination.SelectedIndex], Microsoft.Win32.RegistryValueKind.DWord);
			}
			else
			{
				key.DeleteValue("Termination", false);
			}
			if (-1 != m_low_level_threshold.SelectedIndex)
			{
				key.SetValue("LowLevelThreshold", hwinfo.LowLevelThreshold[m_low_level_threshold.SelectedIndex], Microsoft.Win32.RegistryValueKind.DWord);
			}
			else
			{
				key.DeleteValue("LowLevelThreshold", false);
			}
			if (-1 != m_high_level_threshold.SelectedIndex)
			{
				key.SetValue("HighLevelThreshold", hwinfo.HighLevelThreshold[m_high_level_threshold.SelectedIndex], Microsoft.Win32.RegistryValueKind.DWord);
			}
			else
			{
				key.DeleteValue("HighLevelThreshold", false);
			}
			// A disabled high-speed box means the board has no high-speed rates, so any stored
			// choice is removed.
			if (m_highspeed.Enabled)
			{
				switch (m_highspeed.SelectedIndex)
				{
					case 0: key.SetValue("HighSpeedEnabled", "false"); break;
					case 1: key.SetValue("HighSpeedEnabled", "true"); break;
					default: break;
				}
			}
			else
			{
				key.DeleteValue("HighSpeedEnabled", false);
			}

			key.Close();
		}
	}
}
