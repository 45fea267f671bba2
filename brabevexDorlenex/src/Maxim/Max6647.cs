/*
 * Reads and writes named fields of one I2C device through a layout file that the constructor binds
 * to the device address and hands to a DorlenexMaster. __Init resolves eighteen value groups from
 * that layout into fixed slots. From then on, every property and OneShotOSHT reaches the bus only
 * by slot index plus field id. Getters always make a fresh bus read through the slot's receive
 * message before decoding the field. Setters and OneShotOSHT fill the slot's transmit message and
 * either send it at once or, while AutoFlush is false, mark the slot so that Flush sends it later.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{

    /// <summary>
    /// Driver for one chip at one I2C address. Each register group has its own transmit message and
    /// its own receive message, indexed 0 to 17, and both are built from the "max6647.dorlenex" layout.
    /// The driver must run all bus traffic through these messages, so slot indices must stay in
    /// step with __Init.
    /// </summary>
    public class Max6647
    {
        private brabevex.I2cApi.DotNet.DorlenexMap              m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster           m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress          m_i2c_addr;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[]    m_msgs_tx;
        /// <summary>
        /// Typed as the common base so that a slot could reuse its transmit message as its receive
        /// message when __InitMsgs gets process_call true; every call here passes false, so each
        /// slot has its own receive message.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[]  m_msgs_rx;
        /// <summary>
        /// When true, each setter and OneShotOSHT transfers immediately; when false, writes are
        /// only recorded in m_tx_flush_needed until Flush runs.
        /// </summary>
        private bool                                    m_tx_auto_flush;
        /// <summary>
        /// One pending-write flag per slot, set by __TransferDataTx while auto flush is off and
        /// cleared by Flush only after that slot's transfer returns.
        /// </summary>
        private bool[]                                  m_tx_flush_needed;

         /// <summary>
         /// Enum-typed getters cast the decoded field without any check, so a field value with no
         /// matching member, for example 9 cast to ConversionRateType, still comes back as an enum
         /// value that equals no named member.
         /// </summary>
         public enum EotType: byte                  {  RemoteExternalTemperatureExceedsExternalOVERTFalse         = 0x00,  RemoteExternalTemperatureExceedsExternalOVERTTrue          = 0x01 };
         public enum IotType: byte                  {  LocalInternalTemperatureExceedsInternalOVERTFalse          = 0x00,  LocalInternalTemperatureExceedsInternalOVERTTrue           = 0x01 };
         public enum FaultType: byte                {  DXNAndDXPPinAreEitherShortedOrOpenFalse                    = 0x00,  DXNAndDXPPinAreEitherShortedOrOpenTrue                     = 0x01 };
         public enum RlowType: byte                 {  NoRemoteExternalLowTemperatureAlarm                        = 0x00,  RemoteExternalLowTemperatureAlarm                          = 0x01 };
         public enum RhighType: byte                {  NoRemoteExternalHighTemperatureAlarm                       = 0x00,  RemoteExternalHighTemperatureAlarm                         = 0x01 };
         public enum LlowType: byte                 {  NoLocalInternalLowTemperatureAlarm                         = 0x00,  LocalInternalLowTemperatureAlarm                           = 0x01 };
         public enum LhighType: byte                {  NoLocalInternalHighTemperatureAlarm                        = 0x00,  LocalInternalHighTemperatureAlarm                          = 0x01 };
         public enum BusyType: byte                 {  ADNotBusy                                                  = 0x00,  ADBusy                                                     = 0x01 };
         public enum ConversionRateType: byte       {  ConversionRate00625                                        = 0x00,  ConversionRate0125                                         = 0x01 , ConversionRate025                                      = 0x02 , ConversionRate05                                       = 0x03 , ConversionRate1                                        = 0x04 , ConversionRate2                                        = 0x05 , ConversionRate4                                        = 0x06 , ConversionRate4__1                                     = 0x07 };
         public enum MaskType: byte                 {  AlertInterruptDisable                                      = 0x00,  AlertInterruptEnable                                       = 0x01 };
         public enum RunType: byte                  {  StandByModeNotInitiated                                    = 0x00,  StandByModeInitiated                                       = 0x01 };
         public enum TempExType: byte               {  FractionalTeperature0000                                   = 0x00,  FractionalTeperature0125                                   = 0x01 , FractionalTeperature0250                               = 0x02 , FractionalTeperature0375                               = 0x03 , FractionalTeperature0500                               = 0x04 , FractionalTeperature0625                               = 0x05 , FractionalTeperature0750                               = 0x06 , FractionalTeperature0875                               = 0x07 };
         public enum FaultQueueType: byte           {  FaultQueueLength1                                          = 0x00,  FaultQueueLength2                                          = 0x01 , FaultQueueLength1__1                                   = 0x02 , FaultQueueLength3                                      = 0x03 };

         /// <summary>
         /// The layout is looked up by file name in dorlenex_directory and bound to i2c_addr. __Init
         /// then fails with an exception if any value id used below is missing from that layout.
         /// </summary>
         public Max6647(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
         {
            // The map is filled first because the master below is created from it, and __Init then
            // asks that master for the value groups at this same address.
            m_dorlenex_map  = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6647.dorlenex");

            m_dorlenex_master  = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);

            // Must be assigned before __Init, since __InitMsgs builds every message with this
            // address.
            m_i2c_addr     = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
         }
         /// <summary>
         /// Slot 0 shares one message pair between this property and MaskAlertInterruptMASK. A
         /// value that one setter stores in the transmit message stays there when the other setter
         /// sends it. It is not refreshed by reads, which go through the separate receive message.
         /// </summary>
         public RunType StandByModeControlRUN
         {
            get { return (RunType) __GetValueUInt(0, "value__stand_by_mode_control_run"); }
            set { __SetValueUInt(0, "value__stand_by_mode_control_run", (byte)value); }
         }

         public MaskType MaskAlertInterruptMASK
         {
            get { return (MaskType) __GetValueUInt(0, "value__mask_alert_interrupt_mask"); }
            set { __SetValueUInt(0, "value__mask_alert_interrupt_mask", (byte)value); }
         }

         /// <summary>
         /// Every status property below reads slot 1 again, so reading several of them costs one
         /// transfer each, and the bits can come from different moments.
         /// </summary>
         public IotType InternalOVERTExceedingIOT
         {
            get { return (IotType) __GetValueUInt(1, "value__internal_overt_exceeding_iot"); }
         }

         public EotType ExternalOVERTExceedingIOT
         {
            get { return (EotType) __GetValueUInt(1, "value__external_overt_exceeding_iot"); }
         }

         public FaultType FaultConditionForDXNAndDXPFAULT
         {
            get { return (FaultType) __GetValueUInt(1, "value__fault_condition_for_dxn_and_dxp_fault"); }
         }

         public RlowType RemoteLowTemperatureAlarmRLOW
         {
            get { return (RlowType) __GetValueUInt(1, "value__remote_low_temperature_alarm_rlow"); }
         }

         public RhighType RemoteHighTemperatureAlarmRHIGH
         {
            get { return (RhighType) __GetValueUInt(1, "value__remote_high_temperature_alarm_rhigh"); }
         }

         public LlowType LocalLowTemperatureAlarmLLOW
         {
            get { return (LlowType) __GetValueUInt(1, "value__local_low_temperature_alarm_llow"); }
         }

         public LhighType LocalHighTemperatureAlarmLHIGH
         {
            get { return (LhighType) __GetValueUInt(1, "value__local_high_temperature_alarm_lhigh"); }
         }

         public BusyType BusyFlagBUSY
         {
            get { return (BusyType) __GetValueUInt(1, "value__busy_flag_busy"); }
         }

         public ConversionRateType ConversionRateControl
         {
            get { return (ConversionRateType) __GetValueUInt(2, "value__conversion_rate_control"); }
            set { __SetValueUInt(2, "value__conversion_rate_control", (byte)value); }
         }

         public byte LocalInternalTemperatureRLTS
         {
            get { return (byte) __GetValueUInt(3, "value__local_internal_temperature_rlts"); }
         }

         public byte RemoteExternalTemperatureRRTE
         {
            get { return (byte) __GetValueUInt(4, "value__remote_external_temperature_rrte"); }
         }

         public TempExType RemoteExternalExtendedTemperatureREET
         {
            get { return (TempExType) __GetValueUInt(5, "value__remote_external_extended_temperature_reet"); }
         }

         public TempExType RemoteInternalExtendedTemperatureRIET
         {
            get { return (TempExType) __GetValueUInt(6, "value__remote_internal_extended_temperature_riet"); }
         }

         public FaultQueueType FaultQueueFQx
         {
            get { return (FaultQueueType) __GetValueUInt(7, "value__fault_queue_fqx"); }
            set { __SetValueUInt(7, "value__fault_queue_fqx", (byte)value); }
         }

         /// <summary>
         /// Like the other setters, this only touches slot 8's transmit message. A later get goes
         /// through the receive message and shows the device's value, not the stored one, until the
         /// write has actually been transferred.
         /// </summary>
         public byte LocalInternalALERTHighLimitRLHNWLHO
         {
            get { return (byte) __GetValueUInt(8, "value__local_internal_alert_high_limit_rlhnwlho"); }
            set { __SetValueUInt(8, "value__local_internal_alert_high_limit_rlhnwlho", value); }
         }

         public byte LocalInternalALERTLowLimitRLLIWLLM
         {
            get { return (byte) __GetValueUInt(9, "value__local_internal_alert_low_limit_rlliwllm"); }
            set { __SetValueUInt(9, "value__local_internal_alert_low_limit_rlliwllm", value); }
         }

         public byte RemoteExternalALERTHighLimitRRHIWRHA
         {
            get { return (byte) __GetValueUInt(10, "value__remote_external_alert_high_limit_rrhiwrha"); }
            set { __SetValueUInt(10, "value__remote_external_alert_high_limit_rrhiwrha", value); }
         }

         public byte RemoteExternalALERTLowLimitRRLSWRLN
         {
            get { return (byte) __GetValueUInt(11, "value__remote_external_alert_low_limit_rrlswrln"); }
            set { __SetValueUInt(11, "value__remote_external_alert_low_limit_rrlswrln", value); }
         }

         public byte RemoteExternalOVERTLimitRWOE
         {
            get { return (byte) __GetValueUInt(12, "value__remote_external_overt_limit_rwoe"); }
            set { __SetValueUInt(12, "value__remote_external_overt_limit_rwoe", value); }
         }

         public byte LocalInternalOVERTLimitRWOI
         {
            get { return (byte) __GetValueUInt(13, "value__local_internal_overt_limit_rwoi"); }
            set { __SetValueUInt(13, "value__local_internal_overt_limit_rwoi", value); }
         }

         public byte OvertemperatureHysteresisHYS
         {
            get { return (byte) __GetValueUInt(14, "value__overtemperature_hysteresis_hys"); }
            set { __SetValueUInt(14, "value__overtemperature_hysteresis_hys", value); }
         }

         public byte ManufactureID
         {
            get { return (byte) __GetValueUInt(15, "value__manufacture_id"); }
         }

         public byte RevisionID
         {
            get { return (byte) __GetValueUInt(16, "value__revision_id"); }
         }

         /// <summary>
         /// Sends slot 17's transmit message, whose content is whatever SetDefaultData put there,
         /// since no setter writes into it; with AutoFlush false it is only marked and goes out at
         /// the next Flush.
         /// </summary>
         public void OneShotOSHT()
         {
             __TriggerValueEmpty(17);
         }
         /// <summary>
         /// Resolves one layout id to a value group and builds both messages of slot idx from it;
         /// process_call true would make the receive slot point at the transmit object itself.
         /// </summary>
         private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
         {
            int i = value_groups.FindIndexById(id);
            // FindIndexById gives -1 when the id is absent, and this aborts construction before
            // any later slot is built.
            if (i == -1) throw new System.Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx]  = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            m_msgs_rx[idx]  = process_call ? m_msgs_tx[idx] : new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
        }
        /// <summary>
        /// The slot numbers here are the indices every property uses. Adding a slot means growing
        /// all three arrays past 18 and adding a matching call. A slot left empty would make the
        /// foreach below throw a NullReferenceException on its null element.
        /// </summary>
        private void __Init()
        {
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            m_msgs_tx     = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[18];
            m_msgs_rx     = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[18];
            m_tx_flush_needed = new bool[18];

            __InitMsgs(value_groups, 0, "value__stand_by_mode_control_run", false);
            __InitMsgs(value_groups, 1, "value__internal_overt_exceeding_iot", false);
            __InitMsgs(value_groups, 2, "value__conversion_rate_control", false);
            __InitMsgs(value_groups, 3, "value__local_internal_temperature_rlts", false);
            __InitMsgs(value_groups, 4, "value__remote_external_temperature_rrte", false);
            __InitMsgs(value_groups, 5, "value__remote_external_extended_temperature_reet", false);
            __InitMsgs(value_groups, 6, "value__remote_internal_extended_temperature_riet", false);
            __InitMsgs(value_groups, 7, "value__fault_queue_fqx", false);
            __InitMsgs(value_groups, 8, "value__local_internal_alert_high_limit_rlhnwlho", false);
            __InitMsgs(value_groups, 9, "value__local_internal_alert_low_limit_rlliwllm", false);
            __InitMsgs(value_groups, 10, "value__remote_external_alert_high_limit_rrhiwrha", false);
            __InitMsgs(value_groups, 11, "value__remote_external_alert_low_limit_rrlswrln", false);
            __InitMsgs(value_groups, 12, "value__remote_external_overt_limit_rwoe", false);
            __InitMsgs(value_groups, 13, "value__local_internal_overt_limit_rwoi", false);
            __InitMsgs(value_groups, 14, "value__overtemperature_hysteresis_hys", false);
            __InitMsgs(value_groups, 15, "value__manufacture_id", false);
            __InitMsgs(value_groups, 16, "value__revision_id", false);
            __InitMsgs(value_groups, 17, "value__one_shot_osht", false);
            // Default data lets a setter on a slot with several fields, such as slot 0, send
            // defined values for the fields it does not write, and it is the payload OneShotOSHT
            // sends.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx) msg.SetDefaultData();
        }
        /// <summary>
        /// Example: with AutoFlush false, setting OvertemperatureHysteresisHYS to 3 and then to 5
        /// only overwrites slot 14's buffer twice and marks it, so Flush later sends a single
        /// transfer holding 5.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                 m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else m_tx_flush_needed[idx] = true;
        }
        /// <summary>
        /// The receive message is transferred first and then decoded by id. Pending writes are not
        /// flushed beforehand, so with AutoFlush false a read can return a value older than one set
        /// earlier.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        private void __TriggerValueEmpty(int idx)
        {
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Walks the slots in index order, so deferred writes reach the bus ordered by slot and not
        /// by call: setting slot 14 and then slot 2 sends slot 2 first.
        /// </summary>
        public void Flush()
         {
            for (int i=0; i<m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after TransferData returns. If a transfer throws,
                    // that slot and every later pending slot stay marked, and the next Flush
                    // retries them.
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            // Turning auto flush on sends everything still pending, and setting it to true when it
            // already is true finds nothing to send. Turning it off sends nothing and only changes
            // how later writes behave.
            set { m_tx_auto_flush = value;  if (m_tx_auto_flush) Flush(); }
        }
    }
}
