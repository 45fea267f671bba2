/*
 * Lets the user pair an I2C address with an alias and, optionally, one DORLENEX or plug-in device
 * picked from a list. The constructor calls Initialize, which stores the map and availability flag
 * and fills the list through GetAvailableFiles. GetAvailableFiles sorts and, when asked, filters
 * the entries through GetSortedDeviceList, refills the ListView, then reselects and adjusts the
 * warning label. m_check_changes runs from control events and keeps the Ok button and the
 * address-entered flag current. Ok copies address, alias and device into the m_selected_* fields,
 * which the caller reads back through the public properties after the dialog closes.
 */
using System;
using System.Text;
using System.Web;
using System.Collections.Generic;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public partial class DORLENEXMappingDialog : System.Windows.Forms.Form
	{
		#region constants

		/// <summary>
		/// Texts for the warning label, chosen by ChangeWarningText from m_board_type.
		/// </summary>
		private const string DORLENEX_NOT_AVAILABLE = "Hardware does not support DORLENEX";
		private const string DORLENEX_LICENSE_MISSING = "DORLENEX license is missing";
		private const string NO_SELECTION = "No DORLENEX device or alias selected";

		#endregion

		// data members
		private DORLENEXDeviceEntry m_selected_device = new DORLENEXDeviceEntry();
		/// <summary>
		/// Remembers the selected list index and its device across list rebuilds; Index ==
		/// int.MaxValue means nothing is selected, which Initialize sets and the selection handler
		/// restores when the selection is cleared.
		/// </summary>
		private DORLENEXListSelection m_selection = new DORLENEXListSelection();
		private List<DORLENEXDeviceEntry> m_devices = new List<DORLENEXDeviceEntry>();		// the device list, for which the Dialog is changed
		private List<DORLENEXDeviceEntry> m_device_list = new List<DORLENEXDeviceEntry>();	// store one version of the list
 		/// <summary>
 		/// Filled by the map's file queries in GetFiles; CheckDORLENEXErrors joins its entries into
 		/// m_dorlenex_error_message.
 		/// </summary>
 		private List<string> m_errors = new List<string>();
		private bool m_change_mode = false;
		private string m_dorlenex_error_message;
		private bool m_dorlenex_available = false;
		/// <summary>
		/// Set by m_check_changes whenever the address control returns a non-null address; Ok
		/// refuses to close without it, and with the checkbox off it makes the list filter by
		/// address instead of staying empty.
		/// </summary>
		private bool m_i2c_address_entered = false;
		/// <summary>
		/// Together with m_current_i2c_address_value, this caches the last address IsAddressChanged
		/// saw, so rebuilds happen only on a real change.
		/// </summary>
		private bool m_current_i2c_address_10bit = false;
		/// <summary>
		/// Lets AdaptDialog hide the label only once after DORLENEX becomes available again,
		/// instead of on every rebuild.
		/// </summary>
		private bool m_selection_event_set = false;
		private string m_selected_alias;
		private ushort m_current_i2c_address_value;
		private DorlenexMap m_dorlenex_map;
		private I2cAddress m_selected_address;
		/// <summary>
		/// Guards every call into m_dorlenex_map made from GetFiles and its callers.
		/// </summary>
		private object m_lock_dorlenex_map = new object();
		/// <summary>
		/// Until TypeOfBoard is set, the warning reads as hardware not supporting DORLENEX.
		/// </summary>
		private brabevex.I2cApi.DotNet.BoardType m_board_type = brabevex.I2cApi.DotNet.BoardType.NOT_CONNECTED;	// board type

		/// <summary>
		/// With a null map the controls are still built but Initialize is skipped, so the caller
		/// can call Initialize later with a map.
		/// </summary>
		public DORLENEXMappingDialog(DorlenexMap dorlenex_map, bool dorlenex_available)
		{
			InitializeComponent();

			if( dorlenex_map == null ) { return; }

			Initialize(dorlenex_map, dorlenex_available);
		}

		#region internal functions

		/// <summary>
		/// Board types that appear in neither test leave the label text as it was.
		/// </summary>
		private void ChangeWarningText()
		{
			if (m_board_type == BoardType.TYPE_VERSACLIENT4 || m_board_type == BoardType.TYPE_TX_OR_RX ||
				m_board_type == BoardType.TYPE_SMARTi2c || m_board_type == BoardType.NOT_CONNECTED)
			{
				m_label_DorlenexLicense.Text = DORLENEX_NOT_AVAILABLE;
				return;
			}

			if (m_board_type == BoardType.TYPE_VERSACLIENT1 || m_board_type == BoardType.TYPE_VERSACLIENT2)
			{
				m_label_DorlenexLicense.Text = DORLENEX_LICENSE_MISSING;
			}
		}

		/// <summary>
		/// Reselects the item at m_selection.Index after a rebuild, provided that index still lies
		/// within the new item count.
		/// </summary>
		private void RestoreItemSelection()
		{
			try
			{
				if( (m_listview_devices != null) &&
					(m_listview_devices.Items.Count > 0) &&
					(m_selection.Index != int.MaxValue) &&
					(m_selection.Index < m_listview_devices.Items.Count) )
				{
					// select item
					ListViewItem item_selection = m_listview_devices.Items[m_selection.Index];
					item_selection.Selected = true;

					// select index
					int index_new = m_selection.Index;
					// Removing the selected item can raise the selection handler, which writes
					// int.MaxValue into m_selection.Index when nothing is selected, so the index
					// saved just above is written back before the item is reinserted at the same
					// place.
					m_listview_devices.Items[m_selection.Index].Remove();
					m_selection.Index = index_new;
					m_listview_devices.Items.Insert( m_selection.Index, item_selection );
				}
			}
			catch(System.Exception) {}// exception occurs, if an item was removed from the list, even if it is checked - not the case if index fits.
		}

		/// <summary>
		/// Returns the devices ordered by manufacturer and then name; a non-null address keeps only
		/// the devices that accept that address.
		/// </summary>
		private List<DORLENEXDeviceEntry> GetSortedDeviceList(I2cAddress i2c_address)
		{
			List<DORLENEXDeviceEntry> device_list = new List<DORLENEXDeviceEntry>();

			// When m_devices is set, the sort below reorders that same list in place, so
			// DORLENEXDevices sees the new order. Only the address-filtered result is a separate list.
			if( m_devices != null ) { device_list = m_devices; }
			else
			{
				lock (m_lock_dorlenex_map)
				{
					device_list = GetFiles();
				}
			}

			// Refreshes the error message from m_errors whichever source filled the list.
			CheckDORLENEXErrors();

			// sort device list first by manufacturer_name and then by device_name
			try
			{
				// Bubble sort that repeats passes until one makes no swap. Example:
				// (B,x),(A,z),(A,y) becomes (A,z),(A,y),(B,x) after pass one, (A,y),(A,z),(B,x)
				// after pass two, and pass three makes no swap and ends the loop.
				bool swapped_at_least_once = true;

				while (swapped_at_least_once)
				{
					swapped_at_least_once = false;

					for (int i = 0; i < device_list.Count - 1; i++)
					{
						DORLENEXDeviceEntry device_entry_current = device_list[i];
						DORLENEXDeviceEntry device_entry_next = device_list[i + 1];

						int result = string.Compare(device_entry_current.Device.manufacturer, device_entry_next.Device.manufacturer);

						if (result > 0)
						{
							device_list[i] = device_entry_next;
							device_list[i + 1] = device_entry_current;
							swapped_at_least_once = true;
							continue;
						}
						else if (result == 0 &&
							string.Compare(device_entry_current.Device.name, device_entry_next.Device.name) > 0)
						{
							device_list[i] = device_entry_next;
							device_list[i + 1] = device_entry_current;
							swapped_at_least_once = true;
						}
					}
				}

				if( i2c_address != null )
				{
					List<DORLENEXDeviceEntry> filtered_list = new List<DORLENEXDeviceEntry>();

					for( int i_loop_devices=0; i_loop_devices<device_list.Count; i_loop_devices++ )
					{
						DORLENEXDeviceEntry current_device = device_list[i_loop_devices];
						bool entry_not_suitable = true;

						// A device is kept as soon as any of its i2c_addresses entries matches; a
						// range entry matches through IsInRange, a single entry through ==.
						// Devices with no entries are always dropped.
						for( int i_loop_addresses=0; i_loop_addresses<current_device.Device.i2c_addresses.Count; i_loop_addresses++)
						{
							I2cAddressRange current_i2c_range = current_device.Device.i2c_addresses[i_loop_addresses] as I2cAddressRange;

							if( current_i2c_range != null )
							{
								if( current_i2c_range.IsInRange( i2c_address ) )
								{
									entry_not_suitable = false;
									continue;
								}
							}
							else
							{
								I2cAddress current_i2c = current_device.Device.i2c_addresses[i_loop_addresses] as I2cAddress;

								if( current_i2c == i2c_address )
								{
									entry_not_suitable = false;
									continue;
								}
							}
						}

						if( entry_not_suitable == false )
						{
							filtered_list.Add( device_list[i_loop_devices] );
						}
					}

					// The filtered result is copied into new entry objects, so later changes to it
					// do not reach m_devices.
					device_list = CloneList( filtered_list );
				}
			}
			catch (System.Exception exc)
			{
				// On an exception the list is returned as far as it was sorted or filtered.
				Framework.ExceptionHandler(exc, null, "DORLENEXMappingDialog", "GetSortedDeviceList", Framework.EExceptionPriority.LOW);
			}

			return device_list;
		}

		/// <summary>
		/// Three cases: checkbox off with no address gives an empty list; checkbox off with an
		/// address gives the address-filtered list; checkbox on gives every device.
		/// </summary>
		private void GetAvailableFiles()
		{
			try
			{
				if (m_checkBox_EnableDorlenexDevices.Checked == false && m_i2c_address_entered == false)
				{
					// clear previous list
					m_listview_devices.Items.Clear();
					// This early return skips UpdateDeviceSelection and AdaptDialog.
					return;
				}

				ListViewItem new_entry;
				List<DORLENEXDeviceEntry> device_list = null;

				if (m_checkBox_EnableDorlenexDevices.Checked == false && m_i2c_address_entered == true)
				{
					I2cAddress current_i2c_address = m_usercontrol_i2c_address_input.GetI2cAddress().Clone() as I2cAddress;

					device_list = GetSortedDeviceList( current_i2c_address );
				}
				else
				{
					device_list = GetSortedDeviceList( null );
				}

				m_listview_devices.Items.Clear();

				for( int entry=0; entry<device_list.Count; entry++)
				{
					DORLENEXDeviceEntry current_device = device_list[entry];
					new_entry = new ListViewItem();
					// The Tag holds the entry itself; the tooltip, the selection handler and
					// SaveI2cDorlenexLink all read the device back from it.
					new_entry.Tag = current_device;
					new_entry.Text = current_device.Device.manufacturer;		// manufacturer_name is saved in text
					new_entry.SubItems.Add(current_device.Device.name);			// device_name is added to column 2
					switch(current_device.Type)
					{
					case DORLENEXList.DEVICE_TYPE.DORLENEX:		new_entry.SubItems.Add("Dorlenex");		break;
					case DORLENEXList.DEVICE_TYPE.PLUGIN:	new_entry.SubItems.Add("Plug-In");	break;
					default:							new_entry.SubItems.Add("Undefined");break;
					}
					// Only four subitems are filled; the fifth column, I2C Range, has width 0 and
					// stays empty.
					new_entry.SubItems.Add(current_device.Device.description);	// add a description (not mandatory)
					m_listview_devices.Items.Add(new_entry);
				}

				UpdateDeviceSelection();
				AdaptDialog();
			}
			catch (System.Exception exc)
			{
				Framework.ExceptionHandler(exc, null, "DORLENEXMappingDialog", "GetAvailableDorlenexFiles", Framework.EExceptionPriority.LOW);
			}
		}

		/// <summary>
		/// Matches on Device.name despite the parameter name and returns the first match, or null
		/// when none matches; Preselection passes it the device column text.
		/// </summary>
		private DORLENEXDeviceEntry GetDeviceEntry(string filename)
		{
			foreach( DORLENEXDeviceEntry entry in m_devices )
			{
				if( entry.Device.name == filename )
				{
					return entry;
				}
			}

			return null;
		}

		private List<DORLENEXDeviceEntry> GetFiles()
		{
			DORLENEXList.DEVICE_TYPE type = DORLENEXList.DEVICE_TYPE.DORLENEX;

			List<DORLENEXDeviceEntry> devices = new List<DORLENEXDeviceEntry>();
			List< DorlenexMap.Device > device_list;

			// C# lock is re-entrant on the same thread, so callers that already hold
			// m_lock_dorlenex_map can call this method. DORLENEX entries are listed first and plug-ins
			// after. Errors from both calls are appended to m_errors.
			lock(m_lock_dorlenex_map)
			{
				// some info to the dorlenex devices
				type = DORLENEXList.DEVICE_TYPE.DORLENEX;
				device_list = m_dorlenex_map.GetDorlenexFiles( m_errors );

				foreach (DorlenexMap.Device device in device_list)
				{
					devices.Add(new DORLENEXDeviceEntry(device, type));
				}

				// some info to the plug-in devices
				device_list.Clear();
				type = DORLENEXList.DEVICE_TYPE.PLUGIN;
				device_list = m_dorlenex_map.GetPlugInFiles(m_errors);

				foreach (DorlenexMap.Device device in device_list)
				{
					devices.Add(new DORLENEXDeviceEntry(device, type));
				}
			}

			return devices;
		}

		/// <summary>
		/// Called only from Ok. It stores the address object returned by the control, the alias
		/// text, and the selected entry, or null when no row is selected.
		/// </summary>
		private void SaveI2cDorlenexLink()
		{
			try
			{
				I2cAddress current_i2c_address = m_usercontrol_i2c_address_input.GetI2cAddress();
				m_selected_address = current_i2c_address;
				m_selected_alias = m_textbox_alias.Text;

				if( m_listview_devices.SelectedItems.Count == 0 )
				{
					m_selected_device = null;
				}
				else
				{
					m_selected_device = ( DORLENEXDeviceEntry )m_listview_devices.SelectedItems[0].Tag;
				}
			}
			catch(System.Exception excep)
			{
				Framework.ExceptionHandler(excep, null, "DORLENEXMappingDialog", "SaveI2cDorlenexLink", Framework.EExceptionPriority.HIGH);
			}
		}

		private void StoreAlias()
		{
			if( m_textbox_alias.Text == "" ) { return; }

			m_selected_alias	= m_textbox_alias.Text;
			m_selected_address	= m_usercontrol_i2c_address_input.GetI2cAddress();
		}

		/// <summary>
		/// Reselects every row whose Tag is the same entry as m_selected_device, as decided by ==.
		/// Rows built from cloned entries are different objects and may not match.
		/// </summary>
		private void UpdateDeviceSelection()
		{
			for( int entry=0; entry < m_listview_devices.Items.Count; entry++ )
			{
				if( ( DORLENEXDeviceEntry )m_listview_devices.Items[entry].Tag == m_selected_device )
				{
					// reselect item
					m_listview_devices.BeginUpdate();

					// give focus to list
					m_listview_devices.Focus();

					ListViewItem item_selection = m_listview_devices.Items[entry];
					item_selection.Selected = true;	// works but standart color is gray, since focus is on the dialog

					// reorder item to move selection after update
					m_listview_devices.Items[entry].Remove();
					m_listview_devices.Items.Insert( entry, item_selection );

					// update
					m_listview_devices.EndUpdate();
				}
			}
		}

		/// <summary>
		/// An empty m_errors leaves the current message as it is. Example: entries "a" and "b" give
		/// "a\nb\n".
		/// </summary>
		private void CheckDORLENEXErrors()
		{
			if (m_errors.Count != 0)
			{
				StringBuilder errors = new StringBuilder();

				foreach (string error_text in m_errors)
				{
					errors.Append(error_text + "\n");
				}

				m_dorlenex_error_message = errors.ToString();
			}
		}

		/// <summary>
		/// Builds a new entry for each source entry, assigning its device fields and Type, so the
		/// result shares no entry object with the input list.
		/// </summary>
		private List<DORLENEXDeviceEntry> CloneList(List<DORLENEXDeviceEntry> dorlenex_devices)
		{
			List<DORLENEXDeviceEntry> list_clone = new List<DORLENEXDeviceEntry>();
			foreach (DORLENEXDeviceEntry entry in dorlenex_devices)
			{
				DORLENEXDeviceEntry new_entry = new DORLENEXDeviceEntry();

				new_entry.Device.description = entry.Device.description;
				new_entry.Device.device_type = entry.Device.device_type;
				new_entry.Device.i2c_addresses = entry.Device.i2c_addresses;
				new_entry.Device.file = entry.Device.file;
				new_entry.Device.manufacturer = entry.Device.manufacturer;
				new_entry.Device.name = entry.Device.name;
				new_entry.Type = entry.Type;

				list_clone.Add(new_entry);
			}

			return list_clone;
		}

		/// <summary>
		/// The three tooltip pieces are concatenated in this order by the mouse-move handler.
		/// Example: device_type "sensor" gives "Device Type:\r\n sensor".
		/// </summary>
		private string DeviceTypeString(DORLENEXDeviceEntry device)
		{
			string device_type_string = "Device Type:\r\n";

			if ( device.Device.device_type == "" )
			{
				device_type_string += " not defined";
			}
			else
			{
				device_type_string += " " + device.Device.device_type;
			}

			return device_type_string;
		}

		/// <summary>
		/// Adds one indented line per address entry, using its ToString text.
		/// </summary>
		private string AddressRangeString(DORLENEXDeviceEntry device)
		{
			string address_range_string = "\r\nI2C address range:";

			if( device.Device.i2c_addresses.Count > 0 )
			{
				for( int i=0;i<device.Device.i2c_addresses.Count;i++)
				{
					address_range_string += "\r\n " + device.Device.i2c_addresses[i].ToString();
				}
			}
			else
			{
				address_range_string += " not defined";
			}

			return address_range_string;
		}

		private string DeviceDescriptionString(DORLENEXDeviceEntry device)
		{
			string device_description_string = "\r\nDevice Description:\r\n ";

			if (device.Device.description == "")
			{
				device_description_string += "not defined";
			}
			else
			{
				device_description_string += device.Device.description;
			}

			return device_description_string;
		}

		private void AdaptDialog()
		{
			// The text is set before visibility is decided, so a label that is shown already
			// carries the message for the current board type.
			ChangeWarningText();

			// The label is shown whenever DORLENEX is unavailable, and the flag is reset so that a
			// later call with DORLENEX available hides it again.
			if (m_dorlenex_available == false)
			{
				m_label_DorlenexLicense.Visible = true;
				m_selection_event_set = false;
				return;
			}

			if (m_selection_event_set == false )
			{
				m_label_DorlenexLicense.Visible = false;
				m_selection_event_set = true;
			}
		}

		#endregion

		#region gui - event handling
		private void m_button_Ok_Click(object sender, EventArgs e)
		{
			// Enabling Ok in m_check_changes does not need an address, so the check is made here
			// as well.
			if (m_i2c_address_entered == false)
			{
				return;
			}

			// Either an alias or a selected row is enough to accept.
			if (m_textbox_alias.Text == "" && m_listview_devices.SelectedItems.Count == 0 )
			{
				return;
			}
			else
			{
				SaveI2cDorlenexLink();
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void m_button_Cancel_Click(object sender, EventArgs e)
		{
			// Clearing the alias raises TextChanged, which reruns m_check_changes before the
			// dialog closes.
			m_textbox_alias.Text = "";
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Reloads the device list from the map and replaces m_devices with a copy, so
		/// DORLENEXDevices returns that new list afterwards.
		/// </summary>
		private void m_button_Rescan_Click(object sender, EventArgs e)
		{
			try
			{
				List<DORLENEXDeviceEntry> list = new List<DORLENEXDeviceEntry>();


				lock(m_lock_dorlenex_map)
				{
					list = GetFiles();
				}

				// Only brabevex.I2cApi.DotNet exceptions are caught here; other exceptions
				// propagate to the caller.
				m_devices = CloneList(list);
			}
			catch( brabevex.I2cApi.DotNet.Exception excep )
			{
				Framework.ExceptionHandler(excep, "Error Getting DORLENEX-Devicelist", "DORLENEXMappingDialog", "m_button_Rescan_Click", Framework.EExceptionPriority.NORMAL);
			}
			CheckDORLENEXErrors();
			// The list is rebuilt from the fresh m_devices, and the selection is then put back by
			// its old index, not by its device.
			GetAvailableFiles();
			RestoreItemSelection();
		}

		/// <summary>
		/// Rebuilds the list for the new checkbox state and looks for the previously selected
		/// device by Device.file. Example: a device at index 4 in the full list that sits at index
		/// 1 after filtering ends with Index 1; when no row matches, Index ends at int.MaxValue.
		/// </summary>
		private void m_checkBox_EnableDorlenexDevices_CheckedChanged(object sender, EventArgs e)
		{
			GetAvailableFiles();
			m_textbox_alias.Text = "";

			if( m_selection.Index != int.MaxValue && m_selection.Device != null )
			{
				for( int entry=0; entry<m_listview_devices.Items.Count; entry++ )
				{
					if( ((DORLENEXDeviceEntry)m_listview_devices.Items[entry].Tag).Device.file == m_selection.Device.Device.file )
					{
						m_listview_devices.Items[entry].Selected = true;
						m_selection.Index = entry;
						break;
					}
					else
					{
						m_listview_devices.Items[entry].Selected = false;
						m_selection.Index = int.MaxValue;
					}
				}

			}

			// Refreshes the Ok button for the cleared alias and the new selection.
			m_check_changes(null, null);
		}

		private void m_listview_dorlenex_devices_selected_indexChanged(object sender, EventArgs e)
		{
			try
			{
				ListViewItem scrolled = m_listview_devices.TopItem;
				// Without DORLENEX, any selection is undone at once. Clearing it raises this handler
				// again, which returns here.
				if( m_dorlenex_available == false )
				{
					if( m_listview_devices.SelectedItems.Count > 0 )
					{
						m_listview_devices.SelectedItems[0].Selected = false;
					}

					return;
				}

				// No selection: mark none and let m_check_changes turn Ok off unless an alias
				// remains.
				if( m_listview_devices.SelectedItems.Count == 0 )
				{
					m_selection.Index = int.MaxValue;
					m_check_changes(null, null);
					return;
				}

				// leave, if selection was not changed
				if( m_selection.Index == m_listview_devices.SelectedIndices[0] ) { return; }

				// new selection
				m_textbox_alias.Enabled = true;
				// The device is stored both for reselection after rebuilds and as the dialog's
				// current device.
				m_selection.Device = m_selected_device = (DORLENEXDeviceEntry)m_listview_devices.SelectedItems[0].Tag;
				m_selection.Index = m_listview_devices.SelectedItems[0].Index;
				m_check_changes(null, null);
				// The device name column fills the alias only once an address has been stored,
				// through SelectedAddress or Ok; the alias TextChanged then reruns
				// m_check_changes.
				if (m_selected_address != null)
				{
					m_textbox_alias.Text = m_listview_devices.SelectedItems[0].SubItems[1].Text;
				}
			}
			catch(System.Exception exc)
			{
				Framework.ExceptionHandler(exc, null, "DORLENEXMappingDialog", "m_listView_DorlenexDevices_SelectedIndexChanged", Framework.EExceptionPriority.LOW);
			}
		}

		/// <summary>
		/// Rebuilds the hovered row's tooltip on every mouse move, and ShowItemToolTips displays
		/// it. Adding a string to the null start value yields that string.
		/// </summary>
		private void m_listview_devices_MouseMove(object sender, MouseEventArgs e)
		{
			ListViewItem item = m_listview_devices.GetItemAt(e.X, e.Y);

			if (item != null)
			{
				string item_tooltip = null;
				DORLENEXDeviceEntry current_device = (DORLENEXDeviceEntry)item.Tag;

				if( current_device != null )
				{
					// device type
					item_tooltip += DeviceTypeString(current_device);

					// i2c-address(es)
					item_tooltip += AddressRangeString(current_device);

					// device description
					item_tooltip += DeviceDescriptionString(current_device);

					item.ToolTipText = item_tooltip;
				}
			}
		}

		/// <summary>
		/// Returns true and updates the cache when the value or the ten-bit flag differs. Example:
		/// cache 0x50 seven-bit and control 0x50 ten-bit pass the value test, fail the flag test
		/// and return true. A null address returns false and leaves the cache alone.
		/// </summary>
		private bool IsAddressChanged()
		{
			if (m_usercontrol_i2c_address_input.GetI2cAddress() == null) { return false; }

			if (m_current_i2c_address_value != m_usercontrol_i2c_address_input.GetI2cAddress().Address)
			{
				m_current_i2c_address_value = m_usercontrol_i2c_address_input.GetI2cAddress().Address;
				m_current_i2c_address_10bit = m_usercontrol_i2c_address_input.GetI2cAddress().IsTenBitAddress;

				return true;
			}

			if (m_current_i2c_address_10bit != m_usercontrol_i2c_address_input.GetI2cAddress().IsTenBitAddress)
			{
				m_current_i2c_address_value = m_usercontrol_i2c_address_input.GetI2cAddress().Address;
				m_current_i2c_address_10bit = m_usercontrol_i2c_address_input.GetI2cAddress().IsTenBitAddress;

				return true;
			}

			return false;
		}

		private void m_userControl_i2cAddressInputControl_I2cAddressInputChanged(object sender, EventArgsI2cAddressInputValue e)
		{
			// Only the address-filtered list depends on the address. With the checkbox on,
			// IsAddressChanged is not evaluated, so the cache keeps its older value until the
			// checkbox is off again.
			if (m_checkBox_EnableDorlenexDevices.Checked == false && IsAddressChanged() == true)
			{
				GetAvailableFiles();
				RestoreItemSelection();
			}
		}

		private void DORLENEXMappingDialog_Load(object sender, EventArgs e)
		{
			if( m_devices == null ) { throw new System.Exception("List of DORLENEX devices is empty."); }

			if (m_listview_devices.SelectedItems.Count != 0 &&
				m_listview_devices.SelectedIndices[0] == -1 && ChangeMode == false)
			{
				m_listview_devices.Items[0].Selected = false;
				m_selection.Index = int.MaxValue;
			}

			// GetAvailableFiles rebuilds the message from m_errors as soon as the list is loaded,
			// so it stays empty only when no errors were gathered or the list is left empty.
			DorlenexErrorMessage = "";
			GetAvailableFiles();
		}
		#endregion

		#region public
		/// <summary>
		/// Read only by the Load handler.
		/// </summary>
		public bool ChangeMode
		{
			get { return m_change_mode; }
			set { m_change_mode = value; }
		}

		public bool EnableAddressInput
		{
			get { return m_usercontrol_i2c_address_input.Enabled; }
			set { m_usercontrol_i2c_address_input.Enabled = value; }
		}

		public bool EnableDorlenexFileList
		{
			set { m_listview_devices.Enabled = value; }
		}

		public string DorlenexErrorMessage
		{
			get { return m_dorlenex_error_message; }
			set { m_dorlenex_error_message = value; }
		}

		public bool DorlenexAvailable
		{
			get{ return m_dorlenex_available; }
			set{ m_dorlenex_available = value; }
		}

		/// <summary>
		/// The getter returns the stored list object itself, and GetSortedDeviceList sorts that
		/// object in place. A null assignment makes list loads query the map, but the Load handler
		/// throws if the dialog is shown while it is null.
		/// </summary>
		public List<DORLENEXDeviceEntry> DORLENEXDevices
		{
			get{ return m_devices; }
			set{ m_devices = value; }
		}

		/// <summary>
		/// The getter returns a copy and needs an address already stored, either through this
		/// setter or by Ok. The setter keeps the given object and hands the control a copy.
		/// </summary>
		public I2cAddress SelectedAddress
		{
			get
			{
				return (I2cAddress)m_selected_address.Clone();
			}

			set
			{
				m_selected_address = value;
				m_usercontrol_i2c_address_input.SetI2cAddress((I2cAddress)m_selected_address.Clone());
			}
		}

		public DORLENEXDeviceEntry SelectedDevice
		{
			get
			{
				// Without DORLENEX, no device is ever reported or accepted.
				if( m_dorlenex_available == false ) { return null; }

				return m_selected_device;
			}

			set
			{
				if( m_dorlenex_available == false ) { return; }

				m_selected_device = value;
				// Reselects the matching row in the current list at once.
				UpdateDeviceSelection();
			}
		}

		/// <summary>
		/// The getter returns the alias saved by Ok or Cancel handling, while the setter only
		/// writes the text box, so a set value is read back only after Ok.
		/// </summary>
		public string SelectedAlias
		{
			get { return m_selected_alias; }
			set{ m_textbox_alias.Text = value; }
		}

		/// <summary>
		/// Takes effect the next time AdaptDialog runs.
		/// </summary>
		public BoardType TypeOfBoard
		{
			set{ m_board_type = value; }
		}

		#endregion

		/// <summary>
		/// Expects an item whose Tag is an I2cAddress, whose column 3 holds the alias and whose
		/// column 1 holds the device name.
		/// </summary>
		public void Preselection( ListViewItem item )
		{
			Preselection((I2cAddress)item.Tag, item.SubItems[3].Text, item.SubItems[1].Text);
		}

		public void Preselection(I2cAddress sel_addr, string sel_alias)
		{
			Preselection(sel_addr, sel_alias, null);
		}

		/// <summary>
		/// The address is set first, then the alias text, then the device looked up by name;
		/// without DORLENEX the device is ignored.
		/// </summary>
		public void Preselection(I2cAddress sel_addr, string sel_alias, string sel_device)
		{
			SelectedAddress = sel_addr;
			SelectedAlias = sel_alias;

			if( sel_device != null )
			{
				SelectedDevice = GetDeviceEntry(sel_device);
			}
		}

		/// <summary>
		/// Initialization of MappingDialog
		/// </summary>
		/// <param name="dorlenex_map"></param>
		/// <param name="dorlenex_available">If provided hardware supports DORLENEX emulation (software emulation has a limited number of supported devices)</param>
		public void Initialize(DorlenexMap dorlenex_map, bool dorlenex_available)
		{
			m_dorlenex_error_message = "";
			m_dorlenex_map = dorlenex_map;
			m_dorlenex_available = dorlenex_available;
			m_selection.Index = int.MaxValue;
			m_selection_event_set = true;

			m_usercontrol_i2c_address_input.DORLENEXMap = dorlenex_map;
			StartPosition = FormStartPosition.WindowsDefaultLocation;
			// This runs before m_check_changes has set m_i2c_address_entered, so with the checkbox
			// off this first load leaves the list empty.
			GetAvailableFiles();
			m_check_changes(null, null);
			// Seeds the address cache so the first real edit is recognised as a change.
			IsAddressChanged();
		}

		/// <summary>
		/// Wired to alias, form and list events. Ok is enabled by a non-empty alias or a selected
		/// index; the address state is recorded separately for the Ok handler.
		/// </summary>
		private void m_check_changes(object sender, EventArgs e)
		{
			if (m_textbox_alias.Text == "" && m_selection.Index == int.MaxValue)
			{
				m_button_Ok.Enabled = false;
			}
			else { m_button_Ok.Enabled = true; }

			if (m_usercontrol_i2c_address_input.GetI2cAddress() == null)
			{
				m_i2c_address_entered = false;
			}
			else { m_i2c_address_entered = true; }
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter acts as Ok only while the button is enabled, and Escape always cancels; the
			// base method still runs afterwards, and its result is returned.
			if (msg.Msg == 0x100 || msg.Msg == 0x104)
			{
				switch (keyData)
				{
				case Keys.Enter:
					if (m_button_Ok.Enabled == true)
					{
						m_button_Ok_Click(this, null);
					}
					break;

				case Keys.Escape:
					m_button_Cancel_Click(this, null);
					break;
				}
			}

			// Call the base so process continues
			return base.ProcessCmdKey(ref msg, keyData);
		}
	} // class DORLENEXMappingDialog
} // namespace brabevex.I2cStudio
