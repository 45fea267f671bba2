/*
 * Names the small numeric codes for a chip's settings and status flags. The groups are interrupt
 * masks and status bits, interface control, jack detect, LDO1 to LDO4 and limit-switch options,
 * the input and output mixers, microphone bias, and overrides. Each enum is nested in the partial
 * Wm8350 class and backed by byte, so a member converts to its code with a plain cast, and a code
 * converts back the same way. There is no state and no call order; callers pick a member or cast a
 * number into one. C# accepts a cast of any byte, so a code with no declared member still
 * converts, reads back as its number from ToString, and fails Enum.IsDefined. Because default of
 * an enum is 0, an unset field of any of these types holds the member with value 0.
 */
namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
	public partial class Wm8350
	{
		/// <summary>
		/// Opens twelve mask enums, from Sys to Auxadc, that share one shape: 1 is the masking
		/// member and 0 the non-masking one. A field left at its default therefore reads as
		/// DoNotMask.
		/// </summary>
		public enum TypeInterruptMaskSys : byte
		{
			SYSMaskInterrupt = 1,
			SYSDoNotMaskInterrupt = 0
		}
		public enum TypeInterruptMaskCodec : byte
		{
			CODECMaskInterrupt = 1,
			CODECDoNotMaskInterrupt = 0
		}
		public enum TypeInterruptMaskCs : byte
		{
			CurrentSinkMaskInterrupt = 1,
			CurrentSinkDoNotMaskInterrupt = 0
		}
		public enum TypeInterruptMaskUsb : byte
		{
			USBMaskInterrupt = 1,
			USBDoNotMaskInterrupt = 0
		}
		public enum TypeInterruptMaskExt : byte
		{
			ExternalInputMaskInterrupt = 1,
			ExternalInputDoNotMaskInterrupt = 0
		}
		public enum TypeInterruptMaskRtc : byte
		{
			RTCMaskInterrupt = 1,
			RTCDoNotMaskInterrupt = 0
		}
		public enum TypeInterruptMaskGp : byte
		{
			GPIOMaskInterrupt = 1,
			GPIODoNotMaskInterrupt = 0
		}
		public enum TypeInterruptMaskChg : byte
		{
			ChargerMaskInterrupt = 1,
			ChargerDoNotMaskInterrupt = 0
		}
		public enum TypeInterruptMaskUv : byte
		{
			UnderVoltageMaskInterrupt = 1,
			UnderVoltageDoNotMaskInterrupt = 0
		}
		public enum TypeInterruptMaskOc : byte
		{
			OverCurrentMaskInterrupt = 1,
			OverCurrentDoNotMaskInterrupt = 0
		}
		public enum TypeInterruptMaskWakeup : byte
		{
			WakeupMaskInterrupt = 1,
			WakeupDoNotMaskInterrupt = 0
		}
		public enum TypeInterruptMaskAuxadc : byte
		{
			AUXADCMaskInterrupt = 1,
			AUXADCDoNotMaskInterrupt = 0
		}
		/// <summary>
		/// From here to ChipGt140, each status enum is two-valued, so a 0 or 1 flag casts straight
		/// to a member. A cast of 2 or more gives an unnamed value.
		/// </summary>
		public enum TypeInterruptStatus1RtcPer : byte
		{
			RTCPeriodicInterruptOccurred = 1,
			RTCPeriodicInterruptNotOccurred = 0
		}
		/// <summary>
		/// 1 means the one-second roll-over is complete, and 0 means it is not. This is a separate
		/// type from the periodic and alarm flags around it, so each must be checked on its own.
		/// </summary>
		public enum TypeInterruptStatus1RtcSec : byte
		{
			RTC1SecondRollOverComplete = 1,
			RTC1SecondRollOverNotComplete = 0
		}
		public enum TypeInterruptStatus1RtcAlm : byte
		{
			RTCAlarmDetectionOccurred = 1,
			RTCAlarmDetectionNotOccurred = 0
		}
		/// <summary>
		/// The four charger flags (End, Start, Fast, To) each pair 1 with the condition named and 0
		/// with its negation.
		/// </summary>
		public enum TypeInterruptStatus1ChgEnd : byte
		{
			ChargingFinalStage = 1,
			ChargingNotAtFinalStage = 0
		}
		public enum TypeInterruptStatus1ChgStart : byte
		{
			ChargingStarted = 1,
			ChargingNotStarted = 0
		}
		public enum TypeInterruptStatus1ChgFast : byte
		{
			ChargerReadyToGoIntoFastCharge = 1,
			ChargerNotReadyToGoIntoFastCharge = 0
		}
		public enum TypeInterruptStatus1ChgTo : byte
		{
			ChargerTimeoutOccurred = 1,
			ChargerTimeoutNotOccurred = 0
		}
		/// <summary>
		/// Hot, cold and fail are three independent two-valued types, so more than one can hold 1
		/// at the same time as far as these types go.
		/// </summary>
		public enum TypeInterruptStatus1BattHot : byte
		{
			BatteryTempTooHot = 1,
			BatteryTempNotTooHot = 0
		}
		public enum TypeInterruptStatus1BattCold : byte
		{
			BatteryTempTooCold = 1,
			BatteryTempNotTooCold = 0
		}
		public enum TypeInterruptStatus1BattFail : byte
		{
			BatteryFail = 1,
			BatteryNotFail = 0
		}
		/// <summary>
		/// Both members share one base name and differ only by the __1 suffix. Code reading this
		/// flag has to compare the numeric value, 1 for the suffixed member and 0 for the plain
		/// one, rather than rely on ToString text. Vbat3p1 and Vbat2p85 below follow the same
		/// pattern.
		/// </summary>
		public enum TypeInterruptStatus1Vbat3p9 : byte
		{
			BatteryVoltage39V__1 = 1,
			BatteryVoltage39V = 0
		}
		public enum TypeInterruptStatus1Vbat3p1 : byte
		{
			BatteryVoltage31V__1 = 1,
			BatteryVoltage31V = 0
		}
		public enum TypeInterruptStatus1Vbat2p85 : byte
		{
			BatteryVoltage285V__1 = 1,
			BatteryVoltage285V = 0
		}
		/// <summary>
		/// Dcomp1 to Dcomp4 each pair 1 with the interrupt-occurred member and 0 with the
		/// not-occurred member. Use the 0 members exactly as spelled, since each enum names its
		/// own.
		/// </summary>
		public enum TypeInterruptStatus2Dcomp1 : byte
		{
			DCOMP1InterruptOccurred = 1,
			DPOMP1InteruptNotOccurred = 0
		}
		public enum TypeInterruptStatus2Dcomp2 : byte
		{
			DCOMP2InterruptOccurred = 1,
			DPOMP2InteruptNotOccurred = 0
		}
		public enum TypeInterruptStatus2Dcomp3 : byte
		{
			DCOMP3InterruptOccurred = 1,
			DCOMP3InteruptNotOccurred = 0
		}
		public enum TypeInterruptStatus2Dcomp4 : byte
		{
			DCOMP4InterruptOccurred = 1,
			DCOMP4InteruptNotOccurred = 0
		}
		/// <summary>
		/// Here 1 names the below-threshold case and 0 the above-threshold case, so a
		/// default-initialised field reads as above threshold.
		/// </summary>
		public enum TypeInterruptStatus2SysHyst : byte
		{
			LINEOrBATTLessThanShutdownThresholdHysteresisComparatorIndication = 1,
			LINEOrBATTGreaterShutdownThresholdNoHysteresisComparatorIndication = 0
		}
		public enum TypeInterruptStatus2UsbLimit : byte
		{
			USBSwitchInterruptOccurred = 1,
			USBSwitchInterruptNotOccurred = 0
		}
		/// <summary>
		/// 1 flags current sink 1 as unable to regulate, and 0 as inside bounds. Cs2 below uses the
		/// same codes for sink 2.
		/// </summary>
		public enum TypeInterruptStatus2Cs1 : byte
		{
			CurrentSink1DrainVoltageCannotBeRegulatedOutputCurrentMaybeOutOfSpec = 1,
			CurrentSink1DrainVoltageIsRegulatedOutputCurrentIsInsideSpecifiedBounds = 0
		}
		public enum TypeInterruptStatus2Cs2 : byte
		{
			CurrentSink2DrainVoltageCannotBeRegulatedOutputCurrentMaybeOutOfSpec = 1,
			CurrentSink2DrainVoltageIsRegulatedOutputCurrentIsInsideSpecifiedBounds = 0
		}
		public enum TypeInterruptStatus2SysWdog : byte
		{
			WatchdogTimeoutOccurred = 1,
			WatchdogTimeoutNotOccurred = 0
		}
		/// <summary>
		/// 1 is AuxiliaryDataReady, 0 is not ready.
		/// </summary>
		public enum TypeInterruptStatus2Datardy : byte
		{
			AuxiliaryDataReady = 1,
			AuxiliaryDataNotReady = 0
		}
		/// <summary>
		/// The 115 and 140 limits are separate two-valued enums rather than one multi-level value,
		/// so each flag is read and compared by itself.
		/// </summary>
		public enum TypeInterruptStatus2ChipGt115 : byte
		{
			ChipAbove115CTempLimit = 1,
			ChipBelow115CTempLimit = 0
		}
		public enum TypeInterruptStatus2ChipGt140 : byte
		{
			ChipAbove140CTempLimit = 1,
			ChipBelow140CTempLimit = 0
		}
		/// <summary>
		/// 1 is Value_34WireMode and 0 is Value_2WireMode. The Value_ prefix is there because a C#
		/// identifier cannot begin with a digit.
		/// </summary>
		public enum TypeInterfaceControlSpi3wire : byte
		{
			Value_34WireMode = 1,
			Value_2WireMode = 0
		}
		/// <summary>
		/// 1 is the four-wire mode with SDOUT on GPIO6, and 0 is the three-wire mode with
		/// bidirectional SDATA.
		/// </summary>
		public enum TypeInterfaceControlSpi4wire : byte
		{
			Value_4WireModeUsingSDOUTGPIO6 = 1,
			Value_3WireModeUsingBiDirectionalSDATAPin = 0
		}
		public enum TypeInterfaceControlAutoinc : byte
		{
			AddressAutoIncrementEnabled = 1,
			AddressAutoIncrementDisabled = 0
		}
		/// <summary>
		/// 1 is RegisterInOFFStateReset, and the default 0 means do not reset.
		/// </summary>
		public enum TypeInterfaceControlReconfig : byte
		{
			RegisterInOFFStateReset = 1,
			RegisterInOFFStateDoNotReset = 0
		}
		public enum TypeInterfaceControlDevPins : byte
		{
			UseGPIO10And11As2WireInterface = 1,
			Use2WireIFPinsAs2WireInterface = 0
		}
		/// <summary>
		/// The only multi-bit enum in the interface group. Codes 0 to 3 map to the four hex
		/// addresses written in the member names; for example, (TypeInterfaceControlDevAddr)2 is
		/// DeviceAddress0x3C. The code is not the address, so the address has to be read from the
		/// member, not computed from the number.
		/// </summary>
		public enum TypeInterfaceControlDevAddr : byte
		{
			DeviceAddress0x3E = 3,
			DeviceAddress0x3C = 2,
			DeviceAddress0x36 = 1,
			DeviceAddress0x34 = 0
		}
		public enum TypeInterfaceControlSpiCfg : byte
		{
			SDOUTOutputIsOpenDrain = 1,
			SDOUTOutputIsCMOS = 0
		}
		/// <summary>
		/// A field left at its default 0 reads as ProgrammingStillToBeDone. Only 1 marks
		/// completion.
		/// </summary>
		public enum TypeInterfaceControlConfig : byte
		{
			ProgrammingCompleted = 1,
			ProgrammingStillToBeDone = 0
		}
		/// <summary>
		/// IN2L and IN2R jack detect are separate types, each 1 for enabled and 0 for disabled.
		/// </summary>
		public enum TypeJackDetectJdl : byte
		{
			JackDetectForInputsAtIN2LEnabled = 1,
			JackDetectForInputsAtIN2LDisabled = 0
		}
		public enum TypeJackDetectJdr : byte
		{
			JackDetectForInputsAtIN2REnabled = 1,
			JackDetectForInputsAtIN2RDisabled = 0
		}
		/// <summary>
		/// The 32 codes fill five bits, and member names step by 0_05 from code 0 (Value_0_90) to
		/// code 15 (Value_1_65), then by 0_10 from code 16 (Value_1_80) to code 31 (Value_3_30).
		/// For example, code 18 is Value_2_00. Members are declared out of numeric order, which
		/// changes nothing because each has an explicit value, and Enum.GetValues still returns
		/// them sorted by value.
		/// </summary>
		public enum TypeLdo1ControlVsel : byte
		{
			Value_1_00 = 2,
			Value_0_95 = 1,
			Value_0_90 = 0,
			Value_1_05 = 3,
			Value_1_10 = 4,
			Value_1_15 = 5,
			Value_1_20 = 6,
			Value_1_25 = 7,
			Value_1_30 = 8,
			Value_1_40 = 10,
			Value_1_35 = 9,
			Value_1_45 = 11,
			Value_1_60 = 14,
			Value_1_55 = 13,
			Value_1_50 = 12,
			Value_1_65 = 15,
			Value_1_90 = 17,
			Value_1_80 = 16,
			Value_2_00 = 18,
			Value_2_10 = 19,
			Value_2_20 = 20,
			Value_2_30 = 21,
			Value_2_40 = 22,
			Value_2_50 = 23,
			Value_2_60 = 24,
			Value_2_80 = 26,
			Value_2_70 = 25,
			Value_2_90 = 27,
			Value_3_10 = 29,
			Value_3_00 = 28,
			Value_3_20 = 30,
			Value_3_30 = 31
		}
		/// <summary>
		/// 1 selects the current-limited switch mode, and the default 0 the LDO regulator mode.
		/// </summary>
		public enum TypeLdo1ControlSwi : byte
		{
			LDO1RegulatorModeCurrentLimitedSwitch = 1,
			LDO1RegulatorModeLDOVoltageRegulator = 0
		}
		/// <summary>
		/// 1 is disabled with the output left floating, and 0 is enabled with the output to be
		/// discharged, so the default is the discharge member.
		/// </summary>
		public enum TypeLdo1ControlOpflt : byte
		{
			LDO1DisabledOutputIsLeftFloating = 1,
			LDO1EnabledOutputToBeDischarged = 0
		}
		/// <summary>
		/// Three codes, 0 to 2, run from ignore to shutting down the converter to shutting down the
		/// system. A cast of 3 is accepted by C# but has no member.
		/// </summary>
		public enum TypeLdo1TimeoutsErract : byte
		{
			ActionOnLDO1FaultShutDownSystem = 2,
			ActionOnLDO1FaultShutDownConverter = 1,
			ActionOnLDO1FaultIgnore = 0
		}
		/// <summary>
		/// The 16 codes fill four bits: 0 is disabled, 1 to 14 are the numbered start-up slots
		/// matching their names, and 15 is StartUpOnEnteringACTIVE.
		/// </summary>
		public enum TypeLdo1TimeoutsEnslot : byte
		{
			StartUpOnEnteringACTIVE = 15,
			TimeSlotForLDO1StartUp14 = 14,
			TimeSlotForLDO1StartUp13 = 13,
			TimeSlotForLDO1StartUp12 = 12,
			TimeSlotForLDO1StartUp11 = 11,
			TimeSlotForLDO1StartUp10 = 10,
			TimeSlotForLDO1StartUp9 = 9,
			TimeSlotForLDO1StartUp8 = 8,
			TimeSlotForLDO1StartUp7 = 7,
			TimeSlotForLDO1StartUp6 = 6,
			TimeSlotForLDO1StartUp5 = 5,
			TimeSlotForLDO1StartUp4 = 4,
			TimeSlotForLDO1StartUp3 = 3,
			TimeSlotForLDO1StartUp2 = 2,
			TimeSlotForLDO1StartUp1 = 1,
			TimeSlotForLDO1StartUpDisabled = 0
		}
		/// <summary>
		/// Unlike the matching Enslot type, both ends here carry the same base name: 0 is
		/// ShutDownOnEnteringOFF and 15 is ShutDownOnEnteringOFF__1. Codes 1 to 14 are numbered
		/// slots.
		/// </summary>
		public enum TypeLdo1TimeoutsSdslot : byte
		{
			ShutDownOnEnteringOFF__1 = 15,
			TimeSlotForLDO1ShutDown14 = 14,
			TimeSlotForLDO1ShutDown13 = 13,
			TimeSlotForLDO1ShutDown12 = 12,
			TimeSlotForLDO1ShutDown11 = 11,
			TimeSlotForLDO1ShutDown10 = 10,
			TimeSlotForLDO1ShutDown9 = 9,
			TimeSlotForLDO1ShutDown8 = 8,
			TimeSlotForLDO1ShutDown7 = 7,
			TimeSlotForLDO1ShutDown6 = 6,
			TimeSlotForLDO1ShutDown5 = 5,
			TimeSlotForLDO1ShutDown4 = 4,
			TimeSlotForLDO1ShutDown3 = 3,
			TimeSlotForLDO1ShutDown2 = 2,
			TimeSlotForLDO1ShutDown1 = 1,
			ShutDownOnEnteringOFF = 0
		}
		/// <summary>
		/// 1 disables the output in hibernate, and the default 0 selects the voltage image
		/// settings.
		/// </summary>
		public enum TypeLdo1LowPowerMode : byte
		{
			LDO1HibernateBehaviourDisableOutput = 1,
			LDO1HibernateBehaviourSelectVoltageImageSettings = 0
		}
		/// <summary>
		/// 0 selects the HIBERNATE register bit, and codes 1 to 3 select LPWR1 to LPWR3, so each
		/// nonzero code equals the number in its name.
		/// </summary>
		public enum TypeLdo1LowPowerTrig : byte
		{
			LDO1HibernateSignalSelectLPWR3 = 3,
			LDO1HibernateSignalSelectLPWR2 = 2,
			LDO1HibernateSignalSelectLPWR1 = 1,
			LDO1HibernateSignalSelectHIBERNATERegisterBit = 0
		}
		/// <summary>
		/// LDO2, LDO3 and LDO4 repeat LDO1's Swi, Opflt, Erract, Enslot, Sdslot, LowPowerMode and
		/// LowPowerTrig codes exactly. They are still distinct types, so a value for one regulator
		/// needs an explicit cast to pass as another's.
		/// </summary>
		public enum TypeLdo2ControlSwi : byte
		{
			LDO2RegulatorModeCurrentLimitedSwitch = 1,
			LDO2RegulatorModeLDOVoltageRegulator = 0
		}
		public enum TypeLdo2ControlOpflt : byte
		{
			LDO2DisabledOutputIsLeftFloating = 1,
			LDO2EnabledOutputToBeDischarged = 0
		}
		public enum TypeLdo2TimeoutsErract : byte
		{
			ActionOnLDO2FaultShutDownSystem = 2,
			ActionOnLDO2FaultShutDownConverter = 1,
			ActionOnLDO2FaultIgnore = 0
		}
		/// <summary>
		/// This has the same layout as TypeLdo1TimeoutsEnslot, so converting between them through
		/// byte keeps the code 0 to 15 unchanged. For example, code 7 becomes
		/// TimeSlotForLDO2StartUp7.
		/// </summary>
		public enum TypeLdo2TimeoutsEnslot : byte
		{
			StartUpOnEnteringACTIVE = 15,
			TimeSlotForLDO2StartUp14 = 14,
			TimeSlotForLDO2StartUp13 = 13,
			TimeSlotForLDO2StartUp12 = 12,
			TimeSlotForLDO2StartUp11 = 11,
			TimeSlotForLDO2StartUp10 = 10,
			TimeSlotForLDO2StartUp9 = 9,
			TimeSlotForLDO2StartUp8 = 8,
			TimeSlotForLDO2StartUp7 = 7,
			TimeSlotForLDO2StartUp6 = 6,
			TimeSlotForLDO2StartUp5 = 5,
			TimeSlotForLDO2StartUp4 = 4,
			TimeSlotForLDO2StartUp3 = 3,
			TimeSlotForLDO2StartUp2 = 2,
			TimeSlotForLDO2StartUp1 = 1,
			TimeSlotForLDO2StartUpDisabled = 0
		}
		/// <summary>
		/// 0 and 15 both name ShutDownOnEnteringOFF, and the __1 suffix marks 15.
		/// </summary>
		public enum TypeLdo2TimeoutsSdslot : byte
		{
			ShutDownOnEnteringOFF__1 = 15,
			TimeSlotForLDO2ShutDown14 = 14,
			TimeSlotForLDO2ShutDown13 = 13,
			TimeSlotForLDO2ShutDown12 = 12,
			TimeSlotForLDO2ShutDown11 = 11,
			TimeSlotForLDO2ShutDown10 = 10,
			TimeSlotForLDO2ShutDown9 = 9,
			TimeSlotForLDO2ShutDown8 = 8,
			TimeSlotForLDO2ShutDown7 = 7,
			TimeSlotForLDO2ShutDown6 = 6,
			TimeSlotForLDO2ShutDown5 = 5,
			TimeSlotForLDO2ShutDown4 = 4,
			TimeSlotForLDO2ShutDown3 = 3,
			TimeSlotForLDO2ShutDown2 = 2,
			TimeSlotForLDO2ShutDown1 = 1,
			ShutDownOnEnteringOFF = 0
		}
		public enum TypeLdo2LowPowerMode : byte
		{
			LDO2HibernateBehaviourDisableOutput = 1,
			LDO2HibernateBehaviourSelectVoltageImageSettings = 0
		}
		public enum TypeLdo2LowPowerTrig : byte
		{
			LDO2HibernateSignalSelectLPWR3 = 3,
			LDO2HibernateSignalSelectLPWR2 = 2,
			LDO2HibernateSignalSelectLPWR1 = 1,
			LDO2HibernateSignalSelectHIBERNATERegisterBit = 0
		}
		/// <summary>
		/// LDO3 block: the codes match LDO1 and LDO2 one for one.
		/// </summary>
		public enum TypeLdo3ControlSwi : byte
		{
			LDO3RegulatorModeCurrentLimitedSwitch = 1,
			LDO3RegulatorModeLDOVoltageRegulator = 0
		}
		public enum TypeLdo3ControlOpflt : byte
		{
			LDO3DisabledOutputIsLeftFloating = 1,
			LDO3EnabledOutputToBeDischarged = 0
		}
		/// <summary>
		/// Codes 0 to 2 only, as for the other regulators.
		/// </summary>
		public enum TypeLdo3TimeoutsErract : byte
		{
			ActionOnLDO3FaultShutDownSystem = 2,
			ActionOnLDO3FaultShutDownConverter = 1,
			ActionOnLDO3FaultIgnore = 0
		}
		public enum TypeLdo3TimeoutsEnslot : byte
		{
			StartUpOnEnteringACTIVE = 15,
			TimeSlotForLDO3StartUp14 = 14,
			TimeSlotForLDO3StartUp13 = 13,
			TimeSlotForLDO3StartUp12 = 12,
			TimeSlotForLDO3StartUp11 = 11,
			TimeSlotForLDO3StartUp10 = 10,
			TimeSlotForLDO3StartUp9 = 9,
			TimeSlotForLDO3StartUp8 = 8,
			TimeSlotForLDO3StartUp7 = 7,
			TimeSlotForLDO3StartUp6 = 6,
			TimeSlotForLDO3StartUp5 = 5,
			TimeSlotForLDO3StartUp4 = 4,
			TimeSlotForLDO3StartUp3 = 3,
			TimeSlotForLDO3StartUp2 = 2,
			TimeSlotForLDO3StartUp1 = 1,
			TimeSlotForLDO3StartUpDisabled = 0
		}
		/// <summary>
		/// Same code layout as the LDO1 shutdown slots: 0 and 15 are the OFF members, and 1 to 14
		/// are the slots.
		/// </summary>
		public enum TypeLdo3TimeoutsSdslot : byte
		{
			ShutDownOnEnteringOFF__1 = 15,
			TimeSlotForLDO3ShutDown14 = 14,
			TimeSlotForLDO3ShutDown13 = 13,
			TimeSlotForLDO3ShutDown12 = 12,
			TimeSlotForLDO3ShutDown11 = 11,
			TimeSlotForLDO3ShutDown10 = 10,
			TimeSlotForLDO3ShutDown9 = 9,
			TimeSlotForLDO3ShutDown8 = 8,
			TimeSlotForLDO3ShutDown7 = 7,
			TimeSlotForLDO3ShutDown6 = 6,
			TimeSlotForLDO3ShutDown5 = 5,
			TimeSlotForLDO3ShutDown4 = 4,
			TimeSlotForLDO3ShutDown3 = 3,
			TimeSlotForLDO3ShutDown2 = 2,
			TimeSlotForLDO3ShutDown1 = 1,
			ShutDownOnEnteringOFF = 0
		}
		public enum TypeLdo3LowPowerMode : byte
		{
			LDO3HibernateBehaviourDisableOutput = 1,
			LDO3HibernateBehaviourSelectVoltageImageSettings = 0
		}
		public enum TypeLdo3LowPowerTrig : byte
		{
			LDO3HibernateSignalSelectLPWR3 = 3,
			LDO3HibernateSignalSelectLPWR2 = 2,
			LDO3HibernateSignalSelectLPWR1 = 1,
			LDO3HibernateSignalSelectHIBERNATERegisterBit = 0
		}
		/// <summary>
		/// LDO4 block: the codes again match the LDO1 types one for one.
		/// </summary>
		public enum TypeLdo4ControlSwi : byte
		{
			LDO4RegulatorModeCurrentLimitedSwitch = 1,
			LDO4RegulatorModeLDOVoltageRegulator = 0
		}
		public enum TypeLdo4ControlOpflt : byte
		{
			LDO4DisabledOutputIsLeftFloating = 1,
			LDO4EnabledOutputToBeDischarged = 0
		}
		public enum TypeLdo4TimeoutsErract : byte
		{
			ActionOnLDO4FaultShutDownSystem = 2,
			ActionOnLDO4FaultShutDownConverter = 1,
			ActionOnLDO4FaultIgnore = 0
		}
		public enum TypeLdo4TimeoutsEnslot : byte
		{
			StartUpOnEnteringACTIVE = 15,
			TimeSlotForLDO4StartUp14 = 14,
			TimeSlotForLDO4StartUp13 = 13,
			TimeSlotForLDO4StartUp12 = 12,
			TimeSlotForLDO4StartUp11 = 11,
			TimeSlotForLDO4StartUp10 = 10,
			TimeSlotForLDO4StartUp9 = 9,
			TimeSlotForLDO4StartUp8 = 8,
			TimeSlotForLDO4StartUp7 = 7,
			TimeSlotForLDO4StartUp6 = 6,
			TimeSlotForLDO4StartUp5 = 5,
			TimeSlotForLDO4StartUp4 = 4,
			TimeSlotForLDO4StartUp3 = 3,
			TimeSlotForLDO4StartUp2 = 2,
			TimeSlotForLDO4StartUp1 = 1,
			TimeSlotForLDO4StartUpDisabled = 0
		}
		/// <summary>
		/// Slots 1 to 14 are numbered as in their names, and 0 and 15 are the two OFF members.
		/// </summary>
		public enum TypeLdo4TimeoutsSdslot : byte
		{
			ShutDownOnEnteringOFF__1 = 15,
			TimeSlotForLDO4ShutDown14 = 14,
			TimeSlotForLDO4ShutDown13 = 13,
			TimeSlotForLDO4ShutDown12 = 12,
			TimeSlotForLDO4ShutDown11 = 11,
			TimeSlotForLDO4ShutDown10 = 10,
			TimeSlotForLDO4ShutDown9 = 9,
			TimeSlotForLDO4ShutDown8 = 8,
			TimeSlotForLDO4ShutDown7 = 7,
			TimeSlotForLDO4ShutDown6 = 6,
			TimeSlotForLDO4ShutDown5 = 5,
			TimeSlotForLDO4ShutDown4 = 4,
			TimeSlotForLDO4ShutDown3 = 3,
			TimeSlotForLDO4ShutDown2 = 2,
			TimeSlotForLDO4ShutDown1 = 1,
			ShutDownOnEnteringOFF = 0
		}
		public enum TypeLdo4LowPowerMode : byte
		{
			LDO4HibernateBehaviourDisableOutput = 1,
			LDO4HibernateBehaviourSelectVoltageImageSettings = 0
		}
		public enum TypeLdo4LowPowerTrig : byte
		{
			LDO4HibernateSignalSelectLPWR3 = 3,
			LDO4HibernateSignalSelectLPWR2 = 2,
			LDO4HibernateSignalSelectLPWR1 = 1,
			LDO4HibernateSignalSelectHIBERNATERegisterBit = 0
		}
		/// <summary>
		/// 1 keeps the active-mode setting through hibernate, and the default 0 disables the limit
		/// switch there.
		/// </summary>
		public enum TypeLimitSwitchHibMode : byte
		{
			LimitSwitchHibernateModeLeaveSettingAsInActiveMode = 1,
			LimitSwitchHibernateModeDisabled = 0
		}
		/// <summary>
		/// Bulk detection has separate types for active mode (Prot) and hibernate (HibProt), each 1
		/// for enabled.
		/// </summary>
		public enum TypeLimitSwitchProt : byte
		{
			BulkDetectionInActiveModeEnabled = 1,
			BulkDetectionInActiveModeDisabled = 0
		}
		public enum TypeLimitSwitchHibProt : byte
		{
			BulkDetectionInHibernateModeEnabled = 1,
			BulkDetectionInHibernateModeDisabled = 0
		}
		/// <summary>
		/// Same three fault-action codes, 0 to 2, as the LDO Erract types.
		/// </summary>
		public enum TypeLimitSwitchErract : byte
		{
			ActionOnLimitSwitchFaultShutDownSystem = 2,
			ActionOnLimitSwitchFaultShutDownConverter = 1,
			ActionOnLimitSwitchFaultIgnore = 0
		}
		/// <summary>
		/// The same 4-bit slot scheme as the LDOs: 0 is disabled, 15 is start on entering ACTIVE,
		/// and 1 to 14 are slots.
		/// </summary>
		public enum TypeLimitSwitchEnslot : byte
		{
			StartUpOnEnteringACTIVE = 15,
			TimeSlotForLimitSwitchStartUp14 = 14,
			TimeSlotForLimitSwitchStartUp13 = 13,
			TimeSlotForLimitSwitchStartUp12 = 12,
			TimeSlotForLimitSwitchStartUp11 = 11,
			TimeSlotForLimitSwitchStartUp10 = 10,
			TimeSlotForLimitSwitchStartUp9 = 9,
			TimeSlotForLimitSwitchStartUp8 = 8,
			TimeSlotForLimitSwitchStartUp7 = 7,
			TimeSlotForLimitSwitchStartUp6 = 6,
			TimeSlotForLimitSwitchStartUp5 = 5,
			TimeSlotForLimitSwitchStartUp4 = 4,
			TimeSlotForLimitSwitchStartUp3 = 3,
			TimeSlotForLimitSwitchStartUp2 = 2,
			TimeSlotForLimitSwitchStartUp1 = 1,
			TimeSlotForLimitSwitchStartUpDisabled = 0
		}
		/// <summary>
		/// 0 and 15 both carry the ShutDownOnEnteringOFF base name here too.
		/// </summary>
		public enum TypeLimitSwitchSdslot : byte
		{
			ShutDownOnEnteringOFF__1 = 15,
			TimeSlotForLimitSwitchShutDown14 = 14,
			TimeSlotForLimitSwitchShutDown13 = 13,
			TimeSlotForLimitSwitchShutDown12 = 12,
			TimeSlotForLimitSwitchShutDown11 = 11,
			TimeSlotForLimitSwitchShutDown10 = 10,
			TimeSlotForLimitSwitchShutDown9 = 9,
			TimeSlotForLimitSwitchShutDown8 = 8,
			TimeSlotForLimitSwitchShutDown7 = 7,
			TimeSlotForLimitSwitchShutDown6 = 6,
			TimeSlotForLimitSwitchShutDown5 = 5,
			TimeSlotForLimitSwitchShutDown4 = 4,
			TimeSlotForLimitSwitchShutDown3 = 3,
			TimeSlotForLimitSwitchShutDown2 = 2,
			TimeSlotForLimitSwitchShutDown1 = 1,
			ShutDownOnEnteringOFF = 0
		}
		/// <summary>
		/// From here on the 0 member is declared first, but declaration order has no effect because
		/// every value is explicit. 0 means the trim fuses are disabled.
		/// </summary>
		public enum TypeMainBandgapLoad : byte
		{
			BandgapTrimFusesDisabled = 0,
			BandgapTrimFusesEnabled = 1
		}
		/// <summary>
		/// 1 is the update member, and 0 means no update.
		/// </summary>
		public enum TypeLeftInputVu : byte
		{
			PGALeftAndRightInputVoumeNoUpdate = 0,
			PGALeftAndRightInputVoumeUpdate = 1
		}
		/// <summary>
		/// 0 applies a gain change as soon as the gain is written, and 1 waits for the first zero
		/// cross after the write.
		/// </summary>
		public enum TypeLeftInputZc : byte
		{
			LeftChannelInputUpdateGainWhenGainRegisterChanges = 0,
			LeftChannelInputUpdateGainOn1stZeroCrossAfterGainRegisterWrite = 1
		}
		public enum TypeLeftInputEna : byte
		{
			LeftInputPGADisabled = 0,
			LeftInputPGAEnabled = 1
		}
		/// <summary>
		/// 1 mutes the left input PGA, so a default field is not muted.
		/// </summary>
		public enum TypeLeftInputMute : byte
		{
			LeftInputPGANotMuted = 0,
			LeftInputPGAMuted = 1
		}
		/// <summary>
		/// The LeftMixer selections (Inl, In3l, Dacl, Dacr, Inr) are each 1 for selected and 0 for
		/// not selected.
		/// </summary>
		public enum TypeLeftMixerInl : byte
		{
			LeftInputPGAOutputToLeftOutputMixerNotSelected = 0,
			LeftInputPGAOutputToLeftOutputMixerSelected = 1
		}
		public enum TypeLeftMixerIn3l : byte
		{
			IN3LAmplifierOutputToLeftOutputMixerNotSelected = 0,
			IN3LAmplifierOutputToLeftOutputMixerSelected = 1
		}
		/// <summary>
		/// 1 enables the left output mixer, and 0 disables it.
		/// </summary>
		public enum TypeLeftMixerMixoutl : byte
		{
			LeftOutputMixerDisabled = 0,
			LeftOutputMixerEnabled = 1
		}
		/// <summary>
		/// The eight codes fill three bits. 0 disables the path, and codes 1 to 5 carry gain names
		/// from 12DB down to 0DB in steps of 3. Codes 6 and 7 reuse 3DB and 6DB with the __1
		/// suffix, so a gain must be chosen by its code, not by reading the name back.
		/// </summary>
		public enum TypeMixerVolumeLIn2l : byte
		{
			IN2LAmplifierVolumeToLeftInputMixerPathDisabled = 0,
			IN2LAmplifierVolumeToLeftInputMixer12DBGain = 1,
			IN2LAmplifierVolumeToLeftInputMixer9DBGain = 2,
			IN2LAmplifierVolumeToLeftInputMixer6DBGain = 3,
			IN2LAmplifierVolumeToLeftInputMixer3DBGain = 4,
			IN2LAmplifierVolumeToLeftInputMixer0DBGain = 5,
			IN2LAmplifierVolumeToLeftInputMixer3DBGain__1 = 6,
			IN2LAmplifierVolumeToLeftInputMixer6DBGain__1 = 7
		}
		/// <summary>
		/// Same code-to-name layout as the IN2L volume, 0 to 7.
		/// </summary>
		public enum TypeMixerVolumeLIn3l : byte
		{
			IN3LAmplifierVolumeToLeftInputMixerPathDisabled = 0,
			IN3LAmplifierVolumeToLeftInputMixer12DBGain = 1,
			IN3LAmplifierVolumeToLeftInputMixer9DBGain = 2,
			IN3LAmplifierVolumeToLeftInputMixer6DBGain = 3,
			IN3LAmplifierVolumeToLeftInputMixer3DBGain = 4,
			IN3LAmplifierVolumeToLeftInputMixer0DBGain = 5,
			IN3LAmplifierVolumeToLeftInputMixer3DBGain__1 = 6,
			IN3LAmplifierVolumeToLeftInputMixer6DBGain__1 = 7
		}
		/// <summary>
		/// Only two codes: 0 names 0DB and 1 names 20DB.
		/// </summary>
		public enum TypeMixerVolumeLInl : byte
		{
			LeftChannelPGAOutputHas0DBGainThroughInputRecordMixer = 0,
			LeftChannelPGAOutputHas20DBGainThroughInputRecordMixer = 1
		}
		public enum TypeLeftMixerDacl : byte
		{
			LeftDACOutputToLeftOutputMixerNotSelected = 0,
			LeftDACOutputToLeftOutputMixerSelected = 1
		}
		public enum TypeLeftMixerDacr : byte
		{
			RightDACOutputToLeftOutputMixerNotSelected = 0,
			RightDACOutputToLeftOutputMixerSelected = 1
		}
		public enum TypeLeftMixerInr : byte
		{
			RightInputPGAOutputToLeftOutputMixerNotSelected = 0,
			RightInputPGAOutputToLeftOutputMixerSelected = 1
		}
		/// <summary>
		/// 1 connects IN2R to the input PGA, and 0 leaves it unconnected.
		/// </summary>
		public enum TypeInputControlIn2r : byte
		{
			IN2RNotConnectedToInputPGAAmplifier = 0,
			IN2RConnectedToInputPGAAmplifier = 1
		}
		/// <summary>
		/// 0 routes OUT4 to the left input mixer, and 1 to the right.
		/// </summary>
		public enum TypeInputMixerDst : byte
		{
			OUT4RoutedToLeftInputMixer = 0,
			OUT4RoutedToRightInputMixer = 1
		}
		public enum TypeMicBiasDet : byte
		{
			MICDetectDisabled = 0,
			MICDetectEnabled = 1
		}
		/// <summary>
		/// 0 is the 09X member and 1 the 075X member, so the default is 09X.
		/// </summary>
		public enum TypeMicBiasSel : byte
		{
			MicrophoneBiasVoltage09XAVDD = 0,
			MicrophoneBiasVoltage075XAVDD = 1
		}
		/// <summary>
		/// 1 turns the bias on, and the default 0 leaves it off.
		/// </summary>
		public enum TypeMicBiasEna : byte
		{
			MicrophoneBiasOFF = 0,
			MicrophoneBiasON = 1
		}
		/// <summary>
		/// The codes 0 to 7 map to the threshold numbers in the names, 160, 330, 500, 680, 850,
		/// 1000, 1200 and 1400, which are not evenly spaced. The threshold cannot be computed from
		/// the code; for example, code 5 is the 1000 member.
		/// </summary>
		public enum TypeMicBiasThreshold : byte
		{
			BiasCurrentDetectionThreshold160 = 0,
			BiasCurrentDetectionThreshold330 = 1,
			BiasCurrentDetectionThreshold500 = 2,
			BiasCurrentDetectionThreshold680 = 3,
			BiasCurrentDetectionThreshold850 = 4,
			BiasCurrentDetectionThreshold1000 = 5,
			BiasCurrentDetectionThreshold1200 = 6,
			BiasCurrentDetectionThreshold1400 = 7
		}
		/// <summary>
		/// The codes 0 to 3 map to 400, 900, 1350 and 1800 in the names, steps of 500, then 450 and
		/// 450.
		/// </summary>
		public enum TypeMicBiasThresholdMic : byte
		{
			MicrophoneShortCircuitDetectionThreshold400 = 0,
			MicrophoneShortCircuitDetectionThreshold900 = 1,
			MicrophoneShortCircuitDetectionThreshold1350 = 2,
			MicrophoneShortCircuitDetectionThreshold1800 = 3
		}
		/// <summary>
		/// Ten override enums, from Usb to Dcomp4, share one shape: 0 is no override and 1 is
		/// override. A default-initialised field therefore overrides nothing.
		/// </summary>
		public enum TypeMiscOverridesUsb : byte
		{
			NoOverrideOfTheUSBCurrentLimitSignal = 0,
			OverrideOfTheUSBCurrentLimitSignal = 1
		}
		public enum TypeMiscOverridesGt115 : byte
		{
			NoOverrideOfTheChipTemperatureWarningSignal = 0,
			OverrideOfTheChipTemperatureWarningSignal = 1
		}
		public enum TypeMiscOverridesGt140 : byte
		{
			NoOverrideOfTheChipTemperatureShutdownSignal = 0,
			OverrideOfTheChipTemperatureShutdownSignal = 1
		}
		public enum TypeMiscOverridesHyst : byte
		{
			NoOverrrideOfTheHysteresisUnderVoltageLockOutSignal = 0,
			OverrrideOfTheHysteresisUnderVoltageLockOutSignal = 1
		}
		public enum TypeMiscOverridesCs1 : byte
		{
			NoOverrideOfCurrentSink1NotRegulatedSignal = 0,
			OverrideOfCurrentSink1NotRegulatedSignal = 1
		}
		public enum TypeMiscOverridesCs2 : byte
		{
			NoOverrideOfCurrentSink2NotRegulatedSignal = 0,
			OverrideOfCurrentSink2NotRegulatedSignal = 1
		}
		/// <summary>
		/// The four Dcomp override types differ only in the comparator number in their names, and
		/// their codes are identical.
		/// </summary>
		public enum TypeMiscOverridesDcomp1 : byte
		{
			NoOverrideOfTheAUXOnDCOMP1BeyondThresholdSignal = 0,
			OverrideOfTheAUXOnDCOMP1BeyondThresholdSignal = 1
		}
		public enum TypeMiscOverridesDcomp2 : byte
		{
			NoOverrideOfTheAUXOnDCOMP2BeyondThresholdSignal = 0,
			OverrideOfTheAUXOnDCOMP2BeyondThresholdSignal = 1
		}
		public enum TypeMiscOverridesDcomp3 : byte
		{
			NoOverrideOfTheAUXOnDCOMP3BeyondThresholdSignal = 0,
			OverrideOfTheAUXOnDCOMP3BeyondThresholdSignal = 1
		}
		/// <summary>
		/// Last of the override types. Like the rest, casting its override member to byte yields 1,
		/// and its no-override member yields 0.
		/// </summary>
		public enum TypeMiscOverridesDcomp4 : byte
		{
			NoOverrideOfTheAUXOnDCOMP4BeyondThresholdSignal = 0,
			OverrideOfTheAUXOnDCOMP4BeyondThresholdSignal = 1
		}
	}
}
