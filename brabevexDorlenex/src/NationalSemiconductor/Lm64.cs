/*
 * Exposes one device at a single I2C address as typed properties, each backed by a named field
 * inside one of 44 value groups described by the "lm64.dorlenex" file. The constructor builds a
 * DorlenexMap and a DorlenexMaster, then __Init pairs every group slot with a transmit message and
 * a receive message. Every getter runs a bus transfer on its slot's receive message and then pulls
 * its field out by id. Every setter writes its field into the slot's transmit message, then either
 * transfers it at once or, while AutoFlush is off, marks the slot for a later Flush. The slot
 * number written into each property must match the index __Init gives the group that holds that
 * field.
 */
using System;
using brabevex.I2cApi.DotNet;


namespace brabevex.Dorlenex.NationalSemiconductor
{
    /// <summary>
    /// Register values are not cached between calls: each property read goes to the bus again. The
    /// state kept across calls is limited to the transmit buffers, the receive messages being
    /// refilled on every read, the AutoFlush flag and the pending-flush flags.
    /// </summary>
    public class Lm64
    {
        /// <summary>
        /// Must be filled in before DorlenexMaster is built from it (see constructor order).
        /// </summary>
        private DorlenexMap                 m_dorlenex_map;
        /// <summary>
        /// Carries out every bus transfer in this class; it is built from the board passed to the
        /// constructor and from m_dorlenex_map.
        /// </summary>
        private DorlenexMaster              m_dorlenex_master;
        /// <summary>
        /// Used both to pick this device's value groups in __Init and to address every message
        /// created there, so all slots target the same device.
        /// </summary>
        private I2cAddress             m_i2c_addr;
        /// <summary>
        /// One transmit message per slot, indexed 0 to 43 as assigned in __Init. Setters change
        /// these buffers, which start from SetDefaultData and are never refreshed by reads, since
        /// reads go to the separate receive messages.
        /// </summary>
        private DorlenexMasterMessageTx[]   m_msgs_tx;
        /// <summary>
        /// Declared with the base message type so that a slot can hold either a
        /// DorlenexMasterMessageRx or a transmit message; getters transfer and decode through this
        /// array.
        /// </summary>
        private DorlenexMasterMessage[]     m_msgs_rx;
        /// <summary>
        /// When true, each setter transfers its slot immediately; when false, setters only raise
        /// the matching flag in m_tx_flush_needed.
        /// </summary>
        private bool                   m_tx_auto_flush;
        /// <summary>
        /// Pending flag per slot, raised by __TransferDataTx while AutoFlush is off and cleared by
        /// Flush after that slot's transfer returns. A slot written several times while pending is
        /// still sent only once, carrying its latest buffer.
        /// </summary>
        private bool[]                 m_tx_flush_needed;


        /// <summary>
        /// Order matters: the directory and the file must be registered in the map before DorlenexMaster
        /// is built, and m_i2c_addr must be assigned before __Init, which looks up value groups by
        /// it. AutoFlush starts on, so setters write immediately.
        /// </summary>
        public Lm64(Board board, I2cAddress i2c_addr, string dorlenex_directory)  // constructor
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm64.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // __Init can throw when the loaded description lacks an expected group id; the
            // exception then leaves the constructor and no instance is returned.
            __Init();
        }

        /// <summary>
        /// Raw values of the field behind TachometerMode. The getter casts without checking, so a
        /// device value with no member here still comes back as an unnamed enum value.
        /// </summary>
        public enum TYPIDPWMANDRPMREGISTER0 : byte
        {
            TraditionalTachInputMonitorFalseReadingsWhenUnderMinimumDetectableRPM = 0,
            TraditionalTachInputMonitorFFFFReadingWhenUnderMinimumDetectableRPM = 1,
            MostAccurateReadingsFFFFReadingWhenUnderMinimumDetectableRPM = 2,
            LeastEffortOnProgrammedPWMOfFanFFFFReadingWhenUnderMinimumDetectableRPM = 3
        }

        public enum TYPIDPWMANDRPMREGISTER1 : byte
        {
            TheMasterPWMClockIs360KHz = 0,
            TheMasterPWMClockIs14KHz = 1
        }

        public enum TYPIDPWMANDRPMREGISTER2 : byte
        {
            ThePWMOutputPinWillBe0VForFanOFFAndOpenForFanON = 0,
            ThePWMOutputPinWillBeOpenForFanOFFAnd0VForFanON = 1
        }

        public enum TYPIDPWMANDRPMREGISTER3 : byte
        {
            PWMValueLookupTableReadOnly = 0,
            PWMValueLookupTableReadWriteEnabled = 1
        }

        /// <summary>
        /// Slot 0 carries four fields: this one, PWMClockSelect, PWMOutputPolarity and PWMProgram.
        /// Each access to any of them is a separate transfer of the whole slot.
        /// </summary>
        public Lm64.TYPIDPWMANDRPMREGISTER0 TachometerMode
        {
            get { return (Lm64.TYPIDPWMANDRPMREGISTER0)__GetValueUInt(0, "value__Tachometer_Mode"); }
            // A write sends the whole slot-0 transmit message, so the other three fields go out
            // with whatever that buffer holds from SetDefaultData or earlier setters, not with
            // values seen through the getters.
            set { __SetValueUInt(0, "value__Tachometer_Mode", (UInt32)value); }
        }

        public Lm64.TYPIDPWMANDRPMREGISTER1 PWMClockSelect
        {
            get { return (Lm64.TYPIDPWMANDRPMREGISTER1)__GetValueUInt(0, "value__PWM_Clock_Select"); }
            set { __SetValueUInt(0, "value__PWM_Clock_Select", (UInt32)value); }
        }

        public Lm64.TYPIDPWMANDRPMREGISTER2 PWMOutputPolarity
        {
            get { return (Lm64.TYPIDPWMANDRPMREGISTER2)__GetValueUInt(0, "value__PWM_Output_Polarity"); }
            set { __SetValueUInt(0, "value__PWM_Output_Polarity", (UInt32)value); }
        }

        public Lm64.TYPIDPWMANDRPMREGISTER3 PWMProgram
        {
            get { return (Lm64.TYPIDPWMANDRPMREGISTER3)__GetValueUInt(0, "value__PWM_Program"); }
            set { __SetValueUInt(0, "value__PWM_Program", (UInt32)value); }
        }

        public enum TYPIDFANSPINUPCONFIRATIONREGISTER0 : byte
        {
            SpinUpCycleBypassed = 0,
            Value_005S = 1,
            Value_01S = 2,
            Value_02S = 3,
            Value_04S = 4,
            Value_08S = 5,
            Value_16S = 6,
            Value_32S = 7
        }

        public enum TYPIDFANSPINUPCONFIRATIONREGISTER1 : byte
        {
            SpinUpCycleBypassed = 0,
            Value_50 = 1,
            Value_7581DependsOnPWMFrequency = 2,
            Value_100 = 3
        }

        public enum TYPIDFANSPINUPCONFIRATIONREGISTER2 : byte
        {
            TheFanSpinUpUsesTheDutyCycleAndSpinUpTime = 0,
            TheLM64SetsThePWMOutputTo100UntilTheSpinUpTimesOut = 1
        }

        /// <summary>
        /// Slot 1 carries three fields. As with slot 0, writing any one of them also sends the
        /// other two from the transmit buffer.
        /// </summary>
        public Lm64.TYPIDFANSPINUPCONFIRATIONREGISTER0 PWMSpinUpTime
        {
            get { return (Lm64.TYPIDFANSPINUPCONFIRATIONREGISTER0)__GetValueUInt(1, "value__PWM_Spin_Up_Time"); }
            set { __SetValueUInt(1, "value__PWM_Spin_Up_Time", (UInt32)value); }
        }

        public Lm64.TYPIDFANSPINUPCONFIRATIONREGISTER1 PWMSpinUpDutyCycle
        {
            get { return (Lm64.TYPIDFANSPINUPCONFIRATIONREGISTER1)__GetValueUInt(1, "value__PWM_Spin_Up_Duty_Cycle"); }
            set { __SetValueUInt(1, "value__PWM_Spin_Up_Duty_Cycle", (UInt32)value); }
        }

        public Lm64.TYPIDFANSPINUPCONFIRATIONREGISTER2 FastTachometerSpinUp
        {
            get { return (Lm64.TYPIDFANSPINUPCONFIRATIONREGISTER2)__GetValueUInt(1, "value__Fast_Tachometer_Spin_Up"); }
            set { __SetValueUInt(1, "value__Fast_Tachometer_Spin_Up", (UInt32)value); }
        }

        /// <summary>
        /// No member has the value 1. If the field reads 1, the getter returns
        /// (TYPIDFANPWMFREQUENCY0)1, and ToString prints that value as the number 1 rather than a
        /// name.
        /// </summary>
        public enum TYPIDFANPWMFREQUENCY0 : byte
        {
            PWMFrequ36014KHz180000700 = 0,
            PWMFrequ36014KHz90000350 = 2,
            PWMFrequ36014KHz60000233 = 3,
            PWMFrequ36014KHz45000175 = 4,
            PWMFrequ36014KHz36000140 = 5,
            PWMFrequ36014KHz30000117 = 6,
            PWMFrequ36014KHz25710100 = 7,
            PWMFrequ36014KHz22500088 = 8,
            PWMFrequ36014KHz20000078 = 9,
            PWMFrequ36014KHz18000070 = 10,
            PWMFrequ36014KHz16360064 = 11,
            PWMFrequ36014KHz15000058 = 12,
            PWMFrequ36014KHz13850054 = 13,
            PWMFrequ36014KHz12860050 = 14,
            PWMFrequ36014KHz12000047 = 15,
            PWMFrequ36014KHz11250044 = 16,
            PWMFrequ36014KHz10590041 = 17,
            PWMFrequ36014KHz10000039 = 18,
            PWMFrequ36014KHz9470037 = 19,
            PWMFrequ36014KHz9000035 = 20,
            PWMFrequ36014KHz8570033 = 21,
            PWMFrequ36014KHz8180032 = 22,
            PWMFrequ36014KHz7830030 = 23,
            PWMFrequ36014KHz7500029 = 24,
            PWMFrequ36014KHz7200028 = 25,
            PWMFrequ36014KHz6920027 = 26,
            PWMFrequ36014KHz6670026 = 27,
            PWMFrequ36014KHz6430025 = 28,
            PWMFrequ36014KHz6210024 = 29,
            PWMFrequ36014KHz6000023 = 30,
            PWMFrequ36014KHz5810023 = 31
        }

        /// <summary>
        /// Slot 2 holds only this field, so writing it affects nothing else in the transmit
        /// buffers.
        /// </summary>
        public Lm64.TYPIDFANPWMFREQUENCY0 PWMFrequency
        {
            get { return (Lm64.TYPIDFANPWMFREQUENCY0)__GetValueUInt(2, "value__PWM_frequency"); }
            set { __SetValueUInt(2, "value__PWM_frequency", (UInt32)value); }
        }

        /// <summary>
        /// The getter narrows the UInt32 field to Byte. In C#'s default unchecked context only the
        /// low 8 bits survive, so a field value of 0x1FF would read as 0xFF.
        /// </summary>
        public Byte PWMValue
        {
            get { return (Byte)__GetValueUInt(3, "value__PWM_Value"); }
            set { __SetValueUInt(3, "value__PWM_Value", value); }
        }

        /// <summary>
        /// The lookup-table entries fill slots 4 to 19, each value in its own slot. Entry n keeps
        /// its temperature in slot 2n+2 and its PWM value in slot 2n+3; for example, entry 5 uses
        /// slots 12 and 13. Writing one entry therefore never resends another entry's buffer.
        /// </summary>
        public Byte LookupTableTemperatureEntry1
        {
            get { return (Byte)__GetValueUInt(4, "value__Lookup_Table_Temperature_Entry_1"); }
            set { __SetValueUInt(4, "value__Lookup_Table_Temperature_Entry_1", value); }
        }

        public Byte LookupTablePWMEntry1
        {
            get { return (Byte)__GetValueUInt(5, "value__Lookup_Table_PWM_entry_1"); }
            set { __SetValueUInt(5, "value__Lookup_Table_PWM_entry_1", value); }
        }

        public Byte LookupTableTemperatureEntry2
        {
            get { return (Byte)__GetValueUInt(6, "value__Lookup_Table_Temperature_Entry_2"); }
            set { __SetValueUInt(6, "value__Lookup_Table_Temperature_Entry_2", value); }
        }

        public Byte LookupTablePWMEntry2
        {
            get { return (Byte)__GetValueUInt(7, "value__Lookup_Table_PWM_entry_2"); }
            set { __SetValueUInt(7, "value__Lookup_Table_PWM_entry_2", value); }
        }

        public Byte LookupTableTemperatureEntry3
        {
            get { return (Byte)__GetValueUInt(8, "value__Lookup_Table_Temperature_Entry_3"); }
            set { __SetValueUInt(8, "value__Lookup_Table_Temperature_Entry_3", value); }
        }

        public Byte LookupTablePWMEntry3
        {
            get { return (Byte)__GetValueUInt(9, "value__Lookup_Table_PWM_entry_3"); }
            set { __SetValueUInt(9, "value__Lookup_Table_PWM_entry_3", value); }
        }

        public Byte LookupTableTemperatureEntry4
        {
            get { return (Byte)__GetValueUInt(10, "value__Lookup_Table_Temperature_Entry_4"); }
            set { __SetValueUInt(10, "value__Lookup_Table_Temperature_Entry_4", value); }
        }

        public Byte LookupTablePWMEntry4
        {
            get { return (Byte)__GetValueUInt(11, "value__Lookup_Table_PWM_entry_4"); }
            set { __SetValueUInt(11, "value__Lookup_Table_PWM_entry_4", value); }
        }

        public Byte LookupTableTemperatureEntry5
        {
            get { return (Byte)__GetValueUInt(12, "value__Lookup_Table_Temperature_Entry_5"); }
            set { __SetValueUInt(12, "value__Lookup_Table_Temperature_Entry_5", value); }
        }

        public Byte LookupTablePWMEntry5
        {
            get { return (Byte)__GetValueUInt(13, "value__Lookup_Table_PWM_entry_5"); }
            set { __SetValueUInt(13, "value__Lookup_Table_PWM_entry_5", value); }
        }

        public Byte LookupTableTemperatureEntry6
        {
            get { return (Byte)__GetValueUInt(14, "value__Lookup_Table_Temperature_Entry_6"); }
            set { __SetValueUInt(14, "value__Lookup_Table_Temperature_Entry_6", value); }
        }

        public Byte LookupTablePWMEntry6
        {
            get { return (Byte)__GetValueUInt(15, "value__Lookup_Table_PWM_entry_6"); }
            set { __SetValueUInt(15, "value__Lookup_Table_PWM_entry_6", value); }
        }

        public Byte LookupTableTemperatureEntry7
        {
            get { return (Byte)__GetValueUInt(16, "value__Lookup_Table_Temperature_Entry_7"); }
            set { __SetValueUInt(16, "value__Lookup_Table_Temperature_Entry_7", value); }
        }

        public Byte LookupTablePWMEntry7
        {
            get { return (Byte)__GetValueUInt(17, "value__Lookup_Table_PWM_entry_7"); }
            set { __SetValueUInt(17, "value__Lookup_Table_PWM_entry_7", value); }
        }

        public Byte LookupTableTemperatureEntry8
        {
            get { return (Byte)__GetValueUInt(18, "value__Lookup_Table_Temperature_Entry_8"); }
            set { __SetValueUInt(18, "value__Lookup_Table_Temperature_Entry_8", value); }
        }

        public Byte LookupTablePWMEntry8
        {
            get { return (Byte)__GetValueUInt(19, "value__Lookup_Table_PWM_entry_8"); }
            set { __SetValueUInt(19, "value__Lookup_Table_PWM_entry_8", value); }
        }

        /// <summary>
        /// Slot 20, the last slot of the lookup-table block; it is read and written on its own like
        /// each entry.
        /// </summary>
        public Byte LookupTableHysteresis
        {
            get { return (Byte)__GetValueUInt(20, "value__Lookup_Table_Hysteresis"); }
            set { __SetValueUInt(20, "value__Lookup_Table_Hysteresis", value); }
        }

        public enum TYPIDCONFIGURATIONREGISTER0 : byte
        {
            ALERTIfAnyRemoteDiodeConversionResultAboveBelowTheRemoteHighLowSetPoint = 0,
            ALERTIfOnlyThreeRemoteDiodeConversionsAreAboveBelowTheRemoteHighLowSetPoint = 1
        }

        public enum TYPIDCONFIGURATIONREGISTER1 : byte
        {
            LM64SPWMOutputContinuesToOutputTheCurrentFanControlSignalWhileInSTANDBY = 0,
            PWMOutputIsDisabledAsDefinedByThePWMPolarityBitWhileInSTANDBY = 1
        }

        public enum TYPIDCONFIGURATIONREGISTER2 : byte
        {
            LM64IsInOperationalMode = 0,
            LM64EntersALowPowerStandbyMode = 1
        }

        public enum TYPIDCONFIGURATIONREGISTER3 : byte
        {
            ALERTInterruptsAreEnabled = 0,
            ALERTInterruptsMaskedALERTPinHighImpedanceState = 1
        }

        /// <summary>
        /// Slot 21 carries four configuration fields. Slot 22 carries the same four under Mirrow
        /// ids with the same enum types. The two slots have separate messages, so writing through
        /// one set of properties does not update the other set's transmit buffer or pending flag.
        /// </summary>
        public Lm64.TYPIDCONFIGURATIONREGISTER0 ConfigRegisterRDTSFaultQueue
        {
            get { return (Lm64.TYPIDCONFIGURATIONREGISTER0)__GetValueUInt(21, "value__Config_Register__RDTS_Fault_Queue"); }
            // Writing one of the four fields resends the other three from the slot-21 transmit
            // buffer, as described for slot 0.
            set { __SetValueUInt(21, "value__Config_Register__RDTS_Fault_Queue", (UInt32)value); }
        }

        public Lm64.TYPIDCONFIGURATIONREGISTER1 ConfigRegisterPWMDisableInSTANDBY
        {
            get { return (Lm64.TYPIDCONFIGURATIONREGISTER1)__GetValueUInt(21, "value__Config_Register__PWM_Disable_in_STANDBY"); }
            set { __SetValueUInt(21, "value__Config_Register__PWM_Disable_in_STANDBY", (UInt32)value); }
        }

        public Lm64.TYPIDCONFIGURATIONREGISTER2 ConfigRegisterSTANDBY
        {
            get { return (Lm64.TYPIDCONFIGURATIONREGISTER2)__GetValueUInt(21, "value__Config_Register__STANDBY"); }
            set { __SetValueUInt(21, "value__Config_Register__STANDBY", (UInt32)value); }
        }

        public Lm64.TYPIDCONFIGURATIONREGISTER3 ConfigRegisterALERTMask
        {
            get { return (Lm64.TYPIDCONFIGURATIONREGISTER3)__GetValueUInt(21, "value__Config_Register__ALERT_Mask"); }
            set { __SetValueUInt(21, "value__Config_Register__ALERT_Mask", (UInt32)value); }
        }

        /// <summary>
        /// Reads slot 22 independently of slot 21; nothing in this class compares the two or keeps
        /// them in step.
        /// </summary>
        public Lm64.TYPIDCONFIGURATIONREGISTER0 ConfigRegisterMirrowRDTSFaultQueue
        {
            get { return (Lm64.TYPIDCONFIGURATIONREGISTER0)__GetValueUInt(22, "value__Config_Register__Mirrow___RDTS_Fault_Queue"); }
            set { __SetValueUInt(22, "value__Config_Register__Mirrow___RDTS_Fault_Queue", (UInt32)value); }
        }

        public Lm64.TYPIDCONFIGURATIONREGISTER1 ConfigRegisterMirrowPWMDisableInSTANDBY
        {
            get { return (Lm64.TYPIDCONFIGURATIONREGISTER1)__GetValueUInt(22, "value__Config_Register__Mirrow___PWM_Disable_in_STANDBY"); }
            set { __SetValueUInt(22, "value__Config_Register__Mirrow___PWM_Disable_in_STANDBY", (UInt32)value); }
        }

        public Lm64.TYPIDCONFIGURATIONREGISTER2 ConfigRegisterMirrowSTANDBY
        {
            get { return (Lm64.TYPIDCONFIGURATIONREGISTER2)__GetValueUInt(22, "value__Config_Register__Mirrow___STANDBY"); }
            set { __SetValueUInt(22, "value__Config_Register__Mirrow___STANDBY", (UInt32)value); }
        }

        public Lm64.TYPIDCONFIGURATIONREGISTER3 ConfigRegisterMirrowALERTMask
        {
            get { return (Lm64.TYPIDCONFIGURATIONREGISTER3)__GetValueUInt(22, "value__Config_Register__Mirrow___ALERT_Mask"); }
            set { __SetValueUInt(22, "value__Config_Register__Mirrow___ALERT_Mask", (UInt32)value); }
        }

        /// <summary>
        /// Shares slot 23 with TachometerCount. Reading both costs two transfers, so the pair can
        /// reflect different moments of the device.
        /// </summary>
        public Byte TachometerEdgeCount
        {
            get { return (Byte)__GetValueUInt(23, "value__Tachometer_Edge_Count"); }
        }

        /// <summary>
        /// Narrowed to UInt16 after the unsigned read; any bits above the low 16 are dropped in the
        /// default unchecked context.
        /// </summary>
        public UInt16 TachometerCount
        {
            get { return (UInt16)__GetValueUInt(23, "value__Tachometer_Count"); }
        }

        /// <summary>
        /// Read-only, slot 24; this class offers no setter for the limit.
        /// </summary>
        public UInt16 TachometerLimit
        {
            get { return (UInt16)__GetValueUInt(24, "value__Tachometer_Limit"); }
        }

        /// <summary>
        /// Read through the unsigned path and narrowed to Byte, so it never comes back negative,
        /// unlike LocalHighSetpoint, which uses the signed path.
        /// </summary>
        public Byte LocalTemperatur
        {
            get { return (Byte)__GetValueUInt(25, "value__Local_Temperatur"); }
        }

        /// <summary>
        /// Signed field: the int from __GetValueInt is cast to SByte, which keeps values from -128
        /// to 127 intact, so -5 reads as -5. The setter widens the SByte to int implicitly.
        /// </summary>
        public SByte LocalHighSetpoint
        {
            get { return (SByte)__GetValueInt(26, "value__Local_High_Setpoint"); }
            set { __SetValueInt(26, "value__Local_High_Setpoint", value); }
        }

        /// <summary>
        /// Write-only on slot 27, which is separate from slot 26, so setting it leaves
        /// LocalHighSetpoint's transmit buffer and pending flag untouched.
        /// </summary>
        public SByte LocalHighSetpointMirrow
        {
            set { __SetValueInt(27, "value__Local_High_Setpoint__Mirrow_", value); }
        }

        /// <summary>
        /// Scales the signed raw field by 1/8: a raw value of 200 gives 25.0, and -12 gives -1.5.
        /// Read-only.
        /// </summary>
        public double RemoteDiodeTemperatureReading
        {
            get { return __GetValueInt(28, "value__Remote_Diode_Temperature_Reading") / 8.0; }
        }

        public double RemoteTemperatureOFFSET
        {
            get { return __GetValueInt(29, "value__Remote_Temperature_OFFSET") / 8.0; }
            // Multiplies by 8 and casts to Int32, which truncates toward zero. For example, 2.3
            // becomes 18.4 and then 18, which reads back as 2.25; -0.1 becomes -0.8 and then 0.
            set { __SetValueInt(29, "value__Remote_Temperature_OFFSET", (Int32)(value * 8)); }
        }

        /// <summary>
        /// Read-only view of slot 30 with the same 1/8 scaling; writes to slot 30 go through
        /// RemoteHIGHSetpoint__1, which scales the other way.
        /// </summary>
        public double RemoteHIGHSetpoint
        {
            get { return __GetValueInt(30, "value__Remote_HIGH_Setpoint") / 8.0; }
        }

        /// <summary>
        /// Write-only counterpart on slot 30; setting 70.125 multiplies to 561 exactly and sends
        /// 561.
        /// </summary>
        public double RemoteHIGHSetpoint__1
        {
            set { __SetValueInt(30, "value__Remote_HIGH_Setpoint_", (Int32)(value * 8)); }
        }

        /// <summary>
        /// Read-only view of slot 31 with the 1/8 scaling; RemoteLOWSetpoint__1 is the matching
        /// writer.
        /// </summary>
        public double RemoteLOWSetpoint
        {
            get { return __GetValueInt(31, "value__Remote_LOW_Setpoint") / 8.0; }
        }

        /// <summary>
        /// Write-only counterpart on slot 31; setting -10.5 sends -84, and a value such as -10.51
        /// truncates to -84 as well.
        /// </summary>
        public double RemoteLOWSetpoint__1
        {
            set { __SetValueInt(31, "value__Remote_LOW_Setpoint_", (Int32)(value * 8)); }
        }

        /// <summary>
        /// Signed whole-number field in slot 32 with no 1/8 scaling, unlike the remote setpoints
        /// above; a raw -20 reads as -20.
        /// </summary>
        public SByte RemoteDiodeTCRITLimit
        {
            get { return (SByte)__GetValueInt(32, "value__Remote_Diode_T_CRIT_Limit"); }
            set { __SetValueInt(32, "value__Remote_Diode_T_CRIT_Limit", value); }
        }

        /// <summary>
        /// Slot 33, same signed handling as RemoteDiodeTCRITLimit.
        /// </summary>
        public SByte RemoteDiodeTCRITHysteresis
        {
            get { return (SByte)__GetValueInt(33, "value__Remote_Diode_T_CRIT_Hysteresis"); }
            set { __SetValueInt(33, "value__Remote_Diode_T_CRIT_Hysteresis", value); }
        }

        public enum TYPIDREMOTEDIODETEMPPERATUREFILTER0 : byte
        {
            ALERTPinFunctionsAsAndInterruptOrARAMode = 0,
            ALERTTachPinBehavesAsAComparator = 1
        }

        /// <summary>
        /// No member has the value 2, because FilterLevel2 is 3. A raw 2 read from the device comes
        /// back as an unnamed value.
        /// </summary>
        public enum TYPIDREMOTEDIODETEMPPERATUREFILTER1 : byte
        {
            FilterDisabled = 0,
            FilterLevel1 = 1,
            FilterLevel2 = 3
        }

        /// <summary>
        /// Slot 34 carries this field and RemoteDiodeTemperatureFilter. Writing either one resends
        /// the other from the transmit buffer.
        /// </summary>
        public Lm64.TYPIDREMOTEDIODETEMPPERATUREFILTER0 ComparatorMode
        {
            get { return (Lm64.TYPIDREMOTEDIODETEMPPERATUREFILTER0)__GetValueUInt(34, "value__Comparator_Mode"); }
            set { __SetValueUInt(34, "value__Comparator_Mode", (UInt32)value); }
        }

        public Lm64.TYPIDREMOTEDIODETEMPPERATUREFILTER1 RemoteDiodeTemperatureFilter
        {
            get { return (Lm64.TYPIDREMOTEDIODETEMPPERATUREFILTER1)__GetValueUInt(34, "value__Remote_Diode_Temperature_Filter"); }
            set { __SetValueUInt(34, "value__Remote_Diode_Temperature_Filter", (UInt32)value); }
        }

        public enum TYPIDALERTSTATUS0 : byte
        {
            TachometerCountIsLowerThanOrEqualToTheTachometerLimit = 0,
            TachometerCountIsHigherThanTheTachometerLimit = 1
        }

        public enum TYPIDALERTSTATUS1 : byte
        {
            TemperatureOfTheRemoteDiodeIsAtOrBelowTheTCRITLimit = 0,
            TemperatureOfTheRemoteDiodeIsAboveTheTCRITLimit = 1
        }

        public enum TYPIDALERTSTATUS2 : byte
        {
            RemoteDiodeAppearsToBeCorrectlyConnected = 0,
            RemoteDiodeMayBeDisconnectedOrShorted = 1
        }

        public enum TYPIDALERTSTATUS3 : byte
        {
            TemperatureOfTheRemoteDiodeIsAtOrAboveTheRemoteLowSetpoint = 0,
            TemperatureOfTheRemoteDiodeIsBelowTheRemoteLowSetpoint = 1
        }

        public enum TYPIDALERTSTATUS4 : byte
        {
            TemperatureOfTheRemoteDiodeIsAtOrBelowTheRemoteHighSetpoint = 0,
            TemperatureOfTheRemoteDiodeIsAboveTheRemoteHighSetpoint = 1
        }

        public enum TYPIDALERTSTATUS5 : byte
        {
            InternalTemperatureOfTheLM64IsAtOrBelowTheLocalHighSetpoint = 0,
            InternalTemperatureOfTheLM64IsAboveTheLocalHighSetpoint = 1
        }

        public enum TYPIDALERTSTATUS6 : byte
        {
            ADCIsNotConverting = 0,
            ADCIsPerformingAConversion = 1
        }

        /// <summary>
        /// Slot 35 carries seven read-only status fields. Each getter re-reads the slot, so
        /// checking several alarms in a row takes several transfers and can mix states from
        /// different moments.
        /// </summary>
        public Lm64.TYPIDALERTSTATUS0 TachAlarm
        {
            get { return (Lm64.TYPIDALERTSTATUS0)__GetValueUInt(35, "value__Tach_Alarm"); }
        }

        public Lm64.TYPIDALERTSTATUS1 RemoteTCRITAlarm
        {
            get { return (Lm64.TYPIDALERTSTATUS1)__GetValueUInt(35, "value__Remote_T_CRIT_Alarm"); }
        }

        public Lm64.TYPIDALERTSTATUS2 RemoteDiodeFaultAlarm
        {
            get { return (Lm64.TYPIDALERTSTATUS2)__GetValueUInt(35, "value__Remote_Diode_Fault_Alarm"); }
        }

        public Lm64.TYPIDALERTSTATUS3 RemoteLowAlarm
        {
            get { return (Lm64.TYPIDALERTSTATUS3)__GetValueUInt(35, "value__Remote_Low_Alarm"); }
        }

        public Lm64.TYPIDALERTSTATUS4 RemoteHighAlarm
        {
            get { return (Lm64.TYPIDALERTSTATUS4)__GetValueUInt(35, "value__Remote_High_Alarm"); }
        }

        public Lm64.TYPIDALERTSTATUS5 LocalHighAlarm
        {
            get { return (Lm64.TYPIDALERTSTATUS5)__GetValueUInt(35, "value__Local_High_Alarm"); }
        }

        public Lm64.TYPIDALERTSTATUS6 Busy
        {
            get { return (Lm64.TYPIDALERTSTATUS6)__GetValueUInt(35, "value__Busy"); }
        }

        public enum TYPIDALERTMASK0 : byte
        {
            ALERTGeneratedByThisFlag = 0,
            ALERTNotGenerateByThisFlag = 1
        }

        public enum TYPIDALERTMASK1 : byte
        {
            ALERTGeneratedByThisFlag = 0,
            ALERTNotGenerateByThisFlag = 1
        }

        public enum TYPIDALERTMASK2 : byte
        {
            ALERTGeneratedByThisFlag = 0,
            ALERTNotGenerateByThisFlag = 1
        }

        public enum TYPIDALERTMASK3 : byte
        {
            ALERTGeneratedByThisFlag = 0,
            ALERTNotGenerateByThisFlag = 1
        }

        public enum TYPIDALERTMASK4 : byte
        {
            ALERTGeneratedByThisFlag = 0,
            ALERTNotGenerateByThisFlag = 1
        }

        /// <summary>
        /// Slot 36 carries five mask fields. Writing any one of them sends the other four from the
        /// slot-36 transmit buffer, not from the values the getters last returned.
        /// </summary>
        public Lm64.TYPIDALERTMASK0 TachAlarmMask
        {
            get { return (Lm64.TYPIDALERTMASK0)__GetValueUInt(36, "value__Tach_Alarm_Mask"); }
            set { __SetValueUInt(36, "value__Tach_Alarm_Mask", (UInt32)value); }
        }

        public Lm64.TYPIDALERTMASK1 RemoteTCRITAlarmMask
        {
            get { return (Lm64.TYPIDALERTMASK1)__GetValueUInt(36, "value__Remote_T_CRIT_Alarm_Mask"); }
            set { __SetValueUInt(36, "value__Remote_T_CRIT_Alarm_Mask", (UInt32)value); }
        }

        public Lm64.TYPIDALERTMASK2 RemoteLowAlarmMask
        {
            get { return (Lm64.TYPIDALERTMASK2)__GetValueUInt(36, "value__Remote_Low_Alarm_Mask"); }
            set { __SetValueUInt(36, "value__Remote_Low_Alarm_Mask", (UInt32)value); }
        }

        public Lm64.TYPIDALERTMASK3 RemoteHighAlarmMask
        {
            get { return (Lm64.TYPIDALERTMASK3)__GetValueUInt(36, "value__Remote_High_Alarm_Mask"); }
            set { __SetValueUInt(36, "value__Remote_High_Alarm_Mask", (UInt32)value); }
        }

        public Lm64.TYPIDALERTMASK4 LocalHighAlarmMask
        {
            get { return (Lm64.TYPIDALERTMASK4)__GetValueUInt(36, "value__Local_High_Alarm_Mask"); }
            set { __SetValueUInt(36, "value__Local_High_Alarm_Mask", (UInt32)value); }
        }

        public enum TYPIDCONVERSIONRATEREGISTER0 : byte
        {
            Value_0_0625 = 0,
            Value_0_125 = 1,
            Value_0_25 = 2,
            Value_0_5 = 3,
            Value_1 = 4,
            Value_2 = 5,
            Value_4 = 6,
            Value_8 = 7,
            Value_16 = 8,
            Value_32 = 9
        }

        /// <summary>
        /// Slot 37, with the same enum type as ConversionRateRegister__1 on slot 38; the two slots
        /// are transferred independently.
        /// </summary>
        public Lm64.TYPIDCONVERSIONRATEREGISTER0 ConversionRateRegister
        {
            get { return (Lm64.TYPIDCONVERSIONRATEREGISTER0)__GetValueUInt(37, "value__Conversion_Rate_Register"); }
            set { __SetValueUInt(37, "value__Conversion_Rate_Register", (UInt32)value); }
        }

        /// <summary>
        /// Slot 38 has its own messages, so writing here does not change what
        /// ConversionRateRegister sends or reads.
        /// </summary>
        public Lm64.TYPIDCONVERSIONRATEREGISTER0 ConversionRateRegister__1
        {
            get { return (Lm64.TYPIDCONVERSIONRATEREGISTER0)__GetValueUInt(38, "value__Conversion_Rate_Register_"); }
            set { __SetValueUInt(38, "value__Conversion_Rate_Register_", (UInt32)value); }
        }

        /// <summary>
        /// Write-only on slot 39. With AutoFlush on, each assignment transfers, even when the same
        /// value is assigned again; with AutoFlush off, repeated assignments collapse into one
        /// transfer at Flush.
        /// </summary>
        public Byte OneShotRegister
        {
            set { __SetValueUInt(39, "value__One_Shot_Register", value); }
        }

        /// <summary>
        /// Read-only, slot 40; IDRegistersManufacturer reads slot 41 with a separate transfer.
        /// </summary>
        public Byte IDRegisters
        {
            get { return (Byte)__GetValueUInt(40, "value__ID_Registers"); }
        }

        public Byte IDRegistersManufacturer
        {
            get { return (Byte)__GetValueUInt(41, "value__ID_Registers__Manufacturer_"); }
        }

        /// <summary>
        /// GPI1 to GPI5 share slot 42, and each getter transfers the slot on its own, so reading
        /// all five takes five transfers.
        /// </summary>
        public Byte GPI1
        {
            get { return (Byte)__GetValueUInt(42, "value__GPI_1"); }
        }

        public Byte GPI2
        {
            get { return (Byte)__GetValueUInt(42, "value__GPI_2"); }
        }

        public Byte GPI3
        {
            get { return (Byte)__GetValueUInt(42, "value__GPI_3"); }
        }

        public Byte GPI4
        {
            get { return (Byte)__GetValueUInt(42, "value__GPI_4"); }
        }

        public Byte GPI5
        {
            get { return (Byte)__GetValueUInt(42, "value__GPI_5"); }
        }

        /// <summary>
        /// GPO1 to GPO5 share slot 43. Setting one sends the other four from the transmit buffer,
        /// so their outputs follow SetDefaultData or earlier setters rather than the values read
        /// back.
        /// </summary>
        public Byte GPO1
        {
            get { return (Byte)__GetValueUInt(43, "value__GPO_1"); }
            set { __SetValueUInt(43, "value__GPO_1", value); }
        }

        public Byte GPO2
        {
            get { return (Byte)__GetValueUInt(43, "value__GPO_2"); }
            set { __SetValueUInt(43, "value__GPO_2", value); }
        }

        public Byte GPO3
        {
            get { return (Byte)__GetValueUInt(43, "value__GPO_3"); }
            set { __SetValueUInt(43, "value__GPO_3", value); }
        }

        public Byte GPO4
        {
            get { return (Byte)__GetValueUInt(43, "value__GPO_4"); }
            set { __SetValueUInt(43, "value__GPO_4", value); }
        }

        public Byte GPO5
        {
            get { return (Byte)__GetValueUInt(43, "value__GPO_5"); }
            set { __SetValueUInt(43, "value__GPO_5", value); }
        }

        // Initialization and data transfers

        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, Int32 idx, String id, bool process_call)
        {
            // The code treats -1 as "no group with this id" in the loaded description.
            int index = value_groups.FindIndexById(id);
            if (index == -1)
            {
                // Aborts __Init part way, leaving later slots null. Because this happens inside
                // the constructor, the instance is never handed to a caller.
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The transmit message is bound to this device's address and to the group found above.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
            if (process_call)
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
                return;
            }
            // A separate receive message for the same group, so reads refill this object and never
            // overwrite the transmit buffer that setters build on.
            m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);
            return;
        }

        /// <summary>
        /// Fills all 44 slots. The literal idx given with each id must equal the slot number the
        /// properties use. For groups holding several fields, only one id is looked up: slot 21 is
        /// found by its RDTS fault-queue id yet also serves the STANDBY and ALERT-mask fields
        /// through the same messages.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The length 44 must be one more than the highest idx used below, which is 43. Adding
            // a group means growing all three arrays together and adding its __InitMsgs call.
            m_msgs_tx = new DorlenexMasterMessageTx[44];
            m_msgs_rx = new DorlenexMasterMessage[44];
            // Flags start false, so nothing is pending until a setter runs while AutoFlush is off.
            m_tx_flush_needed = new bool[44];
            __InitMsgs(value_groups, 0, "value__Tachometer_Mode", false);
            __InitMsgs(value_groups, 1, "value__PWM_Spin_Up_Time", false);
            __InitMsgs(value_groups, 2, "value__PWM_frequency", false);
            __InitMsgs(value_groups, 3, "value__PWM_Value", false);
            __InitMsgs(value_groups, 4, "value__Lookup_Table_Temperature_Entry_1", false);
            __InitMsgs(value_groups, 5, "value__Lookup_Table_PWM_entry_1", false);
            __InitMsgs(value_groups, 6, "value__Lookup_Table_Temperature_Entry_2", false);
            __InitMsgs(value_groups, 7, "value__Lookup_Table_PWM_entry_2", false);
            __InitMsgs(value_groups, 8, "value__Lookup_Table_Temperature_Entry_3", false);
            __InitMsgs(value_groups, 9, "value__Lookup_Table_PWM_entry_3", false);
            __InitMsgs(value_groups, 10, "value__Lookup_Table_Temperature_Entry_4", false);
            __InitMsgs(value_groups, 11, "value__Lookup_Table_PWM_entry_4", false);
            __InitMsgs(value_groups, 12, "value__Lookup_Table_Temperature_Entry_5", false);
            __InitMsgs(value_groups, 13, "value__Lookup_Table_PWM_entry_5", false);
            __InitMsgs(value_groups, 14, "value__Lookup_Table_Temperature_Entry_6", false);
            __InitMsgs(value_groups, 15, "value__Lookup_Table_PWM_entry_6", false);
            __InitMsgs(value_groups, 16, "value__Lookup_Table_Temperature_Entry_7", false);
            __InitMsgs(value_groups, 17, "value__Lookup_Table_PWM_entry_7", false);
            __InitMsgs(value_groups, 18, "value__Lookup_Table_Temperature_Entry_8", false);
            __InitMsgs(value_groups, 19, "value__Lookup_Table_PWM_entry_8", false);
            __InitMsgs(value_groups, 20, "value__Lookup_Table_Hysteresis", false);
            __InitMsgs(value_groups, 21, "value__Config_Register__RDTS_Fault_Queue", false);
            __InitMsgs(value_groups, 22, "value__Config_Register__Mirrow___RDTS_Fault_Queue", false);
            __InitMsgs(value_groups, 23, "value__Tachometer_Edge_Count", false);
            __InitMsgs(value_groups, 24, "value__Tachometer_Limit", false);
            __InitMsgs(value_groups, 25, "value__Local_Temperatur", false);
            __InitMsgs(value_groups, 26, "value__Local_High_Setpoint", false);
            __InitMsgs(value_groups, 27, "value__Local_High_Setpoint__Mirrow_", false);
            __InitMsgs(value_groups, 28, "value__Remote_Diode_Temperature_Reading", false);
            __InitMsgs(value_groups, 29, "value__Remote_Temperature_OFFSET", false);
            __InitMsgs(value_groups, 30, "value__Remote_HIGH_Setpoint", false);
            __InitMsgs(value_groups, 31, "value__Remote_LOW_Setpoint", false);
            __InitMsgs(value_groups, 32, "value__Remote_Diode_T_CRIT_Limit", false);
            __InitMsgs(value_groups, 33, "value__Remote_Diode_T_CRIT_Hysteresis", false);
            __InitMsgs(value_groups, 34, "value__Comparator_Mode", false);
            __InitMsgs(value_groups, 35, "value__Tach_Alarm", false);
            __InitMsgs(value_groups, 36, "value__Tach_Alarm_Mask", false);
            __InitMsgs(value_groups, 37, "value__Conversion_Rate_Register", false);
            __InitMsgs(value_groups, 38, "value__Conversion_Rate_Register_", false);
            __InitMsgs(value_groups, 39, "value__One_Shot_Register", false);
            __InitMsgs(value_groups, 40, "value__ID_Registers", false);
            __InitMsgs(value_groups, 41, "value__ID_Registers__Manufacturer_", false);
            __InitMsgs(value_groups, 42, "value__GPI_1", false);
            __InitMsgs(value_groups, 43, "value__GPO_1", false);
            // Loads each transmit buffer with its defaults without calling TransferData, so
            // nothing is written to the device during construction. These defaults are what a
            // later setter sends for the untouched fields of its slot. Every slot must be filled
            // by this point, or the loop would reach a null element.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        /// <summary>
        /// Shared tail of both setters: it either sends the slot now or records it as pending,
        /// depending on m_tx_auto_flush at the time of the write.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush != true)
            {
                m_tx_flush_needed[idx] = true;
                return;
            }
            // Sends the whole slot's transmit message, including every field that shares the slot,
            // not just the one that changed.
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            return;
        }

        /// <summary>
        /// Transfers the slot's receive message before decoding, so each value is fresh but each
        /// property read costs one bus transfer. Any exception from TransferData passes out through
        /// the getter.
        /// </summary>
        private UInt32 __GetValueUInt(Int32 idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Updates the transmit buffer before __TransferDataTx, so both immediate and deferred
        /// sends carry the new value. The receive message is not touched, so the next getter reads
        /// from the device rather than echoing this value.
        /// </summary>
        private void __SetValueUInt(int idx, String id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Signed counterpart of __GetValueUInt, used by the SByte fields and by the fields scaled
        /// by 1/8.
        /// </summary>
        private int __GetValueInt(int idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>
        /// Signed counterpart of __SetValueUInt; callers pass either a widened SByte or a value
        /// already multiplied by 8 and truncated.
        /// </summary>
        private void __SetValueInt(int idx, String id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends pending slots in ascending slot order. For example, after setting PWMValue (slot
        /// 3) and then TachometerMode (slot 0) with AutoFlush off, slot 0 is sent first. Each flag
        /// is cleared only after its transfer returns, so if one throws, that slot and all later
        /// pending slots stay flagged for the next Flush.
        /// </summary>
        public void Flush()
        {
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
        /// Turning it on flushes pending writes at once, so turning it off, setting several fields
        /// and turning it back on sends them as a batch. Turning it off only changes the flag;
        /// Flush can still be called directly at any time.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}
