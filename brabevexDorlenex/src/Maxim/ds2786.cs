using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Driver for one DS2786. It works the same way as the DS2745 driver, with 33 message slots,
    /// and several properties share one slot: 0 holds status/config, 28 holds the OCV threshold
    /// fields, and 32 holds the command bits.
    /// </summary>
    public class Ds2786
    {
        private brabevex.I2cApi.DotNet.DorlenexMap         m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster      m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress     m_i2c_addr;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[]  m_msgs_tx;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[]    m_msgs_rx;
        private bool               m_tx_auto_flush;
        private bool[]             m_tx_flush_needed;

        public enum TypeCommandBit6 : byte
        {
            AlwaysReadLogic0 = 0x00
        }
        public enum TypeCommandCopy : byte
        {
            CopyScratchPadToEEPROMNotStarted = 0x00,
            CopyScratchPadToEEPROMStarted = 0x01
        }
        public enum TypeCommandPocv : byte
        {
            PresentOCVCalculationNotForcedToPerform = 0x00,
            PresentOCVCalculationForcedToPerform = 0x01
        }
        public enum TypeCommandPor : byte
        {
            PowerOnResetEventNotInitiated = 0x00,
            PowerOnResetEventInitiated = 0x01
        }
        public enum TypeCommandRcall : byte
        {
            ContentOfEEPROMNotRecalledIntoScratchPad = 0x00,
            ContentOfEEPROMRecalledIntoScratchPad = 0x01
        }
        public enum TypeCommandSocv : byte
        {
            StoredOCVCalculationNotForcedToPerform = 0x00,
            StoredOCVCalculationForcedToPerform = 0x01
        }
        public enum TypeOcvThresholdItemp : byte
        {
            TemperatureMeasurementDisabled = 0x00,
            TemperatureMeasurementEnabled = 0x01
        }
        public enum TypeOcvThresholdLdis : byte
        {
            CellCapacityLearningEnabled = 0x00,
            CellCapacityLearningDisabled = 0x01
        }
        public enum TypeOcvThresholdSmod : byte
        {
            SleepModeDisable = 0x00,
            /// <summary>
            /// The member name is spelled as it stands, and callers refer to it by that name.
            /// </summary>
            SllepModeEnable = 0x01
        }
        public enum TypeOcvThresholdVodis : byte
        {
            VoutEnable = 0x00,
            VoutDisable = 0x01
        }
        public enum TypeStatusConfigAin0 : byte
        {
            ConversionOnAIN0PinNotOccurred = 0x00,
            ConversionOnAIN0PinOccurred = 0x01
        }
        public enum TypeStatusConfigAin1 : byte
        {
            ConversionOnAIN1PinNotOccurred = 0x00,
            ConversionOnAIN1PinOccurred = 0x01
        }
        public enum TypeStatusConfigItemp : byte
        {
            TemperatureMeasurementDisabled = 0x00,
            TemperatureMeasurementEnabled = 0x01
        }
        public enum TypeStatusConfigLdis : byte
        {
            CellCapacityLearningEnabled = 0x00,
            CellCapacityLearningDisabled = 0x01
        }
        public enum TypeStatusConfigPorf : byte
        {
            InitialPowerUpEventNotOccurred = 0x00,
            InitialPowerUpEventOccurred = 0x01
        }
        public enum TypeStatusConfigSmod : byte
        {
            SleepModeDisable = 0x00,
            SleepModeEnable = 0x01
        }
        public enum TypeStatusConfigVodis : byte
        {
            VoutEnable = 0x00,
            VoutDisable = 0x01
        }

        public Ds2786(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory); // relative to .exe
            // The directory is added to the search list before binding, so "ds2786.dorlenex" is
            // resolved against it.
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds2786.dorlenex");

            this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            this.m_i2c_addr   = i2c_addr;
            this.m_tx_auto_flush = true;

            this.__Init();
        }


        /**
           DS2786 - 00h - Status/Config Register

           bit readonly = 0;
           bit id = "value__status_config_ldis";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigLdis StatusConfigLDIS
        {
            // Writable status/config fields share slot 0's transmit buffer. A write sends the
            // staged values of the other writable fields in that group as well.
            get { return (TypeStatusConfigLdis)(byte)this.__GetValueUInt(0, "value__status_config_ldis"); }
            set { this.__SetValueUInt(0, "value__status_config_ldis", (byte)value); }
        }

        /**
           DS2786 - 00h - Status/Config Register

           bit readonly = 1;
           bit id = "value__status_config_ain0";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigAin0 StatusConfigAIN0
        {
            // Read-only field, so there is no setter. It is still refreshed by a full read of slot
            // 0.
            get { return (TypeStatusConfigAin0)(byte)this.__GetValueUInt(0, "value__status_config_ain0"); }
        }

        /**
           DS2786 - 00h - Status/Config Register

           bit readonly = 1;
           bit id = "value__status_config_ain1";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigAin1 StatusConfigAIN1
        {
            get { return (TypeStatusConfigAin1)(byte)this.__GetValueUInt(0, "value__status_config_ain1"); }
        }

        /**
           DS2786 - 00h - Status/Config Register

           bit readonly = 0;
           bit id = "value__status_config_itemp";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigItemp StatusConfigITEMP
        {
            get { return (TypeStatusConfigItemp)(byte)this.__GetValueUInt(0, "value__status_config_itemp"); }
            set { this.__SetValueUInt(0, "value__status_config_itemp", (byte)value); }
        }

        /**
           DS2786 - 00h - Status/Config Register

           bit readonly = 0;
           bit id = "value__status_config_porf";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigPorf StatusConfigPORF
        {
            get { return (TypeStatusConfigPorf)(byte)this.__GetValueUInt(0, "value__status_config_porf"); }
            set { this.__SetValueUInt(0, "value__status_config_porf", (byte)value); }
        }

        /**
           DS2786 - 00h - Status/Config Register

           bit readonly = 0;
           bit id = "value__status_config_smod";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigSmod StatusConfigSMOD
        {
            get { return (TypeStatusConfigSmod)(byte)this.__GetValueUInt(0, "value__status_config_smod"); }
            set { this.__SetValueUInt(0, "value__status_config_smod", (byte)value); }
        }

        /**
           DS2786 - 00h - Status/Config Register

           bit readonly = 0;
           bit id = "value__status_config_vodis";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigVodis StatusConfigVODIS
        {
            get { return (TypeStatusConfigVodis)(byte)this.__GetValueUInt(0, "value__status_config_vodis"); }
            set { this.__SetValueUInt(0, "value__status_config_vodis", (byte)value); }
        }

        /**
           DS2786 - 01h - Relative Capacity Register

           bit readonly = 1;
           bit id = "value__relative_capacity";
           bit bits = 8;
           bit intl = false;

        */
        public double RelativeCapacity
        {
            // Unsigned, with 0.5 per LSB. For example, a raw value of 200 gives 100.0.
            get { uint value = this.__GetValueUInt(1, "value__relative_capacity"); return value / 2.0; }
        }

        /**
           DS2786 - 02h - Auxiliary Input 0 Register

           bit readonly = 1;
           bit id = "value__auxiliary_input_0";
           bit bits = 0xC;
           bit intl = true;

        */
        public double AuxiliaryInput0
        {
            // The signed 12-bit raw count is divided by 2047. For example, a raw value of 2047
            // gives 1.0 and -2048 gives about -1.0005.
            get { int value = this.__GetValueInt(2, "value__auxiliary_input_0"); return value / 2047.0; }
        }

        /**
           DS2786 - 04h - Auxiliary Input 1 Register

           bit readonly = 1;
           bit id = "value__auxiliary_input_1";
           bit bits = 0xC;
           bit intl = true;

        */
        public double AuxiliaryInput1
        {
            get { int value = this.__GetValueInt(3, "value__auxiliary_input_1"); return value / 2047.0; }
        }

        /**
           DS2786 - 06h - Voltage Register

           OPERATION -  Each LSB indicates 1.22mv of voltage.
           The default VREF source for the
           DS2786 is the internal voltage
           reference. For ratiometric measurement,
           set bit CFG.VODIS = 1 to enable the
           external voltage reference input,
           VOUT. Data is always available in
           Voltage Register.

           bit readonly = 1;
           bit id = "value__voltage";
           bit bits = 0xA;
           bit intl = true;

        */
        public double Voltage
        {
            // Signed, with 1.22 per LSB. For example, a raw value of 500 gives 610.0.
            get { int value = this.__GetValueInt(4, "value__voltage"); return 1.22 * value; }
        }

        /**
           DS2786 - 08h - Current Register

           OPERATION -  Resistor scale factor is used to convert this value to either microamp-hours(uAh) or microvolt-hour(uVh).
           Data is always available in the current registers.
           Each LSB of the primary current
           register indicates 25μV of voltage
           developed across sense resistor
           (RSNS).
           If a 25mΩ 25mΩ sense resistor
           is used, this translates to a current
           value of 1mA per LSB. If a 15mΩ
           sense resistor is used, this translates
           to 1.7mA per LSB.

           bit readonly = 1;
           bit id = "value__current";
           bit bits = 0xF;
           bit intl = true;

        */
        public double Current
        {
            // Dividing by 0.04 multiplies by 25. For example, a raw value of -4 gives -100.0.
            get { int value = this.__GetValueInt(5, "value__current"); return value / 0.04; }
        }

        /**
           DS2786 - 0A-0Bh - Initial Voltage Register

           OPERATION -  Each LSB indicates 1.22mv
           of voltage. The value stored in this
           register is controlled by the VOLT1.0
           bit as shown in Table 6. Default VREF
           source for the DS2786 is the internal
           voltage reference. For ratiometric
           measurement, set bit CFG.VODIS = 1
           to enable the external voltage
           reference input, VOUT.

           bit readonly = 1;
           bit id = "value__initial_voltage";
           bit bits = 0xA;
           bit intl = true;

        */
        public double InitialVoltage
        {
            get { int value = this.__GetValueInt(6, "value__initial_voltage"); return 1.22 * value; }
        }

        /**
           DS2786 - 0D-0E-Fh - Last OCV Capacity Register

           OPERATION -  For each LSB count, DS2780 represents the value with
           0.5 percent of the cell’s DesignCap (0D30h)

           bit readonly = 1;
           bit id = "value__last_ocv_capacity";
           bit bits = 8;
           bit intl = false;

        */
        public double LastOCVCapacity
        {
            // Same half-unit scale as RelativeCapacity. A raw value of 3 gives 1.5.
            get { uint value = this.__GetValueUInt(7, "value__last_ocv_capacity"); return value / 2.0; }
        }

        /**
           DS2786 - 10-11h - Learned Capacity Scaling Factor Register

           OPERATION -  Over the normal temperature range, each LSB
           represents 78.125ppm of the learned cell capacity. The represented
           full-scale range of this register is 0% to ~ +128.0%. Changing
           the CFG.SCALE bits value will change the range of the
           LearnedCapacity register. For instance, when CFG.SCALE bits
           = 01b, then the represented full-scale range of this register will
           be –43% to ~ +85.33% of the cell’s design capacity (DesignCap).

           bit readonly = 1;
           bit id = "value__learned_capacity_scaling_factor";
           bit bits = 0xF;
           bit intl = false;

        */
        public double LearnedCapacityScalingFactor
        {
            // Unsigned, with 78.125 per LSB. For example, a raw value of 128 gives 10000.0.
            get { uint value = this.__GetValueUInt(8, "value__learned_capacity_scaling_factor"); return 78.125 * value; }
        }

        /**
           DS2786 - 12h - Current Offset Bias Register

           OPERATION -  The measurement is 2’s complement and allow for offset adjustment
           within the range from –31mA to +31mA using a 15mΩ sense
           resistor. Each LSB translates to 0.98mA with a 15mΩ sense resistor

           bit readonly = 0;
           bit id = "value__current_offset_bias";
           bit bits = 0x6;
           bit intl = true;

        */
        public double CurrentOffsetBias
        {
            // Signed, with the same factor of 25 as Current. For example, a raw value of -2 gives
            // -50.0.
            get { int value = this.__GetValueInt(9, "value__current_offset_bias"); return value / 0.04; }
            // The setter multiplies by 0.04, the inverse of the getter, and truncates toward zero.
            // For example, setting -50.0 stores -2, but setting 24.0 stores 0.
            set { this.__SetValueInt(9, "value__current_offset_bias", (int)(value * 0.04)); }
        }

        /**
           DS2786 - 20-26h - Empty 0 - Empty 6 Table Registers

           OPERATION -  Each LSB count represents 0.5 percent of the cell’s DesignCap
(0D30h).

           bit readonly = 0;
           bit id = "value__capacity_1";
           bit bits = 7;
           bit intl = false;

        */
        public double Capacity1
        {
            // Applies an offset of 0.5 on top of 0.5 per LSB. For example, a raw value of 0 gives
            // 0.5 and 10 gives 5.5.
            get { uint value = this.__GetValueUInt(10, "value__capacity_1"); return 0.5 + 0.5 * value; }
            // Inverts the getter. For example, setting 5.5 stores 10. A value below 0.5 makes the
            // quotient negative, and converting that double to uint does not give a meaningful
            // count.
            set { this.__SetValueUInt(10, "value__capacity_1", (uint)((value - 0.5) / 0.5)); }
        }

        /**
           DS2786 - 20-26h - Empty 0 - Empty 6 Table Registers

           OPERATION -  Each LSB count represents 0.5 percent of the cell’s DesignCap
(0D30h).

           bit readonly = 0;
           bit id = "value__capacity_2";
           bit bits = 7;
           bit intl = false;

        */
        public double Capacity2
        {
            get { uint value = this.__GetValueUInt(11, "value__capacity_2"); return 0.5 + 0.5 * value; }
            set { this.__SetValueUInt(11, "value__capacity_2", (uint)((value - 0.5) / 0.5)); }
        }

        /**
           DS2786 - 20-26h - Empty 0 - Empty 6 Table Registers

           OPERATION -  Each LSB count represents 0.5 percent of the cell’s DesignCap
(0D30h).

           bit readonly = 0;
           bit id = "value__capacity_3";
           bit bits = 7;
           bit intl = false;

        */
        public double Capacity3
        {
            get { uint value = this.__GetValueUInt(12, "value__capacity_3"); return 0.5 + 0.5 * value; }
            set { this.__SetValueUInt(12, "value__capacity_3", (uint)((value - 0.5) / 0.5)); }
        }

        /**
           DS2786 - 20-26h - Empty 0 - Empty 6 Table Registers

           OPERATION -  Each LSB count represents 0.5 percent of the cell’s DesignCap
(0D30h).

           bit readonly = 0;
           bit id = "value__capacity_4";
           bit bits = 7;
           bit intl = false;

        */
        public double Capacity4
        {
            get { uint value = this.__GetValueUInt(13, "value__capacity_4"); return 0.5 + 0.5 * value; }
            set { this.__SetValueUInt(13, "value__capacity_4", (uint)((value - 0.5) / 0.5)); }
        }

        /**
           DS2786 - 20-26h - Empty 0 - Empty 6 Table Registers

           OPERATION -  Each LSB count represents 0.5 percent of the cell’s DesignCap
(0D30h).

           bit readonly = 0;
           bit id = "value__capacity_5";
           bit bits = 7;
           bit intl = false;

        */
        public double Capacity5
        {
            get { uint value = this.__GetValueUInt(14, "value__capacity_5"); return 0.5 + 0.5 * value; }
            set { this.__SetValueUInt(14, "value__capacity_5", (uint)((value - 0.5) / 0.5)); }
        }

        /**
           DS2786 - 20-26h - Empty 0 - Empty 6 Table Registers

           OPERATION -  Each LSB count represents 0.5 percent of the cell’s DesignCap
(0D30h).

           bit readonly = 0;
           bit id = "value__capacity_6";
           bit bits = 7;
           bit intl = false;

        */
        public double Capacity6
        {
            get { uint value = this.__GetValueUInt(15, "value__capacity_6"); return 0.5 + 0.5 * value; }
            set { this.__SetValueUInt(15, "value__capacity_6", (uint)((value - 0.5) / 0.5)); }
        }

        /**
           DS2786 - 20-26h - Empty 0 - Empty 6 Table Registers

           OPERATION -  Each LSB count represents 0.5 percent of the cell’s DesignCap
(0D30h).

           bit readonly = 0;
           bit id = "value__capacity_7";
           bit bits = 7;
           bit intl = false;

        */
        public double Capacity7
        {
            get { uint value = this.__GetValueUInt(16, "value__capacity_7"); return 0.5 + 0.5 * value; }
            set { this.__SetValueUInt(16, "value__capacity_7", (uint)((value - 0.5) / 0.5)); }
        }

        /**
           DS2786 - 27h - Voltage 0 Breakpoint Register

           OPERATION -  The value stored in this
           register is controlled by the VOLT1.0
           bit as shown in Table 2. The default
           VREF source for the DS2786 is the
           internal voltage reference. For ratiometric
           measurement, set bit CFG.VODIS = 1
           to enable the external voltage reference
           input, VOUT.

           bit readonly = 0;
           bit id = "value__voltage_breakpoint_0";
           bit bits = 8;
           bit intl = false;

        */
        public double VoltageBreakpoint0
        {
            // Unsigned, with 1.22 per LSB. For example, a raw value of 200 gives 244.0.
            get { uint value = this.__GetValueUInt(17, "value__voltage_breakpoint_0"); return 1.22 * value; }
            // Truncates. For example, setting 244.0 stores 199 or 200 depending on double rounding
            // of 244/1.22, so exact multiples may not round-trip.
            set { this.__SetValueUInt(17, "value__voltage_breakpoint_0", (uint)(value / 1.22)); }
        }

        /**
           DS2786 - 28h - Voltage 1 Breakpoint Register

           OPERATION -  The value stored in this
           register is controlled by the VOLT1.0
           bit as shown in Table 2. The default
           VREF source for the DS2786 is the
           internal voltage reference. For ratiometric
           measurement, set bit CFG.VODIS = 1
           to enable the external voltage reference
           input, VOUT.

           bit readonly = 0;
           bit id = "value__voltage_breakpoint_1";
           bit bits = 8;
           bit intl = false;

        */
        public double VoltageBreakpoint1
        {
            get { uint value = this.__GetValueUInt(18, "value__voltage_breakpoint_1"); return 1.22 * value; }
            set { this.__SetValueUInt(18, "value__voltage_breakpoint_1", (uint)(value / 1.22)); }
        }

        /**
           DS2786 - 29h - Voltage 2 Breakpoint Register

           OPERATION -  The value stored in this
           register is controlled by the VOLT1.0
           bit as shown in Table 2. The default
           VREF source for the DS2786 is the
           internal voltage reference. For ratiometric
           measurement, set bit CFG.VODIS = 1
           to enable the external voltage reference
           input, VOUT.

           bit readonly = 0;
           bit id = "value__voltage_breakpoint_2";
           bit bits = 8;
           bit intl = false;

        */
        public double VoltageBreakpoint2
        {
            get { uint value = this.__GetValueUInt(19, "value__voltage_breakpoint_2"); return 1.22 * value; }
            set { this.__SetValueUInt(19, "value__voltage_breakpoint_2", (uint)(value / 1.22)); }
        }

        /**
           DS2786 - 2Ah - Voltage 3 Breakpoint Register

           OPERATION -  The value stored in this
           register is controlled by the VOLT1.0
           bit as shown in Table 2. The default
           VREF source for the DS2786 is the
           internal voltage reference. For ratiometric
           measurement, set bit CFG.VODIS = 1
           to enable the external voltage reference
           input, VOUT.

           bit readonly = 0;
           bit id = "value__voltage_breakpoint_3";
           bit bits = 8;
           bit intl = false;

        */
        public double VoltageBreakpoint3
        {
            get { uint value = this.__GetValueUInt(20, "value__voltage_breakpoint_3"); return 1.22 * value; }
            set { this.__SetValueUInt(20, "value__voltage_breakpoint_3", (uint)(value / 1.22)); }
        }

        /**
           DS2786 - 2Bh - Voltage 4 Breakpoint Register

           OPERATION -  The value stored in this
           register is controlled by the VOLT1.0
           bit as shown in Table 2. The default
           VREF source for the DS2786 is the
           internal voltage reference. For ratiometric
           measurement, set bit CFG.VODIS = 1
           to enable the external voltage reference
           input, VOUT.

           bit readonly = 0;
           bit id = "value__voltage_breakpoint_4";
           bit bits = 8;
           bit intl = false;

        */
        public double VoltageBreakpoint4
        {
            get { uint value = this.__GetValueUInt(21, "value__voltage_breakpoint_4"); return 1.22 * value; }
            set { this.__SetValueUInt(21, "value__voltage_breakpoint_4", (uint)(value / 1.22)); }
        }

        /**
           DS2786 - 2Ch - Voltage 5 Breakpoint Register

           OPERATION -  The value stored in this
           register is controlled by the VOLT1.0
           bit as shown in Table 2. The default
           VREF source for the DS2786 is the
           internal voltage reference. For ratiometric
           measurement, set bit CFG.VODIS = 1
           to enable the external voltage reference
           input, VOUT.

           bit readonly = 0;
           bit id = "value__voltage_breakpoint_5";
           bit bits = 8;
           bit intl = false;

        */
        public double VoltageBreakpoint5
        {
            get { uint value = this.__GetValueUInt(22, "value__voltage_breakpoint_5"); return 1.22 * value; }
            set { this.__SetValueUInt(22, "value__voltage_breakpoint_5", (uint)(value / 1.22)); }
        }

        /**
           DS2786 - 2Dh - Voltage 6 Breakpoint Register

           OPERATION -  The value stored in this
           register is controlled by the VOLT1.0
           bit as shown in Table 2. The default
           VREF source for the DS2786 is the
           internal voltage reference. For ratiometric
           measurement, set bit CFG.VODIS = 1
           to enable the external voltage reference
           input, VOUT.

           bit readonly = 0;
           bit id = "value__voltage_breakpoint_6";
           bit bits = 8;
           bit intl = false;

        */
        public double VoltageBreakpoint6
        {
            get { uint value = this.__GetValueUInt(23, "value__voltage_breakpoint_6"); return 1.22 * value; }
            set { this.__SetValueUInt(23, "value__voltage_breakpoint_6", (uint)(value / 1.22)); }
        }

        /**
           DS2786 - 2Eh - Voltage 7 Breakpoint Register

           OPERATION -  The value stored in this
           register is controlled by the VOLT1.0
           bit as shown in Table 2. The default
           VREF source for the DS2786 is the
           internal voltage reference. For ratiometric
           measurement, set bit CFG.VODIS = 1
           to enable the external voltage reference
           input, VOUT.

           bit readonly = 0;
           bit id = "value__voltage_breakpoint_7";
           bit bits = 8;
           bit intl = false;

        */
        public double VoltageBreakpoint7
        {
            get { uint value = this.__GetValueUInt(24, "value__voltage_breakpoint_7"); return 1.22 * value; }
            set { this.__SetValueUInt(24, "value__voltage_breakpoint_7", (uint)(value / 1.22)); }
        }

        /**
           DS2786 - 2Fh - Voltage 8 Breakpoint Register

           OPERATION -  The value stored in this
           register is controlled by the VOLT1.0
           bit as shown in Table 2. The default
           VREF source for the DS2786 is the
           internal voltage reference. For ratiometric
           measurement, set bit CFG.VODIS = 1
           to enable the external voltage reference
           input, VOUT.

           bit readonly = 0;
           bit id = "value__voltage_breakpoint_8";
           bit bits = 8;
           bit intl = false;

        */
        public double VoltageBreakpoint8
        {
            get { uint value = this.__GetValueUInt(25, "value__voltage_breakpoint_8"); return 1.22 * value; }
            set { this.__SetValueUInt(25, "value__voltage_breakpoint_8", (uint)(value / 1.22)); }
        }

        /**
           DS2786 - 37-38h - Initial Capacity Scaling Factor Register

           OPERATION -  Over the normal temperature range, each LSB
           represents 78.125ppm of the learned cell capacity. The
           represented full-scale range of this register is 0% to ~ +128.0%.
           Changing the CFG.SCALE bits value will change the range of the
           InitialCapacity register. For instance, when CFG.SCALE bits =
           01b, then the represented full-scale range of this register will be –
           43% to ~ +85.33% of the cell’s design capacity (DesignCap).

           bit readonly = 0;
           bit id = "value__initial_capacity_scaling_factor";
           bit bits = 0xC;
           bit intl = false;

        */
        public double InitialCapacityScalingFactor
        {
            // Truncates toward zero. For example, setting 10000.0 stores 128.
            get { uint value = this.__GetValueUInt(26, "value__initial_capacity_scaling_factor"); return 78.125 * value; }
            set { this.__SetValueUInt(26, "value__initial_capacity_scaling_factor", (uint)(value / 78.125)); }
        }

        /**
           DS2786 - 39-3Ah - Blanking Current Threshold Register

           OPERATION -  Each LSB represents 1.7mA, 3.33mA, 4.1mA, and 6.378mA for 15mΩ, 7.5mΩ, 6mΩ, and 4mΩ sense resistors, respectively

           bit readonly = 0;
           bit id = "value__blanking_current_threshold";
           bit bits = 0x5;
           bit intl = false;

        */
        public double BlankingCurrentThreshold
        {
            get { uint value = this.__GetValueUInt(27, "value__blanking_current_threshold"); return value / 0.04; }
            // Multiplies by 0.04 and truncates. For example, setting 100.0 stores 4, which reads
            // back as 100.0, while 99.0 stores 3.
            set { this.__SetValueUInt(27, "value__blanking_current_threshold", (uint)(value * 0.04)); }
        }

        /**
           DS2786 - 3Dh - OCV Threshold Register

           OPERATION -  Config OCV threshold

           bit readonly = 0;
           bit id = "value__ocv_threshold_dvdt";
           bit bits = 8;
           bit intl = true;

        */
        public double OCVThresholdDVDt
        {
            // Slot 28 is looked up by the dvdt id, and the SMOD, LDIS, VODIS and ITEMP properties
            // below share it. A write to any of them also sends the staged dvdt value.
            get { uint value = this.__GetValueUInt(28, "value__ocv_threshold_dvdt"); return 1.22 * value; }
            // The field's description marks it as signed, but it is read and written through the
            // unsigned path here, so a stored negative value reads back as a large positive one.
            set { this.__SetValueUInt(28, "value__ocv_threshold_dvdt", (uint)(value / 1.22)); }
        }

        /**
           DS2786 - 3Dh - OCV Threshold Register

           OPERATION -  Config OCV threshold

           bit readonly = 0;
           bit id = "value__ocv_threshold_smod";
           bit bits = 1;
           bit intl = false;

        */
        public TypeOcvThresholdSmod OCVThresholdSMOD
        {
            get { return (TypeOcvThresholdSmod)(byte)this.__GetValueUInt(28, "value__ocv_threshold_smod"); }
            set { this.__SetValueUInt(28, "value__ocv_threshold_smod", (byte)value); }
        }

        /**
           DS2786 - 3Dh - OCV Threshold Register

           OPERATION -  Config OCV threshold

           bit readonly = 0;
           bit id = "value__ocv_threshold_ldis";
           bit bits = 1;
           bit intl = false;

        */
        public TypeOcvThresholdLdis OCVThresholdLDIS
        {
            get { return (TypeOcvThresholdLdis)(byte)this.__GetValueUInt(28, "value__ocv_threshold_ldis"); }
            set { this.__SetValueUInt(28, "value__ocv_threshold_ldis", (byte)value); }
        }

        /**
           DS2786 - 3Dh - OCV Threshold Register

           OPERATION -  Config OCV threshold

           bit readonly = 0;
           bit id = "value__ocv_threshold_vodis";
           bit bits = 1;
           bit intl = false;

        */
        public TypeOcvThresholdVodis OCVThresholdVODIS
        {
            get { return (TypeOcvThresholdVodis)(byte)this.__GetValueUInt(28, "value__ocv_threshold_vodis"); }
            set { this.__SetValueUInt(28, "value__ocv_threshold_vodis", (byte)value); }
        }

        /**
           DS2786 - 3Dh - OCV Threshold Register

           OPERATION -  Config OCV threshold

           bit readonly = 0;
           bit id = "value__ocv_threshold_itemp";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigItemp OCVThresholdITEMP
        {
            // Uses the status/config ITEMP enum type rather than TypeOcvThresholdItemp. Both
            // define the same values, 0 and 1.
            get { return (TypeStatusConfigItemp)(byte)this.__GetValueUInt(28, "value__ocv_threshold_itemp"); }
            set { this.__SetValueUInt(28, "value__ocv_threshold_itemp", (byte)value); }
        }

        /**
           DS2786 - 83-85h - I2C Address Configuration Register

           bit readonly = 0;
           bit id = "value__i2c_address_configuration";
           bit bits = 8;
           bit intl = false;

        */
        public byte I2CAddressConfiguration
        {
            get { return (byte)this.__GetValueUInt(29, "value__i2c_address_configuration"); }
            set { this.__SetValueUInt(29, "value__i2c_address_configuration", value); }
        }

        /**
           DS2786 - 8D-8Eh - Learn Threshold Register

           OPERATION -  Each LSB count represents 0.5 percent of the cell’s DesignCap (6002h).

           bit readonly = 0;
           bit id = "value__learn_threshold";
           bit bits = 8;
           bit intl = false;

        */
        public double LearnThreshold
        {
            get { uint value = this.__GetValueUInt(30, "value__learn_threshold"); return value / 2.0; }
            // Inverse of the getter with truncation. For example, setting 25.25 stores 50, which
            // reads back as 25.0.
            set { this.__SetValueUInt(30, "value__learn_threshold", (uint)(value * 2.0)); }
        }

        /**
           DS2786 - AD-AFh - User EEPROM Block 1 - User ROM Block 3

           bit readonly = 0;
           bit id = "value__user_eeprom";
           bit bits = 8;
           bit intl = false;

        */
        public byte UserEEPROM
        {
            get { return (byte)this.__GetValueUInt(31, "value__user_eeprom"); }
            set { this.__SetValueUInt(31, "value__user_eeprom", value); }
        }

        /**
           DS2786 - FE-FF - Command Register

           OPERATION -  Bit 7 must be written to logic 1 to be compatible with other Maxim Integrated products.

           bit readonly = 0;
           bit id = "value__command_por";
           bit bits = 1;
           bit intl = false;

        */
        public TypeCommandPor CommandPOR
        {
            // All command bits share slot 32, which is looked up by the por id. A write to one bit
            // resends the staged values of the other command bits too, so a set command bit is
            // sent again on the next command write unless it is cleared first.
            get { return (TypeCommandPor)(byte)this.__GetValueUInt(32, "value__command_por"); }
            set { this.__SetValueUInt(32, "value__command_por", (byte)value); }
        }

        /**
           DS2786 - FE-FF - Command Register

           OPERATION -  Bit 7 must be written to logic 1 to be compatible
           with other Maxim Integrated products.

           bit readonly = 0;
           bit id = "value__command_bit6";
           bit bits = 1;
           bit intl = false;

        */
        public TypeCommandBit6 CommandBit6
        {
            get { return (TypeCommandBit6)(byte)this.__GetValueUInt(32, "value__command_bit6"); }
            // The enum defines only 0, but the setter passes through any byte value it is given.
            set { this.__SetValueUInt(32, "value__command_bit6", (byte)value); }
        }

        /**
           DS2786 - FE-FF - Command Register

           bit readonly = 0;
           bit id = "value__command_pocv";
           bit bits = 1;
           bit intl = false;

        */
        public TypeCommandPocv CommandPOCV
        {
            get { return (TypeCommandPocv)(byte)this.__GetValueUInt(32, "value__command_pocv"); }
            set { this.__SetValueUInt(32, "value__command_pocv", (byte)value); }
        }

        /**
           DS2786 - FE-FF - Command Register

           OPERATION -  Set this Bits to Logic 1 during Recall  (RCALL) function
           in Command Register to force a present OCV
           calculation. The new PACKV value will be saved in
           the HIF Register.

           bit readonly = 0;
           bit id = "value__command_socv";
           bit bits = 1;
           bit intl = false;

        */
        public TypeCommandSocv CommandSOCV
        {
            get { return (TypeCommandSocv)(byte)this.__GetValueUInt(32, "value__command_socv"); }
            set { this.__SetValueUInt(32, "value__command_socv", (byte)value); }
        }

        /**
           DS2786 - FE-FF - Command Register

           bit readonly = 0;
           bit id = "value__command_rcall";
           bit bits = 1;
           bit intl = false;

        */
        public TypeCommandRcall CommandRCALL
        {
            get { return (TypeCommandRcall)(byte)this.__GetValueUInt(32, "value__command_rcall"); }
            set { this.__SetValueUInt(32, "value__command_rcall", (byte)value); }
        }

        /**
           DS2786 - FE-FF - Command Register

           bit readonly = 0;
           bit id = "value__command_copy";
           bit bits = 1;
           bit intl = false;

        */
        public TypeCommandCopy CommandCOPY
        {
            get { return (TypeCommandCopy)(byte)this.__GetValueUInt(32, "value__command_copy"); }
            set { this.__SetValueUInt(32, "value__command_copy", (byte)value); }
        }

        #region DORLENEX Helper

        /// <summary>
        /// Same binding as the DS2745 driver. Every slot here is bound with process_call false, so
        /// each slot's receive and transmit objects are separate.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int id_idx = value_groups.FindIndexById(id);
            if (id_idx == -1) { throw new Exception("This class has been created using an other version of the DORLENEX file."); }
            this.m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[id_idx]);
            if (!process_call)
            {
                this.m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[id_idx]);
            }
            else
            {
                this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
            }
        }

        private void __Init()
        {
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);

            // The array size must equal the 33 __InitMsgs calls below. Each property's slot number
            // must also match the id bound to it here.
            this.m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[33];
            this.m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[33];
            this.m_tx_flush_needed = new bool[33];

            this.__InitMsgs(value_groups, 0, "value__status_config_porf", false);
            this.__InitMsgs(value_groups, 1, "value__relative_capacity", false);
            this.__InitMsgs(value_groups, 2, "value__auxiliary_input_0", false);
            this.__InitMsgs(value_groups, 3, "value__auxiliary_input_1", false);
            this.__InitMsgs(value_groups, 4, "value__voltage", false);
            this.__InitMsgs(value_groups, 5, "value__current", false);
            this.__InitMsgs(value_groups, 6, "value__initial_voltage", false);
            this.__InitMsgs(value_groups, 7, "value__last_ocv_capacity", false);
            this.__InitMsgs(value_groups, 8, "value__learned_capacity_scaling_factor", false);
            this.__InitMsgs(value_groups, 9, "value__current_offset_bias", false);
            this.__InitMsgs(value_groups, 10, "value__capacity_1", false);
            this.__InitMsgs(value_groups, 11, "value__capacity_2", false);
            this.__InitMsgs(value_groups, 12, "value__capacity_3", false);
            this.__InitMsgs(value_groups, 13, "value__capacity_4", false);
            this.__InitMsgs(value_groups, 14, "value__capacity_5", false);
            this.__InitMsgs(value_groups, 15, "value__capacity_6", false);
            this.__InitMsgs(value_groups, 16, "value__capacity_7", false);
            this.__InitMsgs(value_groups, 17, "value__voltage_breakpoint_0", false);
            this.__InitMsgs(value_groups, 18, "value__voltage_breakpoint_1", false);
            this.__InitMsgs(value_groups, 19, "value__voltage_breakpoint_2", false);
            this.__InitMsgs(value_groups, 20, "value__voltage_breakpoint_3", false);
            this.__InitMsgs(value_groups, 21, "value__voltage_breakpoint_4", false);
            this.__InitMsgs(value_groups, 22, "value__voltage_breakpoint_5", false);
            this.__InitMsgs(value_groups, 23, "value__voltage_breakpoint_6", false);
            this.__InitMsgs(value_groups, 24, "value__voltage_breakpoint_7", false);
            this.__InitMsgs(value_groups, 25, "value__voltage_breakpoint_8", false);
            this.__InitMsgs(value_groups, 26, "value__initial_capacity_scaling_factor", false);
            this.__InitMsgs(value_groups, 27, "value__blanking_current_threshold", false);
            this.__InitMsgs(value_groups, 28, "value__ocv_threshold_dvdt", false);
            this.__InitMsgs(value_groups, 29, "value__i2c_address_configuration", false);
            this.__InitMsgs(value_groups, 30, "value__learn_threshold", false);
            this.__InitMsgs(value_groups, 31, "value__user_eeprom", false);
            this.__InitMsgs(value_groups, 32, "value__command_por", false);


            // Seeds all 33 transmit buffers with the file's defaults before any property can send
            // a partly staged group.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in this.m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        private void __TransferDataTx(int idx)
        {
            if (this.m_tx_auto_flush)
            {
                this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
            }
            else
            {
                this.m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Always reads from the bus, even when writes are pending, so the result reflects the
        /// device rather than the buffered values.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            this.m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }

        private int __GetValueInt(int idx, string id)
        {
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, int value)
        {
            this.m_msgs_tx[idx].set_DataAsInt(id, value);
            this.__TransferDataTx(idx);
        }

        #endregion

        #region AutoFlush

        public void Flush()
        {
            // Sends pending slots in slot order, clearing each flag after its transfer. An
            // exception stops the loop and leaves the remaining slots marked as pending.
            for (int ix = 0; ix < this.m_tx_flush_needed.Length; ix++)
            {
                if (this.m_tx_flush_needed[ix])
                {
                    this.m_dorlenex_master.TransferData(this.m_msgs_tx[ix]);
                    this.m_tx_flush_needed[ix] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get
            {
                return this.m_tx_auto_flush;
            }
            set
            {
                // Turning auto flush on sends all held-back writes straight away. Turning it off
                // only stops future writes from being sent.
                this.m_tx_auto_flush = value;
                if (this.m_tx_auto_flush)
                {
                    this.Flush();
                }
            }
        }
        #endregion // AutoFlush
    }
}
