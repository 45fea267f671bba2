/*
 * Exposes the register fields of one device at a given I2C address as typed C# properties. The
 * constructor builds a DorlenexMap that points at the supplied directory and registers the file
 * wm8350.dorlenex under that address. It then builds a DorlenexMaster for the board from that map,
 * stores the address, turns the auto flush flag on and calls __Init. Each property forwards to
 * __GetValueUInt or __SetValueUInt with an integer index and a key string. Getters narrow the
 * result to Byte (UInt16 for one field) and then to the property's enum, and setters widen the
 * value to UInt64. The indexes run in ascending order from 0 to 12 down the property list, and
 * every property sharing a name prefix passes the same index.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
    public partial class Wm8350
    {
        /// <summary>
        /// Register description map for this instance. The constructor fills it with the search
        /// directory and the file entry keyed by the device address before m_dorlenex_master is
        /// created from it, so the master never sees a half-configured map.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// The master built from m_dorlenex_map. It is created only after the map is configured, and it
        /// stays tied to that map.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        
        /// <summary>
        /// The I2C address passed to the constructor. It is the same address the register file was
        /// registered under in m_dorlenex_map.
        /// </summary>
        private I2cAddress m_i2c_addr;
        
        /// <summary>
        /// Array of outgoing master messages. The constructor body does not assign it.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Array of master messages paired with m_msgs_tx. The constructor body does not assign it
        /// either.
        /// </summary>
        private DorlenexMasterMessage[]   m_msgs_rx;
        
        /// <summary>
        /// Set to true by the constructor just before __Init runs, so every new instance starts
        /// with it on. None of the properties here read it directly.
        /// </summary>
        private bool   m_tx_auto_flush;
        /// <summary>
        /// Boolean array that the constructor body does not create. It sits beside m_tx_auto_flush
        /// as transmit-side state.
        /// </summary>
        private bool[] m_tx_flush_needed;
        
        /// <summary>
        /// Takes the board, the device address and the directory that holds wm8350.dorlenex. The
        /// address is used twice: as the key of the file entry in the map and as m_i2c_addr. A
        /// second instance on the same board with a different address gets its own map and master.
        /// </summary>
        public Wm8350(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map is fully set up before it is passed to the DorlenexMaster, so the master is built
            // from a map that already holds the directory and the file entry for this address.
            m_dorlenex_map = new DorlenexMap();
            // The directory is added to the map's search list before the file name is registered.
            // Registering "wm8350.dorlenex" against i2c_addr ties this register description to this one
            // device address on the board.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "wm8350.dorlenex");
            
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            
            // The field is stored after the master exists. The map already received the same
            // address through SetDorlenexFile, so the two agree only as long as this field is not
            // reassigned later.
            m_i2c_addr     = i2c_addr;            
            // Auto flush is turned on before __Init, so the flag already holds its starting value
            // when __Init runs.
            m_tx_auto_flush = true;
            
            // __Init is called last, after the map, master, address and flush flag are assigned.
            // By that point everything the constructor sets up is in place; the message and flag
            // arrays are not among those.
            __Init();
        }
        
        /// <summary>
        /// The only index 0 field. The getter narrows the fetched value to UInt16, which under
        /// default unchecked arithmetic keeps the low 16 bits: a value of 0x12345 would read back
        /// as 0x2345. The setter widens the UInt16 to UInt64 with no loss.
        /// </summary>
        public UInt16 ResetIDCHIPID
        {
            get { return (UInt16)__GetValueUInt(0, "value__reset_id_chip_id"); }
            set { __SetValueUInt(0, "value__reset_id_chip_id", (UInt64)value); }
        }
        
        /// <summary>
        /// The three index 1 fields have getters only, so this class gives no way to write them.
        /// Each narrows the value to Byte and keeps the low eight bits; for example, 0x1A5 would
        /// come back as 0xA5, that is 165.
        /// </summary>
        public Byte IDCHIPREV
        {
            get { return (Byte)__GetValueUInt(1, "value__id_chip_rev"); }
        }
        
        /// <summary>
        /// Shares index 1 with IDCHIPREV and IDCUSTID and is told apart only by its key string.
        /// Reading all three takes three separate __GetValueUInt calls.
        /// </summary>
        public Byte IDCONFSTS
        {
            get { return (Byte)__GetValueUInt(1, "value__id_conf_sts"); }
        }
        
        /// <summary>
        /// Last of the read-only index 1 fields. Like the other two, it uses a plain Byte return
        /// rather than an enum, so the raw narrowed value is handed back unchanged.
        /// </summary>
        public Byte IDCUSTID
        {
            get { return (Byte)__GetValueUInt(1, "value__id_cust_id"); }
        }
        
        /// <summary>
        /// Index 2 holds one field. Unlike the index 1 fields it has a setter, which passes the
        /// Byte as a UInt64 under the same key string the getter reads.
        /// </summary>
        public Byte RevisionMASKREV
        {
            get { return (Byte)__GetValueUInt(2, "value__revision_mask_rev"); }
            set { __SetValueUInt(2, "value__revision_mask_rev", (UInt64)value); }
        }
        
        /// <summary>
        /// All SystemControl1 properties pass index 3. The getter casts twice: first to Byte,
        /// dropping any bits above the lowest eight, then to the enum. C# accepts any Byte value in
        /// that second cast even when the enum declares no member for it, so an undeclared raw
        /// value comes back as a bare number, not an exception.
        /// </summary>
        public TypeSystemControl1ChipOn SystemControl1CHIPON
        {
            get { return (TypeSystemControl1ChipOn)(Byte)__GetValueUInt(3, "value__system_control1_chip_on"); }
            // The setter converts the enum through its underlying integer to UInt64, so an enum
            // member whose value is 2 is passed as 2.
            set { __SetValueUInt(3, "value__system_control1_chip_on", (UInt64)value); }
        }
        
        public TypeSystemControl1SysRst SystemControl1SYSRST
        {
            get { return (TypeSystemControl1SysRst)(Byte)__GetValueUInt(3, "value__system_control1_sys_rst"); }
            set { __SetValueUInt(3, "value__system_control1_sys_rst", (UInt64)value); }
        }
        
        /// <summary>
        /// Getter and setter in each pair must name the same key string. Changing one without the
        /// other would make reads and writes address different fields.
        /// </summary>
        public TypeSystemControl1Power SystemControl1POWERCYCLE
        {
            get { return (TypeSystemControl1Power)(Byte)__GetValueUInt(3, "value__system_control1_powercycle"); }
            set { __SetValueUInt(3, "value__system_control1_powercycle", (UInt64)value); }
        }
        
        public TypeSystemControl1Vcc SystemControl1VCCFAULTOV
        {
            get { return (TypeSystemControl1Vcc)(Byte)__GetValueUInt(3, "value__system_control1_vcc_fault_ov"); }
            set { __SetValueUInt(3, "value__system_control1_vcc_fault_ov", (UInt64)value); }
        }
        
        /// <summary>
        /// Follows the same index 3 pattern; only the enum type and key differ from its neighbours.
        /// </summary>
        public TypeSystemControl1RstPin SystemControl1RSTBTO
        {
            get { return (TypeSystemControl1RstPin)(Byte)__GetValueUInt(3, "value__system_control1_rstb_to"); }
            set { __SetValueUInt(3, "value__system_control1_rstb_to", (UInt64)value); }
        }
        
        public TypeSystemControl1Sleep SystemControl1BGSLEEP
        {
            get { return (TypeSystemControl1Sleep)(Byte)__GetValueUInt(3, "value__system_control1_bg_sleep"); }
            set { __SetValueUInt(3, "value__system_control1_bg_sleep", (UInt64)value); }
        }
        
        public TypeSystemControl1Debug SystemControl1WDOGDEBUG
        {
            get { return (TypeSystemControl1Debug)(Byte)__GetValueUInt(3, "value__system_control1_wdog_debug"); }
            set { __SetValueUInt(3, "value__system_control1_wdog_debug", (UInt64)value); }
        }
        
        /// <summary>
        /// Each assignment reaches __SetValueUInt on its own. Setting several SystemControl1 fields
        /// therefore issues one call per field, in the order the assignments are written.
        /// </summary>
        public TypeSystemControl1ChipReset SystemControl1CHIPRESETENA
        {
            get { return (TypeSystemControl1ChipReset)(Byte)__GetValueUInt(3, "value__system_control1_chip_reset_ena"); }
            set { __SetValueUInt(3, "value__system_control1_chip_reset_ena", (UInt64)value); }
        }
        
        public TypeSystemControl1MemValid SystemControl1MEMVALID
        {
            get { return (TypeSystemControl1MemValid)(Byte)__GetValueUInt(3, "value__system_control1_mem_valid"); }
            set { __SetValueUInt(3, "value__system_control1_mem_valid", (UInt64)value); }
        }
        
        /// <summary>
        /// The key here spells chip_set_up with an extra underscore while the property name reads
        /// CHIPSETUP. The key string, not the property name, selects the field.
        /// </summary>
        public TypeSystemControl1Setup SystemControl1CHIPSETUP
        {
            get { return (TypeSystemControl1Setup)(Byte)__GetValueUInt(3, "value__system_control1_chip_set_up"); }
            set { __SetValueUInt(3, "value__system_control1_chip_set_up", (UInt64)value); }
        }
        
        public TypeSystemControl1OnDeb SystemControl1ONDEBT
        {
            get { return (TypeSystemControl1OnDeb)(Byte)__GetValueUInt(3, "value__system_control1_on_deb_t"); }
            set { __SetValueUInt(3, "value__system_control1_on_deb_t", (UInt64)value); }
        }
        
        public TypeSystemControl1OnPol SystemControl1ONPOL
        {
            get { return (TypeSystemControl1OnPol)(Byte)__GetValueUInt(3, "value__system_control1_on_pol"); }
            set { __SetValueUInt(3, "value__system_control1_on_pol", (UInt64)value); }
        }
        
        /// <summary>
        /// Last index 3 field. The next property moves to index 4.
        /// </summary>
        public TypeSystemControl1Irq SystemControl1IRQPOL
        {
            get { return (TypeSystemControl1Irq)(Byte)__GetValueUInt(3, "value__system_control1_irq_pol"); }
            set { __SetValueUInt(3, "value__system_control1_irq_pol", (UInt64)value); }
        }
        
        /// <summary>
        /// SystemControl2 properties pass index 4. The cast pattern matches index 3; only the index
        /// and the key prefix change.
        /// </summary>
        public TypeSystemControl2Susp8ma SystemControl2USBSUSPEND8MA
        {
            get { return (TypeSystemControl2Susp8ma)(Byte)__GetValueUInt(4, "value__system_control2_usb_suspend_8ma"); }
            set { __SetValueUInt(4, "value__system_control2_usb_suspend_8ma", (UInt64)value); }
        }
        
        public TypeSystemControl2Susp SystemControl2USBSUSPEND
        {
            get { return (TypeSystemControl2Susp)(Byte)__GetValueUInt(4, "value__system_control2_usb_suspend"); }
            set { __SetValueUInt(4, "value__system_control2_usb_suspend", (UInt64)value); }
        }
        
        public TypeSystemControl2Mstr SystemControl2USBMSTR
        {
            get { return (TypeSystemControl2Mstr)(Byte)__GetValueUInt(4, "value__system_control2_usb_mstr"); }
            set { __SetValueUInt(4, "value__system_control2_usb_mstr", (UInt64)value); }
        }
        
        public TypeSystemControl2MstrSrc SystemControl2USBMSTRSRC
        {
            get { return (TypeSystemControl2MstrSrc)(Byte)__GetValueUInt(4, "value__system_control2_usb_mstr_src"); }
            set { __SetValueUInt(4, "value__system_control2_usb_mstr_src", (UInt64)value); }
        }
        
        /// <summary>
        /// A separate key from SystemControl2USBMSTR, even though both share index 4 and a similar
        /// name.
        /// </summary>
        public TypeSystemControl2Mstr500ma SystemControl2USBMSTR500MA
        {
            get { return (TypeSystemControl2Mstr500ma)(Byte)__GetValueUInt(4, "value__system_control2_usb_mstr_500ma"); }
            set { __SetValueUInt(4, "value__system_control2_usb_mstr_500ma", (UInt64)value); }
        }
        
        public TypeSystemControl2Nolim SystemControl2USBNOLIM
        {
            get { return (TypeSystemControl2Nolim)(Byte)__GetValueUInt(4, "value__system_control2_usb_nolim"); }
            set { __SetValueUInt(4, "value__system_control2_usb_nolim", (UInt64)value); }
        }

        /// <summary>
        /// Still index 4; the key is system_control2_usb_slv_500ma, distinct from the master 500ma
        /// key above.
        /// </summary>
        public TypeSystemControl2Slv500ma SystemControl2USBSLV500MA
        {
            get { return (TypeSystemControl2Slv500ma)(Byte)__GetValueUInt(4, "value__system_control2_usb_slv_500ma"); }
            set { __SetValueUInt(4, "value__system_control2_usb_slv_500ma", (UInt64)value); }
        }
        
        /// <summary>
        /// Passes index 4 with a system_control2 key. SystemHibernateWDOGHIBMODE below has a
        /// similar name but passes index 5 and a system_hibernate key, so the two properties
        /// address different entries.
        /// </summary>
        public TypeSystemControl2HibMode SystemControl2WDOGHIBMODE
        {
            get { return (TypeSystemControl2HibMode)(Byte)__GetValueUInt(4, "value__system_control2_wdog_hib_mode"); }
            set { __SetValueUInt(4, "value__system_control2_wdog_hib_mode", (UInt64)value); }
        }
        
        public TypeSystemControl2WdMode SystemControl2WDOGMODE
        {
            get { return (TypeSystemControl2WdMode)(Byte)__GetValueUInt(4, "value__system_control2_wdog_mode"); }
            set { __SetValueUInt(4, "value__system_control2_wdog_mode", (UInt64)value); }
        }
        
        /// <summary>
        /// Last index 4 field.
        /// </summary>
        public TypeSystemControl2WdTo SystemControl2WDOGTO
        {
            get { return (TypeSystemControl2WdTo)(Byte)__GetValueUInt(4, "value__system_control2_wdog_to"); }
            set { __SetValueUInt(4, "value__system_control2_wdog_to", (UInt64)value); }
        }
        
        /// <summary>
        /// SystemHibernate properties pass index 5.
        /// </summary>
        public TypeSystemHibernateHiber SystemHibernateHIBERNATE
        {
            get { return (TypeSystemHibernateHiber)(Byte)__GetValueUInt(5, "value__system_hibernate_hibernate"); }
            set { __SetValueUInt(5, "value__system_hibernate_hibernate", (UInt64)value); }
        }
        
        /// <summary>
        /// Index 5 with key system_hibernate_wdog_hib_mode. Writing this property never goes
        /// through the index 4 key used by SystemControl2WDOGHIBMODE.
        /// </summary>
        public TypeSystemHibernateWdogHib SystemHibernateWDOGHIBMODE
        {
            get { return (TypeSystemHibernateWdogHib)(Byte)__GetValueUInt(5, "value__system_hibernate_wdog_hib_mode"); }
            set { __SetValueUInt(5, "value__system_hibernate_wdog_hib_mode", (UInt64)value); }
        }
        
        public TypeSystemHibernateStartup SystemHibernateHIBSTARTUPSEQ
        {
            get { return (TypeSystemHibernateStartup)(Byte)__GetValueUInt(5, "value__system_hibernate_hib_startup_seq"); }
            set { __SetValueUInt(5, "value__system_hibernate_hib_startup_seq", (UInt64)value); }
        }
        
        public TypeSystemHibernateResetHib SystemHibernateREGRESETHIBMODE
        {
            get { return (TypeSystemHibernateResetHib)(Byte)__GetValueUInt(5, "value__system_hibernate_reg_reset_hib_mode"); }
            set { __SetValueUInt(5, "value__system_hibernate_reg_reset_hib_mode", (UInt64)value); }
        }
        
        public TypeSystemHibernateRstHib SystemHibernateRSTHIBMODE
        {
            get { return (TypeSystemHibernateRstHib)(Byte)__GetValueUInt(5, "value__system_hibernate_rst_hib_mode"); }
            set { __SetValueUInt(5, "value__system_hibernate_rst_hib_mode", (UInt64)value); }
        }
        
        public TypeSystemHibernateIrgHib SystemHibernateIRQHIBMODE
        {
            get { return (TypeSystemHibernateIrgHib)(Byte)__GetValueUInt(5, "value__system_hibernate_irq_hib_mode"); }
            set { __SetValueUInt(5, "value__system_hibernate_irq_hib_mode", (UInt64)value); }
        }
        
        /// <summary>
        /// Same index 5 pattern. Any value read is limited to eight bits by the Byte cast before it
        /// becomes the enum.
        /// </summary>
        public TypeSystemHibernateMemrstHib SystemHibernateMEMRSTHIBMODE
        {
            get { return (TypeSystemHibernateMemrstHib)(Byte)__GetValueUInt(5, "value__system_hibernate_memrst_hib_mode"); }
            set { __SetValueUInt(5, "value__system_hibernate_memrst_hib_mode", (UInt64)value); }
        }
        
        public TypeSystemHibernatePccompHib SystemHibernatePCCOMPHIBMODE
        {
            get { return (TypeSystemHibernatePccompHib)(Byte)__GetValueUInt(5, "value__system_hibernate_pccomp_hib_mode"); }
            set { __SetValueUInt(5, "value__system_hibernate_pccomp_hib_mode", (UInt64)value); }
        }
        
        /// <summary>
        /// Last index 5 field.
        /// </summary>
        public TypeSystemHibernateTempmonHib SystemHibernateTEMPMONHIBMODE
        {
            get { return (TypeSystemHibernateTempmonHib)(Byte)__GetValueUInt(5, "value__system_hibernate_tempmon_hib_mode"); }
            set { __SetValueUInt(5, "value__system_hibernate_tempmon_hib_mode", (UInt64)value); }
        }
        
        /// <summary>
        /// InterfaceControl properties pass index 6. This key ends with a trailing underscore, and
        /// it has to be kept exactly as written for the lookup by that string to match.
        /// </summary>
        public TypeInterfaceControlDevPins InterfaceControlUSEDEVPINS
        {
            get { return (TypeInterfaceControlDevPins)(Byte)__GetValueUInt(6, "value__interface_control_use_dev_pins_"); }
            set { __SetValueUInt(6, "value__interface_control_use_dev_pins_", (UInt64)value); }
        }
        
        /// <summary>
        /// The value is narrowed to Byte like every other enum field, so its width is capped at
        /// eight bits on read.
        /// </summary>
        public TypeInterfaceControlDevAddr InterfaceControlDEVADDR
        {
            get { return (TypeInterfaceControlDevAddr)(Byte)__GetValueUInt(6, "value__interface_control_dev_addr"); }
            set { __SetValueUInt(6, "value__interface_control_dev_addr", (UInt64)value); }
        }
        
        public TypeInterfaceControlConfig InterfaceControlCONFIGDONE
        {
            get { return (TypeInterfaceControlConfig)(Byte)__GetValueUInt(6, "value__interface_control_config_done"); }
            set { __SetValueUInt(6, "value__interface_control_config_done", (UInt64)value); }
        }
        
        public TypeInterfaceControlReconfig InterfaceControlRECONFIGATON
        {
            get { return (TypeInterfaceControlReconfig)(Byte)__GetValueUInt(6, "value__interface_control_reconfig_at_on"); }
            set { __SetValueUInt(6, "value__interface_control_reconfig_at_on", (UInt64)value); }
        }
        
        /// <summary>
        /// Still index 6. The getter and setter use the identical key, as everywhere else.
        /// </summary>
        public TypeInterfaceControlAutoinc InterfaceControlAUTOINC
        {
            get { return (TypeInterfaceControlAutoinc)(Byte)__GetValueUInt(6, "value__interface_control_autoinc"); }
            set { __SetValueUInt(6, "value__interface_control_autoinc", (UInt64)value); }
        }
        
        public TypeInterfaceControlSpiCfg InterfaceControlSPICFG
        {
            get { return (TypeInterfaceControlSpiCfg)(Byte)__GetValueUInt(6, "value__interface_control_spi_cfg"); }
            set { __SetValueUInt(6, "value__interface_control_spi_cfg", (UInt64)value); }
        }
        
        public TypeInterfaceControlSpi4wire InterfaceControlSPI4WIRE
        {
            get { return (TypeInterfaceControlSpi4wire)(Byte)__GetValueUInt(6, "value__interface_control_spi_4wire"); }
            set { __SetValueUInt(6, "value__interface_control_spi_4wire", (UInt64)value); }
        }
        
        /// <summary>
        /// Last index 6 field.
        /// </summary>
        public TypeInterfaceControlSpi3wire InterfaceControlSPI3WIRE
        {
            get { return (TypeInterfaceControlSpi3wire)(Byte)__GetValueUInt(6, "value__interface_control_spi_3wire"); }
            set { __SetValueUInt(6, "value__interface_control_spi_3wire", (UInt64)value); }
        }
        
        /// <summary>
        /// PowerMgmt1 properties pass index 7.
        /// </summary>
        public TypePowerMgmt1Codec PowerMgmt1CODECISEL
        {
            get { return (TypePowerMgmt1Codec)(Byte)__GetValueUInt(7, "value__power_mgmt1_codec_isel"); }
            set { __SetValueUInt(7, "value__power_mgmt1_codec_isel", (UInt64)value); }
        }
        
        public TypePowerMgmt1Vbuf PowerMgmt1VBUFENA
        {
            get { return (TypePowerMgmt1Vbuf)(Byte)__GetValueUInt(7, "value__power_mgmt1_vbuf_ena"); }
            set { __SetValueUInt(7, "value__power_mgmt1_vbuf_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt1Drain PowerMgmt1OUTPUTDRAINENA
        {
            get { return (TypePowerMgmt1Drain)(Byte)__GetValueUInt(7, "value__power_mgmt1_output_drain_ena"); }
            set { __SetValueUInt(7, "value__power_mgmt1_output_drain_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt1Mic PowerMgmt1MICDETENA
        {
            get { return (TypePowerMgmt1Mic)(Byte)__GetValueUInt(7, "value__power_mgmt1_mic_det_ena"); }
            set { __SetValueUInt(7, "value__power_mgmt1_mic_det_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt1Bias PowerMgmt1BIASENA
        {
            get { return (TypePowerMgmt1Bias)(Byte)__GetValueUInt(7, "value__power_mgmt1_bias_ena"); }
            set { __SetValueUInt(7, "value__power_mgmt1_bias_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt1Micbias PowerMgmt1MICBENA
        {
            get { return (TypePowerMgmt1Micbias)(Byte)__GetValueUInt(7, "value__power_mgmt1_micb_ena"); }
            set { __SetValueUInt(7, "value__power_mgmt1_micb_ena", (UInt64)value); }
        }
        
        /// <summary>
        /// Key power_mgmt1_vmid_ena. The next property uses the separate key power_mgmt1_vmid, so
        /// the two are read and written independently.
        /// </summary>
        public TypePowerMgmt1VmidEn PowerMgmt1VMIDENA
        {
            get { return (TypePowerMgmt1VmidEn)(Byte)__GetValueUInt(7, "value__power_mgmt1_vmid_ena"); }
            set { __SetValueUInt(7, "value__power_mgmt1_vmid_ena", (UInt64)value); }
        }
        
        /// <summary>
        /// Last index 7 field.
        /// </summary>
        public TypePowerMgmt1Vmid PowerMgmt1VMID
        {
            get { return (TypePowerMgmt1Vmid)(Byte)__GetValueUInt(7, "value__power_mgmt1_vmid"); }
            set { __SetValueUInt(7, "value__power_mgmt1_vmid", (UInt64)value); }
        }
        
        /// <summary>
        /// PowerMgmt2 properties pass index 8. This key ends with an underscore, while the sibling
        /// key for IN3L below does not.
        /// </summary>
        public TypePowerMgmt2In3r PowerMgmt2IN3RENA
        {
            get { return (TypePowerMgmt2In3r)(Byte)__GetValueUInt(8, "value__power_mgmt2_in3r_ena_"); }
            set { __SetValueUInt(8, "value__power_mgmt2_in3r_ena_", (UInt64)value); }
        }
        
        public TypePowerMgmt2In3l PowerMgmt2IN3LENA
        {
            get { return (TypePowerMgmt2In3l)(Byte)__GetValueUInt(8, "value__power_mgmt2_in3l_ena"); }
            set { __SetValueUInt(8, "value__power_mgmt2_in3l_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt2Inr PowerMgmt2INRENA
        {
            get { return (TypePowerMgmt2Inr)(Byte)__GetValueUInt(8, "value__power_mgmt2_inr_ena"); }
            set { __SetValueUInt(8, "value__power_mgmt2_inr_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt2Inl PowerMgmt2INLENA
        {
            get { return (TypePowerMgmt2Inl)(Byte)__GetValueUInt(8, "value__power_mgmt2_inl_ena"); }
            set { __SetValueUInt(8, "value__power_mgmt2_inl_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt2Mixinr PowerMgmt2MIXINRENA
        {
            get { return (TypePowerMgmt2Mixinr)(Byte)__GetValueUInt(8, "value__power_mgmt2_mixinr_ena"); }
            set { __SetValueUInt(8, "value__power_mgmt2_mixinr_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt2Mixinl PowerMgmt2MIXINLENA
        {
            get { return (TypePowerMgmt2Mixinl)(Byte)__GetValueUInt(8, "value__power_mgmt2_mixinl_ena"); }
            set { __SetValueUInt(8, "value__power_mgmt2_mixinl_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt2Out4 PowerMgmt2OUT4ENA
        {
            get { return (TypePowerMgmt2Out4)(Byte)__GetValueUInt(8, "value__power_mgmt2_out4_ena"); }
            set { __SetValueUInt(8, "value__power_mgmt2_out4_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt2Out3 PowerMgmt2OUT3ENA
        {
            get { return (TypePowerMgmt2Out3)(Byte)__GetValueUInt(8, "value__power_mgmt2_out3_ena"); }
            set { __SetValueUInt(8, "value__power_mgmt2_out3_ena", (UInt64)value); }
        }
        
        /// <summary>
        /// Index 8 continues. The MIXOUTR and MIXOUTL keys differ only in their r and l letters.
        /// </summary>
        public TypePowerMgmt2Mixoutr PowerMgmt2MIXOUTRENA
        {
            get { return (TypePowerMgmt2Mixoutr)(Byte)__GetValueUInt(8, "value__power_mgmt2_mixoutr_ena"); }
            set { __SetValueUInt(8, "value__power_mgmt2_mixoutr_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt2Mixoutl PowerMgmt2MIXOUTLENA
        {
            get { return (TypePowerMgmt2Mixoutl)(Byte)__GetValueUInt(8, "value__power_mgmt2_mixoutl_ena"); }
            set { __SetValueUInt(8, "value__power_mgmt2_mixoutl_ena", (UInt64)value); }
        }
        
        /// <summary>
        /// PowerMgmt3 properties pass index 9, and this property's key names a path rather than an
        /// ena field.
        /// </summary>
        public TypePowerMgmt3In3r PowerMgmt3IN3RTOOUT2R
        {
            get { return (TypePowerMgmt3In3r)(Byte)__GetValueUInt(9, "value__power_mgmt3_in3r_to_out2r"); }
            set { __SetValueUInt(9, "value__power_mgmt3_in3r_to_out2r", (UInt64)value); }
        }
        
        public TypePowerMgmt3Out2r PowerMgmt3OUT2RENA
        {
            get { return (TypePowerMgmt3Out2r)(Byte)__GetValueUInt(9, "value__power_mgmt3_out2r_ena"); }
            set { __SetValueUInt(9, "value__power_mgmt3_out2r_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt3Out2l PowerMgmt3OUT2LENA
        {
            get { return (TypePowerMgmt3Out2l)(Byte)__GetValueUInt(9, "value__power_mgmt3_out2l_ena"); }
            set { __SetValueUInt(9, "value__power_mgmt3_out2l_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt3Out1r PowerMgmt3OUT1RENA
        {
            get { return (TypePowerMgmt3Out1r)(Byte)__GetValueUInt(9, "value__power_mgmt3_out1r_ena"); }
            set { __SetValueUInt(9, "value__power_mgmt3_out1r_ena", (UInt64)value); }
        }
        
        /// <summary>
        /// Last index 9 field.
        /// </summary>
        public TypePowerMgmt3Out1l PowerMgmt3OUT1LENA
        {
            get { return (TypePowerMgmt3Out1l)(Byte)__GetValueUInt(9, "value__power_mgmt3_out1l_ena"); }
            set { __SetValueUInt(9, "value__power_mgmt3_out1l_ena", (UInt64)value); }
        }
        
        /// <summary>
        /// PowerMgmt4 properties pass index 10. The key carries a trailing underscore that must be
        /// kept.
        /// </summary>
        public TypePowerMgmt4Sysclk PowerMgmt4SYSCLKENA
        {
            get { return (TypePowerMgmt4Sysclk)(Byte)__GetValueUInt(10, "value__power_mgmt4_sysclk_ena_"); }
            set { __SetValueUInt(10, "value__power_mgmt4_sysclk_ena_", (UInt64)value); }
        }
        
        public TypePowerMgmt4AdcHpf PowerMgmt4ADCHPFENA
        {
            get { return (TypePowerMgmt4AdcHpf)(Byte)__GetValueUInt(10, "value__power_mgmt4_adc_hpf_ena"); }
            set { __SetValueUInt(10, "value__power_mgmt4_adc_hpf_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt4Toclk PowerMgmt4TOCLKENA
        {
            get { return (TypePowerMgmt4Toclk)(Byte)__GetValueUInt(10, "value__power_mgmt4_toclk_ena"); }
            set { __SetValueUInt(10, "value__power_mgmt4_toclk_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt4Dacr PowerMgmt4DACRENA
        {
            get { return (TypePowerMgmt4Dacr)(Byte)__GetValueUInt(10, "value__power_mgmt4_dacr_ena"); }
            set { __SetValueUInt(10, "value__power_mgmt4_dacr_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt4Dacl PowerMgmt4DACLENA
        {
            get { return (TypePowerMgmt4Dacl)(Byte)__GetValueUInt(10, "value__power_mgmt4_dacl_ena"); }
            set { __SetValueUInt(10, "value__power_mgmt4_dacl_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt4Adcr PowerMgmt4ADCRENA
        {
            get { return (TypePowerMgmt4Adcr)(Byte)__GetValueUInt(10, "value__power_mgmt4_adcr_ena"); }
            set { __SetValueUInt(10, "value__power_mgmt4_adcr_ena", (UInt64)value); }
        }
        
        /// <summary>
        /// Last index 10 field.
        /// </summary>
        public TypePowerMgmt4Adcl PowerMgmt4ADCLENA
        {
            get { return (TypePowerMgmt4Adcl)(Byte)__GetValueUInt(10, "value__power_mgmt4_adcl_ena"); }
            set { __SetValueUInt(10, "value__power_mgmt4_adcl_ena", (UInt64)value); }
        }
        
        /// <summary>
        /// PowerMgmt5 properties pass index 11. The key carries a trailing underscore.
        /// </summary>
        public TypePowerMgmt5Codec PowerMgmt5CODECENA
        {
            get { return (TypePowerMgmt5Codec)(Byte)__GetValueUInt(11, "value__power_mgmt5_codec_ena_"); }
            set { __SetValueUInt(11, "value__power_mgmt5_codec_ena_", (UInt64)value); }
        }
        
        /// <summary>
        /// The property name reads TRCTICK and its enum type RtcTick, while the key spells
        /// trc_tick. The key string is what gets passed, and the getter and setter use the same
        /// one.
        /// </summary>
        public TypePowerMgmt5RtcTick PowerMgmt5TRCTICKENA
        {
            get { return (TypePowerMgmt5RtcTick)(Byte)__GetValueUInt(11, "value__power_mgmt5_trc_tick_ena"); }
            set { __SetValueUInt(11, "value__power_mgmt5_trc_tick_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt5Osc32k PowerMgmt5OSC32KENA
        {
            get { return (TypePowerMgmt5Osc32k)(Byte)__GetValueUInt(11, "value__power_mgmt5_osc32k_ena"); }
            set { __SetValueUInt(11, "value__power_mgmt5_osc32k_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt5Chg PowerMgmt5CHGENA
        {
            get { return (TypePowerMgmt5Chg)(Byte)__GetValueUInt(11, "value__power_mgmt5_chg_ena"); }
            set { __SetValueUInt(11, "value__power_mgmt5_chg_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt5SwVrtc PowerMgmt5SWVRTCENA
        {
            get { return (TypePowerMgmt5SwVrtc)(Byte)__GetValueUInt(11, "value__power_mgmt5_sw_vrtc_ena"); }
            set { __SetValueUInt(11, "value__power_mgmt5_sw_vrtc_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt5Auxadc PowerMgmt5AUXADCENA
        {
            get { return (TypePowerMgmt5Auxadc)(Byte)__GetValueUInt(11, "value__power_mgmt5_auxadc_ena"); }
            set { __SetValueUInt(11, "value__power_mgmt5_auxadc_ena", (UInt64)value); }
        }
        
        /// <summary>
        /// The DCMP fields of index 11 are listed from 4 down to 1, each with its own key and enum
        /// type.
        /// </summary>
        public TypePowerMgmt5Dcmp4 PowerMgmt5DCMP4ENA
        {
            get { return (TypePowerMgmt5Dcmp4)(Byte)__GetValueUInt(11, "value__power_mgmt5_dcmp4_ena"); }
            set { __SetValueUInt(11, "value__power_mgmt5_dcmp4_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt5Dcmp3 PowerMgmt5DCMP3ENA
        {
            get { return (TypePowerMgmt5Dcmp3)(Byte)__GetValueUInt(11, "value__power_mgmt5_dcmp3_ena"); }
            set { __SetValueUInt(11, "value__power_mgmt5_dcmp3_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt5Dcmp2 PowerMgmt5DCMP2ENA
        {
            get { return (TypePowerMgmt5Dcmp2)(Byte)__GetValueUInt(11, "value__power_mgmt5_dcmp2_ena"); }
            set { __SetValueUInt(11, "value__power_mgmt5_dcmp2_ena", (UInt64)value); }
        }
        
        public TypePowerMgmt5Dcmp1 PowerMgmt5DCMP1ENA
        {
            get { return (TypePowerMgmt5Dcmp1)(Byte)__GetValueUInt(11, "value__power_mgmt5_dcmp1_ena"); }
            set { __SetValueUInt(11, "value__power_mgmt5_dcmp1_ena", (UInt64)value); }
        }
        
        /// <summary>
        /// PowerMgmt6 properties pass index 12, the highest index used here. The key carries a
        /// trailing underscore.
        /// </summary>
        public TypePowerMgmt6LsEna PowerMgmt6LSENA
        {
            get { return (TypePowerMgmt6LsEna)(Byte)__GetValueUInt(12, "value__power_mgmt6_ls_ena_"); }
            set { __SetValueUInt(12, "value__power_mgmt6_ls_ena_", (UInt64)value); }
        }
        
        public TypePowerMgmt6Ldo4 PowerMgmt6LDO4ENA
        {
            get { return (TypePowerMgmt6Ldo4)(Byte)__GetValueUInt(12, "value__power_mgmt6_ldo4_ena"); }
            set { __SetValueUInt(12, "value__power_mgmt6_ldo4_ena", (UInt64)value); }
        }
        
        /// <summary>
        /// Last property in the class, at index 12, following the same narrow-on-read and
        /// widen-on-write pattern as every enum field above.
        /// </summary>
        public TypePowerMgmt6Ldo3 PowerMgmt6LDO3ENA
        {
            get { return (TypePowerMgmt6Ldo3)(Byte)__GetValueUInt(12, "value__power_mgmt6_ldo3_ena"); }
            set { __SetValueUInt(12, "value__power_mgmt6_ldo3_ena", (UInt64)value); }
        }
    }
}
