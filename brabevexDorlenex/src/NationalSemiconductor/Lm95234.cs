/*
 * Gives typed C# access to the value groups that a "lm95234.dorlenex" definition file describes
 * for one I2C address on a board. The constructor loads the definition into a map and builds a
 * master. __Init then binds 38 numbered slots, each to one value group found by id, and each
 * property names a slot index plus a field id. Getters transfer the slot's rx message and decode
 * one field, and some scale it to a double. Setters write one field into the slot's tx message,
 * then send it at once or, with AutoFlush off, mark it for Flush. The slot numbers in the
 * properties must match the table in __Init.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor  {
  /// <summary>
  /// None of the properties caches a value. Every getter does its own bus transfer, and every
  /// setter sends at once or marks its slot pending.
  /// </summary>
  public class Lm95234 {

    /// <summary>
    /// Holds the directory to search and binds m_i2c_addr to the definition file name; the master
    /// built in the constructor reads through it.
    /// </summary>
    private DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Carries out every transfer. It is created after the map is filled, so the file binding
    /// already exists when __Init asks it for value groups.
    /// </summary>
    private DorlenexMaster m_dorlenex_master;

    private I2cAddress m_i2c_addr;
    /// <summary>
    /// Indexed by slot number 0 to 37, each entry holding the data sent for one value group.
    /// Setters change only the field they name, so the other fields of the group go out as last set
    /// through this class or as the default data from __Init.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Same indices as m_msgs_tx. It is typed as the base message so a slot can hold either a
    /// separate rx message or the tx message itself; every slot set up in __Init gets a separate rx
    /// message.
    /// </summary>
    private DorlenexMasterMessage[]   m_msgs_rx;

    /// <summary>
    /// True from the constructor until AutoFlush is set false; __TransferDataTx uses it to decide
    /// between sending now and deferring.
    /// </summary>
    private bool   m_tx_auto_flush;
    /// <summary>
    /// One pending flag per slot, set by deferred writes and cleared by Flush after the send.
    /// Several deferred writes to one slot collapse into a single transfer of its latest tx data.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// Order matters here: the directory and the file binding go into the map before the master is
    /// built and before __Init reads the value groups. If the definition lacks any id that __Init
    /// expects, the exception comes out of this constructor.
    /// </summary>
    public Lm95234( I2cApi.DotNet.Board board, I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory) {

      m_dorlenex_map = new I2cApi.DotNet.DorlenexMap();
      m_dorlenex_map.DorlenexDirectories.Add( dorlenex_directory );

      m_dorlenex_map.SetDorlenexFile( i2c_addr, "lm95234.dorlenex" );

      m_dorlenex_master  = new I2cApi.DotNet.DorlenexMaster(  board, m_dorlenex_map );
      m_i2c_addr = i2c_addr;

      // Writes start out immediate; set AutoFlush false to batch them and call Flush or set
      // AutoFlush true to send them.
      m_tx_auto_flush = true;

      this.__Init();

    }


    // ################################################################################


    public double LocalTemp {
      get {
        // The raw field counts eighths. A raw 200 gives 200 / 8 = 25.0 and a raw -4 gives -0.5;
        // the division is done in double, so the fraction is kept.
        return (double)__GetValueInt(0, "value__local_temp") / 8; 
      }

    }

    public double RemoteTemp1Signed {
      get {
        // Signed remote fields count thirty-seconds, so a raw 800 gives 25.0 and a raw -16 gives
        // -0.5. Slots 2 to 4 below use the same scale.
        return (double)__GetValueInt(1, "value__remote_temp_1__signed") / 32; 
      }

    }

    public double RemoteTemp2Signed {
      get {
        return (double)__GetValueInt(2, "value__remote_temp_2__signed") / 32; 
      }

    }

    public double RemoteTemp3Signed {
      get {
        return (double)__GetValueInt(3, "value__remote_temp_3__signed") / 32; 
      }

    }

    public double RemoteTemp4Signed {
      get {
        return (double)__GetValueInt(4, "value__remote_temp_4__signed") / 32; 
      }

    }


    public double RemoteTemp1Unsigned {
      get {
        // The unsigned reading of the same channel, from slots 5 to 8, uses the same 1/32 step. A
        // raw 4000 gives 125.0, and no negative result is possible.
        return (double)__GetValueUInt(5, "value__remote_temp_1__unsigned") / 32; 
      }

    }

    public double RemoteTemp2Unsigned {
      get {
        return (double)__GetValueUInt(6, "value__remote_temp_2__unsigned") / 32; 
      }

    }

    public double RemoteTemp3Unsigned {
      get {
        return (double)__GetValueUInt(7, "value__remote_temp_3__unsigned") / 32; 
      }

    }

    public double RemoteTemp4Unsigned {
      get {
        return (double)__GetValueUInt(8, "value__remote_temp_4__unsigned") / 32; 
      }

    }

    
    /// <summary>
    /// Slot 9 holds all four diode model select fields as one group. Each of these four properties
    /// touches only its own field, but a write sends the whole tx message of slot 9, including the
    /// other three fields.
    /// </summary>
    public TypeDiodeModelSelect DiodeModelSelectRemote4TruTherm {
      get {
        // The uint is cast to the enum without a check, so a raw value other than 0 or 1 gives an
        // unnamed enum value rather than an error.
        return (TypeDiodeModelSelect)__GetValueUInt(9, "value__diode_model_select_remote_4_trutherm"); 
      }

      set {
        __SetValueUInt(9, "value__diode_model_select_remote_4_trutherm", (byte)value); 
      }
    }

    public TypeDiodeModelSelect DiodeModelSelectRemote3TruTherm {
      get {
        return (TypeDiodeModelSelect)__GetValueUInt(9, "value__diode_model_select_remote_3_trutherm"); 
      }

      set {
        __SetValueUInt(9, "value__diode_model_select_remote_3_trutherm", (byte)value); 
      }
    }

    public TypeDiodeModelSelect DiodeModelSelectRemote2TruTherm {
      get {
        return (TypeDiodeModelSelect)__GetValueUInt(9, "value__diode_model_select_remote_2_trutherm"); 
      }

      set {
        __SetValueUInt(9, "value__diode_model_select_remote_2_trutherm", (byte)value); 
      }
    }

    public TypeDiodeModelSelect DiodeModelSelectRemote1TruTherm {
      get {
        return (TypeDiodeModelSelect)__GetValueUInt(9, "value__diode_model_select_remote_1_trutherm"); 
      }

      set {
        __SetValueUInt(9, "value__diode_model_select_remote_1_trutherm", (byte)value); 
      }
    }


    public double Remote1Offset {
      get {
        // The field counts halves, so a raw 3 reads as 1.5 and a raw -1 reads as -0.5.
        return (double)__GetValueInt(10, "value__remote_1_offset") / 2; 
      }

      set {
        // Doubles the value and then truncates toward zero. 1.5 is stored as 3, but 1.3 becomes
        // 2.6, then 2, and reads back as 1.0; -1.3 reads back as -1.0.
        __SetValueInt(10, "value__remote_1_offset", (int)(value * 2)); 
      }
    }

    public double Remote2Offset {
      get {
        return (double)__GetValueInt(11, "value__remote_2_offset") / 2; 
      }

      set {
        __SetValueInt(11, "value__remote_2_offset", (int)(value * 2)); 
      }
    }

    public double Remote3Offset {
      get {
        return (double)__GetValueInt(12, "value__remote_3_offset") / 2; 
      }

      set {
        __SetValueInt(12, "value__remote_3_offset", (int)(value * 2)); 
      }
    }

    public double Remote4Offset {
      get {
        return (double)__GetValueInt(13, "value__remote_4_offset") / 2; 
      }

      set {
        __SetValueInt(13, "value__remote_4_offset", (int)(value * 2)); 
      }
    }

    
    /// <summary>
    /// Slot 14 groups the standby field with the two fault queue fields, so setting any one of
    /// these three sends all three from the tx message of slot 14.
    /// </summary>
    public TypeConfigurationStby ConfigurationStandby {
      get {
        return (TypeConfigurationStby)__GetValueUInt(14, "value__configuration_standby"); 
      }

      set {
        __SetValueUInt(14, "value__configuration_standby", (byte)value); 
      }
    }

    public TypeConfigurationFaultQueue ConfigurationFaultQueueRemote4 {
      get {
        return (TypeConfigurationFaultQueue)__GetValueUInt(14, "value__configuration_fault_queue_remote_4"); 
      }

      set {
        __SetValueUInt(14, "value__configuration_fault_queue_remote_4", (byte)value); 
      }
    }

    public TypeConfigurationFaultQueue ConfigurationFaultQueueRemote3 {
      get {
        return (TypeConfigurationFaultQueue)__GetValueUInt(14, "value__configuration_fault_queue_remote_3"); 
      }

      set {
        __SetValueUInt(14, "value__configuration_fault_queue_remote_3", (byte)value); 
      }
    }

    /// <summary>
    /// Slot 15 holds only this field; the enum's four members match raw values 0 to 3.
    /// </summary>
    public TypeConversionRate ConversionRate {
      get {
        return (TypeConversionRate)__GetValueUInt(15, "value__conversion_rate"); 
      }

      set {
        __SetValueUInt(15, "value__conversion_rate", (byte)value); 
      }
    }


    /// <summary>
    /// Slot 16 groups the five channel enable fields, so enabling one channel also sends the
    /// current tx values of the other four.
    /// </summary>
    public TypeChannelConversionEnable ChannelConversionEnableRemote4 {
      get {
        return (TypeChannelConversionEnable)__GetValueUInt(16, "value__channel_conversion_enable_remote_4"); 
      }

      set {
        __SetValueUInt(16, "value__channel_conversion_enable_remote_4", (byte)value); 
      }
    }

    public TypeChannelConversionEnable ChannelConversionEnableRemote3 {
      get {
        return (TypeChannelConversionEnable)__GetValueUInt(16, "value__channel_conversion_enable_remote_3"); 
      }

      set {
        __SetValueUInt(16, "value__channel_conversion_enable_remote_3", (byte)value); 
      }
    }

    public TypeChannelConversionEnable ChannelConversionEnableRemote2 {
      get {
        return (TypeChannelConversionEnable)__GetValueUInt(16, "value__channel_conversion_enable_remote_2"); 
      }

      set {
        __SetValueUInt(16, "value__channel_conversion_enable_remote_2", (byte)value); 
      }
    }

    public TypeChannelConversionEnable ChannelConversionEnableRemote1 {
      get {
        return (TypeChannelConversionEnable)__GetValueUInt(16, "value__channel_conversion_enable_remote_1"); 
      }

      set {
        __SetValueUInt(16, "value__channel_conversion_enable_remote_1", (byte)value); 
      }
    }

    public TypeChannelConversionEnable ChannelConversionEnableLocal {
      get {
        return (TypeChannelConversionEnable)__GetValueUInt(16, "value__channel_conversion_enable_local"); 
      }

      set {
        __SetValueUInt(16, "value__channel_conversion_enable_local", (byte)value); 
      }
    }


    /// <summary>
    /// Slot 17 groups both filter settings; a write to one also sends the other as held in the tx
    /// message.
    /// </summary>
    public TypeFilterSetting FilterSettingRemote2 {
      get {
        return (TypeFilterSetting)__GetValueUInt(17, "value__filter_setting_remote_2"); 
      }

      set {
        __SetValueUInt(17, "value__filter_setting_remote_2", (byte)value); 
      }
    }

    public TypeFilterSetting FilterSettingRemote1 {
      get {
        return (TypeFilterSetting)__GetValueUInt(17, "value__filter_setting_remote_1"); 
      }

      set {
        __SetValueUInt(17, "value__filter_setting_remote_1", (byte)value); 
      }
    }


    /// <summary>
    /// Sends the tx message of slot 18 without changing any field, so its default data goes out.
    /// With AutoFlush off, the slot is only marked and goes out on the next Flush.
    /// </summary>
    public void Method_1Shot() {
      __TriggerValueEmpty(18); 
    }


    /// <summary>
    /// These are read-only fields of slot 19. Each getter does its own transfer, so reading two of
    /// these flags one after another takes two bus reads that may reflect different moments.
    /// </summary>
    public TypeCommonStatusBusy CommonStatusBusy {
      get {
        return (TypeCommonStatusBusy)__GetValueUInt(19, "value__common_status_busy"); 
      }

    }

    public TypeCommonStatusNr CommonStatusNR {
      get {
        return (TypeCommonStatusNr)__GetValueUInt(19, "value__common_status_nr"); 
      }

    }

    public TypeCommonStatusSr CommonStatusStatusRegister4Flag {
      get {
        return (TypeCommonStatusSr)__GetValueUInt(19, "value__common_status_status_register_4_flag"); 
      }

    }

    public TypeCommonStatusSr CommonStatusStatusRegister3Flag {
      get {
        return (TypeCommonStatusSr)__GetValueUInt(19, "value__common_status_status_register_3_flag"); 
      }

    }

    public TypeCommonStatusSr CommonStatusStatusRegister2Flag {
      get {
        return (TypeCommonStatusSr)__GetValueUInt(19, "value__common_status_status_register_2_flag"); 
      }

    }

    public TypeCommonStatusSr CommonStatusStatusRegister1Flag {
      get {
        return (TypeCommonStatusSr)__GetValueUInt(19, "value__common_status_status_register_1_flag"); 
      }

    }


    /// <summary>
    /// Slot 20 carries the eight open and short fault flags; like the other status reads, each
    /// property access is a fresh transfer.
    /// </summary>
    public TypeStatusFault StatusRemote4DiodeOpenFault {
      get {
        return (TypeStatusFault)__GetValueUInt(20, "value__status_remote_4_diode_open_fault"); 
      }

    }

    public TypeStatusFault StatusRemote4DiodeShortFault {
      get {
        return (TypeStatusFault)__GetValueUInt(20, "value__status_remote_4_diode_short_fault"); 
      }

    }

    public TypeStatusFault StatusRemote3DiodeOpenFault {
      get {
        return (TypeStatusFault)__GetValueUInt(20, "value__status_remote_3_diode_open_fault"); 
      }

    }

    public TypeStatusFault StatusRemote3DiodeShortFault {
      get {
        return (TypeStatusFault)__GetValueUInt(20, "value__status_remote_3_diode_short_fault"); 
      }

    }

    public TypeStatusFault StatusRemote2DiodeOpenFault {
      get {
        return (TypeStatusFault)__GetValueUInt(20, "value__status_remote_2_diode_open_fault"); 
      }

    }

    public TypeStatusFault StatusRemote2DiodeShortFault {
      get {
        return (TypeStatusFault)__GetValueUInt(20, "value__status_remote_2_diode_short_fault"); 
      }

    }

    public TypeStatusFault StatusRemote1DiodeOpenFault {
      get {
        return (TypeStatusFault)__GetValueUInt(20, "value__status_remote_1_diode_open_fault"); 
      }

    }

    public TypeStatusFault StatusRemote1DiodeShortFault {
      get {
        return (TypeStatusFault)__GetValueUInt(20, "value__status_remote_1_diode_short_fault"); 
      }

    }


    /// <summary>
    /// Slots 21, 22 and 23 each group one TCRIT level across the four remote channels and the local
    /// one.
    /// </summary>
    public TypeStatusTcrit StatusTCRIT1Remote4 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(21, "value__status_tcrit1_remote_4"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT1Remote3 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(21, "value__status_tcrit1_remote_3"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT1Remote2 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(21, "value__status_tcrit1_remote_2"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT1Remote1 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(21, "value__status_tcrit1_remote_1"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT1Local {
      get {
        return (TypeStatusTcrit)__GetValueUInt(21, "value__status_tcrit1_local"); 
      }

    }


    public TypeStatusTcrit StatusTCRIT2Remote4 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(22, "value__status_tcrit2_remote_4"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT2Remote3 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(22, "value__status_tcrit2_remote_3"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT2Remote2 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(22, "value__status_tcrit2_remote_2"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT2Remote1 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(22, "value__status_tcrit2_remote_1"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT2Local {
      get {
        return (TypeStatusTcrit)__GetValueUInt(22, "value__status_tcrit2_local"); 
      }

    }


    public TypeStatusTcrit StatusTCRIT3Remote4 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(23, "value__status_tcrit3_remote_4"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT3Remote3 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(23, "value__status_tcrit3_remote_3"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT3Remote2 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(23, "value__status_tcrit3_remote_2"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT3Remote1 {
      get {
        return (TypeStatusTcrit)__GetValueUInt(23, "value__status_tcrit3_remote_1"); 
      }

    }

    public TypeStatusTcrit StatusTCRIT3Local {
      get {
        return (TypeStatusTcrit)__GetValueUInt(23, "value__status_tcrit3_local"); 
      }

    }


    /// <summary>
    /// Slot 24 groups the four diode model status fields and has no setters.
    /// </summary>
    public TypeDiodeModelStatus DiodeModelStatusRemote4 {
      get {
        return (TypeDiodeModelStatus)__GetValueUInt(24, "value__diode_model_status_remote_4"); 
      }

    }

    public TypeDiodeModelStatus DiodeModelStatusRemote3 {
      get {
        return (TypeDiodeModelStatus)__GetValueUInt(24, "value__diode_model_status_remote_3"); 
      }

    }

    public TypeDiodeModelStatus DiodeModelStatusRemote2 {
      get {
        return (TypeDiodeModelStatus)__GetValueUInt(24, "value__diode_model_status_remote_2"); 
      }

    }

    public TypeDiodeModelStatus DiodeModelStatusRemote1 {
      get {
        return (TypeDiodeModelStatus)__GetValueUInt(24, "value__diode_model_status_remote_1"); 
      }

    }


    /// <summary>
    /// Slots 25 to 27 each group the five mask fields of one TCRIT level, and any mask write sends
    /// all five.
    /// </summary>
    public TypeMask TCRIT1MaskRemote4 {
      get {
        return (TypeMask)__GetValueUInt(25, "value__tcrit1_mask_remote_4"); 
      }

      set {
        __SetValueUInt(25, "value__tcrit1_mask_remote_4", (byte)value); 
      }
    }

    public TypeMask TCRIT1MaskRemote3 {
      get {
        return (TypeMask)__GetValueUInt(25, "value__tcrit1_mask_remote_3"); 
      }

      set {
        __SetValueUInt(25, "value__tcrit1_mask_remote_3", (byte)value); 
      }
    }

    public TypeMask TCRIT1MaskRemote2 {
      get {
        return (TypeMask)__GetValueUInt(25, "value__tcrit1_mask_remote_2"); 
      }

      set {
        __SetValueUInt(25, "value__tcrit1_mask_remote_2", (byte)value); 
      }
    }

    public TypeMask TCRIT1MaskRemote1 {
      get {
        return (TypeMask)__GetValueUInt(25, "value__tcrit1_mask_remote_1"); 
      }

      set {
        __SetValueUInt(25, "value__tcrit1_mask_remote_1", (byte)value); 
      }
    }

    public TypeMask TCRIT1MaskLocal {
      get {
        return (TypeMask)__GetValueUInt(25, "value__tcrit1_mask_local"); 
      }

      set {
        __SetValueUInt(25, "value__tcrit1_mask_local", (byte)value); 
      }
    }


    public TypeMask TCRIT2MaskRemote4 {
      get {
        return (TypeMask)__GetValueUInt(26, "value__tcrit2_mask_remote_4"); 
      }

      set {
        __SetValueUInt(26, "value__tcrit2_mask_remote_4", (byte)value); 
      }
    }

    public TypeMask TCRIT2MaskRemote3 {
      get {
        return (TypeMask)__GetValueUInt(26, "value__tcrit2_mask_remote_3"); 
      }

      set {
        __SetValueUInt(26, "value__tcrit2_mask_remote_3", (byte)value); 
      }
    }

    public TypeMask TCRIT2MaskRemote2 {
      get {
        return (TypeMask)__GetValueUInt(26, "value__tcrit2_mask_remote_2"); 
      }

      set {
        __SetValueUInt(26, "value__tcrit2_mask_remote_2", (byte)value); 
      }
    }

    public TypeMask TCRIT2MaskRemote1 {
      get {
        return (TypeMask)__GetValueUInt(26, "value__tcrit2_mask_remote_1"); 
      }

      set {
        __SetValueUInt(26, "value__tcrit2_mask_remote_1", (byte)value); 
      }
    }

    public TypeMask TCRIT2MaskLocal {
      get {
        return (TypeMask)__GetValueUInt(26, "value__tcrit2_mask_local"); 
      }

      set {
        __SetValueUInt(26, "value__tcrit2_mask_local", (byte)value); 
      }
    }


    public TypeMask TCRIT3MaskRemote4 {
      get {
        return (TypeMask)__GetValueUInt(27, "value__tcrit3_mask_remote_4"); 
      }

      set {
        __SetValueUInt(27, "value__tcrit3_mask_remote_4", (byte)value); 
      }
    }

    public TypeMask TCRIT3MaskRemote3 {
      get {
        return (TypeMask)__GetValueUInt(27, "value__tcrit3_mask_remote_3"); 
      }

      set {
        __SetValueUInt(27, "value__tcrit3_mask_remote_3", (byte)value); 
      }
    }

    public TypeMask TCRIT3MaskRemote2 {
      get {
        return (TypeMask)__GetValueUInt(27, "value__tcrit3_mask_remote_2"); 
      }

      set {
        __SetValueUInt(27, "value__tcrit3_mask_remote_2", (byte)value); 
      }
    }

    public TypeMask TCRIT3MaskRemote1 {
      get {
        return (TypeMask)__GetValueUInt(27, "value__tcrit3_mask_remote_1"); 
      }

      set {
        __SetValueUInt(27, "value__tcrit3_mask_remote_1", (byte)value); 
      }
    }

    public TypeMask TCRIT3MaskLocal {
      get {
        return (TypeMask)__GetValueUInt(27, "value__tcrit3_mask_local"); 
      }

      set {
        __SetValueUInt(27, "value__tcrit3_mask_local", (byte)value); 
      }
    }


    /// <summary>
    /// The byte cast keeps only the low 8 bits of the raw value. The setter widens the byte to
    /// uint, so values 0 to 255 round-trip unscaled, unlike the temperature and offset properties.
    /// </summary>
    public byte LocalTCRITLimit {
      get {
        return (byte)__GetValueUInt(28, "value__local_tcrit_limit"); 
      }

      set {
        __SetValueUInt(28, "value__local_tcrit_limit", value); 
      }
    }


    public byte Remote1TCRIT1Limit {
      get {
        return (byte)__GetValueUInt(29, "value__remote_1_tcrit1_limit"); 
      }

      set {
        __SetValueUInt(29, "value__remote_1_tcrit1_limit", value); 
      }
    }


    public byte Remote2TCRIT1Limit {
      get {
        return (byte)__GetValueUInt(30, "value__remote_2_tcrit1_limit"); 
      }

      set {
        __SetValueUInt(30, "value__remote_2_tcrit1_limit", value); 
      }
    }


    public byte Remote3TCRITLimit {
      get {
        return (byte)__GetValueUInt(31, "value__remote_3_tcrit_limit"); 
      }

      set {
        __SetValueUInt(31, "value__remote_3_tcrit_limit", value); 
      }
    }


    public byte Remote4TCRITLimit {
      get {
        return (byte)__GetValueUInt(32, "value__remote_4_tcrit_limit"); 
      }

      set {
        __SetValueUInt(32, "value__remote_4_tcrit_limit", value); 
      }
    }


    public byte Remote1TCRIT2AndTCRIT3Limit {
      get {
        return (byte)__GetValueUInt(33, "value__remote_1_tcrit2_and_tcrit3_limit"); 
      }

      set {
        __SetValueUInt(33, "value__remote_1_tcrit2_and_tcrit3_limit", value); 
      }
    }


    public byte Remote2TCRIT2AndTCRIT3Limit {
      get {
        return (byte)__GetValueUInt(34, "value__remote_2_tcrit2_and_tcrit3_limit"); 
      }

      set {
        __SetValueUInt(34, "value__remote_2_tcrit2_and_tcrit3_limit", value); 
      }
    }


    public byte CommonTCRITHysteresis {
      get {
        return (byte)__GetValueUInt(35, "value__common_tcrit_hysteresis"); 
      }

      set {
        __SetValueUInt(35, "value__common_tcrit_hysteresis", value); 
      }
    }


    /// <summary>
    /// Read-only with no setter, so the tx message of this slot is never flagged or sent.
    /// </summary>
    public byte ManufacturerID {
      get {
        return (byte)__GetValueUInt(36, "value__manufacturer_id"); 
      }

    }


    public byte RevisionID {
      get {
        return (byte)__GetValueUInt(37, "value__revision_id"); 
      }

    }



    // ################################################################################


    public enum TypeChannelConversionEnable : byte {
      /// <summary>
      /// Member values equal the raw field values. The byte underlying type matches the (byte)
      /// casts in the setters, which send any cast value without checks.
      /// </summary>
      Disabled  = 0,
      Enabled   = 1,
    };

    public enum TypeCommonStatusBusy : byte {
      NotBusy  = 0,
      Busy     = 1,
    };

    public enum TypeCommonStatusNr : byte {
      Ready     = 0,
      NotReady  = 1,
    };

    public enum TypeCommonStatusSr : byte {
      AllBitsAreCleared  = 0,
      AtLeastOneBitSet   = 1,
    };

    public enum TypeConfigurationFaultQueue : byte {
      Disabled  = 0,
      Enabled   = 1,
    };

    public enum TypeConfigurationStby : byte {
      ActiveConverting  = 0,
      Standby           = 1,
    };

    public enum TypeConversionRate : byte {
      /// <summary>
      /// Raw values 0 to 3 map to these four members in order.
      /// </summary>
      Continuous30MsTo143Ms   = 0,
      Value_0364S             = 1,
      Value_1S                = 2,
      Value_25S               = 3,
    };

    public enum TypeDiodeModelSelect : byte {
      Disabled  = 0,
      Enabled   = 1,
    };

    public enum TypeDiodeModelStatus : byte {
      ProperOperation            = 0,
      TruThermOnAnd3904Connected = 1,
    };

    public enum TypeFilterSetting : byte {
      /// <summary>
      /// Members follow raw values 0 to 3, with 2 named Reserved; the setters pass any member
      /// through unchecked.
      /// </summary>
      DisableAllDigitalFiltering  = 0,
      EnableBasicFilter           = 1,
      Reserved                    = 2,
      EnableEnhancedFilter        = 3,
    };

    public enum TypeMask : byte {
      /// <summary>
      /// Polarity: raw 0 is PinTriggered and raw 1 is PinNotTriggered.
      /// </summary>
      PinTriggered     = 0,
      PinNotTriggered  = 1,
    };

    public enum TypeStatusFault : byte {
      NoFault  = 0,
      Fault    = 1,
    };

    public enum TypeStatusTcrit : byte {
      TTCRITTCRITHYSTERESIS  = 0,
      TTCRIT                 = 1,
    };




    /// <summary>
    /// Binds slot idx to the value group with the given id, and an index of -1 from the lookup
    /// throws. With process_call false the slot gets its own rx message; with true the rx entry is
    /// the same object as the tx entry, so reads and writes would share it.
    /// </summary>
    void __InitMsgs( I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups , int idx, String id, bool process_call ) {

      int found_index = value_groups.FindIndexById( id );
      if( found_index == -1 ) {
        throw new Exception( "This class has been created using an other version of the DORLENEX file." );
      }

      m_msgs_tx[idx ]  = new DorlenexMasterMessageTx( m_i2c_addr, value_groups[ found_index ] );

      if( process_call == false ) {
        m_msgs_rx[idx ]  = new DorlenexMasterMessageRx( m_i2c_addr, value_groups[ found_index ] );
      } else {
        m_msgs_rx[idx ]  = m_msgs_tx[idx ];
      }
    }




    /// <summary>
    /// Fills the slot table. Each group is found by the id of one of its fields, for example slot 9
    /// by the remote 4 diode field, though properties also read the remote 1 to 3 fields from that
    /// same group.
    /// </summary>
    void __Init() {

      I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups( m_i2c_addr );

      // The size 38 must match the number of __InitMsgs calls below. An entry left unfilled would
      // be null, and the SetDefaultData loop would fail on it.
      m_msgs_tx        = new DorlenexMasterMessageTx[38];
      m_msgs_rx        = new DorlenexMasterMessage  [38];
      m_tx_flush_needed = new bool             [38];

      __InitMsgs( value_groups,  0, "value__local_temp"                        , false);
      __InitMsgs( value_groups,  1, "value__remote_temp_1__signed"             , false);
      __InitMsgs( value_groups,  2, "value__remote_temp_2__signed"             , false);
      __InitMsgs( value_groups,  3, "value__remote_temp_3__signed"             , false);
      __InitMsgs( value_groups,  4, "value__remote_temp_4__signed"             , false);
      __InitMsgs( value_groups,  5, "value__remote_temp_1__unsigned"           , false);
      __InitMsgs( value_groups,  6, "value__remote_temp_2__unsigned"           , false);
      __InitMsgs( value_groups,  7, "value__remote_temp_3__unsigned"           , false);
      __InitMsgs( value_groups,  8, "value__remote_temp_4__unsigned"           , false);
      __InitMsgs( value_groups,  9, "value__diode_model_select_remote_4_trutherm" , false);
      __InitMsgs( value_groups, 10, "value__remote_1_offset"                   , false);
      __InitMsgs( value_groups, 11, "value__remote_2_offset"                   , false);
      __InitMsgs( value_groups, 12, "value__remote_3_offset"                   , false);
      __InitMsgs( value_groups, 13, "value__remote_4_offset"                   , false);
      __InitMsgs( value_groups, 14, "value__configuration_standby"             , false);
      __InitMsgs( value_groups, 15, "value__conversion_rate"                   , false);
      __InitMsgs( value_groups, 16, "value__channel_conversion_enable_remote_4" , false);
      __InitMsgs( value_groups, 17, "value__filter_setting_remote_2"           , false);
      __InitMsgs( value_groups, 18, "value__1shot"                             , false);
      __InitMsgs( value_groups, 19, "value__common_status_busy"                , false);
      __InitMsgs( value_groups, 20, "value__status_remote_4_diode_open_fault"  , false);
      __InitMsgs( value_groups, 21, "value__status_tcrit1_remote_4"            , false);
      __InitMsgs( value_groups, 22, "value__status_tcrit2_remote_4"            , false);
      __InitMsgs( value_groups, 23, "value__status_tcrit3_remote_4"            , false);
      __InitMsgs( value_groups, 24, "value__diode_model_status_remote_4"       , false);
      __InitMsgs( value_groups, 25, "value__tcrit1_mask_remote_4"              , false);
      __InitMsgs( value_groups, 26, "value__tcrit2_mask_remote_4"              , false);
      __InitMsgs( value_groups, 27, "value__tcrit3_mask_remote_4"              , false);
      __InitMsgs( value_groups, 28, "value__local_tcrit_limit"                 , false);
      __InitMsgs( value_groups, 29, "value__remote_1_tcrit1_limit"             , false);
      __InitMsgs( value_groups, 30, "value__remote_2_tcrit1_limit"             , false);
      __InitMsgs( value_groups, 31, "value__remote_3_tcrit_limit"              , false);
      __InitMsgs( value_groups, 32, "value__remote_4_tcrit_limit"              , false);
      __InitMsgs( value_groups, 33, "value__remote_1_tcrit2_and_tcrit3_limit"  , false);
      __InitMsgs( value_groups, 34, "value__remote_2_tcrit2_and_tcrit3_limit"  , false);
      __InitMsgs( value_groups, 35, "value__common_tcrit_hysteresis"           , false);
      __InitMsgs( value_groups, 36, "value__manufacturer_id"                   , false);
      __InitMsgs( value_groups, 37, "value__revision_id"                       , false);



      // Runs only after every slot exists, giving each tx message the content that later
      // single-field writes start from.
      foreach( DorlenexMasterMessageTx msg_tx in  m_msgs_tx ) {
        msg_tx.SetDefaultData();
      }
    }






    


    /// <summary>
    /// The single place where a write is either sent now or left pending for Flush.
    /// </summary>
    private void __TransferDataTx( int idx ) {

      if( m_tx_auto_flush == true ) {
        m_dorlenex_master.TransferData( m_msgs_tx[ idx ] );
      } else {
        m_tx_flush_needed[ idx ] = true;
      }
    }






    /// <summary>
    /// Transfers at once, whatever AutoFlush and the pending flags say. A read after a deferred
    /// write therefore returns the device's present value, not the value still waiting in the tx
    /// message.
    /// </summary>
    private uint __GetValueUInt( int idx, System.String id ) 
     {
      m_dorlenex_master.TransferData( m_msgs_rx[idx] );


      // Decodes just the named field from the group data just read.
      return m_msgs_rx[idx].get_DataAsUInt( id );

    }

    /// <summary>
    /// Changes one field in the slot's tx message, then sends or defers the whole message.
    /// </summary>
    private void __SetValueUInt( int idx, System.String id, uint value ) 
     {
      m_msgs_tx[idx].set_DataAsUInt(  id, value );
      __TransferDataTx( idx );
    }

    /// <summary>
    /// Signed counterpart of __GetValueUInt; get_DataAsInt does the sign decoding, and the callers
    /// scale the result.
    /// </summary>
    private int __GetValueInt( int idx, System.String id )
     {
      m_dorlenex_master.TransferData( m_msgs_rx[idx] );


      return m_msgs_rx[idx].get_DataAsInt( id );

    }

    private void __SetValueInt( int idx, System.String id, int value )
     {
      m_msgs_tx[idx].set_DataAsInt(  id, value );
      __TransferDataTx( idx );
    }

    /// <summary>
    /// Sends the slot unchanged, for slots that carry a command rather than a value.
    /// </summary>
    private void __TriggerValueEmpty(int idx )
     {
      __TransferDataTx( idx );
    }





    /// <summary>
    /// Walks the slots in index order, so pending writes reach the device by ascending slot number,
    /// not in the order they were made. A flag is cleared only after TransferData returns; if it
    /// throws, that slot stays pending and the later slots are not sent.
    /// </summary>
    public void Flush() {

      for( int idx = 0; idx < m_tx_flush_needed.Length; idx++ ) {

        if( m_tx_flush_needed[ idx ] == true ) {
          m_dorlenex_master.TransferData( m_msgs_tx[ idx ] );
          m_tx_flush_needed[ idx ] = false;
        }
      }
    }

    public bool AutoFlush {
      get {
        return m_tx_auto_flush;
       }

      // The field is set before Flush runs. If Flush throws, AutoFlush stays true while some slots
      // are still pending, and the next Flush or true assignment sends them. Setting false changes
      // only the field.
      set {
        m_tx_auto_flush = value;
        if( m_tx_auto_flush == true ) {
          this.Flush();
        }
      }
    }


  }
}
