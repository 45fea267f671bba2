/*
 * Exposes the registers of a chip on an I2C bus as typed properties, using a DORLENEX master that
 * loads the description file "pca9629.dorlenex" for one address. The constructor builds the map
 * and the master, and __Init then creates a transmit and a receive message for each of 78 value
 * groups, numbered 0 to 77. Each getter reads its group from the bus through the receive message
 * and pulls one field out by id. Each setter stores one field in the transmit message, then either
 * sends it at once or marks the slot pending. Pending slots go out in slot order when Flush runs
 * or AutoFlush is switched back on.
 */
using System;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
  /// <summary>
  /// Each instance builds its own DorlenexMaster, so two instances for the same address keep
  /// separate transmit buffers and separate pending flags, and nothing here coordinates them.
  /// </summary>
  public class Pca9629
  {
    /// <summary>
    /// Tells the DORLENEX master which description file belongs to m_i2c_addr. It is built once in the
    /// constructor and never replaced.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Created in the constructor from the board and m_dorlenex_map. Every read, write and flush in
    /// this class goes through its TransferData.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// The address every message is built for. __Init passes it to GetValueGroups and __InitMsgs
    /// passes it to each message constructor, so it has to be set before __Init runs.
    /// </summary>
    private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
    /// <summary>
    /// One transmit message per slot, 78 in all. Several properties share a slot: slot 0 carries
    /// all six MODE fields, so any setter sends the whole group, and the other fields take whatever
    /// this message already holds.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Receive messages for the same 78 slots. They are separate objects from m_msgs_tx because
    /// __Init passes false for process_call on every slot, so a read never changes what the next
    /// write sends.
    /// </summary>
    private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

    /// <summary>
    /// When true, a setter transfers its slot straight away. When false, it only marks the slot in
    /// m_tx_flush_needed.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// One flag per slot, indexed like m_msgs_tx. A deferred write sets a flag, and Flush clears it
    /// only after that slot's transfer returns, so a transfer that throws leaves its own flag and
    /// those of later slots set for the next Flush.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// The chip description is loaded from "pca9629.dorlenex" in dorlenex_directory and bound to i2c_addr.
    /// __Init then throws if that file lacks any group id this class expects. Auto-flush starts
    /// enabled, so setters write straight away unless AutoFlush is turned off.
    /// </summary>
    public Pca9629(    brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory        )
    {
      // A fresh map per instance, so the directory and file set below apply only to this chip's
      // master.
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      // dorlenex_directory is added to the map's directory list, and SetDorlenexFile below names
      // only the file, with no path.
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      // The description is bound to this one address, the same i2c_addr value that __Init later
      // passes to GetValueGroups.
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9629.dorlenex");
      // The master is built from a map that already holds the directory and the file binding set
      // on the lines above.
      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);

      // Stored after the master is built and before __Init, which needs it for GetValueGroups and
      // for every message it creates.
      m_i2c_addr = i2c_addr;
      // m_tx_flush_needed is not allocated yet at this point. __Init creates it, and no setter can
      // run before the constructor returns.
      m_tx_auto_flush = true;

      // Runs last because it needs m_dorlenex_master and m_i2c_addr, which are assigned above.
      __Init();
    }

    /// <summary>
    /// The enums are backed by byte, but their values travel as uint: setters cast with (uint)value
    /// and getters cast the uint back. A raw value with no name in the enum comes back as an
    /// unnamed enum value and does not throw.
    /// </summary>
    public enum TypeModeIntOutput : byte
    {
      INTOutputPinEnable = 0,
      DisableOutputPin = 1,
    }
    /// <summary>
    /// Shares slot 0 with the other five MODE properties. Each get is a separate bus read of the
    /// group, so reading all six costs six transfers.
    /// </summary>
    public TypeModeIntOutput MODEEnableDisableINT
    {
      get
      {
        return (TypeModeIntOutput)__GetValueUInt(0, "value__mode_enable_disable_int");
      }
      set
      {
        // Setting this sends slot 0 with the other MODE fields taken from m_msgs_tx[0]. Those are
        // the defaults from __Init or what earlier setters stored, not values read back by the
        // getters.
        __SetValueUInt(0, "value__mode_enable_disable_int", (uint)value);
      }
    }

    public enum TypeModeOutputChange : byte
    {
      OutputChangeOnI2CSTOP = 0,
      OutputChangeOnI2CSTOP__1 = 1,
    }
    /// <summary>
    /// Also in slot 0, so a write here resends MODEEnableDisableINT as last stored in the transmit
    /// message, and a write there resends this field.
    /// </summary>
    public TypeModeOutputChange MODEOutputChangeACKSTOP
    {
      get
      {
        return (TypeModeOutputChange)__GetValueUInt(0, "value__mode_output_change_ack_stop");
      }
      set
      {
        __SetValueUInt(0, "value__mode_output_change_ack_stop", (uint)value);
      }
    }

    public enum TypeModeRespondSubadr1 : byte
    {
      ICNotRespondingToSubaddress1 = 0,
      ICRespondingToSubaddress1 = 1,
    }
    /// <summary>
    /// This field lives in slot 0 and SUBADR1 lives in slot 1. With AutoFlush off, setting both
    /// marks two slots, and Flush sends them as two transfers, slot 0 first.
    /// </summary>
    public TypeModeRespondSubadr1 MODERespondSubaddress1
    {
      get
      {
        return (TypeModeRespondSubadr1)__GetValueUInt(0, "value__mode_respond_subaddress_1");
      }
      set
      {
        __SetValueUInt(0, "value__mode_respond_subaddress_1", (uint)value);
      }
    }

    public enum TypeModeRespondSubadr2 : byte
    {
      ICNotRespondingToSubaddress2 = 0,
      ICRespondingToSubaddress2 = 1,
    }
    public TypeModeRespondSubadr2 MODERespondSubaddress2
    {
      get
      {
        return (TypeModeRespondSubadr2)__GetValueUInt(0, "value__mode_respond_subaddress_2");
      }
      set
      {
        __SetValueUInt(0, "value__mode_respond_subaddress_2", (uint)value);
      }
    }

    public enum TypeModeRespondSubadr3 : byte
    {
      ICNotRespondingToSubaddress3 = 0,
      ICRespondingToSubaddress3 = 1,
    }
    public TypeModeRespondSubadr3 MODERespondSubaddress3
    {
      get
      {
        return (TypeModeRespondSubadr3)__GetValueUInt(0, "value__mode_respond_subaddress_3");
      }
      set
      {
        __SetValueUInt(0, "value__mode_respond_subaddress_3", (uint)value);
      }
    }

    public enum TypeModeRespondAllCall : byte
    {
      ICNotRespondingToAllCallAddress = 0,
      ICRespondingToAllCallAddress = 1,
    }
    /// <summary>
    /// Last of the six fields in slot 0. The getter reads from m_msgs_rx[0] after a fresh transfer,
    /// so a value still pending in m_msgs_tx[0] is not what comes back.
    /// </summary>
    public TypeModeRespondAllCall MODERespondAllCall
    {
      get
      {
        return (TypeModeRespondAllCall)__GetValueUInt(0, "value__mode_respond_all_call");
      }
      set
      {
        __SetValueUInt(0, "value__mode_respond_all_call", (uint)value);
      }
    }

    /// <summary>
    /// Byte properties pass their value without a cast on set, because byte widens to uint. The
    /// getter's (byte) cast keeps only the low 8 bits of the uint field.
    /// </summary>
    public byte SUBADR1
    {
      get
      {
        return (byte)__GetValueUInt(1, "value__subadr1");
      }
      set
      {
        __SetValueUInt(1, "value__subadr1", value);
      }
    }

    public byte SUBADR2
    {
      get
      {
        return (byte)__GetValueUInt(2, "value__subadr2");
      }
      set
      {
        __SetValueUInt(2, "value__subadr2", value);
      }
    }

    /// <summary>
    /// SUBADR1, SUBADR2 and SUBADR3 use slots 1, 2 and 3, so each write is its own transfer and
    /// touches none of the others.
    /// </summary>
    public byte SUBADR3
    {
      get
      {
        return (byte)__GetValueUInt(3, "value__subadr3");
      }
      set
      {
        __SetValueUInt(3, "value__subadr3", value);
      }
    }

    public byte ALLCALLADR
    {
      get
      {
        return (byte)__GetValueUInt(4, "value__allcalladr");
      }
      set
      {
        __SetValueUInt(4, "value__allcalladr", value);
      }
    }

    /// <summary>
    /// Only this property uses slot 5, so no other property's stored value goes out with its write.
    /// </summary>
    public byte WDTOI
    {
      get
      {
        return (byte)__GetValueUInt(5, "value__wdtoi");
      }
      set
      {
        __SetValueUInt(5, "value__wdtoi", value);
      }
    }

    public enum TypeWdcntlWdInterruptFlagControl : byte
    {
      WDINTFlagReadValue = 0,
      WDINTFlagClear = 1,
    }
    /// <summary>
    /// Write-only. Slot 6 is shared with WDCNTLWDINTFlag, WDCNTLWDRSTFlag, WDCNTLWDMOD and
    /// WDCNTLWDEN, and each write sends the group as held in m_msgs_tx[6]. Setting WDINTFlagClear
    /// (1) here also resends WDCNTLWDEN as last stored, whatever the chip currently reads.
    /// </summary>
    public TypeWdcntlWdInterruptFlagControl WDCNTLWDINTFlagControl
    {
      set
      {
        __SetValueUInt(6, "value__wdcntl_wdint_flag_control", (uint)value);
      }
    }

    public enum TypeWdcntlWdInterruptFlag : byte
    {
      WatchdogInterruptFlagWDINTNotSet = 0,
      WatchdogInterruptFlagWDINTSet = 1,
    }
    /// <summary>
    /// Read-only partner in slot 6. Its value comes from m_msgs_rx[6] after a transfer, never from
    /// the write-only control field's stored value.
    /// </summary>
    public TypeWdcntlWdInterruptFlag WDCNTLWDINTFlag
    {
      get
      {
        return (TypeWdcntlWdInterruptFlag)__GetValueUInt(6, "value__wdcntl_wdint_flag");
      }
    }

    public enum TypeWdcntlWdResetFlag : byte
    {
      WatchdogResetFlagWDRSTNotSet = 0,
      WatchdogResetFlagWDRSTSet = 1,
    }
    /// <summary>
    /// Readable and writable, also in slot 6. A write stores into the same transmit message as
    /// WDCNTLWDINTFlagControl, so whatever each was last set to is what both send next.
    /// </summary>
    public TypeWdcntlWdResetFlag WDCNTLWDRSTFlag
    {
      get
      {
        return (TypeWdcntlWdResetFlag)__GetValueUInt(6, "value__wdcntl_wdrst_flag");
      }
      set
      {
        __SetValueUInt(6, "value__wdcntl_wdrst_flag", (uint)value);
      }
    }

    public enum TypeWdcntlWdMode : byte
    {
      WDMODWatchdogInterruptOnlyMode = 0,
      WDMODWatchdogInterruptAndResetMode = 1,
    }
    public TypeWdcntlWdMode WDCNTLWDMOD
    {
      get
      {
        return (TypeWdcntlWdMode)__GetValueUInt(6, "value__wdcntl_wdmod");
      }
      set
      {
        __SetValueUInt(6, "value__wdcntl_wdmod", (uint)value);
      }
    }

    public enum TypeWdcntlWdEnableDisable : byte
    {
      WatchdogDisable = 0,
      WatchdogEnable = 1,
    }
    /// <summary>
    /// With AutoFlush off, setting WDCNTLWDMOD and then this property marks slot 6 once, and Flush
    /// sends a single transfer carrying both fields.
    /// </summary>
    public TypeWdcntlWdEnableDisable WDCNTLWDEN
    {
      get
      {
        return (TypeWdcntlWdEnableDisable)__GetValueUInt(6, "value__wdcntl_wden");
      }
      set
      {
        __SetValueUInt(6, "value__wdcntl_wden", (uint)value);
      }
    }

    /// <summary>
    /// Slot 7 has only this getter, so m_msgs_tx[7] is built and defaulted in __Init, but no setter
    /// in this class ever sends it.
    /// </summary>
    public byte IP
    {
      get
      {
        return (byte)__GetValueUInt(7, "value__ip");
      }
    }

    public enum TypeIntstatIntp3Flag : byte
    {
      INTP3FlagClear = 0,
      INTP3FlagSet = 1,
    }
    /// <summary>
    /// The four INTSTAT flags share slot 8 and have only getters. Reading all four costs four
    /// transfers, and each result reflects its own transfer, not one shared snapshot.
    /// </summary>
    public TypeIntstatIntp3Flag INTSTATINTP3
    {
      get
      {
        return (TypeIntstatIntp3Flag)__GetValueUInt(8, "value__intstat_intp3");
      }
    }

    public enum TypeIntstatIntp2Flag : byte
    {
      INTP2FlagClear = 0,
      INTP2FlagSet = 1,
    }
    public TypeIntstatIntp2Flag INTSTATINTP2
    {
      get
      {
        return (TypeIntstatIntp2Flag)__GetValueUInt(8, "value__intstat_intp2");
      }
    }

    public enum TypeIntstatIntp1Flag : byte
    {
      INTP1FlagClear = 0,
      INTP1FlagSet = 1,
    }
    public TypeIntstatIntp1Flag INTSTATINTP1
    {
      get
      {
        return (TypeIntstatIntp1Flag)__GetValueUInt(8, "value__intstat_intp1");
      }
    }

    public enum TypeIntstatIntp0Flag : byte
    {
      INTP0FlagClear = 0,
      INTP0FlagSet = 1,
    }
    public TypeIntstatIntp0Flag INTSTATINTP0
    {
      get
      {
        return (TypeIntstatIntp0Flag)__GetValueUInt(8, "value__intstat_intp0");
      }
    }

    /// <summary>
    /// Slot 9 holds a single byte property. With AutoFlush on, each assignment is one bus write.
    /// </summary>
    public byte OP
    {
      get
      {
        return (byte)__GetValueUInt(9, "value__op");
      }
      set
      {
        __SetValueUInt(9, "value__op", value);
      }
    }

    public enum TypeIoConfigP3 : byte
    {
      P3ConfiguredAsOutput = 0,
      P3ConfiguredAsInput = 1,
    }
    /// <summary>
    /// The four IOC properties share slot 10, so configuring one pin resends the other three pins'
    /// settings as held in m_msgs_tx[10].
    /// </summary>
    public TypeIoConfigP3 IOCP3
    {
      get
      {
        return (TypeIoConfigP3)__GetValueUInt(10, "value__ioc_p3");
      }
      set
      {
        __SetValueUInt(10, "value__ioc_p3", (uint)value);
      }
    }

    public enum TypeIoConfigP2 : byte
    {
      P2ConfiguredAsOutput = 0,
      P2ConfiguredAsInput = 1,
    }
    public TypeIoConfigP2 IOCP2
    {
      get
      {
        return (TypeIoConfigP2)__GetValueUInt(10, "value__ioc_p2");
      }
      set
      {
        __SetValueUInt(10, "value__ioc_p2", (uint)value);
      }
    }

    public enum TypeIoConfigP1 : byte
    {
      P1ConfiguredAsOutput = 0,
      P1ConfiguredAsInput = 1,
    }
    public TypeIoConfigP1 IOCP1
    {
      get
      {
        return (TypeIoConfigP1)__GetValueUInt(10, "value__ioc_p1");
      }
      set
      {
        __SetValueUInt(10, "value__ioc_p1", (uint)value);
      }
    }

    public enum TypeIoConfigP0 : byte
    {
      P0ConfiguredAsOutput = 0,
      P0ConfiguredAsInput = 1,
    }
    public TypeIoConfigP0 IOCP0
    {
      get
      {
        return (TypeIoConfigP0)__GetValueUInt(10, "value__ioc_p0");
      }
      set
      {
        __SetValueUInt(10, "value__ioc_p0", (uint)value);
      }
    }

    public enum TypeMaskInterruptP3 : byte
    {
      P3InterruptEnable = 0,
      P3InterruptDisable = 1,
    }
    /// <summary>
    /// Here 0 is P3InterruptEnable and 1 disables, the opposite order from WDCNTLWDEN, where 1
    /// enables. The four MSK properties share slot 11.
    /// </summary>
    public TypeMaskInterruptP3 MSKP3
    {
      get
      {
        return (TypeMaskInterruptP3)__GetValueUInt(11, "value__msk_p3");
      }
      set
      {
        __SetValueUInt(11, "value__msk_p3", (uint)value);
      }
    }

    public enum TypeMaskInterruptP2 : byte
    {
      P2InterruptEnable = 0,
      P2InterruptDisable = 1,
    }
    public TypeMaskInterruptP2 MSKP2
    {
      get
      {
        return (TypeMaskInterruptP2)__GetValueUInt(11, "value__msk_p2");
      }
      set
      {
        __SetValueUInt(11, "value__msk_p2", (uint)value);
      }
    }

    public enum TypeMaskInterruptP1 : byte
    {
      P1InterruptEnable = 0,
      P1InterruptDisable = 1,
    }
    public TypeMaskInterruptP1 MSKP1
    {
      get
      {
        return (TypeMaskInterruptP1)__GetValueUInt(11, "value__msk_p1");
      }
      set
      {
        __SetValueUInt(11, "value__msk_p1", (uint)value);
      }
    }

    public enum TypeMaskInterruptP0 : byte
    {
      P0InterruptEnable = 0,
      P0InterruptDisable = 1,
    }
    public TypeMaskInterruptP0 MSKP0
    {
      get
      {
        return (TypeMaskInterruptP0)__GetValueUInt(11, "value__msk_p0");
      }
      set
      {
        __SetValueUInt(11, "value__msk_p0", (uint)value);
      }
    }

    public enum TypeClearIntP3 : byte
    {
      INTP3ReadValue = 0,
      INTP3ClearFlag = 1,
    }
    /// <summary>
    /// Write-only, in slot 12 with the other three CLRINT properties. After CLRINTINTP3 =
    /// INTP3ClearFlag, a later CLRINTINTP0 = INTP0ClearFlag sends slot 12 with P3 still at 1 in
    /// m_msgs_tx[12], because nothing here resets it.
    /// </summary>
    public TypeClearIntP3 CLRINTINTP3
    {
      set
      {
        __SetValueUInt(12, "value__clrint_intp3", (uint)value);
      }
    }

    public enum TypeClearIntP2 : byte
    {
      INTP2ReadValue = 0,
      INTP2ClearFlag = 1,
    }
    public TypeClearIntP2 CLRINTINTP2
    {
      set
      {
        __SetValueUInt(12, "value__clrint_intp2", (uint)value);
      }
    }

    public enum TypeClearIntP1 : byte
    {
      INTP1ReadValue = 0,
      INTP1ClearFlag = 1,
    }
    public TypeClearIntP1 CLRINTINTP1
    {
      set
      {
        __SetValueUInt(12, "value__clrint_intp1", (uint)value);
      }
    }

    public enum TypeClearIntP0 : byte
    {
      INTP0ReadValue = 0,
      INTP0ClearFlag = 1,
    }
    public TypeClearIntP0 CLRINTINTP0
    {
      set
      {
        __SetValueUInt(12, "value__clrint_intp0", (uint)value);
      }
    }

    public enum TypeIntModeP3 : byte
    {
      P3InterruptOccursOnRisingEdge = 0,
      P3InterruptOccursOnFallingEdge = 1,
    }
    /// <summary>
    /// The four INTMODE fields share slot 13. Each one picks rising (0) or falling (1) edge, as the
    /// enum names state.
    /// </summary>
    public TypeIntModeP3 INTMODEP3
    {
      get
      {
        return (TypeIntModeP3)__GetValueUInt(13, "value__intmode_p3");
      }
      set
      {
        __SetValueUInt(13, "value__intmode_p3", (uint)value);
      }
    }

    public enum TypeIntModeP2 : byte
    {
      P2InterruptOccursOnRisingEdge = 0,
      P2InterruptOccursOnFallingEdge = 1,
    }
    public TypeIntModeP2 INTMODEP2
    {
      get
      {
        return (TypeIntModeP2)__GetValueUInt(13, "value__intmode_p2");
      }
      set
      {
        __SetValueUInt(13, "value__intmode_p2", (uint)value);
      }
    }

    public enum TypeIntModeP1 : byte
    {
      P1InterruptOccursOnRisingEdge = 0,
      P1InterruptOccursOnFallingEdge = 1,
    }
    public TypeIntModeP1 INTMODEP1
    {
      get
      {
        return (TypeIntModeP1)__GetValueUInt(13, "value__intmode_p1");
      }
      set
      {
        __SetValueUInt(13, "value__intmode_p1", (uint)value);
      }
    }

    public enum TypeIntModeP0 : byte
    {
      P0InterruptOccursOnRisingEdge = 0,
      P0InterruptOccursOnFallingEdge = 1,
    }
    public TypeIntModeP0 INTMODEP0
    {
      get
      {
        return (TypeIntModeP0)__GetValueUInt(13, "value__intmode_p0");
      }
      set
      {
        __SetValueUInt(13, "value__intmode_p0", (uint)value);
      }
    }

    public enum TypeIntActionUnitExtrasteps : byte
    {
      P0AndP1CounterUnitIsNumberOfSteps = 0,
      P0AndP1CounterUnitIsNumberOfFullRotations = 1,
    }
    /// <summary>
    /// Shares slot 14 with INTACSETUPMotorControlInterrupt, so setting either one also sends the
    /// other as last stored.
    /// </summary>
    public TypeIntActionUnitExtrasteps INTACSETUPCounterUnit
    {
      get
      {
        return (TypeIntActionUnitExtrasteps)__GetValueUInt(14, "value__int_ac_setup_counter_unit");
      }
      set
      {
        __SetValueUInt(14, "value__int_ac_setup_counter_unit", (uint)value);
      }
    }

    public enum TypeIntActionInterruptMotorControl : byte
    {
      InterruptMotorControlDisable = 0,
      InterruptMotorControlEnable = 1,
    }
    public TypeIntActionInterruptMotorControl INTACSETUPMotorControlInterrupt
    {
      get
      {
        return (TypeIntActionInterruptMotorControl)__GetValueUInt(14, "value__int_ac_setup_motor_control_interrupt");
      }
      set
      {
        __SetValueUInt(14, "value__int_ac_setup_motor_control_interrupt", (uint)value);
      }
    }

    public enum TypeIntMotorSetup : byte
    {
      StopMotorOnINTCausedByP0 = 0,
      StopMotorOnINTCausedByP1 = 1,
      StopMotorOnINTCausedByP0OrP1 = 2,
      ReserveMotorOnINTCausedByP0OrP1 = 3,
    }
    /// <summary>
    /// Four named values, 0 to 3, in slot 15. Any other uint read back casts to an unnamed value of
    /// TypeIntMotorSetup.
    /// </summary>
    public TypeIntMotorSetup INTMTRSETUP
    {
      get
      {
        return (TypeIntMotorSetup)__GetValueUInt(15, "value__int_mtr_setup");
      }
      set
      {
        __SetValueUInt(15, "value__int_mtr_setup", (uint)value);
      }
    }

    public enum TypeIntExtraStep : byte
    {
      DisableExtrastepsForINTP0AndINTP1 = 0,
      EnableExtrastepsForINTP0 = 1,
      EnableExtrastepsForINTP1 = 2,
      EnableExtrastepsForINTP0AndINTP1 = 3,
    }
    /// <summary>
    /// Per the enum names, the values combine: 3 (EnableExtrastepsForINTP0AndINTP1) is 1 for INTP0
    /// plus 2 for INTP1. Slot 16 holds only this property.
    /// </summary>
    public TypeIntExtraStep INTESSETUP
    {
      get
      {
        return (TypeIntExtraStep)__GetValueUInt(16, "value__int_es_setup");
      }
      set
      {
        __SetValueUInt(16, "value__int_es_setup", (uint)value);
      }
    }

    public enum TypeIntAutoClr : byte
    {
      DisableAutoClearForINTP0AndINTP1 = 0,
      INTP0ClearsINTP1INTP1ClearsINTP0 = 1,
      INTP1ClearsINTP0 = 2,
      INTP0ClearsINTP1 = 3,
    }
    /// <summary>
    /// Slot 17 holds only this property. Values 0 to 3 follow the enum.
    /// </summary>
    public TypeIntAutoClr INTAUTOCLR
    {
      get
      {
        return (TypeIntAutoClr)__GetValueUInt(17, "value__int_auto_clr");
      }
      set
      {
        __SetValueUInt(17, "value__int_auto_clr", (uint)value);
      }
    }

    public enum TypeSetmodeOutputCcwStop : byte
    {
      OutputAfterCCWStopLogic0 = 0,
      OutputAfterCCWStopHold = 1,
    }
    /// <summary>
    /// Shares slot 18 with SETMODECWStop. __Init looks that slot up by this property's id.
    /// </summary>
    public TypeSetmodeOutputCcwStop SETMODECCWStop
    {
      get
      {
        return (TypeSetmodeOutputCcwStop)__GetValueUInt(18, "value__setmode_ccw_stop");
      }
      set
      {
        __SetValueUInt(18, "value__setmode_ccw_stop", (uint)value);
      }
    }

    public enum TypeSetmodeOutputCwStop : byte
    {
      OutputAfterCWStopLogic0 = 0,
      OutputAfterCWStopHold = 1,
    }
    public TypeSetmodeOutputCwStop SETMODECWStop
    {
      get
      {
        return (TypeSetmodeOutputCwStop)__GetValueUInt(18, "value__setmode_cw_stop");
      }
      set
      {
        __SetValueUInt(18, "value__setmode_cw_stop", (uint)value);
      }
    }

    public enum TypePhaseControl : byte
    {
      OnePhaseDriveOutputs = 0,
      TwoPhaseDriveOutputs = 1,
      HalfStepDriveOutputs = 2,
    }
    /// <summary>
    /// Three named values, 0 to 2, in slot 19.
    /// </summary>
    public TypePhaseControl PHCNTLPhaseControlOutputDrive
    {
      get
      {
        return (TypePhaseControl)__GetValueUInt(19, "value__phcntl_phase_control_output_drive");
      }
      set
      {
        __SetValueUInt(19, "value__phcntl_phase_control_output_drive", (uint)value);
      }
    }

    /// <summary>
    /// The low and high bytes live in separate slots, 20 and 21. With AutoFlush on, setting SROTNL
    /// and then SROTNH is two transfers, and between them only the low byte has gone out. With
    /// AutoFlush off, Flush still sends them as two transfers, slot 20 first.
    /// </summary>
    public byte SROTNL
    {
      get
      {
        return (byte)__GetValueUInt(20, "value__srotnl");
      }
      set
      {
        __SetValueUInt(20, "value__srotnl", value);
      }
    }

    /// <summary>
    /// Combining the pair as (SROTNH &lt;&lt; 8) | SROTNL takes two getter calls and two separate
    /// transfers. For example, 0x12 and 0x34 give 0x1234.
    /// </summary>
    public byte SROTNH
    {
      get
      {
        return (byte)__GetValueUInt(21, "value__srotnh");
      }
      set
      {
        __SetValueUInt(21, "value__srotnh", value);
      }
    }

    /// <summary>
    /// CWPWL and CWPWH sit in slots 22 and 23 and are written as two separate transfers, like
    /// SROTNL and SROTNH.
    /// </summary>
    public byte CWPWL
    {
      get
      {
        return (byte)__GetValueUInt(22, "value__cwpwl");
      }
      set
      {
        __SetValueUInt(22, "value__cwpwl", value);
      }
    }

    public byte CWPWH
    {
      get
      {
        return (byte)__GetValueUInt(23, "value__cwpwh");
      }
      set
      {
        __SetValueUInt(23, "value__cwpwh", value);
      }
    }

    /// <summary>
    /// CCWPWL and CCWPWH use slots 24 and 25, low before high, so Flush sends the low byte first.
    /// </summary>
    public byte CCWPWL
    {
      get
      {
        return (byte)__GetValueUInt(24, "value__ccwpwl");
      }
      set
      {
        __SetValueUInt(24, "value__ccwpwl", value);
      }
    }

    public byte CCWPWH
    {
      get
      {
        return (byte)__GetValueUInt(25, "value__ccwpwh");
      }
      set
      {
        __SetValueUInt(25, "value__ccwpwh", value);
      }
    }

    /// <summary>
    /// The four COUNT pairs fill slots 26 to 33, one byte per slot with low before high, so a
    /// deferred update of all eight goes out as eight transfers in that order.
    /// </summary>
    public byte CWSCOUNTL
    {
      get
      {
        return (byte)__GetValueUInt(26, "value__cwscountl");
      }
      set
      {
        __SetValueUInt(26, "value__cwscountl", value);
      }
    }

    public byte CWSCOUNTH
    {
      get
      {
        return (byte)__GetValueUInt(27, "value__cwscounth");
      }
      set
      {
        __SetValueUInt(27, "value__cwscounth", value);
      }
    }

    public byte CCWSCOUNTL
    {
      get
      {
        return (byte)__GetValueUInt(28, "value__ccwscountl");
      }
      set
      {
        __SetValueUInt(28, "value__ccwscountl", value);
      }
    }

    public byte CCWSCOUNTH
    {
      get
      {
        return (byte)__GetValueUInt(29, "value__ccwscounth");
      }
      set
      {
        __SetValueUInt(29, "value__ccwscounth", value);
      }
    }

    public byte CWRCOUNTL
    {
      get
      {
        return (byte)__GetValueUInt(30, "value__cwrcountl");
      }
      set
      {
        __SetValueUInt(30, "value__cwrcountl", value);
      }
    }

    public byte CWRCOUNTH
    {
      get
      {
        return (byte)__GetValueUInt(31, "value__cwrcounth");
      }
      set
      {
        __SetValueUInt(31, "value__cwrcounth", value);
      }
    }

    public byte CCWRCOUNTL
    {
      get
      {
        return (byte)__GetValueUInt(32, "value__ccwrcountl");
      }
      set
      {
        __SetValueUInt(32, "value__ccwrcountl", value);
      }
    }

    public byte CCWRCOUNTH
    {
      get
      {
        return (byte)__GetValueUInt(33, "value__ccwrcounth");
      }
      set
      {
        __SetValueUInt(33, "value__ccwrcounth", value);
      }
    }

    /// <summary>
    /// EXTRASTEPS0 and EXTRASTEPS1 are slots 34 and 35, each holding a single byte property.
    /// </summary>
    public byte EXTRASTEPS0
    {
      get
      {
        return (byte)__GetValueUInt(34, "value__extrasteps0");
      }
      set
      {
        __SetValueUInt(34, "value__extrasteps0", value);
      }
    }

    public byte EXTRASTEPS1
    {
      get
      {
        return (byte)__GetValueUInt(35, "value__extrasteps1");
      }
      set
      {
        __SetValueUInt(35, "value__extrasteps1", value);
      }
    }

    public enum TypeRampControlRampUp : byte
    {
      RampUpDuringStartDisable = 0,
      RampUpDuringStartEnable = 1,
    }
    /// <summary>
    /// Slot 36 carries the ramp up, ramp down and step factor fields together. __Init looks it up
    /// by the ramp-up id.
    /// </summary>
    public TypeRampControlRampUp RMPCNTLRampUp
    {
      get
      {
        return (TypeRampControlRampUp)__GetValueUInt(36, "value__rmpcntl_ramp_up");
      }
      set
      {
        __SetValueUInt(36, "value__rmpcntl_ramp_up", (uint)value);
      }
    }

    public enum TypeRampControlRampDown : byte
    {
      RampDownToStopDisable = 0,
      RampDownToStopEnable = 1,
    }
    public TypeRampControlRampDown RMPCNTLRampDown
    {
      get
      {
        return (TypeRampControlRampDown)__GetValueUInt(36, "value__rmpcntl_ramp_down");
      }
      set
      {
        __SetValueUInt(36, "value__rmpcntl_ramp_down", (uint)value);
      }
    }

    public enum TypeRampControlRampStep : byte
    {
      RampStepMultiplicatorFactor = 0,
    }
    /// <summary>
    /// The enum names only 0, so any other stored factor reads back as an unnamed value. The setter
    /// sends whatever number the enum value holds.
    /// </summary>
    public TypeRampControlRampStep RMPCNTLStepFactor
    {
      get
      {
        return (TypeRampControlRampStep)__GetValueUInt(36, "value__rmpcntl_step_factor");
      }
      set
      {
        __SetValueUInt(36, "value__rmpcntl_step_factor", (uint)value);
      }
    }

    /// <summary>
    /// Slot 37 holds only LOOPDLY.
    /// </summary>
    public byte LOOPDLY
    {
      get
      {
        return (byte)__GetValueUInt(37, "value__loopdly");
      }
      set
      {
        __SetValueUInt(37, "value__loopdly", value);
      }
    }

    public enum TypeMotorControlStartStop : byte
    {
      StopMotor = 0,
      StartMotor = 1,
    }
    /// <summary>
    /// Five MCNTL fields share slot 38, so a write to any of them also sends mode, direction, hard
    /// stop and perform action as last stored. With AutoFlush off, setting MCNTLMode and
    /// MCNTLDirection, then MCNTLStartStop = StartMotor and calling Flush, sends one transfer of
    /// slot 38 carrying all three.
    /// </summary>
    public TypeMotorControlStartStop MCNTLStartStop
    {
      get
      {
        return (TypeMotorControlStartStop)__GetValueUInt(38, "value__mcntl_start_stop");
      }
      set
      {
        __SetValueUInt(38, "value__mcntl_start_stop", (uint)value);
      }
    }

    public enum TypeMotorControlHardStop : byte
    {
      HardStopDisable = 0,
      HardStopEnable = 1,
    }
    /// <summary>
    /// Also in slot 38. Setting only this field still resends the start/stop value last stored in
    /// m_msgs_tx[38].
    /// </summary>
    public TypeMotorControlHardStop MCNTLHardStop
    {
      get
      {
        return (TypeMotorControlHardStop)__GetValueUInt(38, "value__mcntl_hard_stop");
      }
      set
      {
        __SetValueUInt(38, "value__mcntl_hard_stop", (uint)value);
      }
    }

    public enum TypeMotorControlPerformAction : byte
    {
      PerformActionOnce = 0,
      PerformActionContinuously = 1,
    }
    public TypeMotorControlPerformAction MCNTLPerformAction
    {
      get
      {
        return (TypeMotorControlPerformAction)__GetValueUInt(38, "value__mcntl_perform_action");
      }
      set
      {
        __SetValueUInt(38, "value__mcntl_perform_action", (uint)value);
      }
    }

    public enum TypeMotorControlMode : byte
    {
      SendSpecifiedNumberOfStepPulses = 0,
      RotateForSpecifiedNumberOfRotations = 1,
      StepPulsesAndThenRotate = 2,
    }
    /// <summary>
    /// Three named values, 0 to 2, in slot 38.
    /// </summary>
    public TypeMotorControlMode MCNTLMode
    {
      get
      {
        return (TypeMotorControlMode)__GetValueUInt(38, "value__mcntl_mode");
      }
      set
      {
        __SetValueUInt(38, "value__mcntl_mode", (uint)value);
      }
    }

    public enum TypeMotorControlDirection : byte
    {
      RotateClockwise = 0,
      RotateCounterClockwise = 1,
      RotateClockwiseFirstThenCounterClockwise = 2,
      RotateCounterClockwiseFirstThenClockwise = 3,
    }
    /// <summary>
    /// Four named values, 0 to 3, in slot 38.
    /// </summary>
    public TypeMotorControlDirection MCNTLDirection
    {
      get
      {
        return (TypeMotorControlDirection)__GetValueUInt(38, "value__mcntl_direction");
      }
      set
      {
        __SetValueUInt(38, "value__mcntl_direction", (uint)value);
      }
    }

    /// <summary>
    /// The properties from here on mirror those above, reuse the same enums, and sit 39 slots
    /// higher: slot 0 becomes 39, SUBADR1 in slot 1 becomes SUBADR1AI in slot 40, and slot 38
    /// becomes 77. They have their own ids and messages, so a write to one side never sends the
    /// other.
    /// </summary>
    public TypeModeIntOutput MODEEnableDisableINTAI
    {
      get
      {
        return (TypeModeIntOutput)__GetValueUInt(39, "value__mode_enable_disable_int_ai");
      }
      set
      {
        __SetValueUInt(39, "value__mode_enable_disable_int_ai", (uint)value);
      }
    }

    public TypeModeOutputChange MODEOutputChangeACKSTOPAI
    {
      get
      {
        return (TypeModeOutputChange)__GetValueUInt(39, "value__mode_output_change_ack_stop_ai");
      }
      set
      {
        __SetValueUInt(39, "value__mode_output_change_ack_stop_ai", (uint)value);
      }
    }

    public TypeModeRespondSubadr1 MODERespondSubaddress1AI
    {
      get
      {
        return (TypeModeRespondSubadr1)__GetValueUInt(39, "value__mode_respond_subaddress_1_ai");
      }
      set
      {
        __SetValueUInt(39, "value__mode_respond_subaddress_1_ai", (uint)value);
      }
    }

    public TypeModeRespondSubadr2 MODERespondSubaddress2AI
    {
      get
      {
        return (TypeModeRespondSubadr2)__GetValueUInt(39, "value__mode_respond_subaddress_2_ai");
      }
      set
      {
        __SetValueUInt(39, "value__mode_respond_subaddress_2_ai", (uint)value);
      }
    }

    public TypeModeRespondSubadr3 MODERespondSubaddress3AI
    {
      get
      {
        return (TypeModeRespondSubadr3)__GetValueUInt(39, "value__mode_respond_subaddress_3_ai");
      }
      set
      {
        __SetValueUInt(39, "value__mode_respond_subaddress_3_ai", (uint)value);
      }
    }

    public TypeModeRespondAllCall MODERespondAllCallAI
    {
      get
      {
        return (TypeModeRespondAllCall)__GetValueUInt(39, "value__mode_respond_all_call_ai");
      }
      set
      {
        __SetValueUInt(39, "value__mode_respond_all_call_ai", (uint)value);
      }
    }

    /// <summary>
    /// Slot 40 is 1 + 39, the mirror of SUBADR1's slot.
    /// </summary>
    public byte SUBADR1AI
    {
      get
      {
        return (byte)__GetValueUInt(40, "value__subadr1_ai");
      }
      set
      {
        __SetValueUInt(40, "value__subadr1_ai", value);
      }
    }

    public byte SUBADR2AI
    {
      get
      {
        return (byte)__GetValueUInt(41, "value__subadr2_ai");
      }
      set
      {
        __SetValueUInt(41, "value__subadr2_ai", value);
      }
    }

    public byte SUBADR3AI
    {
      get
      {
        return (byte)__GetValueUInt(42, "value__subadr3_ai");
      }
      set
      {
        __SetValueUInt(42, "value__subadr3_ai", value);
      }
    }

    public byte ALLCALLADRAI
    {
      get
      {
        return (byte)__GetValueUInt(43, "value__allcalladr_ai");
      }
      set
      {
        __SetValueUInt(43, "value__allcalladr_ai", value);
      }
    }

    public byte WDTOIAI
    {
      get
      {
        return (byte)__GetValueUInt(44, "value__wdtoi_ai");
      }
      set
      {
        __SetValueUInt(44, "value__wdtoi_ai", value);
      }
    }

    /// <summary>
    /// Write-only, like its partner. Slot 45 (6 + 39) is shared with the four other watchdog _ai
    /// fields.
    /// </summary>
    public TypeWdcntlWdInterruptFlagControl WDCNTLWDINTFlagControlAI
    {
      set
      {
        __SetValueUInt(45, "value__wdcntl_wdint_flag_control_ai", (uint)value);
      }
    }

    public TypeWdcntlWdInterruptFlag WDCNTLWDINTFlagAI
    {
      get
      {
        return (TypeWdcntlWdInterruptFlag)__GetValueUInt(45, "value__wdcntl_wdint_flag_ai");
      }
    }

    public TypeWdcntlWdResetFlag WDCNTLWDRSTFlagAI
    {
      get
      {
        return (TypeWdcntlWdResetFlag)__GetValueUInt(45, "value__wdcntl_wdrst_flag_ai");
      }
      set
      {
        __SetValueUInt(45, "value__wdcntl_wdrst_flag_ai", (uint)value);
      }
    }

    public TypeWdcntlWdMode WDCNTLWDMODAI
    {
      get
      {
        return (TypeWdcntlWdMode)__GetValueUInt(45, "value__wdcntl_wdmod_ai");
      }
      set
      {
        __SetValueUInt(45, "value__wdcntl_wdmod_ai", (uint)value);
      }
    }

    public TypeWdcntlWdEnableDisable WDCNTLWDENAI
    {
      get
      {
        return (TypeWdcntlWdEnableDisable)__GetValueUInt(45, "value__wdcntl_wden_ai");
      }
      set
      {
        __SetValueUInt(45, "value__wdcntl_wden_ai", (uint)value);
      }
    }

    /// <summary>
    /// Read-only, slot 46. Like slot 7, its transmit message is built but no setter here sends it.
    /// </summary>
    public byte IPAI
    {
      get
      {
        return (byte)__GetValueUInt(46, "value__ip_ai");
      }
    }

    /// <summary>
    /// The four INTSTAT _ai flags share slot 47, and each getter is its own transfer.
    /// </summary>
    public TypeIntstatIntp3Flag INTSTATINTP3AI
    {
      get
      {
        return (TypeIntstatIntp3Flag)__GetValueUInt(47, "value__intstat_intp3_ai");
      }
    }

    public TypeIntstatIntp2Flag INTSTATINTP2AI
    {
      get
      {
        return (TypeIntstatIntp2Flag)__GetValueUInt(47, "value__intstat_intp2_ai");
      }
    }

    public TypeIntstatIntp1Flag INTSTATINTP1AI
    {
      get
      {
        return (TypeIntstatIntp1Flag)__GetValueUInt(47, "value__intstat_intp1_ai");
      }
    }

    public TypeIntstatIntp0Flag INTSTATINTP0AI
    {
      get
      {
        return (TypeIntstatIntp0Flag)__GetValueUInt(47, "value__intstat_intp0_ai");
      }
    }

    public byte OPAI
    {
      get
      {
        return (byte)__GetValueUInt(48, "value__op_ai");
      }
      set
      {
        __SetValueUInt(48, "value__op_ai", value);
      }
    }

    public TypeIoConfigP3 IOCP3AI
    {
      get
      {
        return (TypeIoConfigP3)__GetValueUInt(49, "value__ioc_p3_ai");
      }
      set
      {
        __SetValueUInt(49, "value__ioc_p3_ai", (uint)value);
      }
    }

    public TypeIoConfigP2 IOCP2AI
    {
      get
      {
        return (TypeIoConfigP2)__GetValueUInt(49, "value__ioc_p2_ai");
      }
      set
      {
        __SetValueUInt(49, "value__ioc_p2_ai", (uint)value);
      }
    }

    public TypeIoConfigP1 IOCP1AI
    {
      get
      {
        return (TypeIoConfigP1)__GetValueUInt(49, "value__ioc_p1_ai");
      }
      set
      {
        __SetValueUInt(49, "value__ioc_p1_ai", (uint)value);
      }
    }

    public TypeIoConfigP0 IOCP0AI
    {
      get
      {
        return (TypeIoConfigP0)__GetValueUInt(49, "value__ioc_p0_ai");
      }
      set
      {
        __SetValueUInt(49, "value__ioc_p0_ai", (uint)value);
      }
    }

    public TypeMaskInterruptP3 MSKP3AI
    {
      get
      {
        return (TypeMaskInterruptP3)__GetValueUInt(50, "value__msk_p3_ai");
      }
      set
      {
        __SetValueUInt(50, "value__msk_p3_ai", (uint)value);
      }
    }

    public TypeMaskInterruptP2 MSKP2AI
    {
      get
      {
        return (TypeMaskInterruptP2)__GetValueUInt(50, "value__msk_p2_ai");
      }
      set
      {
        __SetValueUInt(50, "value__msk_p2_ai", (uint)value);
      }
    }

    public TypeMaskInterruptP1 MSKP1AI
    {
      get
      {
        return (TypeMaskInterruptP1)__GetValueUInt(50, "value__msk_p1_ai");
      }
      set
      {
        __SetValueUInt(50, "value__msk_p1_ai", (uint)value);
      }
    }

    public TypeMaskInterruptP0 MSKP0AI
    {
      get
      {
        return (TypeMaskInterruptP0)__GetValueUInt(50, "value__msk_p0_ai");
      }
      set
      {
        __SetValueUInt(50, "value__msk_p0_ai", (uint)value);
      }
    }

    /// <summary>
    /// Write-only CLRINT _ai fields share slot 51. A value set here stays in m_msgs_tx[51] and goes
    /// out again with the next write to any of the four.
    /// </summary>
    public TypeClearIntP3 CLRINTINTP3AI
    {
      set
      {
        __SetValueUInt(51, "value__clrint_intp3_ai", (uint)value);
      }
    }

    public TypeClearIntP2 CLRINTINTP2AI
    {
      set
      {
        __SetValueUInt(51, "value__clrint_intp2_ai", (uint)value);
      }
    }

    public TypeClearIntP1 CLRINTINTP1AI
    {
      set
      {
        __SetValueUInt(51, "value__clrint_intp1_ai", (uint)value);
      }
    }

    public TypeClearIntP0 CLRINTINTP0AI
    {
      set
      {
        __SetValueUInt(51, "value__clrint_intp0_ai", (uint)value);
      }
    }

    public TypeIntModeP3 INTMODEP3AI
    {
      get
      {
        return (TypeIntModeP3)__GetValueUInt(52, "value__intmode_p3_ai");
      }
      set
      {
        __SetValueUInt(52, "value__intmode_p3_ai", (uint)value);
      }
    }

    public TypeIntModeP2 INTMODEP2AI
    {
      get
      {
        return (TypeIntModeP2)__GetValueUInt(52, "value__intmode_p2_ai");
      }
      set
      {
        __SetValueUInt(52, "value__intmode_p2_ai", (uint)value);
      }
    }

    public TypeIntModeP1 INTMODEP1AI
    {
      get
      {
        return (TypeIntModeP1)__GetValueUInt(52, "value__intmode_p1_ai");
      }
      set
      {
        __SetValueUInt(52, "value__intmode_p1_ai", (uint)value);
      }
    }

    public TypeIntModeP0 INTMODEP0AI
    {
      get
      {
        return (TypeIntModeP0)__GetValueUInt(52, "value__intmode_p0_ai");
      }
      set
      {
        __SetValueUInt(52, "value__intmode_p0_ai", (uint)value);
      }
    }

    public TypeIntActionUnitExtrasteps INTACSETUPCounterUnitAI
    {
      get
      {
        return (TypeIntActionUnitExtrasteps)__GetValueUInt(53, "value__int_ac_setup_counter_unit_ai");
      }
      set
      {
        __SetValueUInt(53, "value__int_ac_setup_counter_unit_ai", (uint)value);
      }
    }

    public TypeIntActionInterruptMotorControl INTACSETUPMotorControlInterruptAI
    {
      get
      {
        return (TypeIntActionInterruptMotorControl)__GetValueUInt(53, "value__int_ac_setup_motor_control_interrupt_ai");
      }
      set
      {
        __SetValueUInt(53, "value__int_ac_setup_motor_control_interrupt_ai", (uint)value);
      }
    }

    public TypeIntMotorSetup INTMTRSETUPAI
    {
      get
      {
        return (TypeIntMotorSetup)__GetValueUInt(54, "value__int_mtr_setup_ai");
      }
      set
      {
        __SetValueUInt(54, "value__int_mtr_setup_ai", (uint)value);
      }
    }

    public TypeIntExtraStep INTESSETUPAI
    {
      get
      {
        return (TypeIntExtraStep)__GetValueUInt(55, "value__int_es_setup_ai");
      }
      set
      {
        __SetValueUInt(55, "value__int_es_setup_ai", (uint)value);
      }
    }

    public TypeIntAutoClr INTAUTOCLRAI
    {
      get
      {
        return (TypeIntAutoClr)__GetValueUInt(56, "value__int_auto_clr_ai");
      }
      set
      {
        __SetValueUInt(56, "value__int_auto_clr_ai", (uint)value);
      }
    }

    public TypeSetmodeOutputCcwStop SETMODECCWStopAI
    {
      get
      {
        return (TypeSetmodeOutputCcwStop)__GetValueUInt(57, "value__setmode_ccw_stop_ai");
      }
      set
      {
        __SetValueUInt(57, "value__setmode_ccw_stop_ai", (uint)value);
      }
    }

    public TypeSetmodeOutputCwStop SETMODECWStopAI
    {
      get
      {
        return (TypeSetmodeOutputCwStop)__GetValueUInt(57, "value__setmode_cw_stop_ai");
      }
      set
      {
        __SetValueUInt(57, "value__setmode_cw_stop_ai", (uint)value);
      }
    }

    /// <summary>
    /// Its id is value__phcntl_output_drive_ai, not the phase_control form used in slot 19. __Init
    /// looks up this exact id, so the file must contain it.
    /// </summary>
    public TypePhaseControl PHCNTLOutputDriveAI
    {
      get
      {
        return (TypePhaseControl)__GetValueUInt(58, "value__phcntl_output_drive_ai");
      }
      set
      {
        __SetValueUInt(58, "value__phcntl_output_drive_ai", (uint)value);
      }
    }

    /// <summary>
    /// Slots 59 and 60 mirror SROTNL and SROTNH and are sent as two transfers.
    /// </summary>
    public byte SROTNLAI
    {
      get
      {
        return (byte)__GetValueUInt(59, "value__srotnl_ai");
      }
      set
      {
        __SetValueUInt(59, "value__srotnl_ai", value);
      }
    }

    public byte SROTNHAI
    {
      get
      {
        return (byte)__GetValueUInt(60, "value__srotnh_ai");
      }
      set
      {
        __SetValueUInt(60, "value__srotnh_ai", value);
      }
    }

    public byte CWPWLAI
    {
      get
      {
        return (byte)__GetValueUInt(61, "value__cwpwl_ai");
      }
      set
      {
        __SetValueUInt(61, "value__cwpwl_ai", value);
      }
    }

    public byte CWPWHAI
    {
      get
      {
        return (byte)__GetValueUInt(62, "value__cwpwh_ai");
      }
      set
      {
        __SetValueUInt(62, "value__cwpwh_ai", value);
      }
    }

    public byte CCWPWLAI
    {
      get
      {
        return (byte)__GetValueUInt(63, "value__ccwpwl_ai");
      }
      set
      {
        __SetValueUInt(63, "value__ccwpwl_ai", value);
      }
    }

    public byte CCWPWHAI
    {
      get
      {
        return (byte)__GetValueUInt(64, "value__ccwpwh_ai");
      }
      set
      {
        __SetValueUInt(64, "value__ccwpwh_ai", value);
      }
    }

    public byte CWSCOUNTLAI
    {
      get
      {
        return (byte)__GetValueUInt(65, "value__cwscountl_ai");
      }
      set
      {
        __SetValueUInt(65, "value__cwscountl_ai", value);
      }
    }

    public byte CWSCOUNTHAI
    {
      get
      {
        return (byte)__GetValueUInt(66, "value__cwscounth_ai");
      }
      set
      {
        __SetValueUInt(66, "value__cwscounth_ai", value);
      }
    }

    public byte CCWSCOUNTLAI
    {
      get
      {
        return (byte)__GetValueUInt(67, "value__ccwscountl_ai");
      }
      set
      {
        __SetValueUInt(67, "value__ccwscountl_ai", value);
      }
    }

    public byte CCWSCOUNTHAI
    {
      get
      {
        return (byte)__GetValueUInt(68, "value__ccwscounth_ai");
      }
      set
      {
        __SetValueUInt(68, "value__ccwscounth_ai", value);
      }
    }

    public byte CWRCOUNTLAI
    {
      get
      {
        return (byte)__GetValueUInt(69, "value__cwrcountl_ai");
      }
      set
      {
        __SetValueUInt(69, "value__cwrcountl_ai", value);
      }
    }

    public byte CWRCOUNTHAI
    {
      get
      {
        return (byte)__GetValueUInt(70, "value__cwrcounth_ai");
      }
      set
      {
        __SetValueUInt(70, "value__cwrcounth_ai", value);
      }
    }

    public byte CCWRCOUNTLAI
    {
      get
      {
        return (byte)__GetValueUInt(71, "value__ccwrcountl_ai");
      }
      set
      {
        __SetValueUInt(71, "value__ccwrcountl_ai", value);
      }
    }

    public byte CCWRCOUNTHAI
    {
      get
      {
        return (byte)__GetValueUInt(72, "value__ccwrcounth_ai");
      }
      set
      {
        __SetValueUInt(72, "value__ccwrcounth_ai", value);
      }
    }

    public byte EXTRASTEPS0AI
    {
      get
      {
        return (byte)__GetValueUInt(73, "value__extrasteps0_ai");
      }
      set
      {
        __SetValueUInt(73, "value__extrasteps0_ai", value);
      }
    }

    public byte EXTRASTEPS1AI
    {
      get
      {
        return (byte)__GetValueUInt(74, "value__extrasteps1_ai");
      }
      set
      {
        __SetValueUInt(74, "value__extrasteps1_ai", value);
      }
    }

    public TypeRampControlRampUp RMPCNTLRampUpAI
    {
      get
      {
        return (TypeRampControlRampUp)__GetValueUInt(75, "value__rmpcntl_ramp_up_ai");
      }
      set
      {
        __SetValueUInt(75, "value__rmpcntl_ramp_up_ai", (uint)value);
      }
    }

    public TypeRampControlRampDown RMPCNTLRampDownAI
    {
      get
      {
        return (TypeRampControlRampDown)__GetValueUInt(75, "value__rmpcntl_ramp_down_ai");
      }
      set
      {
        __SetValueUInt(75, "value__rmpcntl_ramp_down_ai", (uint)value);
      }
    }

    /// <summary>
    /// Same single named value as RMPCNTLStepFactor, in slot 75 with the two _ai ramp fields.
    /// </summary>
    public TypeRampControlRampStep RMPCNTLStepFactorAI
    {
      get
      {
        return (TypeRampControlRampStep)__GetValueUInt(75, "value__rmpcntl_step_factor_ai");
      }
      set
      {
        __SetValueUInt(75, "value__rmpcntl_step_factor_ai", (uint)value);
      }
    }

    public byte LOOPDLYAI
    {
      get
      {
        return (byte)__GetValueUInt(76, "value__loopdly_ai");
      }
      set
      {
        __SetValueUInt(76, "value__loopdly_ai", value);
      }
    }

    /// <summary>
    /// Slot 77 is the last index, which is why the arrays in __Init hold 78 entries.
    /// </summary>
    public TypeMotorControlStartStop MCNTLStartStopAI
    {
      get
      {
        return (TypeMotorControlStartStop)__GetValueUInt(77, "value__mcntl_start_stop_ai");
      }
      set
      {
        __SetValueUInt(77, "value__mcntl_start_stop_ai", (uint)value);
      }
    }

    public TypeMotorControlHardStop MCNTLHardStopAI
    {
      get
      {
        return (TypeMotorControlHardStop)__GetValueUInt(77, "value__mcntl_hard_stop_ai");
      }
      set
      {
        __SetValueUInt(77, "value__mcntl_hard_stop_ai", (uint)value);
      }
    }

    public TypeMotorControlPerformAction MCNTLPerformActionAI
    {
      get
      {
        return (TypeMotorControlPerformAction)__GetValueUInt(77, "value__mcntl_perform_action_ai");
      }
      set
      {
        __SetValueUInt(77, "value__mcntl_perform_action_ai", (uint)value);
      }
    }

    public TypeMotorControlMode MCNTLModeAI
    {
      get
      {
        return (TypeMotorControlMode)__GetValueUInt(77, "value__mcntl_mode_ai");
      }
      set
      {
        __SetValueUInt(77, "value__mcntl_mode_ai", (uint)value);
      }
    }

    public TypeMotorControlDirection MCNTLDirectionAI
    {
      get
      {
        return (TypeMotorControlDirection)__GetValueUInt(77, "value__mcntl_direction_ai");
      }
      set
      {
        __SetValueUInt(77, "value__mcntl_direction_ai", (uint)value);
      }
    }

    /// <summary>
    /// Looks up group id in the groups of the loaded DORLENEX file and builds the messages for slot idx.
    /// It throws if the id is missing, so a file that does not match this class fails in the
    /// constructor, not on first use. When process_call is true, reads reuse the transmit message.
    /// That only works because m_msgs_rx is typed as the common DorlenexMasterMessage base.
    /// </summary>
    private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
    {
      // FindIndexById gives -1 for an absent id, and that is the only result checked here.
      int idx_vg = value_groups.FindIndexById(id);
      if (idx_vg == -1)
      {
        // Thrown up through __Init and out of the constructor, so no Pca9629 is returned when any
        // one of the 78 ids is missing.
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }
      // idx is this class's slot number and idx_vg is the group's position in the file. They need
      // not match, so the file may list its groups in any order.
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_vg]);

      if (!process_call)
      {
        // A separate receive message keeps read results out of the transmit buffer.
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_vg]);
      }
      else
      {
        // Here one object serves both directions, so a read would overwrite the data the next
        // write sends. No call in __Init takes this branch.
        m_msgs_rx[idx] = m_msgs_tx[idx];
      }
    }

    /// <summary>
    /// The slot numbers passed below are the same literals the properties pass to __GetValueUInt
    /// and __SetValueUInt. Adding a property that needs a new slot means adding a call here and
    /// growing all three arrays together.
    /// </summary>
    private void __Init()
    {
      // The groups for i2c_addr are fetched once and passed to every __InitMsgs call below.
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

      // 78 is 39 base slots (0 to 38) plus 39 _ai slots (39 to 77). All three arrays must keep the
      // same length, because Flush walks m_tx_flush_needed and indexes m_msgs_tx with the same
      // counter.
      m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[78];
      m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[78];
      // All flags start false, so nothing is pending until a setter runs with AutoFlush off.
      m_tx_flush_needed = new bool[78];

      // Each id named here is one field of its slot. The other fields of a shared slot, such as
      // value__mode_respond_all_call in slot 0, are reached by id through the same message.
      __InitMsgs(value_groups, 0, "value__mode_enable_disable_int", false        );
      __InitMsgs(value_groups, 1, "value__subadr1", false        );
      __InitMsgs(value_groups, 2, "value__subadr2", false        );
      __InitMsgs(value_groups, 3, "value__subadr3", false        );
      __InitMsgs(value_groups, 4, "value__allcalladr", false        );
      __InitMsgs(value_groups, 5, "value__wdtoi", false        );
      __InitMsgs(value_groups, 6, "value__wdcntl_wdint_flag_control", false        );
      __InitMsgs(value_groups, 7, "value__ip", false        );
      __InitMsgs(value_groups, 8, "value__intstat_intp3", false        );
      __InitMsgs(value_groups, 9, "value__op", false        );
      __InitMsgs(value_groups, 10, "value__ioc_p3", false        );
      __InitMsgs(value_groups, 11, "value__msk_p3", false        );
      __InitMsgs(value_groups, 12, "value__clrint_intp3", false        );
      __InitMsgs(value_groups, 13, "value__intmode_p3", false        );
      __InitMsgs(value_groups, 14, "value__int_ac_setup_counter_unit", false        );
      __InitMsgs(value_groups, 15, "value__int_mtr_setup", false        );
      __InitMsgs(value_groups, 16, "value__int_es_setup", false        );
      __InitMsgs(value_groups, 17, "value__int_auto_clr", false        );
      __InitMsgs(value_groups, 18, "value__setmode_ccw_stop", false        );
      __InitMsgs(value_groups, 19, "value__phcntl_phase_control_output_drive", false        );
      __InitMsgs(value_groups, 20, "value__srotnl", false        );
      __InitMsgs(value_groups, 21, "value__srotnh", false        );
      __InitMsgs(value_groups, 22, "value__cwpwl", false        );
      __InitMsgs(value_groups, 23, "value__cwpwh", false        );
      __InitMsgs(value_groups, 24, "value__ccwpwl", false        );
      __InitMsgs(value_groups, 25, "value__ccwpwh", false        );
      __InitMsgs(value_groups, 26, "value__cwscountl", false        );
      __InitMsgs(value_groups, 27, "value__cwscounth", false        );
      __InitMsgs(value_groups, 28, "value__ccwscountl", false        );
      __InitMsgs(value_groups, 29, "value__ccwscounth", false        );
      __InitMsgs(value_groups, 30, "value__cwrcountl", false        );
      __InitMsgs(value_groups, 31, "value__cwrcounth", false        );
      __InitMsgs(value_groups, 32, "value__ccwrcountl", false        );
      __InitMsgs(value_groups, 33, "value__ccwrcounth", false        );
      __InitMsgs(value_groups, 34, "value__extrasteps0", false        );
      __InitMsgs(value_groups, 35, "value__extrasteps1", false        );
      __InitMsgs(value_groups, 36, "value__rmpcntl_ramp_up", false        );
      __InitMsgs(value_groups, 37, "value__loopdly", false        );
      __InitMsgs(value_groups, 38, "value__mcntl_start_stop", false        );
      // Slot 39 starts the _ai block, laid out in the same order as slots 0 to 38.
      __InitMsgs(value_groups, 39, "value__mode_enable_disable_int_ai", false        );
      __InitMsgs(value_groups, 40, "value__subadr1_ai", false        );
      __InitMsgs(value_groups, 41, "value__subadr2_ai", false        );
      __InitMsgs(value_groups, 42, "value__subadr3_ai", false        );
      __InitMsgs(value_groups, 43, "value__allcalladr_ai", false        );
      __InitMsgs(value_groups, 44, "value__wdtoi_ai", false        );
      __InitMsgs(value_groups, 45, "value__wdcntl_wdint_flag_control_ai", false        );
      __InitMsgs(value_groups, 46, "value__ip_ai", false        );
      __InitMsgs(value_groups, 47, "value__intstat_intp3_ai", false        );
      __InitMsgs(value_groups, 48, "value__op_ai", false        );
      __InitMsgs(value_groups, 49, "value__ioc_p3_ai", false        );
      __InitMsgs(value_groups, 50, "value__msk_p3_ai", false        );
      __InitMsgs(value_groups, 51, "value__clrint_intp3_ai", false        );
      __InitMsgs(value_groups, 52, "value__intmode_p3_ai", false        );
      __InitMsgs(value_groups, 53, "value__int_ac_setup_counter_unit_ai", false        );
      __InitMsgs(value_groups, 54, "value__int_mtr_setup_ai", false        );
      __InitMsgs(value_groups, 55, "value__int_es_setup_ai", false        );
      __InitMsgs(value_groups, 56, "value__int_auto_clr_ai", false        );
      __InitMsgs(value_groups, 57, "value__setmode_ccw_stop_ai", false        );
      __InitMsgs(value_groups, 58, "value__phcntl_output_drive_ai", false        );
      __InitMsgs(value_groups, 59, "value__srotnl_ai", false        );
      __InitMsgs(value_groups, 60, "value__srotnh_ai", false        );
      __InitMsgs(value_groups, 61, "value__cwpwl_ai", false        );
      __InitMsgs(value_groups, 62, "value__cwpwh_ai", false        );
      __InitMsgs(value_groups, 63, "value__ccwpwl_ai", false        );
      __InitMsgs(value_groups, 64, "value__ccwpwh_ai", false        );
      __InitMsgs(value_groups, 65, "value__cwscountl_ai", false        );
      __InitMsgs(value_groups, 66, "value__cwscounth_ai", false        );
      __InitMsgs(value_groups, 67, "value__ccwscountl_ai", false        );
      __InitMsgs(value_groups, 68, "value__ccwscounth_ai", false        );
      __InitMsgs(value_groups, 69, "value__cwrcountl_ai", false        );
      __InitMsgs(value_groups, 70, "value__cwrcounth_ai", false        );
      __InitMsgs(value_groups, 71, "value__ccwrcountl_ai", false        );
      __InitMsgs(value_groups, 72, "value__ccwrcounth_ai", false        );
      __InitMsgs(value_groups, 73, "value__extrasteps0_ai", false        );
      __InitMsgs(value_groups, 74, "value__extrasteps1_ai", false        );
      __InitMsgs(value_groups, 75, "value__rmpcntl_ramp_up_ai", false        );
      __InitMsgs(value_groups, 76, "value__loopdly_ai", false        );
      __InitMsgs(value_groups, 77, "value__mcntl_start_stop_ai", false        );

      // Every slot from 0 to 77 was filled above, so no entry is null here. The defaults give the
      // unset fields of each shared slot a starting value, and that is what goes out beside the
      // first field a caller sets.
      foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in m_msgs_tx)
      {
        msg_tx.SetDefaultData();
      }
    }

    /// <summary>
    /// Called only from __SetValueUInt, after the field is stored, so the message sent or marked
    /// already holds the new value.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
      if (m_tx_auto_flush)
      {
        // Sends the whole slot now. It leaves the flag for idx alone, so a flag left set by a
        // failed Flush is sent again by the next Flush.
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      }
      else
      {
        // Marking twice does no harm: repeated sets of one slot collapse into one transfer
        // carrying the last values. Setting SUBADR1 to 5 and then 7 sends only 7.
        m_tx_flush_needed[idx] = true;
      }
    }

    /// <summary>
    /// Always goes to the bus and keeps no cache, so a value pending in m_msgs_tx is not visible to
    /// a getter until it is flushed.
    /// </summary>
    private uint __GetValueUInt(int idx, string id)
    {
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      // The id picks one field out of the group just transferred into m_msgs_rx[idx].
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    /// <summary>
    /// Stores before transferring, so with AutoFlush on the transfer carries the new value, and
    /// with it off Flush later sends the latest stored value.
    /// </summary>
    private void __SetValueUInt(int idx, string id, uint value)
    {
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }

    /// <summary>
    /// Sends pending slots in ascending slot order, one transfer per slot, whatever order the
    /// setters ran in. Setting MCNTLStartStop (slot 38) before SROTNL (slot 20) still sends slot 20
    /// first.
    /// </summary>
    public void Flush()
    {
      for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
      {
        if (m_tx_flush_needed[idx])
        {
          m_dorlenex_master.TransferData(m_msgs_tx[idx]);
          // Cleared only after TransferData returns, so if it throws, this slot and every later
          // marked slot stay pending.
          m_tx_flush_needed[idx] = false;
        }
      }
    }

    /// <summary>
    /// Turning it off defers later writes but does not undo writes already sent.
    /// </summary>
    public Boolean AutoFlush
    {
      get
      {
        return m_tx_auto_flush;
      }
      set
      {
        m_tx_auto_flush = value;
        // Switching to true sends anything pending first, so no deferred write is left behind once
        // setters go back to sending directly. Setting true while it is already true runs Flush
        // over an all-false array, unless a failed Flush left flags set.
        if (m_tx_auto_flush)
        {
          Flush();
        }
      }
    }
  }
}
