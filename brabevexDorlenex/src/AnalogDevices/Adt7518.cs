/*
 * Exposes one device on an I2C address as typed .NET properties, backed by a register description
 * file that is located through DorlenexMap and accessed through DorlenexMaster. The constructor
 * builds 35 slots, each pairing a transmit message with a receive message for one value group, and
 * many properties share a slot. Every getter transfers that slot's receive message and then
 * extracts its own named field. Every setter writes its field into the slot's transmit message.
 * The message is then sent at once, or, when AutoFlush is off, the slot is marked pending until
 * Flush runs or AutoFlush is switched back on.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// One instance serves one address on one board; the slot numbers hard-coded in the properties
    /// must match the order used in __Init.
    /// </summary>
    public class Adt7518
    {
    #region ClassDefinitions

        /// <summary>
        /// Each status enum names the two states of a one-bit field, where 1 signals the condition;
        /// getters cast the raw field straight to these types.
        /// </summary>
        public enum IrqStatus1D0Type : byte
        {
            InternalTempTHIGH = 1,
            InternalTempTHIGH__1 = 0
        };

        public enum IrqStatus1D1Type : byte
        {
            InternalTempTLOW = 1,
            InternalTempTLOW__1 = 0
        };

        public enum IrqStatus1D2Type : byte
        {
            ExternalTempTHIGHAIN1VHIGHLOWExceeded = 1,
            ExternalTempTHIGHAIN1VHIGHLOWNotExceeded = 0
        };

        public enum IrqStatus1D3Type : byte
        {
            ExternalTempTLOW = 1,
            ExternalTempTLOW__1 = 0
        };

        public enum IrqStatus1D4Type : byte
        {
            ExternalTemperatureSensorFault = 1,
            ExternalTemperatureSensorOK = 0
        };

        public enum IrqStatus1D5Type : byte
        {
            AIN2VHIGHLOWExceeded = 1,
            AIN2VHIGHLOWNotExceeded = 0
        };

        public enum IrqStatus1D6Type : byte
        {
            AIN3VHIGHLOWExceeded = 1,
            AIN3VHIGHLOWNotExceeded = 0
        };

        public enum IrqStatus1D7Type : byte
        {
            AIN4VHIGHLOWExceeded = 1,
            AIN4VHIGHLOWNotExceeded = 0
        };

        /// <summary>
        /// The VDD status bit sits in a second status group (slot 1), separate from the eight bits
        /// read through slot 0.
        /// </summary>
        public enum IrqStatus2D4Type : byte
        {
            VDDVHIGHLOWExceeded = 1,
            VDDVHIGHLOWNotExceeded = 0
        };

        public enum ControlConfig1C0Type : byte
        {
            StartMonitoring = 1,
            StopMonitoring = 0
        };

        /// <summary>
        /// A two-bit field with four values; 1 and 3 are only named as undefined, and nothing stops
        /// a setter from writing them.
        /// </summary>
        public enum ControlConfig1C12Type : byte
        {
            Undefined = 3,
            Pins78ExternalTDM = 2,
            Undefined__1 = 1,
            Pins78AIN1AndAIN2 = 0
        };

        public enum ControlConfig1C3Type : byte
        {
            Pin9AIN3 = 1,
            Pin9LDAC = 0
        };

        public enum ControlConfig1C5Type : byte
        {
            DisableINTOutput = 1,
            EnableINTOutput = 0
        };

        public enum ControlConfig1C6Type : byte
        {
            INTPolarityActiveHigh = 1,
            INTPolarityActiveLow = 0
        };

        public enum ControlConfig1PdType : byte
        {
            Standby = 1,
            PowerUp = 0
        };

        /// <summary>
        /// Values above 5 have no name; a raw read outside 0 to 5 casts to an unnamed enum value
        /// rather than failing.
        /// </summary>
        public enum ControlConfig2C02Type : byte
        {
            VDD = 0,
            InternalTemperatureSensor = 1,
            ExternalTemperatureSensor = 2,
            AIN2 = 3,
            AIN3 = 4,
            AIN4 = 5
        };

        public enum ControlConfig2C4Type : byte
        {
            ConversionCycleRoundRobin = 0,
            ConversionCycleSingleChannel = 1
        };

        public enum ControlConfig2C5Type : byte
        {
            AveragingEnabled = 0,
            AveragingDisabled = 1
        };

        public enum ControlConfig2C6Type : byte
        {
            SMBusTimeoutDisabled = 0,
            SMBusTimeoutEnabled = 1
        };

        public enum ControlConfig2C7Type : byte
        {
            Unmodified = 0,
            SoftwareReset = 1
        };

        public enum ControlConfig3C0Type : byte
        {
            ADCClock14KHz = 0,
            ADCClock225KHzDAndDAnalogFiltersDisabled = 1
        };

        public enum ControlConfig3C3Type : byte
        {
            UpdatingOfDACOutputsControlledByLDACPin = 0,
            UpdatingOfDACOutputsControlledByDACLDACConfigRegisters = 1
        };

        public enum ControlConfig3C4Type : byte
        {
            ADCReferenceInternalVREF = 0,
            ADCReferenceVDD = 1
        };

        public enum ControlConfig3C5Type : byte
        {
            Default = 0,
            DACAOutputProportionalToInternalTemperature = 1
        };

        public enum ControlConfig3C6Type : byte
        {
            Default = 0,
            DACBOutputProportionalToExternalTemperature = 1
        };

        public enum DacConfigD0Type : byte
        {
            OutputRangeDACA0VREF = 0,
            OutputRangeDACA02VREF = 1
        };

        public enum DacConfigD1Type : byte
        {
            OutputRangeDACB0VREF = 0,
            OutputRangeDACB02VREF = 1
        };

        public enum DacConfigD2Type : byte
        {
            OutputRangeDACC0VREF = 0,
            OutputRangeDACC02VREF = 1
        };

        public enum DacConfigD3Type : byte
        {
            OutputRangeDACD0VREF = 0,
            OutputRangeDACD02VREF = 1
        };

        /// <summary>
        /// A two-bit selection of how writes to DAC registers and the LDAC signal trigger output
        /// updates.
        /// </summary>
        public enum DacConfigD45Type : byte
        {
            WritingAnyDACRegisterLDACUpdateOnlyThisOne = 0,
            WritingDACBOrDACDRegisterLDACUpdateABOrCD = 1,
            WritingDACDRegisterLDACUpdateAll = 2,
            LDACGeneratedFromLDACRegister = 3
        };

        public enum LdacConfigD0Type : byte
        {
            Default = 0,
            LDACCommandUpdatesDACAOutputOnly = 1
        };

        public enum LdacConfigD1Type : byte
        {
            Default = 0,
            LDACCommandUpdatesDACBOutputOnly = 1
        };

        public enum LdacConfigD2Type : byte
        {
            Default = 0,
            LDACCommandUpdatesDACCOutputOnly = 1
        };

        public enum LdacConfigD3Type : byte
        {
            Default = 0,
            LDACCommandUpdatesDACDOutputOnly = 1
        };

        public enum LdacConfigD4Type : byte
        {
            DACABExternalVREF = 0,
            DACABInternalVREF = 1
        };

        public enum LdacConfigD5Type : byte
        {
            DACCDExternalVREF = 0,
            DACCDInternalVREF = 1
        };

        /// <summary>
        /// Mask enums use the opposite sense to the status enums: 0 leaves the interrupt enabled
        /// and 1 disables it.
        /// </summary>
        public enum IrqMask1D0Type : byte
        {
            InternalTHIGHInterruptEnabled = 0,
            InternalTHIGHInterruptDisabled = 1
        };

        public enum IrqMask1D1Type : byte
        {
            InternalTLOWInterruptEnabled = 0,
            InternalTLOWInterruptDisabled = 1
        };

        public enum IrqMask1D2Type : byte
        {
            ExternalTHIGHAIN1InterruptEnabled = 0,
            ExternalTHIGHAIN1InterruptDisabled = 1
        };

        public enum IrqMask1D3Type : byte
        {
            ExternalTLOWInterruptEnabled = 0,
            ExternalTLOWInterruptDisabled = 1
        };

        public enum IrqMask1D4Type : byte
        {
            ExternalTemperatureFaultInterruptEnabled = 0,
            ExternalTemperatureFaultInterruptDisabled = 1
        };

        public enum IrqMask1D5Type : byte
        {
            AIN2InterruptEnabled = 0,
            AIN2InterruptDisabled = 1
        };

        public enum IrqMask1D6Type : byte
        {
            AIN3InterruptEnabled = 0,
            AIN3InterruptDisabled = 1
        };

        public enum IrqMask1D7Type : byte
        {
            AIN4InterruptEnabled = 0,
            AIN4InterruptDisabled = 1
        };

        public enum IrqMask2D4Type : byte
        {
            VDDInterruptsEnabled = 0,
            VDDInterruptsDisabled = 1
        };

        public enum SpiLockType : byte
        {
            SPIInterfaceSelectedLocked = 1,
            I2CInterface = 0
        };

    #endregion

    #region Members

        /// <summary>
        /// Holds the directory list and the file bound to the address; the master reads its
        /// register layout through it.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per slot, indexed the same way as the properties.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the common base so a slot can hold either a separate receive message or the
        /// transmit message itself.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, each setter sends its slot immediately; when false, writes only set flags in
        /// m_tx_flush_needed.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending-write flag per slot, same length as the message arrays.
        /// </summary>
        private bool[] m_tx_flush_needed;

    #endregion

    #region PropertiesOutbound

        /// <summary>
        /// All eight slot-0 getters transfer the whole group separately, so reading every bit costs
        /// eight transfers and the bits can come from different reads.
        /// </summary>
        public IrqStatus1D0Type InterruptStatus1D0
        {
            get { return (IrqStatus1D0Type) __GetValueUInt(0, "value__interrupt_status_1_d0"); }
        }

        public IrqStatus1D1Type InterruptStatus1D1
        {
            get { return (IrqStatus1D1Type) __GetValueUInt(0, "value__interrupt_status_1_d1"); }
        }

        public IrqStatus1D2Type InterruptStatus1D2
        {
            get { return (IrqStatus1D2Type) __GetValueUInt(0, "value__interrupt_status_1_d2"); }
        }

        public IrqStatus1D3Type InterruptStatus1D3
        {
            get { return (IrqStatus1D3Type) __GetValueUInt(0, "value__interrupt_status_1_d3"); }
        }

        public IrqStatus1D4Type InterruptStatus1D4
        {
            get { return (IrqStatus1D4Type) __GetValueUInt(0, "value__interrupt_status_1_d4"); }
        }

        public IrqStatus1D5Type InterruptStatus1D5
        {
            get { return (IrqStatus1D5Type) __GetValueUInt(0, "value__interrupt_status_1_d5"); }
        }

        public IrqStatus1D6Type InterruptStatus1D6
        {
            get { return (IrqStatus1D6Type) __GetValueUInt(0, "value__interrupt_status_1_d6"); }
        }

        public IrqStatus1D7Type InterruptStatus1D7
        {
            get { return (IrqStatus1D7Type) __GetValueUInt(0, "value__interrupt_status_1_d7"); }
        }

        public IrqStatus2D4Type InterruptStatus2D4
        {
            get { return (IrqStatus2D4Type) __GetValueUInt(1, "value__interrupt_status_2_d4"); }
        }

        /// <summary>
        /// The signed raw field is divided by 4.0; for example, a raw 100 gives 25.0 and a raw -20
        /// gives -5.0.
        /// </summary>
        public double InternalTemp
        {
            get { return __GetValueInt(2, "value__internal_temp") / 4.0; }
        }

        /// <summary>
        /// Shares slot 2 with InternalTemp, but reads its own unsigned field; for example, a raw
        /// 438 divided by 146.1428571429 gives about 2.997.
        /// </summary>
        public double VDD
        {
            get { return __GetValueUInt(2, "value__v_dd") / 146.1428571429; }
        }

        /// <summary>
        /// The four slot-3 fields are returned as raw counts with no scaling, and each getter does
        /// its own transfer.
        /// </summary>
        public ushort ExternalTemperatureInputAIN1
        {
            get { return (ushort) __GetValueUInt(3, "value__external_temperature__input_ain1"); }
        }

        public ushort InputAIN2
        {
            get { return (ushort) __GetValueUInt(3, "value__input_ain2"); }
        }

        public ushort InputAIN3
        {
            get { return (ushort) __GetValueUInt(3, "value__input_ain3"); }
        }

        public ushort InputAIN4
        {
            get { return (ushort) __GetValueUInt(3, "value__input_ain4"); }
        }

        /// <summary>
        /// Slots 31 to 34 have getters only; no setter ever writes their transmit messages.
        /// </summary>
        public byte DeviceID
        {
            get { return (byte) __GetValueUInt(31, "value__device_id"); }
        }

        public byte ManufacturerSID
        {
            get { return (byte) __GetValueUInt(32, "value__manufacturers_id"); }
        }

        /// <summary>
        /// Version and Stepping are two fields of the same slot-33 group, so each getter reads the
        /// whole group again.
        /// </summary>
        public byte Version
        {
            get { return (byte) __GetValueUInt(33, "value__version"); }
        }

        public byte Stepping
        {
            get { return (byte) __GetValueUInt(33, "value__stepping"); }
        }

        public SpiLockType SPILockStatus
        {
            get { return (SpiLockType) __GetValueUInt(34, "value__spi_lock_status"); }       
        }

    #endregion

    #region PropertiesInbound

        /// <summary>
        /// The getter reads through the receive message, not the pending transmit data, so a value
        /// set while AutoFlush is off is not what the getter returns.
        /// </summary>
        public byte DACA
        {
            get { return (byte) __GetValueUInt(4, "value__dac_a"); }
            set { __SetValueUInt(4, "value__dac_a", value); }
        }

        public byte DACB
        {
            get { return (byte) __GetValueUInt(5, "value__dac_b"); }
            set { __SetValueUInt(5, "value__dac_b", value); }
        }

        public byte DACC
        {
            get { return (byte) __GetValueUInt(6, "value__dac_c"); }
            set { __SetValueUInt(6, "value__dac_c", value); }
        }

        public byte DACD
        {
            get { return (byte) __GetValueUInt(7, "value__dac_d"); }
            set { __SetValueUInt(7, "value__dac_d", value); }
        }

        /// <summary>
        /// Six properties share slot 8. Setting any one of them sends the whole transmit group, and
        /// the other fields go out as they are held there: the defaults from __Init or the last
        /// values set. To change several fields in one transfer, turn AutoFlush off, set them, then
        /// call Flush.
        /// </summary>
        public ControlConfig1C0Type ControlConfiguration1C0
        {
            get { return (ControlConfig1C0Type) __GetValueUInt(8, "value__control_configuration_1_c0"); }
            set { __SetValueUInt(8, "value__control_configuration_1_c0", (byte) value); }
        }

        public ControlConfig1C12Type ControlConfiguration1C2C1
        {
            get { return (ControlConfig1C12Type) __GetValueUInt(8, "value__control_configuration_1_c2c1"); }
            set { __SetValueUInt(8, "value__control_configuration_1_c2c1", (byte) value); }
        }

        public ControlConfig1C3Type ControlConfiguration1C3
        {
            get { return (ControlConfig1C3Type) __GetValueUInt(8, "value__control_configuration_1_c3"); }
            set { __SetValueUInt(8, "value__control_configuration_1_c3", (byte) value); }
        }

        public ControlConfig1C5Type ControlConfiguration1C5
        {
            get { return (ControlConfig1C5Type) __GetValueUInt(8, "value__control_configuration_1_c5"); }
            set { __SetValueUInt(8, "value__control_configuration_1_c5", (byte) value); }
        }

        public ControlConfig1C6Type ControlConfiguration1C6
        {
            get { return (ControlConfig1C6Type) __GetValueUInt(8, "value__control_configuration_1_c6"); }
            set { __SetValueUInt(8, "value__control_configuration_1_c6", (byte) value); }
        }

        public ControlConfig1PdType ControlConfiguration1PD
        {
            get { return (ControlConfig1PdType) __GetValueUInt(8, "value__control_configuration_1_pd"); }
            set { __SetValueUInt(8, "value__control_configuration_1_pd", (byte) value); }
        }

        /// <summary>
        /// Slot 9 is shared by the five ControlConfiguration2 properties, so one write sends all of
        /// their fields together.
        /// </summary>
        public ControlConfig2C02Type ControlConfiguration2C20
        {
            get { return (ControlConfig2C02Type) __GetValueUInt(9, "value__control_configuration_2_c20"); }
            set { __SetValueUInt(9, "value__control_configuration_2_c20", (byte) value); }
        }

        public ControlConfig2C4Type ControlConfiguration2C4
        {
            get { return (ControlConfig2C4Type) __GetValueUInt(9, "value__control_configuration_2_c4"); }
            set { __SetValueUInt(9, "value__control_configuration_2_c4", (byte) value); }
        }

        public ControlConfig2C5Type ControlConfiguration2C5
        {
            get { return (ControlConfig2C5Type) __GetValueUInt(9, "value__control_configuration_2_c5"); }
            set { __SetValueUInt(9, "value__control_configuration_2_c5", (byte) value); }
        }

        public ControlConfig2C6Type ControlConfiguration2C6
        {
            get { return (ControlConfig2C6Type) __GetValueUInt(9, "value__control_configuration_2_c6"); }
            set { __SetValueUInt(9, "value__control_configuration_2_c6", (byte) value); }
        }

        public ControlConfig2C7Type ControlConfiguration2C7
        {
            get { return (ControlConfig2C7Type) __GetValueUInt(9, "value__control_configuration_2_c7"); }
            set { __SetValueUInt(9, "value__control_configuration_2_c7", (byte) value); }
        }

        /// <summary>
        /// Slot 10 is shared by the five ControlConfiguration3 properties.
        /// </summary>
        public ControlConfig3C0Type ControlConfiguration3C0
        {
            get { return (ControlConfig3C0Type) __GetValueUInt(10, "value__control_configuration_3_c0"); }
            set { __SetValueUInt(10, "value__control_configuration_3_c0", (byte) value); }
        }

        public ControlConfig3C3Type ControlConfiguration3C3
        {
            get { return (ControlConfig3C3Type) __GetValueUInt(10, "value__control_configuration_3_c3"); }
            set { __SetValueUInt(10, "value__control_configuration_3_c3", (byte) value); }
        }

        public ControlConfig3C4Type ControlConfiguration3C4
        {
            get { return (ControlConfig3C4Type) __GetValueUInt(10, "value__control_configuration_3_c4"); }
            set { __SetValueUInt(10, "value__control_configuration_3_c4", (byte) value);}
        }

        public ControlConfig3C5Type ControlConfiguration3C5
        {
            get { return (ControlConfig3C5Type) __GetValueUInt(10, "value__control_configuration_3_c5"); }
            set { __SetValueUInt(10, "value__control_configuration_3_c5", (byte) value); }
        }

        public ControlConfig3C6Type ControlConfiguration3C6
        {
            get { return (ControlConfig3C6Type) __GetValueUInt(10, "value__control_configuration_3_c6"); }
            set { __SetValueUInt(10, "value__control_configuration_3_c6", (byte) value); }
        }

        /// <summary>
        /// Slot 11 holds the four range bits and the two-bit update mode together.
        /// </summary>
        public DacConfigD0Type DACConfigurationD0
        {
            get { return (DacConfigD0Type) __GetValueUInt(11, "value__dac_configuration_d0"); }
            set { __SetValueUInt(11, "value__dac_configuration_d0", (byte) value); }
        }

        public DacConfigD1Type DACConfigurationD1
        {
            get { return (DacConfigD1Type) __GetValueUInt(11, "value__dac_configuration_d1"); }
            set { __SetValueUInt(11, "value__dac_configuration_d1", (byte) value); }
        }

        public DacConfigD2Type DACConfigurationD2
        {
            get { return (DacConfigD2Type) __GetValueUInt(11, "value__dac_configuration_d2"); }
            set { __SetValueUInt(11, "value__dac_configuration_d2", (byte) value); }
        }

        public DacConfigD3Type DACConfigurationD3
        {
            get { return (DacConfigD3Type) __GetValueUInt(11, "value__dac_configuration_d3"); }
            set { __SetValueUInt(11, "value__dac_configuration_d3", (byte) value); }
        }

        public DacConfigD45Type DACConfigurationD5D4
        {
            get { return (DacConfigD45Type) __GetValueUInt(11, "value__dac_configuration_d5d4"); }
            set { __SetValueUInt(11, "value__dac_configuration_d5d4", (byte) value); }
        }

        /// <summary>
        /// The LDAC properties are write-only, so the slot-12 settings cannot be read back through
        /// this class.
        /// </summary>
        public LdacConfigD0Type LDACConfigurationD0
        {
            set { __SetValueUInt(12, "value__ldac_configuration_d0", (byte) value); }
        }

        public LdacConfigD1Type LDACConfigurationD1
        {
            set { __SetValueUInt(12, "value__ldac_configuration_d1", (byte) value); }
        }

        public LdacConfigD2Type LDACConfigurationD2
        {
            set { __SetValueUInt(12, "value__ldac_configuration_d2", (byte) value); }
        }

        public LdacConfigD3Type LDACConfigurationD3
        {
            set { __SetValueUInt(12, "value__ldac_configuration_d3", (byte) value); }
        }

        public LdacConfigD4Type LDACConfigurationD4
        {
            set { __SetValueUInt(12, "value__ldac_configuration_d4", (byte) value); }
        }

        public LdacConfigD5Type LDACConfigurationD5
        {
            set { __SetValueUInt(12, "value__ldac_configuration_d5", (byte) value); }
        }

        /// <summary>
        /// Slot 13 carries all eight mask bits; writing one sends the others as held in the
        /// transmit message.
        /// </summary>
        public IrqMask1D0Type InterruptMask1D0
        {
            get { return (IrqMask1D0Type) __GetValueUInt(13, "value__interrupt_mask_1_d0"); }
            set { __SetValueUInt(13, "value__interrupt_mask_1_d0", (byte) value); }
        }

        public IrqMask1D1Type InterruptMask1D1
        {
            get { return (IrqMask1D1Type) __GetValueUInt(13, "value__interrupt_mask_1_d1"); }
            set { __SetValueUInt(13, "value__interrupt_mask_1_d1", (byte) value); }
        }

        public IrqMask1D2Type InterruptMask1D2
        {
            get { return (IrqMask1D2Type) __GetValueUInt(13, "value__interrupt_mask_1_d2"); }
            set { __SetValueUInt(13, "value__interrupt_mask_1_d2", (byte) value); }
        }

        public IrqMask1D3Type InterruptMask1D3
        {      
            get { return (IrqMask1D3Type) __GetValueUInt(13, "value__interrupt_mask_1_d3"); }
            set { __SetValueUInt(13, "value__interrupt_mask_1_d3", (byte) value); }
        }

        public IrqMask1D4Type InterruptMask1D4
        {
            get { return (IrqMask1D4Type) __GetValueUInt(13, "value__interrupt_mask_1_d4"); }
            set { __SetValueUInt(13, "value__interrupt_mask_1_d4", (byte) value); }
        }

        public IrqMask1D5Type InterruptMask1D5
        {
            get { return (IrqMask1D5Type) __GetValueUInt(13, "value__interrupt_mask_1_d5"); }
            set { __SetValueUInt(13, "value__interrupt_mask_1_d5", (byte) value); }
        }

        public IrqMask1D6Type InterruptMask1D6
        {
            get { return (IrqMask1D6Type) __GetValueUInt(13, "value__interrupt_mask_1_d6"); }
            set { __SetValueUInt(13, "value__interrupt_mask_1_d6", (byte) value); }
        }

        public IrqMask1D7Type InterruptMask1D7
        {
            get { return (IrqMask1D7Type) __GetValueUInt(13, "value__interrupt_mask_1_d7"); }
            set { __SetValueUInt(13, "value__interrupt_mask_1_d7", (byte) value); }
        }

        /// <summary>
        /// The VDD mask is on slot 14, apart from the slot-13 masks.
        /// </summary>
        public IrqMask2D4Type InterruptMask2D4
        {
            get { return (IrqMask2D4Type) __GetValueUInt(14, "value__interrupt_mask_2_d4"); }
            set { __SetValueUInt(14, "value__interrupt_mask_2_d4", (byte) value); }
        }

        /// <summary>
        /// The sbyte is widened to int for the write; the getter narrows the int field back to
        /// sbyte by cast.
        /// </summary>
        public sbyte InternalTempOffset
        {
            get { return (sbyte) __GetValueInt(15, "value__internal_temp_offset"); }
            set { __SetValueInt(15, "value__internal_temp_offset", value); }
        }

        public sbyte ExternalTempOffset
        {
            get { return (sbyte) __GetValueInt(16, "value__external_temp_offset"); }
            set { __SetValueInt(16, "value__external_temp_offset", value); }
        }

        public sbyte InternalAnalogTempOffset
        {
            get { return (sbyte) __GetValueInt(17, "value__internal_analog_temp_offset"); }
            set { __SetValueInt(17, "value__internal_analog_temp_offset", value); }
        }

        public sbyte ExternalAnalogTempOffset
        {
            get { return (sbyte) __GetValueInt(18, "value__external_analog_temp_offset"); }
            set { __SetValueInt(18, "value__external_analog_temp_offset", value); }
        }

        /// <summary>
        /// The setter multiplies and truncates toward zero: 3.3 gives 120.21, stored as 120, which
        /// reads back as about 3.294. A round trip can therefore drop just under one count.
        /// </summary>
        public double VDDVHIGHLimit
        {
            get { return __GetValueUInt(19, "value__v_dd_v_high_limit") / 36.4285714286; }
            set { __SetValueUInt(19, "value__v_dd_v_high_limit", (uint) (value * 36.4285714286)); }
        }

        public double VDDVLOWLimit
        {
            get { return __GetValueUInt(20, "value__v_dd_v_low_limit") / 36.4285714286; }
            set { __SetValueUInt(20, "value__v_dd_v_low_limit", (uint) (value * 36.4285714286)); }
        }

        /// <summary>
        /// The temperature limits are signed bytes passed through without scaling, unlike
        /// InternalTemp, which divides by 4.0.
        /// </summary>
        public sbyte InternalTHIGHLimit
        {
            get { return (sbyte) __GetValueInt (21, "value__internal_t_high_limit"); }
            set { __SetValueInt(21, "value__internal_t_high_limit", value); }
        }

        public sbyte InternalTLOWLimit
        {
            get { return (sbyte) __GetValueInt (22, "value__internal_t_low_limit"); }
            set { __SetValueInt(22, "value__internal_t_low_limit", value); }
        }

        /// <summary>
        /// Stored and returned as signed even though the same field also serves the AIN1 high
        /// limit.
        /// </summary>
        public sbyte ExternalTHIGHAIN1VHIGHLimit
        {
            get { return (sbyte) __GetValueInt(23, "value__external_t_highain1_v_high_limit"); }
            set { __SetValueInt(23, "value__external_t_highain1_v_high_limit", value); }
        }

        public sbyte ExternalTLOWAIN1VLOWLimit
        {
            get { return (sbyte) __GetValueInt(24, "value__external_t_lowain1_v_low_limit"); }
            set { __SetValueInt(24, "value__external_t_lowain1_v_low_limit", value); }
        }

        /// <summary>
        /// The AIN2 to AIN4 limits are unsigned raw bytes with no scaling.
        /// </summary>
        public byte AIN2VHIGHLimit
        {
            get { return (byte) __GetValueUInt(25, "value__ain2_v_high_limit"); }
            set { __SetValueUInt(25, "value__ain2_v_high_limit", value); }
        }

        public byte AIN2VLOWLimit
        {
            get { return (byte) __GetValueUInt(26, "value__ain2_v_low_limit"); }
            set { __SetValueUInt(26, "value__ain2_v_low_limit", value); }
        }

        public byte AIN3VHIGHLimit
        {
            get { return (byte) __GetValueUInt(27, "value__ain3_v_high_limit"); }
            set { __SetValueUInt(27, "value__ain3_v_high_limit", value); }
        }

        public byte AIN3VLOWLimit
        {
            get { return (byte) __GetValueUInt(28, "value__ain3_v_low_limit"); }
            set { __SetValueUInt(28, "value__ain3_v_low_limit", value); }
        }

        public byte AIN4VHIGHLimit
        {
            get { return (byte) __GetValueUInt(29, "value__ain4_v_high_limit"); }
            set { __SetValueUInt(29, "value__ain4_v_high_limit", value); }
        }

        public byte AIN4VLOWLimit
        {
            get { return (byte) __GetValueUInt(30, "value__ain4_v_low_limit"); }
            set { __SetValueUInt(30, "value__ain4_v_low_limit", value); }
        }

    #endregion

    #region Methods

        /// <summary>
        /// The register description file is resolved from dorlenex_directory for this address.
        /// Construction fails if any expected value group id is missing from it.
        /// </summary>
        public Adt7518(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map must have its directory and file set before the master is created from it.
            m_dorlenex_map = new DorlenexMap();

            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds the file name to this address; the file is searched for in the directories
            // added just above.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adt7518.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            
            // Must be set before __Init, because every message is built for this address.
            m_i2c_addr = i2c_addr;
            // Writes go out immediately unless the caller turns AutoFlush off.
            m_tx_auto_flush = true;

            // Can throw if the file lacks any expected group, in which case no object is returned.
            __Init();
        }

        /// <summary>
        /// Binds slot idx to the value group found by id. When process_call is true, the same
        /// message serves reads and writes; otherwise the slot gets its own receive message.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById(id);

            // A missing id aborts construction with an exception instead of leaving a null slot.
            if (i == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // The transmit message covers the whole group, not just the field named by id.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);

            if (process_call == false)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            }
            else
            {
                // Aliasing means a later read would overwrite the data that this slot's writes
                // send.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Fetches this address's value groups once and fills all 35 slots; every call below passes
        /// false, so each slot has separate transmit and receive messages.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The size 35 is one past the highest slot index (34) that any property uses.
            m_msgs_tx = new DorlenexMasterMessageTx[35];
            m_msgs_rx = new DorlenexMasterMessage[35];
            m_tx_flush_needed = new bool[35];

            // The id only locates the group; properties then address other fields of that group by
            // their own ids on the same slot index.
            __InitMsgs(value_groups, 0, "value__interrupt_status_1_d0", false);
            __InitMsgs(value_groups, 1, "value__interrupt_status_2_d4", false);
            __InitMsgs(value_groups, 2, "value__internal_temp", false);
            __InitMsgs(value_groups, 3, "value__external_temperature__input_ain1", false);
            __InitMsgs(value_groups, 4, "value__dac_a", false);
            __InitMsgs(value_groups, 5, "value__dac_b", false);
            __InitMsgs(value_groups, 6, "value__dac_c", false);
            __InitMsgs(value_groups, 7, "value__dac_d", false);
            __InitMsgs(value_groups, 8, "value__control_configuration_1_c0", false);
            __InitMsgs(value_groups, 9, "value__control_configuration_2_c20", false);
            __InitMsgs(value_groups, 10, "value__control_configuration_3_c0", false);
            __InitMsgs(value_groups, 11, "value__dac_configuration_d0", false);
            __InitMsgs(value_groups, 12, "value__ldac_configuration_d0", false);
            __InitMsgs(value_groups, 13, "value__interrupt_mask_1_d0", false);
            __InitMsgs(value_groups, 14, "value__interrupt_mask_2_d4", false);
            __InitMsgs(value_groups, 15, "value__internal_temp_offset", false);
            __InitMsgs(value_groups, 16, "value__external_temp_offset", false);
            __InitMsgs(value_groups, 17, "value__internal_analog_temp_offset", false);
            __InitMsgs(value_groups, 18, "value__external_analog_temp_offset", false); 
            __InitMsgs(value_groups, 19, "value__v_dd_v_high_limit", false); 
            __InitMsgs(value_groups, 20, "value__v_dd_v_low_limit", false); 
            __InitMsgs(value_groups, 21, "value__internal_t_high_limit", false); 
            __InitMsgs(value_groups, 22, "value__internal_t_low_limit", false); 
            __InitMsgs(value_groups, 23, "value__external_t_highain1_v_high_limit", false); 
            __InitMsgs(value_groups, 24, "value__external_t_lowain1_v_low_limit", false); 
            __InitMsgs(value_groups, 25, "value__ain2_v_high_limit", false); 
            __InitMsgs(value_groups, 26, "value__ain2_v_low_limit", false); 
            __InitMsgs(value_groups, 27, "value__ain3_v_high_limit", false); 
            __InitMsgs(value_groups, 28, "value__ain3_v_low_limit", false);  
            __InitMsgs(value_groups, 29, "value__ain4_v_high_limit", false); 
            __InitMsgs(value_groups, 30, "value__ain4_v_low_limit", false); 
            __InitMsgs(value_groups, 31, "value__device_id", false); 
            __InitMsgs(value_groups, 32, "value__manufacturers_id", false); 
            __InitMsgs(value_groups, 33, "value__version", false);
            __InitMsgs(value_groups, 34, "value__spi_lock_status", false);



            // Gives every transmit message default data before any write, so fields never set by
            // the caller go out with defaults when a group is sent.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Either sends slot idx now or records it as pending, depending on the AutoFlush state at
        /// the moment of the write.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Repeated writes to a pending slot just update the transmit data; Flush later
                // sends it once with the latest values.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Each read is a fresh bus transfer of the whole group; nothing is cached between calls.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);

            // Only the named field is taken from the received group, so properties on the same
            // slot each need their own transfer.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Changes one field in the slot's transmit buffer; the rest of the buffer keeps its
        /// earlier contents.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Same as __GetValueUInt, but the field is extracted as a signed int for the sbyte and
        /// temperature properties.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);

            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>
        /// The signed counterpart of __SetValueUInt, used by the offset and temperature-limit
        /// setters.
        /// </summary>
        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends every pending slot in index order, from 0 up to 34.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after its transfer returns; if TransferData throws,
                    // that slot and all later ones stay pending.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

    #endregion

    #region AutoFlush

        /// <summary>
        /// Switching this off batches writes; switching it back on sends everything pending at
        /// once.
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

                // Setting true while already true calls Flush with nothing pending, since no slot
                // is marked while AutoFlush is on.
                if (m_tx_auto_flush == true)
                {
                    Flush();
                }
            }
        }

    #endregion
    }
}
