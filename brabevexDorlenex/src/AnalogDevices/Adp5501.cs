/*
 * Reads and writes the named fields of a device at one I2C address, using a register map loaded
 * from a DORLENEX file. Each public property maps to one field in one of 23 value groups, indexed
 * 0 to 22. The constructor loads the map and calls __Init, which builds a transmit and a receive
 * message for each group and fills the transmit messages with defaults. A getter runs a fresh bus
 * transfer of its group's receive message and extracts its field. A setter edits the field in the
 * group's transmit message and either sends it at once or, with AutoFlush off, marks the group
 * pending until Flush or re-enabling AutoFlush sends it.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// Fields that share a value-group index, such as the five status fields at index 0, travel in
    /// one message. A write to any one of them therefore also sends the values currently held for
    /// the rest of that group.
    /// </summary>
    public class Adp5501
    {
        #region Type Definitions

        /// <summary>
        /// Each enum's numeric value is the raw field code. Setters cast it to byte and send it
        /// unchanged, and getters cast the field read back, so a chip value with no matching member
        /// still comes back as an unnamed enum value.
        /// </summary>
        public enum TypeModeStatusStnby : byte
        {
            StandbyMode = 0,
            OperatingMode = 1,
        }

        public enum TypeModeStatusBlEn : byte
        {
            BacklightDriverDisabled = 0,
            BacklightDriverEnabled = 1,
        }

        public enum TypeModeStatusDimEn : byte
        {
            DimModeDisabled = 0,
            DimModeEnabled = 1,
        }

        public enum TypeModeStatusOvpInt : byte
        {
            OVPNotDetected = 0,
            OVPDetected = 1,
        }

        public enum TypeModeStatusCmprInt : byte
        {
            ComparatorNotTriggered = 0,
            ComparatorTriggered = 1,
        }

        public enum TypeInterruptEnableAutoLdEn : byte
        {
            AutoloadDisabled = 0,
            AutoloadEnabled = 1,
        }

        public enum TypeInterruptEnableCmprIen : byte
        {
            ComparatorInterruptDisabled = 0,
            ComparatorInterruptEnabled = 1,
        }

        public enum TypeInterruptEnableOvpIen : byte
        {
            OVPInterruptDisabled = 0,
            OVPInterruptEnabled = 1,
        }

        /// <summary>
        /// The codes run 0 to 2. A field that reads back 3 gives an enum value with no name rather
        /// than an error.
        /// </summary>
        public enum TypeBlControlBlLvl : byte
        {
            DaylightL1 = 0,
            OfficeL2 = 1,
            DarkL3 = 2,
        }

        /// <summary>
        /// All four codes, 0 to 3, are named, so any two-bit value read back maps to a member.
        /// </summary>
        public enum TypeBlControlBlLaw : byte
        {
            Linear = 0,
            Square = 1,
            Cubic1 = 2,
            Cubic2 = 3,
        }

        public enum TypeBlControlBlAutoAdj : byte
        {
            Manual = 0,
            Automatic = 1,
        }

        public enum TypeBlControlOvpEn : byte
        {
            SoftOVPProtectionDisabled = 0,
            SoftOVPProtectionEnabled = 1,
        }

        public enum TypeBlControlFovr : byte
        {
            BacklightFadeOverrideDisabled = 0,
            BacklightFadeOverrideEnabled = 1,
        }

        /// <summary>
        /// BacklightOffDimTimersBLOFFT and BacklightOffDimTimersBLDIMT both use this type. The
        /// member names are labels only: Value_30S is sent as code 5, and no conversion to seconds
        /// happens in this class.
        /// </summary>
        public enum TypeBlTime : byte
        {
            Disabled = 0,
            Value_10S = 1,
            Value_15S = 2,
            Value_20S = 3,
            Value_25S = 4,
            Value_30S = 5,
            Value_35S = 6,
            Value_40S = 7,
            Value_50S = 8,
            Value_60S = 9,
            Value_70S = 10,
            Value_80S = 11,
            Value_90S = 12,
            Value_100S = 13,
            Value_110S = 14,
            Value_120S = 15,
        }

        /// <summary>
        /// BacklightFadeInFadeOutTimersBLFO and BacklightFadeInFadeOutTimersBLFI both use this
        /// type. As with the timers, only the code is sent; for example Value_12S writes 4.
        /// </summary>
        public enum TypeBlFade : byte
        {
            Disabled = 0,
            Value_03S = 1,
            Value_06S = 2,
            Value_09S = 3,
            Value_12S = 4,
            Value_15S = 5,
            Value_18S = 6,
            Value_21S = 7,
            Value_24S = 8,
            Value_27S = 9,
            Value_30S = 10,
            Value_35S = 11,
            Value_40S = 12,
            Value_45S = 13,
            Value_50S = 14,
            Value_55S = 15,
        }

        /// <summary>
        /// Codes 0 to 7 are sent as they are. The names are labels, and this class does no
        /// arithmetic on them.
        /// </summary>
        public enum TypeAlsCmprCfgFilt : byte
        {
            Value_008S = 0,
            Value_016S = 1,
            Value_032S = 2,
            Value_064S = 3,
            Value_128S = 4,
            Value_256S = 5,
            Value_512S = 6,
            Value_1024S = 7,
        }

        public enum TypeAlsCmprCfgForceRd : byte
        {
            Default = 0,
            ForceSingleConversion = 1,
        }

        public enum TypeAlsCmprCfgL3Out : byte
        {
            AmbientLightGreaterThanL3 = 0,
            AmbientLightChangeFromL2ToL3 = 1,
        }

        public enum TypeAlsCmprCfgL2Out : byte
        {
            AmbientLightGreaterThanL2 = 0,
            AmbientLightChangeFromL1ToL2 = 1,
        }

        public enum TypeAlsCmprCfgL3En : byte
        {
            L3CMPRDisabled = 0,
            L3CMPREnabled = 1,
        }

        public enum TypeAlsCmprCfgL2En : byte
        {
            L2CMPRDisabled = 0,
            L2CMPREnabled = 1,
        }

        public enum TypeLedSinkControlLedLaw : byte
        {
            Linear = 0,
            Square = 1,
        }

        public enum TypeLedSinkControlLed2En : byte
        {
            LED2SinkDisabled = 0,
            LED2SinkEnabled = 1,
        }

        public enum TypeLedSinkControlLed1En : byte
        {
            LED1SinkDisabled = 0,
            LED1SinkEnabled = 1,
        }

        public enum TypeLedSinkControlLed0En : byte
        {
            LED0SinkDisabled = 0,
            LED0SinkEnabled = 1,
        }

        /// <summary>
        /// On time is shared by all three LEDs, and code 0 is a duration here. In the off-time enum
        /// below, code 0 is Disabled instead.
        /// </summary>
        public enum TypeLedTimeLedOnt : byte
        {
            Value_02S = 0,
            Value_06S = 1,
            Value_08S = 2,
            Value_12S = 3,
        }

        /// <summary>
        /// LEDOnAndOffTimersLED0OFFT, LEDOnAndOffTimersLED1OFFT and LEDOnAndOffTimersLED2OFFT all
        /// use this type, one field each in group 18.
        /// </summary>
        public enum TypeLedTimeLedOfft : byte
        {
            Disabled = 0,
            Value_06S = 1,
            Value_08S = 2,
            Value_12S = 3,
        }

        /// <summary>
        /// Same codes and labels as TypeBlFade, kept as a separate type for the two LED fade fields
        /// in group 19.
        /// </summary>
        public enum TypeLedFade : byte
        {
            Disabled = 0,
            Value_03S = 1,
            Value_06S = 2,
            Value_09S = 3,
            Value_12S = 4,
            Value_15S = 5,
            Value_18S = 6,
            Value_21S = 7,
            Value_24S = 8,
            Value_27S = 9,
            Value_30S = 10,
            Value_35S = 11,
            Value_40S = 12,
            Value_45S = 13,
            Value_50S = 14,
            Value_55S = 15,
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// Holds the register map, meaning the directory list and the DORLENEX file the constructor
        /// assigned to m_i2c_addr.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer and supplies the value groups for this address. It is built
        /// over m_dorlenex_map.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Address given to every message created in __InitMsgs.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per value group, index 0 to 22. Each keeps the last field values
        /// set on it, so it is this object's write-side copy of that group.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// One read message per group, at the same index as its transmit message. Its element type
        /// lets a slot hold either a receive message or, for a process call, the transmit message
        /// itself.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True sends each write at once; false defers the write to Flush. It starts true.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending flag per group index. Deferred writes set it, and Flush clears it once that
        /// group has been sent.
        /// </summary>
        private bool[] m_tx_flush_needed;

        #endregion

        #region Constructor

        /// <summary>
        /// Order matters here. The map needs its directory and file before DorlenexMaster is built
        /// from it, and m_i2c_addr must be set before __Init, because the messages are created with
        /// that address.
        /// </summary>
        public Adp5501(Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The register map for this address comes from adp5501.dorlenex, which is looked up in
            // dorlenex_directory. The constructor therefore needs that file present.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp5501.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Setters write through to the device immediately until a caller sets AutoFlush to
            // false.
            m_tx_auto_flush = true;

            // __Init reads the value groups from the map and can throw if the DORLENEX file lacks a
            // field this class uses.
            __Init();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Five status fields share group 0. Each getter transfers the whole group and picks out
        /// its own field, so reading all five costs five bus transfers.
        /// </summary>
        public TypeModeStatusStnby DeviceModeStatusSTNBY
        {
            get { return (TypeModeStatusStnby)(byte)__GetValueUInt(0, "value__device_mode__status_stnby"); }
            set { __SetValueUInt(0, "value__device_mode__status_stnby", (byte)value); }
        }

        public TypeModeStatusBlEn DeviceModeStatusBLEN
        {
            get { return (TypeModeStatusBlEn)(byte)__GetValueUInt(0, "value__device_mode__status_bl_en"); }
            set { __SetValueUInt(0, "value__device_mode__status_bl_en", (byte)value); }
        }

        public TypeModeStatusDimEn DeviceModeStatusDIMEN
        {
            get { return (TypeModeStatusDimEn)(byte)__GetValueUInt(0, "value__device_mode__status_dim_en"); }
            set { __SetValueUInt(0, "value__device_mode__status_dim_en", (byte)value); }
        }

        public TypeModeStatusOvpInt DeviceModeStatusOVPINT
        {
            get { return (TypeModeStatusOvpInt)(byte)__GetValueUInt(0, "value__device_mode__status_ovp_int"); }
            set { __SetValueUInt(0, "value__device_mode__status_ovp_int", (byte)value); }
        }

        public TypeModeStatusCmprInt DeviceModeStatusCMPRINT
        {
            get { return (TypeModeStatusCmprInt)(byte)__GetValueUInt(0, "value__device_mode__status_cmpr_int"); }
            set { __SetValueUInt(0, "value__device_mode__status_cmpr_int", (byte)value); }
        }


        /// <summary>
        /// Group 1 holds three interrupt-enable fields. Setting one also sends the held values of
        /// the other two.
        /// </summary>
        public TypeInterruptEnableAutoLdEn InterruptEnableAUTOLDEN
        {
            get { return (TypeInterruptEnableAutoLdEn)(byte)__GetValueUInt(1, "value__interrupt_enable_auto_ld_en"); }
            set { __SetValueUInt(1, "value__interrupt_enable_auto_ld_en", (byte)value); }
        }

        public TypeInterruptEnableCmprIen InterruptEnableCMPRIEN
        {
            get { return (TypeInterruptEnableCmprIen)(byte)__GetValueUInt(1, "value__interrupt_enable_cmpr_ien"); }
            set { __SetValueUInt(1, "value__interrupt_enable_cmpr_ien", (byte)value); }
        }

        public TypeInterruptEnableOvpIen InterruptEnableOVPIEN
        {
            get { return (TypeInterruptEnableOvpIen)(byte)__GetValueUInt(1, "value__interrupt_enable_ovp_ien"); }
            set { __SetValueUInt(1, "value__interrupt_enable_ovp_ien", (byte)value); }
        }


        /// <summary>
        /// Group 2 holds five backlight control fields sent together as one message.
        /// </summary>
        public TypeBlControlBlLvl BacklightControlBLLVL
        {
            get { return (TypeBlControlBlLvl)(byte)__GetValueUInt(2, "value__backlight_control_bl_lvl"); }
            set { __SetValueUInt(2, "value__backlight_control_bl_lvl", (byte)value); }
        }

        public TypeBlControlBlLaw BacklightControlBLLAW
        {
            get { return (TypeBlControlBlLaw)(byte)__GetValueUInt(2, "value__backlight_control_bl_law"); }
            set { __SetValueUInt(2, "value__backlight_control_bl_law", (byte)value); }
        }

        public TypeBlControlBlAutoAdj BacklightControlBLAUTOADJ
        {
            get { return (TypeBlControlBlAutoAdj)(byte)__GetValueUInt(2, "value__backlight_control_bl_auto_adj"); }
            set { __SetValueUInt(2, "value__backlight_control_bl_auto_adj", (byte)value); }
        }

        public TypeBlControlOvpEn BacklightControlOVPEN
        {
            get { return (TypeBlControlOvpEn)(byte)__GetValueUInt(2, "value__backlight_control_ovp_en"); }
            set { __SetValueUInt(2, "value__backlight_control_ovp_en", (byte)value); }
        }

        public TypeBlControlFovr BacklightControlFOVR
        {
            get { return (TypeBlControlFovr)(byte)__GetValueUInt(2, "value__backlight_control_fovr"); }
            set { __SetValueUInt(2, "value__backlight_control_fovr", (byte)value); }
        }


        /// <summary>
        /// Both timers live in group 3 and share TypeBlTime codes 0 to 15.
        /// </summary>
        public TypeBlTime BacklightOffDimTimersBLOFFT
        {
            get { return (TypeBlTime)(byte)__GetValueUInt(3, "value__backlight_off__dim_timers_bl_offt"); }
            set { __SetValueUInt(3, "value__backlight_off__dim_timers_bl_offt", (byte)value); }
        }

        public TypeBlTime BacklightOffDimTimersBLDIMT
        {
            get { return (TypeBlTime)(byte)__GetValueUInt(3, "value__backlight_off__dim_timers_bl_dimt"); }
            set { __SetValueUInt(3, "value__backlight_off__dim_timers_bl_dimt", (byte)value); }
        }


        /// <summary>
        /// Group 4 pairs the fade-out and fade-in codes. Setting either one rewrites both.
        /// </summary>
        public TypeBlFade BacklightFadeInFadeOutTimersBLFO
        {
            get { return (TypeBlFade)(byte)__GetValueUInt(4, "value__backlight_fadein__fadeout_timers_bl_fo"); }
            set { __SetValueUInt(4, "value__backlight_fadein__fadeout_timers_bl_fo", (byte)value); }
        }

        public TypeBlFade BacklightFadeInFadeOutTimersBLFI
        {
            get { return (TypeBlFade)(byte)__GetValueUInt(4, "value__backlight_fadein__fadeout_timers_bl_fi"); }
            set { __SetValueUInt(4, "value__backlight_fadein__fadeout_timers_bl_fi", (byte)value); }
        }


        /// <summary>
        /// A plain byte with a group of its own, index 5. The setter widens it to uint, and the
        /// getter keeps only the low 8 bits of the uint read.
        /// </summary>
        public byte Level1DaylightMaximumCurrent
        {
            get { return (byte)__GetValueUInt(5, "value__level_1_daylight_maximum_current"); }
            set { __SetValueUInt(5, "value__level_1_daylight_maximum_current", value); }
        }


        /// <summary>
        /// Groups 5 to 10 each carry one current byte, so a write to one never resends another.
        /// </summary>
        public byte Level1DaylightDimCurrent
        {
            get { return (byte)__GetValueUInt(6, "value__level_1_daylight_dim_current"); }
            set { __SetValueUInt(6, "value__level_1_daylight_dim_current", value); }
        }


        public byte Level2OfficeMaximumCurrent
        {
            get { return (byte)__GetValueUInt(7, "value__level_2_office_maximum_current"); }
            set { __SetValueUInt(7, "value__level_2_office_maximum_current", value); }
        }


        public byte Level2OfficeDimCurrent
        {
            get { return (byte)__GetValueUInt(8, "value__level_2_office_dim_current"); }
            set { __SetValueUInt(8, "value__level_2_office_dim_current", value); }
        }


        public byte Level3DarkMaximumCurrent
        {
            get { return (byte)__GetValueUInt(9, "value__level_3_dark_maximum_current"); }
            set { __SetValueUInt(9, "value__level_3_dark_maximum_current", value); }
        }


        public byte Level3DarkDimCurrent
        {
            get { return (byte)__GetValueUInt(10, "value__level_3_dark_dim_current"); }
            set { __SetValueUInt(10, "value__level_3_dark_dim_current", value); }
        }


        /// <summary>
        /// Read-only through this class, because only the receive side of group 11 is used. __Init
        /// still builds and defaults a transmit message for it, which is never sent unless
        /// something marks it pending.
        /// </summary>
        public byte BacklightCurrentValue
        {
            get { return (byte)__GetValueUInt(11, "value__backlight_current_value"); }
        }


        /// <summary>
        /// Six comparator configuration fields share group 12 and are transferred as one message.
        /// </summary>
        public TypeAlsCmprCfgFilt LightSensorComparatorConfigurationFILT
        {
            get { return (TypeAlsCmprCfgFilt)(byte)__GetValueUInt(12, "value__light_sensor_comparator_configuration_filt"); }
            set { __SetValueUInt(12, "value__light_sensor_comparator_configuration_filt", (byte)value); }
        }

        public TypeAlsCmprCfgForceRd LightSensorComparatorConfigurationFORCERD
        {
            get { return (TypeAlsCmprCfgForceRd)(byte)__GetValueUInt(12, "value__light_sensor_comparator_configuration_force_rd"); }
            set { __SetValueUInt(12, "value__light_sensor_comparator_configuration_force_rd", (byte)value); }
        }

        public TypeAlsCmprCfgL3Out LightSensorComparatorConfigurationL3OUT
        {
            get { return (TypeAlsCmprCfgL3Out)(byte)__GetValueUInt(12, "value__light_sensor_comparator_configuration_l3_out"); }
            set { __SetValueUInt(12, "value__light_sensor_comparator_configuration_l3_out", (byte)value); }
        }

        public TypeAlsCmprCfgL2Out LightSensorComparatorConfigurationL2OUT
        {
            get { return (TypeAlsCmprCfgL2Out)(byte)__GetValueUInt(12, "value__light_sensor_comparator_configuration_l2_out"); }
            set { __SetValueUInt(12, "value__light_sensor_comparator_configuration_l2_out", (byte)value); }
        }

        public TypeAlsCmprCfgL3En LightSensorComparatorConfigurationL3EN
        {
            get { return (TypeAlsCmprCfgL3En)(byte)__GetValueUInt(12, "value__light_sensor_comparator_configuration_l3_en"); }
            set { __SetValueUInt(12, "value__light_sensor_comparator_configuration_l3_en", (byte)value); }
        }

        public TypeAlsCmprCfgL2En LightSensorComparatorConfigurationL2EN
        {
            get { return (TypeAlsCmprCfgL2En)(byte)__GetValueUInt(12, "value__light_sensor_comparator_configuration_l2_en"); }
            set { __SetValueUInt(12, "value__light_sensor_comparator_configuration_l2_en", (byte)value); }
        }


        /// <summary>
        /// The field holds a quarter of the value. The getter divides the raw count by 0.25, so raw
        /// 10 reads as 40.0. The setter multiplies by 0.25 and truncates: 40.0 writes 10, while
        /// 41.0 gives 10.25, writes 10 and reads back as 40.0.
        /// </summary>
        public double Level2OfficeComparatorTripPoint
        {
            get { return __GetValueUInt(13, "value__level_2_office_comparator_trip_point") / 0.25; }
            set { __SetValueUInt(13, "value__level_2_office_comparator_trip_point", (uint)(value * 0.25)); }
        }


        /// <summary>
        /// Uses the same quarter scale as the trip point. Raw 3 reads as 12.0, and only multiples
        /// of 4 survive a set and get unchanged.
        /// </summary>
        public double Level2OfficeComparatorHysteresis
        {
            get { return __GetValueUInt(14, "value__level_2_office_comparator_hysteresis") / 0.25; }
            set { __SetValueUInt(14, "value__level_2_office_comparator_hysteresis", (uint)(value * 0.25)); }
        }


        /// <summary>
        /// Uses a scale of 2. Raw 10 reads as 5.0. Setting 5.3 gives 10.6, which truncates to 10,
        /// so only multiples of 0.5 read back exactly as set.
        /// </summary>
        public double Level3DarkComparatorTripPoint
        {
            get { return __GetValueUInt(15, "value__level_3_dark_comparator_trip_point") / 2.0; }
            set { __SetValueUInt(15, "value__level_3_dark_comparator_trip_point", (uint)(value * 2.0)); }
        }


        /// <summary>
        /// Same scale as the dark trip point. Setting 7.5 writes raw 15, and setting 7.7 also
        /// writes 15 after truncation.
        /// </summary>
        public double Level3DarkComparatorHysteresis
        {
            get { return __GetValueUInt(16, "value__level_3_dark_comparator_hysteresis") / 2.0; }
            set { __SetValueUInt(16, "value__level_3_dark_comparator_hysteresis", (uint)(value * 2.0)); }
        }


        /// <summary>
        /// Group 17 holds the law and the three sink enables. Enabling one LED also sends the held
        /// enable states of the others.
        /// </summary>
        public TypeLedSinkControlLedLaw LEDSinkControlLEDLAW
        {
            get { return (TypeLedSinkControlLedLaw)(byte)__GetValueUInt(17, "value__led_sink_control_led_law"); }
            set { __SetValueUInt(17, "value__led_sink_control_led_law", (byte)value); }
        }

        public TypeLedSinkControlLed2En LEDSinkControlLED2EN
        {
            get { return (TypeLedSinkControlLed2En)(byte)__GetValueUInt(17, "value__led_sink_control_led2_en"); }
            set { __SetValueUInt(17, "value__led_sink_control_led2_en", (byte)value); }
        }

        public TypeLedSinkControlLed1En LEDSinkControlLED1EN
        {
            get { return (TypeLedSinkControlLed1En)(byte)__GetValueUInt(17, "value__led_sink_control_led1_en"); }
            set { __SetValueUInt(17, "value__led_sink_control_led1_en", (byte)value); }
        }

        public TypeLedSinkControlLed0En LEDSinkControlLED0EN
        {
            get { return (TypeLedSinkControlLed0En)(byte)__GetValueUInt(17, "value__led_sink_control_led0_en"); }
            set { __SetValueUInt(17, "value__led_sink_control_led0_en", (byte)value); }
        }


        /// <summary>
        /// Group 18 holds one shared on time and three per-LED off times, all written in one
        /// message.
        /// </summary>
        public TypeLedTimeLedOnt LEDOnAndOffTimersLEDONT
        {
            get { return (TypeLedTimeLedOnt)(byte)__GetValueUInt(18, "value__led_on_and_off_timers_led_ont"); }
            set { __SetValueUInt(18, "value__led_on_and_off_timers_led_ont", (byte)value); }
        }

        public TypeLedTimeLedOfft LEDOnAndOffTimersLED2OFFT
        {
            get { return (TypeLedTimeLedOfft)(byte)__GetValueUInt(18, "value__led_on_and_off_timers_led2_offt"); }
            set { __SetValueUInt(18, "value__led_on_and_off_timers_led2_offt", (byte)value); }
        }

        public TypeLedTimeLedOfft LEDOnAndOffTimersLED1OFFT
        {
            get { return (TypeLedTimeLedOfft)(byte)__GetValueUInt(18, "value__led_on_and_off_timers_led1_offt"); }
            set { __SetValueUInt(18, "value__led_on_and_off_timers_led1_offt", (byte)value); }
        }

        public TypeLedTimeLedOfft LEDOnAndOffTimersLED0OFFT
        {
            get { return (TypeLedTimeLedOfft)(byte)__GetValueUInt(18, "value__led_on_and_off_timers_led0_offt"); }
            set { __SetValueUInt(18, "value__led_on_and_off_timers_led0_offt", (byte)value); }
        }


        /// <summary>
        /// Group 19 pairs the LED fade-out and fade-in codes.
        /// </summary>
        public TypeLedFade LEDFadeInAndFadeOutTimersLEDFO
        {
            get { return (TypeLedFade)(byte)__GetValueUInt(19, "value__led_fadein_and_fadeout_timers_led_fo"); }
            set { __SetValueUInt(19, "value__led_fadein_and_fadeout_timers_led_fo", (byte)value); }
        }

        public TypeLedFade LEDFadeInAndFadeOutTimersLEDFI
        {
            get { return (TypeLedFade)(byte)__GetValueUInt(19, "value__led_fadein_and_fadeout_timers_led_fi"); }
            set { __SetValueUInt(19, "value__led_fadein_and_fadeout_timers_led_fi", (byte)value); }
        }


        /// <summary>
        /// Groups 20 to 22 each hold one raw sink current byte, one group per LED.
        /// </summary>
        public byte LED0SinkCurrent
        {
            get { return (byte)__GetValueUInt(20, "value__led0_sink_current"); }
            set { __SetValueUInt(20, "value__led0_sink_current", value); }
        }


        public byte LED1SinkCurrent
        {
            get { return (byte)__GetValueUInt(21, "value__led1_sink_current"); }
            set { __SetValueUInt(21, "value__led1_sink_current", value); }
        }


        public byte LED2SinkCurrent
        {
            get { return (byte)__GetValueUInt(22, "value__led2_sink_current"); }
            set { __SetValueUInt(22, "value__led2_sink_current", value); }
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the message pair for group idx from the value group found by id. With
        /// process_call false, the group gets separate transmit and receive messages. With true,
        /// the receive slot refers to the transmit message itself, so a getter's transfer would use
        /// the write message. Every call in __Init passes false.
        /// </summary>
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // A result of -1 means id is absent from this address's value groups.
            int vgidx = value_groups.FindIndexById(id);
            // If the DORLENEX file has no group for id, construction fails. This keeps a mismatched
            // register map from being used silently.
            if (-1 == vgidx)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            // Both messages wrap the same value group, so a field name valid for one is valid for
            // the other.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vgidx]);
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vgidx]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        /// <summary>
        /// The array size 23 must match the indexes used by the properties and by the calls below.
        /// Adding a group means growing all three arrays and adding an __InitMsgs call.
        /// </summary>
        void __Init()
        {
            // Only the groups registered for this address in the map are searched.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[23];
            m_msgs_rx = new DorlenexMasterMessage[23];
            m_tx_flush_needed = new bool[23];
            // Each group is located through one field's id, and every property of that group must
            // pass the same index. For example, index 0 serves the five status properties.
            // Changing an index on one side only would read or write fields through the wrong
            // message.
            __InitMsgs(value_groups, 0, "value__device_mode__status_stnby", false);
            __InitMsgs(value_groups, 1, "value__interrupt_enable_auto_ld_en", false);
            __InitMsgs(value_groups, 2, "value__backlight_control_bl_lvl", false);
            __InitMsgs(value_groups, 3, "value__backlight_off__dim_timers_bl_offt", false);
            __InitMsgs(value_groups, 4, "value__backlight_fadein__fadeout_timers_bl_fo", false);
            __InitMsgs(value_groups, 5, "value__level_1_daylight_maximum_current", false);
            __InitMsgs(value_groups, 6, "value__level_1_daylight_dim_current", false);
            __InitMsgs(value_groups, 7, "value__level_2_office_maximum_current", false);
            __InitMsgs(value_groups, 8, "value__level_2_office_dim_current", false);
            __InitMsgs(value_groups, 9, "value__level_3_dark_maximum_current", false);
            __InitMsgs(value_groups, 10, "value__level_3_dark_dim_current", false);
            __InitMsgs(value_groups, 11, "value__backlight_current_value", false);
            __InitMsgs(value_groups, 12, "value__light_sensor_comparator_configuration_filt", false);
            __InitMsgs(value_groups, 13, "value__level_2_office_comparator_trip_point", false);
            __InitMsgs(value_groups, 14, "value__level_2_office_comparator_hysteresis", false);
            __InitMsgs(value_groups, 15, "value__level_3_dark_comparator_trip_point", false);
            __InitMsgs(value_groups, 16, "value__level_3_dark_comparator_hysteresis", false);
            __InitMsgs(value_groups, 17, "value__led_sink_control_led_law", false);
            __InitMsgs(value_groups, 18, "value__led_on_and_off_timers_led_ont", false);
            __InitMsgs(value_groups, 19, "value__led_fadein_and_fadeout_timers_led_fo", false);
            __InitMsgs(value_groups, 20, "value__led0_sink_current", false);
            __InitMsgs(value_groups, 21, "value__led1_sink_current", false);
            __InitMsgs(value_groups, 22, "value__led2_sink_current", false);
            // This starts each transmit message from the DORLENEX defaults. A first write to one field
            // then sends defaults, not the chip's current contents, for the other fields in its
            // group.
            foreach (DorlenexMasterMessageTx m in m_msgs_tx)
                m.SetDefaultData();
         }

        /// <summary>
        /// Deferred writes are not queued per call. Several sets to the same group before Flush
        /// raise one flag, and Flush then sends that message once, carrying the latest value of
        /// each field.
        /// </summary>
        void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Always reads the device. The transfer refreshes the receive message before the field is
        /// extracted, so a getter does not see deferred writes still pending in m_msgs_tx, and the
        /// result is not copied into the transmit message.
        /// </summary>
        uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        void __SetValueUInt(int idx, string id, uint value)
        {
            // Only this field changes in the transmit message for idx. Other fields of the same
            // value group are sent with whatever that message last held: the DORLENEX defaults from
            // __Init, or earlier writes through this object. They are never refreshed from what a
            // getter read.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            // The send or the deferral happens after the field is stored, so a later Flush sends
            // the updated value.
            __TransferDataTx(idx);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends pending groups in index order, 0 to 22, each at most once. A flag is cleared only
        /// after its transfer returns. If TransferData throws, that group and any later pending
        /// ones stay flagged, and a later Flush tries them again.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                if (true == m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning it on flushes anything deferred, so pending writes go out at that moment.
        /// Turning it off only redirects later setters to the pending flags.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                m_tx_auto_flush = value;
                // Setting true while already true still calls Flush. With no flags raised, nothing
                // is sent.
                if (m_tx_auto_flush)
                    Flush();
            }
        }

        #endregion
    }
}
