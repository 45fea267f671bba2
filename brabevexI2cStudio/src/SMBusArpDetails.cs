/*
 * Shows one SMBus ARP UDID record in a dialog, next to the matching entry from an optional device
 * map. The constructor checks the record, builds the controls and picks German or English texts.
 * It then looks up the map entry by device and vendor ID and passes the record and that entry to
 * FillForm. FillForm formats each value into a read-only text box. The order matters: the controls
 * and the localized texts must both exist before FillForm writes into them. The close button's
 * DialogResult.Cancel is the only result the dialog sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// A modal, read-only view of one ARP identity record. The close button is also the cancel
    /// button, so Escape closes the dialog.
    /// </summary>
    public class SMBusArpDetails : System.Windows.Forms.Form
    {
        /// <summary>
        /// Disposed in Dispose when not null, together with the form itself.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created and placed by InitializeComponent. After construction, only FillForm touches
        /// these fields: it sets the Text of the m_tb boxes and the Enabled state of the map group.
        /// </summary>
        private System.Windows.Forms.GroupBox m_grp_info_udid;
        private System.Windows.Forms.Label m_lbl_vendor_specific_id;
        private System.Windows.Forms.Label m_lbl_oem_support;
        private System.Windows.Forms.Label m_lbl_asf_support;
        private System.Windows.Forms.Label m_lbl_ipmi_support;
        private System.Windows.Forms.Label m_lbl_zone_support;
        private System.Windows.Forms.Label m_lbl_deviceid;
        private System.Windows.Forms.Label m_lbl_revision;
        private System.Windows.Forms.Label m_lbl_sub_deviceid;
        private System.Windows.Forms.Label m_lbl_sub_vendorid;
        private System.Windows.Forms.Label m_lbl_vendorid;
        private System.Windows.Forms.Label m_lbl_version;
        private System.Windows.Forms.Label m_lbl_dev_capab;
        private System.Windows.Forms.Label m_lbl_smbus_version;
        private System.Windows.Forms.Button m_btn_close;
        private System.Windows.Forms.GroupBox m_grp_info_dorlenex;
        private System.Windows.Forms.Label m_lbl_dev_manufacturer;
        private System.Windows.Forms.Label m_lbl_dev_descr;
        private System.Windows.Forms.Label m_lbl_dev_name;
        private System.Windows.Forms.Label m_lbl_dev_type;
        private System.Windows.Forms.TableLayoutPanel m_tlp_info_udid;
        private System.Windows.Forms.TableLayoutPanel m_tlp_info_dorlenex;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.TextBox m_tb_dev_capab_txt;
        private System.Windows.Forms.TextBox m_tb_version_txt;
        private System.Windows.Forms.TextBox m_tb_revision_txt;
        private System.Windows.Forms.TextBox m_tb_smbus_version_txt;
        private System.Windows.Forms.TextBox m_tb_vendorid_txt;
        private System.Windows.Forms.TextBox m_tb_deviceid_txt;
        private System.Windows.Forms.TextBox m_tb_sub_vendorid_txt;
        private System.Windows.Forms.TextBox m_tb_sub_deviceid_txt;
        private System.Windows.Forms.TextBox m_tb_vendor_specific_id_txt;
        private System.Windows.Forms.TextBox m_tb_zone_support_txt;
        private System.Windows.Forms.TextBox m_tb_ipmi_support_txt;
        private System.Windows.Forms.TextBox m_tb_asf_support_txt;
        private System.Windows.Forms.TextBox m_tb_oem_support_txt;
        private System.Windows.Forms.TextBox m_tb_dev_manufacturer_txt;
        private System.Windows.Forms.TextBox m_tb_dev_name_txt;
        private System.Windows.Forms.TextBox m_tb_dev_type_txt;
        private System.Windows.Forms.TextBox m_tb_dev_descr_txt;
        private System.Windows.Forms.TextBox m_tb_pec_support_txt;
        private System.Windows.Forms.Label m_lbl_pec_support;


        /// <summary>
        /// These texts are the same in both languages and are used as they stand by FillForm. The
        /// version names are chosen by the raw SMBus version code.
        /// </summary>
        private const string SMBUS_ARP_NOT_AVAILABLE = "N/A";
        private const string SMBUS_VERSION_1 = "SMBus 1.0";
        private const string SMBUS_VERSION_1_1 = "SMBus 1.1";
        private const string SMBUS_VERSION_2 = "SMBus 2.0";
        private const string SMBUS_VERSION_3 = "SMBus 3.0";
        /// <summary>
        /// These are instance fields, not constants, because the constructor chooses German or
        /// English texts at runtime.
        /// </summary>
        private string SMBUS_ARP_NO = string.Empty;
        /// <summary>
        /// FillForm reads each of these when it builds the address type, UDID version and yes/no
        /// texts.
        /// </summary>
        private string SMBUS_ARP_YES = string.Empty;
        private string SMBUS_ARP_UNKNOWN = string.Empty;
        private string SMBUS_ARP_UDID_VERSION = string.Empty;
        private string SMBUS_ARP_UDID_ADDR_RANDOM = string.Empty;
        private string SMBUS_ARP_UDID_ADDR_DYN_VOL = string.Empty;
        private string SMBUS_ARP_UDID_ADDR_DYN_PER = string.Empty;
        private string SMBUS_ARP_UDID_ADDR_FIXED = string.Empty;

        /// <summary>
        /// udid is required and dorlenex_map may be null. FillForm copies formatted strings into
        /// the controls, so later changes to udid or the map do not update an open dialog.
        /// </summary>
        public SMBusArpDetails(brabevex.I2cApi.DotNet.SmbArpMaster.Udid udid, brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map)
        {
            // The check comes before InitializeComponent, so no controls are built for an object
            // that cannot be shown. The message language follows Language.IsGerman, like the rest
            // of the dialog.
            if (udid == null) { if (Language.IsGerman) { throw new ArgumentNullException("udid", "UDID Objekt ist NULL."); } else { throw new ArgumentNullException("udid", "UDID object is NULL."); } }

            // Creates the text boxes and the map group that FillForm writes to. If FillForm ran
            // before this, every assignment would go to a null field.
            InitializeComponent();

            // The texts start out empty and FillForm reads them, so they must be assigned before
            // FillForm runs or every field shows an empty word.
            if (Language.IsGerman)
            {
                SMBUS_ARP_NO = "Nein";
                SMBUS_ARP_YES = "Ja";
                SMBUS_ARP_UNKNOWN = "Unbekannt";
                SMBUS_ARP_UDID_VERSION = "UDID Version 1, SMBus 2.0 Veröffentlichung";
                SMBUS_ARP_UDID_ADDR_RANDOM = "Zufallszahl Gerät";
                SMBUS_ARP_UDID_ADDR_DYN_VOL = "Dynamisches und flüchtiges Adress-Gerät";
                SMBUS_ARP_UDID_ADDR_DYN_PER = "Dynamisches und dauerhaftes Adress-Gerät";
                SMBUS_ARP_UDID_ADDR_FIXED = "Festes Adress-Gerät";
            }
            else
            {
                // The English set is the fallback for every case where Language.IsGerman is false.
                SMBUS_ARP_NO = "No";
                SMBUS_ARP_YES = "Yes";
                SMBUS_ARP_UNKNOWN = "Unknown";
                SMBUS_ARP_UDID_VERSION = "UDID version 1, SMBus 2.0 release";
                SMBUS_ARP_UDID_ADDR_RANDOM = "Random number device";
                SMBUS_ARP_UDID_ADDR_DYN_VOL = "Dynamic and volatile address device";
                SMBUS_ARP_UDID_ADDR_DYN_PER = "Dynamic and persistent address device";
                SMBUS_ARP_UDID_ADDR_FIXED = "Fixed address device";
            }

            // get infos from DORLENEX File
            brabevex.I2cApi.DotNet.DorlenexMap.Device dorlenex_device = null;
            // The map is optional. Without one, dorlenex_device stays null and FillForm disables the
            // map group.
            if (dorlenex_map != null)
            {
                // Only DeviceId and VendorId form the lookup key, so devices that differ only in
                // subsystem or vendor-specific IDs resolve to the same map entry.
                brabevex.I2cApi.DotNet.DorlenexDevice.Udid dorlenex_udid = new brabevex.I2cApi.DotNet.DorlenexDevice.Udid();
                dorlenex_udid.DeviceId = udid.DeviceId;
                dorlenex_udid.VendorId = udid.VendorId;
                // A null result is handled the same as a missing map: FillForm disables the map
                // group and leaves its boxes unfilled.
                dorlenex_device = dorlenex_map.GetDorlenexFileByUdid(dorlenex_udid);
            }            

            // Formular befüllen
            FillForm(udid, dorlenex_device);
        }
        

        /// <summary>
        /// udid must not be null. dorlenex_device may be null, which disables the map section.
        /// </summary>
        private void FillForm(brabevex.I2cApi.DotNet.SmbArpMaster.Udid udid, brabevex.I2cApi.DotNet.DorlenexMap.Device dorlenex_device)
        {
            // UDID Daten
            switch (udid.AddressType)
            {
                // Each named address type picks its localized name. Any other enum value falls to
                // default and shows the unknown text. Every case still gets the hex code appended
                // by the line after the switch, so a fixed device reads "Fixed address device"
                // followed by its code in parentheses.
                case brabevex.I2cApi.DotNet.SmbArpMaster.Udid.AddrType.ADDR_TYPE_FIXED:
                    this.m_tb_dev_capab_txt.Text = this.SMBUS_ARP_UDID_ADDR_FIXED;
                    break;

                case brabevex.I2cApi.DotNet.SmbArpMaster.Udid.AddrType.ADDR_TYPE_DYNAMIC_PERSISTENT:
                    this.m_tb_dev_capab_txt.Text = this.SMBUS_ARP_UDID_ADDR_DYN_PER;
                    break;

                case brabevex.I2cApi.DotNet.SmbArpMaster.Udid.AddrType.ADDR_TYPE_DYNAMIC_VOLATILE:
                    this.m_tb_dev_capab_txt.Text = this.SMBUS_ARP_UDID_ADDR_DYN_VOL;
                    break;

                case brabevex.I2cApi.DotNet.SmbArpMaster.Udid.AddrType.ADDR_TYPE_RANDOM:
                    this.m_tb_dev_capab_txt.Text = this.SMBUS_ARP_UDID_ADDR_RANDOM;
                    break;

                default:
                    this.m_tb_dev_capab_txt.Text = this.SMBUS_ARP_UNKNOWN;
                    break;
            }
            // ToString("X") on an enum gives the hex of its underlying value padded to that type's
            // full width. TrimStart drops the padding and PadLeft(1) puts back one "0" for a zero
            // value, so 2 gives " (0x2)" and 0 gives " (0x0)" rather than " (0x)".
            this.m_tb_dev_capab_txt.Text += string.Format(" (0x{0})", udid.AddressType.ToString("X").TrimStart('0').PadLeft(1, '0'));


            // Only UDID version 1 has a name. For example, a version of 2 shows as "Unknown (0x2)"
            // in English, and 1 shows as "UDID version 1, SMBus 2.0 release (0x1)".
            switch (udid.UdidVersion)
            {
                case 1:
                    this.m_tb_version_txt.Text = this.SMBUS_ARP_UDID_VERSION;
                    break;

                default:
                    this.m_tb_version_txt.Text = this.SMBUS_ARP_UNKNOWN;
                    break;
            }
            // X1 sets a minimum of one digit and widens as needed, so 1 gives " (0x1)" and 0x12
            // gives " (0x12)".
            this.m_tb_version_txt.Text += string.Format(" (0x{0:X1})", udid.UdidVersion);

            // The silicon revision has no name table and is shown as hex only, so 3 shows as
            // "0x3".
            this.m_tb_revision_txt.Text = string.Format("0x{0:X1}", udid.SiliconRevision);

            // Only the codes 0, 1, 4 and 5 have names here. Any other value shows as unknown,
            // followed by the raw code.
            switch (udid.SmbusVersion)
            {
                // For example, a code of 4 shows as "SMBus 2.0 (0x4)" and a code of 2 shows as
                // "Unknown (0x2)".
                case (byte)0:
                    this.m_tb_smbus_version_txt.Text = SMBUS_VERSION_1;
                    break;

                case (byte)1:
                    this.m_tb_smbus_version_txt.Text = SMBUS_VERSION_1_1;
                    break;

                case (byte)4:
                    this.m_tb_smbus_version_txt.Text = SMBUS_VERSION_2;
                    break;

                case (byte)5:
                    this.m_tb_smbus_version_txt.Text = SMBUS_VERSION_3;
                    break;

                default:
                    this.m_tb_smbus_version_txt.Text = this.SMBUS_ARP_UNKNOWN;
                    break;
            }
            // No width is given, so the code uses as many digits as it needs: 4 gives "0x4" and
            // 0x1F gives "0x1F".
            this.m_tb_smbus_version_txt.Text += string.Format(" (0x{0:X})", udid.SmbusVersion);
                        
            // X4 pads to four digits, so 0x1A shows as "0x001A". The vendor-specific ID below uses
            // X8 for eight digits.
            this.m_tb_vendorid_txt.Text = string.Format("0x{0:X4}", udid.VendorId);
            
            // The device ID and both subsystem IDs use the same four-digit form, so 0x5 shows as
            // "0x0005".
            this.m_tb_deviceid_txt.Text = string.Format("0x{0:X4}", udid.DeviceId);
            
            this.m_tb_sub_vendorid_txt.Text = string.Format("0x{0:X4}", udid.SubsystemVendorId);
            
            this.m_tb_sub_deviceid_txt.Text = string.Format("0x{0:X4}", udid.SubsystemDeviceId);
            
            // With X8, a vendor-specific ID of 0x1234 shows as "0x00001234".
            this.m_tb_vendor_specific_id_txt.Text = string.Format("0x{0:X8}", udid.VendorSpecificId);
            
            // Each capability flag is tested as a boolean, so its box only ever shows the
            // localized Yes or No. The PEC box sits in grid row 11, above the zone row.
            this.m_tb_pec_support_txt.Text = udid.PecSupport ? this.SMBUS_ARP_YES : this.SMBUS_ARP_NO;

            this.m_tb_zone_support_txt.Text = udid.ZoneSupport ? this.SMBUS_ARP_YES : this.SMBUS_ARP_NO;
            
            this.m_tb_ipmi_support_txt.Text = udid.IpmiSupport ? this.SMBUS_ARP_YES : this.SMBUS_ARP_NO;

            this.m_tb_asf_support_txt.Text = udid.AsfSupport ? this.SMBUS_ARP_YES : this.SMBUS_ARP_NO;

            this.m_tb_oem_support_txt.Text = udid.OemSupport ? this.SMBUS_ARP_YES : this.SMBUS_ARP_NO;

            // DORLENEX Daten
            if (dorlenex_device == null) {
                // The early return leaves the map text boxes with their designer text. Only the
                // group's enabled state tells the user that no entry was found.
                this.m_grp_info_dorlenex.Enabled = false;
                // The method ends here, so the four map boxes are written only when an entry
                // exists.
                return; }

            // The group is enabled only on this path, where a map entry was found for the record.
            this.m_grp_info_dorlenex.Enabled = true;

            // An empty map field shows as "N/A", so a blank box never stands for a missing value.
            this.m_tb_dev_manufacturer_txt.Text = dorlenex_device.manufacturer.Length > 0 ? dorlenex_device.manufacturer : SMBUS_ARP_NOT_AVAILABLE;
            // Each map field is read through Length, so it must not be null. An empty name, type
            // or description shows as "N/A", just like the manufacturer.
            this.m_tb_dev_name_txt.Text = dorlenex_device.name.Length > 0 ? dorlenex_device.name : SMBUS_ARP_NOT_AVAILABLE;
            this.m_tb_dev_type_txt.Text = dorlenex_device.device_type.Length > 0 ? dorlenex_device.device_type : SMBUS_ARP_NOT_AVAILABLE;
            this.m_tb_dev_descr_txt.Text = dorlenex_device.description.Length > 0 ? dorlenex_device.description : SMBUS_ARP_NOT_AVAILABLE;
        }
        
        /// <summary>
        /// disposing is true for an explicit Dispose call, and only then is components released.
        /// base.Dispose runs in both cases so the form frees its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Positions, sizes and label texts come from the form's resources. Only the grid cells,
        /// read-only flags and the close button's result are set in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(brabevex.I2cStudio.SMBusArpDetails));
            this.m_grp_info_udid = new System.Windows.Forms.GroupBox();
            this.m_tlp_info_udid = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_oem_support = new System.Windows.Forms.Label();
            this.m_lbl_vendor_specific_id = new System.Windows.Forms.Label();
            this.m_lbl_dev_capab = new System.Windows.Forms.Label();
            this.m_lbl_asf_support = new System.Windows.Forms.Label();
            this.m_lbl_version = new System.Windows.Forms.Label();
            this.m_lbl_ipmi_support = new System.Windows.Forms.Label();
            this.m_lbl_revision = new System.Windows.Forms.Label();
            this.m_lbl_zone_support = new System.Windows.Forms.Label();
            this.m_lbl_smbus_version = new System.Windows.Forms.Label();
            this.m_lbl_vendorid = new System.Windows.Forms.Label();
            this.m_lbl_sub_deviceid = new System.Windows.Forms.Label();
            this.m_lbl_deviceid = new System.Windows.Forms.Label();
            this.m_lbl_sub_vendorid = new System.Windows.Forms.Label();
            this.m_tb_dev_capab_txt = new System.Windows.Forms.TextBox();
            this.m_tb_version_txt = new System.Windows.Forms.TextBox();
            this.m_tb_revision_txt = new System.Windows.Forms.TextBox();
            this.m_tb_smbus_version_txt = new System.Windows.Forms.TextBox();
            this.m_tb_vendorid_txt = new System.Windows.Forms.TextBox();
            this.m_tb_deviceid_txt = new System.Windows.Forms.TextBox();
            this.m_tb_sub_vendorid_txt = new System.Windows.Forms.TextBox();
            this.m_tb_sub_deviceid_txt = new System.Windows.Forms.TextBox();
            this.m_tb_vendor_specific_id_txt = new System.Windows.Forms.TextBox();
            this.m_tb_zone_support_txt = new System.Windows.Forms.TextBox();
            this.m_tb_ipmi_support_txt = new System.Windows.Forms.TextBox();
            this.m_tb_asf_support_txt = new System.Windows.Forms.TextBox();
            this.m_tb_oem_support_txt = new System.Windows.Forms.TextBox();
            this.m_tb_pec_support_txt = new System.Windows.Forms.TextBox();
            this.m_lbl_pec_support = new System.Windows.Forms.Label();
            this.m_grp_info_dorlenex = new System.Windows.Forms.GroupBox();
            this.m_tlp_info_dorlenex = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_dev_descr = new System.Windows.Forms.Label();
            this.m_lbl_dev_manufacturer = new System.Windows.Forms.Label();
            this.m_lbl_dev_type = new System.Windows.Forms.Label();
            this.m_lbl_dev_name = new System.Windows.Forms.Label();
            this.m_tb_dev_manufacturer_txt = new System.Windows.Forms.TextBox();
            this.m_tb_dev_name_txt = new System.Windows.Forms.TextBox();
            this.m_tb_dev_type_txt = new System.Windows.Forms.TextBox();
            this.m_tb_dev_descr_txt = new System.Windows.Forms.TextBox();
            this.m_btn_close = new System.Windows.Forms.Button();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_info_udid.SuspendLayout();
            this.m_tlp_info_udid.SuspendLayout();
            this.m_grp_info_dorlenex.SuspendLayout();
            this.m_tlp_info_dorlenex.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grp_info_udid
            // 
            resources.ApplyResources(this.m_grp_info_udid, "m_grp_info_udid");
            this.m_grp_info_udid.Controls.Add(this.m_tlp_info_udid);
            this.m_grp_info_udid.Name = "m_grp_info_udid";
            this.m_tlp_main.SetRowSpan(this.m_grp_info_udid, 2);
            this.m_grp_info_udid.TabStop = false;
            // 
            // m_tlp_info_udid
            // 
            resources.ApplyResources(this.m_tlp_info_udid, "m_tlp_info_udid");
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_oem_support, 0, 15);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_vendor_specific_id, 0, 9);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_dev_capab, 0, 0);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_asf_support, 0, 14);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_version, 0, 1);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_ipmi_support, 0, 13);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_revision, 0, 2);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_zone_support, 0, 12);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_smbus_version, 0, 3);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_vendorid, 0, 5);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_sub_deviceid, 0, 8);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_deviceid, 0, 6);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_sub_vendorid, 0, 7);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_dev_capab_txt, 1, 0);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_version_txt, 1, 1);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_revision_txt, 1, 2);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_smbus_version_txt, 1, 3);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_vendorid_txt, 1, 5);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_deviceid_txt, 1, 6);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_sub_vendorid_txt, 1, 7);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_sub_deviceid_txt, 1, 8);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_vendor_specific_id_txt, 1, 9);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_zone_support_txt, 1, 12);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_ipmi_support_txt, 1, 13);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_asf_support_txt, 1, 14);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_oem_support_txt, 1, 15);
            this.m_tlp_info_udid.Controls.Add(this.m_tb_pec_support_txt, 1, 11);
            this.m_tlp_info_udid.Controls.Add(this.m_lbl_pec_support, 0, 11);
            this.m_tlp_info_udid.Name = "m_tlp_info_udid";
            // 
            // m_lbl_oem_support
            // 
            resources.ApplyResources(this.m_lbl_oem_support, "m_lbl_oem_support");
            this.m_lbl_oem_support.Name = "m_lbl_oem_support";
            // 
            // m_lbl_vendor_specific_id
            // 
            resources.ApplyResources(this.m_lbl_vendor_specific_id, "m_lbl_vendor_specific_id");
            this.m_lbl_vendor_specific_id.Name = "m_lbl_vendor_specific_id";
            // 
            // m_lbl_dev_capab
            // 
            resources.ApplyResources(this.m_lbl_dev_capab, "m_lbl_dev_capab");
            this.m_lbl_dev_capab.Name = "m_lbl_dev_capab";
            // 
            // m_lbl_asf_support
            // 
            resources.ApplyResources(this.m_lbl_asf_support, "m_lbl_asf_support");
            this.m_lbl_asf_support.Name = "m_lbl_asf_support";
            // 
            // m_lbl_version
            // 
            resources.ApplyResources(this.m_lbl_version, "m_lbl_version");
            this.m_lbl_version.Name = "m_lbl_version";
            // 
            // m_lbl_ipmi_support
            // 
            resources.ApplyResources(this.m_lbl_ipmi_support, "m_lbl_ipmi_support");
            this.m_lbl_ipmi_support.Name = "m_lbl_ipmi_support";
            // 
            // m_lbl_revision
            // 
            resources.ApplyResources(this.m_lbl_revision, "m_lbl_revision");
            this.m_lbl_revision.Name = "m_lbl_revision";
            // 
            // m_lbl_zone_support
            // 
            resources.ApplyResources(this.m_lbl_zone_support, "m_lbl_zone_support");
            this.m_lbl_zone_support.Name = "m_lbl_zone_support";
            // 
            // m_lbl_smbus_version
            // 
            resources.ApplyResources(this.m_lbl_smbus_version, "m_lbl_smbus_version");
            this.m_lbl_smbus_version.Name = "m_lbl_smbus_version";
            // 
            // m_lbl_vendorid
            // 
            resources.ApplyResources(this.m_lbl_vendorid, "m_lbl_vendorid");
            this.m_lbl_vendorid.Name = "m_lbl_vendorid";
            // 
            // m_lbl_sub_deviceid
            // 
            resources.ApplyResources(this.m_lbl_sub_deviceid, "m_lbl_sub_deviceid");
            this.m_lbl_sub_deviceid.Name = "m_lbl_sub_deviceid";
            // 
            // m_lbl_deviceid
            // 
            resources.ApplyResources(this.m_lbl_deviceid, "m_lbl_deviceid");
            this.m_lbl_deviceid.Name = "m_lbl_deviceid";
            // 
            // m_lbl_sub_vendorid
            // 
            resources.ApplyResources(this.m_lbl_sub_vendorid, "m_lbl_sub_vendorid");
            this.m_lbl_sub_vendorid.Name = "m_lbl_sub_vendorid";
            // 
            // m_tb_dev_capab_txt
            // 
            resources.ApplyResources(this.m_tb_dev_capab_txt, "m_tb_dev_capab_txt");
            this.m_tb_dev_capab_txt.Name = "m_tb_dev_capab_txt";
            this.m_tb_dev_capab_txt.ReadOnly = true;
            // 
            // m_tb_version_txt
            // 
            resources.ApplyResources(this.m_tb_version_txt, "m_tb_version_txt");
            this.m_tb_version_txt.Name = "m_tb_version_txt";
            this.m_tb_version_txt.ReadOnly = true;
            // 
            // m_tb_revision_txt
            // 
            resources.ApplyResources(this.m_tb_revision_txt, "m_tb_revision_txt");
            this.m_tb_revision_txt.Name = "m_tb_revision_txt";
            this.m_tb_revision_txt.ReadOnly = true;
            // 
            // m_tb_smbus_version_txt
            // 
            resources.ApplyResources(this.m_tb_smbus_version_txt, "m_tb_smbus_version_txt");
            this.m_tb_smbus_version_txt.Name = "m_tb_smbus_version_txt";
            this.m_tb_smbus_version_txt.ReadOnly = true;
            // 
            // m_tb_vendorid_txt
            // 
            resources.ApplyResources(this.m_tb_vendorid_txt, "m_tb_vendorid_txt");
            this.m_tb_vendorid_txt.Name = "m_tb_vendorid_txt";
            this.m_tb_vendorid_txt.ReadOnly = true;
            // 
            // m_tb_deviceid_txt
            // 
            resources.ApplyResources(this.m_tb_deviceid_txt, "m_tb_deviceid_txt");
            this.m_tb_deviceid_txt.Name = "m_tb_deviceid_txt";
            this.m_tb_deviceid_txt.ReadOnly = true;
            // 
            // m_tb_sub_vendorid_txt
            // 
            resources.ApplyResources(this.m_tb_sub_vendorid_txt, "m_tb_sub_vendorid_txt");
            this.m_tb_sub_vendorid_txt.Name = "m_tb_sub_vendorid_txt";
            this.m_tb_sub_vendorid_txt.ReadOnly = true;
            // 
            // m_tb_sub_deviceid_txt
            // 
            resources.ApplyResources(this.m_tb_sub_deviceid_txt, "m_tb_sub_deviceid_txt");
            this.m_tb_sub_deviceid_txt.Name = "m_tb_sub_deviceid_txt";
            this.m_tb_sub_deviceid_txt.ReadOnly = true;
            // 
            // m_tb_vendor_specific_id_txt
            // 
            resources.ApplyResources(this.m_tb_vendor_specific_id_txt, "m_tb_vendor_specific_id_txt");
            this.m_tb_vendor_specific_id_txt.Name = "m_tb_vendor_specific_id_txt";
            this.m_tb_vendor_specific_id_txt.ReadOnly = true;
            // 
            // m_tb_zone_support_txt
            // 
            resources.ApplyResources(this.m_tb_zone_support_txt, "m_tb_zone_support_txt");
            this.m_tb_zone_support_txt.Name = "m_tb_zone_support_txt";
            this.m_tb_zone_support_txt.ReadOnly = true;
            // 
            // m_tb_ipmi_support_txt
            // 
            resources.ApplyResources(this.m_tb_ipmi_support_txt, "m_tb_ipmi_support_txt");
            this.m_tb_ipmi_support_txt.Name = "m_tb_ipmi_support_txt";
            this.m_tb_ipmi_support_txt.ReadOnly = true;
            // 
            // m_tb_asf_support_txt
            // 
            resources.ApplyResources(this.m_tb_asf_support_txt, "m_tb_asf_support_txt");
            this.m_tb_asf_support_txt.Name = "m_tb_asf_support_txt";
            this.m_tb_asf_support_txt.ReadOnly = true;
            // 
            // m_tb_oem_support_txt
            // 
            resources.ApplyResources(this.m_tb_oem_support_txt, "m_tb_oem_support_txt");
            this.m_tb_oem_support_txt.Name = "m_tb_oem_support_txt";
            this.m_tb_oem_support_txt.ReadOnly = true;
            // 
            // m_tb_pec_support_txt
            // 
            resources.ApplyResources(this.m_tb_pec_support_txt, "m_tb_pec_support_txt");
            this.m_tb_pec_support_txt.Name = "m_tb_pec_support_txt";
            this.m_tb_pec_support_txt.ReadOnly = true;
            // 
            // m_lbl_pec_support
            // 
            resources.ApplyResources(this.m_lbl_pec_support, "m_lbl_pec_support");
            this.m_lbl_pec_support.Name = "m_lbl_pec_support";
            // 
            // m_grp_info_dorlenex
            // 
            resources.ApplyResources(this.m_grp_info_dorlenex, "m_grp_info_dorlenex");
            this.m_grp_info_dorlenex.Controls.Add(this.m_tlp_info_dorlenex);
            this.m_grp_info_dorlenex.Name = "m_grp_info_dorlenex";
            this.m_grp_info_dorlenex.TabStop = false;
            // 
            // m_tlp_info_dorlenex
            // 
            resources.ApplyResources(this.m_tlp_info_dorlenex, "m_tlp_info_dorlenex");
            this.m_tlp_info_dorlenex.Controls.Add(this.m_lbl_dev_descr, 0, 3);
            this.m_tlp_info_dorlenex.Controls.Add(this.m_lbl_dev_manufacturer, 0, 0);
            this.m_tlp_info_dorlenex.Controls.Add(this.m_lbl_dev_type, 0, 2);
            this.m_tlp_info_dorlenex.Controls.Add(this.m_lbl_dev_name, 0, 1);
            this.m_tlp_info_dorlenex.Controls.Add(this.m_tb_dev_manufacturer_txt, 1, 0);
            this.m_tlp_info_dorlenex.Controls.Add(this.m_tb_dev_name_txt, 1, 1);
            this.m_tlp_info_dorlenex.Controls.Add(this.m_tb_dev_type_txt, 1, 2);
            this.m_tlp_info_dorlenex.Controls.Add(this.m_tb_dev_descr_txt, 1, 3);
            this.m_tlp_info_dorlenex.Name = "m_tlp_info_dorlenex";
            // 
            // m_lbl_dev_descr
            // 
            resources.ApplyResources(this.m_lbl_dev_descr, "m_lbl_dev_descr");
            this.m_lbl_dev_descr.Name = "m_lbl_dev_descr";
            // 
            // m_lbl_dev_manufacturer
            // 
            resources.ApplyResources(this.m_lbl_dev_manufacturer, "m_lbl_dev_manufacturer");
            this.m_lbl_dev_manufacturer.Name = "m_lbl_dev_manufacturer";
            // 
            // m_lbl_dev_type
            // 
            resources.ApplyResources(this.m_lbl_dev_type, "m_lbl_dev_type");
            this.m_lbl_dev_type.Name = "m_lbl_dev_type";
            // 
            // m_lbl_dev_name
            // 
            resources.ApplyResources(this.m_lbl_dev_name, "m_lbl_dev_name");
            this.m_lbl_dev_name.Name = "m_lbl_dev_name";
            // 
            // m_tb_dev_manufacturer_txt
            // 
            resources.ApplyResources(this.m_tb_dev_manufacturer_txt, "m_tb_dev_manufacturer_txt");
            this.m_tb_dev_manufacturer_txt.Name = "m_tb_dev_manufacturer_txt";
            this.m_tb_dev_manufacturer_txt.ReadOnly = true;
            // 
            // m_tb_dev_name_txt
            // 
            resources.ApplyResources(this.m_tb_dev_name_txt, "m_tb_dev_name_txt");
            this.m_tb_dev_name_txt.Name = "m_tb_dev_name_txt";
            this.m_tb_dev_name_txt.ReadOnly = true;
            // 
            // m_tb_dev_type_txt
            // 
            resources.ApplyResources(this.m_tb_dev_type_txt, "m_tb_dev_type_txt");
            this.m_tb_dev_type_txt.Name = "m_tb_dev_type_txt";
            this.m_tb_dev_type_txt.ReadOnly = true;
            // 
            // m_tb_dev_descr_txt
            // 
            resources.ApplyResources(this.m_tb_dev_descr_txt, "m_tb_dev_descr_txt");
            this.m_tb_dev_descr_txt.Name = "m_tb_dev_descr_txt";
            this.m_tb_dev_descr_txt.ReadOnly = true;
            // 
            // m_btn_close
            // 
            resources.ApplyResources(this.m_btn_close, "m_btn_close");
            this.m_btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btn_close.Name = "m_btn_close";
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_grp_info_udid, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_info_dorlenex, 1, 0);
            this.m_tlp_main.Controls.Add(this.m_btn_close, 1, 1);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // SMBusArpDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btn_close;
            this.Controls.Add(this.m_tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMBusArpDetails";
            this.ShowInTaskbar = false;
            this.m_grp_info_udid.ResumeLayout(false);
            this.m_grp_info_udid.PerformLayout();
            this.m_tlp_info_udid.ResumeLayout(false);
            this.m_tlp_info_udid.PerformLayout();
            this.m_grp_info_dorlenex.ResumeLayout(false);
            this.m_grp_info_dorlenex.PerformLayout();
            this.m_tlp_info_dorlenex.ResumeLayout(false);
            this.m_tlp_info_dorlenex.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
