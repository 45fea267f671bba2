/*
 * A Windows Forms settings page that shows one device description and writes edits back into it:
 * manufacturer, name, description, bus type, sub-address width and byte order, auto-increment,
 * PEC, an optional vendor/device id pair and the set of bus addresses. ValuesToGui copies the held
 * device into the controls. ValuesFromGui copies the controls back into the device, on OnLeave and
 * on every read of the DorlenexDevice property. Addresses are stored on the device as a mix of
 * single addresses and ranges. They are expanded to single entries for ticking and compressed back
 * into runs of consecutive ticked entries on the way out. Validating handlers and an ItemCheck
 * veto keep the input consistent with the chosen bus type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using brabevex.I2cApi;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Settings page that shows an DorlenexDevice and writes edits back into it.
	/// </summary>
	public class DorlenexComposerGeneral : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// ValuesToGui sets these four fields to the localized combo texts, and ValuesFromGui
		/// compares the combo texts against them. If they were never set, no comparison matches and
		/// both flags are stored as false.
		/// </summary>
		string m_cmb_auto_increment_yes;
		string m_cmb_auto_increment_no;
		string m_cmb_pec_enable;
		string m_cmb_pec_disable;

		/// <summary>
		/// The device being edited. ValuesToGui reads every field from it, and ValuesFromGui
		/// overwrites every field it covers.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexDevice	m_dorlenex_device;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel m_tlp_sub_address;
		private System.Windows.Forms.Label m_lbl_width;
		private System.Windows.Forms.Label m_lbl_byte_ordering;
		private System.Windows.Forms.Label m_lbl_auto_increment;
		private System.Windows.Forms.ComboBox m_cmb_byte_ordering;
		private System.Windows.Forms.ComboBox m_cmb_width;
		private System.Windows.Forms.ComboBox m_cmb_auto_increment;
		private System.Windows.Forms.GroupBox m_grp_sub_address;
		private System.Windows.Forms.TableLayoutPanel m_tlp_udid;
		private System.Windows.Forms.Label m_lbl_vendor_id;
		private System.Windows.Forms.Label m_lbl_device_id;
		private System.Windows.Forms.TextBox m_txt_vendor_id;
		private System.Windows.Forms.TextBox m_txt_device_id;
		private System.Windows.Forms.GroupBox m_grp_udid;
		private System.Windows.Forms.TableLayoutPanel m_tlp_misc;
		private System.Windows.Forms.Label m_lbl_manufacturer;
		private System.Windows.Forms.Label m_lbl_name;
		private System.Windows.Forms.Label m_lbl_description;
		private System.Windows.Forms.TextBox m_txt_manufacturer;
		private System.Windows.Forms.TextBox m_txt_name;
		private System.Windows.Forms.TextBox m_txt_description;
		private System.Windows.Forms.Label m_lbl_bus_type;
		private System.Windows.Forms.ComboBox m_cmb_bus_type;
		private System.Windows.Forms.GroupBox m_grp_smbus;
		private System.Windows.Forms.TableLayoutPanel m_tlp_smbus;
		private System.Windows.Forms.Label m_lbl_pec;
		private System.Windows.Forms.ComboBox m_cmb_pec;
		private System.Windows.Forms.TableLayoutPanel m_tlp_main;
		private System.Windows.Forms.GroupBox m_grp_i2c_addr;
		private System.Windows.Forms.TableLayoutPanel m_tlp_i2c_addr;
		private System.Windows.Forms.CheckedListBox m_clb_i2c_addr;
		private System.Windows.Forms.Button m_btn_i2c_addr_all_7;
		private System.Windows.Forms.Button m_btn_i2c_addr_all_10;
		private System.Windows.Forms.Button m_btn_i2c_addr_none;

		public DorlenexComposerGeneral()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The address list must be filled before DorlenexDevice is set, because ValuesToGui checks
			// entries by looking them up in it.
			InitI2cAddressesListBox();

			// This assigns through the property, not the field, so ValuesToGui runs and the
			// controls show the defaults of a new device.
			DorlenexDevice = new brabevex.I2cApi.DotNet.DorlenexDevice();
		}

		protected override void OnLeave(EventArgs e)
		{
			// Commits edits to the device when focus leaves the control.
			ValuesFromGui();

			// ValuesFromGui runs before base.OnLeave, so Leave subscribers already see the updated
			// device. A parse error in ValuesFromGui is not caught here.
			base.OnLeave (e);
		}


		/// <summary>
		/// Hidden from the designer so it is not serialized into the hosting form.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public brabevex.I2cApi.DotNet.DorlenexDevice DorlenexDevice
		{
			get
			{	
				// Every read copies the GUI into the device first, so a read can throw on bad
				// width or id text and changes m_dorlenex_device.
				ValuesFromGui();
				return m_dorlenex_device;
			}

			set
			{	
				// The controls are rewritten only from the new device. Edits made for the previous
				// device that were not yet read back are dropped.
				m_dorlenex_device = value;
				ValuesToGui();
			}
		}


		/// <summary>
		/// Fills the list with every address from 7-bit 0 to 10-bit 0x3ff in the range's order. The
		/// items are the address objects themselves, so later IndexOf lookups depend on how those
		/// objects compare equal.
		/// </summary>
		private void InitI2cAddressesListBox()
		{
			brabevex.I2cApi.DotNet.I2cAddressRange all_i2c_addresses = new brabevex.I2cApi.DotNet.I2cAddressRange(new brabevex.I2cApi.DotNet.I2cAddress(0, false), new brabevex.I2cApi.DotNet.I2cAddress(0x3ff, true));

			// BeginUpdate and EndUpdate suppress repainting while the many items are added.
			m_clb_i2c_addr.BeginUpdate();
			foreach(brabevex.I2cApi.DotNet.I2cAddress i2c_address in all_i2c_addresses.I2cAddressesAsArray)
			{
				m_clb_i2c_addr.Items.Add(i2c_address);
			}
			m_clb_i2c_addr.EndUpdate();
		}


		/// <summary>
		/// Changes only entries that are not 10-bit and leaves 10-bit entries as they are. Each
		/// SetItemChecked call raises ItemCheck.
		/// </summary>
		private void SetChecked7BitI2cAddressesListBox(bool check)
		{
			for(int i=0; i<m_clb_i2c_addr.Items.Count; i++)
			{
				if (! ((brabevex.I2cApi.DotNet.I2cAddress)m_clb_i2c_addr.Items[i]).IsTenBitAddress)
				{
					m_clb_i2c_addr.SetItemChecked(i, check);
				}
			}
		}


		/// <summary>
		/// With check true on SMBus, m_clb_i2c_addr_ItemCheck vetoes every one of these calls, so
		/// nothing gets ticked.
		/// </summary>
		private void SetChecked10BitI2cAddressesListBox(bool check)
		{
			for(int i=0; i<m_clb_i2c_addr.Items.Count; i++)
			{
				if (((brabevex.I2cApi.DotNet.I2cAddress)m_clb_i2c_addr.Items[i]).IsTenBitAddress)
				{
					m_clb_i2c_addr.SetItemChecked(i, check);
				}
			}
		}

		
		/// <summary>
		/// "0x" followed by hex digits is read as hex, e.g. "0x1A2B" gives 6699. Any other text is
		/// read as decimal, e.g. "4660" gives 4660. The prefix test is case sensitive. Values above
		/// 65535 throw OverflowException.
		/// </summary>
		private ushort String2UShort(string str)
		{
			// An empty string throws a localized FormatException.
			if (str.Length == 0)
			{
				if (Language.IsGerman)
				{
					throw new FormatException("Kann keine gültigen Ziffern finden.");
				}
				else
				{
					throw new FormatException("Could not find any parseable digits.");
				}
			}
			else if (str.StartsWith("0x"))
			{
				// The two prefix characters are cut off before base-16 parsing. A capital "0X"
				// prefix fails the StartsWith test and then fails decimal parsing.
				return Convert.ToUInt16(str.Substring(2, str.Length-2), 16);
			}
			else
			{
				// Decimal parsing accepts no hex letters, so "1A" throws FormatException, and "-1"
				// throws OverflowException.
				return Convert.ToUInt16(str, 10);
			}
		}


		/// <summary>
		/// Expands a list holding I2cAddress and I2cAddressRange objects into single addresses. Any
		/// other element type makes the cast below throw InvalidCastException.
		/// </summary>
		private brabevex.I2cApi.DotNet.I2cAddress[] DorlenexDeviceI2cAddresses2Array(ArrayList i2c_addresses)
		{
			// Addresses keep the order of the input list, and duplicates are kept.
			List<brabevex.I2cApi.DotNet.I2cAddress> ret_val = new List<brabevex.I2cApi.DotNet.I2cAddress>();

			foreach(object o in i2c_addresses)
			{
				brabevex.I2cApi.DotNet.I2cAddress addr = o as brabevex.I2cApi.DotNet.I2cAddress;
				if (addr != null)
				{
					ret_val.Add(addr);
				}
				else
				{
					brabevex.I2cApi.DotNet.I2cAddressRange addr_range = (brabevex.I2cApi.DotNet.I2cAddressRange)o;
					// The range's address list is turned into a typed I2cAddress array so AddRange
					// can take it.
					ret_val.AddRange((brabevex.I2cApi.DotNet.I2cAddress[])addr_range.I2cAddressesAsArray.ToArray(typeof(brabevex.I2cApi.DotNet.I2cAddress)));
				}
			}

			return ret_val.ToArray();
		}


		/// <summary>
		/// Compresses the checked addresses into a list of single I2cAddress objects and
		/// I2cAddressRange objects.
		/// </summary>
		private ArrayList CheckedItemCollection2DorlenexDeviceI2cAddresses(CheckedListBox.CheckedItemCollection i2c_addresses)
		{
			ArrayList ret_val;
			// The run currently being built. It stays null until the first ticked address is seen.
			brabevex.I2cApi.DotNet.I2cAddressRange current_addr_range = null;

			ret_val = new ArrayList();

			// CheckedItems come in list order, so only neighbouring list entries can join into one
			// range.
			foreach (brabevex.I2cApi.DotNet.I2cAddress addr in i2c_addresses)
			{
				if (current_addr_range == null)
				{
					current_addr_range = new brabevex.I2cApi.DotNet.I2cAddressRange(addr, addr);
				}
				else
				{
					brabevex.I2cApi.DotNet.I2cAddress last_addr = current_addr_range.Last;

					// An address of the same width that follows the range's last one extends it.
					// Example: checked 0x10, 0x11, 0x12, 0x20 give one range 0x10..0x12 and the
					// single address 0x20.
					if (addr.IsTenBitAddress == last_addr.IsTenBitAddress && addr.Address == last_addr.Address + 1)
					{
						// The run is extended by building a new range from the same first address
						// to addr. Example: run 0x10..0x11 and addr 0x12 give 0x10..0x12.
						current_addr_range = new brabevex.I2cApi.DotNet.I2cAddressRange(current_addr_range.First, addr);
					}
					else
					{
						// A range of one address is stored as the bare address, not as a range.
						if (current_addr_range.First == current_addr_range.Last)
						{
							ret_val.Add(current_addr_range.First);
						}
						else
						{
							ret_val.Add(current_addr_range);
						}

						// A gap or a width change starts a new run at addr. For example, a 7-bit
						// address followed by a 10-bit one with the next number never joins it.
						current_addr_range = new brabevex.I2cApi.DotNet.I2cAddressRange(addr, addr);
					}
				}
			}

			// Flushes the last open range. If nothing is checked it stays null and an empty list
			// is returned.
			if (current_addr_range != null)
			{
				if (current_addr_range.First == current_addr_range.Last)
				{
					ret_val.Add(current_addr_range.First);
				}
				else
				{
					ret_val.Add(current_addr_range);
				}
			}

			return ret_val;
		}


		/// <summary>
		/// Besides the controls, this sets the localized yes/no and enabled/disabled texts that
		/// ValuesFromGui compares against.
		/// </summary>
		private void ValuesToGui()
		{
			const string AUTO_INCREMENT_YES_EN = "Yes";
			const string AUTO_INCREMENT_YES_DE = "Ja";
			const string AUTO_INCREMENT_NO_EN = "No";
			const string AUTO_INCREMENT_NO_DE = "Nein";

			const string PEC_ENABLE_EN = "Enabled";
			const string PEC_ENABLE_DE = "Aktiviert";
			const string PEC_DISABLE_EN = "Disabled";
			const string PEC_DISABLE_DE = "Deaktiviert";
		
			// These texts are what ValuesFromGui compares the combo boxes against, so ValuesToGui
			// must have run before any read. The constructor does this by setting DorlenexDevice.
			if (Language.IsGerman)
			{
				m_cmb_auto_increment_yes	= AUTO_INCREMENT_YES_DE;
				m_cmb_auto_increment_no		= AUTO_INCREMENT_NO_DE;
				m_cmb_pec_enable			= PEC_ENABLE_DE;
				m_cmb_pec_disable			= PEC_DISABLE_DE;
			}
			else
			{
				m_cmb_auto_increment_yes	= AUTO_INCREMENT_YES_EN;
				m_cmb_auto_increment_no		= AUTO_INCREMENT_NO_EN;
				m_cmb_pec_enable			= PEC_ENABLE_EN;
				m_cmb_pec_disable			= PEC_DISABLE_EN;
			}

			m_txt_manufacturer.Text			= m_dorlenex_device.Manufacturer;
			m_txt_name.Text					= m_dorlenex_device.Name;
			m_txt_description.Text			= m_dorlenex_device.Description;

			// Every bus type other than I2C is shown as SMBus.
			if (m_dorlenex_device.I2cBusType == brabevex.I2cApi.DotNet.DorlenexDevice.BusType.I2C)
			{
				// In a DropDownList combo, setting Text selects the item with that text. If the
				// selection changes, m_cmb_bus_type_SelectedIndexChanged runs and enables or
				// disables the groups before the addresses below are ticked.
				m_cmb_bus_type.Text			= "I2C";
			}
			else
			{
				m_cmb_bus_type.Text			= "SMBus";
			}

			// The width is shown as decimal text, for example 2 as "2", which ValuesFromGui reads
			// back with uint.Parse. A value of "1" selected this way disables the byte order combo
			// through m_cmb_width_SelectedIndexChanged.
			m_cmb_width.Text				= m_dorlenex_device.SubAddrWidth.ToString();

			if (m_dorlenex_device.SubAddrByteOrdering == brabevex.I2cApi.DotNet.DorlenexDevice.ByteOrdering.BIG_ENDIAN)
			{
				m_cmb_byte_ordering.Text	= "Big Endian";
			}
			else
			{
				m_cmb_byte_ordering.Text	= "Little Endian";
			}


			if (m_dorlenex_device.AutoIncrement)
			{
				m_cmb_auto_increment.Text	= m_cmb_auto_increment_yes;
			}
			else
			{
				m_cmb_auto_increment.Text	= m_cmb_auto_increment_no;
			}

			if (m_dorlenex_device.PecSupport)
			{
				m_cmb_pec.Text	= m_cmb_pec_enable;
			}
			else
			{
				m_cmb_pec.Text	= m_cmb_pec_disable;
			}


			// Set UDID here.
			if (m_dorlenex_device.SmBusUdid != null)
			{
				// Written with a 0x prefix and four hex digits so String2UShort can read the value
				// back.
				m_txt_vendor_id.Text			= string.Format("0x{0:X4}", m_dorlenex_device.SmBusUdid.VendorId);
				m_txt_device_id.Text			= string.Format("0x{0:X4}", m_dorlenex_device.SmBusUdid.DeviceId);
			}
			else
			{
				m_txt_vendor_id.Text			= "";
				m_txt_device_id.Text			= "";
			}


			// Set all the I2C addresses that are in use.
			SetChecked7BitI2cAddressesListBox(false);
			// Everything is unchecked first so that addresses of a previously shown device do not
			// remain checked.
			SetChecked10BitI2cAddressesListBox(false);

			// The stored singles and ranges are flattened first, so a stored range 0x10..0x12
			// ticks three entries.
			foreach (brabevex.I2cApi.DotNet.I2cAddress i2c_address in DorlenexDeviceI2cAddresses2Array(m_dorlenex_device.I2cAddresses))
			{
				// Each address must equal one of the list entries. Otherwise IndexOf returns -1
				// and SetItemChecked throws.
				m_clb_i2c_addr.SetItemChecked(m_clb_i2c_addr.Items.IndexOf(i2c_address), true);
			}
		}


		/// <summary>
		/// The device is updated one field at a time. If the width parse or an id parse throws, the
		/// fields written before it already hold the new values and the later ones keep the old
		/// values.
		/// </summary>
		private void ValuesFromGui()
		{
			// Get DORLENEX name, description, etc from GUI
			m_dorlenex_device.Manufacturer				= m_txt_manufacturer.Text;
			m_dorlenex_device.Name						= m_txt_name.Text;
			m_dorlenex_device.Description				= m_txt_description.Text;
			
			// Any text other than "I2C" is stored as SMBus.
			if (m_cmb_bus_type.Text == "I2C")
			{
				m_dorlenex_device.I2cBusType = brabevex.I2cApi.DotNet.DorlenexDevice.BusType.I2C;
			}
			else
			{
				m_dorlenex_device.I2cBusType = brabevex.I2cApi.DotNet.DorlenexDevice.BusType.SMB;
			}

			// Get some device info from GUI
			m_dorlenex_device.SubAddrWidth				= uint.Parse(m_cmb_width.Text);
			// Any text other than "Big Endian" is stored as little endian.
			if (m_cmb_byte_ordering.Text == "Big Endian")
			{
				m_dorlenex_device.SubAddrByteOrdering	= brabevex.I2cApi.DotNet.DorlenexDevice.ByteOrdering.BIG_ENDIAN;
			}
			else
			{
				m_dorlenex_device.SubAddrByteOrdering	= brabevex.I2cApi.DotNet.DorlenexDevice.ByteOrdering.LITTLE_ENDIAN;
			}


			// Get some device info from GUI
			if (m_cmb_auto_increment.Text == m_cmb_auto_increment_yes)
			{
				m_dorlenex_device.AutoIncrement			= true;
			}
			else
			{
				m_dorlenex_device.AutoIncrement			= false;
			}


			// Get some device info from GUI
			if (m_cmb_pec.Text == m_cmb_pec_enable)
			{
				m_dorlenex_device.PecSupport			    = true;
			}
			else
			{
				m_dorlenex_device.PecSupport			    = false;
			}


			// Get the SmBus UDID
			if (m_txt_vendor_id.Text != "" && m_txt_device_id.Text != "")
			{
				// The new Udid is attached before its ids are parsed. If a parse throws, the
				// device keeps this fresh Udid.
				m_dorlenex_device.SmBusUdid = new brabevex.I2cApi.DotNet.DorlenexDevice.Udid();
				m_dorlenex_device.SmBusUdid.VendorId		= String2UShort(m_txt_vendor_id.Text);
				m_dorlenex_device.SmBusUdid.DeviceId		= String2UShort(m_txt_device_id.Text);
			}
			else
			{
				m_dorlenex_device.SmBusUdid				= null;
			}


			// Set the new corresponding I2C addresses
			m_dorlenex_device.I2cAddresses.Clear();
			m_dorlenex_device.I2cAddresses				= CheckedItemCollection2DorlenexDeviceI2cAddresses(m_clb_i2c_addr.CheckedItems);
		}


		/// <summary>
		/// Switching to SMBus also unticks every 10-bit entry, so switching back to I2C does not
		/// restore them.
		/// </summary>
		private void m_cmb_bus_type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The sub-address group applies only to I2C. PEC, the UDID and 10-bit addresses apply
			// only to SMBus.
			if (m_cmb_bus_type.Text == "I2C")
			{
				m_grp_sub_address.Enabled			= true;
				m_grp_smbus.Enabled					= false;
				m_grp_udid.Enabled					= false;
				// The "all 10-bit" button is available only while the bus type is I2C.
				m_btn_i2c_addr_all_10.Enabled		= true;
			}
			else
			{
				m_grp_sub_address.Enabled			= false;
				m_grp_smbus.Enabled					= true;
				m_grp_udid.Enabled					= true;
				m_btn_i2c_addr_all_10.Enabled		= false;

				// Clear and disable 10 Bit I2C addresses
				SetChecked10BitI2cAddressesListBox(false);
			}
		}


		/// <summary>
		/// This compares the displayed text, so any width other than "1" enables the byte order
		/// choice.
		/// </summary>
		private void m_cmb_width_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Byte order has no effect for a one-byte sub-address.
			if (m_cmb_width.Text == "1")
			{
				m_cmb_byte_ordering.Enabled = false;
			}
			else
			{
				m_cmb_byte_ordering.Enabled = true;
			}
		}


		/// <summary>
		/// This runs when the text box loses focus. An empty manufacturer shows an error, and
		/// setting Cancel keeps the focus in the field.
		/// </summary>
		private void m_txt_manufacturer_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_txt_manufacturer.Text == "")
			{
				if (Language.IsGerman)
				{
					ExceptionHandling.HandleError("Das Feld \"Manufacturer\" darf nicht leer sein.", ExceptionHandling.OutputMode.SHOW);
				}
				else
				{
					ExceptionHandling.HandleError("The field \"Manufacturer\" cannot be empty.", ExceptionHandling.OutputMode.SHOW);
				}

				e.Cancel = true;
			}
		}


		/// <summary>
		/// This follows the same rule as the manufacturer field: empty text shows an error and
		/// keeps the focus here.
		/// </summary>
		private void m_txt_name_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_txt_name.Text == "")
			{
				if (Language.IsGerman)
				{
					ExceptionHandling.HandleError("Das Feld \"Name\" darf nicht leer sein.", ExceptionHandling.OutputMode.SHOW);
				}
				else
				{
					ExceptionHandling.HandleError("The field \"Name\" cannot be empty.", ExceptionHandling.OutputMode.SHOW);
				}

				e.Cancel = true;
			}
		}


		private void m_txt_vendor_id_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The both-or-neither rule is checked by m_tlp_udid_Validating, so an empty field
			// passes here.
			if (m_txt_vendor_id.Text == "")
			{
				// field is empty, do not check for errors
				return;
			}

			try
			{
				String2UShort(m_txt_vendor_id.Text);
			}
			catch(Exception x)
			{
				ExceptionHandling.HandleException(x, ExceptionHandling.OutputMode.SHOW);
				// Cancelling keeps the focus in the field until the value parses.
				e.Cancel = true;
			}
		}


		/// <summary>
		/// Like the vendor id, empty text passes here, and other text must parse with
		/// String2UShort, or an error is shown and the focus stays.
		/// </summary>
		private void m_txt_device_id_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_txt_device_id.Text == "")
			{
				// field is empty, do not check for errors
				return;
			}

			try
			{
				String2UShort(m_txt_device_id.Text);
			}
			catch(Exception x)
			{
				ExceptionHandling.HandleException(x, ExceptionHandling.OutputMode.SHOW);
				e.Cancel = true;
			}
		}


		/// <summary>
		/// Vendor id and device id must be given together or both left empty.
		/// </summary>
		private void m_tlp_udid_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This runs when the focus leaves the id panel, which is after both text boxes have
			// had their own checks.
			if (m_txt_vendor_id.Text != "")
			{
				if (m_txt_device_id.Text == "")
				{
					if (Language.IsGerman)
					{
						ExceptionHandling.HandleError("Falls eine \"Vendor ID\" angegeben wird, muss auch eine \"Device ID\" angegeben werden.", ExceptionHandling.OutputMode.SHOW);
					}
					else
					{
						ExceptionHandling.HandleError("If a \"Vendor ID\" has been specified, also a \"Device ID\" must be specified.", ExceptionHandling.OutputMode.SHOW);
					}

					e.Cancel = true;
				}
			}
			else
			{
				if (m_txt_device_id.Text != "")
				{
					if (Language.IsGerman)
					{
						ExceptionHandling.HandleError("Falls eine \"Device ID\" angegeben wird, muss auch eine \"Vendor ID\" angegeben werden.", ExceptionHandling.OutputMode.SHOW);
					}
					else
					{
						ExceptionHandling.HandleError("If a \"Device ID\" has been specified, also a \"Vendor ID\" must be specified.", ExceptionHandling.OutputMode.SHOW);
					}

					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Ticks every 7-bit entry and leaves the 10-bit entries as they are.
		/// </summary>
		private void m_btn_i2c_addr_all_7_Click(object sender, System.EventArgs e)
		{
			SetChecked7BitI2cAddressesListBox(true);
		}

		private void m_btn_i2c_addr_all_10_Click(object sender, System.EventArgs e)
		{
			// On SMBus this button is disabled, and the ItemCheck veto would undo the ticks
			// anyway.
			SetChecked10BitI2cAddressesListBox(true);
		}

		private void m_btn_i2c_addr_none_Click(object sender, System.EventArgs e)
		{
			// Both calls together untick every entry in the list.
			SetChecked7BitI2cAddressesListBox(false);
			SetChecked10BitI2cAddressesListBox(false);
		}

		private void m_clb_i2c_addr_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// ItemCheck runs before the check state changes, so resetting NewValue vetoes the
			// check. This also stops the "all 10 bit" call and device loading from checking 10-bit
			// addresses on SMBus.
			if (m_cmb_bus_type.Text == "SMBus" && e.NewValue == CheckState.Checked && (((brabevex.I2cApi.DotNet.I2cAddress)m_clb_i2c_addr.Items[e.Index]).IsTenBitAddress))
			{
				e.NewValue = CheckState.Unchecked;
			}
		}

		/// <summary>
		/// A device needs at least one bus address.
		/// </summary>
		private void m_tlp_i2c_addr_Validating(object sender, CancelEventArgs e)
		{
			// Only ticked entries count. Because of the ItemCheck veto, 10-bit entries never count
			// while the bus type is SMBus.
			if (m_clb_i2c_addr.CheckedItems.Count == 0)
			{
				if (Language.IsGerman)
				{
					ExceptionHandling.HandleError("Es muss mindestens eine I2C Adresse angegeben werden.", ExceptionHandling.OutputMode.SHOW);
				}
				else
				{
					ExceptionHandling.HandleError("At least one I2C address has to be specified.", ExceptionHandling.OutputMode.SHOW);
				}

				e.Cancel = true;
			}
		}


		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a call with disposing true releases the designer container. Base disposal runs
			// in both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorlenexComposerGeneral));
            this.m_tlp_sub_address = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_width = new System.Windows.Forms.Label();
            this.m_lbl_byte_ordering = new System.Windows.Forms.Label();
            this.m_lbl_auto_increment = new System.Windows.Forms.Label();
            this.m_cmb_byte_ordering = new System.Windows.Forms.ComboBox();
            this.m_cmb_width = new System.Windows.Forms.ComboBox();
            this.m_cmb_auto_increment = new System.Windows.Forms.ComboBox();
            this.m_grp_sub_address = new System.Windows.Forms.GroupBox();
            this.m_tlp_udid = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_vendor_id = new System.Windows.Forms.Label();
            this.m_lbl_device_id = new System.Windows.Forms.Label();
            this.m_txt_vendor_id = new System.Windows.Forms.TextBox();
            this.m_txt_device_id = new System.Windows.Forms.TextBox();
            this.m_grp_udid = new System.Windows.Forms.GroupBox();
            this.m_tlp_misc = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_manufacturer = new System.Windows.Forms.Label();
            this.m_lbl_name = new System.Windows.Forms.Label();
            this.m_lbl_description = new System.Windows.Forms.Label();
            this.m_txt_manufacturer = new System.Windows.Forms.TextBox();
            this.m_txt_name = new System.Windows.Forms.TextBox();
            this.m_txt_description = new System.Windows.Forms.TextBox();
            this.m_lbl_bus_type = new System.Windows.Forms.Label();
            this.m_cmb_bus_type = new System.Windows.Forms.ComboBox();
            this.m_grp_smbus = new System.Windows.Forms.GroupBox();
            this.m_tlp_smbus = new System.Windows.Forms.TableLayoutPanel();
            this.m_cmb_pec = new System.Windows.Forms.ComboBox();
            this.m_lbl_pec = new System.Windows.Forms.Label();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_i2c_addr = new System.Windows.Forms.GroupBox();
            this.m_tlp_i2c_addr = new System.Windows.Forms.TableLayoutPanel();
            this.m_clb_i2c_addr = new System.Windows.Forms.CheckedListBox();
            this.m_btn_i2c_addr_all_7 = new System.Windows.Forms.Button();
            this.m_btn_i2c_addr_all_10 = new System.Windows.Forms.Button();
            this.m_btn_i2c_addr_none = new System.Windows.Forms.Button();
            this.m_tlp_sub_address.SuspendLayout();
            this.m_grp_sub_address.SuspendLayout();
            this.m_tlp_udid.SuspendLayout();
            this.m_grp_udid.SuspendLayout();
            this.m_tlp_misc.SuspendLayout();
            this.m_grp_smbus.SuspendLayout();
            this.m_tlp_smbus.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.m_grp_i2c_addr.SuspendLayout();
            this.m_tlp_i2c_addr.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_sub_address
            // 
            resources.ApplyResources(this.m_tlp_sub_address, "m_tlp_sub_address");
            this.m_tlp_sub_address.Controls.Add(this.m_lbl_width, 0, 0);
            this.m_tlp_sub_address.Controls.Add(this.m_lbl_byte_ordering, 0, 1);
            this.m_tlp_sub_address.Controls.Add(this.m_lbl_auto_increment, 0, 2);
            this.m_tlp_sub_address.Controls.Add(this.m_cmb_byte_ordering, 1, 1);
            this.m_tlp_sub_address.Controls.Add(this.m_cmb_width, 1, 0);
            this.m_tlp_sub_address.Controls.Add(this.m_cmb_auto_increment, 1, 2);
            this.m_tlp_sub_address.Name = "m_tlp_sub_address";
            // 
            // m_lbl_width
            // 
            resources.ApplyResources(this.m_lbl_width, "m_lbl_width");
            this.m_lbl_width.Name = "m_lbl_width";
            // 
            // m_lbl_byte_ordering
            // 
            resources.ApplyResources(this.m_lbl_byte_ordering, "m_lbl_byte_ordering");
            this.m_lbl_byte_ordering.Name = "m_lbl_byte_ordering";
            // 
            // m_lbl_auto_increment
            // 
            resources.ApplyResources(this.m_lbl_auto_increment, "m_lbl_auto_increment");
            this.m_lbl_auto_increment.Name = "m_lbl_auto_increment";
            // 
            // m_cmb_byte_ordering
            // 
            resources.ApplyResources(this.m_cmb_byte_ordering, "m_cmb_byte_ordering");
            this.m_cmb_byte_ordering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_byte_ordering.FormattingEnabled = true;
            this.m_cmb_byte_ordering.Items.AddRange(new object[] {
            resources.GetString("m_cmb_byte_ordering.Items"),
            resources.GetString("m_cmb_byte_ordering.Items1")});
            this.m_cmb_byte_ordering.Name = "m_cmb_byte_ordering";
            // 
            // m_cmb_width
            // 
            resources.ApplyResources(this.m_cmb_width, "m_cmb_width");
            this.m_cmb_width.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_width.FormattingEnabled = true;
            this.m_cmb_width.Items.AddRange(new object[] {
            resources.GetString("m_cmb_width.Items"),
            resources.GetString("m_cmb_width.Items1")});
            this.m_cmb_width.Name = "m_cmb_width";
            this.m_cmb_width.SelectedIndexChanged += new System.EventHandler(this.m_cmb_width_SelectedIndexChanged);
            // 
            // m_cmb_auto_increment
            // 
            resources.ApplyResources(this.m_cmb_auto_increment, "m_cmb_auto_increment");
            this.m_cmb_auto_increment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_auto_increment.FormattingEnabled = true;
            this.m_cmb_auto_increment.Items.AddRange(new object[] {
            resources.GetString("m_cmb_auto_increment.Items"),
            resources.GetString("m_cmb_auto_increment.Items1")});
            this.m_cmb_auto_increment.Name = "m_cmb_auto_increment";
            // 
            // m_grp_sub_address
            // 
            resources.ApplyResources(this.m_grp_sub_address, "m_grp_sub_address");
            this.m_grp_sub_address.Controls.Add(this.m_tlp_sub_address);
            this.m_grp_sub_address.Name = "m_grp_sub_address";
            this.m_grp_sub_address.TabStop = false;
            // 
            // m_tlp_udid
            // 
            resources.ApplyResources(this.m_tlp_udid, "m_tlp_udid");
            this.m_tlp_udid.Controls.Add(this.m_lbl_vendor_id, 0, 0);
            this.m_tlp_udid.Controls.Add(this.m_lbl_device_id, 0, 1);
            this.m_tlp_udid.Controls.Add(this.m_txt_vendor_id, 1, 0);
            this.m_tlp_udid.Controls.Add(this.m_txt_device_id, 1, 1);
            this.m_tlp_udid.Name = "m_tlp_udid";
            this.m_tlp_udid.Validating += new System.ComponentModel.CancelEventHandler(this.m_tlp_udid_Validating);
            // 
            // m_lbl_vendor_id
            // 
            resources.ApplyResources(this.m_lbl_vendor_id, "m_lbl_vendor_id");
            this.m_lbl_vendor_id.Name = "m_lbl_vendor_id";
            // 
            // m_lbl_device_id
            // 
            resources.ApplyResources(this.m_lbl_device_id, "m_lbl_device_id");
            this.m_lbl_device_id.Name = "m_lbl_device_id";
            // 
            // m_txt_vendor_id
            // 
            resources.ApplyResources(this.m_txt_vendor_id, "m_txt_vendor_id");
            this.m_txt_vendor_id.Name = "m_txt_vendor_id";
            this.m_txt_vendor_id.Validating += new System.ComponentModel.CancelEventHandler(this.m_txt_vendor_id_Validating);
            // 
            // m_txt_device_id
            // 
            resources.ApplyResources(this.m_txt_device_id, "m_txt_device_id");
            this.m_txt_device_id.Name = "m_txt_device_id";
            this.m_txt_device_id.Validating += new System.ComponentModel.CancelEventHandler(this.m_txt_device_id_Validating);
            // 
            // m_grp_udid
            // 
            resources.ApplyResources(this.m_grp_udid, "m_grp_udid");
            this.m_grp_udid.Controls.Add(this.m_tlp_udid);
            this.m_grp_udid.Name = "m_grp_udid";
            this.m_grp_udid.TabStop = false;
            // 
            // m_tlp_misc
            // 
            resources.ApplyResources(this.m_tlp_misc, "m_tlp_misc");
            this.m_tlp_main.SetColumnSpan(this.m_tlp_misc, 2);
            this.m_tlp_misc.Controls.Add(this.m_lbl_manufacturer, 0, 0);
            this.m_tlp_misc.Controls.Add(this.m_lbl_name, 0, 1);
            this.m_tlp_misc.Controls.Add(this.m_lbl_description, 0, 2);
            this.m_tlp_misc.Controls.Add(this.m_txt_manufacturer, 1, 0);
            this.m_tlp_misc.Controls.Add(this.m_txt_name, 1, 1);
            this.m_tlp_misc.Controls.Add(this.m_txt_description, 1, 2);
            this.m_tlp_misc.Controls.Add(this.m_lbl_bus_type, 0, 3);
            this.m_tlp_misc.Controls.Add(this.m_cmb_bus_type, 1, 3);
            this.m_tlp_misc.Name = "m_tlp_misc";
            // 
            // m_lbl_manufacturer
            // 
            resources.ApplyResources(this.m_lbl_manufacturer, "m_lbl_manufacturer");
            this.m_lbl_manufacturer.Name = "m_lbl_manufacturer";
            // 
            // m_lbl_name
            // 
            resources.ApplyResources(this.m_lbl_name, "m_lbl_name");
            this.m_lbl_name.Name = "m_lbl_name";
            // 
            // m_lbl_description
            // 
            resources.ApplyResources(this.m_lbl_description, "m_lbl_description");
            this.m_lbl_description.Name = "m_lbl_description";
            // 
            // m_txt_manufacturer
            // 
            resources.ApplyResources(this.m_txt_manufacturer, "m_txt_manufacturer");
            this.m_txt_manufacturer.Name = "m_txt_manufacturer";
            this.m_txt_manufacturer.Validating += new System.ComponentModel.CancelEventHandler(this.m_txt_manufacturer_Validating);
            // 
            // m_txt_name
            // 
            resources.ApplyResources(this.m_txt_name, "m_txt_name");
            this.m_txt_name.Name = "m_txt_name";
            this.m_txt_name.Validating += new System.ComponentModel.CancelEventHandler(this.m_txt_name_Validating);
            // 
            // m_txt_description
            // 
            resources.ApplyResources(this.m_txt_description, "m_txt_description");
            this.m_txt_description.Name = "m_txt_description";
            // 
            // m_lbl_bus_type
            // 
            resources.ApplyResources(this.m_lbl_bus_type, "m_lbl_bus_type");
            this.m_lbl_bus_type.Name = "m_lbl_bus_type";
            // 
            // m_cmb_bus_type
            // 
            resources.ApplyResources(this.m_cmb_bus_type, "m_cmb_bus_type");
            this.m_cmb_bus_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_bus_type.FormattingEnabled = true;
            this.m_cmb_bus_type.Items.AddRange(new object[] {
            resources.GetString("m_cmb_bus_type.Items"),
            resources.GetString("m_cmb_bus_type.Items1")});
            this.m_cmb_bus_type.Name = "m_cmb_bus_type";
            this.m_cmb_bus_type.SelectedIndexChanged += new System.EventHandler(this.m_cmb_bus_type_SelectedIndexChanged);
            // 
            // m_grp_smbus
            // 
            resources.ApplyResources(this.m_grp_smbus, "m_grp_smbus");
            this.m_grp_smbus.Controls.Add(this.m_tlp_smbus);
            this.m_grp_smbus.Name = "m_grp_smbus";
            this.m_grp_smbus.TabStop = false;
            // 
            // m_tlp_smbus
            // 
            resources.ApplyResources(this.m_tlp_smbus, "m_tlp_smbus");
            this.m_tlp_smbus.Controls.Add(this.m_cmb_pec, 1, 0);
            this.m_tlp_smbus.Controls.Add(this.m_lbl_pec, 0, 0);
            this.m_tlp_smbus.Name = "m_tlp_smbus";
            // 
            // m_cmb_pec
            // 
            resources.ApplyResources(this.m_cmb_pec, "m_cmb_pec");
            this.m_cmb_pec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_pec.FormattingEnabled = true;
            this.m_cmb_pec.Items.AddRange(new object[] {
            resources.GetString("m_cmb_pec.Items"),
            resources.GetString("m_cmb_pec.Items1")});
            this.m_cmb_pec.Name = "m_cmb_pec";
            // 
            // m_lbl_pec
            // 
            resources.ApplyResources(this.m_lbl_pec, "m_lbl_pec");
            this.m_lbl_pec.Name = "m_lbl_pec";
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_tlp_misc, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_sub_address, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_grp_udid, 0, 3);
            this.m_tlp_main.Controls.Add(this.m_grp_smbus, 0, 2);
            this.m_tlp_main.Controls.Add(this.m_grp_i2c_addr, 1, 1);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_grp_i2c_addr
            // 
            resources.ApplyResources(this.m_grp_i2c_addr, "m_grp_i2c_addr");
            this.m_grp_i2c_addr.Controls.Add(this.m_tlp_i2c_addr);
            this.m_grp_i2c_addr.Name = "m_grp_i2c_addr";
            this.m_tlp_main.SetRowSpan(this.m_grp_i2c_addr, 3);
            this.m_grp_i2c_addr.TabStop = false;
            // 
            // m_tlp_i2c_addr
            // 
            resources.ApplyResources(this.m_tlp_i2c_addr, "m_tlp_i2c_addr");
            this.m_tlp_i2c_addr.Controls.Add(this.m_clb_i2c_addr, 0, 0);
            this.m_tlp_i2c_addr.Controls.Add(this.m_btn_i2c_addr_all_7, 0, 1);
            this.m_tlp_i2c_addr.Controls.Add(this.m_btn_i2c_addr_all_10, 1, 1);
            this.m_tlp_i2c_addr.Controls.Add(this.m_btn_i2c_addr_none, 2, 1);
            this.m_tlp_i2c_addr.Name = "m_tlp_i2c_addr";
            this.m_tlp_i2c_addr.Validating += new System.ComponentModel.CancelEventHandler(this.m_tlp_i2c_addr_Validating);
            // 
            // m_clb_i2c_addr
            // 
            resources.ApplyResources(this.m_clb_i2c_addr, "m_clb_i2c_addr");
            this.m_tlp_i2c_addr.SetColumnSpan(this.m_clb_i2c_addr, 3);
            this.m_clb_i2c_addr.FormattingEnabled = true;
            this.m_clb_i2c_addr.Name = "m_clb_i2c_addr";
            this.m_clb_i2c_addr.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_clb_i2c_addr_ItemCheck);
            // 
            // m_btn_i2c_addr_all_7
            // 
            resources.ApplyResources(this.m_btn_i2c_addr_all_7, "m_btn_i2c_addr_all_7");
            this.m_btn_i2c_addr_all_7.Name = "m_btn_i2c_addr_all_7";
            this.m_btn_i2c_addr_all_7.UseVisualStyleBackColor = true;
            this.m_btn_i2c_addr_all_7.Click += new System.EventHandler(this.m_btn_i2c_addr_all_7_Click);
            // 
            // m_btn_i2c_addr_all_10
            // 
            resources.ApplyResources(this.m_btn_i2c_addr_all_10, "m_btn_i2c_addr_all_10");
            this.m_btn_i2c_addr_all_10.Name = "m_btn_i2c_addr_all_10";
            this.m_btn_i2c_addr_all_10.UseVisualStyleBackColor = true;
            this.m_btn_i2c_addr_all_10.Click += new System.EventHandler(this.m_btn_i2c_addr_all_10_Click);
            // 
            // m_btn_i2c_addr_none
            // 
            resources.ApplyResources(this.m_btn_i2c_addr_none, "m_btn_i2c_addr_none");
            this.m_btn_i2c_addr_none.Name = "m_btn_i2c_addr_none";
            this.m_btn_i2c_addr_none.UseVisualStyleBackColor = true;
            this.m_btn_i2c_addr_none.Click += new System.EventHandler(this.m_btn_i2c_addr_none_Click);
            // 
            // DorlenexComposerGeneral
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "DorlenexComposerGeneral";
            this.m_tlp_sub_address.ResumeLayout(false);
            this.m_tlp_sub_address.PerformLayout();
            this.m_grp_sub_address.ResumeLayout(false);
            this.m_grp_sub_address.PerformLayout();
            this.m_tlp_udid.ResumeLayout(false);
            this.m_tlp_udid.PerformLayout();
            this.m_grp_udid.ResumeLayout(false);
            this.m_grp_udid.PerformLayout();
            this.m_tlp_misc.ResumeLayout(false);
            this.m_tlp_misc.PerformLayout();
            this.m_grp_smbus.ResumeLayout(false);
            this.m_grp_smbus.PerformLayout();
            this.m_tlp_smbus.ResumeLayout(false);
            this.m_tlp_smbus.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_grp_i2c_addr.ResumeLayout(false);
            this.m_grp_i2c_addr.PerformLayout();
            this.m_tlp_i2c_addr.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
