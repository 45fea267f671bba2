using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// Each property maps to one chip register field, and the index passed to the get and set
    /// helpers picks the message that carries the register block holding that field. Fields that
    /// share an index travel in the same I2C message, so they must stay on the same index as the
    /// one named for that message in __Init.
    /// </summary>
    public class Adp1650
    {
        /// <summary>
        /// These types define the possible values of the DORLENEX variables.
        /// </summary>
        #region value_types
        public enum TypeAdditionalModeAdModDynOvp : byte { DOVPOff = 0x0, DOVPOn = 0x1 };
        /// <summary>
        /// The numbers in these enum member names are the setting each code selects, with an
        /// underscore standing for the decimal point, so Value_2_75 means 2.75 and is sent as code
        /// 0x0. The byte value of each member is the raw field code written to the chip, not the
        /// setting itself.
        /// </summary>
        public enum TypeAdditionalModeAdModIIled : byte { Value_2_75 = 0x0, Value_5_5 = 0x1, Value_8_25 = 0x2, Value_11 = 0x3 };
        public enum TypeAdditionalModeAdModIlDc : byte { Value_1_5 = 0x0, Value_1_75 = 0x1, Value_2_0 = 0x2, Value_2_25 = 0x3 };
        public enum TypeAdditionalModeAdModIlDcEn : byte { InputDCCurrentLimitDisabled = 0x0, InputDCCurrentLimitEnabled = 0x1 };
        public enum TypeAdditionalModeAdModStrPol : byte { StrobePolarityActiveLow = 0x0, StrobePolarityActiveHigh = 0x1 };
        public enum TypeAdditionalModeAdModSwLo : byte { Force15MHzSwitchingFrequencyDisabled = 0x0, Force15MHzSwitchingFrequencyEnabled = 0x1 };
        public enum TypeAdditionalModeAdcAdcEn : byte { Disabled = 0x0, LEDVFMeasurement = 0x1, DieTemperatureMeasurement = 0x2, ExternalVoltageMode = 0x3 };
        public enum TypeAdditionalModeAdcFlVbLo : byte { VDDVBATLowThreshold = 0x0, VDDVBATLowThreshold__1 = 0x1 };
        public enum TypeBatteryLowModeClSoft : byte { SoftInductorPeakCurrentLimitDisabled = 0x0, SoftInductorPeakCurrentLimitEnabled = 0x1 };
        public enum TypeBatteryLowModeIVbLo : byte { Value_300 = 0x0, Value_350 = 0x1, Value_400 = 0x2, Value_450 = 0x3, Value_500 = 0x4, Value_550 = 0x5, Value_600 = 0x6, Value_650 = 0x7, Value_700 = 0x8, Value_750 = 0x9, Value_800 = 0xA, Value_850 = 0xB, Value_900 = 0xC, Value_950 = 0xD, Value_1000 = 0xE, Value_1050 = 0xF };
        public enum TypeBatteryLowModeVVbLo : byte { Disabled = 0x0, Value_3_3 = 0x1, Value_3_35 = 0x2, Value_3_4 = 0x3, Value_3_45 = 0x4, Value_3_5 = 0x5, Value_3_55 = 0x6, Value_3_6 = 0x7 };
        /// <summary>
        /// The codes run from 0x0 to 0x18 in steps of 50, so code n selects 300 + 50 * n. For
        /// example, 0x4 gives 300 + 200 = 500, which is Value_500.
        /// </summary>
        public enum TypeCurrentSetIFl : byte { Value_300 = 0x0, Value_350 = 0x1, Value_400 = 0x2, Value_450 = 0x3, Value_500 = 0x4, Value_550 = 0x5, Value_600 = 0x6, Value_650 = 0x7, Value_700 = 0x8, Value_750 = 0x9, Value_800 = 0xA, Value_850 = 0xB, Value_900 = 0xC, Value_950 = 0xD, Value_1000 = 0xE, Value_1050 = 0xF, Value_1100 = 0x10, Value_1150 = 0x11, Value_1200 = 0x12, Value_1250 = 0x13, Value_1300 = 0x14, Value_1350 = 0x15, Value_1400 = 0x16, Value_1450 = 0x17, Value_1500 = 0x18 };
        public enum TypeCurrentSetITor : byte { Value_25 = 0x0, Value_50 = 0x1, Value_75 = 0x2, Value_100 = 0x3, Value_125 = 0x4, Value_150 = 0x5, Value_175 = 0x6, Value_200 = 0x7 };
        public enum TypeFaultInformationFl : byte { NoFault = 0x0, Fault = 0x1 };
        public enum TypeFaultInformationIdc : byte { DCCurrentLimitNotHit = 0x0, DCCurrentLimitHit = 0x1 };
        public enum TypeFaultInformationIo2 : byte { NoTxMASK2OperationalModeDuringLastFlashNoFault = 0x0, TxMASK2OperationalModeDuringLastFlashIndicatorLEDFault = 0x1 };
        public enum TypeFaultInformationTx1 : byte { NoTxMASK1OperationalModeDuringLastFlash = 0x0, TxMASK1OperationalModeDuringLastFlash = 0x1 };
        public enum TypeInputControl : byte { Value_100 = 0x0, Value_150 = 0x1, Value_200 = 0x2, Value_250 = 0x3, Value_300 = 0x4, Value_350 = 0x5, Value_400 = 0x6, Value_450 = 0x7, Value_500 = 0x8, Value_550 = 0x9, Value_600 = 0xA, Value_650 = 0xB, Value_700 = 0xC, Value_750 = 0xD, Value_800 = 0xE, Value_850 = 0xF };
        public enum TypeOutputModeFreqFb : byte { FrequencyFoldbackNotAllowed = 0x0, FrequencyFoldbackAllowed = 0x1 };
        public enum TypeOutputModeIlPeak : byte { Value_1_75 = 0x0, Value_2_25 = 0x1, Value_2_75 = 0x2, Value_3_0 = 0x3 };
        public enum TypeOutputModeLedMode : byte { StandbyMode = 0x0, VoltageOutputModeVOUT5V = 0x1, AssistLightMode = 0x2, FlashMode = 0x3 };
        public enum TypeOutputModeOutputEn : byte { OutputOff = 0x0, OutputOn = 0x1 };
        public enum TypeOutputModeStrLv : byte { EdgeSensitive = 0x0, LevelSensitive = 0x1 };
        public enum TypeOutputModeStrMode : byte { SoftwareStrobeMode = 0x0, HardwareStrobeMode = 0x1 };
        public enum TypeVrefTimerFlTim : byte { Value_100 = 0x0, Value_200 = 0x1, Value_300 = 0x2, Value_400 = 0x3, Value_500 = 0x4, Value_600 = 0x5, Value_700 = 0x6, Value_800 = 0x7, Value_900 = 0x8, Value_1000 = 0x9, Value_1100 = 0xA, Value_1200 = 0xB, Value_1300 = 0xC, Value_1400 = 0xD, Value_1500 = 0xE, Value_1600 = 0xF };
        public enum TypeVrefTimerIo1Cfg : byte { HighImpedance = 0x0, Torch = 0x1, TxMASK1OperationMode = 0x2 };
        public enum TypeVrefTimerIo2Cfg : byte { HighImpedance = 0x0, IndicatorLED = 0x1, TxMASK2OperationMode = 0x2, AnalogInput = 0x3 };
        #endregion

        /// <summary>
        /// The map is built for this one I2C address only, so every value group read in __Init
        /// comes from adp1650.dorlenex.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// The two arrays are indexed the same way, with one entry per register block. A write goes
        /// through the transmit message, and a read goes through the receive message.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// These flags mark the blocks that have changed since the last Flush while AutoFlush was
        /// false. There is one flag per message index.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The constructor loads the register file, builds the message set and starts in auto-flush
        /// mode. It throws if the file lacks any expected group id.
        /// </summary>
        public Adp1650(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp1650.dorlenex");

            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // __Init has to run after m_i2c_addr is set, because every message it builds takes
            // that address.
            __Init();
        }

        /// <summary>
        /// Return the value of variable "value__design_information_manufacturer_information" as type "byte"
        /// </summary>
        public byte DesignInformationManufacturerInformation
        {
            get
            {
                // Every read performs a fresh I2C transfer, so reading two fields of the same
                // block costs two bus transactions.
                return (byte)__GetValueUInt(0, "value__design_information_manufacturer_information");
            }
        }


        /// <summary>
        /// Value of variable "value__vref_and_timer_io2_cfg" as type enum TypeVrefTimerIo2Cfg
        /// </summary>
        public TypeVrefTimerIo2Cfg VREFAndTimerIO2CFG
        {
            get { return (TypeVrefTimerIo2Cfg)__GetValueUInt(1, "value__vref_and_timer_io2_cfg"); }
            set { __SetValueUInt(1, "value__vref_and_timer_io2_cfg", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__vref_and_timer_io1_cfg" as type enum TypeVrefTimerIo1Cfg
        /// </summary>
        public TypeVrefTimerIo1Cfg VREFAndTimerIO1CFG
        {
            get { return (TypeVrefTimerIo1Cfg)__GetValueUInt(1, "value__vref_and_timer_io1_cfg"); }
            set { __SetValueUInt(1, "value__vref_and_timer_io1_cfg", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__vref_and_timer_fl_tim" as type enum TypeVrefTimerFlTim
        /// </summary>
        public TypeVrefTimerFlTim VREFAndTimerFLTIM
        {
            get { return (TypeVrefTimerFlTim)__GetValueUInt(1, "value__vref_and_timer_fl_tim"); }
            set { __SetValueUInt(1, "value__vref_and_timer_fl_tim", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__current_set_i_fl" as type enum TypeCurrentSetIFl
        /// </summary>
        public TypeCurrentSetIFl CurrentSetIFL
        {
            get { return (TypeCurrentSetIFl)__GetValueUInt(2, "value__current_set_i_fl"); }
            // A set changes only its own field inside the cached transmit buffer. The whole block
            // is then sent, so the other fields in the block carry whatever the buffer last held,
            // which starts as the defaults, not what the chip currently reports.
            set { __SetValueUInt(2, "value__current_set_i_fl", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__current_set_i_tor" as type enum TypeCurrentSetITor
        /// </summary>
        public TypeCurrentSetITor CurrentSetITOR
        {
            get { return (TypeCurrentSetITor)__GetValueUInt(2, "value__current_set_i_tor"); }
            set { __SetValueUInt(2, "value__current_set_i_tor", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__output_mode_il_peak" as type enum TypeOutputModeIlPeak
        /// </summary>
        public TypeOutputModeIlPeak OutputModeILPEAK
        {
            get { return (TypeOutputModeIlPeak)__GetValueUInt(3, "value__output_mode_il_peak"); }
            set { __SetValueUInt(3, "value__output_mode_il_peak", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__output_mode_str_lv" as type enum TypeOutputModeStrLv
        /// </summary>
        public TypeOutputModeStrLv OutputModeSTRLV
        {
            get { return (TypeOutputModeStrLv)__GetValueUInt(3, "value__output_mode_str_lv"); }
            set { __SetValueUInt(3, "value__output_mode_str_lv", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__output_mode_freq_fb" as type enum TypeOutputModeFreqFb
        /// </summary>
        public TypeOutputModeFreqFb OutputModeFREQFB
        {
            get { return (TypeOutputModeFreqFb)__GetValueUInt(3, "value__output_mode_freq_fb"); }
            set { __SetValueUInt(3, "value__output_mode_freq_fb", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__output_mode_output_en" as type enum TypeOutputModeOutputEn
        /// </summary>
        public TypeOutputModeOutputEn OutputModeOUTPUTEN
        {
            get { return (TypeOutputModeOutputEn)__GetValueUInt(3, "value__output_mode_output_en"); }
            set { __SetValueUInt(3, "value__output_mode_output_en", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__output_mode_str_mode" as type enum TypeOutputModeStrMode
        /// </summary>
        public TypeOutputModeStrMode OutputModeSTRMODE
        {
            get { return (TypeOutputModeStrMode)__GetValueUInt(3, "value__output_mode_str_mode"); }
            set { __SetValueUInt(3, "value__output_mode_str_mode", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__output_mode_led_mod" as type enum TypeOutputModeLedMode
        /// </summary>
        public TypeOutputModeLedMode OutputModeLEDMOD
        {
            get { return (TypeOutputModeLedMode)__GetValueUInt(3, "value__output_mode_led_mod"); }
            set { __SetValueUInt(3, "value__output_mode_led_mod", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__fault_information_fl_ovp" as type enum TypeFaultInformationFl
        /// </summary>
        public TypeFaultInformationFl FaultInformationFLOVP
        {
            get
            {
                // This field is read-only because the class exposes no setter for it. Each read
                // queries the chip again.
                return (TypeFaultInformationFl)__GetValueUInt(4, "value__fault_information_fl_ovp");
            }
        }

        /// <summary>
        /// Value of variable "value__fault_information_fl_sc" as type enum TypeFaultInformationFl
        /// </summary>
        public TypeFaultInformationFl FaultInformationFLSC
        {
            get
            {
                return (TypeFaultInformationFl)__GetValueUInt(4, "value__fault_information_fl_sc");
            }
        }

        /// <summary>
        /// Value of variable "value__fault_information_fl_ot" as type enum TypeFaultInformationFl
        /// </summary>
        public TypeFaultInformationFl FaultInformationFLOT
        {
            get
            {
                return (TypeFaultInformationFl)__GetValueUInt(4, "value__fault_information_fl_ot");
            }
        }

        /// <summary>
        /// Value of variable "value__fault_information_fl_to" as type enum TypeFaultInformationFl
        /// </summary>
        public TypeFaultInformationFl FaultInformationFLTO
        {
            get
            {
                return (TypeFaultInformationFl)__GetValueUInt(4, "value__fault_information_fl_to");
            }
        }

        /// <summary>
        /// Value of variable "value__fault_information_fl_tx1" as type enum TypeFaultInformationTx1
        /// </summary>
        public TypeFaultInformationTx1 FaultInformationFLTX1
        {
            get
            {
                return (TypeFaultInformationTx1)__GetValueUInt(4, "value__fault_information_fl_tx1");
            }
        }

        /// <summary>
        /// Value of variable "value__fault_information_fl_io2" as type enum TypeFaultInformationIo2
        /// </summary>
        public TypeFaultInformationIo2 FaultInformationFLIO2
        {
            get
            {
                return (TypeFaultInformationIo2)__GetValueUInt(4, "value__fault_information_fl_io2");
            }
        }

        /// <summary>
        /// Value of variable "value__fault_information_fl_il" as type enum TypeFaultInformationFl
        /// </summary>
        public TypeFaultInformationFl FaultInformationFLIL
        {
            get
            {
                return (TypeFaultInformationFl)__GetValueUInt(4, "value__fault_information_fl_il");
            }
        }

        /// <summary>
        /// Value of variable "value__fault_information_fl_idc" as type enum TypeFaultInformationIdc
        /// </summary>
        public TypeFaultInformationIdc FaultInformationFLIDC
        {
            get
            {
                return (TypeFaultInformationIdc)__GetValueUInt(4, "value__fault_information_fl_idc");
            }
        }

        /// <summary>
        /// Value of variable "value__input_control_i_tx2" as type enum TypeInputControl
        /// </summary>
        public TypeInputControl InputControlITX2
        {
            get { return (TypeInputControl)__GetValueUInt(5, "value__input_control_i_tx2"); }
            set { __SetValueUInt(5, "value__input_control_i_tx2", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__input_control_i_tx1" as type enum TypeInputControl
        /// </summary>
        public TypeInputControl InputControlITX1
        {
            get { return (TypeInputControl)__GetValueUInt(5, "value__input_control_i_tx1"); }
            set { __SetValueUInt(5, "value__input_control_i_tx1", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__additional_mode_ad_mod_dyn_ovp" as type enum TypeAdditionalModeAdModDynOvp
        /// </summary>
        public TypeAdditionalModeAdModDynOvp AdditionalModeADMODDYNOVP
        {
            get { return (TypeAdditionalModeAdModDynOvp)__GetValueUInt(6, "value__additional_mode_ad_mod_dyn_ovp"); }
            set { __SetValueUInt(6, "value__additional_mode_ad_mod_dyn_ovp", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__additional_mode_ad_mod_sw_lo" as type enum TypeAdditionalModeAdModSwLo
        /// </summary>
        public TypeAdditionalModeAdModSwLo AdditionalModeADMODSWLO
        {
            get { return (TypeAdditionalModeAdModSwLo)__GetValueUInt(6, "value__additional_mode_ad_mod_sw_lo"); }
            set { __SetValueUInt(6, "value__additional_mode_ad_mod_sw_lo", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__additional_mode_ad_mod_str_pol" as type enum TypeAdditionalModeAdModStrPol
        /// </summary>
        public TypeAdditionalModeAdModStrPol AdditionalModeADMODSTRPOL
        {
            get { return (TypeAdditionalModeAdModStrPol)__GetValueUInt(6, "value__additional_mode_ad_mod_str_pol"); }
            set { __SetValueUInt(6, "value__additional_mode_ad_mod_str_pol", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__additional_mode_ad_mod_i_iled" as type enum TypeAdditionalModeAdModIIled
        /// </summary>
        public TypeAdditionalModeAdModIIled AdditionalModeADMODIILED
        {
            get { return (TypeAdditionalModeAdModIIled)__GetValueUInt(6, "value__additional_mode_ad_mod_i_iled"); }
            set { __SetValueUInt(6, "value__additional_mode_ad_mod_i_iled", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__additional_mode_ad_mod_il_dc" as type enum TypeAdditionalModeAdModIlDc
        /// </summary>
        public TypeAdditionalModeAdModIlDc AdditionalModeADMODILDC
        {
            get { return (TypeAdditionalModeAdModIlDc)__GetValueUInt(6, "value__additional_mode_ad_mod_il_dc"); }
            set { __SetValueUInt(6, "value__additional_mode_ad_mod_il_dc", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__additional_mode_ad_mod_il_dc_en" as type enum TypeAdditionalModeAdModIlDcEn
        /// </summary>
        public TypeAdditionalModeAdModIlDcEn AdditionalModeADMODILDCEN
        {
            get { return (TypeAdditionalModeAdModIlDcEn)__GetValueUInt(6, "value__additional_mode_ad_mod_il_dc_en"); }
            set { __SetValueUInt(6, "value__additional_mode_ad_mod_il_dc_en", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__additional_mode_adc_fl_vb_lo" as type enum TypeAdditionalModeAdcFlVbLo
        /// </summary>
        public TypeAdditionalModeAdcFlVbLo AdditionalModeADCFLVBLO
        {
            get
            {
                // This field has no setter, even though it sits in the same block as the writable
                // ADC fields. A write to that block still sends this field's buffer value, which
                // is its default.
                return (TypeAdditionalModeAdcFlVbLo)__GetValueUInt(7, "value__additional_mode_adc_fl_vb_lo");
            }
        }

        /// <summary>
        /// Value of variable "value__additional_mode_adc_adc_val" as type "byte"
        /// </summary>
        public byte AdditionalModeADCADCVAL
        {
            get { return (byte)__GetValueUInt(7, "value__additional_mode_adc_adc_val"); }
            // The value is a raw byte and is passed through without range checking against the
            // field width.
            set { __SetValueUInt(7, "value__additional_mode_adc_adc_val", value); }
        }

        /// <summary>
        /// Value of variable "value__additional_mode_adc_adc_en" as type enum TypeAdditionalModeAdcAdcEn
        /// </summary>
        public TypeAdditionalModeAdcAdcEn AdditionalModeADCADCEN
        {
            get { return (TypeAdditionalModeAdcAdcEn)__GetValueUInt(7, "value__additional_mode_adc_adc_en"); }
            set { __SetValueUInt(7, "value__additional_mode_adc_adc_en", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__battery_low_mode_cl_soft" as type enum TypeBatteryLowModeClSoft
        /// </summary>
        public TypeBatteryLowModeClSoft BatteryLowModeCLSOFT
        {
            get { return (TypeBatteryLowModeClSoft)__GetValueUInt(8, "value__battery_low_mode_cl_soft"); }
            set { __SetValueUInt(8, "value__battery_low_mode_cl_soft", (byte)value); }
        }

        /// <summary>
        /// Value of variable "value__battery_low_mode_i_vb_lo" as type enum TypeBatteryLowModeIVbLo
        /// </summary>
        public TypeBatteryLowModeIVbLo BatteryLowModeIVBLO
        {
            get
            {
                // This property is read-only here, although its block, index 8, is written through
                // the other low-battery fields.
                return (TypeBatteryLowModeIVbLo)__GetValueUInt(8, "value__battery_low_mode_i_vb_lo");
            }
        }

        /// <summary>
        /// Value of variable "value__battery_low_mode_v_vb_lo" as type enum TypeBatteryLowModeVVbLo
        /// </summary>
        public TypeBatteryLowModeVVbLo BatteryLowModeVVBLO
        {
            get { return (TypeBatteryLowModeVVbLo)__GetValueUInt(8, "value__battery_low_mode_v_vb_lo"); }
            set { __SetValueUInt(8, "value__battery_low_mode_v_vb_lo", (byte)value); }
        }

        /// <summary>
        /// This builds the transmit and receive messages for message slot idx from the value group
        /// that contains the field id. When process_call is true, reads reuse the transmit message,
        /// so a read returns the same buffer that writes fill.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int vg_idx = value_groups.FindIndexById(id);
            // An id that is not found means the register file does not match the names built into
            // this class.
            if (vg_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);

            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        /// <summary>
        /// The nine slots correspond to the nine register blocks. Each slot is looked up by the
        /// first field id of its block.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // These three arrays must stay the same length, because Flush walks m_tx_flush_needed
            // and indexes m_msgs_tx with the same index.
            m_msgs_tx = new DorlenexMasterMessageTx[9];
            m_msgs_rx = new DorlenexMasterMessage[9];
            m_tx_flush_needed = new bool[9];
            __InitMsgs(value_groups, 0, "value__design_information_manufacturer_information", false);
            __InitMsgs(value_groups, 1, "value__vref_and_timer_io2_cfg", false);
            __InitMsgs(value_groups, 2, "value__current_set_i_fl", false);
            __InitMsgs(value_groups, 3, "value__output_mode_il_peak", false);
            __InitMsgs(value_groups, 4, "value__fault_information_fl_ovp", false);
            __InitMsgs(value_groups, 5, "value__input_control_i_tx2", false);
            __InitMsgs(value_groups, 6, "value__additional_mode_ad_mod_dyn_ovp", false);
            __InitMsgs(value_groups, 7, "value__additional_mode_adc_fl_vb_lo", false);
            __InitMsgs(value_groups, 8, "value__battery_low_mode_cl_soft", false);
            // This gives each transmit buffer its default content before any write. Without it,
            // the first set would send the other fields of the block with no defined value.
            foreach (var msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }
        /// <summary>
        /// In auto-flush mode this sends at once; otherwise it only marks the block. Several sets
        /// to one block while deferred result in a single transfer, carrying their combined buffer.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }
        private uint __GetValueUInt(int idx, string id)
        {
            // The receive message is refilled from the chip on every call. The value comes from
            // that transfer and not from pending writes, so a deferred set is not visible to a
            // read until Flush.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The value has already been cast to the enum's byte type by the caller, so it is not
            // checked against the field's code range here.
            m_msgs_tx[idx].set_DataAsUInt(id, value);

            __TransferDataTx(idx);
        }
        /// <summary>
        /// When AutoFlush is false, the content of the pending I2C messages is sent block by block.
        /// </summary>
        public void Flush()
        {
            // Blocks are sent in index order, and each flag is cleared only after its transfer. If
            // a transfer throws, the blocks that have not been sent yet stay marked.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }

        }
        /// <summary>
        /// By default the class flushes data sent to the DUT at each set. 
        /// AutoFlush controls this behavior: 	
        ///     if true, the content of pending I2C messages is sent as soon as they have changed.
        ///     if false, the I2C messages waits until Flush() is called to be sent
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            // Turning AutoFlush back on sends anything still pending at once, so no deferred write
            // is left behind. Setting it to false sends nothing.
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}
