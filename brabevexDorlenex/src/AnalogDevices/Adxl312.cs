/*
 * Drives an accelerometer at one I2C address through a DorlenexMaster and exposes each device
 * field as a property that reads or writes one of 19 message slots. The constructor builds a
 * DorlenexMap that points at one description file and creates the master from it. __Init then
 * looks up one value group per slot and creates a tx and an rx message for each. Getters transfer
 * the slot's rx message and pull one named field out of it. Setters put one named field into the
 * slot's tx message, then either send it at once or mark it for Flush, depending on AutoFlush.
 * Several properties share one slot, and so share one message.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// Each instance builds its own map and master, so two instances on the same board each create
    /// a separate DorlenexMaster.
    /// </summary>
    public class Adxl312
    {
        /// <summary>
        /// Registers the file name for i2c_addr in a new map whose only search directory is
        /// dorlenex_directory, then builds the master from that map. m_i2c_addr must be set before
        /// __Init, because __InitMsgs passes it to every message. Writes start in auto-flush mode,
        /// so each setter sends at once until AutoFlush is set to false. If the file lacks any
        /// expected value group, __Init throws and construction fails.
        /// </summary>
        public Adxl312(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // init dorlenex map/master
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adxl312.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;

            // init TransferData auto flush
            m_tx_auto_flush = true;

            // perform init
            __Init();
        }
    
        /// <summary>
        /// In each enum, the numeric values are the raw field codes that setters pass through
        /// __SetValueUInt and that getters cast back. The cast is unchecked, so a getter can return
        /// a number with no named member if the device reports one.
        /// </summary>
        public enum TypeActInactCtlActAcDc : byte
        {
            DetectActivityOfDCCoupledOperation = 0,
            DetectActivityOfACCoupledOperation = 1,
        }
        public enum TypeActInactCtlActX : byte
        {
            DisableXAxisActivityDetection = 0,
            EnableXAxisActivityDetection = 1,
        }
        public enum TypeActInactCtlActY : byte
        {
            DisableYAxisActivityDetection = 0,
            EnableYAxisActivityDetection = 1,
        }
        public enum TypeActInactCtlActZ : byte
        {
            DisableZAxisActivityDetection = 0,
            EnableZAxisActivityDetection = 1,
        }
        public enum TypeActInactCtlInactAcDc : byte
        {
            DetectInactivityOfDCCoupledOperation = 0,
            DetectInactivityOfACCoupledOperation = 1,
        }
        public enum TypeActInactCtlInactX : byte
        {
            DisableXAxisInactivityDetection = 0,
            EnableXAxisInactivityDetection = 1,
        }
        public enum TypeActInactCtlInactY : byte
        {
            DisableYAxisInactivityDetection = 0,
            EnableYAxisInactivityDetection = 1,
        }
        public enum TypeActInactCtlInactZ : byte
        {
            DisableZAxisInactivityDetection = 0,
            EnableZAxisInactivityDetection = 1,
        }
        public enum TypeBwRateLowPower : byte
        {
            NormalOperation = 0,
            ReducedPowerOperation = 1,
        }
        /// <summary>
        /// Values start at 6 rather than 0 because each member is the raw code written into the
        /// rate field, not an index; Value_100, for instance, writes 10.
        /// </summary>
        public enum TypeBwRateRateBits : byte
        {
            Value_6_25 = 6,
            Value_12_5 = 7,
            Value_25 = 8,
            Value_50 = 9,
            Value_100 = 10,
            Value_200 = 11,
            Value_400 = 12,
            Value_800 = 13,
            Value_1600 = 14,
            Value_3200 = 15,
        }
        public enum TypeDataFormatFullRes : byte
        {
            Value_10BitMode = 0,
            FullResolution = 1,
        }
        public enum TypeDataFormatIntInvert : byte
        {
            SetInterruptsToActiveHigh = 0,
            SetInterruptsToActiveLow = 1,
        }
        public enum TypeDataFormatJustify : byte
        {
            RightJustifiedModeWithSignExtension = 0,
            LeftMSBJustifiedMode = 1,
        }
        /// <summary>
        /// The range codes run 0 to 3 in the order listed, so Value_15g writes 0 and Value_12g
        /// writes 3.
        /// </summary>
        public enum TypeDataFormatRange : byte
        {
            Value_15g = 0,
            Value_3g = 1,
            Value_6g = 2,
            Value_12g = 3,
        }
        public enum TypeDataFormatSelfTest : byte
        {
            DisableTheSelfTestForce = 0,
            EnablesTheSelfTestForce = 1,
        }
        public enum TypeDataFormatSpi : byte
        {
            Value_4WireSPI = 0,
            Value_3WireSPI = 1,
        }
        public enum TypeFifoCtlFifoMode : byte
        {
            BypassFIFOBypassed = 0,
            FIFOCollectUpTo32ValuesInFIFO = 1,
            StreamFIFOHoldsTheLast32DataValues = 2,
            TriggerFIFOHoldsTheLastDataSamplesBeforeTheTriggerEvent = 3,
        }
        public enum TypeFifoCtlTrigger : byte
        {
            SetsTheTriggerEventOfTriggerModeToBeLinkedToINT1 = 0,
            SetsTheTriggerEventOfTriggerModeToBeLinkedToINT2 = 1,
        }
        public enum TypeFifoStatusFifoTrig : byte
        {
            FIFOTriggerEventHasNotOccurred = 0,
            FIFOTriggerEventOccurring = 1,
        }
        public enum TypeIntEnableActivity : byte
        {
            DisableActivityFunctionInterrupts = 0,
            EnableActivityFunctionInterrupts = 1,
        }
        public enum TypeIntEnableDataReady : byte
        {
            DisableDataReadyFunctionInterrupts = 0,
            EnableDataReadyFunctionInterrupts = 1,
        }
        public enum TypeIntEnableInactivity : byte
        {
            DisableInactivityFunctionInterrupts = 0,
            EnableInactivityFunctionInterrupts = 1,
        }
        public enum TypeIntEnableOverrun : byte
        {
            DisableOverrunFunctionInterrupts = 0,
            EnableOverrunFunctionInterrupts = 1,
        }
        public enum TypeIntEnableWatermark : byte
        {
            DisableWatermarkFunctionInterrupts = 0,
            EnableWatermarkFunctionInterrupts = 1,
        }
        public enum TypeIntMapActivity : byte
        {
            SendActivityInterruptToINT1Pin = 0,
            SendActivityInterruptToINT2Pin = 1,
        }
        public enum TypeIntMapDataReady : byte
        {
            SendDataReadyInterruptToINT1Pin = 0,
            SendDataReadyInterruptToINT2Pin = 1,
        }
        public enum TypeIntMapInactivity : byte
        {
            SendInactivityInterruptToINT1Pin = 0,
            SendInactivityInterruptToINT2Pin = 1,
        }
        public enum TypeIntMapOverrun : byte
        {
            SendOverrunInterruptToINT1Pin = 0,
            SendOverrunInterruptToINT2Pin = 1,
        }
        public enum TypeIntMapWatermark : byte
        {
            SendWatermarkInterruptToINT1Pin = 0,
            SendWatermarkInterruptToINT2Pin = 1,
        }
        public enum TypeIntSourceActivity : byte
        {
            ActivityFunctionEventNotOccurred = 0,
            ActivityFunctionHasTriggered = 1,
        }
        public enum TypeIntSourceDataReady : byte
        {
            ActivityFunctionEventNotOccurred = 0,
            ActivityFunctionHasTriggered = 1,
        }
        public enum TypeIntSourceInactivity : byte
        {
            InactivityFunctionEventNotOccurred = 0,
            InactivityFunctionHasTriggered = 1,
        }
        public enum TypeIntSourceOverrun : byte
        {
            ActivityFunctionEventNotOccurred = 0,
            ActivityFunctionHasTriggered = 1,
        }
        public enum TypeIntSourceWatermark : byte
        {
            WatermarkFunctionEventNotOccurred = 0,
            WatermarkFunctionHasTriggered = 1,
        }
        public enum TypePowerCtlAutoSleep : byte
        {
            DisableAutomaticSwitchingToSleepMode = 0,
            SwitchToSleepModeWhenInactivityIsDetected = 1,
        }
        public enum TypePowerCtlLink : byte
        {
            InactivityAndActivityFunctionsAreConcurrent = 0,
            DelaysTheStartOfTheActivityFunctionUntilInactivityIsDetected = 1,
        }
        public enum TypePowerCtlMeasure : byte
        {
            StandbyMode = 0,
            MeasurementMode = 1,
        }
        public enum TypePowerCtlSleep : byte
        {
            NormalOperation = 0,
            SleepMode = 1,
        }
        public enum TypePowerCtlWakeup : byte
        {
            FrequencyReadingInSleepMode8Hz = 0,
            FrequencyReadingInSleepMode4Hz = 1,
            FrequencyReadingInSleepMode2Hz = 2,
            FrequencyReadingInSleepMode1Hz = 3,
        }

        /// <summary>
        /// Read-only, with no setter for slot 0. Each access goes to the device, and the byte cast
        /// keeps only the low 8 bits of the returned value.
        /// </summary>
        public byte DeviceID
        {
            get { return (byte)__GetValueUInt(0, "value__device_id"); }
        }
        /// <summary>
        /// Reads divide the signed raw field by 0.0862069. Writes multiply by it and truncate
        /// toward zero. For example, setting 10.0 gives 0.862069, which the int cast turns into 0,
        /// while a raw value of 5 reads back as about 58.0.
        /// </summary>
        public double OFSX
        {
            get { return __GetValueInt(1, "value__ofsx") / 0.0862069; }
            set { __SetValueInt(1, "value__ofsx", (int)(value * 0.0862069)); }
        }
        /// <summary>
        /// Same scaling and truncation as OFSX, applied to slot 2.
        /// </summary>
        public double OFSY
        {
            get { return __GetValueInt(2, "value__ofsy") / 0.0862069; }
            set { __SetValueInt(2, "value__ofsy", (int)(value * 0.0862069)); }
        }
        /// <summary>
        /// Same scaling and truncation as OFSX, applied to slot 3.
        /// </summary>
        public double OFSZ
        {
            get { return __GetValueInt(3, "value__ofsz") / 0.0862069; }
            set { __SetValueInt(3, "value__ofsz", (int)(value * 0.0862069)); }
        }
        /// <summary>
        /// Unsigned version of the offset scaling, with factor 0.0215517. Setting 100.0 stores
        /// (uint)2.15517, which is 2, and a raw 10 reads back as about 464.0.
        /// </summary>
        public double ThreshAct
        {
            get { return __GetValueUInt(4, "value__thresh_act") / 0.0215517; }
            set { __SetValueUInt(4, "value__thresh_act", (uint)(value * 0.0215517)); }
        }
        /// <summary>
        /// Same factor and truncation as ThreshAct, on its own slot 5.
        /// </summary>
        public double ThreshInact
        {
            get { return __GetValueUInt(5, "value__thresh_inact") / 0.0215517; }
            set { __SetValueUInt(5, "value__thresh_inact", (uint)(value * 0.0215517)); }
        }
        /// <summary>
        /// Byte properties pass the value through unscaled; the getter's byte cast keeps the low 8
        /// bits.
        /// </summary>
        public byte TimeInact
        {
            get { return (byte)__GetValueUInt(6, "value__time_inact"); }
            set { __SetValueUInt(6, "value__time_inact", value); }
        }
        /// <summary>
        /// All eight activity and inactivity control properties use slot 7 and share one tx and one
        /// rx message. Each setter here transfers the slot 7 tx message, which also carries
        /// whatever the other seven fields last held in it, starting from the defaults loaded in
        /// __Init.
        /// </summary>
        public TypeActInactCtlActAcDc ActInactControlACTACDC
        {
            get { return (TypeActInactCtlActAcDc)__GetValueUInt(7, "value__act_inact_control_act_acdc"); }
            set { __SetValueUInt(7, "value__act_inact_control_act_acdc", (uint)value); }
        }
        public TypeActInactCtlActX ActInactControlACTXEN
        {
            get { return (TypeActInactCtlActX)__GetValueUInt(7, "value__act_inact_control_act_x_en"); }
            set { __SetValueUInt(7, "value__act_inact_control_act_x_en", (uint)value); }
        }
        public TypeActInactCtlActY ActInactControlACTYEN
        {
            get { return (TypeActInactCtlActY)__GetValueUInt(7, "value__act_inact_control_act_y_en"); }
            set { __SetValueUInt(7, "value__act_inact_control_act_y_en", (uint)value); }
        }
        public TypeActInactCtlActZ ActInactControlACTZEN
        {
            get { return (TypeActInactCtlActZ)__GetValueUInt(7, "value__act_inact_control_act_z_en"); }
            set { __SetValueUInt(7, "value__act_inact_control_act_z_en", (uint)value); }
        }
        public TypeActInactCtlInactAcDc ActInactControlINACTACDC
        {
            get { return (TypeActInactCtlInactAcDc)__GetValueUInt(7, "value__act_inact_control_inact_acdc"); }
            set { __SetValueUInt(7, "value__act_inact_control_inact_acdc", (uint)value); }
        }
        public TypeActInactCtlInactX ActInactControlINACTXEN
        {
            get { return (TypeActInactCtlInactX)__GetValueUInt(7, "value__act_inact_control_inact_x_en"); }
            set { __SetValueUInt(7, "value__act_inact_control_inact_x_en", (uint)value); }
        }
        public TypeActInactCtlInactY ActInactControlINACTYEN
        {
            get { return (TypeActInactCtlInactY)__GetValueUInt(7, "value__act_inact_control_inact_y_en"); }
            set { __SetValueUInt(7, "value__act_inact_control_inact_y_en", (uint)value); }
        }
        public TypeActInactCtlActZ ActInactControlINACTZEN
        {
            get { return (TypeActInactCtlActZ)__GetValueUInt(7, "value__act_inact_control_inact_z_en"); }
            set { __SetValueUInt(7, "value__act_inact_control_inact_z_en", (uint)value); }
        }
        /// <summary>
        /// The low-power flag and the rate share slot 8, so setting one resends the tx message with
        /// the other's last value.
        /// </summary>
        public TypeBwRateLowPower BWRateLowPower
        {
            get { return (TypeBwRateLowPower)__GetValueUInt(8, "value__bw_rate_low_power"); }
            set { __SetValueUInt(8, "value__bw_rate_low_power", (uint)value); }
        }
        public TypeBwRateRateBits BWRateRate
        {
            get { return (TypeBwRateRateBits)__GetValueUInt(8, "value__bw_rate_rate"); }
            set { __SetValueUInt(8, "value__bw_rate_rate", (uint)value); }
        }
        /// <summary>
        /// Five power-control fields share slot 9. With AutoFlush on, setting three of them in a
        /// row makes three transfers. With it off, Flush sends slot 9 once, carrying all three.
        /// </summary>
        public TypePowerCtlLink PowerCTLLink
        {
            get { return (TypePowerCtlLink)__GetValueUInt(9, "value__power_ctl_link"); }
            set { __SetValueUInt(9, "value__power_ctl_link", (uint)value); }
        }
        public TypePowerCtlAutoSleep PowerCTLAutoSleep
        {
            get { return (TypePowerCtlAutoSleep)__GetValueUInt(9, "value__power_ctl_auto_sleep"); }
            set { __SetValueUInt(9, "value__power_ctl_auto_sleep", (uint)value); }
        }
        public TypePowerCtlMeasure PowerCTLMeasure
        {
            get { return (TypePowerCtlMeasure)__GetValueUInt(9, "value__power_ctl_measure"); }
            set { __SetValueUInt(9, "value__power_ctl_measure", (uint)value); }
        }
        public TypePowerCtlSleep PowerCTLSleep
        {
            get { return (TypePowerCtlSleep)__GetValueUInt(9, "value__power_ctl_sleep"); }
            set { __SetValueUInt(9, "value__power_ctl_sleep", (uint)value); }
        }
        public TypePowerCtlWakeup PowerCTLWakeUp
        {
            get { return (TypePowerCtlWakeup)__GetValueUInt(9, "value__power_ctl_wake_up"); }
            set { __SetValueUInt(9, "value__power_ctl_wake_up", (uint)value); }
        }
        /// <summary>
        /// The five interrupt-enable fields share slot 10, so they follow the same shared-message
        /// behaviour as slot 7.
        /// </summary>
        public TypeIntEnableDataReady INTEnableDataReady
        {
            get { return (TypeIntEnableDataReady)__GetValueUInt(10, "value__int_enable_data_ready"); }
            set { __SetValueUInt(10, "value__int_enable_data_ready", (uint)value); }
        }
        public TypeIntEnableActivity INTEnableActivity
        {
            get { return (TypeIntEnableActivity)__GetValueUInt(10, "value__int_enable_activity"); }
            set { __SetValueUInt(10, "value__int_enable_activity", (uint)value); }
        }
        public TypeIntEnableInactivity INTEnableInactivity
        {
            get { return (TypeIntEnableInactivity)__GetValueUInt(10, "value__int_enable_inactivity"); }
            set { __SetValueUInt(10, "value__int_enable_inactivity", (uint)value); }
        }
        public TypeIntEnableWatermark INTEnableWatermark
        {
            get { return (TypeIntEnableWatermark)__GetValueUInt(10, "value__int_enable_watermark"); }
            set { __SetValueUInt(10, "value__int_enable_watermark", (uint)value); }
        }
        public TypeIntEnableOverrun INTEnableOverrun
        {
            get { return (TypeIntEnableOverrun)__GetValueUInt(10, "value__int_enable_overrun"); }
            set { __SetValueUInt(10, "value__int_enable_overrun", (uint)value); }
        }
        /// <summary>
        /// The five interrupt-map fields share slot 11; each value picks the INT1 or INT2 pin for
        /// one interrupt source.
        /// </summary>
        public TypeIntMapDataReady INTMapDataReady
        {
            get { return (TypeIntMapDataReady)__GetValueUInt(11, "value__int_map_data_ready"); }
            set { __SetValueUInt(11, "value__int_map_data_ready", (uint)value); }
        }
        public TypeIntMapActivity INTMapActivity
        {
            get { return (TypeIntMapActivity)__GetValueUInt(11, "value__int_map_activity"); }
            set { __SetValueUInt(11, "value__int_map_activity", (uint)value); }
        }
        public TypeIntMapInactivity INTMapInactivity
        {
            get { return (TypeIntMapInactivity)__GetValueUInt(11, "value__int_map_inactivity"); }
            set { __SetValueUInt(11, "value__int_map_inactivity", (uint)value); }
        }
        public TypeIntMapWatermark INTMapWatermark
        {
            get { return (TypeIntMapWatermark)__GetValueUInt(11, "value__int_map_watermark"); }
            set { __SetValueUInt(11, "value__int_map_watermark", (uint)value); }
        }
        public TypeIntMapOverrun INTMapOverrun
        {
            get { return (TypeIntMapOverrun)__GetValueUInt(11, "value__int_map_overrun"); }
            set { __SetValueUInt(11, "value__int_map_overrun", (uint)value); }
        }
        /// <summary>
        /// The interrupt-source fields are read-only and share slot 12. Each getter makes its own
        /// transfer, so reading all five costs five separate reads, not one snapshot.
        /// </summary>
        public TypeIntSourceDataReady INTSourceDataReady
        {
            get { return (TypeIntSourceDataReady)__GetValueUInt(12, "value__int_source_data_ready"); }
        }
        public TypeIntSourceActivity INTSourceActivity
        {
            get { return (TypeIntSourceActivity)__GetValueUInt(12, "value__int_source_activity"); }
        }
        public TypeIntSourceInactivity INTSourceInactivity
        {
            get { return (TypeIntSourceInactivity)__GetValueUInt(12, "value__int_source_inactivity"); }
        }
        public TypeIntSourceWatermark INTSourceWatermark
        {
            get { return (TypeIntSourceWatermark)__GetValueUInt(12, "value__int_source_watermark"); }
        }
        public TypeIntSourceOverrun INTSourceOverrun
        {
            get { return (TypeIntSourceOverrun)__GetValueUInt(12, "value__int_source_overrun"); }
        }
        /// <summary>
        /// The six data-format fields share slot 13, including the range and the resolution choice.
        /// </summary>
        public TypeDataFormatSelfTest DataFormatSelfTest
        {
            get { return (TypeDataFormatSelfTest)__GetValueUInt(13, "value__data_format_self_test"); }
            set { __SetValueUInt(13, "value__data_format_self_test", (uint)value); }
        }
        public TypeDataFormatSpi DataFormatSPI
        {
            get { return (TypeDataFormatSpi)__GetValueUInt(13, "value__data_format_spi"); }
            set { __SetValueUInt(13, "value__data_format_spi", (uint)value); }
        }
        public TypeDataFormatIntInvert DataFormatIntInvert
        {
            get { return (TypeDataFormatIntInvert)__GetValueUInt(13, "value__data_format_int_invert"); }
            set { __SetValueUInt(13, "value__data_format_int_invert", (uint)value); }
        }
        public TypeDataFormatFullRes DataFormatFullRes
        {
            get { return (TypeDataFormatFullRes)__GetValueUInt(13, "value__data_format_full_res"); }
            set { __SetValueUInt(13, "value__data_format_full_res", (uint)value); }
        }
        public TypeDataFormatJustify DataFormatJustify
        {
            get { return (TypeDataFormatJustify)__GetValueUInt(13, "value__data_format_justify"); }
            set { __SetValueUInt(13, "value__data_format_justify", (uint)value); }
        }
        public TypeDataFormatRange DataFormatRange
        {
            get { return (TypeDataFormatRange)__GetValueUInt(13, "value__data_format_range"); }
            set { __SetValueUInt(13, "value__data_format_range", (uint)value); }
        }
        /// <summary>
        /// Each sample axis has its own slot (14 to 16) and is read-only. The Int32 from
        /// get_DataAsInt is cast to Int16 unchecked, so only its low 16 bits survive; 70000, for
        /// example, would become 4464. Reading DataX, DataY and DataZ makes three separate
        /// transfers.
        /// </summary>
        public Int16 DataX
        {
            get { return (Int16)__GetValueInt(14, "value__data_x"); }
        }
        public Int16 DataY
        {
            get { return (Int16)__GetValueInt(15, "value__data_y"); }
        }
        public Int16 DataZ
        {
            get { return (Int16)__GetValueInt(16, "value__data_z"); }
        }
        /// <summary>
        /// FIFO mode, trigger pin and sample count share slot 17. FIFOCTLSamples is a plain byte
        /// written unscaled.
        /// </summary>
        public TypeFifoCtlFifoMode FIFOCTLFIFOMode
        {
            get { return (TypeFifoCtlFifoMode)__GetValueUInt(17, "value__fifo_ctl_fifo_mode"); }
            set { __SetValueUInt(17, "value__fifo_ctl_fifo_mode", (uint)value); }
        }
        public TypeFifoCtlTrigger FIFOCTLTrigger
        {
            get { return (TypeFifoCtlTrigger)__GetValueUInt(17, "value__fifo_ctl_trigger"); }
            set { __SetValueUInt(17, "value__fifo_ctl_trigger", (uint)value); }
        }
        public byte FIFOCTLSamples
        {
            get { return (byte)__GetValueUInt(17, "value__fifo_ctl_samples"); }
            set { __SetValueUInt(17, "value__fifo_ctl_samples", value); }
        }
        /// <summary>
        /// The two FIFO status fields are read-only and share slot 18, with a separate transfer per
        /// getter.
        /// </summary>
        public TypeFifoStatusFifoTrig FIFOStatusFIFOTrig
        {
            get { return (TypeFifoStatusFifoTrig)__GetValueUInt(18, "value__fifo_status_fifo_trig"); }
        }
        public byte FIFOStatusEntries
        {
            get { return (byte)__GetValueUInt(18, "value__fifo_status_entries"); }
        }


        /// <summary>
        /// Finds the value group whose id matches id_str and builds slot idx's messages from it. It
        /// throws when the id is absent, which is how a non-matching description file is detected.
        /// With process_call true, the rx slot holds the very same object as the tx slot. With
        /// false, reads and writes go through two separate message objects.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id_str, bool process_call)
        {
            int value_group_idx = value_groups.FindIndexById(id_str);
            if (value_group_idx == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }
        /// <summary>
        /// The slot numbers here must match the idx each property passes. Each slot is found by the
        /// id of one field, and the properties then address every field in that slot by name
        /// through the slot's message.
        /// </summary>
        private void __Init()
        {
            // get value groups info
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // create communication instances
            m_msgs_tx = new DorlenexMasterMessageTx[19];
            // All three arrays hold 19 entries, one per slot 0 to 18. Adding a slot means raising
            // every size and adding its __InitMsgs call; otherwise the foreach below reaches a
            // null entry and throws.
            m_msgs_rx = new DorlenexMasterMessage[19];
            m_tx_flush_needed = new bool[19];

            // Each call passes the id of the first field listed for that slot. Any absent id stops
            // construction through the exception in __InitMsgs.
            __InitMsgs(value_groups, 0, "value__device_id", false);
            __InitMsgs(value_groups, 1, "value__ofsx", false);
            __InitMsgs(value_groups, 2, "value__ofsy", false);
            __InitMsgs(value_groups, 3, "value__ofsz", false);
            __InitMsgs(value_groups, 4, "value__thresh_act", false);
            __InitMsgs(value_groups, 5, "value__thresh_inact", false);
            __InitMsgs(value_groups, 6, "value__time_inact", false);
            __InitMsgs(value_groups, 7, "value__act_inact_control_act_acdc", false);
            __InitMsgs(value_groups, 8, "value__bw_rate_low_power", false);
            __InitMsgs(value_groups, 9, "value__power_ctl_link", false);
            __InitMsgs(value_groups, 10, "value__int_enable_data_ready", false);
            __InitMsgs(value_groups, 11, "value__int_map_data_ready", false);
            __InitMsgs(value_groups, 12, "value__int_source_data_ready", false);
            __InitMsgs(value_groups, 13, "value__data_format_self_test", false);
            __InitMsgs(value_groups, 14, "value__data_x", false);
            __InitMsgs(value_groups, 15, "value__data_y", false);
            __InitMsgs(value_groups, 16, "value__data_z", false);
            __InitMsgs(value_groups, 17, "value__fifo_ctl_fifo_mode", false);
            __InitMsgs(value_groups, 18, "value__fifo_status_fifo_trig", false);

            // Loads default data into every tx message, so the fields a setter does not touch go
            // out with those defaults until they are set themselves.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();                
            }
        }


        /// <summary>
        /// With auto flush on, the message is sent at once. Otherwise only the slot is marked, and
        /// repeated sets to the same slot before Flush collapse into one transfer of its latest
        /// contents.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Every read transfers the slot's rx message before extracting the named field, so nothing
        /// is cached. A write held back by AutoFlush false is still only in the tx message and not
        /// yet sent, so this read does not show it.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, string id_str)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id_str);
        }
        /// <summary>
        /// The field is stored in the tx message before any transfer, so a deferred value stays
        /// there until Flush sends it.
        /// </summary>
        private void __SetValueUInt(int idx, string id_str, UInt32 val)
        {
            m_msgs_tx[idx].set_DataAsUInt(id_str, val);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Signed version of __GetValueUInt, used by the offset and axis properties, whose fields
        /// can be negative.
        /// </summary>
        private Int32 __GetValueInt(int idx, string id_str)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id_str);
        }
        /// <summary>
        /// Signed version of __SetValueUInt, used only by the offset setters.
        /// </summary>
        private void __SetValueInt(int idx, string id_str, Int32 val)
        {
            m_msgs_tx[idx].set_DataAsInt(id_str, val);
            __TransferDataTx(idx);
        }

        // Flushing
        public void Flush()
        {
            // Walks the slots in index order, sends each marked tx message once and clears its
            // mark. Unmarked slots are skipped, so a call with nothing pending makes no transfer.
            for (int idx = 0; idx < m_tx_flush_needed.Length; ++idx)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }
        /// <summary>
        /// Turning auto flush on sends all pending writes at once. Turning it off sends nothing and
        /// only makes later setters wait for Flush, or for this property to be set true again.
        /// </summary>
        public bool AutoFlush
        {
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    Flush();
            }
            get { return m_tx_auto_flush; }
        }


    /// <summary>
    /// Holds the map built in the constructor; after that, only the master uses it.
    /// </summary>
    private DorlenexMap m_dorlenex_map = null;
        private DorlenexMaster m_dorlenex_master = null;
        /// <summary>
        /// The address each message is built with; it must be set before __Init runs.
        /// </summary>
        private I2cAddress m_i2c_addr = null;
        private DorlenexMasterMessageTx[] m_msgs_tx = null;
        /// <summary>
        /// Receive side of each slot, indexed like m_msgs_tx. It uses the base message type so a
        /// slot can hold the tx object itself.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx = null;
        /// <summary>
        /// True means setters transfer at once; false defers them to Flush.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Runs parallel to m_msgs_tx: true means that slot's tx message holds a change that has
        /// not yet been transferred.
        /// </summary>
        private bool[] m_tx_flush_needed = null;
    }
}
