/*
 * Exposes the registers of a device at one I2C address as typed properties, with each register
 * group's layout taken from a DORLENEX file loaded at construction. The constructor builds 31
 * slots, one per value group, and each slot holds a transmit message and a receive message.
 * Reading a property runs a transfer on its slot's receive message and then pulls the named value
 * out of it, so every read reaches the device. Writing stores the value in the slot's transmit
 * message. The message is then sent at once, or, while AutoFlush is off, the slot is marked so
 * that Flush sends it later. Several properties share one slot and therefore one transmit message,
 * so a write transfers that shared message as a whole.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Slot indices used by the properties: 0 status, 1 configuration, 2 resolution, 3 averaging, 4
    /// sampling time, 5 panel setup timing, 6 delayed conversion, 7 touch detect pullup, 8
    /// auxiliary measurement, 9 operating mode, 10 to 14 direct conversion reads, and 15 to 30
    /// write-only commands.
    /// </summary>
    public class Max11803
    {
        /// <summary>
        /// Holds the search directory and the address-to-file binding; the master is built from
        /// this map and gets its value groups through it.
        /// </summary>
        private DorlenexMap                 m_dorlenex_map;
        /// <summary>
        /// Every read and write goes through this master's TransferData; it is created once in the
        /// constructor and shared by all 31 slots.
        /// </summary>
        private DorlenexMaster              m_dorlenex_master;
        /// <summary>
        /// Used both to look up the value groups in __Init and as the address of every message
        /// built there.
        /// </summary>
        private I2cAddress             m_i2c_addr;
        /// <summary>
        /// One transmit message per slot, indexed as in __Init; setters write into these, and each
        /// one keeps its last written values between transfers, which is what Flush later sends.
        /// </summary>
        private DorlenexMasterMessageTx[]   m_msgs_tx;
        /// <summary>
        /// One receive message per slot, at the same index as m_msgs_tx; it is typed as
        /// DorlenexMasterMessage so that a slot can hold either its own receive message or its
        /// transmit object, as __InitMsgs chooses.
        /// </summary>
        private DorlenexMasterMessage[]     m_msgs_rx;
        /// <summary>
        /// True sends each write at once, false defers it to Flush; the constructor sets it true
        /// before __Init runs.
        /// </summary>
        private bool                   m_tx_auto_flush;
        /// <summary>
        /// One pending flag per slot, set only while auto flush is off; several writes to the same
        /// slot leave a single flag, and Flush then sends that slot once with its latest data.
        /// </summary>
        private bool[]                 m_tx_flush_needed;

        /// <summary>
        /// Needs the directory that contains max11803.dorlenex; construction throws from __InitMsgs
        /// if the loaded file lacks any of the 31 group ids, and otherwise ends with every transmit
        /// message set to its default data.
        /// </summary>
        public Max11803(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file is bound to this I2C address, so GetValueGroups in __Init finds its
            // value groups under the same address.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max11803.dorlenex");
            // The master is created after the file binding above, so the value groups it returns
            // for i2c_addr come from that file.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;

            // Auto flush is on from the start, so a new instance sends every write immediately
            // until AutoFlush is set to false.
            m_tx_auto_flush = true;

            // __Init must run after m_dorlenex_master and m_i2c_addr are set, since it reads value
            // groups from the master for that address.
            __Init();
        }
        //
        // General Status (GenStat) registers
        //
        public TypeGeneralStatusAdc GeneralStatusADCBUSY {
            get {
                // Slot 0 holds all eight status values, and each of these getters runs its own
                // transfer, so reading all eight takes eight transfers whose values may come from
                // different moments. The UInt32 is narrowed to byte (in the default unchecked
                // context the low 8 bits are kept, so 0x101 becomes 1) and then cast to the
                // byte-backed enum; a number with no named member is still returned, not rejected.
                return (TypeGeneralStatusAdc)(byte)__GetValueUInt(0, "value__general_status_adc_busy");
            }
        }
        public TypeGeneralStatusLpm GeneralStatusLPM {
            get {
                return (TypeGeneralStatusLpm)(byte)__GetValueUInt(0, "value__general_status_lpm");
            }
        }
        public TypeGeneralStatusTdm GeneralStatusTDM {
            get {
                return (TypeGeneralStatusTdm)(byte)__GetValueUInt(0, "value__general_status_tdm");
            }
        }
        public TypeGeneralStatusScan GeneralStatusSCAN {
            get {
                return (TypeGeneralStatusScan)(byte)__GetValueUInt(0, "value__general_status_scan");
            }
        }
        public TypeGeneralStatusFifoOvr GeneralStatusFIFOOVR {
            get {
                return (TypeGeneralStatusFifoOvr)(byte)__GetValueUInt(0, "value__general_status_fifo_ovr");
            }
        }
        public TypeGeneralStatusFifoInt GeneralStatusFIFOINT {
            get {
                return (TypeGeneralStatusFifoInt)(byte)__GetValueUInt(0, "value__general_status_fifo_int");
            }
        }
        public TypeGeneralStatusEdge GeneralStatusEDGEINT {
            get {
                return (TypeGeneralStatusEdge)(byte)__GetValueUInt(0, "value__general_status_edge_int");
            }
        }
        public TypeGeneralStatusCont GeneralStatusCONTINT {
            get {
                return (TypeGeneralStatusCont)(byte)__GetValueUInt(0, "value__general_status_cont_int");
            }
        }

        public TypeGeneralConfiguratuionRtSel GeneralConfigurationRTSEL  {
            get {
                return (TypeGeneralConfiguratuionRtSel)(byte)__GetValueUInt(1, "value__general_configuration_rt_sel");
            }
            set {
                // The enum is cast to byte and widened to UInt32 for __SetValueUInt, and it goes
                // only into slot 1's transmit message. With AutoFlush off the device keeps its old
                // value, so the getter above, which reads through the receive message, returns the
                // old value until Flush runs.
                __SetValueUInt(1, "value__general_configuration_rt_sel", (byte)value);
            }
        }
        public TypeGeneralConfiguratuionHold GeneralConfigurationHOLDDO  {
            get {
                return (TypeGeneralConfiguratuionHold)(byte)__GetValueUInt(1, "value__general_configuration_hold_do");
            }
            set {
                __SetValueUInt(1, "value__general_configuration_hold_do", (byte)value);
            }
        }
        public TypeGeneralConfiguratuionPuIrq GeneralConfigurationPUIRQ  {
            get {
                return (TypeGeneralConfiguratuionPuIrq)(byte)__GetValueUInt(1, "value__general_configuration_pu_irq");
            }
            set {
                __SetValueUInt(1, "value__general_configuration_pu_irq", (byte)value);
            }
        }
        public TypeGeneralConfiguratuionOdn GeneralConfigurationODNIRQ  {
            get {
                return (TypeGeneralConfiguratuionOdn)(byte)__GetValueUInt(1, "value__general_configuration_odn_irq");
            }
            set {
                __SetValueUInt(1, "value__general_configuration_odn_irq", (byte)value);
            }
        }
        public TypeGeneralConfiguratuionMask GeneralConfigurationMASKIRQ  {
            get {
                return (TypeGeneralConfiguratuionMask)(byte)__GetValueUInt(1, "value__general_configuration_mask_irq");
            }
            set {
                __SetValueUInt(1, "value__general_configuration_mask_irq", (byte)value);
            }
        }
        public TypeGeneralConfiguratuionEdgeIrq GeneralConfigurationEDGEIRQ  {
            get {
                return (TypeGeneralConfiguratuionEdgeIrq)(byte)__GetValueUInt(1, "value__general_configuration_edge_irq");
            }
            set {
                __SetValueUInt(1, "value__general_configuration_edge_irq", (byte)value);
            }
        }
        public TypeGeneralConfiguratuionEdgeTime GeneralConfigurationEDGETIME  {
            get {
                return (TypeGeneralConfiguratuionEdgeTime)(byte)__GetValueUInt(1, "value__general_configuration_edge_time");
            }
            set {
                __SetValueUInt(1, "value__general_configuration_edge_time", (byte)value);
            }
        }

        public TypeMeasurementResolutionPwr MeasurementResolutionPWRSAV  {
            get {
                return (TypeMeasurementResolutionPwr)(byte)__GetValueUInt(2, "value__measurement_resolution_pwr_sav");
            }
            set {
                __SetValueUInt(2, "value__measurement_resolution_pwr_sav", (byte)value);
            }
        }
        /// <summary>
        /// The X, Y, Z1 and Z2 resolution properties all use TypeMeasurementResolutionRes and
        /// differ only in the value id they pass for slot 2.
        /// </summary>
        public TypeMeasurementResolutionRes MeasurementResolutionRESX  {
            get {
                return (TypeMeasurementResolutionRes)(byte)__GetValueUInt(2, "value__measurement_resolution_resx");
            }
            set {
                __SetValueUInt(2, "value__measurement_resolution_resx", (byte)value);
            }
        }
        public TypeMeasurementResolutionRes MeasurementResolutionRESY  {
            get {
                return (TypeMeasurementResolutionRes)(byte)__GetValueUInt(2, "value__measurement_resolution_resy");
            }
            set {
                __SetValueUInt(2, "value__measurement_resolution_resy", (byte)value);
            }
        }
        public TypeMeasurementResolutionRes MeasurementResolutionRESZ1  {
            get {
                return (TypeMeasurementResolutionRes)(byte)__GetValueUInt(2, "value__measurement_resolution_resz1");
            }
            set {
                __SetValueUInt(2, "value__measurement_resolution_resz1", (byte)value);
            }
        }
        public TypeMeasurementResolutionRes MeasurementResolutionRESZ2  {
            get {
                return (TypeMeasurementResolutionRes)(byte)__GetValueUInt(2, "value__measurement_resolution_resz2");
            }
            set {
                __SetValueUInt(2, "value__measurement_resolution_resz2", (byte)value);
            }
        }

        public TypeMeasurementAveragingAvg MeasurementAveragingAVGX  {
            get {
                return (TypeMeasurementAveragingAvg)(byte)__GetValueUInt(3, "value__measurement_averaging_avg_x");
            }
            set {
                __SetValueUInt(3, "value__measurement_averaging_avg_x", (byte)value);
            }
        }
        public TypeMeasurementAveragingAvg MeasurementAveragingAVGY  {
            get {
                return (TypeMeasurementAveragingAvg)(byte)__GetValueUInt(3, "value__measurement_averaging_avg_y");
            }
            set {
                __SetValueUInt(3, "value__measurement_averaging_avg_y", (byte)value);
            }
        }
        public TypeMeasurementAveragingAvg MeasurementAveragingAVGZ1  {
            get {
                return (TypeMeasurementAveragingAvg)(byte)__GetValueUInt(3, "value__measurement_averaging_avg_z1");
            }
            set {
                __SetValueUInt(3, "value__measurement_averaging_avg_z1", (byte)value);
            }
        }
        public TypeMeasurementAveragingAvg MeasurementAveragingAVGZ2  {
            get {
                return (TypeMeasurementAveragingAvg)(byte)__GetValueUInt(3, "value__measurement_averaging_avg_z2");
            }
            set {
                __SetValueUInt(3, "value__measurement_averaging_avg_z2", (byte)value);
            }
        }

        public TypeAdcSamplingTime ADCSamplingTimeTSAMPLEX  {
            get {
                return (TypeAdcSamplingTime)(byte)__GetValueUInt(4, "value__adc_sampling_time_t_sample_x");
            }
            set {
                __SetValueUInt(4, "value__adc_sampling_time_t_sample_x", (byte)value);
            }
        }
        public TypeAdcSamplingTime ADCSamplingTimeTSAMPLEY  {
            get {
                return (TypeAdcSamplingTime)(byte)__GetValueUInt(4, "value__adc_sampling_time_t_sample_y");
            }
            set {
                __SetValueUInt(4, "value__adc_sampling_time_t_sample_y", (byte)value);
            }
        }
        public TypeAdcSamplingTime ADCSamplingTimeTSAMPLEZ1  {
            get {
                return (TypeAdcSamplingTime)(byte)__GetValueUInt(4, "value__adc_sampling_time_t_sample_z1");
            }
            set {
                __SetValueUInt(4, "value__adc_sampling_time_t_sample_z1", (byte)value);
            }
        }
        public TypeAdcSamplingTime ADCSamplingTimeTSAMPLEZ2  {
            get {
                return (TypeAdcSamplingTime)(byte)__GetValueUInt(4, "value__adc_sampling_time_t_sample_z2");
            }
            set {
                __SetValueUInt(4, "value__adc_sampling_time_t_sample_z2", (byte)value);
            }
        }

        public TypePanelSetupTimingPsu PanelSetupTimingPSUXY  {
            get {
                return (TypePanelSetupTimingPsu)(byte)__GetValueUInt(5, "value__panel_setup_timing_psuxy");
            }
            set {
                __SetValueUInt(5, "value__panel_setup_timing_psuxy", (byte)value);
            }
        }
        public TypePanelSetupTimingPsu PanelSetupTimingPSUZ  {
            get {
                return (TypePanelSetupTimingPsu)(byte)__GetValueUInt(5, "value__panel_setup_timing_psuz");
            }
            set {
                __SetValueUInt(5, "value__panel_setup_timing_psuz", (byte)value);
            }
        }

        public TypeDelayedConversionTime DelayedConversionDCVXY  {
            get {
                return (TypeDelayedConversionTime)(byte)__GetValueUInt(6, "value__delayed_conversion_d_cv_xy");
            }
            set {
                __SetValueUInt(6, "value__delayed_conversion_d_cv_xy", (byte)value);
            }
        }
        /// <summary>
        /// This id differs in form from the XY one but must match the DORLENEX file exactly, or the data
        /// lookup fails.
        /// </summary>
        public TypeDelayedConversionTime DelayConversionDCVZ  {
            get {
                return (TypeDelayedConversionTime)(byte)__GetValueUInt(6, "value__delay_conversion_d_cv_z");
            }
            set {
                __SetValueUInt(6, "value__delay_conversion_d_cv_z", (byte)value);
            }
        }

        public TypeTouchDetectPullupPur TouchDetectPullupPUR  {
            get {
                return (TypeTouchDetectPullupPur)(byte)__GetValueUInt(7, "value__touch_detect_pullup_pur");
            }
            set {
                __SetValueUInt(7, "value__touch_detect_pullup_pur", (byte)value);
            }
        }
        public TypeTouchDetectPullupPuf TouchDetectPullupPUF  {
            get {
                return (TypeTouchDetectPullupPuf)(byte)__GetValueUInt(7, "value__touch_detect_pullup_puf");
            }
            set {
                __SetValueUInt(7, "value__touch_detect_pullup_puf", (byte)value);
            }
        }

        public TypeAuxiliaryMeasurementDelay AuxiliaryMeasurementDCVA  {
            get {
                return (TypeAuxiliaryMeasurementDelay)(byte)__GetValueUInt(8, "value__auxiliary_measurement_d_cv_a");
            }
            set {
                __SetValueUInt(8, "value__auxiliary_measurement_d_cv_a", (byte)value);
            }
        }
        public TypeAuxiliaryMeasurementSamplingTime AuxiliaryMeasurementTSAMPLEA  {
            get {
                return (TypeAuxiliaryMeasurementSamplingTime)(byte)__GetValueUInt(8, "value__auxiliary_measurement_t_sample_a");
            }
            set {
                __SetValueUInt(8, "value__auxiliary_measurement_t_sample_a", (byte)value);
            }
        }
        public TypeAuxiliaryMeasurementAveragingSample AuxiliaryMeasurementAVGA  {
            get {
                return (TypeAuxiliaryMeasurementAveragingSample)(byte)__GetValueUInt(8, "value__auxiliary_measurement_avga");
            }
            set {
                __SetValueUInt(8, "value__auxiliary_measurement_avga", (byte)value);
            }
        }
        public TypeAuxiliaryMeasurementResolution AuxiliaryMeasurementRESA  {
            get {
                return (TypeAuxiliaryMeasurementResolution)(byte)__GetValueUInt(8, "value__auxiliary_measurement_resa");
            }
            set {
                __SetValueUInt(8, "value__auxiliary_measurement_resa", (byte)value);
            }
        }

        public TypeOperatingModePower OperatingModePWRDN  {
            get {
                return (TypeOperatingModePower)(byte)__GetValueUInt(9, "value__operating_mode_pwrdn");
            }
            set {
                // PWRDN shares slot 9 with AMODE, APER, AVGFLT and both averaging enables, so
                // writing it transfers slot 9's transmit message as a whole. That message carries
                // the other values as they were last written or as SetDefaultData left them, not
                // as read from the device.
                __SetValueUInt(9, "value__operating_mode_pwrdn", (byte)value);
            }
        }
        public TypeOperatingModeConversion OperatingModeAMODE  {
            get {
                return (TypeOperatingModeConversion)(byte)__GetValueUInt(9, "value__operating_mode_amode");
            }
            set {
                __SetValueUInt(9, "value__operating_mode_amode", (byte)value);
            }
        }
        public TypeOperatingModeAperture OperatingModeAPER  {
            get {
                return (TypeOperatingModeAperture)(byte)__GetValueUInt(9, "value__operating_mode_aper");
            }
            set {
                __SetValueUInt(9, "value__operating_mode_aper", (byte)value);
            }
        }
        public TypeOperatingModeAveraging OperatingModeAVGFLT  {
            get {
                return (TypeOperatingModeAveraging)(byte)__GetValueUInt(9, "value__operating_mode_avg_flt");
            }
            set {
                __SetValueUInt(9, "value__operating_mode_avg_flt", (byte)value);
            }
        }
        public TypeOperatingModePosition OperatingModeENAVGXY  {
            get {
                return (TypeOperatingModePosition)(byte)__GetValueUInt(9, "value__operating_mode_en_avg_xy");
            }
            set {
                __SetValueUInt(9, "value__operating_mode_en_avg_xy", (byte)value);
            }
        }
        public TypeOperatingModePressure OperatingModeENAVGZ  {
            get {
                return (TypeOperatingModePressure)(byte)__GetValueUInt(9, "value__operating_mode_en_avg_z");
            }
            set {
                __SetValueUInt(9, "value__operating_mode_en_avg_z", (byte)value);
            }
        }
        
        public byte DirectConversionModeX {
            get {
                // Slots 10 to 14 each hold one value read as a plain byte with no enum; these
                // properties have no setter, yet __Init still builds and defaults a transmit
                // message for each of them.
                return (byte)__GetValueUInt(10, "value__direct_conversion_mode_x");
            }
        }
        public byte DirectConversionModeY {
            get {
                return (byte)__GetValueUInt(11, "value__direct_conversion_mode_y");
            }
        }
        public byte DirectConversionModeZ1 {
            get {
                return (byte)__GetValueUInt(12, "value__direct_conversion_mode_z1");
            }
        }
        public byte DirectConversionModeZ2 {
            get {
                return (byte)__GetValueUInt(13, "value__direct_conversion_mode_z2");
            }
        }
        public byte DirectConversionModeAUX {
            get {
                return (byte)__GetValueUInt(14, "value__direct_conversion_mode_aux");
            }
        }

        public byte XPanelSetup {
            set {
                // Slots 15 to 30 are write-only: the byte goes into the transmit message unchanged
                // and is sent according to AutoFlush.
                __SetValueUInt(15, "value__x_panel_setup", value);
            }
        }
        public byte YPanelSetup {
            set {
                __SetValueUInt(16, "value__y_panel_setup", value);
            }
        }
        public byte Z1PanelSetup {
            set {
                __SetValueUInt(17, "value__z1_panel_setup", value);
            }
        }

        public byte Z2PanelSetup {
            set {
                __SetValueUInt(18, "value__z2_panel_setup", value);
            }
        }

        public byte XYCombinedCommand {
            set {
                // With AutoFlush off, Flush sends pending slots in index order, so XPanelSetup
                // (slot 15) goes out before XYCombinedCommand (slot 19) no matter which of the two
                // was written first.
                __SetValueUInt(19, "value__xy_combined_command", value);
            }
        }

        public byte XYZ1CombinedCommand {
            set {
                __SetValueUInt(20, "value__xyz1_combined_command", value);
            }
        }

        public byte XYZ1Z2CombinedCommand {
            set {
                __SetValueUInt(21, "value__xyz1z2_combined_command", value);
            }
        }

        public byte AUXConversion {
            set {
                __SetValueUInt(22, "value__aux_conversion", value);
            }
        }

        public byte XMeasurementCONT0 {
            set {
                // The CONT0 and CONT1 values for each axis sit in separate slots (23 and 24 for
                // X), so setting both makes two transfers when auto flush is on.
                __SetValueUInt(23, "value__x_measurement_cont0", value);
            }
        }

        public byte XMeasurementCONT1 {
            set {
                __SetValueUInt(24, "value__x_measurement_cont1", value);
            }
        }

        public byte YMeasurementCONT0 {
            set {
                __SetValueUInt(25, "value__y_measurement_cont0", value);
            }
        }

        public byte YMeasurementCONT1 {
            set {
                __SetValueUInt(26, "value__y_measurement_cont1", value);
            }
        }

        public byte Z1MeasurementCONT0 {
            set {
                __SetValueUInt(27, "value__z1_measurement_cont0", value);
            }
        }

        public byte Z1MeasurementCONT1 {
            set {
                __SetValueUInt(28, "value__z1_measurement_cont1", value);
            }
        }

        public byte Z2MeasurementCONT0 {
            set {
                __SetValueUInt(29, "value__z2_measurement_cont0", value);
            }
        }

        public byte Z2MeasurementCONT1 {
            set {
                __SetValueUInt(30, "value__z2_measurement_cont1", value);
            }
        }

        /// <summary>
        /// Fills slot idx from the value group found by id. When process_call is true, the slot's
        /// receive entry becomes the transmit object itself, so reads and writes share one message;
        /// every call in __Init passes false.
        /// </summary>
        private void      __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        { 
            // FindIndexById gives the group's position in value_groups, or -1 when it is absent.
            // The ids passed here are the same strings that each slot's first property reads or
            // writes; for example, slot 1 is found by value__general_configuration_rt_sel.
            int i = value_groups.FindIndexById(id);

            if (i == -1) {
                // Every id listed in __Init must exist in the loaded DORLENEX file; a missing one stops
                // construction here, before any message is created or sent.
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // Both messages are built from the same value group and address, so they cover the
            // same values; the transmit one takes set_DataAsUInt calls, and the receive one is
            // refilled by each read.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);

            if (!process_call) {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            } else {
                // Sharing the object means __GetValueUInt would transfer the very message that
                // setters fill, instead of a separate receive buffer.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        /// <summary>
        /// Builds all 31 slots from the value groups bound to m_i2c_addr, then puts every transmit
        /// message in its default state. The indices here must match the literal index each
        /// property passes, or a property would address the wrong register group.
        /// </summary>
        private void      __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

             // 31 is one past the highest slot index, 30. The two message arrays and the flag
             // array must keep the same length, since Flush walks m_tx_flush_needed and indexes
             // m_msgs_tx with the same counter.
             m_msgs_tx = new DorlenexMasterMessageTx[31];
             m_msgs_rx = new DorlenexMasterMessage[31];

            m_tx_flush_needed = new bool[31];

            // Each index from 0 to 30 is filled exactly once below; a gap would leave a null entry
            // that the foreach after these calls reaches, throwing NullReferenceException on
            // SetDefaultData.
            __InitMsgs(value_groups, 0, "value__general_status_adc_busy", false);
            __InitMsgs(value_groups, 1, "value__general_configuration_rt_sel", false);
            __InitMsgs(value_groups, 2, "value__measurement_resolution_pwr_sav", false);
            __InitMsgs(value_groups, 3, "value__measurement_averaging_avg_x", false);
            __InitMsgs(value_groups, 4, "value__adc_sampling_time_t_sample_x", false);
            __InitMsgs(value_groups, 5, "value__panel_setup_timing_psuxy", false);
            __InitMsgs(value_groups, 6, "value__delayed_conversion_d_cv_xy", false);
            __InitMsgs(value_groups, 7, "value__touch_detect_pullup_pur", false);
            __InitMsgs(value_groups, 8, "value__auxiliary_measurement_d_cv_a", false);
            __InitMsgs(value_groups, 9, "value__operating_mode_pwrdn", false);
            __InitMsgs(value_groups, 10, "value__direct_conversion_mode_x", false);
            __InitMsgs(value_groups, 11, "value__direct_conversion_mode_y", false);
            __InitMsgs(value_groups, 12, "value__direct_conversion_mode_z1", false);
            __InitMsgs(value_groups, 13, "value__direct_conversion_mode_z2", false);
            __InitMsgs(value_groups, 14, "value__direct_conversion_mode_aux", false);
            __InitMsgs(value_groups, 15, "value__x_panel_setup", false);
            __InitMsgs(value_groups, 16, "value__y_panel_setup", false);
            __InitMsgs(value_groups, 17, "value__z1_panel_setup", false);
            __InitMsgs(value_groups, 18, "value__z2_panel_setup", false);
            __InitMsgs(value_groups, 19, "value__xy_combined_command", false);
            __InitMsgs(value_groups, 20, "value__xyz1_combined_command", false);
            __InitMsgs(value_groups, 21, "value__xyz1z2_combined_command", false);
            __InitMsgs(value_groups, 22, "value__aux_conversion", false);
            __InitMsgs(value_groups, 23, "value__x_measurement_cont0", false);
            __InitMsgs(value_groups, 24, "value__x_measurement_cont1", false);
            __InitMsgs(value_groups, 25, "value__y_measurement_cont0", false);
            __InitMsgs(value_groups, 26, "value__y_measurement_cont1", false);
            __InitMsgs(value_groups, 27, "value__z1_measurement_cont0", false);
            __InitMsgs(value_groups, 28, "value__z1_measurement_cont1", false);
            __InitMsgs(value_groups, 29, "value__z2_measurement_cont0", false);
            __InitMsgs(value_groups, 30, "value__z2_measurement_cont1", false);
// Only the transmit messages are defaulted; the receive messages need no starting data because
// every read transfers before it takes a value.
foreach (DorlenexMasterMessageTx msg in m_msgs_tx) {
                msg.SetDefaultData();
            }
        }
        /// <summary>
        /// AutoFlush takes effect here: slot idx is either sent now or only marked, so that Flush
        /// sends it later.
        /// </summary>
        private void      __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush) {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            } else {
                // Setting an already set flag changes nothing; whatever m_msgs_tx[idx] holds when
                // Flush runs is what gets sent.
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// Every call makes a device transfer before reading, and nothing is cached; id must be one
        /// of slot idx's values.
        /// </summary>
        private UInt32    __GetValueUInt(int idx, string id)
        {
            // The transfer comes first so that the value returned is fresh from the device, not
            // left over from an earlier read of this message.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);

            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// Every caller passes a byte or an enum cast to byte, so value is at most 255 here.
        /// </summary>
        private void      __SetValueUInt(int idx, string id, UInt32 value)
        {
            // The value is stored before __TransferDataTx, so an immediate transfer or a later
            // Flush carries it.
            m_msgs_tx[idx].set_DataAsUInt(id, value);

            __TransferDataTx(idx);
        }
        /// <summary>
        /// Sends each pending slot once, in ascending index order, and clears its flag only after
        /// TransferData returns. If a transfer throws, that slot and every later pending slot stay
        /// flagged for the next Flush. With nothing pending, it makes no transfers.
        /// </summary>
        public void       Flush()
        { 
            for (int i = 0; i < m_tx_flush_needed.Length; ++i) {
                if (m_tx_flush_needed[i]) {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// Switching from false to true sends everything queued while it was false. Setting it true
        /// always calls Flush, which sends any slot still flagged, such as one whose transfer threw
        /// in an earlier Flush. Setting it false sends nothing.
        /// </summary>
        public bool       AutoFlush
        { 
            get {
                return m_tx_auto_flush;
            } 
            set {
                m_tx_auto_flush = value;

                if (m_tx_auto_flush) {
                    Flush();
                }
            }
        }
        //
        // Enums
        //
        public enum TypeAdcSamplingTime : byte
        {
            /// <summary>
            /// A member's numeric value is what setters send and what getters map back from; for
            /// example, setting ADCSamplingTimeTSAMPLEX to Value_64X2MHzOscillatorClockPeriod32Us
            /// writes 2.
            /// </summary>
            Value_4X2MHzOscillatorClockPeriod2Us = 0,
            Value_16X2MHzOscillatorClockPeriod8Us = 1,
            Value_64X2MHzOscillatorClockPeriod32Us = 2,
            Value_256X2MHzOscillatorClockPeriod128Us = 3,
        }
        public enum TypeAuxiliaryMeasurementAveragingSample : byte
        {
            SingleSampleNoAveraging = 0,
            TakeFourSamples = 1,
            TakeEightSamples = 2,
            Take16Samples = 3,
        }
        public enum TypeAuxiliaryMeasurementDelay : byte
        {
            Value_10Us = 0,
            Value_100Us = 1,
            Value_500Us = 2,
            Value_1Ms = 3,
            Value_5Ms = 4,
            Value_10Ms = 5,
            Value_50Ms = 6,
            Value_100Ms = 7,
        }
        public enum TypeAuxiliaryMeasurementResolution : byte
        {
            Value_12BitConversion = 0,
            Value_8BitConversion = 1,
        }
        public enum TypeAuxiliaryMeasurementSamplingTime : byte
        {
            Value_4X2MHzOscillatorClockPeriod2Us = 0,
            Value_16X2MHzOscillatorClockPeriod8Us = 1,
            Value_64X2MHzOscillatorClockPeriod32Us = 2,
            Value_256X2MHzOscillatorClockPeriod128Us = 3,
        }
        public enum TypeDelayedConversionTime : byte
        {
            Value_10Us = 0,
            Value_20Us = 1,
            Value_50Us = 2,
            Value_80Us = 3,
            Value_100Us = 4,
            Value_200Us = 5,
            Value_500Us = 6,
            Value_800Us = 7,
            Value_1Ms = 8,
            Value_2Ms = 9,
            Value_5Ms = 10,
            Value_10Ms = 11,
            Value_20Ms = 12,
            Value_50Ms = 13,
            Value_100Ms = 14,
            Value_200Ms = 15,
        }
        public enum TypeGeneralConfiguratuionEdgeIrq : byte
        {
            UseContinuousInterrupt = 0,
            UseEdgeInterrupt = 1,
        }
        public enum TypeGeneralConfiguratuionEdgeTime : byte
        {
            Value_4X2MHzOscillatorClockPeriod2Us = 0,
            Value_16X2MHzOscillatorClockPeriod8Us = 1,
            Value_64X2MHzOscillatorClockPeriod32Us = 2,
            Value_128X2MHzOscillatorClockPeriod128Us = 3,
        }
        public enum TypeGeneralConfiguratuionHold : byte
        {
            DOUTInternalBusHolderDisable = 0,
            DOUTInternalBusHolderEnable = 1,
        }
        public enum TypeGeneralConfiguratuionMask : byte
        {
            EnableTIRQOutput = 0,
            MaskDisableTIRGOutput = 1,
        }
        public enum TypeGeneralConfiguratuionOdn : byte
        {
            TIRQISCMOSBufferedOutput = 0,
            TIRQIsOpenDrainNMOSOutput = 1,
        }
        public enum TypeGeneralConfiguratuionPuIrq : byte
        {
            IRQInternalPullupResistanceDisable = 0,
            IRQInternalPullupResistanceEnable = 1,
        }
        public enum TypeGeneralConfiguratuionRtSel : byte
        {
            Value_50KOhmTouchDetectionPullupResistance = 0,
            Value_100KOhmTouchDetectionPullupResistance = 1,
        }
        public enum TypeGeneralStatusAdc : byte
        {
            ADCIsNotInACQOrCONVState = 0,
            ADCIsInACQOrCONVState = 1,
        }
        public enum TypeGeneralStatusCont : byte
        {
            NoTouchPresent = 0,
            TouchPresent = 1,
        }
        public enum TypeGeneralStatusEdge : byte
        {
            NoTouchEventInProgress = 0,
            TouchEventInProgress = 1,
        }
        public enum TypeGeneralStatusFifoInt : byte
        {
            NoUnreadDataInFIFO = 0,
            NewDataAvailableInFIFO = 1,
        }
        public enum TypeGeneralStatusFifoOvr : byte
        {
            FIFOOverflowNotOccurred = 0,
            FiFOOverflowOccurredSinceLastReadbackOperation = 1,
        }
        public enum TypeGeneralStatusLpm : byte
        {
            DeviceIsNotInLPMOrStandbyMode = 0,
            DeviceIsInLPMOrStandbyMode = 1,
        }
        public enum TypeGeneralStatusScan : byte
        {
            ScanOrMeasurementNotInProgress = 0,
            ScanOrMeasurementInProgress = 1,
        }
        public enum TypeGeneralStatusTdm : byte
        {
            DeviceIsNotInTDMMode = 0,
            DeviceIsInTDMMode = 1,
        }
        public enum TypeMeasurementAveragingAvg : byte
        {
            SingleSampleNoAveraging = 0,
            TakeFourSample = 1,
            TakeEightSample = 2,
            Take16Sample = 3,
        }
        public enum TypeMeasurementResolutionPwr : byte
        {
            InternalADCRunsAtNormalPower = 0,
            InternalADCRunsAtReducedPower = 1,
        }
        public enum TypeMeasurementResolutionRes : byte
        {
            Value_12BitConversion = 0,
            Value_8BitConversion = 1,
        }
        public enum TypeOperatingModeAperture : byte
        {
            DisregardApertureCriteria = 0,
            EnableApertureCriteria = 1,
        }
        public enum TypeOperatingModeAveraging : byte
        {
            UseMedianAveragingFilter = 0,
            UseStraightAveragingFilter = 1,
        }
        public enum TypeOperatingModeConversion : byte
        {
            DeviceConversionMode = 0,
            AutonomousXAndYScan = 1,
            AutonomousXYZ1Scan = 2,
            AutonomousXYZ1Z2Scan = 3,
        }
        public enum TypeOperatingModePosition : byte
        {
            DisableXYPositionAveragingInSelectedMode = 0,
            EnableXYPositionAveragingInSelectedMode = 1,
        }
        public enum TypeOperatingModePower : byte
        {
            DeviceIsPowerdedUp = 0,
            DeviceIsPowerdedDown = 1,
        }
        public enum TypeOperatingModePressure : byte
        {
            DisableZ1Z2PressureAveragingInSelectedMode = 0,
            EnableZ1Z2PressureAveragingInSelectedMode = 1,
        }
        public enum TypePanelSetupTimingPsu : byte 
        {
            /// <summary>
            /// These are the same 16 steps as TypeDelayedConversionTime except member 0, which here
            /// is Value_0Us rather than Value_10Us; both enums map 0 to 15 one to one.
            /// </summary>
            Value_0Us = 0,
            Value_20Us = 1,
            Value_50Us = 2,
            Value_80Us = 3,
            Value_100Us = 4,
            Value_200Us = 5,
            Value_500Us = 6,
            Value_800Us = 7,
            Value_1Ms = 8,
            Value_2Ms = 9,
            Value_5Ms = 10,
            Value_10Ms = 11,
            Value_20Ms = 12,
            Value_50Ms = 13,
            Value_100Ms = 14,
            Value_200Ms = 15,
        }
        public enum TypeTouchDetectPullupPuf : byte 
        {
            Value_10Us = 0,
            Value_20Us = 1,
            Value_50Us = 2,
            Value_80Us = 3,
            Value_100Us = 4,
            Value_200Us = 5,
            Value_500Us = 6,
            Value_800Us = 7,
            Value_1Ms = 8,
            Value_2Ms = 9,
            Value_5Ms = 10,
            Value_10Ms = 11,
            Value_20Ms = 12,
            Value_50Ms = 13,
            Value_100Ms = 14,
            Value_200Ms = 15,
        }
        public enum TypeTouchDetectPullupPur : byte 
        {
            Value_2Us = 0,
            /// <summary>
            /// Members 0 and 1 both carry the 2 µs name, the second with a __1 suffix, so a device
            /// value of 1 reads back as Value_2Us__1, not Value_2Us.
            /// </summary>
            Value_2Us__1 = 1,
            Value_4Us = 2,
            Value_8Us = 3,
            Value_10Us = 4,
            Value_50Us = 5,
            Value_100Us = 6,
            Value_500Us = 7,
            Value_1Ms = 8,
            Value_2Ms = 9,
            Value_5Ms = 10,
            Value_10Ms = 11,
            Value_20Ms = 12,
            Value_50Ms = 13,
            Value_100Ms = 14,
            Value_200Ms = 15,
        }
    }
}
