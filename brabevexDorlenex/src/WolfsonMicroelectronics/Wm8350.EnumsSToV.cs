/*
 * Declares the byte-backed value sets for single-bit and small multi-bit fields of the Wm8350
 * class. They cover comparator and watchdog interrupt masks, supply overrides, system control,
 * hibernate behaviour, first-level interrupt status, regulator under-voltage status and masks, and
 * VCC fault masking. Each enum gives a field's raw code a named meaning, so a property can cast
 * the enum to Byte when writing and cast the read integer back when reading, the same way the GPIO
 * and charger properties handle their own enums. Most types have exactly the codes 0 and 1, a few
 * carry two-bit or wider codes, and the meaning of 0 differs from type to type, so each must be
 * read on its own.
 */
namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
  public partial class Wm8350
  {
    /// <summary>
    /// In each comparator mask enum, 1 masks that comparator's interrupt and 0 leaves it unmasked,
    /// so a zero code, which is also the default value of the enum, lets the interrupt through.
    /// </summary>
    public enum TypeStatus2MaskDcomp1: byte
    {
      AUXADCComparator1DoNotMaskInterrupt=0,
      AUXADCComparator1MaskInterrupt=1,

    }//TypeStatus2MaskDcomp1

    public enum TypeStatus2MaskDcomp2: byte
    {
      AUXADCComparator2DoNotMaskInterrupt=0,
      AUXADCComparator2MaskInterrupt=1,

    }//TypeStatus2MaskDcomp2

    public enum TypeStatus2MaskDcomp3: byte
    {
      AUXADCComparator3DoNotMaskInterrupt=0,
      AUXADCComparator3MaskInterrupt=1,

    }//TypeStatus2MaskDcomp3

    public enum TypeStatus2MaskDcomp4: byte
    {
      AUXADCComparator4DoNotMaskInterrupt=0,
      AUXADCComparator4MaskInterrupt=1,

    }//TypeStatus2MaskDcomp4

    /// <summary>
    /// The hysteresis comparator, USB current limit and watchdog timeout masks follow the same rule
    /// as the comparator masks above: 1 masks and 0 passes.
    /// </summary>
    public enum TypeStatus2MaskHystComp: byte
    {
      HysteresisComparatorDoNotMaskInterrupt=0,
      HysteresisComparatorMaskInterrupt=1,

    }//TypeStatus2MaskHystComp

    public enum TypeStatus2MaskUsbLimit: byte
    {
      USBCurrentLimitDoNotMaskInterrupt=0,
      USBCurrentLimitMaskInterrupt=1,

    }//TypeStatus2MaskUsbLimit

    public enum TypeStatus2MaskWdogTo: byte
    {
      WatchdogTimeoutDoNotMaskInterrupt=0,
      WatchdogTimeoutMaskInterrupt=1,

    }//TypeStatus2MaskWdogTo

    /// <summary>
    /// In the first override group, 1 overrides the named converter's signal and 0 leaves it alone;
    /// it has members only for DCDC1, 3, 4 and 6, not for every converter.
    /// </summary>
    public enum TypeSupplyOverrides1Dc1: byte
    {
      NOOverrideOfTheDCDC1Signal=0,
      OverrideOfTheDCDC1Signal=1,

    }//TypeSupplyOverrides1Dc1

    public enum TypeSupplyOverrides1Dc3: byte
    {
      NOOverrideOfTheDCDC3Signal=0,
      OverrideOfTheDCDC3Signal=1,

    }//TypeSupplyOverrides1Dc3

    public enum TypeSupplyOverrides1Dc4: byte
    {
      NOOverrideOfTheDCDC4Signal=0,
      OverrideOfTheDCDC4Signal=1,

    }//TypeSupplyOverrides1Dc4

    public enum TypeSupplyOverrides1Dc6: byte
    {
      NOOverrideOfTheDCDC6Signal=0,
      OverrideOfTheDCDC6Signal=1,

    }//TypeSupplyOverrides1Dc6

    /// <summary>
    /// The second override group uses the same 0 and 1 sense as the first but covers the
    /// under-voltage signals of DCDC1 to 6 and LDO1 to 4, plus the over-current limit switch; its
    /// types are distinct from the first group's, so a value from one cannot be assigned to the
    /// other without an explicit cast.
    /// </summary>
    public enum TypeSupplyOverrides2Dc1: byte
    {
      NoOverrrideOfTheUnderVoltageDCDC1Signal=0,
      OverrrideOfTheUnderVoltageDCDC1Signal=1,

    }//TypeSupplyOverrides2Dc1

    public enum TypeSupplyOverrides2Dc2: byte
    {
      NoOverrrideOfTheUnderVoltageDCDC2Signal=0,
      OverrrideOfTheUnderVoltageDCDC2Signal=1,

    }//TypeSupplyOverrides2Dc2

    public enum TypeSupplyOverrides2Dc3: byte
    {
      NoOverrrideOfTheUnderVoltageDCDC3Signal=0,
      OverrrideOfTheUnderVoltageDCDC3Signal=1,

    }//TypeSupplyOverrides2Dc3

    public enum TypeSupplyOverrides2Dc4: byte
    {
      NoOverrrideOfTheUnderVoltageDCDC4Signal=0,
      OverrrideOfTheUnderVoltageDCDC4Signal=1,

    }//TypeSupplyOverrides2Dc4

    public enum TypeSupplyOverrides2Dc5: byte
    {
      NoOverrrideOfTheUnderVoltageDCDC5Signal=0,
      OverrrideOfTheUnderVoltageDCDC5Signal=1,

    }//TypeSupplyOverrides2Dc5

    public enum TypeSupplyOverrides2Dc6: byte
    {
      NoOverrrideOfTheUnderVoltageDCDC6Signal=0,
      OverrrideOfTheUnderVoltageDCDC6Signal=1,

    }//TypeSupplyOverrides2Dc6

    public enum TypeSupplyOverrides2Ldo1: byte
    {
      NoOverrrideOfTheUnderVoltageLDO1Signal=0,
      OverrrideOfTheUnderVoltageLDO1Signal=1,

    }//TypeSupplyOverrides2Ldo1

    public enum TypeSupplyOverrides2Ldo2: byte
    {
      NoOverrrideOfTheUnderVoltageLDO2Signal=0,
      OverrrideOfTheUnderVoltageLDO2Signal=1,

    }//TypeSupplyOverrides2Ldo2

    public enum TypeSupplyOverrides2Ldo3: byte
    {
      NoOverrrideOfTheUnderVoltageLDO3Signal=0,
      OverrrideOfTheUnderVoltageLDO3Signal=1,

    }//TypeSupplyOverrides2Ldo3

    public enum TypeSupplyOverrides2Ldo4: byte
    {
      NoOverrrideOfTheUnderVoltageLDO4Signal=0,
      OverrrideOfTheUnderVoltageLDO4Signal=1,

    }//TypeSupplyOverrides2Ldo4

    public enum TypeSupplyOverrides2Ovcr: byte
    {
      NoOverrrideOfTheOverCurrentLimitSwitchSignal=0,
      OverrrideOfTheOverCurrentLimitSwitchSignal=1,

    }//TypeSupplyOverrides2Ovcr

    /// <summary>
    /// Here 0 is the active action: writing the zero code, which is also
    /// default(TypeSystemControl1ChipOn), requests powering down the whole chip, while 1 keeps it
    /// running.
    /// </summary>
    public enum TypeSystemControl1ChipOn: byte
    {
      PowerDownWholeChip=0,
      NoPowerDown=1,

    }//TypeSystemControl1ChipOn

    /// <summary>
    /// Only code 0 is named; any other code read back still casts into this type without error but
    /// matches no member, so a switch over it needs a default branch.
    /// </summary>
    public enum TypeSystemControl1ChipReset: byte
    {
      ResetByStateMachine=0,

    }//TypeSystemControl1ChipReset

    public enum TypeSystemControl1Debug: byte
    {
      WatchdogTimerNormalOperation=0,
      WatchdogTimerHaltWDOG=1,

    }//TypeSystemControl1Debug

    /// <summary>
    /// The polarity sense is reversed between the two pins: for IRQ, 0 means active low, while in
    /// TypeSystemControl1OnPol 0 means active high, so code cannot carry one polarity value over to
    /// the other.
    /// </summary>
    public enum TypeSystemControl1Irq: byte
    {
      IRQPinPolarityActiveLow=0,
      IRQPinPolarityActiveHigh=1,

    }//TypeSystemControl1Irq

    public enum TypeSystemControl1MemValid: byte
    {
      ExternalMemoryNotValidNeedsRestoring=0,
      ExternalMemoryValid=1,

    }//TypeSystemControl1MemValid

    /// <summary>
    /// Going by the member names, the longer debounce time is code 0 and the shorter is code 1, so
    /// a zeroed field selects the slower shutdown.
    /// </summary>
    public enum TypeSystemControl1OnDeb: byte
    {
      ShutdownFunctionDebounceTime10S=0,
      ShutdownFunctionDebounceTime5S=1,

    }//TypeSystemControl1OnDeb

    public enum TypeSystemControl1OnPol: byte
    {
      ONPinPolarityActiveHigh=0,
      ONPinPolarityActiveLow=1,

    }//TypeSystemControl1OnPol

    /// <summary>
    /// For the fault action, 0 only shuts down and 1 shuts down and then runs startup again, going
    /// by the member names.
    /// </summary>
    public enum TypeSystemControl1Power: byte
    {
      FaultActionShutDown=0,
      FaultActionShutDownStartup=1,

    }//TypeSystemControl1Power

    /// <summary>
    /// Two-bit code whose named hold times double with each step, so code n names 15 × 2^n ms; for
    /// example, code 2 is 60 ms and code 3 is 120 ms.
    /// </summary>
    public enum TypeSystemControl1RstPin: byte
    {
      RSTMEMRSTHeldLow15Ms=0,
      RSTMEMRSTHeldLow30Ms=1,
      RSTMEMRSTHeldLow60Ms=2,
      RSTMEMRSTHeldLow120Ms=3,

    }//TypeSystemControl1RstPin

    public enum TypeSystemControl1Setup: byte
    {
      ChipNotConfigured=0,
      ChipConfigured=1,

    }//TypeSystemControl1Setup

    public enum TypeSystemControl1Sleep: byte
    {
      BandgapNeverInSleepMode=0,
      BandgapSleepModeControlledByMainSM=1,

    }//TypeSystemControl1Sleep

    public enum TypeSystemControl1SysRst: byte
    {
      ProcessorResetDisabled=0,
      ProcessorResetEnabled=1,

    }//TypeSystemControl1SysRst

    public enum TypeSystemControl1Vcc: byte
    {
      OverVoltageNotIncludedInVCCFAULTSignal=0,
      OverVoltageIncludedInVCCFAULTSignal=1,

    }//TypeSystemControl1Vcc

    /// <summary>
    /// The member names and codes here are the same as in TypeSystemHibernateWdogHib further down,
    /// but the types are separate, so moving a value between the two fields needs a cast through
    /// its numeric code.
    /// </summary>
    public enum TypeSystemControl2HibMode: byte
    {
      WatchdogDisabledInHibernate=0,
      WatchdogControlledByWDOGMODEInHibernate=1,

    }//TypeSystemControl2HibMode

    public enum TypeSystemControl2Mstr: byte
    {
      Slave=0,
      Master=1,

    }//TypeSystemControl2Mstr

    /// <summary>
    /// In both the master and slave current selects, 0 picks the lower current named and 1 the
    /// higher; TypeSystemControl2Nolim is a separate field in which 1 removes the limit regardless
    /// of these settings, by its member names.
    /// </summary>
    public enum TypeSystemControl2Mstr500ma: byte
    {
      USBMasterModeCurrent100MA=0,
      USBMasterModeCurrent500MA=1,

    }//TypeSystemControl2Mstr500ma

    public enum TypeSystemControl2MstrSrc: byte
    {
      MasterModeSourceDCDC25=0,
      MasterModeSourceLINE=1,

    }//TypeSystemControl2MstrSrc

    public enum TypeSystemControl2Nolim: byte
    {
      USBCurrentLimitPerSetting=0,
      NoUSBCurrentLimit=1,

    }//TypeSystemControl2Nolim

    public enum TypeSystemControl2Slv500ma: byte
    {
      USBSlaveModeCurrent100MA=0,
      USBSlaveModeCurrent500MA=1,

    }//TypeSystemControl2Slv500ma

    /// <summary>
    /// There are two separate suspend fields: in this one 1 suspends USB, while
    /// TypeSystemControl2Susp8ma has its own code in which 1 enables the 8 mA suspend option, so
    /// each must be set on its own.
    /// </summary>
    public enum TypeSystemControl2Susp: byte
    {
      USBEnabled=0,
      USBSuspended=1,

    }//TypeSystemControl2Susp

    public enum TypeSystemControl2Susp8ma: byte
    {
      USBNotSuspended=0,
      USBSuspended8MAOptionEnabled=1,

    }//TypeSystemControl2Susp8ma

    /// <summary>
    /// Two-bit mode with four named codes: 0 disables the watchdog, 1 raises an interrupt on
    /// time-out, 2 raises an interrupt and resets the system, and 3 interrupts only on the first
    /// time-out, as the names state.
    /// </summary>
    public enum TypeSystemControl2WdMode: byte
    {
      WatchdogModeDisabled=0,
      WatchdogModeSYSWDOGTOInterruptOnTimeOut=1,
      WatchdogModeWKUPWDOGRSTInterruptAndSystemResetOnTimeOut=2,
      WatchdogModeWKUPWDOGTOInterruptOnFirstTimeOut=3,

    }//TypeSystemControl2WdMode

    /// <summary>
    /// Six named codes, 0 to 5, whose named durations double with each step from 0.125 s to 4 s; a
    /// code above 5 read back casts without error but has no member.
    /// </summary>
    public enum TypeSystemControl2WdTo: byte
    {
      WatchdogTimeout0125S=0,
      WatchdogTimeout0250S=1,
      WatchdogTimeout0500S=2,
      WatchdogTimeout1000S=3,
      WatchdogTimeout2000S=4,
      WatchdogTimeout4000S=5,

    }//TypeSystemControl2WdTo

    public enum TypeSystemHibernateHiber: byte
    {
      ChipStateActive=0,
      ChipStateHibernate=1,

    }//TypeSystemHibernateHiber

    public enum TypeSystemHibernateIrgHib: byte
    {
      IRQPinStateInHibernateModeNormalOperation=0,
      IRQPinStateInHibernateModeForcedToIndicateNoIRQ=1,

    }//TypeSystemHibernateIrgHib

    /// <summary>
    /// In the hibernate pin enums, 0 means the pin is asserted low during hibernate and 1 means it
    /// is not asserted, so a zeroed field holds the pin low.
    /// </summary>
    public enum TypeSystemHibernateMemrstHib: byte
    {
      MEMRSTPinStateInHibernateModeAssertedLow=0,
      MEMRSTPinStateInHibernateModeNotAssertedHigh=1,

    }//TypeSystemHibernateMemrstHib

    public enum TypeSystemHibernatePccompHib: byte
    {
      HysteresisCompNotUsedInHibernate=0,
      HysteresisCompIsOnInHibernate=1,

    }//TypeSystemHibernatePccompHib

    /// <summary>
    /// Here 0 is the code that does act: leaving hibernate with this field at 0 requests a register
    /// reset, and 1 keeps the registers.
    /// </summary>
    public enum TypeSystemHibernateResetHib: byte
    {
      LeavingHibernateStateDoRegisterReset=0,
      LeavingHibernateStateDoNoRegisterReset=1,

    }//TypeSystemHibernateResetHib

    public enum TypeSystemHibernateRstHib: byte
    {
      RSTPinInHibernateModeAssertedLow=0,
      RSTPinInHibernateModeNotAssertedHigh=1,

    }//TypeSystemHibernateRstHib

    /// <summary>
    /// Under TypeSystemHibernateStartup, 1 sends the move from hibernate to active through the
    /// startup sequence and 0 skips it, by the member names.
    /// </summary>
    public enum TypeSystemHibernateStartup: byte
    {
      HibernateToActiveNotThroughStartupState=0,
      HibernateToActiveThroughStartupSequence=1,

    }//TypeSystemHibernateStartup

    public enum TypeSystemHibernateTempmonHib: byte
    {
      TempMonitoringOffInHibernateState=0,
      TempMonitoringOnInHibernateState=1,

    }//TypeSystemHibernateTempmonHib

    public enum TypeSystemHibernateWdogHib: byte
    {
      WatchdogDisabledInHibernate=0,
      WatchdogControlledByWDOGMODEInHibernate=1,

    }//TypeSystemHibernateWdogHib

    /// <summary>
    /// First-level interrupt status: in each of these twelve types, from AUXADC to wake-up, 1
    /// reports that the named block's interrupt occurred and 0 reports that it did not.
    /// </summary>
    public enum TypeSystemInterruptsAuxadc: byte
    {
      FirstLevelAUXADCComparatorInterruptNotOccurred=0,
      FirstLevelAUXADCComparatorInterruptOccurred=1,

    }//TypeSystemInterruptsAuxadc

    public enum TypeSystemInterruptsChg: byte
    {
      FirstLevelChargerInterruptNotOccurred=0,
      FirstLevelChargerInterruptOccurred=1,

    }//TypeSystemInterruptsChg

    public enum TypeSystemInterruptsCodec: byte
    {
      FirstLevelCodecInterruptNotOccurred=0,
      FirstLevelCodecInterruptOccurred=1,

    }//TypeSystemInterruptsCodec

    public enum TypeSystemInterruptsCs: byte
    {
      FirstLevelCurrentSinkInterruptNotOccurred=0,
      FirstLevelCurrentSinkInterruptOccurred=1,

    }//TypeSystemInterruptsCs

    public enum TypeSystemInterruptsExt: byte
    {
      FirstLevelExternalInterruptNotOccurred=0,
      FirstLevelExternalInterruptOccurred=1,

    }//TypeSystemInterruptsExt

    public enum TypeSystemInterruptsGp: byte
    {
      FirstLevelGPIOInterruptNotOccurred=0,
      FirstLevelGPIOInterruptOccurred=1,

    }//TypeSystemInterruptsGp

    public enum TypeSystemInterruptsOc: byte
    {
      FirstLevelOverCurrentInterruptNotOccurred=0,
      FirstLevelOverCurrentInterruptOccurred=1,

    }//TypeSystemInterruptsOc

    public enum TypeSystemInterruptsRtc: byte
    {
      FirstLevelRTCInterruptNotOccurred=0,
      FirstLevelRTCInterruptOccurred=1,

    }//TypeSystemInterruptsRtc

    public enum TypeSystemInterruptsSys: byte
    {
      FirstLevelSystemInterruptNotOccurred=0,
      FirstLevelSystemInterruptOccurred=1,

    }//TypeSystemInterruptsSys

    public enum TypeSystemInterruptsUsb: byte
    {
      FirstLevelUSBInterruptNotOccurred=0,
      FirstLevelUSBInterruptOccurred=1,

    }//TypeSystemInterruptsUsb

    public enum TypeSystemInterruptsUv: byte
    {
      FirstLevelUnderVoltageInterruptNotOccurred=0,
      FirstLevelUnderVoltageInterruptOccurred=1,

    }//TypeSystemInterruptsUv

    public enum TypeSystemInterruptsWkup: byte
    {
      FirstLevelWakeUpInterruptNotOccurred=0,
      FirstLevelWakeUpInterruptOccurred=1,

    }//TypeSystemInterruptsWkup

    /// <summary>
    /// The under-voltage status enums use the same sense, 1 for occurred, with one type for each of
    /// DCDC1 to 6 and LDO1 to 4.
    /// </summary>
    public enum TypeUnderVoltageDc1: byte
    {
      DCDC1UnderVoltageInterruptNotOccurred=0,
      DCDC1UnderVoltageInterruptOccurred=1,

    }//TypeUnderVoltageDc1

    public enum TypeUnderVoltageDc2: byte
    {
      DCDC2UnderVoltageInterruptNotOccurred=0,
      DCDC2UnderVoltageInterruptOccurred=1,

    }//TypeUnderVoltageDc2

    public enum TypeUnderVoltageDc3: byte
    {
      DCDC3UnderVoltageInterruptNotOccurred=0,
      DCDC3UnderVoltageInterruptOccurred=1,

    }//TypeUnderVoltageDc3

    public enum TypeUnderVoltageDc4: byte
    {
      DCDC4UnderVoltageInterruptNotOccurred=0,
      DCDC4UnderVoltageInterruptOccurred=1,

    }//TypeUnderVoltageDc4

    public enum TypeUnderVoltageDc5: byte
    {
      DCDC5UnderVoltageInterruptNotOccurred=0,
      DCDC5UnderVoltageInterruptOccurred=1,

    }//TypeUnderVoltageDc5

    public enum TypeUnderVoltageDc6: byte
    {
      DCDC6UnderVoltageInterruptNotOccurred=0,
      DCDC6UnderVoltageInterruptOccurred=1,

    }//TypeUnderVoltageDc6

    public enum TypeUnderVoltageLdo1: byte
    {
      LDO1UnderVoltageInterruptNotOccurred=0,
      LDO1UnderVoltageInterruptOccurred=1,

    }//TypeUnderVoltageLdo1

    public enum TypeUnderVoltageLdo2: byte
    {
      LDO2UnderVoltageInterruptNotOccurred=0,
      LDO2UnderVoltageInterruptOccurred=1,

    }//TypeUnderVoltageLdo2

    public enum TypeUnderVoltageLdo3: byte
    {
      LDO3UnderVoltageInterruptNotOccurred=0,
      LDO3UnderVoltageInterruptOccurred=1,

    }//TypeUnderVoltageLdo3

    public enum TypeUnderVoltageLdo4: byte
    {
      LDO4UnderVoltageInterruptNotOccurred=0,
      LDO4UnderVoltageInterruptOccurred=1,

    }//TypeUnderVoltageLdo4

    /// <summary>
    /// Each under-voltage status type above has a mask type here for the same regulator, DCDC1 to 6
    /// and LDO1 to 4; 1 masks that regulator's interrupt and 0 leaves it unmasked.
    /// </summary>
    public enum TypeUnderVoltageMaskDc1: byte
    {
      DCDCConverter1DoNotMaskInterrupt=0,
      DCDCConverter1MaskInterrupt=1,

    }//TypeUnderVoltageMaskDc1

    public enum TypeUnderVoltageMaskDc2: byte
    {
      DCDCConverter2DoNotMaskInterrupt=0,
      DCDCConverter2MaskInterrupt=1,

    }//TypeUnderVoltageMaskDc2

    public enum TypeUnderVoltageMaskDc3: byte
    {
      DCDCConverter3DoNotMaskInterrupt=0,
      DCDCConverter3MaskInterrupt=1,

    }//TypeUnderVoltageMaskDc3

    public enum TypeUnderVoltageMaskDc4: byte
    {
      DCDCConverter4DoNotMaskInterrupt=0,
      DCDCConverter4MaskInterrupt=1,

    }//TypeUnderVoltageMaskDc4

    public enum TypeUnderVoltageMaskDc5: byte
    {
      DCDCConverter5DoNotMaskInterrupt=0,
      DCDCConverter5MaskInterrupt=1,

    }//TypeUnderVoltageMaskDc5

    public enum TypeUnderVoltageMaskDc6: byte
    {
      DCDCConverter6DoNotMaskInterrupt=0,
      DCDCConverter6MaskInterrupt=1,

    }//TypeUnderVoltageMaskDc6

    public enum TypeUnderVoltageMaskLdo1: byte
    {
      LDO1RegulatorDoNotMaskInterrupt=0,
      LDO1RegulatorMaskInterrupt=1,

    }//TypeUnderVoltageMaskLdo1

    public enum TypeUnderVoltageMaskLdo2: byte
    {
      LDO2RegulatorDoNotMaskInterrupt=0,
      LDO2RegulatorMaskInterrupt=1,

    }//TypeUnderVoltageMaskLdo2

    public enum TypeUnderVoltageMaskLdo3: byte
    {
      LDO3RegulatorDoNotMaskInterrupt=0,
      LDO3RegulatorMaskInterrupt=1,

    }//TypeUnderVoltageMaskLdo3

    public enum TypeUnderVoltageMaskLdo4: byte
    {
      LDO4RegulatorDoNotMaskInterrupt=0,
      LDO4RegulatorMaskInterrupt=1,

    }//TypeUnderVoltageMaskLdo4

    /// <summary>
    /// VCC fault masks: 1 masks the named converter's fault and 0 leaves it unmasked; the set
    /// covers DCDC1 to 6, LDO1 to 4 and the limit switch, eleven types in all.
    /// </summary>
    public enum TypeVccFaultDc1: byte
    {
      DCDC1DonTMaskConverterFault=0,
      DCDC1MaskConverterFault=1,

    }//TypeVccFaultDc1

    public enum TypeVccFaultDc2: byte
    {
      DCDC2DonTMaskConverterFault=0,
      DCDC2MaskConverterFault=1,

    }//TypeVccFaultDc2

    public enum TypeVccFaultDc3: byte
    {
      DCDC3DonTMaskConverterFault=0,
      DCDC3MaskConverterFault=1,

    }//TypeVccFaultDc3

    public enum TypeVccFaultDc4: byte
    {
      DCDC4DonTMaskConverterFault=0,
      DCDC4MaskConverterFault=1,

    }//TypeVccFaultDc4

    public enum TypeVccFaultDc5: byte
    {
      DCDC5DonTMaskConverterFault=0,
      DCDC5MaskConverterFault=1,

    }//TypeVccFaultDc5

    public enum TypeVccFaultDc6: byte
    {
      DCDC6DonTMaskConverterFault=0,
      DCDC6MaskConverterFault=1,

    }//TypeVccFaultDc6

    public enum TypeVccFaultLdo1: byte
    {
      LDO1DonTMaskConverterFault=0,
      LDO1MaskConverterFault=1,

    }//TypeVccFaultLdo1

    public enum TypeVccFaultLdo2: byte
    {
      LDO2DonTMaskConverterFault=0,
      LDO2MaskConverterFault=1,

    }//TypeVccFaultLdo2

    public enum TypeVccFaultLdo3: byte
    {
      LDO3DonTMaskConverterFault=0,
      LDO3MaskConverterFault=1,

    }//TypeVccFaultLdo3

    public enum TypeVccFaultLdo4: byte
    {
      LDO4DonTMaskConverterFault=0,
      LDO4MaskConverterFault=1,

    }//TypeVccFaultLdo4

    public enum TypeVccFaultLs: byte
    {
      LimitSwitchDonTMaskConverterFault=0,
      LimitSwitchMaskConverterFault=1,

    }//TypeVccFaultLs

  }//Wm8350
}//brabevex.Dorlenex.WolfsonMicroelectronics
