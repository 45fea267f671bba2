/*
 * Exposes the device at one I2C address as typed properties, each reading or writing one named
 * field of a register description file found in a directory the caller supplies. The constructor
 * builds the map and the master, then __Init looks up 38 value groups by the id of one field each.
 * For every group, indexed 0 to 37, __Init creates a write message and a separate read message.
 * Every register getter goes through __GetValueUInt, which transfers its group's read message and
 * extracts the field. Every setter goes through __SetValueUInt, which stores the field in the
 * group's write message and then either transfers it at once or marks the group pending for Flush.
 * Fields of one group share one message pair, so the index each property passes must be the group
 * that holds its field id.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{

/// <summary>
/// One instance owns a map, a master and 38 indexed message pairs for a single address. It holds no
/// lock, so concurrent property calls on one instance share the same message objects and pending
/// flags. Two instances for the same address each keep their own write messages and their own
/// flags.
/// </summary>
public class Adp5520
{

    /// <summary>
    /// Members 0x0 to 0x7 are the exact codes written by LightSensorComparatorConfigurationFILT.
    /// The setter casts the member straight to byte, so changing a member's value here changes what
    /// is sent.
    /// </summary>
    public enum TypeAlsCmprCfgFilt : byte
    {
        Value_008S = 0x0,
        Value_016S = 0x1,
        Value_032S = 0x2,
        Value_064S = 0x3,
        Value_128S = 0x4,
        Value_256S = 0x5,
        Value_512S = 0x6,
        Value_1024S = 0x7,
    }

    /// <summary>
    /// Only two codes are named. Because the write message keeps a field's last value, a
    /// ForceSingleConversion written here stays in group 12's write message until it is set back to
    /// Default.
    /// </summary>
    public enum TypeAlsCmprCfgForceRd : byte
    {
        Default = 0x0,
        ForceSingleConversion = 0x1
    }

    /// <summary>
    /// The L2 and L3 enable and output enums are separate types with the same 0/1 layout, so a
    /// member of one cannot be assigned to another property without an explicit cast.
    /// </summary>
    public enum TypeAlsCmprCfgL2En : byte
    {
        L2CMPRDisabled = 0x0,
        L2CMPREnabled = 0x1
    }

    public enum TypeAlsCmprCfgL2Out : byte
    {
        AmbientLightGreaterThanL2 = 0x0,
        AmbientLightChangeFromL1ToL2 = 0x1
    }

    public enum TypeAlsCmprCfgL3En : byte
    {
        L3CMPRDisabled = 0x0,
        L3CMPREnabled = 0x1
    }

    /// <summary>
    /// Code 0 means a level comparison and code 1 means a transition between levels, as named; the
    /// getter returns whichever code the device reports.
    /// </summary>
    public enum TypeAlsCmprCfgL3Out : byte
    {
        AmbientLightGreaterThanL3 = 0x0,
        AmbientLightChangeFromL2ToL3 = 0x1
    }

    /// <summary>
    /// Selects between the two named adjustment modes of group 2; the value goes into the same
    /// write message as the other backlight control fields.
    /// </summary>
    public enum TypeBlControlBlAutoAdj : byte
    {
        Manual = 0x0,
        Automatic = 0x1
    }

    /// <summary>
    /// Four named codes, 0x0 to 0x3. TypeLedControlLedLaw names only the first two of these, so
    /// values are not interchangeable between the backlight and LED law properties.
    /// </summary>
    public enum TypeBlControlBlLaw : byte
    {
        Linear = 0x0,
        Square = 0x1,
        Cubic1 = 0x2,
        Cubic2 = 0x3,
    }

    /// <summary>
    /// Only codes 0 to 2 are named. A stored code of 3 still casts without error and reads back as
    /// an unnamed TypeBlControlBlLvl value, so switch statements over it need a default branch.
    /// </summary>
    public enum TypeBlControlBlLvl : byte
    {
        DaylightL1 = 0x0,
        OfficeL2 = 0x1,
        DarkL3 = 0x2,
    }

    public enum TypeBlControlFovr : byte
    {
        BacklightFadeOverrideDisabled = 0x0,
        BacklightFadeOverrideEnabled = 0x1
    }

    public enum TypeBlControlKpBlEn : byte
    {
        KeyPressNotEffect = 0x0,
        KeyPressEffect = 0x1
    }

    /// <summary>
    /// Trailing comma after the last member has no effect on the values, which stay 0 and 1.
    /// </summary>
    public enum TypeBlControlOvpEn : byte
    {
        BacklightRampDownDuringOVPDisabled = 0x0,
        BacklightRampDownDuringOVPEnabled = 0x1,
    }

    /// <summary>
    /// Every code from 0x0 to 0xF is named. The named times step unevenly above 0xA, so convert a
    /// member to seconds through its name, not by arithmetic on the code.
    /// </summary>
    public enum TypeBlFade : byte
    {
        Disabled = 0x0,
        Value_03S = 0x1,
        Value_06S = 0x2,
        Value_09S = 0x3,
        Value_12S = 0x4,
        Value_15S = 0x5,
        Value_18S = 0x6,
        Value_21S = 0x7,
        Value_24S = 0x8,
        Value_27S = 0x9,
        Value_30S = 0xA,
        Value_35S = 0xB,
        Value_40S = 0xC,
        Value_45S = 0xD,
        Value_50S = 0xE,
        Value_55S = 0xF,
    }

    /// <summary>
    /// Code 0x0 is Disabled and 0x1 to 0xF are named times with uneven steps. Both the off timer
    /// and the dim timer of group 3 use this one type.
    /// </summary>
    public enum TypeBlTime : byte
    {
        Disabled = 0x0,
        Value_10S = 0x1,
        Value_15S = 0x2,
        Value_20S = 0x3,
        Value_25S = 0x4,
        Value_30S = 0x5,
        Value_35S = 0x6,
        Value_40S = 0x7,
        Value_50S = 0x8,
        Value_60S = 0x9,
        Value_70S = 0xA,
        Value_80S = 0xB,
        Value_90S = 0xC,
        Value_100S = 0xD,
        Value_110S = 0xE,
        Value_120S = 0xF,
    }

    /// <summary>
    /// The eight row and column config enums share one pattern: code 0 selects the GPIO role named
    /// in the member and code 1 the keypad role. All eight fields live in group 23.
    /// </summary>
    public enum TypeGpioCfg1C0Config : byte
    {
        C0GPIOD4 = 0x0,
        C0KeypadColumn = 0x1,
    }

    public enum TypeGpioCfg1C1Config : byte
    {
        C1GPIOD5 = 0x0,
        C1KeypadColumn = 0x1,
    }

    public enum TypeGpioCfg1C2Config : byte
    {
        C2GPIOD6 = 0x0,
        C2KeypadColumn = 0x1,
    }

    public enum TypeGpioCfg1C3Config : byte
    {
        C3GPIOD7 = 0x0,
        C3KeypadColumn = 0x1,
    }

    public enum TypeGpioCfg1R0Config : byte
    {
        R0GPIOD0 = 0x0,
        R0KeypadRow = 0x1,
    }

    public enum TypeGpioCfg1R1Config : byte
    {
        R1GPIOD1 = 0x0,
        R1KeypadRow = 0x1,
    }

    public enum TypeGpioCfg1R2Config : byte
    {
        R2GPIOD2 = 0x0,
        R2KeypadRow = 0x1,
    }

    public enum TypeGpioCfg1R3Config : byte
    {
        R3GPIOD3 = 0x0,
        R3KeypadRow = 0x1,
    }

    /// <summary>
    /// One direction type serves all eight pins D0 to D7 of group 24; Input is code 0.
    /// </summary>
    public enum TypeGpioCfg2Dir : byte
    {
        Input = 0x0,
        Output = 0x1
    }

    /// <summary>
    /// Polarity is reversed compared with most enums in this class: code 0 is DebounceEnabled and
    /// code 1 is DebounceDisabled, so writing DebounceDisabled sends 1.
    /// </summary>
    public enum TypeGpioDebounce : byte
    {
        DebounceEnabled = 0x0,
        DebounceDisabled = 0x1
    }

    /// <summary>
    /// Used only by read-only properties of group 25; there is no setter that writes a TypeGpioIn.
    /// </summary>
    public enum TypeGpioIn : byte
    {
        Low = 0x0,
        High = 0x1
    }

    public enum TypeGpioIntEn : byte
    {
        IRQPrevented = 0x0,
        IRQAllowed = 0x1
    }

    public enum TypeGpioIntLvl : byte
    {
        Low = 0x0,
        High = 0x1
    }

    /// <summary>
    /// Used by group 28 properties, which have both getters and setters, unlike the read-only input
    /// levels.
    /// </summary>
    public enum TypeGpioIntStat : byte
    {
        NoInterrupt = 0x0,
        Interrupt = 0x1
    }

    public enum TypeGpioOut : byte
    {
        Low = 0x0,
        High = 0x1
    }

    /// <summary>
    /// Code 1 enables the pull-up; all eight pull-up fields share group 31.
    /// </summary>
    public enum TypeGpioPullup : byte
    {
        PullUpDisabled = 0x0,
        PullUpEnabled = 0x1
    }

    /// <summary>
    /// The five interrupt-enable enums all map code 0 to disabled and code 1 to enabled, and all
    /// are written into the group 1 write message.
    /// </summary>
    public enum TypeInterruptEnableAutoLdEn : byte
    {
        AutoloadDisabled = 0x0,
        AutoloadEnabled = 0x1
    }

    public enum TypeInterruptEnableCmprIen : byte
    {
        ComparatorInterruptDisabled = 0x0,
        ComparatorInterruptEnabled = 0x1
    }

    public enum TypeInterruptEnableKpIen : byte
    {
        KeyPressInterruptDisabled = 0x0,
        KeyPressInterruptEnabled = 0x1
    }

    public enum TypeInterruptEnableKrIen : byte
    {
        KeyReleaseInterruptDisabled = 0x0,
        KeyReleaseInterruptEnabled = 0x1
    }

    public enum TypeInterruptEnableOvpIen : byte
    {
        OVPInterruptDisabled = 0x0,
        OVPInterruptEnabled = 0x1
    }

    /// <summary>
    /// Read-only key state for keys A to P in groups 36 and 37; code 0 is KeyReleased.
    /// </summary>
    public enum TypeKeyStat : byte
    {
        KeyReleased = 0x0,
        KeyPressed = 0x1
    }

    /// <summary>
    /// Same codes as TypeKrIntStat but a separate type, so press and release status values cannot
    /// be mixed without a cast.
    /// </summary>
    public enum TypeKpIntStat : byte
    {
        InterruptNotDetected = 0x0,
        InterruptDetected = 0x1
    }

    public enum TypeKrIntStat : byte
    {
        InterruptNotDetected = 0x0,
        InterruptDetected = 0x1
    }

    /// <summary>
    /// Here code 0 is the current sink and code 1 the GPIO role, the reverse of the GPIO config
    /// enums where code 0 is the GPIO role.
    /// </summary>
    public enum TypeLedControlC3Mode : byte
    {
        C3CurrentSinkLED2 = 0x0,
        C3GPIOD7 = 0x1
    }

    public enum TypeLedControlLed1En : byte
    {
        LED1Disabled = 0x0,
        LED1Enabled = 0x1
    }

    public enum TypeLedControlLed2En : byte
    {
        LED2Disabled = 0x0,
        LED2Enabled = 0x1
    }

    public enum TypeLedControlLed3En : byte
    {
        LED3Disabled = 0x0,
        LED3Enabled = 0x1
    }

    /// <summary>
    /// Only two named codes, fewer than TypeBlControlBlLaw; a device code of 2 or 3 would read back
    /// as an unnamed value.
    /// </summary>
    public enum TypeLedControlLedLaw : byte
    {
        Linear = 0x0,
        Square = 0x1
    }

    public enum TypeLedControlR3Mode : byte
    {
        R3CurrentSinkLED3 = 0x0,
        R3GPIOD3 = 0x1
    }

    /// <summary>
    /// Same codes and names as TypeBlFade but a distinct type, so the LED fade properties of group
    /// 19 take only this type.
    /// </summary>
    public enum TypeLedFade : byte
    {
        Disabled = 0x0,
        Value_03S = 0x1,
        Value_06S = 0x2,
        Value_09S = 0x3,
        Value_12S = 0x4,
        Value_15S = 0x5,
        Value_18S = 0x6,
        Value_21S = 0x7,
        Value_24S = 0x8,
        Value_27S = 0x9,
        Value_30S = 0xA,
        Value_35S = 0xB,
        Value_40S = 0xC,
        Value_45S = 0xD,
        Value_50S = 0xE,
        Value_55S = 0xF,
    }

    /// <summary>
    /// Code 0x0 is Disabled for the off timers of LED1, LED2 and LED3.
    /// </summary>
    public enum TypeLedTimeLedOfft : byte
    {
        Disabled = 0x0,
        Value_06S = 0x1,
        Value_08S = 0x2,
        Value_12S = 0x3,
    }

    /// <summary>
    /// Unlike TypeLedTimeLedOfft, code 0x0 is a named time and not Disabled, so the on-timer field
    /// has no off member.
    /// </summary>
    public enum TypeLedTimeLedOnt : byte
    {
        Value_02S = 0x0,
        Value_06S = 0x1,
        Value_08S = 0x2,
        Value_12S = 0x3,
    }

    public enum TypeModeStatusBlEn : byte
    {
        BacklightDriverDisabled = 0x0,
        BacklightDriverEnabled = 0x1
    }

    /// <summary>
    /// Members carry no explicit values, so C# numbers them by declaration order:
    /// ComparatorNotTriggered is 0 and ComparatorTriggered is 1. Reordering them would swap the
    /// meaning of every read.
    /// </summary>
    public enum TypeModeStatusCmprInt : byte
    {
        ComparatorNotTriggered,
        ComparatorTriggered,
    }

    public enum TypeModeStatusDimEn : byte
    {
        DimModeDisabled = 0x0,
        DimModeEnabled = 0x1
    }

    /// <summary>
    /// Implicit values as well: GPIOInputInterruptNotDetected is 0 and GPIOInputInterruptDetected
    /// is 1, fixed by the declaration order.
    /// </summary>
    public enum TypeModeStatusGpiInt : byte
    {
        GPIOInputInterruptNotDetected,
        GPIOInputInterruptDetected,
    }

    public enum TypeModeStatusKpInt : byte
    {
        KeyPressInterruptNotPresent = 0x0,
        KeyPressInterruptPresent = 0x1
    }

    public enum TypeModeStatusKrInt : byte
    {
        KeyReleaseInterruptNotPresent = 0x0,
        KeyReleaseInterruptPresent = 0x1
    }

    /// <summary>
    /// Code 0 is StandbyMode and code 1 OperatingMode, so a write of 0 through
    /// DeviceModeStatusNSTNBY selects standby.
    /// </summary>
    public enum TypeModeStatusNstnby : byte
    {
        StandbyMode = 0x0,
        OperatingMode = 0x1
    }

    public enum TypeModeStatusOvpInt : byte
    {
        OVPNotDetected = 0x0,
        OVPDetected = 0x1
    }

    /// <summary>
    /// Holds the directory list and binds m_i2c_addr to the register description file. It is used
    /// only to build m_dorlenex_master.
    /// </summary>
    private DorlenexMap               m_dorlenex_map;
    /// <summary>
    /// Performs every transfer in this class and supplies the value groups that __Init turns into
    /// messages.
    /// </summary>
    private DorlenexMaster            m_dorlenex_master;
    /// <summary>
    /// Address given to the map, to GetValueGroups and to every message built in __InitMsgs; it
    /// must be set before __Init runs.
    /// </summary>
    private I2cAddress           m_i2c_addr;
    /// <summary>
    /// Write messages indexed by group, 0 to 37. Each holds, for its whole group, the values last
    /// set through this object, starting from SetDefaultData.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Read messages indexed like m_msgs_tx. The array uses the base DorlenexMasterMessage type so
    /// that a slot can hold either a DorlenexMasterMessageRx or, for a process call, the very same
    /// object as the write slot.
    /// </summary>
    private DorlenexMasterMessage[]   m_msgs_rx;
    /// <summary>
    /// True sends a write as soon as a setter runs; false defers it until Flush. It starts true.
    /// </summary>
    private bool                 m_tx_auto_flush;
    /// <summary>
    /// One pending flag per group index. A flag is set only by __TransferDataTx while auto flush is
    /// off, and cleared only by Flush after that group's transfer returns.
    /// </summary>
    private bool[]               m_tx_flush_needed;

    /// <summary>
    /// The register description file must be found under dorlenex_directory. If a field id used below is
    /// missing from it, __Init throws and no instance is created.
    /// </summary>
    public Adp5520(Board board, I2cAddress i2c_addr, String dorlenex_directory)
    {
        // A fresh map per instance, so the directory and file binding added next apply only to
        // this object.
        m_dorlenex_map = new DorlenexMap();
        m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
        // Binds the file to this address. GetValueGroups in __Init asks for groups by the same
        // address, so the two must match.
        m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp5520.dorlenex");
        // The master is created only after the map has its directory and file, and it reads
        // register descriptions from that map.
        m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
        // Must be assigned before __Init, which passes m_i2c_addr to GetValueGroups and to every
        // message constructor.
        m_i2c_addr = i2c_addr;
        // Set before __Init and before any setter can run, so writes made right after construction
        // go out immediately instead of piling up as pending flags.
        m_tx_auto_flush = true;
        // Runs last because it needs the master and the address above. If it throws, construction
        // fails and the caller never receives a half-built object.
        __Init();
    }

    //
    // Function: DEVICE_MODE__STATUS_NSTNBY
    //
    // Operating mode
    public TypeModeStatusNstnby DeviceModeStatusNSTNBY
    {
        get
        {
            // Each getter transfers group 0's read message before extracting its field, so every
            // read costs one transfer even when the same field was read a moment ago. The uint is
            // cast to the enum with no range check.
            return (TypeModeStatusNstnby)__GetValueUInt(0, "value__device_mode__status_nstnby");
        }
        set
        {
            // Group 0 holds eight fields. This write sends the write message, whose seven other
            // fields carry the values last set through this object or the defaults from __Init,
            // not what the getters read, because reads land only in the separate read message.
            __SetValueUInt(0, "value__device_mode__status_nstnby", (byte)value);
        }
    }

    //
    // Function: DEVICE_MODE__STATUS_BL_EN
    //
    // Enables the backlight driver LED current sink.
    public TypeModeStatusBlEn DeviceModeStatusBLEN
    {
        get
        {
            // Reading DeviceModeStatusNSTNBY and then this property runs two separate transfers of
            // the same group, and each result reflects only its own transfer.
            return (TypeModeStatusBlEn)__GetValueUInt(0, "value__device_mode__status_bl_en");
        }
        set
        {
            // Every enum in this class has byte as its underlying type, so the cast to byte keeps
            // the full member value before it widens to uint.
            __SetValueUInt(0, "value__device_mode__status_bl_en", (byte)value);
        }
    }

    //
    // Function: DEVICE_MODE__STATUS_DIM_EN
    //
    // Dimmed mode enabled
    public TypeModeStatusDimEn DeviceModeStatusDIMEN
    {
        get
        {
            return (TypeModeStatusDimEn)__GetValueUInt(0, "value__device_mode__status_dim_en");
        }
        set
        {
            __SetValueUInt(0, "value__device_mode__status_dim_en", (byte)value);
        }
    }

    //
    // Function: DEVICE_MODE__STATUS_OVP_INT
    //
    // OVP not detected
    public TypeModeStatusOvpInt DeviceModeStatusOVPINT
    {
        get
        {
            return (TypeModeStatusOvpInt)__GetValueUInt(0, "value__device_mode__status_ovp_int");
        }
        set
        {
            // Writable like the other group 0 status fields. With AutoFlush off, the value waits
            // in the write message, and a later read of this property still returns the device
            // value because getters never look at pending writes.
            __SetValueUInt(0, "value__device_mode__status_ovp_int", (byte)value);
        }
    }

    //
    // Function: DEVICE_MODE__STATUS_CMPR_INT
    //
    // Comparator not triggered
    public TypeModeStatusCmprInt DeviceModeStatusCMPRINT
    {
        get
        {
            // If the device reports a code other than 0 or 1, the cast still succeeds and yields
            // an unnamed TypeModeStatusCmprInt value. Compare against the named members rather
            // than assume one of two outcomes.
            return (TypeModeStatusCmprInt)__GetValueUInt(0, "value__device_mode__status_cmpr_int");
        }
        set
        {
            __SetValueUInt(0, "value__device_mode__status_cmpr_int", (byte)value);
        }
    }

    //
    // Function: DEVICE_MODE__STATUS_GPI_INT
    //
    // GPIO input interrupt not detected
    public TypeModeStatusGpiInt DeviceModeStatusGPIINT
    {
        get
        {
            return (TypeModeStatusGpiInt)__GetValueUInt(0, "value__device_mode__status_gpi_int");
        }
        set
        {
            __SetValueUInt(0, "value__device_mode__status_gpi_int", (byte)value);
        }
    }

    //
    // Function: DEVICE_MODE__STATUS_KR_INT
    //
    // Key release not present
    public TypeModeStatusKrInt DeviceModeStatusKRINT
    {
        get
        {
            return (TypeModeStatusKrInt)__GetValueUInt(0, "value__device_mode__status_kr_int");
        }
        set
        {
            __SetValueUInt(0, "value__device_mode__status_kr_int", (byte)value);
        }
    }

    //
    // Function: DEVICE_MODE__STATUS_KP_INT
    //
    // Key press not present
    public TypeModeStatusKpInt DeviceModeStatusKPINT
    {
        get
        {
            // The key press status bit of group 0 is separate from the per-key press status fields
            // in groups 32 and 33, which have their own transfers.
            return (TypeModeStatusKpInt)__GetValueUInt(0, "value__device_mode__status_kp_int");
        }
        set
        {
            __SetValueUInt(0, "value__device_mode__status_kp_int", (byte)value);
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_2__KR_I_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus2KRIISTAT
    {
        get
        {
            // This field is read through group 35, together with the other level 2 key release
            // bits.
            return (TypeKrIntStat)__GetValueUInt(35, "value__key_release_interrupt_status_2_kr_i_istat");
        }
    }

    //
    // Function: INTERRUPT_ENABLE__AUTO_LD_EN
    //
    // Autoload disabled
    public TypeInterruptEnableAutoLdEn InterruptEnableAUTOLDEN
    {
        get
        {
            // __Init looks up group 1 by the auto_ld_en id, and the four interrupt-enable
            // properties below read and write other fields of the same message by passing the same
            // index 1.
            return (TypeInterruptEnableAutoLdEn)__GetValueUInt(1, "value__interrupt_enable_auto_ld_en");
        }
        set
        {
            // With AutoFlush off, writing this enable and then InterruptEnableCMPRIEN marks index
            // 1 only once, and Flush then sends one transfer carrying both new values.
            __SetValueUInt(1, "value__interrupt_enable_auto_ld_en", (byte)value);
        }
    }

    //
    // Function: INTERRUPT_ENABLE__CMPR_IEN
    //
    // Comparator interrupt disabled
    public TypeInterruptEnableCmprIen InterruptEnableCMPRIEN
    {
        get
        {
            return (TypeInterruptEnableCmprIen)__GetValueUInt(1, "value__interrupt_enable_cmpr_ien");
        }
        set
        {
            __SetValueUInt(1, "value__interrupt_enable_cmpr_ien", (byte)value);
        }
    }

    //
    // Function: INTERRUPT_ENABLE__OVP_IEN
    //
    // OVP interrupt disabled
    public TypeInterruptEnableOvpIen InterruptEnableOVPIEN
    {
        get
        {
            return (TypeInterruptEnableOvpIen)__GetValueUInt(1, "value__interrupt_enable_ovp_ien");
        }
        set
        {
            __SetValueUInt(1, "value__interrupt_enable_ovp_ien", (byte)value);
        }
    }

    //
    // Function: INTERRUPT_ENABLE__KR_IEN
    //
    // Key release interrupt disabled
    public TypeInterruptEnableKrIen InterruptEnableKRIEN
    {
        get
        {
            return (TypeInterruptEnableKrIen)__GetValueUInt(1, "value__interrupt_enable_kr_ien");
        }
        set
        {
            __SetValueUInt(1, "value__interrupt_enable_kr_ien", (byte)value);
        }
    }

    //
    // Function: INTERRUPT_ENABLE__KP_IEN
    //
    // Key press interrupt disabled
    public TypeInterruptEnableKpIen InterruptEnableKPIEN
    {
        get
        {
            return (TypeInterruptEnableKpIen)__GetValueUInt(1, "value__interrupt_enable_kp_ien");
        }
        set
        {
            __SetValueUInt(1, "value__interrupt_enable_kp_ien", (byte)value);
        }
    }

    //
    // Function: BACKLIGHT_CONTROL__BL_LVL
    //
    // Daylight L1
    public TypeBlControlBlLvl BacklightControlBLLVL
    {
        get
        {
            // BL_LVL has three named codes. A device code of 3 reads back as an undefined
            // TypeBlControlBlLvl value rather than throwing.
            return (TypeBlControlBlLvl)__GetValueUInt(2, "value__backlight_control_bl_lvl");
        }
        set
        {
            __SetValueUInt(2, "value__backlight_control_bl_lvl", (byte)value);
        }
    }

    //
    // Function: BACKLIGHT_CONTROL__BL_LAW
    //
    // Linear
    public TypeBlControlBlLaw BacklightControlBLLAW
    {
        get
        {
            // Shares group 2 with BL_LVL, so this getter and BacklightControlBLLVL each run their
            // own transfer of the same group.
            return (TypeBlControlBlLaw)__GetValueUInt(2, "value__backlight_control_bl_law");
        }
        set
        {
            __SetValueUInt(2, "value__backlight_control_bl_law", (byte)value);
        }
    }

    //
    // Function: BACKLIGHT_CONTROL__BL_AUTO_ADJ
    //
    // Manual
    public TypeBlControlBlAutoAdj BacklightControlBLAUTOADJ
    {
        get
        {
            return (TypeBlControlBlAutoAdj)__GetValueUInt(2, "value__backlight_control_bl_auto_adj");
        }
        set
        {
            // Writing the adjust mode also resends BL_LVL, BL_LAW, OVP_EN, FOVR and KP_BL_EN as
            // they stand in the group 2 write message.
            __SetValueUInt(2, "value__backlight_control_bl_auto_adj", (byte)value);
        }
    }

    //
    // Function: BACKLIGHT_CONTROL__OVP_EN
    //
    // Backlight ramp down during OVP disabled
    public TypeBlControlOvpEn BacklightControlOVPEN
    {
        get
        {
            return (TypeBlControlOvpEn)__GetValueUInt(2, "value__backlight_control_ovp_en");
        }
        set
        {
            __SetValueUInt(2, "value__backlight_control_ovp_en", (byte)value);
        }
    }

    //
    // Function: BACKLIGHT_CONTROL__FOVR
    //
    // Fade override disabled
    public TypeBlControlFovr BacklightControlFOVR
    {
        get
        {
            return (TypeBlControlFovr)__GetValueUInt(2, "value__backlight_control_fovr");
        }
        set
        {
            __SetValueUInt(2, "value__backlight_control_fovr", (byte)value);
        }
    }

    //
    // Function: BACKLIGHT_CONTROL__KP_BL_EN
    //
    // Key press not effect
    public TypeBlControlKpBlEn BacklightControlKPBLEN
    {
        get
        {
            return (TypeBlControlKpBlEn)__GetValueUInt(2, "value__backlight_control_kp_bl_en");
        }
        set
        {
            __SetValueUInt(2, "value__backlight_control_kp_bl_en", (byte)value);
        }
    }

    //
    // Function: BACKLIGHT_OFF__DIM_TIMERS_BL_OFFT
    //
    public TypeBlTime BacklightOffDimTimersBLOFFT
    {
        get
        {
            // BL_OFFT and BL_DIMT both live in group 3 and share TypeBlTime. The raw code is
            // returned, so a reading of Value_50S is code 0x8, not 50.
            return (TypeBlTime)__GetValueUInt(3, "value__backlight_off__dim_timers_bl_offt");
        }
        set
        {
            __SetValueUInt(3, "value__backlight_off__dim_timers_bl_offt", (byte)value);
        }
    }

    //
    // Function: BACKLIGHT_OFF__DIM_TIMERS_BL_DIMT
    //
    public TypeBlTime BacklightOffDimTimersBLDIMT
    {
        get
        {
            return (TypeBlTime)__GetValueUInt(3, "value__backlight_off__dim_timers_bl_dimt");
        }
        set
        {
            __SetValueUInt(3, "value__backlight_off__dim_timers_bl_dimt", (byte)value);
        }
    }

    //
    // Function: BACKLIGHT_FADEIN__FADEOUT_TIMERS_BL_FO
    //
    public TypeBlFade BacklightFadeInFadeOutTimersBLFO
    {
        get
        {
            // The fade-in and fade-out fields share group 4 and TypeBlFade. Writing one resends
            // the other from the write message.
            return (TypeBlFade)__GetValueUInt(4, "value__backlight_fadein__fadeout_timers_bl_fo");
        }
        set
        {
            __SetValueUInt(4, "value__backlight_fadein__fadeout_timers_bl_fo", (byte)value);
        }
    }

    //
    // Function: BACKLIGHT_FADEIN__FADEOUT_TIMERS_BL_FI
    //
    public TypeBlFade BacklightFadeInFadeOutTimersBLFI
    {
        get
        {
            return (TypeBlFade)__GetValueUInt(4, "value__backlight_fadein__fadeout_timers_bl_fi");
        }
        set
        {
            __SetValueUInt(4, "value__backlight_fadein__fadeout_timers_bl_fi", (byte)value);
        }
    }

    //
    // Function: LEVEL_1_DAYLIGHT_MAXIMUM_CURRENT
    //
    public byte Level1DaylightMaximumCurrent
    {
        get
        {
            // The uint is narrowed to byte. In the default unchecked context only the low eight
            // bits survive, which loses nothing as long as the field fits in a byte.
            return (byte)__GetValueUInt(5, "value__level_1_daylight_maximum_current");
        }
        set
        {
            // The byte widens to uint unchanged, so any value from 0 to 255 reaches
            // set_DataAsUInt. No check against the field's width is made here.
            __SetValueUInt(5, "value__level_1_daylight_maximum_current", value);
        }
    }

    //
    // Function: LEVEL_1_DAYLIGHT_DIM_CURRENT
    //
    public byte Level1DaylightDimCurrent
    {
        get
        {
            // Each of the six level currents has its own group, 5 to 10, so reading all six runs
            // six transfers.
            return (byte)__GetValueUInt(6, "value__level_1_daylight_dim_current");
        }
        set
        {
            __SetValueUInt(6, "value__level_1_daylight_dim_current", value);
        }
    }

    //
    // Function: LEVEL_2_OFFICE_MAXIMUM_CURRENT
    //
    public byte Level2OfficeMaximumCurrent
    {
        get
        {
            return (byte)__GetValueUInt(7, "value__level_2_office_maximum_current");
        }
        set
        {
            __SetValueUInt(7, "value__level_2_office_maximum_current", value);
        }
    }

    //
    // Function: LEVEL_2_OFFICE_DIM_CURRENT
    //
    public byte Level2OfficeDimCurrent
    {
        get
        {
            return (byte)__GetValueUInt(8, "value__level_2_office_dim_current");
        }
        set
        {
            __SetValueUInt(8, "value__level_2_office_dim_current", value);
        }
    }

    //
    // Function: LEVEL_3_DARK_MAXIMUM_CURRENT
    //
    public byte Level3DarkMaximumCurrent
    {
        get
        {
            return (byte)__GetValueUInt(9, "value__level_3_dark_maximum_current");
        }
        set
        {
            __SetValueUInt(9, "value__level_3_dark_maximum_current", value);
        }
    }

    //
    // Function: LEVEL_3_DARK_DIM_CURRENT
    //
    public byte Level3DarkDimCurrent
    {
        get
        {
            return (byte)__GetValueUInt(10, "value__level_3_dark_dim_current");
        }
        set
        {
            __SetValueUInt(10, "value__level_3_dark_dim_current", value);
        }
    }

    //
    // Function: BACKLIGHT_CURRENT_VALUE
    //
    public byte BacklightCurrentValue
    {
        get
        {
            // Read-only: there is no setter, so index 11 is never marked pending.
            return (byte)__GetValueUInt(11, "value__backlight_current_value");
        }
    }

    //
    // Function: LIGHT_SENSOR_COMPARATOR_CONFIGURATION__FILT
    //
    public TypeAlsCmprCfgFilt LightSensorComparatorConfigurationFILT
    {
        get
        {
            // Group 12 carries the six comparator configuration fields FILT, FORCE_RD, L3_OUT,
            // L2_OUT, L3_EN and L2_EN, and all of them pass index 12.
            return (TypeAlsCmprCfgFilt)__GetValueUInt(12, "value__light_sensor_comparator_configuration_filt");
        }
        set
        {
            __SetValueUInt(12, "value__light_sensor_comparator_configuration_filt", (byte)value);
        }
    }

    //
    // Function: LIGHT_SENSOR_COMPARATOR_CONFIGURATION__FORCE_RD
    //
    // Default
    public TypeAlsCmprCfgForceRd LightSensorComparatorConfigurationFORCERD
    {
        get
        {
            return (TypeAlsCmprCfgForceRd)__GetValueUInt(12, "value__light_sensor_comparator_configuration_force_rd");
        }
        set
        {
            // Writing ForceSingleConversion stores 1 in the write message. Any later write to
            // another group 12 field resends that 1 until this property is set back to Default.
            __SetValueUInt(12, "value__light_sensor_comparator_configuration_force_rd", (byte)value);
        }
    }

    //
    // Function: LIGHT_SENSOR_COMPARATOR_CONFIGURATION__L3_OUT
    //
    // Ambient light greater than L3
    public TypeAlsCmprCfgL3Out LightSensorComparatorConfigurationL3OUT
    {
        get
        {
            return (TypeAlsCmprCfgL3Out)__GetValueUInt(12, "value__light_sensor_comparator_configuration_l3_out");
        }
        set
        {
            __SetValueUInt(12, "value__light_sensor_comparator_configuration_l3_out", (byte)value);
        }
    }

    //
    // Function: LIGHT_SENSOR_COMPARATOR_CONFIGURATION__L2_OUT
    //
    // Ambient light greater than L2
    public TypeAlsCmprCfgL2Out LightSensorComparatorConfigurationL2OUT
    {
        get
        {
            return (TypeAlsCmprCfgL2Out)__GetValueUInt(12, "value__light_sensor_comparator_configuration_l2_out");
        }
        set
        {
            __SetValueUInt(12, "value__light_sensor_comparator_configuration_l2_out", (byte)value);
        }
    }

    //
    // Function: LIGHT_SENSOR_COMPARATOR_CONFIGURATION__L3_EN
    //
    // L3 CMPR disabled
    public TypeAlsCmprCfgL3En LightSensorComparatorConfigurationL3EN
    {
        get
        {
            return (TypeAlsCmprCfgL3En)__GetValueUInt(12, "value__light_sensor_comparator_configuration_l3_en");
        }
        set
        {
            // Enabling L3 here and L2 through LightSensorComparatorConfigurationL2EN with
            // AutoFlush on costs two transfers of the same write message.
            __SetValueUInt(12, "value__light_sensor_comparator_configuration_l3_en", (byte)value);
        }
    }

    //
    // Function: LIGHT_SENSOR_COMPARATOR_CONFIGURATION__L2_EN
    //
    // L2 CMPR disabled
    public TypeAlsCmprCfgL2En LightSensorComparatorConfigurationL2EN
    {
        get
        {
            return (TypeAlsCmprCfgL2En)__GetValueUInt(12, "value__light_sensor_comparator_configuration_l2_en");
        }
        set
        {
            __SetValueUInt(12, "value__light_sensor_comparator_configuration_l2_en", (byte)value);
        }
    }

    //
    // Function: LEVEL_2_OFFICE_COMPARATOR_TRIP_POINT
    //
    // Trip point = Value in register / 0.25
    public double Level2OfficeComparatorTripPoint
    {
        get
        {
            // Dividing by 0.25 multiplies by 4, so a register value of 10 reads as 40.0.
            return __GetValueUInt(13, "value__level_2_office_comparator_trip_point") / (double)0.25;
        }
        set
        {
            // The inverse scaling truncates toward zero when cast to uint. For example, 40.0
            // stores 10, while 42.0 gives 10.5 and also stores 10, so it reads back as 40.0 and
            // not 42.0.
            __SetValueUInt(13, "value__level_2_office_comparator_trip_point", (uint)(value * (double)0.25));
        }
    }

    //
    // Function: LEVEL_2_OFFICE_COMPARATOR_HYSTERESIS
    //
    // Hysteresis = Value in register / 0.25
    public double Level2OfficeComparatorHysteresis
    {
        get
        {
            // Same factor of 4 as the trip point: a register value of 3 reads as 12.0.
            return __GetValueUInt(14, "value__level_2_office_comparator_hysteresis") / (double)0.25;
        }
        set
        {
            // Values between multiples of 4 round down. For example, setting 15.0 gives 3.75 and
            // stores 3, which reads back as 12.0.
            __SetValueUInt(14, "value__level_2_office_comparator_hysteresis", (uint)(value * (double)0.25));
        }
    }

    //
    // Function: LEVEL_3_DARK_COMPARATOR_TRIP_POINT
    //
    // Trip point = Value in register * 0.5
    public double Level3DarkComparatorTripPoint
    {
        get
        {
            // Dividing by 2 means a register value of 7 reads as 3.5, and results are always
            // multiples of 0.5.
            return __GetValueUInt(15, "value__level_3_dark_comparator_trip_point") / (double)2;
        }
        set
        {
            // The value is doubled before truncation. For example, 3.5 stores 7, while 3.7 gives
            // 7.4 and stores 7, so it reads back as 3.5.
            __SetValueUInt(15, "value__level_3_dark_comparator_trip_point", (uint)(value * (double)2));
        }
    }

    //
    // Function: LEVEL_3_DARK_COMPARATOR_HYSTERESIS
    //
    // Hysteresis = Value in register * 0.5
    public double Level3DarkComparatorHysteresis
    {
        get
        {
            // Same factor of 2 as the dark trip point: a register value of 5 reads as 2.5.
            return __GetValueUInt(16, "value__level_3_dark_comparator_hysteresis") / (double)2;
        }
        set
        {
            // Setting 1.2 gives 2.4 and stores 2, so it reads back as 1.0.
            __SetValueUInt(16, "value__level_3_dark_comparator_hysteresis", (uint)(value * (double)2));
        }
    }

    //
    // Function: LED_CONTROL__R3_MODE
    //
    // R3 Current sink LED3
    public TypeLedControlR3Mode LEDControlR3MODE
    {
        get
        {
            // Group 17 holds R3_MODE, C3_MODE, LED_LAW and the three LED enables, and each getter
            // transfers the whole group again.
            return (TypeLedControlR3Mode)__GetValueUInt(17, "value__led_control_r3_mode");
        }
        set
        {
            __SetValueUInt(17, "value__led_control_r3_mode", (byte)value);
        }
    }

    //
    // Function: LED_CONTROL__C3_MODE
    //
    // C3 Current sink LED2
    public TypeLedControlC3Mode LEDControlC3MODE
    {
        get
        {
            return (TypeLedControlC3Mode)__GetValueUInt(17, "value__led_control_c3_mode");
        }
        set
        {
            __SetValueUInt(17, "value__led_control_c3_mode", (byte)value);
        }
    }

    //
    // Function: LED_CONTROL__LED_LAW
    //
    // Linear
    public TypeLedControlLedLaw LEDControlLEDLAW
    {
        get
        {
            return (TypeLedControlLedLaw)__GetValueUInt(17, "value__led_control_led_law");
        }
        set
        {
            __SetValueUInt(17, "value__led_control_led_law", (byte)value);
        }
    }

    //
    // Function: LED_CONTROL__LED3_EN
    //
    // LED3 disabled
    public TypeLedControlLed3En LEDControlLED3EN
    {
        get
        {
            return (TypeLedControlLed3En)__GetValueUInt(17, "value__led_control_led3_en");
        }
        set
        {
            // With AutoFlush on, enabling LED3 here and LED1 through LEDControlLED1EN costs two
            // transfers of the same write message. With AutoFlush off, one Flush sends both.
            __SetValueUInt(17, "value__led_control_led3_en", (byte)value);
        }
    }

    //
    // Function: LED_CONTROL__LED2_EN
    //
    // LED2 disabled
    public TypeLedControlLed2En LEDControlLED2EN
    {
        get
        {
            return (TypeLedControlLed2En)__GetValueUInt(17, "value__led_control_led2_en");
        }
        set
        {
            __SetValueUInt(17, "value__led_control_led2_en", (byte)value);
        }
    }

    //
    // Function: LED_CONTROL__LED1_EN
    //
    // LED1 disabled
    public TypeLedControlLed1En LEDControlLED1EN
    {
        get
        {
            return (TypeLedControlLed1En)__GetValueUInt(17, "value__led_control_led1_en");
        }
        set
        {
            __SetValueUInt(17, "value__led_control_led1_en", (byte)value);
        }
    }

    //
    // Function: AUXILIARY_LED_ON_AND_OFF_TIMERS__LED_ONT
    //
    public TypeLedTimeLedOnt AuxiliaryLEDOnAndOffTimersLEDONT
    {
        get
        {
            // Group 18 holds LED_ONT and the three off timers. The on-time and off-time enums
            // differ at code 0.
            return (TypeLedTimeLedOnt)__GetValueUInt(18, "value__auxiliary_led_on_and_off_timers_led_ont");
        }
        set
        {
            __SetValueUInt(18, "value__auxiliary_led_on_and_off_timers_led_ont", (byte)value);
        }
    }

    //
    // Function: AUXILIARY_LED_ON_AND_OFF_TIMERS__LED3_OFFT
    //
    public TypeLedTimeLedOfft AuxiliaryLEDOnAndOffTimersLED3OFFT
    {
        get
        {
            return (TypeLedTimeLedOfft)__GetValueUInt(18, "value__auxiliary_led_on_and_off_timers_led3_offt");
        }
        set
        {
            // Setting one LED's off timer resends LED_ONT and the other two off timers from the
            // group 18 write message.
            __SetValueUInt(18, "value__auxiliary_led_on_and_off_timers_led3_offt", (byte)value);
        }
    }

    //
    // Function: AUXILIARY_LED_ON_AND_OFF_TIMERS__LED2_OFFT
    //
    public TypeLedTimeLedOfft AuxiliaryLEDOnAndOffTimersLED2OFFT
    {
        get
        {
            return (TypeLedTimeLedOfft)__GetValueUInt(18, "value__auxiliary_led_on_and_off_timers_led2_offt");
        }
        set
        {
            __SetValueUInt(18, "value__auxiliary_led_on_and_off_timers_led2_offt", (byte)value);
        }
    }

    //
    // Function: AUXILIARY_LED_ON_AND_OFF_TIMERS__LED1_OFFT
    //
    public TypeLedTimeLedOfft AuxiliaryLEDOnAndOffTimersLED1OFFT
    {
        get
        {
            return (TypeLedTimeLedOfft)__GetValueUInt(18, "value__auxiliary_led_on_and_off_timers_led1_offt");
        }
        set
        {
            __SetValueUInt(18, "value__auxiliary_led_on_and_off_timers_led1_offt", (byte)value);
        }
    }

    //
    // Function: LED_FADEIN_AND_FADEOUT_TIMERS__LED_FO
    //
    public TypeLedFade LEDFadeInAndFadeOutTimersLEDFO
    {
        get
        {
            // The LED fade fields share group 19 and use TypeLedFade, so a TypeBlFade value needs
            // an explicit cast before it can be assigned here.
            return (TypeLedFade)__GetValueUInt(19, "value__led_fadein_and_fadeout_timers_led_fo");
        }
        set
        {
            __SetValueUInt(19, "value__led_fadein_and_fadeout_timers_led_fo", (byte)value);
        }
    }

    //
    // Function: LED_FADEIN_AND_FADEOUT_TIMERS__LED_FI
    //
    public TypeLedFade LEDFadeInAndFadeOutTimersLEDFI
    {
        get
        {
            return (TypeLedFade)__GetValueUInt(19, "value__led_fadein_and_fadeout_timers_led_fi");
        }
        set
        {
            __SetValueUInt(19, "value__led_fadein_and_fadeout_timers_led_fi", (byte)value);
        }
    }

    //
    // Function: LED_1_SINK_CURRENT
    //
    public byte LED1SinkCurrent
    {
        get
        {
            // Each LED sink current has its own group: 20, 21 and 22.
            return (byte)__GetValueUInt(20, "value__led_1_sink_current");
        }
        set
        {
            // With AutoFlush off, writing all three LED currents leaves three pending flags, and
            // Flush sends three transfers in index order.
            __SetValueUInt(20, "value__led_1_sink_current", value);
        }
    }

    //
    // Function: LED_2_SINK_CURRENT
    //
    public byte LED2SinkCurrent
    {
        get
        {
            return (byte)__GetValueUInt(21, "value__led_2_sink_current");
        }
        set
        {
            __SetValueUInt(21, "value__led_2_sink_current", value);
        }
    }

    //
    // Function: LED_3_SINK_CURRENT
    //
    public byte LED3SinkCurrent
    {
        get
        {
            return (byte)__GetValueUInt(22, "value__led_3_sink_current");
        }
        set
        {
            __SetValueUInt(22, "value__led_3_sink_current", value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_1__C3_CONFIG
    //
    // C3 GPIO D7
    public TypeGpioCfg1C3Config GPIOConfiguration1C3CONFIG
    {
        get
        {
            // All eight row and column config fields share group 23, which __Init looks up by the
            // c3_config id, so reading them all runs eight transfers.
            return (TypeGpioCfg1C3Config)__GetValueUInt(23, "value__gpio_configuration_1_c3_config");
        }
        set
        {
            __SetValueUInt(23, "value__gpio_configuration_1_c3_config", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_1__C2_CONFIG
    //
    // C2 GPIO D6
    public TypeGpioCfg1C2Config GPIOConfiguration1C2CONFIG
    {
        get
        {
            return (TypeGpioCfg1C2Config)__GetValueUInt(23, "value__gpio_configuration_1_c2_config");
        }
        set
        {
            __SetValueUInt(23, "value__gpio_configuration_1_c2_config", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_1__C1_CONFIG
    //
    // C1 GPIO D5
    public TypeGpioCfg1C1Config GPIOConfiguration1C1CONFIG
    {
        get
        {
            return (TypeGpioCfg1C1Config)__GetValueUInt(23, "value__gpio_configuration_1_c1_config");
        }
        set
        {
            __SetValueUInt(23, "value__gpio_configuration_1_c1_config", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_1__C0_CONFIG
    //
    // C0 GPIO D4
    public TypeGpioCfg1C0Config GPIOConfiguration1C0CONFIG
    {
        get
        {
            return (TypeGpioCfg1C0Config)__GetValueUInt(23, "value__gpio_configuration_1_c0_config");
        }
        set
        {
            __SetValueUInt(23, "value__gpio_configuration_1_c0_config", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_1__R3_CONFIG
    //
    // R3 GPIO D3
    public TypeGpioCfg1R3Config GPIOConfiguration1R3CONFIG
    {
        get
        {
            return (TypeGpioCfg1R3Config)__GetValueUInt(23, "value__gpio_configuration_1_r3_config");
        }
        set
        {
            __SetValueUInt(23, "value__gpio_configuration_1_r3_config", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_1__R2_CONFIG
    //
    // R2 GPIO D2
    public TypeGpioCfg1R2Config GPIOConfiguration1R2CONFIG
    {
        get
        {
            return (TypeGpioCfg1R2Config)__GetValueUInt(23, "value__gpio_configuration_1_r2_config");
        }
        set
        {
            __SetValueUInt(23, "value__gpio_configuration_1_r2_config", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_1__R1_CONFIG
    //
    // R1 GPIO D1
    public TypeGpioCfg1R1Config GPIOConfiguration1R1CONFIG
    {
        get
        {
            return (TypeGpioCfg1R1Config)__GetValueUInt(23, "value__gpio_configuration_1_r1_config");
        }
        set
        {
            __SetValueUInt(23, "value__gpio_configuration_1_r1_config", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_1__R0_CONFIG
    //
    // R0 GPIO D0
    public TypeGpioCfg1R0Config GPIOConfiguration1R0CONFIG
    {
        get
        {
            return (TypeGpioCfg1R0Config)__GetValueUInt(23, "value__gpio_configuration_1_r0_config");
        }
        set
        {
            __SetValueUInt(23, "value__gpio_configuration_1_r0_config", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_2__D7_DIR
    //
    // Input
    public TypeGpioCfg2Dir GPIOConfiguration2D7DIR
    {
        get
        {
            // Direction fields D7 to D0 share group 24 and TypeGpioCfg2Dir. Writing one direction
            // also resends the other seven from the write message.
            return (TypeGpioCfg2Dir)__GetValueUInt(24, "value__gpio_configuration_2_d7_dir");
        }
        set
        {
            __SetValueUInt(24, "value__gpio_configuration_2_d7_dir", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_2__D6_DIR
    //
    // Input
    public TypeGpioCfg2Dir GPIOConfiguration2D6DIR
    {
        get
        {
            return (TypeGpioCfg2Dir)__GetValueUInt(24, "value__gpio_configuration_2_d6_dir");
        }
        set
        {
            __SetValueUInt(24, "value__gpio_configuration_2_d6_dir", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_2__D5_DIR
    //
    // Input
    public TypeGpioCfg2Dir GPIOConfiguration2D5DIR
    {
        get
        {
            return (TypeGpioCfg2Dir)__GetValueUInt(24, "value__gpio_configuration_2_d5_dir");
        }
        set
        {
            __SetValueUInt(24, "value__gpio_configuration_2_d5_dir", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_2__D4_DIR
    //
    // Input
    public TypeGpioCfg2Dir GPIOConfiguration2D4DIR
    {
        get
        {
            return (TypeGpioCfg2Dir)__GetValueUInt(24, "value__gpio_configuration_2_d4_dir");
        }
        set
        {
            __SetValueUInt(24, "value__gpio_configuration_2_d4_dir", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_2__D3_DIR
    //
    // Input
    public TypeGpioCfg2Dir GPIOConfiguration2D3DIR
    {
        get
        {
            return (TypeGpioCfg2Dir)__GetValueUInt(24, "value__gpio_configuration_2_d3_dir");
        }
        set
        {
            __SetValueUInt(24, "value__gpio_configuration_2_d3_dir", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_2__D2_DIR
    //
    // Input
    public TypeGpioCfg2Dir GPIOConfiguration2D2DIR
    {
        get
        {
            return (TypeGpioCfg2Dir)__GetValueUInt(24, "value__gpio_configuration_2_d2_dir");
        }
        set
        {
            __SetValueUInt(24, "value__gpio_configuration_2_d2_dir", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_2__D1_DIR
    //
    // Input
    public TypeGpioCfg2Dir GPIOConfiguration2D1DIR
    {
        get
        {
            return (TypeGpioCfg2Dir)__GetValueUInt(24, "value__gpio_configuration_2_d1_dir");
        }
        set
        {
            __SetValueUInt(24, "value__gpio_configuration_2_d1_dir", (byte)value);
        }
    }

    //
    // Function: GPIO_CONFIGURATION_2__D0_DIR
    //
    // Input
    public TypeGpioCfg2Dir GPIOConfiguration2D0DIR
    {
        get
        {
            return (TypeGpioCfg2Dir)__GetValueUInt(24, "value__gpio_configuration_2_d0_dir");
        }
        set
        {
            __SetValueUInt(24, "value__gpio_configuration_2_d0_dir", (byte)value);
        }
    }

    //
    // Function: GPIO_INPUT_STATUS__D7_IN
    //
    // Low
    public TypeGpioIn GPIOInputStatusD7IN
    {
        get
        {
            // Read-only input level. D7_IN to D0_IN share group 25, and each getter runs its own
            // transfer.
            return (TypeGpioIn)__GetValueUInt(25, "value__gpio_input_status_d7_in");
        }
    }

    //
    // Function: GPIO_INPUT_STATUS__D6_IN
    //
    // Low
    public TypeGpioIn GPIOInputStatusD6IN
    {
        get
        {
            return (TypeGpioIn)__GetValueUInt(25, "value__gpio_input_status_d6_in");
        }
    }

    //
    // Function: GPIO_INPUT_STATUS__D5_IN
    //
    // Low
    public TypeGpioIn GPIOInputStatusD5IN
    {
        get
        {
            return (TypeGpioIn)__GetValueUInt(25, "value__gpio_input_status_d5_in");
        }
    }

    //
    // Function: GPIO_INPUT_STATUS__D4_IN
    //
    // Low
    public TypeGpioIn GPIOInputStatusD4IN
    {
        get
        {
            return (TypeGpioIn)__GetValueUInt(25, "value__gpio_input_status_d4_in");
        }
    }

    //
    // Function: GPIO_INPUT_STATUS__D3_IN
    //
    // Low
    public TypeGpioIn GPIOInputStatusD3IN
    {
        get
        {
            return (TypeGpioIn)__GetValueUInt(25, "value__gpio_input_status_d3_in");
        }
    }

    //
    // Function: GPIO_INPUT_STATUS__D2_IN
    //
    // Low
    public TypeGpioIn GPIOInputStatusD2IN
    {
        get
        {
            return (TypeGpioIn)__GetValueUInt(25, "value__gpio_input_status_d2_in");
        }
    }

    //
    // Function: GPIO_INPUT_STATUS__D1_IN
    //
    // Low
    public TypeGpioIn GPIOInputStatusD1IN
    {
        get
        {
            return (TypeGpioIn)__GetValueUInt(25, "value__gpio_input_status_d1_in");
        }
    }

    //
    // Function: GPIO_INPUT_STATUS__D0_IN
    //
    // Low
    public TypeGpioIn GPIOInputStatusD0IN
    {
        get
        {
            return (TypeGpioIn)__GetValueUInt(25, "value__gpio_input_status_d0_in");
        }
    }

    //
    // Function: GPIO_OUTPUT_STATUS__D7_OUT
    //
    // Low
    public TypeGpioOut GPIOOutputStatusD7OUT
    {
        get
        {
            // Output fields share group 26, separate from the input levels in group 25, so this
            // getter transfers group 26 and not the input group.
            return (TypeGpioOut)__GetValueUInt(26, "value__gpio_output_status_d7_out");
        }
        set
        {
            // With AutoFlush off, setting several outputs marks index 26 once, and Flush sends one
            // transfer carrying all eight output values held in the write message.
            __SetValueUInt(26, "value__gpio_output_status_d7_out", (byte)value);
        }
    }

    //
    // Function: GPIO_OUTPUT_STATUS__D6_OUT
    //
    // Low
    public TypeGpioOut GPIOOutputStatusD6OUT
    {
        get
        {
            return (TypeGpioOut)__GetValueUInt(26, "value__gpio_output_status_d6_out");
        }
        set
        {
            __SetValueUInt(26, "value__gpio_output_status_d6_out", (byte)value);
        }
    }

    //
    // Function: GPIO_OUTPUT_STATUS__D5_OUT
    //
    // Low
    public TypeGpioOut GPIOOutputStatusD5OUT
    {
        get
        {
            return (TypeGpioOut)__GetValueUInt(26, "value__gpio_output_status_d5_out");
        }
        set
        {
            __SetValueUInt(26, "value__gpio_output_status_d5_out", (byte)value);
        }
    }

    //
    // Function: GPIO_OUTPUT_STATUS__D4_OUT
    //
    // Low
    public TypeGpioOut GPIOOutputStatusD4OUT
    {
        get
        {
            return (TypeGpioOut)__GetValueUInt(26, "value__gpio_output_status_d4_out");
        }
        set
        {
            __SetValueUInt(26, "value__gpio_output_status_d4_out", (byte)value);
        }
    }

    //
    // Function: GPIO_OUTPUT_STATUS__D3_OUT
    //
    // Low
    public TypeGpioOut GPIOOutputStatusD3OUT
    {
        get
        {
            return (TypeGpioOut)__GetValueUInt(26, "value__gpio_output_status_d3_out");
        }
        set
        {
            __SetValueUInt(26, "value__gpio_output_status_d3_out", (byte)value);
        }
    }

    //
    // Function: GPIO_OUTPUT_STATUS__D2_OUT
    //
    // Low
    public TypeGpioOut GPIOOutputStatusD2OUT
    {
        get
        {
            return (TypeGpioOut)__GetValueUInt(26, "value__gpio_output_status_d2_out");
        }
        set
        {
            __SetValueUInt(26, "value__gpio_output_status_d2_out", (byte)value);
        }
    }

    //
    // Function: GPIO_OUTPUT_STATUS__D1_OUT
    //
    // Low
    public TypeGpioOut GPIOOutputStatusD1OUT
    {
        get
        {
            return (TypeGpioOut)__GetValueUInt(26, "value__gpio_output_status_d1_out");
        }
        set
        {
            __SetValueUInt(26, "value__gpio_output_status_d1_out", (byte)value);
        }
    }

    //
    // Function: GPIO_OUTPUT_STATUS__D0_OUT
    //
    // Low
    public TypeGpioOut GPIOOutputStatusD0OUT
    {
        get
        {
            return (TypeGpioOut)__GetValueUInt(26, "value__gpio_output_status_d0_out");
        }
        set
        {
            __SetValueUInt(26, "value__gpio_output_status_d0_out", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_ENABLE__D7_IN_IEN
    //
    // IRQ prevented
    public TypeGpioIntEn GPIOInterruptEnableD7INIEN
    {
        get
        {
            // Interrupt enables for D7 to D0 share group 27. IRQPrevented is code 0, so a freshly
            // defaulted write message sends whatever SetDefaultData placed in the fields not yet
            // set.
            return (TypeGpioIntEn)__GetValueUInt(27, "value__gpio_interrupt_enable_d7_in_ien");
        }
        set
        {
            __SetValueUInt(27, "value__gpio_interrupt_enable_d7_in_ien", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_ENABLE__D6_IN_IEN
    //
    // IRQ prevented
    public TypeGpioIntEn GPIOInterruptEnableD6INIEN
    {
        get
        {
            return (TypeGpioIntEn)__GetValueUInt(27, "value__gpio_interrupt_enable_d6_in_ien");
        }
        set
        {
            __SetValueUInt(27, "value__gpio_interrupt_enable_d6_in_ien", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_ENABLE__D5_IN_IEN
    //
    // IRQ prevented
    public TypeGpioIntEn GPIOInterruptEnableD5INIEN
    {
        get
        {
            return (TypeGpioIntEn)__GetValueUInt(27, "value__gpio_interrupt_enable_d5_in_ien");
        }
        set
        {
            __SetValueUInt(27, "value__gpio_interrupt_enable_d5_in_ien", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_ENABLE__D4_IN_IEN
    //
    // IRQ prevented
    public TypeGpioIntEn GPIOInterruptEnableD4INIEN
    {
        get
        {
            return (TypeGpioIntEn)__GetValueUInt(27, "value__gpio_interrupt_enable_d4_in_ien");
        }
        set
        {
            __SetValueUInt(27, "value__gpio_interrupt_enable_d4_in_ien", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_ENABLE__D3_IN_IEN
    //
    // IRQ prevented
    public TypeGpioIntEn GPIOInterruptEnableD3INIEN
    {
        get
        {
            return (TypeGpioIntEn)__GetValueUInt(27, "value__gpio_interrupt_enable_d3_in_ien");
        }
        set
        {
            __SetValueUInt(27, "value__gpio_interrupt_enable_d3_in_ien", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_ENABLE__D2_IN_IEN
    //
    // IRQ prevented
    public TypeGpioIntEn GPIOInterruptEnableD2INIEN
    {
        get
        {
            return (TypeGpioIntEn)__GetValueUInt(27, "value__gpio_interrupt_enable_d2_in_ien");
        }
        set
        {
            __SetValueUInt(27, "value__gpio_interrupt_enable_d2_in_ien", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_ENABLE__D1_IN_IEN
    //
    // IRQ prevented
    public TypeGpioIntEn GPIOInterruptEnableD1INIEN
    {
        get
        {
            return (TypeGpioIntEn)__GetValueUInt(27, "value__gpio_interrupt_enable_d1_in_ien");
        }
        set
        {
            __SetValueUInt(27, "value__gpio_interrupt_enable_d1_in_ien", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_ENABLE__D0_IN_IEN
    //
    // IRQ prevented
    public TypeGpioIntEn GPIOInterruptEnableD0INIEN
    {
        get
        {
            return (TypeGpioIntEn)__GetValueUInt(27, "value__gpio_interrupt_enable_d0_in_ien");
        }
        set
        {
            __SetValueUInt(27, "value__gpio_interrupt_enable_d0_in_ien", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_STATUS__D7_IN_ISTAT
    //
    // No interrupt
    public TypeGpioIntStat GPIOInterruptStatusD7INISTAT
    {
        get
        {
            // Group 28 status fields have both getters and setters. The getter fills the read
            // message while the setter writes through the write message, so the two views never
            // update each other.
            return (TypeGpioIntStat)__GetValueUInt(28, "value__gpio_interrupt_status_d7_in_istat");
        }
        set
        {
            __SetValueUInt(28, "value__gpio_interrupt_status_d7_in_istat", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_STATUS__D6_IN_ISTAT
    //
    // No interrupt
    public TypeGpioIntStat GPIOInterruptStatusD6INISTAT
    {
        get
        {
            return (TypeGpioIntStat)__GetValueUInt(28, "value__gpio_interrupt_status_d6_in_istat");
        }
        set
        {
            __SetValueUInt(28, "value__gpio_interrupt_status_d6_in_istat", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_STATUS__D5_IN_ISTAT
    //
    // No interrupt
    public TypeGpioIntStat GPIOInterruptStatusD5INISTAT
    {
        get
        {
            return (TypeGpioIntStat)__GetValueUInt(28, "value__gpio_interrupt_status_d5_in_istat");
        }
        set
        {
            __SetValueUInt(28, "value__gpio_interrupt_status_d5_in_istat", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_STATUS__D4_IN_ISTAT
    //
    // No interrupt
    public TypeGpioIntStat GPIOInterruptStatusD4INISTAT
    {
        get
        {
            return (TypeGpioIntStat)__GetValueUInt(28, "value__gpio_interrupt_status_d4_in_istat");
        }
        set
        {
            __SetValueUInt(28, "value__gpio_interrupt_status_d4_in_istat", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_STATUS__D3_IN_ISTAT
    //
    // No interrupt
    public TypeGpioIntStat GPIOInterruptStatusD3INISTAT
    {
        get
        {
            return (TypeGpioIntStat)__GetValueUInt(28, "value__gpio_interrupt_status_d3_in_istat");
        }
        set
        {
            __SetValueUInt(28, "value__gpio_interrupt_status_d3_in_istat", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_STATUS__D2_IN_ISTAT
    //
    // No interrupt
    public TypeGpioIntStat GPIOInterruptStatusD2INISTAT
    {
        get
        {
            return (TypeGpioIntStat)__GetValueUInt(28, "value__gpio_interrupt_status_d2_in_istat");
        }
        set
        {
            __SetValueUInt(28, "value__gpio_interrupt_status_d2_in_istat", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_STATUS__D1_IN_ISTAT
    //
    // No interrupt
    public TypeGpioIntStat GPIOInterruptStatusD1INISTAT
    {
        get
        {
            return (TypeGpioIntStat)__GetValueUInt(28, "value__gpio_interrupt_status_d1_in_istat");
        }
        set
        {
            __SetValueUInt(28, "value__gpio_interrupt_status_d1_in_istat", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_STATUS__D0_IN_ISTAT
    //
    // No interrupt
    public TypeGpioIntStat GPIOInterruptStatusD0INISTAT
    {
        get
        {
            return (TypeGpioIntStat)__GetValueUInt(28, "value__gpio_interrupt_status_d0_in_istat");
        }
        set
        {
            __SetValueUInt(28, "value__gpio_interrupt_status_d0_in_istat", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_LEVEL_CONFIGURATION__D7_ILVL
    //
    // Low
    public TypeGpioIntLvl GPIOInterruptLevelConfigurationD7ILVL
    {
        get
        {
            // Level configuration for D7 to D0 lives in group 29; Low is code 0 and High is code
            // 1.
            return (TypeGpioIntLvl)__GetValueUInt(29, "value__gpio_interrupt_level_configuration_d7_ilvl");
        }
        set
        {
            __SetValueUInt(29, "value__gpio_interrupt_level_configuration_d7_ilvl", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_LEVEL_CONFIGURATION__D6_ILVL
    //
    // Low
    public TypeGpioIntLvl GPIOInterruptLevelConfigurationD6ILVL
    {
        get
        {
            return (TypeGpioIntLvl)__GetValueUInt(29, "value__gpio_interrupt_level_configuration_d6_ilvl");
        }
        set
        {
            __SetValueUInt(29, "value__gpio_interrupt_level_configuration_d6_ilvl", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_LEVEL_CONFIGURATION__D5_ILVL
    //
    // Low
    public TypeGpioIntLvl GPIOInterruptLevelConfigurationD5ILVL
    {
        get
        {
            return (TypeGpioIntLvl)__GetValueUInt(29, "value__gpio_interrupt_level_configuration_d5_ilvl");
        }
        set
        {
            __SetValueUInt(29, "value__gpio_interrupt_level_configuration_d5_ilvl", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_LEVEL_CONFIGURATION__D4_ILVL
    //
    // Low
    public TypeGpioIntLvl GPIOInterruptLevelConfigurationD4ILVL
    {
        get
        {
            return (TypeGpioIntLvl)__GetValueUInt(29, "value__gpio_interrupt_level_configuration_d4_ilvl");
        }
        set
        {
            __SetValueUInt(29, "value__gpio_interrupt_level_configuration_d4_ilvl", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_LEVEL_CONFIGURATION__D3_ILVL
    //
    // Low
    public TypeGpioIntLvl GPIOInterruptLevelConfigurationD3ILVL
    {
        get
        {
            return (TypeGpioIntLvl)__GetValueUInt(29, "value__gpio_interrupt_level_configuration_d3_ilvl");
        }
        set
        {
            __SetValueUInt(29, "value__gpio_interrupt_level_configuration_d3_ilvl", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_LEVEL_CONFIGURATION__D2_ILVL
    //
    // Low
    public TypeGpioIntLvl GPIOInterruptLevelConfigurationD2ILVL
    {
        get
        {
            return (TypeGpioIntLvl)__GetValueUInt(29, "value__gpio_interrupt_level_configuration_d2_ilvl");
        }
        set
        {
            __SetValueUInt(29, "value__gpio_interrupt_level_configuration_d2_ilvl", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_LEVEL_CONFIGURATION__D1_ILVL
    //
    // Low
    public TypeGpioIntLvl GPIOInterruptLevelConfigurationD1ILVL
    {
        get
        {
            return (TypeGpioIntLvl)__GetValueUInt(29, "value__gpio_interrupt_level_configuration_d1_ilvl");
        }
        set
        {
            __SetValueUInt(29, "value__gpio_interrupt_level_configuration_d1_ilvl", (byte)value);
        }
    }

    //
    // Function: GPIO_INTERRUPT_LEVEL_CONFIGURATION__D0_ILVL
    //
    // Low
    public TypeGpioIntLvl GPIOInterruptLevelConfigurationD0ILVL
    {
        get
        {
            return (TypeGpioIntLvl)__GetValueUInt(29, "value__gpio_interrupt_level_configuration_d0_ilvl");
        }
        set
        {
            __SetValueUInt(29, "value__gpio_interrupt_level_configuration_d0_ilvl", (byte)value);
        }
    }

    //
    // Function: GPIO_INPUT_DEBOUNCE_ENABLE_DISABLE__D7_IN_DBNC
    //
    // Debounce Enabled
    public TypeGpioDebounce GPIOInputDebounceEnableDisableD7INDBNC
    {
        get
        {
            // Because TypeGpioDebounce reverses the usual sense, a read of code 0 returns
            // DebounceEnabled.
            return (TypeGpioDebounce)__GetValueUInt(30, "value__gpio_input_debounce_enabledisable_d7_in_dbnc");
        }
        set
        {
            // Writing one debounce setting resends the other seven group 30 fields from the write
            // message.
            __SetValueUInt(30, "value__gpio_input_debounce_enabledisable_d7_in_dbnc", (byte)value);
        }
    }

    //
    // Function: GPIO_INPUT_DEBOUNCE_ENABLE_DISABLE__D6_IN_DBNC
    //
    // Debounce Enabled
    public TypeGpioDebounce GPIOInputDebounceEnableDisableD6INDBNC
    {
        get
        {
            return (TypeGpioDebounce)__GetValueUInt(30, "value__gpio_input_debounce_enabledisable_d6_in_dbnc");
        }
        set
        {
            __SetValueUInt(30, "value__gpio_input_debounce_enabledisable_d6_in_dbnc", (byte)value);
        }
    }

    //
    // Function: GPIO_INPUT_DEBOUNCE_ENABLE_DISABLE__D5_IN_DBNC
    //
    // Debounce Enabled
    public TypeGpioDebounce GPIOInputDebounceEnableDisableD5INDBNC
    {
        get
        {
            return (TypeGpioDebounce)__GetValueUInt(30, "value__gpio_input_debounce_enabledisable_d5_in_dbnc");
        }
        set
        {
            __SetValueUInt(30, "value__gpio_input_debounce_enabledisable_d5_in_dbnc", (byte)value);
        }
    }

    //
    // Function: GPIO_INPUT_DEBOUNCE_ENABLE_DISABLE__D4_IN_DBNC
    //
    // Debounce Enabled
    public TypeGpioDebounce GPIOInputDebounceEnableDisableD4INDBNC
    {
        get
        {
            return (TypeGpioDebounce)__GetValueUInt(30, "value__gpio_input_debounce_enabledisable_d4_in_dbnc");
        }
        set
        {
            __SetValueUInt(30, "value__gpio_input_debounce_enabledisable_d4_in_dbnc", (byte)value);
        }
    }

    //
    // Function: GPIO_INPUT_DEBOUNCE_ENABLE_DISABLE__D3_IN_DBNC
    //
    // Debounce Enabled
    public TypeGpioDebounce GPIOInputDebounceEnableDisableD3INDBNC
    {
        get
        {
            return (TypeGpioDebounce)__GetValueUInt(30, "value__gpio_input_debounce_enabledisable_d3_in_dbnc");
        }
        set
        {
            __SetValueUInt(30, "value__gpio_input_debounce_enabledisable_d3_in_dbnc", (byte)value);
        }
    }

    //
    // Function: GPIO_INPUT_DEBOUNCE_ENABLE_DISABLE__D2_IN_DBNC
    //
    // Debounce Enabled
    public TypeGpioDebounce GPIOInputDebounceEnableDisableD2INDBNC
    {
        get
        {
            return (TypeGpioDebounce)__GetValueUInt(30, "value__gpio_input_debounce_enabledisable_d2_in_dbnc");
        }
        set
        {
            __SetValueUInt(30, "value__gpio_input_debounce_enabledisable_d2_in_dbnc", (byte)value);
        }
    }

    //
    // Function: GPIO_INPUT_DEBOUNCE_ENABLE_DISABLE__D1_IN_DBNC
    //
    // Debounce Enabled
    public TypeGpioDebounce GPIOInputDebounceEnableDisableD1INDBNC
    {
        get
        {
            return (TypeGpioDebounce)__GetValueUInt(30, "value__gpio_input_debounce_enabledisable_d1_in_dbnc");
        }
        set
        {
            __SetValueUInt(30, "value__gpio_input_debounce_enabledisable_d1_in_dbnc", (byte)value);
        }
    }

    //
    // Function: GPIO_INPUT_DEBOUNCE_ENABLE_DISABLE__D0_IN_DBNC
    //
    // Debounce enabled
    public TypeGpioDebounce GPIOInputDebounceEnableDisableD0INDBNC
    {
        get
        {
            return (TypeGpioDebounce)__GetValueUInt(30, "value__gpio_input_debounce_enabledisable_d0_in_dbnc");
        }
        set
        {
            __SetValueUInt(30, "value__gpio_input_debounce_enabledisable_d0_in_dbnc", (byte)value);
        }
    }

    //
    // Function: GPIO_PULLUP_ENABLEDISABLE__D7_PULL
    //
    // PullUp disabled
    public TypeGpioPullup GPIOPullUpEnableDisableD7PULL
    {
        get
        {
            // Pull-up fields for D7 to D0 share group 31; PullUpEnabled is code 1.
            return (TypeGpioPullup)__GetValueUInt(31, "value__gpio_pullup_enabledisable_d7_pull");
        }
        set
        {
            __SetValueUInt(31, "value__gpio_pullup_enabledisable_d7_pull", (byte)value);
        }
    }

    //
    // Function: GPIO_PULLUP_ENABLEDISABLE__D6_PULL
    //
    // PullUp disabled
    public TypeGpioPullup GPIOPullUpEnableDisableD6PULL
    {
        get
        {
            return (TypeGpioPullup)__GetValueUInt(31, "value__gpio_pullup_enabledisable_d6_pull");
        }
        set
        {
            __SetValueUInt(31, "value__gpio_pullup_enabledisable_d6_pull", (byte)value);
        }
    }

    //
    // Function: GPIO_PULLUP_ENABLEDISABLE__D5_PULL
    //
    // PullUp disabled
    public TypeGpioPullup GPIOPullUpEnableDisableD5PULL
    {
        get
        {
            return (TypeGpioPullup)__GetValueUInt(31, "value__gpio_pullup_enabledisable_d5_pull");
        }
        set
        {
            __SetValueUInt(31, "value__gpio_pullup_enabledisable_d5_pull", (byte)value);
        }
    }

    //
    // Function: GPIO_PULLUP_ENABLEDISABLE__D4_PULL
    //
    // PullUp disabled
    public TypeGpioPullup GPIOPullUpEnableDisableD4PULL
    {
        get
        {
            return (TypeGpioPullup)__GetValueUInt(31, "value__gpio_pullup_enabledisable_d4_pull");
        }
        set
        {
            __SetValueUInt(31, "value__gpio_pullup_enabledisable_d4_pull", (byte)value);
        }
    }

    //
    // Function: GPIO_PULLUP_ENABLEDISABLE__D3_PULL
    //
    // PullUp disabled
    public TypeGpioPullup GPIOPullUpEnableDisableD3PULL
    {
        get
        {
            return (TypeGpioPullup)__GetValueUInt(31, "value__gpio_pullup_enabledisable_d3_pull");
        }
        set
        {
            __SetValueUInt(31, "value__gpio_pullup_enabledisable_d3_pull", (byte)value);
        }
    }

    //
    // Function: GPIO_PULLUP_ENABLEDISABLE__D2_PULL
    //
    // PullUp disabled
    public TypeGpioPullup GPIOPullUpEnableDisableD2PULL
    {
        get
        {
            return (TypeGpioPullup)__GetValueUInt(31, "value__gpio_pullup_enabledisable_d2_pull");
        }
        set
        {
            __SetValueUInt(31, "value__gpio_pullup_enabledisable_d2_pull", (byte)value);
        }
    }

    //
    // Function: GPIO_PULLUP_ENABLEDISABLE__D1_PULL
    //
    // PullUp disabled
    public TypeGpioPullup GPIOPullUpEnableDisableD1PULL
    {
        get
        {
            return (TypeGpioPullup)__GetValueUInt(31, "value__gpio_pullup_enabledisable_d1_pull");
        }
        set
        {
            __SetValueUInt(31, "value__gpio_pullup_enabledisable_d1_pull", (byte)value);
        }
    }

    //
    // Function: GPIO_PULLUP_ENABLEDISABLE__D0_PULL
    //
    // PullUp disabled
    public TypeGpioPullup GPIOPullUpEnableDisableD0PULL
    {
        get
        {
            return (TypeGpioPullup)__GetValueUInt(31, "value__gpio_pullup_enabledisable_d0_pull");
        }
        set
        {
            __SetValueUInt(31, "value__gpio_pullup_enabledisable_d0_pull", (byte)value);
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_1__KP_A_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus1KPAISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(32, "value__key_press_interrupt_status_1_kp_a_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_1__KP_B_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus1KPBISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(32, "value__key_press_interrupt_status_1_kp_b_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_1__KP_C_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus1KPCISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(32, "value__key_press_interrupt_status_1_kp_c_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_1__KP_D_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus1KPDISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(32, "value__key_press_interrupt_status_1_kp_d_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_1__KP_E_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus1KPEISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(32, "value__key_press_interrupt_status_1_kp_e_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_1__KP_F_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus1KPFISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(32, "value__key_press_interrupt_status_1_kp_f_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_1__KP_G_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus1KPGISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(32, "value__key_press_interrupt_status_1_kp_g_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_1__KP_H_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus1KPHISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(32, "value__key_press_interrupt_status_1_kp_h_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_2__KP_I_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus2KPIISTAT
    {
        get
        {
            // Group 33 is looked up in __Init by the kp_i id, and the seven key press status
            // properties that follow also pass 33.
            return (TypeKpIntStat)__GetValueUInt(33, "value__key_press_interrupt_status_2_kp_i_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_2__KP_J_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus2KPJISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(33, "value__key_press_interrupt_status_2_kp_j_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_2__KP_K_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus2KPKISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(33, "value__key_press_interrupt_status_2_kp_k_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_2__KP_L_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus2KPLISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(33, "value__key_press_interrupt_status_2_kp_l_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_2__KP_M_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus2KPMISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(33, "value__key_press_interrupt_status_2_kp_m_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_2__KP_N_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus2KPNISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(33, "value__key_press_interrupt_status_2_kp_n_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_2__KP_O_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus2KPOISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(33, "value__key_press_interrupt_status_2_kp_o_istat");
        }
    }

    //
    // Function: KEY_PRESS_INTERRUPT_STATUS_2__KP_P_ISTAT
    //
    // Interrupt not detected
    public TypeKpIntStat KeyPressInterruptStatus2KPPISTAT
    {
        get
        {
            return (TypeKpIntStat)__GetValueUInt(33, "value__key_press_interrupt_status_2_kp_p_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_1__KR_A_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus1KRAISTAT
    {
        get
        {
            // Key release status for keys A to H shares group 34, and each read runs one transfer
            // of that group.
            return (TypeKrIntStat)__GetValueUInt(34, "value__key_release_interrupt_status_1_kr_a_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_1__KR_B_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus1KRBISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(34, "value__key_release_interrupt_status_1_kr_b_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_1__KR_C_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus1KRCISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(34, "value__key_release_interrupt_status_1_kr_c_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_1__KR_D_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus1KRDISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(34, "value__key_release_interrupt_status_1_kr_d_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_1__KR_E_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus1KREISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(34, "value__key_release_interrupt_status_1_kr_e_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_1__KR_F_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus1KRFISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(34, "value__key_release_interrupt_status_1_kr_f_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_1__KR_G_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus1KRGISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(34, "value__key_release_interrupt_status_1_kr_g_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_1__KR_H_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus1KRHISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(34, "value__key_release_interrupt_status_1_kr_h_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_2__KR_J_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus2KRJISTAT
    {
        get
        {
            // __Init looks up group 35 by this field's id, kr_j, so KR_J identifies the group
            // while KR_I and KR_K to KR_P read other fields of it.
            return (TypeKrIntStat)__GetValueUInt(35, "value__key_release_interrupt_status_2_kr_j_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_2__KR_K_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus2KRKISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(35, "value__key_release_interrupt_status_2_kr_k_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_2__KR_L_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus2KRLISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(35, "value__key_release_interrupt_status_2_kr_l_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_2__KR_M_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus2KRMISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(35, "value__key_release_interrupt_status_2_kr_m_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_2__KR_N_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus2KRNISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(35, "value__key_release_interrupt_status_2_kr_n_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_2__KR_O_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus2KROISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(35, "value__key_release_interrupt_status_2_kr_o_istat");
        }
    }

    //
    // Function: KEY_RELEASE_INTERRUPT_STATUS_2__KR_P_ISTAT
    //
    // Interrupt not detected
    public TypeKrIntStat KeyReleaseInterruptStatus2KRPISTAT
    {
        get
        {
            return (TypeKrIntStat)__GetValueUInt(35, "value__key_release_interrupt_status_2_kr_p_istat");
        }
    }

    //
    // Function: KEY_STATUS_1__KEY_A_STAT
    //
    // key released
    public TypeKeyStat KeyStatus1KEYASTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(36, "value__key_status_1_key_a_stat");
        }
    }

    //
    // Function: KEY_STATUS_1__KEY_B_STAT
    //
    // key released
    public TypeKeyStat KeyStatus1KEYBSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(36, "value__key_status_1_key_b_stat");
        }
    }

    //
    // Function: KEY_STATUS_1__KEY_C_STAT
    //
    // key released
    public TypeKeyStat KeyStatus1KEYCSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(36, "value__key_status_1_key_c_stat");
        }
    }

    //
    // Function: KEY_STATUS_1__KEY_D_STAT
    //
    // key released
    public TypeKeyStat KeyStatus1KEYDSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(36, "value__key_status_1_key_d_stat");
        }
    }

    //
    // Function: KEY_STATUS_1__KEY_E_STAT
    //
    // key released
    public TypeKeyStat KeyStatus1KEYESTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(36, "value__key_status_1_key_e_stat");
        }
    }

    //
    // Function: KEY_STATUS_1__KEY_F_STAT
    //
    // key released
    public TypeKeyStat KeyStatus1KEYFSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(36, "value__key_status_1_key_f_stat");
        }
    }

    //
    // Function: KEY_STATUS_1__KEY_G_STAT
    //
    // key released
    public TypeKeyStat KeyStatus1KEYGSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(36, "value__key_status_1_key_g_stat");
        }
    }

    //
    // Function: KEY_STATUS_1__KEY_H_STAT
    //
    // key released
    public TypeKeyStat KeyStatus1KEYHSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(36, "value__key_status_1_key_h_stat");
        }
    }

    //
    // Function: KEY_STATUS_2__KEY_I_STAT
    //
    // Key released
    public TypeKeyStat KeyStatus2KEYISTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(37, "value__key_status_2_key_i_stat");
        }
    }

    //
    // Function: KEY_STATUS_2__KEY_J_STAT
    //
    // Key released
    public TypeKeyStat KeyStatus2KEYJSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(37, "value__key_status_2_key_j_stat");
        }
    }

    //
    // Function: KEY_STATUS_2__KEY_K_STAT
    //
    // Key released
    public TypeKeyStat KeyStatus2KEYKSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(37, "value__key_status_2_key_k_stat");
        }
    }

    //
    // Function: KEY_STATUS_2__KEY_L_STAT
    //
    // Key released
    public TypeKeyStat KeyStatus2KEYLSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(37, "value__key_status_2_key_l_stat");
        }
    }

    //
    // Function: KEY_STATUS_2__KEY_M_STAT
    //
    // Key released
    public TypeKeyStat KeyStatus2KEYMSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(37, "value__key_status_2_key_m_stat");
        }
    }

    //
    // Function: KEY_STATUS_2__KEY_N_STAT
    //
    // Key released
    public TypeKeyStat KeyStatus2KEYNSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(37, "value__key_status_2_key_n_stat");
        }
    }

    //
    // Function: KEY_STATUS_2__KEY_O_STAT
    //
    // Key released
    public TypeKeyStat KeyStatus2KEYOSTAT
    {
        get
        {
            return (TypeKeyStat)__GetValueUInt(37, "value__key_status_2_key_o_stat");
        }
    }

    //
    // Function: KEY_STATUS_2__KEY_P_STAT
    //
    // Key released
    public TypeKeyStat KeyStatus2KEYPSTAT
    {
        get
        {
            // Index 37 is the highest slot of the 38-entry message arrays.
            return (TypeKeyStat)__GetValueUInt(37, "value__key_status_2_key_p_stat");
        }
    }

    /// <summary>
    /// Fills slot idx of both message arrays for the group that contains field id. The id is used
    /// only to find the group, and both messages are built from that group.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, bool process_call)
    {
        // FindIndexById signals a missing group with -1, which is the only failure checked here.
        int i = value_groups.FindIndexById(id);
        if (i == -1)
        {
            // The throw happens inside the constructor's call chain, so a caller never holds an
            // instance whose message tables are partly filled.
            throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
        }
        // A write message is built for every group, read-only ones included. The SetDefaultData
        // loop in __Init walks all of m_msgs_tx and would throw on a null slot otherwise.
        m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
        // For a process call, write and read share one message, so the read slot points at the
        // write object and a later __GetValueUInt transfers that same object.
        if (process_call == true)
        {
            m_msgs_rx[idx] = m_msgs_tx[idx];
            return;
        }
        {
            // Otherwise the read message is a separate object built from the same group, so values
            // read land there and never overwrite what setters placed in the write message.
            m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
        }
    }

    /// <summary>
    /// Builds the message tables. It is called once, from the constructor, after the master and
    /// address are set.
    /// </summary>
    private void __Init()
    {
        // Value groups come from the file bound to this address in the constructor.
        DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
        // The size 38 equals the highest index passed below plus one. Adding a group means raising
        // this size, the read array size and the flag array size together.
        m_msgs_tx = new DorlenexMasterMessageTx[38];
        m_msgs_rx = new DorlenexMasterMessage[38];
        // All flags start false, so nothing is pending until a setter runs with AutoFlush off.
        m_tx_flush_needed = new bool[38];
        // The index for each message is defined by its rank. A write *and* 
        // read will use the same index. For process calls, the read message
        // shadows the tx message and nothing is allocated for them.
        // __InitMsgs(...) has to be called in the same order as the message
        // indexes are defined.
        __InitMsgs(value_groups,  0, "value__device_mode__status_nstnby", false);
        // Index 1 is looked up by its auto_ld_en field but serves all five interrupt-enable
        // properties.
        __InitMsgs(value_groups,  1, "value__interrupt_enable_auto_ld_en", false);
        // Index 2 is looked up by bl_lvl but stands for the whole backlight control group, whose
        // other properties pass 2 as well.
        __InitMsgs(value_groups,  2, "value__backlight_control_bl_lvl", false);
        __InitMsgs(value_groups,  3, "value__backlight_off__dim_timers_bl_offt", false);
        __InitMsgs(value_groups,  4, "value__backlight_fadein__fadeout_timers_bl_fo", false);
        __InitMsgs(value_groups,  5, "value__level_1_daylight_maximum_current", false);
        __InitMsgs(value_groups,  6, "value__level_1_daylight_dim_current", false);
        __InitMsgs(value_groups,  7, "value__level_2_office_maximum_current", false);
        __InitMsgs(value_groups,  8, "value__level_2_office_dim_current", false);
        __InitMsgs(value_groups,  9, "value__level_3_dark_maximum_current", false);
        __InitMsgs(value_groups, 10, "value__level_3_dark_dim_current", false);
        // Index 11 has only a getter but still receives a write message here.
        __InitMsgs(value_groups, 11, "value__backlight_current_value", false);
        __InitMsgs(value_groups, 12, "value__light_sensor_comparator_configuration_filt", false);
        __InitMsgs(value_groups, 13, "value__level_2_office_comparator_trip_point", false);
        __InitMsgs(value_groups, 14, "value__level_2_office_comparator_hysteresis", false);
        __InitMsgs(value_groups, 15, "value__level_3_dark_comparator_trip_point", false);
        __InitMsgs(value_groups, 16, "value__level_3_dark_comparator_hysteresis", false);
        __InitMsgs(value_groups, 17, "value__led_control_r3_mode", false);
        __InitMsgs(value_groups, 18, "value__auxiliary_led_on_and_off_timers_led_ont", false);
        __InitMsgs(value_groups, 19, "value__led_fadein_and_fadeout_timers_led_fo", false);
        __InitMsgs(value_groups, 20, "value__led_1_sink_current", false);
        __InitMsgs(value_groups, 21, "value__led_2_sink_current", false);
        __InitMsgs(value_groups, 22, "value__led_3_sink_current", false);
        // The GPIO groups 23 to 31 are each looked up by their C3 or D7 field, and the other pins'
        // properties reuse these indices.
        __InitMsgs(value_groups, 23, "value__gpio_configuration_1_c3_config", false);
        __InitMsgs(value_groups, 24, "value__gpio_configuration_2_d7_dir", false);
        __InitMsgs(value_groups, 25, "value__gpio_input_status_d7_in", false);
        __InitMsgs(value_groups, 26, "value__gpio_output_status_d7_out", false);
        __InitMsgs(value_groups, 27, "value__gpio_interrupt_enable_d7_in_ien", false);
        __InitMsgs(value_groups, 28, "value__gpio_interrupt_status_d7_in_istat", false);
        __InitMsgs(value_groups, 29, "value__gpio_interrupt_level_configuration_d7_ilvl", false);
        __InitMsgs(value_groups, 30, "value__gpio_input_debounce_enabledisable_d7_in_dbnc", false);
        __InitMsgs(value_groups, 31, "value__gpio_pullup_enabledisable_d7_pull", false);
        // Groups 32 to 37 have only getters; their write messages still get defaults below.
        __InitMsgs(value_groups, 32, "value__key_press_interrupt_status_1_kp_a_istat", false);
        __InitMsgs(value_groups, 33, "value__key_press_interrupt_status_2_kp_i_istat", false);
        __InitMsgs(value_groups, 34, "value__key_release_interrupt_status_1_kr_a_istat", false);
        __InitMsgs(value_groups, 35, "value__key_release_interrupt_status_2_kr_j_istat", false);
        __InitMsgs(value_groups, 36, "value__key_status_1_key_a_stat", false);
        __InitMsgs(value_groups, 37, "value__key_status_2_key_i_stat", false);
        // Set template default values
        foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
        {
            // Defaults go into the write messages only, while read messages are filled by
            // transfers. Until a field is set through this object, writing a sibling field in the
            // same group sends these defaults for it.
            msg_tx.SetDefaultData();
        }
    }

    /// <summary>
    /// Sends or defers a write that __SetValueUInt has already stored in m_msgs_tx[idx].
    /// </summary>
    private void __TransferDataTx(int idx)
    {
        if (m_tx_auto_flush == true)
        {
            // Immediate mode leaves the flag untouched, so Flush has nothing to resend for this
            // group.
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
        }
        else
        {
            // The flag is a bool, not a count. For example, three writes to index 17 before Flush
            // still produce one transfer, carrying the latest value of each field.
            m_tx_flush_needed[idx] = true;
        }
    }

    /// <summary>
    /// Returns one field of group idx. A pending write for that group is not flushed first, so with
    /// AutoFlush off a getter returns the device value, not the value just set.
    /// </summary>
    private uint __GetValueUInt(int idx, String id)
    {

        // The whole read message is transferred on every call, even when several fields of the
        // same group are read in a row.
        m_dorlenex_master.TransferData(m_msgs_rx[idx]);

        // The field is extracted by id from the message just transferred, so the id must belong to
        // the group at idx.
        return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    /// <summary>
    /// Every writable property takes this path: it stores the value in the write message, then
    /// sends it or defers it.
    /// </summary>
    private void __SetValueUInt(int idx, String id, uint value)
    {
        // Storing comes first because a deferred transfer takes this value from the write message
        // when Flush runs, which makes the message the only record of the pending write.
        m_msgs_tx[idx].set_DataAsUInt(id, value);
        __TransferDataTx(idx);
    }

    //
    // Method: Flush
    //
    // Flush transfers all pending values (values that have not yet been
    // transfered to the device).
    // The method has no effect if *AutoFlush* is *true*.
    //
    public void Flush()
    {
        // Walks indices from 0 upward, so pending groups go out in index order, not in the order
        // the setters ran. For example, writes to index 20 and then index 2 are sent as 2 and then
        // 20.
        for (int i = 0; i < m_tx_flush_needed.Length; i++)
        {
            if (m_tx_flush_needed[i] == true)
            {
                // If this transfer throws, the flag below is not cleared and later indices are not
                // visited, so those writes stay pending for the next Flush.
                m_dorlenex_master.TransferData(m_msgs_tx[i]);
                // The flag is cleared only after the transfer returns.
                m_tx_flush_needed[i] = false;
            }
        }
    }

    //
    // Property: AutoFlush
    //
    // Set *AutoFlush* to *true* to automatically transfer *write* values to 
    // the device or *false* to delay the transfer until *Flush* is invoked.
    //
    //
    // The getter always returns the last value set.
    //
    public bool AutoFlush
    {
        get
        {
            return m_tx_auto_flush;
        }
        set
        {
            // The field is updated before flushing, so writes made from here on go out at once.
            m_tx_auto_flush = value;
            if (m_tx_auto_flush == true)
            {
                // Switching to true sends everything deferred, and setting true again finds
                // nothing pending. Switching to false sends nothing and only starts marking writes
                // as pending.
                Flush();
            }
        }
    }

} // class Adp5520
} // ns brabevex.Dorlenex.AnalogDevices
