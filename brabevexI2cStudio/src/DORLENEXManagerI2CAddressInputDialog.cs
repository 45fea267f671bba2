/*
 * A Windows Forms dialog that takes an I2C address and an alias from the user and optionally links
 * a device description from a DorlenexMap. The list rows come from GetAvailableDorlenexFiles,
 * which asks GetSortedDeviceList for devices sorted by manufacturer and name and, while "Show all"
 * is unchecked, keeps only those whose addresses or ranges match the entered address. Many control
 * events call m_check_changes, which switches OK on or off and records whether an address is
 * entered. Address edits rebuild the list, and RestoreItemSelection then selects the earlier
 * device again. On OK the address, alias and selected row are copied into the fields read by
 * SelectedAddress, SelectedAlias and SelectedDevice, and the code in this file touches the map
 * only inside m_lock_dorlenex_map.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;
using Device = brabevex.I2cApi.DotNet.DorlenexMap.Device;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Dialog for entering a bus address and alias and optionally linking a device description;
	/// without a license the list can be viewed but not selected.
	/// </summary>
	public class DORLENEXManagerI2cAddressInputDialog : System.Windows.Forms.Form
	{
		// selectable I2C address
		private I2cAddress m_selected_address;
		
		// selectable DORLENEX Device
		private Device m_selected_device;

		private System.Windows.Forms.ColumnHeader colManufacturer;
		private System.Windows.Forms.ColumnHeader colDeviceName;
		private System.Windows.Forms.Panel	m_panel_Plugins;
		private System.Windows.Forms.Panel	m_panel_Buttons;
		private System.Windows.Forms.Button	m_button_Ok;
		private System.Windows.Forms.Button	m_button_Cancel;
		private System.Windows.Forms.ColumnHeader colDescription;
		private System.Windows.Forms.ColumnHeader colDeviceType;
		private System.Windows.Forms.ColumnHeader colI2cAddressRange;	
		private System.Windows.Forms.CheckBox		m_checkBox_EnableDorlenexDevices;
		private System.Windows.Forms.GroupBox		m_groupBox_DorlenexDevices;
		private System.Windows.Forms.ListView		m_listView_DorlenexDevices;
		private System.Windows.Forms.ToolTip		m_toolTip_DorlenexFiles;
		private System.Windows.Forms.GroupBox	m_groupBox_Alias;
		private System.Windows.Forms.TextBox	m_textBox_Alias;
		private I2cAddressInputControl	m_userControl_i2cAddressInputControl;
		private System.Windows.Forms.GroupBox	m_groupBox_I2cAddressInput;
		private System.Windows.Forms.Button	m_button_Rescan;
		private System.Windows.Forms.Label	m_label_DorlenexLicense;
		private System.ComponentModel.IContainer components;
		// private member variables
		private bool	m_i2c_address_entered = false;
		/// <summary>
		/// Ten-bit flag of the last address m_isAddressChanged saw; together with
		/// m_current_i2c_address_value it is compared against the control.
		/// </summary>
		private bool	m_current_i2c_address_10bit;
		/// <summary>
		/// License flag: it hides SelectedDevice, makes the list refuse selections and controls the
		/// license label.
		/// </summary>
		private bool	m_dorlenex_available = false;
		private bool	m_selection_event_set;

		private string					m_selected_alias;
		private ushort					m_current_i2c_address_value;
		private DorlenexMap m_dorlenex_map = null;
		/// <summary>
		/// Holds the chosen row's index and its Device, so the same device can be selected again
		/// after the rows are rebuilt.
		/// </summary>
		private DorlenexListSelection		m_selection = new DorlenexListSelection();
		private ArrayList			m_dorlenex_files;
		/// <summary>
		/// Device source for GetSortedDeviceList; Rescan replaces it, and Load throws when it is
		/// null.
		/// </summary>
		private ArrayList			m_dorlenex_devices = new ArrayList();

		// dorlenex errors
		private ArrayList			m_dorlenex_errors = new System.Collections.ArrayList();

		/// <summary>
		/// Created only when a map is given; it guards every call into m_dorlenex_map made in this
		/// file.
		/// </summary>
		private object				m_lock_dorlenex_map;

		#region variables for getting selection from outside

		public brabevex.I2cApi.DotNet.I2cAddress SelectedAddress
		{
			// Returns a copy, so callers cannot alter the dialog's stored address.
			get { return (I2cAddress)m_selected_address.Clone(); }
			// Stores the given object itself, while the input control receives a Clone result to
			// display.
			set 
			{ 
				m_selected_address = value;
				m_userControl_i2cAddressInputControl.SetI2cAddress((I2cAddress)m_selected_address.Clone()); 
			}
		}

		public brabevex.I2cApi.DotNet.DorlenexMap.Device SelectedDevice
		{
			get 
			{ 
				// Without a license no device is reported, even if one was stored.
				if (m_dorlenex_available)
					return m_selected_device; 
				return null;
			}
		}

		/// <summary>
		/// Returns the alias stored on OK; the setter only fills the text box, so the value read
		/// back changes only after OK.
		/// </summary>
		public string SelectedAlias
		{
			get 
			{
				return m_selected_alias;
			}
			set 
			{
				m_textBox_Alias.Text = value;
			}
		}


		public ArrayList DORLENEXDevices
		{
			get
			{
				return m_dorlenex_devices;
			}

			set
			{
				m_dorlenex_devices=value;
			}
		}

		public bool DorlenexAvailable
		{
			get
			{
				return m_dorlenex_available; 
			}

			set
			{
				m_dorlenex_available=value;
			}
		}

		#endregion


		public DORLENEXManagerI2cAddressInputDialog(brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map, bool dorlenex_available)
		{
			InitializeComponent();

			// With no map, only the controls exist: the lock object, the list and the selection
			// state are not set up.
			if (dorlenex_map == null)
				return;

			m_lock_dorlenex_map = new object();
			m_dorlenex_map = dorlenex_map;
			m_dorlenex_available = dorlenex_available;
			this.m_dorlenex_files = new ArrayList();
			// int.MaxValue means "no list row selected" throughout this class.
			m_selection.Index = int.MaxValue;
			m_selection_event_set = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

			// "Show all" starts checked and no address is entered yet, so this first fill is
			// unfiltered; m_check_changes then sets the OK state and the address flag.
			GetAvailableDorlenexFiles();
			m_check_changes(null,null);
			// Seeds the address snapshot, so only later edits count as changes.
			m_isAddressChanged();
		}

		#region method for settings in dialog

		// Clean up any resources being used
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if( this.components != null ) {
					this.components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#endregion
		
		#region initialize dialog
		
		/// <summary>
		/// Designer layout. Points that matter elsewhere: "Show all" starts checked, the alias is
		/// limited to 20 characters, the Type and I2C Range columns have zero width and are never
		/// filled, and many control events go to m_check_changes.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.m_toolTip_DorlenexFiles = new System.Windows.Forms.ToolTip(this.components);
			this.m_checkBox_EnableDorlenexDevices = new System.Windows.Forms.CheckBox();
			this.m_textBox_Alias = new System.Windows.Forms.TextBox();
			this.colManufacturer = new System.Windows.Forms.ColumnHeader();
			this.colDeviceName = new System.Windows.Forms.ColumnHeader();
			this.m_panel_Plugins = new System.Windows.Forms.Panel();
			this.m_button_Rescan = new System.Windows.Forms.Button();
			this.m_groupBox_Alias = new System.Windows.Forms.GroupBox();
			this.m_panel_Buttons = new System.Windows.Forms.Panel();
			this.m_button_Ok = new System.Windows.Forms.Button();
			this.m_button_Cancel = new System.Windows.Forms.Button();
			this.m_groupBox_I2cAddressInput = new System.Windows.Forms.GroupBox();
			this.m_userControl_i2cAddressInputControl = new brabevex.I2cStudio.I2cAddressInputControl();
			this.m_groupBox_DorlenexDevices = new System.Windows.Forms.GroupBox();
			this.m_label_DorlenexLicense = new System.Windows.Forms.Label();
			this.m_listView_DorlenexDevices = new System.Windows.Forms.ListView();
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.colDeviceType = new System.Windows.Forms.ColumnHeader();
			this.colI2cAddressRange = new System.Windows.Forms.ColumnHeader();
			this.m_panel_Plugins.SuspendLayout();
			this.m_groupBox_Alias.SuspendLayout();
			this.m_panel_Buttons.SuspendLayout();
			this.m_groupBox_I2cAddressInput.SuspendLayout();
			this.m_groupBox_DorlenexDevices.SuspendLayout();
			this.SuspendLayout();
			this.m_toolTip_DorlenexFiles.AutomaticDelay = 300;
			this.m_toolTip_DorlenexFiles.ShowAlways = true;
			this.m_checkBox_EnableDorlenexDevices.Checked = true;
			this.m_checkBox_EnableDorlenexDevices.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBox_EnableDorlenexDevices.Location = new System.Drawing.Point(8, 280);
			this.m_checkBox_EnableDorlenexDevices.Name = "m_checkBox_EnableDorlenexDevices";
			this.m_checkBox_EnableDorlenexDevices.Size = new System.Drawing.Size(288, 16);
			this.m_checkBox_EnableDorlenexDevices.TabIndex = 10;
			this.m_checkBox_EnableDorlenexDevices.Text = "Show all DORLENEX devices";
			this.m_toolTip_DorlenexFiles.SetToolTip(this.m_checkBox_EnableDorlenexDevices, "Show all DORLENEX devices regardless of the supported addresses. ");
			this.m_checkBox_EnableDorlenexDevices.CheckedChanged += new System.EventHandler(this.m_checkBox_EnableDorlenexDevices_CheckedChanged);
			this.m_textBox_Alias.AcceptsReturn = true;
			this.m_textBox_Alias.Location = new System.Drawing.Point(8, 16);
			this.m_textBox_Alias.MaxLength = 20;
			this.m_textBox_Alias.Name = "m_textBox_Alias";
			this.m_textBox_Alias.Size = new System.Drawing.Size(368, 20);
			this.m_textBox_Alias.TabIndex = 7;
			this.m_textBox_Alias.Text = "";
			this.m_toolTip_DorlenexFiles.SetToolTip(this.m_textBox_Alias, "Enter alias for I2C device here");
			this.m_textBox_Alias.TextChanged += new System.EventHandler(this.m_check_changes);
			this.m_textBox_Alias.Leave += new System.EventHandler(this.m_check_changes);
			this.m_textBox_Alias.MouseLeave += new System.EventHandler(this.m_check_changes);
			this.colManufacturer.Text = "Manufacturer";
			this.colManufacturer.Width = 100;
			this.colDeviceName.Text = "Device";
			this.colDeviceName.Width = 120;
			this.m_panel_Plugins.Controls.Add(this.m_button_Rescan);
			this.m_panel_Plugins.Controls.Add(this.m_groupBox_Alias);
			this.m_panel_Plugins.Controls.Add(this.m_panel_Buttons);
			this.m_panel_Plugins.Controls.Add(this.m_groupBox_I2cAddressInput);
			this.m_panel_Plugins.Controls.Add(this.m_groupBox_DorlenexDevices);
			this.m_panel_Plugins.Location = new System.Drawing.Point(0, 0);
			this.m_panel_Plugins.Name = "m_panel_Plugins";
			this.m_panel_Plugins.Size = new System.Drawing.Size(552, 392);
			this.m_panel_Plugins.TabIndex = 0;
			this.m_button_Rescan.Location = new System.Drawing.Point(8, 360);
			this.m_button_Rescan.Name = "m_button_Rescan";
			this.m_button_Rescan.Size = new System.Drawing.Size(64, 24);
			this.m_button_Rescan.TabIndex = 11;
			this.m_button_Rescan.Text = "Rescan";
			this.m_button_Rescan.Click += new System.EventHandler(this.m_button_Rescan_Click);
			this.m_groupBox_Alias.Controls.Add(this.m_textBox_Alias);
			this.m_groupBox_Alias.Location = new System.Drawing.Point(160, 4);
			this.m_groupBox_Alias.Name = "m_groupBox_Alias";
			this.m_groupBox_Alias.Size = new System.Drawing.Size(384, 44);
			this.m_groupBox_Alias.TabIndex = 6;
			this.m_groupBox_Alias.TabStop = false;
			this.m_groupBox_Alias.Text = "Alias";
			this.m_panel_Buttons.Controls.Add(this.m_button_Ok);
			this.m_panel_Buttons.Controls.Add(this.m_button_Cancel);
			this.m_panel_Buttons.Location = new System.Drawing.Point(408, 360);
			this.m_panel_Buttons.Name = "m_panel_Buttons";
			this.m_panel_Buttons.Size = new System.Drawing.Size(136, 24);
			this.m_panel_Buttons.TabIndex = 1;
			this.m_button_Ok.Location = new System.Drawing.Point(0, 0);
			this.m_button_Ok.Name = "m_button_Ok";
			this.m_button_Ok.Size = new System.Drawing.Size(64, 24);
			this.m_button_Ok.TabIndex = 2;
			this.m_button_Ok.Text = "&Ok";
			this.m_button_Ok.Click += new System.EventHandler(this.m_button_Ok_Click);
			this.m_button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_button_Cancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_button_Cancel.Location = new System.Drawing.Point(72, 0);
			this.m_button_Cancel.Name = "m_button_Cancel";
			this.m_button_Cancel.Size = new System.Drawing.Size(64, 24);
			this.m_button_Cancel.TabIndex = 3;
			this.m_button_Cancel.Text = "&Cancel";
			this.m_button_Cancel.Click += new System.EventHandler(this.m_button_Cancel_Click);
			this.m_groupBox_I2cAddressInput.Controls.Add(this.m_userControl_i2cAddressInputControl);
			this.m_groupBox_I2cAddressInput.Location = new System.Drawing.Point(8, 4);
			this.m_groupBox_I2cAddressInput.Name = "m_groupBox_I2cAddressInput";
			this.m_groupBox_I2cAddressInput.Size = new System.Drawing.Size(144, 44);
			this.m_groupBox_I2cAddressInput.TabIndex = 4;
			this.m_groupBox_I2cAddressInput.TabStop = false;
			this.m_groupBox_I2cAddressInput.Text = "I2C Address";
			this.m_userControl_i2cAddressInputControl.Format = brabevex.I2cStudio.AddressFormat.Hexadecimal;
			this.m_userControl_i2cAddressInputControl.Location = new System.Drawing.Point(8, 16);
			this.m_userControl_i2cAddressInputControl.Name = "m_userControl_i2cAddressInputControl";
			this.m_userControl_i2cAddressInputControl.ReadOnly = false;
			this.m_userControl_i2cAddressInputControl.Size = new System.Drawing.Size(128, 20);
			this.m_userControl_i2cAddressInputControl.TabIndex = 5;
			this.m_userControl_i2cAddressInputControl.TenBitEnable = true;
			this.m_userControl_i2cAddressInputControl.I2cAddressInputChanged += new brabevex.I2cStudio.I2cAddressInputEventHandler(this.m_userControl_i2cAddressInputControl_I2cAddressInputChanged);
			this.m_userControl_i2cAddressInputControl.I2cAddressEntered += new brabevex.I2cStudio.I2cAddressInputEventHandler(this.m_userControl_i2cAddressInputControl_I2cAddressEntered);
			this.m_groupBox_DorlenexDevices.Controls.Add(this.m_label_DorlenexLicense);
			this.m_groupBox_DorlenexDevices.Controls.Add(this.m_listView_DorlenexDevices);
			this.m_groupBox_DorlenexDevices.Controls.Add(this.m_checkBox_EnableDorlenexDevices);
			this.m_groupBox_DorlenexDevices.Location = new System.Drawing.Point(8, 48);
			this.m_groupBox_DorlenexDevices.Name = "m_groupBox_DorlenexDevices";
			this.m_groupBox_DorlenexDevices.Size = new System.Drawing.Size(536, 304);
			this.m_groupBox_DorlenexDevices.TabIndex = 8;
			this.m_groupBox_DorlenexDevices.TabStop = false;
			this.m_groupBox_DorlenexDevices.Text = "Available DORLENEX Devices";
			this.m_label_DorlenexLicense.BackColor = System.Drawing.Color.Yellow;
			this.m_label_DorlenexLicense.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_label_DorlenexLicense.Location = new System.Drawing.Point(392, 280);
			this.m_label_DorlenexLicense.Name = "m_label_DorlenexLicense";
			this.m_label_DorlenexLicense.Size = new System.Drawing.Size(136, 16);
			this.m_label_DorlenexLicense.TabIndex = 11;
			this.m_label_DorlenexLicense.Text = "No DORLENEX license available";
			this.m_label_DorlenexLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_label_DorlenexLicense.Visible = false;
			this.m_listView_DorlenexDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									 this.colManufacturer,
																									 this.colDeviceName,
																									 this.colDescription,
																									 this.colDeviceType,
																									 this.colI2cAddressRange});
			this.m_listView_DorlenexDevices.FullRowSelect = true;
			this.m_listView_DorlenexDevices.GridLines = true;
			this.m_listView_DorlenexDevices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.m_listView_DorlenexDevices.HideSelection = false;
			this.m_listView_DorlenexDevices.Location = new System.Drawing.Point(8, 16);
			this.m_listView_DorlenexDevices.MultiSelect = false;
			this.m_listView_DorlenexDevices.Name = "m_listView_DorlenexDevices";
			this.m_listView_DorlenexDevices.Size = new System.Drawing.Size(520, 256);
			this.m_listView_DorlenexDevices.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.m_listView_DorlenexDevices.TabIndex = 9;
			this.m_listView_DorlenexDevices.View = System.Windows.Forms.View.Details;
			this.m_listView_DorlenexDevices.Leave += new System.EventHandler(this.m_check_changes);
			this.m_listView_DorlenexDevices.SelectedIndexChanged += new System.EventHandler(this.m_listView_DorlenexDevices_SelectedIndexChanged);
			this.colDescription.Text = "Description";
			this.colDescription.Width = 296;
			this.colDeviceType.Text = "Type";
			this.colDeviceType.Width = 0;
			this.colI2cAddressRange.Text = "I2C Range";
			this.colI2cAddressRange.Width = 0;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(552, 393);
			this.Controls.Add(this.m_panel_Plugins);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DORLENEXManagerI2cAddressInputDialog";
			this.ShowInTaskbar = false;
			this.Text = "DORLENEX Mapping";
			this.Load += new System.EventHandler(this.DORLENEXManagerI2cAddressInputDialog_Load);
			this.Leave += new System.EventHandler(this.m_check_changes);
			this.MouseLeave += new System.EventHandler(this.m_check_changes);
			this.TextChanged += new System.EventHandler(this.m_check_changes);
			this.m_panel_Plugins.ResumeLayout(false);
			this.m_groupBox_Alias.ResumeLayout(false);
			this.m_panel_Buttons.ResumeLayout(false);
			this.m_groupBox_I2cAddressInput.ResumeLayout(false);
			this.m_groupBox_DorlenexDevices.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		
		#region private methods
		
		/// <summary>
		/// Replaces the list tooltip with a new instance that has the same delay settings;
		/// SetToolTip later attaches the device details to it.
		/// </summary>
		private void ReinitToolTip()
		{
			m_toolTip_DorlenexFiles = new System.Windows.Forms.ToolTip();
			m_toolTip_DorlenexFiles.AutomaticDelay = 300;
			m_toolTip_DorlenexFiles.ShowAlways = true;
		}

		private void RestoreItemSelection()
		{
			// Indices shift when the filtered list changes, so the stored device is found again
			// by its dorlenex_file.
			if (m_selection.Index == int.MaxValue || m_selection.Device == null)
				return;
			for (int i = 0; i < m_listView_DorlenexDevices.Items.Count; i++)
			{
				if (((Device)m_listView_DorlenexDevices.Items[i].Tag).dorlenex_file == m_selection.Device.dorlenex_file)
				{
					// Setting Selected raises SelectedIndexChanged, whose handler records the
					// row's index and device.
					m_listView_DorlenexDevices.Items[i].Selected = true;
					return;
				}
			}
			// No row holds the stored file any more, so the selection is marked empty.
			m_selection.Index = int.MaxValue;
		}

		/// <summary>
		/// Returns all devices sorted, or when an address is given only the devices matching it; a
		/// null address means no filtering.
		/// </summary>
		private ArrayList GetSortedDeviceList(I2cAddress i2c_address)
		{
			ArrayList device_list = new ArrayList();
			if (m_dorlenex_devices != null)
			{
				// This is the same list object, so the sort below reorders the caller's DORLENEXDevices
				// in place.
				device_list = m_dorlenex_devices;
			}
			else
			{
				// Used only when no list is cached: the map is asked under the lock, and its
				// errors go into m_dorlenex_errors.
				lock (m_lock_dorlenex_map)
				{
					device_list = m_dorlenex_map.GetDorlenexFiles(m_dorlenex_errors);
				}
			}
			// Throws when any load error was collected; it runs outside this try, so the caller's
			// handler receives it.
			CheckDORLENEXErrors();

			try
			{
				bool change_check = true;
				Device temp_device1;
				Device temp_device2;
				// Bubble sort by manufacturer, then name, repeated until a pass makes no swap.
				// Equal pairs are never swapped, so ties keep their order. For example,
				// (B,x),(A,z),(A,y) becomes (A,y),(A,z),(B,x).
				while (change_check)
				{
					change_check = false;
					for (int i = 0; i < device_list.Count - 1; i++)
					{
						temp_device1 = (Device)device_list[i];
						temp_device2 = (Device)device_list[i + 1];
						int res = String.Compare(temp_device1.manufacturer, temp_device2.manufacturer);
						if (res > 0)
						{
							device_list[i] = temp_device2;
							device_list[i + 1] = temp_device1;
							change_check = true;
						}
						else if (res == 0)
						{
							if (String.Compare(temp_device1.name, temp_device2.name) > 0)
							{
								device_list[i] = temp_device2;
								device_list[i + 1] = temp_device1;
								change_check = true;
							}
						}
					}
				}
				// Filtering builds a new list, so m_dorlenex_devices keeps every device and only
				// its order changes.
				if (i2c_address != null)
				{
					ArrayList array_list = new ArrayList();
					for (int i = 0; i < device_list.Count; i++)
					{
						Device device = (Device)device_list[i];
						// Despite its name, the flag turns false when an address or range matches,
						// and only such devices are kept.
						bool add_device = true;
						for (int j = 0; j < device.i2c_addresses.Count; j++)
						{
							if (device.i2c_addresses[j] is I2cAddressRange)
							{
								I2cAddressRange temp_range = device.i2c_addresses[j] as I2cAddressRange;
								if (temp_range.IsInRange(i2c_address))
									add_device = false;
							}
							else
							{
								I2cAddress temp_address = device.i2c_addresses[j] as I2cAddress;
								// Single addresses are compared with ==, while ranges are tested
								// with IsInRange.
								if(temp_address == i2c_address)
									add_device = false;
							}
						}
						if (!add_device)
							array_list.Add(device_list[i]);
					}
					device_list = (ArrayList)array_list.Clone();
				}
			}
			catch (Exception ie)
			{
				// After an exception, the list is returned as it stood at that point, possibly
				// only partly sorted or unfiltered.
				Framework.ExceptionHandler(ie, null, "DORLENEXManagerI2cAddressInputDialog", "getSortedDeviceList", Framework.EExceptionPriority.LOW);
			}
			return device_list;
		}
		
		/// <summary>
		/// Picks the case from the checkbox and the address flag, then fills one row per device,
		/// with the Device kept in Tag for the handlers.
		/// </summary>
		private void GetAvailableDorlenexFiles()
		{
			try
			{
				ArrayList sorted_device_list = new ArrayList();
				// Unchecked with no address entered: nothing can be matched, so the list is left
				// empty.
				if (!m_checkBox_EnableDorlenexDevices.Checked && !m_i2c_address_entered)
				{
					this.m_listView_DorlenexDevices.Items.Clear();
					return;
				}
				else if (!m_checkBox_EnableDorlenexDevices.Checked && m_i2c_address_entered)
				{
					// The filter works on a copy of the address taken from the control.
					I2cAddress current_i2c_address = (I2cAddress)this.m_userControl_i2cAddressInputControl.GetI2cAddress().Clone();
					sorted_device_list = GetSortedDeviceList(current_i2c_address);
				}
				else
					sorted_device_list = GetSortedDeviceList(null);

				// Clearing happens only after the list was fetched, so an error thrown while
				// loading leaves the earlier rows showing.
				this.m_listView_DorlenexDevices.Items.Clear();
				for (int i = 0; i < sorted_device_list.Count; i++)
				{
					Device temp_device = (Device)sorted_device_list[i];
					ListViewItem temp_item = new ListViewItem();
					temp_item.Tag = temp_device;
					temp_item.Text = temp_device.manufacturer;
					temp_item.SubItems.Add(temp_device.name);
					temp_item.SubItems.Add(temp_device.description);
					m_listView_DorlenexDevices.Items.Add(temp_item);
				}
				// Refreshes the license label after each fill.
				this.AdaptDialog();
			}
			catch (Exception e)
			{
				// Load errors raised by CheckDORLENEXErrors end up here and are reported at low
				// priority.
				Framework.ExceptionHandler(e, null, "DORLENEXManagerI2cAddressInputDialog", "GetAvailableDorlenexFiles", Framework.EExceptionPriority.LOW);
			}
		}

		/// <summary>
		/// Copies the control's address object, the alias text (even when empty) and the selected
		/// row's Device; the device is kept even without a license, but SelectedDevice hides it.
		/// </summary>
		private void SaveI2cDorlenexLink()
		{
			try
			{
				// generate I2cAddress out of textBox
				I2cAddress i2c_address = m_userControl_i2cAddressInputControl.GetI2cAddress();
				m_selected_address = i2c_address;
				m_selected_alias = this.m_textBox_Alias.Text;
				if (this.m_listView_DorlenexDevices.SelectedItems.Count == 0)
				{
					m_selected_device = null;
				}
				else
				{
					m_selected_device = (Device)(this.m_listView_DorlenexDevices.SelectedItems[0].Tag);
				}
			}
			catch (Exception e)
			{
				Framework.ExceptionHandler(e, null, "DORLENEXManagerI2cAddressInputDialog", "SaveI2cDorlenexLink", Framework.EExceptionPriority.HIGH);
			}

		}

		private void StoreAlias()
		{
			if (this.m_textBox_Alias.Text == "")
				return;
			m_selected_alias = this.m_textBox_Alias.Text;
			m_selected_address = m_userControl_i2cAddressInputControl.GetI2cAddress();
		}

		/// <summary>
		/// Joins all collected error entries into one message and throws it as a DORLENEXException.
		/// </summary>
		private void CheckDORLENEXErrors()
		{
			if (m_dorlenex_errors.Count != 0)
			{
				string errorMessage = ToolMethods.BuildArrayListToString(m_dorlenex_errors);
				throw new DORLENEXException(errorMessage);
			}
		}

		/// <summary>
		/// Builds the list tooltip from three parts. For example, an empty type and one address
		/// give "Device Type:\r\n not defined\r\nI2C address range:\r\n " followed by that
		/// address's ToString, then the description part.
		/// </summary>
		private void SetToolTip()
		{
			string tool_tip_text = "";
			tool_tip_text +=  this.DeviceTypeString();
			tool_tip_text += this.AddressRangeString();
			tool_tip_text += this.DeviceDescriptionString();
			m_toolTip_DorlenexFiles.SetToolTip(this.m_listView_DorlenexDevices, tool_tip_text);
		}

		private string DeviceTypeString()
		{
			string device_type_string = "Device Type:\r\n";
			if (m_selected_device.device_type == "")
				return device_type_string += " not defined";
			else
				return device_type_string += " "+m_selected_device.device_type;
		}

		private string AddressRangeString()
		{
			string address_range_string = "\r\nI2C address range:";
			// Each address or range entry takes its own line, formatted by its ToString.
			if (m_selected_device.i2c_addresses.Count > 0)
			{
				for (int i = 0; i < m_selected_device.i2c_addresses.Count; i++)
					address_range_string += "\r\n " + m_selected_device.i2c_addresses[i].ToString();
				return address_range_string;
			}
			else
				return address_range_string += " not defined";
		}

		private string DeviceDescriptionString()
		{
			string device_description_string = "\r\nDevice Description:\r\n ";
			if (m_selected_device.description == "")
				return device_description_string += "not defined";
			else
				return device_description_string += m_selected_device.description;
		}

		/// <summary>
		/// Shows the license label while no license is present, and hides it once the license
		/// becomes available after the label was shown.
		/// </summary>
		private void AdaptDialog()
		{
			// check license
			if (!(m_dorlenex_available))
			{
				this.m_label_DorlenexLicense.Visible = true;
				// The flag records that the license label is showing, so it is hidden only after
				// it was shown.
				m_selection_event_set = false;
			}
			else
			{
				if (!m_selection_event_set) 
				{
					m_label_DorlenexLicense.Visible = false;
					m_selection_event_set = true;
				}
			}
		}
		
		#endregion
		#region eventhandler and handling
		
		private void DORLENEXManagerI2cAddressInputDialog_Load(object sender, System.EventArgs e)
		{
			if (m_dorlenex_devices == null)
				throw new Exception("List of DORLENEX devices is empty.");
			else
			{
				if (m_listView_DorlenexDevices.SelectedItems.Count != 0)
				{
					// Each load starts with no selection, even when the dialog instance is reused.
					this.m_listView_DorlenexDevices.Items[m_listView_DorlenexDevices.SelectedIndices[0]].Selected = false;
					m_selection.Index = int.MaxValue;
				}
				// The tooltip is recreated first, then the rows are rebuilt from the current
				// checkbox and address state.
				ReinitToolTip();
				GetAvailableDorlenexFiles();
			}
		}

		private void m_button_Ok_Click(object sender, System.EventArgs e)
		{
			if (!m_i2c_address_entered)
				return;
			// OK needs an entered address and either an alias or a selected device.
			if (this.m_textBox_Alias.Text == "" && this.m_listView_DorlenexDevices.SelectedItems.Count == 0)
				return;
			else
				SaveI2cDorlenexLink();
			// DialogResult is set before Close so that ShowDialog returns OK to the caller.
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void m_button_Cancel_Click(object sender, System.EventArgs e)
		{
			// Only the text box is cleared; m_selected_alias keeps whatever the last OK stored.
			this.m_textBox_Alias.Text = "";
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		private void m_button_Rescan_Click(object sender, System.EventArgs e)
		{
			// The map is shared under this lock; the rescan result replaces the cached device
			// list.
			try
			{
				lock (m_lock_dorlenex_map)
				{
					m_dorlenex_devices = m_dorlenex_map.GetDorlenexFiles(m_dorlenex_errors);
				}
				CheckDORLENEXErrors();
				GetAvailableDorlenexFiles();
				// The rescan rebuilt the rows, so the earlier device is looked up again by its
				// file.
				RestoreItemSelection();
			}
			catch (Exception ie)
			{
				Framework.ExceptionHandler(ie, null, "DORLENEXManagerI2cAddressInputDialog", "m_button_Rescan_Click", Framework.EExceptionPriority.LOW);
			}
		}

		private void m_checkBox_EnableDorlenexDevices_CheckedChanged(object sender, System.EventArgs e)
		{
			GetAvailableDorlenexFiles();
			// Changing the filter discards the alias typed so far.
			m_textBox_Alias.Text = "";
			// Reselection is tried only when a row was chosen before the filter changed.
			if (m_selection.Index != int.MaxValue)
			{
				for (int i = 0; i < m_listView_DorlenexDevices.Items.Count; i++)
				{
					// Indices shift when the filter changes, so the previous device is found again
					// by its dorlenex_file. Rows passed before the match are deselected, and the index
					// is reset until a match is found.
					if (((Device)this.m_listView_DorlenexDevices.Items[i].Tag).dorlenex_file == m_selection.Device.dorlenex_file)
					{
						m_listView_DorlenexDevices.Items[i].Selected = true;
						m_selection.Index = i;
						break;
					}
					this.m_listView_DorlenexDevices.Items[i].Selected = false;
					m_selection.Index = int.MaxValue;
				}
			}
		
			// The alias was cleared above and the selection may be gone, so the OK state is
			// checked again.
			m_check_changes(null, null);
		}

		// user selects device out of list
		private void m_listView_DorlenexDevices_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Without a license any selection is undone at once, so the list stays read-only.
				ListViewItem item = m_listView_DorlenexDevices.TopItem;
				if (!m_dorlenex_available)
				{
					if (m_listView_DorlenexDevices.SelectedItems.Count > 0)
						m_listView_DorlenexDevices.SelectedItems[0].Selected = false;
					return;
				}
				else if (m_listView_DorlenexDevices.SelectedItems.Count == 0)
				{
					m_selection.Index = int.MaxValue;
					m_check_changes(null,null);
					return;
				}
				else if (m_selection.Index == m_listView_DorlenexDevices.SelectedIndices[0])
					return;
				else
				{
					this.m_textBox_Alias.Enabled = true;
					m_selection.Device = m_selected_device = (Device)this.m_listView_DorlenexDevices.SelectedItems[0].Tag;
					// Both the Device and the row index are stored, so RestoreItemSelection can
					// match by file later.
					m_selection.Index = m_listView_DorlenexDevices.SelectedItems[0].Index;
					m_check_changes(null, null);
					// The alias is filled in only when the stored address is already known to the
					// map.
					if (m_selected_address != null)
					{
						lock (m_lock_dorlenex_map)
						{
							for ( int i = 0; i < m_dorlenex_map.I2cAddresses.Count; i++)
							{
								if ((I2cAddress)m_dorlenex_map.I2cAddresses[i] == m_selected_address)
								{
									this.m_textBox_Alias.Text = m_dorlenex_map.GetAlias(m_selected_address);
									break;
								}
							}
						}
					}

					// The tooltip helpers read m_selected_device, which is non-null only after
					// this selection.
					SetToolTip();
				}
			}
				
			catch( Exception ie )
			{
				Framework.ExceptionHandler(ie,null,"DORLENEXManagerI2cAddressInputDialog","m_listView_DorlenexDevices_SelectedIndexChanged", Framework.EExceptionPriority.LOW);
			}
		}
		
		private bool m_isAddressChanged()
		{
			// The stored value and ten-bit flag are updated as a side effect, so call this once
			// per event. For example, 0x50 switching from seven-bit to ten-bit still counts as a
			// change.
			if (m_userControl_i2cAddressInputControl.GetI2cAddress() == null)
				return false;
			// The control is read afresh for each comparison and update, all within this one call.
			if (m_current_i2c_address_value != m_userControl_i2cAddressInputControl.GetI2cAddress().Address)
			{
				this.m_current_i2c_address_value = m_userControl_i2cAddressInputControl.GetI2cAddress().Address;
				m_current_i2c_address_10bit = m_userControl_i2cAddressInputControl.GetI2cAddress().IsTenBitAddress;
				return true;
			}
			else if (m_current_i2c_address_10bit != m_userControl_i2cAddressInputControl.GetI2cAddress().IsTenBitAddress)
			{
				this.m_current_i2c_address_value = m_userControl_i2cAddressInputControl.GetI2cAddress().Address;
				m_current_i2c_address_10bit = m_userControl_i2cAddressInputControl.GetI2cAddress().IsTenBitAddress;
				return true;
			}
			return false;
		}


		private void m_userControl_i2cAddressInputControl_I2cAddressEntered(object sender, EventArgsI2cAddressInputValue e)
		{
			// The list only depends on the address while "Show all" is unchecked.
			if (!m_checkBox_EnableDorlenexDevices.Checked && m_isAddressChanged())
			{
				GetAvailableDorlenexFiles();
				RestoreItemSelection();
			}
		}

		/// <summary>
		/// Runs the same check as the Entered handler; when both events report one change, the
		/// second finds the snapshot already updated and does nothing.
		/// </summary>
		private void m_userControl_i2cAddressInputControl_I2cAddressInputChanged(object sender, EventArgsI2cAddressInputValue e)
		{
			if (!m_checkBox_EnableDorlenexDevices.Checked && m_isAddressChanged())
			{
				GetAvailableDorlenexFiles();
				RestoreItemSelection();
			}
		}
		
		private void m_check_changes(object sender, System.EventArgs e)
		{
			// Besides enabling OK, this refreshes the address-entered flag that OK depends on; it
			// is wired to many control events so the flag stays current.
			if (this.m_textBox_Alias.Text == "" && m_selection.Index == int.MaxValue)
				this.m_button_Ok.Enabled = false;
			else
				this.m_button_Ok.Enabled = true;
			
			// A null address from the control counts as no address entered, even when OK was
			// enabled above.
			if (this.m_userControl_i2cAddressInputControl.GetI2cAddress() == null)
			{
				this.m_i2c_address_entered = false;
				return;
			}
			this.m_i2c_address_entered = true;
		}
		
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// 0x0100 and 0x0104 are the Win32 key-down and system-key-down messages.
			if (msg.Msg == 0x0100 || msg.Msg == 0x0104)
			{
				switch (keyData)
				{
					// Return acts only while OK is enabled; both keys still go on to the base
					// handler.
					case Keys.Return: if (m_button_Ok.Enabled) m_button_Ok_Click(this, null); break;
					case Keys.Escape: m_button_Cancel_Click(this, null); break;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		
		#endregion
	}
}
