/*
 * Declares, inside the partial Wm8350 class, byte-backed enumerations that give names to small
 * integer codes, grouped by their names into battery charger, DAC, DC-DC converter, comparator,
 * clock, current sink, flash and auxiliary readback settings. There are no methods; each enum is
 * only a table of code-to-name pairs. A raw byte cast to one of these types keeps its number even
 * when no member names it. Most enums hold just the codes 0 and 1, which fit in one bit, and every
 * enum here defines code 0, so default(T) always lands on a named member.
 */
namespace brabevex.Dorlenex.WolfsonMicroelectronics {
	public partial class Wm8350 {
		/// <summary>
		/// Code 0 is named as setting the charger current to zero rather than as a plain disable;
		/// because enum fields default to 0, an unset value of this type selects that member.
		/// </summary>
		public enum TypeBatteryCharger1Ena : byte {
			SetBatteryChargerCurrentToZero = 0,
			EnableBatteryChargerControl = 1,
		}
		/// <summary>
		/// This enum and the Cold, Hot and Chip enums after it share one pattern: 0 ignores the
		/// named condition and 1 monitors it, so a single bit chooses whether the charger reacts.
		/// </summary>
		public enum TypeBatteryCharger1Ntc : byte {
			ChargerIgnoresNONTCDetection = 0,
			ChargerMonitorsNONTCDetection = 1,
		}
		public enum TypeBatteryCharger1Cold : byte {
			ChargerIgnoresBatteryTemperatureLow = 0,
			ChargerMonitorsBatteryTemperatureLow = 1,
		}
		public enum TypeBatteryCharger1Hot : byte {
			ChargerIgnoresBatteryTemperatureTooHigh = 0,
			ChargerMonitorsBatteryTemperatureTooHigh = 1,
		}
		public enum TypeBatteryCharger1Chip : byte {
			ChargerIgnoresChipTemperature = 0,
			ChargerMonitorsChipTemperature = 1,
		}
		/// <summary>
		/// Here and in the Temp enum below, 1 enables choking during trickle charge and 0 leaves it
		/// off.
		/// </summary>
		public enum TypeBatteryCharger1Usb : byte {
			USBCurrentChokingInTrickleChargeDisabled = 0,
			USBCurrentChokingInTrickleChargeEnabled = 1,
		}
		public enum TypeBatteryCharger1Temp : byte {
			TrickleChargeTemperatureChokingDisabled = 0,
			TrickleChargeTemperatureChokingEnabled = 1,
		}
		/// <summary>
		/// Only two time constants are named; any other byte cast to this type has no member, and
		/// ToString returns its digits instead of a name.
		/// </summary>
		public enum TypeBatteryCharger1Recover : byte {
			ChargerChokeRecoveryStepUpTimeConstantIs180Us = 0,
			ChargerChokeRecoveryStepUpTimeConstantIs20Ms = 1,
		}
		/// <summary>
		/// Code 0 is named as blocking fast charging outright and 1 as allowing it.
		/// </summary>
		public enum TypeBatteryCharger1Fast : byte {
			FastCharginigCannotTakePlace = 0,
			FastChargingEnabled = 1,
		}
		/// <summary>
		/// Choosing 1 throttles the USB current while fast charging; 0 applies no throttling.
		/// </summary>
		public enum TypeBatteryCharger1FastUsb : byte {
			USBCurrentDonTDoAnyCurrentThrottlingWhenFastCharging = 0,
			USBCurrentDoCurrentThrottlingWhileFastCharging = 1,
		}
		/// <summary>
		/// The sense runs opposite to the enable enums above: 0 is the active step of setting the
		/// charge current to zero, and 1 does nothing, so the zero default still cuts the current
		/// when charging ends.
		/// </summary>
		public enum TypeBatteryCharger1EndAct : byte {
			ChargingEndsSetChargeCurrentToZero = 0,
			ChargingEndsDoNothing = 1,
		}
		/// <summary>
		/// This enum and TypeBatteryCharger2Sts below are named as status values: Active is one
		/// bit, while Sts names three of the four two-bit codes and leaves 3 without a member.
		/// </summary>
		public enum TypeBatteryCharger2Active : byte {
			BatteryChargingInactive = 0,
			BatteryChargingActive = 1,
		}
		public enum TypeBatteryCharger2Sts : byte {
			ChargerOff = 0,
			ChargerInTrickleChargeMode = 1,
			ChargerInFastChargeMode = 2,
		}
		/// <summary>
		/// Setting 1 masks the WALLFB signal; 0 leaves it unmasked.
		/// </summary>
		public enum TypeBatteryCharger2Mask : byte {
			WALLFBSignalNotMasked = 0,
			WALLFBSignalMasked = 1,
		}
		public enum TypeBatteryCharger2Pause : byte {
			ChargingDonTPause = 0,
			ChargingPause = 1,
		}
		/// <summary>
		/// The names give 50 mA for code 0 and 100 mA for code 1, so the code doubles the trickle
		/// current rather than scaling it linearly from zero.
		/// </summary>
		public enum TypeBatteryCharger2Trickle : byte {
			TrickleChargeCurrent50MA = 0,
			TrickleChargeCurrent100MA = 1,
		}
		/// <summary>
		/// By the names, the charge voltage rises 0.05 V per code: code n gives 4.05 + 0.05 × n V,
		/// so 2 gives 4.15 V and 3 gives 4.2 V, and the four codes fill two bits.
		/// </summary>
		public enum TypeBatteryCharger2Vsel : byte {
			BatteryChargeVoltage405V = 0,
			BatteryChargeVoltage41V = 1,
			BatteryChargeVoltage415V = 2,
			BatteryChargeVoltage42V = 3,
		}
		/// <summary>
		/// Code 0 turns the limit off; from 1 on, code n names n × 50 mA, so 7 gives 350 mA and 15
		/// gives 750 mA, the largest value four bits can hold.
		/// </summary>
		public enum TypeBatteryCharger2Isel : byte {
			FastChargeCurrentLimitOff = 0,
			FastChargeCurrentLimit50MA = 1,
			FastChargeCurrentLimit100MA = 2,
			FastChargeCurrentLimit150MA = 3,
			FastChargeCurrentLimit200MA = 4,
			FastChargeCurrentLimit250MA = 5,
			FastChargeCurrentLimit300MA = 6,
			FastChargeCurrentLimit350MA = 7,
			FastChargeCurrentLimit400MA = 8,
			FastChargeCurrentLimit450MA = 9,
			FastChargeCurrentLimit500MA = 10,
			FastChargeCurrentLimit550MA = 11,
			FastChargeCurrentLimit600MA = 12,
			FastChargeCurrentLimit650MA = 13,
			FastChargeCurrentLimit700MA = 14,
			FastChargeCurrentLimit750MA = 15,
		}
		/// <summary>
		/// The four throttle steps named 8, 16, 32 and 128 µs sit at codes 0 to 3; the code is an
		/// index into that list, not the step length.
		/// </summary>
		public enum TypeBatteryCharger3Throttle : byte {
			ChargerThrottleTimeStep8Us = 0,
			ChargerThrottleTimeStep16Us = 1,
			ChargerThrottleTimeStep32Us = 2,
			ChargerThrottleTimeStep128Us = 3,
		}
		/// <summary>
		/// With 0, trickle charging happens only while the battery voltage is below the threshold
		/// named in the member; with 1, it always happens.
		/// </summary>
		public enum TypeBatteryCharger3Frc : byte {
			TrickleChargeOnlyIfBatteryVoltageIsBelowCHGVSEL100MV = 0,
			AlwaysTrickleCharge = 1,
		}
		public enum TypeDacControlRate : byte {
			DACSDMRunAtLowSpeed64XFs = 0,
			DACSDMRunAtHigherSpeed64XFs = 1,
		}
		/// <summary>
		/// Code 0 is named as no de-emphasis; codes 1 to 3 carry sample-rate names in the order
		/// shown.
		/// </summary>
		public enum TypeDacControlDeemp : byte {
			DACNoDeEmphasis = 0,
			DAC32KHzSampleRate = 1,
			DAC441KHzSampleRate = 2,
			DAC48KHzSampleRate = 3,
		}
		/// <summary>
		/// Code 0 is named as the USB-mode clock ratio and 1 as the normal 256 × fs ratio.
		/// </summary>
		public enum TypeDacControlLrclkRate : byte {
			USBMode272XFs = 0,
			NormalMode256XFs = 1,
		}
		public enum TypeDacControlMono : byte {
			MonoOutputDisabled = 0,
			MonoOutputEnabled = 1,
		}
		/// <summary>
		/// Right and left polarity are separate one-bit enums, so setting 1 in one inverts only
		/// that channel.
		/// </summary>
		public enum TypeDacControlDacr : byte {
			DACRightChannelPolarityNormal = 0,
			DACRightChannelPolarityInverted = 1,
		}
		public enum TypeDacControlDacl : byte {
			DACLeftChannelPolarityNormal = 0,
			DACLeftChannelPolarityInverted = 1,
		}
		public enum TypeDacMute : byte {
			DACMuteDisabled = 0,
			DACMuteEnabled = 1,
		}
		/// <summary>
		/// Both ramp rates are named with their rate and maximum delay at a 48 kHz sample rate;
		/// code 0 is the faster ramp.
		/// </summary>
		public enum TypeDacMuteVolumeRate : byte {
			SoftMuteRampRateFast24KHzAtFs48kMaxDelay107Ms = 0,
			SoftMuteRampRateSlow15KHzAtFs48kMaxDelay171Ms = 1,
		}
		/// <summary>
		/// With 0, the volume jumps straight to the DACL/DACR setting; with 1, it ramps up to it.
		/// </summary>
		public enum TypeDacMuteVolumeMode : byte {
			VolumeChangesImmediatelyToDACLDACRSetting = 0,
			VolumeRampUpGraduallyToDACLDACRSetting = 1,
		}
		public enum TypeDacMuteVolumeSbFilt : byte {
			DACFilterCharacteristicsNormalMode = 0,
			DACFilterCharacteristicsSlopingStopbandlMode = 1,
		}
		/// <summary>
		/// The side-tone source for each channel uses codes 0 to 2 (none, left ADC, right ADC),
		/// both here and in TypeDacSideDacr; code 3 has no member in either enum.
		/// </summary>
		public enum TypeDacSideDacl : byte {
			DACLeftSideToneControlNoSideToneMixIntoDACL = 0,
			DACLeftSideToneControlMixADCLIntoDACL = 1,
			DACLeftSideToneControlMixADCRIntoDACL = 2,
		}
		public enum TypeDacSideDacr : byte {
			DACRightSideToneControlNoSideToneMixIntoDACR = 0,
			DACRightSideToneControlMixADCLIntoDACR = 1,
			DACRightSideToneControlMixADCRIntoDACR = 2,
		}
		/// <summary>
		/// Right and left DACs have separate enable enums with the same codes, where 1 enables.
		/// </summary>
		public enum TypeDacVolumeREna : byte {
			RightDACDisabled = 0,
			RightDACEnabled = 1,
		}
		public enum TypeDacVolumeLEna : byte {
			LeftDACDisabled = 0,
			LeftDACEnabled = 1,
		}
		/// <summary>
		/// The member names give an attenuation of (192 − code) × 0.375 dB. For example, code 1
		/// gives 191 × 0.375 = 71.625 (Value_71625DB), code 100 gives 92 × 0.375 = 34.5
		/// (Value_34500DB), and code 192 is Value_0000DB, the highest named code. Codes 193 to 255
		/// fit in a byte but have no name.
		/// </summary>
		public enum TypeDacVolumeLVol : byte {
			DigitalMute = 0,         // DAC left and/or right channel volume control 
			Value_71625DB = 1,
			Value_71250DB = 2,
			Value_70875DB = 3,
			Value_70500DB = 4,
			Value_70125DB = 5,
			Value_69750DB = 6,
			Value_69375DB = 7,
			Value_69000DB = 8,
			Value_68625DB = 9,
			Value_68250DB = 10,
			Value_67875DB = 11,
			Value_67500DB = 12,
			Value_67125DB = 13,
			Value_66750DB = 14,
			Value_66375DB = 15,
			Value_66000DB = 16,
			Value_65625DB = 17,
			Value_65250DB = 18,
			Value_64875DB = 19,
			Value_64500DB = 20,
			Value_64125DB = 21,
			Value_63750DB = 22,
			Value_63375DB = 23,
			Value_63000DB = 24,
			Value_62625DB = 25,
			Value_62250DB = 26,
			Value_61875DB = 27,
			Value_61500DB = 28,
			Value_61125DB = 29,
			Value_60750DB = 30,
			Value_60375DB = 31,
			Value_60000DB = 32,
			Value_59625DB = 33,
			Value_59250DB = 34,
			Value_58875DB = 35,
			Value_58500DB = 36,
			Value_58125DB = 37,
			Value_57750DB = 38,
			Value_57375DB = 39,
			Value_57000DB = 40,
			Value_56625DB = 41,
			Value_56250DB = 42,
			Value_55875DB = 43,
			Value_55500DB = 44,
			Value_55125DB = 45,
			Value_54750DB = 46,
			Value_54375DB = 47,
			Value_54000DB = 48,
			Value_53625DB = 49,
			Value_53250DB = 50,
			Value_52875DB = 51,
			Value_52500DB = 52,
			Value_52125DB = 53,
			Value_51750DB = 54,
			Value_51375DB = 55,
			Value_51000DB = 56,
			Value_50625DB = 57,
			Value_50250DB = 58,
			Value_49875DB = 59,
			Value_49500DB = 60,
			Value_49125DB = 61,
			Value_48750DB = 62,
			Value_48375DB = 63,
			Value_48000DB = 64,
			Value_47625DB = 65,
			Value_47250DB = 66,
			Value_46875DB = 67,
			Value_46500DB = 68,
			Value_46125DB = 69,
			Value_45750DB = 70,
			Value_45375DB = 71,
			Value_45000DB = 72,
			Value_44625DB = 73,
			Value_44250DB = 74,
			Value_43875DB = 75,
			Value_43500DB = 76,
			Value_43125DB = 77,
			Value_42750DB = 78,
			Value_42375DB = 79,
			Value_42000DB = 80,
			Value_41625DB = 81,
			Value_41250DB = 82,
			Value_40875DB = 83,
			Value_40500DB = 84,
			Value_40125DB = 85,
			Value_39750DB = 86,
			Value_39375DB = 87,
			Value_39000DB = 88,
			Value_38625DB = 89,
			Value_38250DB = 90,
			Value_37875DB = 91,
			Value_37500DB = 92,
			Value_37125DB = 93,
			Value_36750DB = 94,
			Value_36375DB = 95,
			Value_36000DB = 96,
			Value_35625DB = 97,
			Value_35250DB = 98,
			Value_34875DB = 99,
			Value_34500DB = 100,
			Value_34125DB = 101,
			Value_33750DB = 102,
			Value_33375DB = 103,
			Value_33000DB = 104,
			Value_32625DB = 105,
			Value_32250DB = 106,
			Value_31875DB = 107,
			Value_31500DB = 108,
			Value_31125DB = 109,
			Value_30750DB = 110,
			Value_30375DB = 111,
			Value_30000DB = 112,
			Value_29625DB = 113,
			Value_29250DB = 114,
			Value_28875DB = 115,
			Value_28500DB = 116,
			Value_28125DB = 117,
			Value_27750DB = 118,
			Value_27375DB = 119,
			Value_27000DB = 120,
			Value_26625DB = 121,
			Value_26250DB = 122,
			Value_25875DB = 123,
			Value_25500DB = 124,
			Value_25125DB = 125,
			Value_24750DB = 126,
			Value_24375DB = 127,
			Value_24000DB = 128,
			Value_23625DB = 129,
			Value_23250DB = 130,
			Value_22875DB = 131,
			Value_22500DB = 132,
			Value_22125DB = 133,
			Value_21750DB = 134,
			Value_21375DB = 135,
			Value_21000DB = 136,
			Value_20625DB = 137,
			Value_20250DB = 138,
			Value_19875DB = 139,
			Value_19500DB = 140,
			Value_19125DB = 141,
			Value_18750DB = 142,
			Value_18375DB = 143,
			Value_18000DB = 144,
			Value_17625DB = 145,
			Value_17250DB = 146,
			Value_16875DB = 147,
			Value_16500DB = 148,
			Value_16125DB = 149,
			Value_15750DB = 150,
			Value_15375DB = 151,
			Value_15000DB = 152,
			Value_14625DB = 153,
			Value_14250DB = 154,
			Value_13875DB = 155,
			Value_13500DB = 156,
			Value_13125DB = 157,
			Value_12750DB = 158,
			Value_12375DB = 159,
			Value_12000DB = 160,
			Value_11625DB = 161,
			Value_11250DB = 162,
			Value_10875DB = 163,
			Value_10500DB = 164,
			Value_10125DB = 165,
			Value_9750DB = 166,
			Value_9375DB = 167,
			Value_9000DB = 168,
			Value_8625DB = 169,
			Value_8250DB = 170,
			Value_7875DB = 171,
			Value_7500DB = 172,
			Value_7125DB = 173,
			Value_6750DB = 174,
			Value_6375DB = 175,
			Value_6000DB = 176,
			Value_5625DB = 177,
			Value_5250DB = 178,
			Value_4875DB = 179,
			Value_4500DB = 180,
			Value_4125DB = 181,
			Value_3750DB = 182,
			Value_3375DB = 183,
			Value_3000DB = 184,
			Value_2625DB = 185,
			Value_2250DB = 186,
			Value_1875DB = 187,
			Value_1500DB = 188,
			Value_1125DB = 189,
			Value_0750DB = 190,
			Value_0375DB = 191,
			Value_0000DB = 192,
		}
		/// <summary>
		/// This is a separate one-bit enum paired with the volume codes above, where 1 is named as
		/// an update and 0 as no update.
		/// </summary>
		public enum TypeDacVolumeLVu : byte {
			// DAC left and right channel volume updates
			DACLeftRightVolumeNoUpdate = 0,
			DACLeftRightVolumeUpdate = 1,
		}
		/// <summary>
		/// For codes 0 to 5, the low bit adds the voltage image settings to the action in the upper
		/// bits: 2 is standby and 3 is standby plus image, 4 is LDO and 5 is LDO plus image. Code 7
		/// disables the outputs, and code 6 has no member, so Enum.IsDefined returns false for it.
		/// </summary>
		public enum TypeDcdc1LowPowerMode : byte {
			DCDC1HibernateBehaviourUseCurrentSettingsNoChange = 0,
			DCDC1HibernateBehaviourSelectVoltageImageSettings = 1,
			DCDC1HibernateBehaviourForceStandbyMode = 2,
			DCDC1HibernateBehaviourForceStandbyModeAndVoltageImageSetting = 3,
			DCDC1HibernateBehaviourForceLDOMode = 4,
			DCDC1HibernateBehaviourForceLDOModeAndVoltageImageSettings = 5,
			DCDC1HibernateBehaviourDisableOutputs = 7,
		}
		/// <summary>
		/// Selects the hibernate trigger: 0 is the register bit, and 1 to 3 are the LPWR inputs in
		/// number order.
		/// </summary>
		public enum TypeDcdc1LowPowerTrig : byte {
			DCDC1HibernateSignalHIBERNATERegisterBit = 0,
			DCDC1HibernateSignalLPWR1 = 1,
			DCDC1HibernateSignalLPWR2 = 2,
			DCDC1HibernateSignalLPWR3 = 3,
		}
		/// <summary>
		/// Only codes 0, 1 and 3 are named, each with the capacitor values it covers; a value of 2
		/// cast to this type keeps its raw number and has no name.
		/// </summary>
		public enum TypeDcdc1ControlCap : byte {
			DCDC1OutputCapacitor10UF30UF45UF = 0,
			DCDC1OutputCapacitor60UF85UF = 1,
			DCDC1OutputCapacitor100UF = 3,
		}
		/// <summary>
		/// The sense is inverted: 0 enables over-voltage protection and 1 disables it, so the zero
		/// default leaves protection on.
		/// </summary>
		public enum TypeDcdc1ControlDisovp : byte {
			DCDC1OverVoltageProtectionEnabled = 0,
			DCDC1OverVoltageProtectionDisabled = 1,
		}
		/// <summary>
		/// Choosing 0 discharges the output; 1 leaves it floating.
		/// </summary>
		public enum TypeDcdc1ControlOpflt : byte {
			DCDC1OutputToBeDischarged = 0,
			DCDC1OutputIsLeftFloating = 1,
		}
		/// <summary>
		/// Code 1 is named as forcing PWM mode; 0 is normal operation.
		/// </summary>
		public enum TypeDcdc1TestDc1 : byte {
			NormalDCDC1Operation = 0,
			ForcelDCDC1PWMMode = 1,
		}
		/// <summary>
		/// From here to the mask enums, each interrupt enum reports an event or a wake-up cause: 0
		/// means the named event did not occur and 1 means it did.
		/// </summary>
		public enum TypeComparatorInterruptBattFb : byte {
			BATTFBChangedInterruptNotOccurred = 0,
			BATTFBChangedInterruptOccurred = 1,
		}
		public enum TypeComparatorInterruptConvFault : byte {
			WakeupNotCausedByConverterFault = 0,
			WakeupCausedByConverterFault = 1,
		}
		/// <summary>
		/// For the PWRON, WAKEUP and ON-key enums, 1 means the input was held longer than the
		/// specified time and 0 means it was not.
		/// </summary>
		public enum TypeComparatorInterruptGpPwr : byte {
			PWRONPressedNotLongerThanSpecifiedTime = 0,
			PWRONPressedLongerThanSpecifiedTime = 1,
		}
		public enum TypeComparatorInterruptGpWakeup : byte {
			WAKEUPPinPressedNotLongerThanSpecifiedTime = 0,
			WAKEUPPinPressedLongerThanSpecifiedTime = 1,
		}
		/// <summary>
		/// For the HibState and OffState enums, 1 means the chip started from that named state.
		/// </summary>
		public enum TypeComparatorInterruptHibState : byte {
			ChipStartedNotFromHibernateState = 0,
			ChipStartedFromHibernateState = 1,
		}
		public enum TypeComparatorInterruptJckDetL : byte {
			LeftChannelJackDetectionInterruptNotOccurred = 0,
			LeftChannelJackDetectionInterruptOccurred = 1,
		}
		public enum TypeComparatorInterruptJckDetR : byte {
			RightChannelJackDetectionInterruptNotOccurred = 0,
			RightChannelJackDetectionInterruptOccurred = 1,
		}
		public enum TypeComparatorInterruptMiccd : byte {
			MICDetectInterruptNotOccurred = 0,
			MICDetectInterruptOccurred = 1,
		}
		public enum TypeComparatorInterruptMicscd : byte {
			MICShortCircuitDetectInterruptNotOccurred = 0,
			MICShortCircuitDetectInterruptOccurred = 1,
		}
		public enum TypeComparatorInterruptOffState : byte {
			ChipStartedNotFromOFFState = 0,
			ChipStartedFromOFFState = 1,
		}
		public enum TypeComparatorInterruptOnkey : byte {
			ONKeyPressedNotLongerThanSpecifiedTime = 0,
			ONKeyPressedLongerThanSpecifiedTime = 1,
		}
		public enum TypeComparatorInterruptUsbFb : byte {
			USBFBChangedInterruptNotOccurred = 0,
			USBFBChangedInterruptOccurred = 1,
		}
		public enum TypeComparatorInterruptWallFb : byte {
			WALLFBChangedInterruptNotOccurred = 0,
			WALLFBChangedInterruptOccurred = 1,
		}
		public enum TypeComparatorInterruptWdogRst : byte {
			WakeupNotCausedByMissingWatchdogHeartbeat = 0,
			WakeupCausedByMissingWatchdogHeartbeat = 1,
		}
		/// <summary>
		/// The mask enums from here on follow one pattern: 1 masks the interrupt from the named
		/// source and 0 leaves it unmasked.
		/// </summary>
		public enum TypeComparatorMaskBatt : byte {
			ExternalBatteryFeedbackDoNotMaskInterrupt = 0,
			ExternalBatteryFeedbackMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskConvFault : byte {
			WakeUpFromConverterFaultDoNotMaskInterrupt = 0,
			WakeUpFromConverterFaultMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskDetL : byte {
			JackDetectionLeftDoNotMaskInterrupt = 0,
			JackDetectionLeftMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskDetR : byte {
			JackDetectionRightDoNotMaskInterrupt = 0,
			JackDetectionRightMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskHibState : byte {
			WakeUpFromHibernateStateDoNotMaskInterrupt = 0,
			WakeUpFromHibernateStateMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskMiccd : byte {
			MicrophoneConnectionDoNotMaskInterrupt = 0,
			MicrophoneConnectionMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskMicscd : byte {
			MicrophoneShortCirciutDoNotMaskInterrupt = 0,
			MicrophoneShortCirciutMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskOffState : byte {
			WakeUpFromOFFStateDoNotMaskInterrupt = 0,
			WakeUpFromOFFStateMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskOnkey : byte {
			WakeUpByOnKeyDoNotMaskInterrupt = 0,
			WakeUpByOnKeyMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskPwrOn : byte {
			WakeUpByPowerOnDoNotMaskInterrupt = 0,
			WakeUpByPowerOnMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskUsb : byte {
			ExternalUSBFeedbackDoNotMaskInterrupt = 0,
			ExternalUSBFeedbackMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskWakeup : byte {
			WAKEUPPinDoNotMaskInterrupt = 0,
			WAKEUPPinMaskInterrupt = 1,
		}
		public enum TypeComparatorMaskWall : byte {
			ExternalWallAdapterFeedbackDoNotMaskInterrupt = 0,
			ExternalWallAdapterFeedbackMaskInterrupt = 1,
		}
		/// <summary>
		/// Only the member names are plural here; the codes match the other masks, with 1 masking.
		/// </summary>
		public enum TypeComparatorMaskWdogRst : byte {
			WakeUpByWatchdogResetDoNotMaskInterrupts = 0,
			WakeUpByWatchdogResetMaskInterrupts = 1,
		}
		/// <summary>
		/// The override enums from here on use 0 to leave the named feedback or detection signal
		/// alone and 1 to override it.
		/// </summary>
		public enum TypeComparatorOverrideBatt : byte {
			NoOverrideOfTheBATTFeedbackSignal = 0,
			OverrideOfTheBATTFeedbackSignal = 1,
		}
		public enum TypeComparatorOverrideDetL : byte {
			NoOverrideOfTheJackDetectionLeftSignal = 0,
			OverrideOfTheJackDetectionLeftSignal = 1,
		}
		public enum TypeComparatorOverrideDetR : byte {
			NoOverrideOfTheJackDetectionRightSignal = 0,
			OverrideOfTheJackDetectionRightSignal = 1,
		}
		public enum TypeComparatorOverrideMicd : byte {
			NoOverrideOfTheMICDetectionSignal = 0,
			OverrideOfTheMICDetectionSignal = 1,
		}
		public enum TypeComparatorOverrideMicscd : byte {
			NoOverrideOfTheMICShortCurrentSignal = 0,
			OverrideOfTheMICShortCurrentSignal = 1,
		}
		public enum TypeComparatorOverrideUsb : byte {
			NoOverrideOfTheUSBFeedbackSignal = 0,
			OverrideOfTheUSBFeedbackSignal = 1,
		}
		public enum TypeComparatorOverrideWall : byte {
			NoOverrideOfTheWALLFeedbackSignal = 0,
			OverrideOfTheWALLFeedbackSignal = 1,
		}
		/// <summary>
		/// The charger override enums repeat the same two codes for the battery-voltage threshold,
		/// temperature and end-of-charge signals, where 1 overrides.
		/// </summary>
		public enum TypeChargerOverrides2p85 : byte {
			NoOverrideOfBatteryLowerThan285VSignal = 0,
			OverrideOfBatteryLowerThan285VSignal = 1,
		}
		public enum TypeChargerOverrides3p1 : byte {
			NoOverrideOfBatteryLowerThan31VSignal = 0,
			OverrideOfBatteryLowerThan31VSignal = 1,
		}
		public enum TypeChargerOverrides3p9 : byte {
			NoOverrideOfBatteryLowerThan39VSignal = 0,
			OverrideOfBatteryLowerThan39VSignal = 1,
		}
		public enum TypeChargerOverridesCold : byte {
			NoOverrideOfChargeBatteryTooColdSignal = 0,
			OverrideOfChargeBatteryTooColdSignal = 1,
		}
		public enum TypeChargerOverridesEnd : byte {
			NoOverrideOfBatteryEndOfChargeSignal = 0,
			OverrideOfBatteryEndOfChargeSignal = 1,
		}
		public enum TypeChargerOverridesHot : byte {
			NoOverrideOfChargeBatteryTooHotSignal = 0,
			OverrideOfChargeBatteryTooHotSignal = 1,
		}
		/// <summary>
		/// Selects the MCLK pin direction: 0 makes it an input and 1 an output.
		/// </summary>
		public enum TypeClockControl2MclkDir : byte {
			MCLKIsAnInput = 0,
			MCLKIsAnOutput = 1,
		}
		/// <summary>
		/// In master mode, 0 drives the LRCLK pin from DACLRCLK and 1 from ADCLRCLK.
		/// </summary>
		public enum TypeClockControl2AdcSel : byte {
			LRCLKPinInMasterModeDACLRCLK = 0,
			LRCLKPinInMasterModeADCLRCLK = 1,
		}
		/// <summary>
		/// Selects the SYSCLK source: 0 is the MCLK pin and 1 is the FLL.
		/// </summary>
		public enum TypeClockControl1Sel : byte {
			SourceForSYSCLKToCODECMCLKPin = 0,
			SourceForSYSCLKToCODECFLL = 1,
		}
		/// <summary>
		/// Codes 0 to 5 follow the order of the names; codes 6 and 7 fit in three bits but have no
		/// member.
		/// </summary>
		public enum TypeClockControl1OpclkDiv : byte {
			OPCLKFrequencySYSCLK = 0,
			OPCLKFrequencySYSCLK2 = 1,
			OPCLKFrequencySYSCLK3 = 2,
			OPCLKFrequencySYSCLK4 = 3,
			OPCLKFrequencySYSCLK55 = 4,
			OPCLKFrequencySYSCLK6 = 5,
		}
		/// <summary>
		/// Fourteen codes, 0 to 13, each name a SYSCLK divider in ascending order; 14 and 15 fit in
		/// four bits but are unnamed.
		/// </summary>
		public enum TypeClockControl1BclkDiv : byte {
			RateForMasterModeSYSCLK = 0,
			RateForMasterModeSYSCLK15 = 1,
			RateForMasterModeSYSCLK2 = 2,
			RateForMasterModeSYSCLK3 = 3,
			RateForMasterModeSYSCLK4 = 4,
			RateForMasterModeSYSCLK55 = 5,
			RateForMasterModeSYSCLK6 = 6,
			RateForMasterModeSYSCLK8 = 7,
			RateForMasterModeSYSCLK11 = 8,
			RateForMasterModeSYSCLK12 = 9,
			RateForMasterModeSYSCLK16 = 10,
			RateForMasterModeSYSCLK22 = 11,
			RateForMasterModeSYSCLK24 = 12,
			RateForMasterModeSYSCLK32 = 13,
		}
		public enum TypeClockControl1Ena : byte {
			SlowClockDisabled = 0,
			SlowClockEnabled = 1,
		}
		/// <summary>
		/// In slave mode, 0 is named MCLK1 and 1 is named MCLK2.
		/// </summary>
		public enum TypeClockControl1MclkDiv : byte {
			DivisionInSlaveModeMCLK1 = 0,
			DivisionInSlaveModeMCLK2 = 1,
		}
		/// <summary>
		/// Code 0 is named as the slower-responding slow clock and 1 as the faster one.
		/// </summary>
		public enum TypeClockControl1Rate : byte {
			SlowClockSelectionSYSCLK221SlowerResponse = 0,
			SlowClockSelectionSYSCLK219FasterResponse = 1,
		}


		public enum TypeDacClockPol : byte {
			DACClockPolarityNormal = 0,
			DACClockPolarityInverted = 1,
		}
		/// <summary>
		/// Seven codes, 0 to 6, name SYSCLK dividers in ascending order; code 7 is unnamed.
		/// </summary>
		public enum TypeDacClockDivider : byte {
			DACSampleRateDividerSYSCLK10 = 0,
			DACSampleRateDividerSYSCLK15 = 1,
			DACSampleRateDividerSYSCLK20 = 2,
			DACSampleRateDividerSYSCLK30 = 3,
			DACSampleRateDividerSYSCLK40 = 4,
			DACSampleRateDividerSYSCLK55 = 5,
			DACSampleRateDividerSYSCLK60 = 6,
		}
		/// <summary>
		/// Setting 1 enables DAC LRC generation in master mode; 0 disables it.
		/// </summary>
		public enum TypeDacLrRateEna : byte {
			DACLRCGenerationInMasterModeDisabled = 0,
			DACLRCGenerationInMasterModeEnabled = 1,
		}

		public enum TypeBeepVolumeOut2r : byte {
			BeepMixerDisabled = 0,
			BeepMixerEnabled = 1,
		}
		/// <summary>
		/// Sinks 1 and 2 each get their own enable and hibernate enums with the same codes. In the
		/// hibernate enums, 1 keeps the sink as it is in active mode and 0 disables it.
		/// </summary>
		public enum TypeCurrentSinkaEna : byte {
			CurrentSink1Disabled = 0,
			CurrentSink1Enabled = 1,
		}
		public enum TypeCurrentSinkbEna : byte {
			CurrentSink2Disabled = 0,
			CurrentSink2Enabled = 1,
		}
		public enum TypeCurrentSinkaHib : byte {
			CurrentSink1InHibernateModeDisabled = 0,
			CurrentSink1InHibernateModeAsInActive = 1,
		}
		public enum TypeCurrentSinkbHib : byte {
			CurrentSink2InHibernateModeDisabled = 0,
			CurrentSink2InHibernateModeAsInActive = 1,
		}
		/// <summary>
		/// There are 64 codes, 0 to 63, the full range of six bits. The names rise with the code
		/// from Value_4_05 to Value_220000_00, but not by a fixed step, so there is no simple
		/// formula from code to value and a setting is chosen by member.
		/// </summary>
		public enum TypeCurrentSinkaIsel : byte {
			Value_4_05 = 0,
			Value_4_85 = 1,
			Value_5_64 = 2,
			Value_6_83 = 3,
			Value_8_02 = 4,
			Value_9_60 = 5,
			Value_11_20 = 6,
			Value_13_50 = 7,
			Value_16_10 = 8,
			Value_19_30 = 9,
			Value_22_40 = 10,
			Value_27_20 = 11,
			Value_32_00 = 12,
			Value_38_30 = 13,
			Value_44_70 = 14,
			Value_54_10 = 15,
			Value_64_10 = 16,
			Value_76_80 = 17,
			Value_89_50 = 18,
			Value_109_00 = 19,
			Value_128_00 = 20,
			Value_153_00 = 21,
			Value_178_00 = 22,
			Value_216_00 = 23,
			Value_256_00 = 24,
			Value_307_00 = 25,
			Value_358_00 = 26,
			Value_434_00 = 27,
			Value_510_00 = 28,
			Value_612_00 = 29,
			Value_713_00 = 30,
			Value_865_00 = 31,
			Value_1002_00 = 32,
			Value_1220_00 = 33,
			Value_1420_00 = 34,
			Value_1730_00 = 35,
			Value_2030_00 = 36,
			Value_2430_00 = 37,
			Value_2830_00 = 38,
			Value_3430_00 = 39,
			Value_4080_00 = 40,
			Value_4890_00 = 41,
			Value_5700_00 = 42,
			Value_6910_00 = 43,
			Value_8130_00 = 44,
			Value_9740_00 = 45,
			Value_11300_00 = 46,
			Value_13700_00 = 47,
			Value_16300_00 = 48,
			Value_19600_00 = 49,
			Value_22800_00 = 50,
			Value_27600_00 = 51,
			Value_32500_00 = 52,
			Value_39000_00 = 53,
			Value_45400_00 = 54,
			Value_54900_00 = 55,
			Value_65300_00 = 56,
			Value_78200_00 = 57,
			Value_91200_00 = 58,
			Value_111000_00 = 59,
			Value_130000_00 = 60,
			Value_156000_00 = 61,
			Value_181000_00 = 62,
			Value_220000_00 = 63,
		}
		/// <summary>
		/// The member names spell out what 1 does in each mode: in LED mode it enables the LED, and
		/// in flash mode it triggers a flash.
		/// </summary>
		public enum TypeCsaFlashDrive : byte {
			LEDModeDisableLEDFlashModeNoEffect = 0,
			LEDModeEnableLEDFlashModeTriggerFlash = 1,
		}
		/// <summary>
		/// The durations named 32, 64, 96 and 1024 ms sit at codes 0 to 3; the code is an index
		/// into that list, not a multiple.
		/// </summary>
		public enum TypeCsaFlashDur : byte {
			FlashDuration32Ms = 0,
			FlashDuration64Ms = 1,
			FlashDuration96Ms = 2,
			FlashDuration1024Ms = 3,
		}
		/// <summary>
		/// Selects whether the current sink runs in LED mode (0) or flash mode (1).
		/// </summary>
		public enum TypeCsaFlashMode : byte {
			FunctionOfCurrentSinkLEDMode = 0,
			FunctionOfCurrentSinkFlashMode = 1,
		}
		/// <summary>
		/// Each code names two switch-off ramp times, one for LED mode and one for flash mode; code
		/// 0 is instant in both.
		/// </summary>
		public enum TypeCsaFlashOffRamp : byte {
			SwitchOffRampDurationLEDModeInstantNoRampFlashModeInstantNoRamp = 0,
			SwitchOffRampDurationLEDMode025SFlashMode195Ms = 1,
			SwitchOffRampDurationLEDMode05SFlashMode391Ms = 2,
			SwitchOffRampDurationLEDMode1SFlashMode78Ms = 3,
		}
		/// <summary>
		/// The switch-on ramps use the same four codes and paired LED and flash times as the
		/// switch-off ramps above.
		/// </summary>
		public enum TypeCsaFlashOnRamp : byte {
			SwitchOnRampDurationLEDModeInstantNoRampFlashModeInstantNoRamp = 0,
			SwitchOnRampDurationLEDMode025SFlashMode195Ms = 1,
			SwitchOnRampDurationLEDMode05SFlashMode391Ms = 2,
			SwitchOnRampDurationLEDMode1SFlashMode78Ms = 3,
		}
		/// <summary>
		/// Setting 1 is named as repeating the flash every 4 seconds; 0 is normal operation.
		/// </summary>
		public enum TypeCsaFlashRate : byte {
			FlashRateNormalOperation = 0,
			FlashRateFlashTriggeredEvery4Seconds = 1,
		}
		/// <summary>
		/// Selects the flash trigger: 0 is the CS1DRIVE bit and 1 is a GPIO pin.
		/// </summary>
		public enum TypeCsaFlashTrigsrc : byte {
			FlashIsTriggeredByCS1DRIVEBit = 0,
			FlashIsTriggeredFromGPIOPin = 1,
		}
		/// <summary>
		/// Selects the reference for measuring AUX3: 0 is VRTC and 1 is VREF.
		/// </summary>
		public enum TypeAux3ReadbackRef : byte {
			AUX3MeasuredRelativlyToVRTC = 0,
			AUX3MeasuredRelativlyToVREF = 1,
		}

		/// <summary>
		/// Code 0 turns the AUX3 input off; codes 1 to 3 divide the input by 1, 2 and 4, so after
		/// code 1 the divisor doubles with each code.
		/// </summary>
		public enum TypeAux3ReadbackScale : byte {
			AUX3InputSelectOff = 0,
			AUX3InputSelectInputDividedBy1 = 1,
			AUX3InputSelectInputDividedBy2 = 2,
			AUX3InputSelectInputDividedBy4 = 3,
		}

		/// <summary>
		/// AUX4 uses the same reference codes as AUX3: 0 is VRTC and 1 is VREF.
		/// </summary>
		public enum TypeAux4ReadbackRef : byte {
			AUX4MeasuredRelativlyToVRTC = 0,
			AUX4MeasuredRelativlyToVREF = 1,
		}

		/// <summary>
		/// AUX4 uses the same scale codes as AUX3: 0 is off, and 1 to 3 divide by 1, 2 and 4.
		/// </summary>
		public enum TypeAux4ReadbackScale : byte {
			AUX4InputSelectOff = 0,
			AUX4InputSelectInputDividedBy1 = 1,
			AUX4InputSelectInputDividedBy2 = 2,
			AUX4InputSelectInputDividedBy4 = 3,
		}

	}
}
