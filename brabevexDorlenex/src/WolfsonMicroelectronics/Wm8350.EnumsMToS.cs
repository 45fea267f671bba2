/*
 * Byte-backed enumerations give names to the numeric settings and status codes of the Wm8350
 * class: mixer gains and routing, output enables and mutes, power enables, real-time clock fields,
 * supply overrides, charger and state-machine states, and interrupt masks. No logic or state is
 * held here. Each enum is nested in the partial class, so other declarations of Wm8350 use them
 * unqualified, and outside code writes Wm8350.TypeX. Most enums have two members at 0 and 1, so
 * their values fit in one bit. Because the underlying type is byte, a cast from any byte compiles,
 * even one that no member names.
 */
namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
    public partial class Wm8350
    {
        /// <summary>
        /// The eight members count from 0 to 7 by implicit increment. 0 turns the path off and 1
        /// through 7 carry gain names. Two gain texts appear twice, and the __1 suffix keeps those
        /// names distinct, because C# forbids duplicate member names. 6DBGain is 3 while 6DBGain__1
        /// is 7, and 3DBGain is 4 while 3DBGain__1 is 6. The members of each pair therefore never
        /// compare equal.
        /// </summary>
        public enum TypeMixerVolumeRIn2r : byte
        {
            IN2RAmplifierVolumeToRightInputMixerPathDisabled = 0,
            IN2RAmplifierVolumeToRightInputMixer12DBGain,
            IN2RAmplifierVolumeToRightInputMixer9DBGain,
            IN2RAmplifierVolumeToRightInputMixer6DBGain,
            IN2RAmplifierVolumeToRightInputMixer3DBGain,
            /// <summary>
            /// Value 5. It is the only member whose name gives 0 dB, and it sits between the two
            /// runs of gain names.
            /// </summary>
            IN2RAmplifierVolumeToRightInputMixer0DBGain,
            /// <summary>
            /// Value 6, not 4. Code that picks a gain from the text of a member name can land on
            /// either member of the pair, so select by the member itself.
            /// </summary>
            IN2RAmplifierVolumeToRightInputMixer3DBGain__1,
            IN2RAmplifierVolumeToRightInputMixer6DBGain__1,
        }

        /// <summary>
        /// This type has the same 0-to-7 layout as TypeMixerVolumeRIn2r but is a separate type. A
        /// value of one cannot be assigned to the other without an explicit cast, even though the
        /// numbers match position for position.
        /// </summary>
        public enum TypeMixerVolumeRIn3r : byte
        {
            IN3RAmplifierVolumeToRightInputMixerPathDisabled = 0,
            IN3RAmplifierVolumeToRightInputMixer12DBGain,
            IN3RAmplifierVolumeToRightInputMixer9DBGain,
            IN3RAmplifierVolumeToRightInputMixer6DBGain,
            IN3RAmplifierVolumeToRightInputMixer3DBGain,
            IN3RAmplifierVolumeToRightInputMixer0DBGain,
            IN3RAmplifierVolumeToRightInputMixer3DBGain__1,
            IN3RAmplifierVolumeToRightInputMixer6DBGain__1,
        }

        /// <summary>
        /// There are two members. 0 names a 0 dB gain and 1 names a 20 dB gain, so 0 here is not an
        /// off state. A zero-initialised field of this type selects the 0 dB member.
        /// </summary>
        public enum TypeMixerVolumeRInr : byte
        {
            RightChannelPGAOutputHas0DBGainThroughInputRecordMixer = 0,
            RightChannelPGAOutputHas20DBGainThroughInputRecordMixer,
        }

        /// <summary>
        /// The default of every enum is its zero value. A fresh TypeOscControlLoad is therefore the
        /// disabled member.
        /// </summary>
        public enum TypeOscControlLoad : byte
        {
            BandgapTrimFusesDisabled = 0,
            BandgapTrimFusesEnabled,
        }

        /// <summary>
        /// The OUT1L enable, mute, volume-update and zero-cross types each hold 0 and 1. 0 names
        /// the disabled, normal, no-update or immediate choice, so zero-initialised fields of these
        /// types start in that state.
        /// </summary>
        public enum TypeOut1lVolumeEna : byte
        {
            OUT1LDisabled = 0,
            OUT1LEnabled,
        }

        public enum TypeOut1lVolumeMute : byte
        {
            OUT1LNormalOperation = 0,
            Out1LMute,
        }

        /// <summary>
        /// Its members name both OUT1L and OUT1R. The OUT1R types below have enable, mute and
        /// zero-cross but no update type, so only this type names updating the right channel.
        /// </summary>
        public enum TypeOut1lVolumeVu : byte
        {
            OUT1LAndOUT1RVolumeNoUpdate = 0,
            OUT1LAndOUT1RVolumeUpdate,
        }

        public enum TypeOut1lVolumeZc : byte
        {
            OUT1LVolumeChangeGainImmediately = 0,
            OUT1LVolumeChangeGainOnZeroCrossOnly,
        }

        /// <summary>
        /// OUT1R has enable, mute and zero-cross types with the same 0/1 meaning as OUT1L. They are
        /// still distinct types from the left-channel ones.
        /// </summary>
        public enum TypeOut1rVolumeEna : byte
        {
            OUT1RDisabled = 0,
            OUT1REnabled,
        }

        public enum TypeOut1rVolumeMute : byte
        {
            OUT1RNormalOperation = 0,
            Out1RMute,
        }

        public enum TypeOut1rVolumeZc : byte
        {
            OUT1RVolumeChangeGainImmediately = 0,
            OUT1RVolumeChangeGainOnZeroCrossOnly,
        }

        /// <summary>
        /// The OUT2L types repeat the OUT1L layout. Here too the update type's member names cover
        /// both the left and right channels.
        /// </summary>
        public enum TypeOut2lVolumeEna : byte
        {
            OUT2LDisabled = 0,
            OUT2LEnabled,
        }

        public enum TypeOut2lVolumeMute : byte
        {
            OUT2LNormalOperation = 0,
            Out2LMute,
        }

        public enum TypeOut2lVolumeVu : byte
        {
            OUT2LAndOUT2RVolumeNoUpdate = 0,
            OUT2LAndOUT2RVolumeUpdate,
        }

        public enum TypeOut2lVolumeZc : byte
        {
            OUT2LVolumeChangeGainImmediately = 0,
            OUT2LVolumeChangeGainOnZeroCrossOnly,
        }

        /// <summary>
        /// OUT2R has enable, mute and zero-cross like the others. It also has two types of its own
        /// that follow, for an inverting amplifier and for where the PGA output goes.
        /// </summary>
        public enum TypeOut2rVolumeEna : byte
        {
            OUT2RDisabled = 0,
            OUT2REnabled,
        }

        public enum TypeOut2rVolumeInv : byte
        {
            OUT2RInvertingAmplifierDisabled = 0,
            OUT2RInvertingAmplifierEnabled,
        }

        /// <summary>
        /// 0 routes the PGA output to the inverting amplifier and 1 routes it to the output driver.
        /// Despite Mute in the type name, neither member is named as a mute.
        /// </summary>
        public enum TypeOut2rVolumeInvMute : byte
        {
            PGAOutputGoesToInvertingAmplifier = 0,
            PGAOutputGoesToOutputDriver,
        }

        public enum TypeOut2rVolumeMute : byte
        {
            OUT2RNormalOperation = 0,
            Out2RMute,
        }

        public enum TypeOut2rVolumeZc : byte
        {
            OUT2RVolumeChangeGainImmediately = 0,
            OUT2RVolumeChangeGainOnZeroCrossOnly,
        }

        /// <summary>
        /// OUT3 takes the left DAC, the left input mixer, the left output mixer and OUT4 through
        /// four separate 0/1 types, so each source is switched on its own. Enabling OUT3 itself is
        /// a separate type.
        /// </summary>
        public enum TypeOut3MixerDacl : byte
        {
            LeftDACOutputToOUT3Disabled = 0,
            LeftDACOutputToOUT3Enabled,
        }

        /// <summary>
        /// OUT3Disabled here and TypePowerMgmt2Out3.OUT3Disabled are both 0 but belong to different
        /// types. Comparing across them needs a cast to a number.
        /// </summary>
        public enum TypeOut3MixerEna : byte
        {
            OUT3Disabled = 0,
            OUT3Enabled,
        }

        public enum TypeOut3MixerMixinl : byte
        {
            LeftInputMixerToOUT3Disabled = 0,
            LeftInputMixerToOUT3Enabled,
        }

        public enum TypeOut3MixerMixoutl : byte
        {
            LeftOutputMixerToOUT3Disabled = 0,
            LeftOutputMixerToOUT3Enabled,
        }

        public enum TypeOut3MixerOut4 : byte
        {
            OUT4MixerToOUT3Disabled = 0,
            OUT4MixerToOUT3Enabled,
        }

        /// <summary>
        /// OUT4 takes both DACs, the right input mixer and both output mixers, each through its own
        /// 0/1 type. TypeOut4MixerEna enables the mixer as a whole.
        /// </summary>
        public enum TypeOut4MixerDacl : byte
        {
            LeftDACOutputToOUT4Disabled = 0,
            LeftDACOutputToOUT4Enabled,
        }

        public enum TypeOut4MixerDacr : byte
        {
            RightDACOutputToOUT4Disabled = 0,
            RightDACOutputToOUT4Enabled,
        }

        public enum TypeOut4MixerEna : byte
        {
            OUT4MixerDisabled = 0,
            OUT4MixerEnabled,
        }

        public enum TypeOut4MixerMixinr : byte
        {
            RightInputMixerToOUT4Disabled = 0,
            RightInputMixerToOUT4Enabled,
        }

        public enum TypeOut4MixerMixoutl : byte
        {
            LeftOutputMixerToOUT4Disabled = 0,
            LeftOutputMixerToOUT4Enabled,
        }

        public enum TypeOut4MixerMixoutr : byte
        {
            RightOutputMixerToOUT4Disabled = 0,
            RightOutputMixerToOUT4Enabled,
        }

        /// <summary>
        /// Despite the Out4 field name, this type is not a source select. 0 keeps the normal output
        /// level and 1 names a 6 dB reduction.
        /// </summary>
        public enum TypeOut4MixerOut4 : byte
        {
            OUT4OutputAtNormalLevel = 0,
            OUT4OutputReducedBy6DB,
        }

        /// <summary>
        /// 1 names sinking current from an external capacitor for a faster shutdown.
        /// TypePowerMgmt1Drain uses the same 0/1 split under its own type.
        /// </summary>
        public enum TypeOutputControlDrain : byte
        {
            NoDrainOnTheOutputShutdownAsNormal = 0,
            SinkCurrentFromExternalCapacitorAllowFasterShutdown,
        }

        /// <summary>
        /// In both headphone feedback types, for OUT1 and for OUT2, 0 disables the common-ground
        /// feedback and 1 enables it.
        /// </summary>
        public enum TypeOutputControlOut1Fb : byte
        {
            HeadphoneCommonGroundFeedbackForOUT1Disabled = 0,
            HeadphoneCommonGroundFeedbackForOUT1Enabled,
        }

        /// <summary>
        /// In the four VREF resistance types, 0 names about 500 ohms and 1 about 30 kilohms. They
        /// cover the OUT1 pair, the OUT2 pair, OUT3 and OUT4 in that order.
        /// </summary>
        public enum TypeOutputControlOut1Vroi : byte
        {
            VREFToOUT1LAndOUT1RResistanceApprox500Ohms = 0,
            VREFToOUT1LAndOUT1RResistanceApprox30KOhms,
        }

        public enum TypeOutputControlOut2Fb : byte
        {
            HeadphoneCommonGroundFeedbackForOUT2Disabled = 0,
            HeadphoneCommonGroundFeedbackForOUT2Enabled,
        }

        public enum TypeOutputControlOut2Vroi : byte
        {
            VREFToOUT2LAndOUT2RResistanceApprox500Ohms = 0,
            VREFToOUT2LAndOUT2RResistanceApprox30KOhms,
        }

        public enum TypeOutputControlOut3Vroi : byte
        {
            VREFToOUT3ResistanceApprox500Ohms = 0,
            VREFToOUT3ResistanceApprox30KOhms,
        }

        public enum TypeOutputControlOut4Vroi : byte
        {
            VREFToOUT4ResistanceApprox500Ohms = 0,
            VREFToOUT4ResistanceApprox30KOhms,
        }

        /// <summary>
        /// Six output mixer volume types follow, one for each input and side. Each has the 0-to-7
        /// layout of the input mixer volumes: 0 disables the path, 5 names 0 dB, and the __1
        /// members sit at 6 and 7.
        /// </summary>
        public enum TypeOutputLeftIn3l : byte
        {
            IN3LAmplifierVolumeToLeftOutputMixerPathDisabled = 0,
            IN3LAmplifierVolumeToLeftOutputMixer12DBGain,
            IN3LAmplifierVolumeToLeftOutputMixer9DBGain,
            IN3LAmplifierVolumeToLeftOutputMixer6DBGain,
            IN3LAmplifierVolumeToLeftOutputMixer3DBGain,
            IN3LAmplifierVolumeToLeftOutputMixer0DBGain,
            IN3LAmplifierVolumeToLeftOutputMixer3DBGain__1,
            IN3LAmplifierVolumeToLeftOutputMixer6DBGain__1,
        }

        public enum TypeOutputLeftInl : byte
        {
            LeftInputPGAVolumeToLeftOutputMixerPathDisabled = 0,
            LeftInputPGAVolumeToLeftOutputMixer12DBGain,
            LeftInputPGAVolumeToLeftOutputMixer9DBGain,
            LeftInputPGAVolumeToLeftOutputMixer6DBGain,
            LeftInputPGAVolumeToLeftOutputMixer3DBGain,
            LeftInputPGAVolumeToLeftOutputMixer0DBGain,
            LeftInputPGAVolumeToLeftOutputMixer3DBGain__1,
            LeftInputPGAVolumeToLeftOutputMixer6DBGain__1,
        }

        /// <summary>
        /// This type crosses channels, taking the right input PGA into the left output mixer.
        /// TypeOutputRightInl is its mirror, from left to right.
        /// </summary>
        public enum TypeOutputLeftInr : byte
        {
            RightInputPGAVolumeToLeftOutputMixerPathDisabled = 0,
            RightInputPGAVolumeToLeftOutputMixer12DBGain,
            RightInputPGAVolumeToLeftOutputMixer9DBGain,
            RightInputPGAVolumeToLeftOutputMixer6DBGain,
            RightInputPGAVolumeToLeftOutputMixer3DBGain,
            RightInputPGAVolumeToLeftOutputMixer0DBGain,
            RightInputPGAVolumeToLeftOutputMixer3DBGain__1,
            RightInputPGAVolumeToLeftOutputMixer6DBGain__1,
        }

        public enum TypeOutputRightIn3r : byte
        {
            IN3RAmplifierVolumeToRightOutputMixerPathDisabled = 0,
            IN3RAmplifierVolumeToRightOutputMixer12DBGain,
            IN3RAmplifierVolumeToRightOutputMixer9DBGain,
            IN3RAmplifierVolumeToRightOutputMixer6DBGain,
            IN3RAmplifierVolumeToRightOutputMixer3DBGain,
            IN3RAmplifierVolumeToRightOutputMixer0DBGain,
            IN3RAmplifierVolumeToRightOutputMixer3DBGain__1,
            IN3RAmplifierVolumeToRightOutputMixer6DBGain__1,
        }

        public enum TypeOutputRightInl : byte
        {
            LeftInputPGAVolumeToRightOutputMixerPathDisabled = 0,
            LeftInputPGAVolumeToRightOutputMixer12DBGain,
            LeftInputPGAVolumeToRightOutputMixer9DBGain,
            LeftInputPGAVolumeToRightOutputMixer6DBGain,
            LeftInputPGAVolumeToRightOutputMixer3DBGain,
            LeftInputPGAVolumeToRightOutputMixer0DBGain,
            LeftInputPGAVolumeToRightOutputMixer3DBGain__1,
            LeftInputPGAVolumeToRightOutputMixer6DBGain__1,
        }

        public enum TypeOutputRightInr : byte
        {
            RightInputPGAVolumeToRightOutputMixerPathDisabled = 0,
            RightInputPGAVolumeToRightOutputMixer12DBGain,
            RightInputPGAVolumeToRightOutputMixer9DBGain,
            RightInputPGAVolumeToRightOutputMixer6DBGain,
            RightInputPGAVolumeToRightOutputMixer3DBGain,
            RightInputPGAVolumeToRightOutputMixer0DBGain,
            RightInputPGAVolumeToRightOutputMixer3DBGain__1,
            RightInputPGAVolumeToRightOutputMixer6DBGain__1,
        }

        /// <summary>
        /// This status type pairs with the mask after it. Here 1 means the over-current interrupt
        /// occurred, while in TypeOverCurrentMask 1 masks it, so the same number means different
        /// things in the two types.
        /// </summary>
        public enum TypeOverCurrent : byte
        {
            OverCurrentInterruptNotOccurred = 0,
            OverCurrentInterruptOccurred,
        }

        public enum TypeOverCurrentMask : byte
        {
            OverCurrentDoNotMaskInterrupt = 0,
            OverCurrentMaskInterrupt,
        }

        /// <summary>
        /// 0 names an interrupt alone and 1 names an interrupt plus a hard shutdown. A zero value
        /// therefore leaves the shutdown out.
        /// </summary>
        public enum TypePowerCheckErract : byte
        {
            GenerateCriticalSupplyInterruptOnly = 0,
            GenerateInteruptAndTriggerHardShutDown,
        }

        public enum TypePowerCheckHib : byte
        {
            HystCompIsNotUsedInHibernateState = 0,
            HystCompIsOnInHibernateState,
        }

        public enum TypePowerMgmt1Bias : byte
        {
            BiasToAnalogAudioCodecCircuitryDisabled = 0,
            BiasToAnalogAudioCodecCircuitryEnabled,
        }

        /// <summary>
        /// There are four members at 0 to 3, in the order X15, X10, X075, X05. The number is just
        /// the position in that list, so X075 is 2 and X05 is 3.
        /// </summary>
        public enum TypePowerMgmt1Codec : byte
        {
            CodecAnalogCurrentX15 = 0,
            CodecAnalogCurrentX10,
            CodecAnalogCurrentX075,
            CodecAnalogCurrentX05,
        }

        public enum TypePowerMgmt1Drain : byte
        {
            AmplifiersShutDownAsNormal = 0,
            AmplifiersAllowingFasterSuhtDownSinkCurrentFromExternalCapacitor,
        }

        public enum TypePowerMgmt1Mic : byte
        {
            MICDetectDisabled = 0,
            MICDetectEnabled,
        }

        public enum TypePowerMgmt1Micbias : byte
        {
            MicrophoneBiasOFF = 0,
            MicrophoneBiasON,
        }

        public enum TypePowerMgmt1Vbuf : byte
        {
            TieOffAmplifiersDisabled = 0,
            TieOffAmplifiersEnabled,
        }

        /// <summary>
        /// Four members run from 0 to 3. 0 turns the selection off, and 1 to 3 name 300k, 50k and
        /// 5k ohm strings, so the named resistance falls as the number rises. TypePowerMgmt1VmidEn
        /// names enabling the string separately.
        /// </summary>
        public enum TypePowerMgmt1Vmid : byte
        {
            VMIDResistorSelectionOff = 0,
            VMIDResistorSelection300KOhmRString,
            VMIDResistorSelection50KOhmRString,
            VMIDResistorSelection5KOhmRString,
        }

        public enum TypePowerMgmt1VmidEn : byte
        {
            VMIDResistorStringDisabled = 0,
            VMIDResistorStringEnabled,
        }

        /// <summary>
        /// Ten two-member enable types follow, one per block: the IN3L and IN3R amplifiers, both
        /// input PGAs, both input mixers, both output mixers, OUT3 and OUT4. In each, 0 is off and
        /// 1 is on.
        /// </summary>
        public enum TypePowerMgmt2In3l : byte
        {
            IN3LAmplifierDisabled = 0,
            IN3LAmplifierEnabled,
        }

        public enum TypePowerMgmt2In3r : byte
        {
            IN3RAmplifierDisabled = 0,
            IN3RAmplifierEnabled,
        }

        public enum TypePowerMgmt2Inl : byte
        {
            LeftInputPGADisabled = 0,
            LeftInputPGAEnabled,
        }

        public enum TypePowerMgmt2Inr : byte
        {
            RightInputPGADisabled = 0,
            RightInputPGAEnabled,
        }

        public enum TypePowerMgmt2Mixinl : byte
        {
            LeftInputMixerDisabled = 0,
            LeftInputMixerEnabled,
        }

        public enum TypePowerMgmt2Mixinr : byte
        {
            RightInputMixerDisabled = 0,
            RightInputMixerEnabled,
        }

        public enum TypePowerMgmt2Mixoutl : byte
        {
            LeftOutputMixerDisabled = 0,
            LeftOutputMixerEnabled,
        }

        public enum TypePowerMgmt2Mixoutr : byte
        {
            RightOutputMixerDisabled = 0,
            RightOutputMixerEnabled,
        }

        public enum TypePowerMgmt2Out3 : byte
        {
            OUT3Disabled = 0,
            OUT3Enabled,
        }

        public enum TypePowerMgmt2Out4 : byte
        {
            OUT4Disabled = 0,
            OUT4Enabled,
        }

        /// <summary>
        /// The type name says In3r, but its members name the BEEP mixer. Only the values 0 and 1
        /// exist.
        /// </summary>
        public enum TypePowerMgmt3In3r : byte
        {
            BEEPMixerDisable = 0,
            BEEPMixerEnable,
        }

        /// <summary>
        /// The OUT1L enable members here have the same names and values as those in
        /// TypeOut1lVolumeEna, but the types differ. Code that moves a value between them needs a
        /// cast.
        /// </summary>
        public enum TypePowerMgmt3Out1l : byte
        {
            OUT1LDisabled = 0,
            OUT1LEnabled,
        }

        public enum TypePowerMgmt3Out1r : byte
        {
            OUT1RDisabled = 0,
            OUT1REnabled,
        }

        public enum TypePowerMgmt3Out2l : byte
        {
            OUT2LDisabled = 0,
            OUT2LEnabled,
        }

        public enum TypePowerMgmt3Out2r : byte
        {
            OUT2RDisabled = 0,
            OUT2REnabled,
        }

        /// <summary>
        /// This group covers the ADC high-pass filter, both ADCs, both DACs, the codec system clock
        /// and a slow clock. Each is a plain 0/1 type.
        /// </summary>
        public enum TypePowerMgmt4AdcHpf : byte
        {
            HighPassFilterDisabled = 0,
            HighPassFilterEnabled,
        }

        public enum TypePowerMgmt4Adcl : byte
        {
            LeftADCDisabled = 0,
            LeftADCEnabled,
        }

        public enum TypePowerMgmt4Adcr : byte
        {
            RightADCDisabled = 0,
            RightADCEnabled,
        }

        public enum TypePowerMgmt4Dacl : byte
        {
            LeftDACDisabled = 0,
            LeftDACEnabled,
        }

        public enum TypePowerMgmt4Dacr : byte
        {
            RightDACDisabled = 0,
            RightDACEnabled,
        }

        public enum TypePowerMgmt4Sysclk : byte
        {
            CODECSYSCLKDisabled = 0,
            CODECSYSCLKEnabled,
        }

        public enum TypePowerMgmt4Toclk : byte
        {
            SlowClockDisabled = 0,
            SlowClockEnabled,
        }

        public enum TypePowerMgmt5Auxadc : byte
        {
            AUXADCControlDisabled = 0,
            AUXADCControlEnabled,
        }

        /// <summary>
        /// 0 sets the charger current to zero rather than naming a plain disabled state. 1 enables
        /// charger control.
        /// </summary>
        public enum TypePowerMgmt5Chg : byte
        {
            SetBatteryChargerCurrentToZero = 0,
            EnableBatteryChargerControl,
        }

        /// <summary>
        /// 0 holds the codec registers in reset and 1 lets them run normally. A zero-initialised
        /// field of this type therefore keeps reset asserted.
        /// </summary>
        public enum TypePowerMgmt5Codec : byte
        {
            MasterCodecRegistersHeldInReset = 0,
            MasterCodecRegistersOperateNormally,
        }

        /// <summary>
        /// There are four comparator enables, one type for each comparator, each 0 for disabled and
        /// 1 for enabled.
        /// </summary>
        public enum TypePowerMgmt5Dcmp1 : byte
        {
            DigitalComparator1Disabled = 0,
            DigitalComparator1Enabled,
        }

        public enum TypePowerMgmt5Dcmp2 : byte
        {
            DigitalComparator2Disabled = 0,
            DigitalComparator2Enabled,
        }

        public enum TypePowerMgmt5Dcmp3 : byte
        {
            DigitalComparator3Disabled = 0,
            DigitalComparator3Enabled,
        }

        public enum TypePowerMgmt5Dcmp4 : byte
        {
            DigitalComparator4Disabled = 0,
            DigitalComparator4Enabled,
        }

        /// <summary>
        /// The member names start with Value_ because a C# identifier cannot begin with a digit.
        /// </summary>
        public enum TypePowerMgmt5Osc32k : byte
        {
            Value_32KHzOscillatorDisabled = 0,
            Value_32KHzOscillatorEnabled,
        }

        public enum TypePowerMgmt5RtcTick : byte
        {
            RealTimeClockDisabled = 0,
            RealTimeClockEnabled,
        }

        /// <summary>
        /// 1 names driving VRTC out on the SWVRTC pin. 0 names not driving it.
        /// </summary>
        public enum TypePowerMgmt5SwVrtc : byte
        {
            VRTCNotDrivenOutOnSWVRTCPin = 0,
            VRTCIsDrivenOutOnSWVRTCPin,
        }

        /// <summary>
        /// Six DC-DC converter enables and four LDO enables follow, each its own type.
        /// TypePowerMgmt6Ldo1 names its 1 member LDO1Enable where the other types use Enabled, so
        /// code that matches on names must use that spelling.
        /// </summary>
        public enum TypePowerMgmt6DC1 : byte
        {
            DCDC1ConverterDisabled = 0,
            DCDC1ConverterEnabled,
        }

        public enum TypePowerMgmt6DC2 : byte
        {
            DCDC2ConverterDisabled = 0,
            DCDC2ConverterEnabled,
        }

        public enum TypePowerMgmt6DC3 : byte
        {
            DCDC3ConverterDisabled = 0,
            DCDC3ConverterEnabled,
        }

        public enum TypePowerMgmt6DC4 : byte
        {
            DCDC4ConverterDisabled = 0,
            DCDC4ConverterEnabled,
        }

        public enum TypePowerMgmt6DC5 : byte
        {
            DCDC5ConverterDisabled = 0,
            DCDC5ConverterEnabled,
        }

        public enum TypePowerMgmt6DC6 : byte
        {
            DCDC6ConverterDisabled = 0,
            DCDC6ConverterEnabled,
        }

        public enum TypePowerMgmt6Ldo1 : byte
        {
            LDO1Disabled = 0,
            LDO1Enable,
        }

        public enum TypePowerMgmt6Ldo2 : byte
        {
            LDO2Disabled = 0,
            LDO2Enabled,
        }

        public enum TypePowerMgmt6Ldo3 : byte
        {
            LDO3Disabled = 0,
            LDO3Enabled,
        }

        public enum TypePowerMgmt6Ldo4 : byte
        {
            LDO4Disabled = 0,
            LDO4Enabled,
        }

        /// <summary>
        /// The limit switch enable has 0 for disabled and 1 for enabled.
        /// </summary>
        public enum TypePowerMgmt6LsEna : byte
        {
            LimitSwitchDisabled = 0,
            LimitSwitchEnabled,
        }

        /// <summary>
        /// There are two current sink enables. TypeStatus2MaskCs1 and TypeStatus2MaskCs2 further
        /// down name interrupt masks for the same two sinks.
        /// </summary>
        public enum TypePowerMgmt7Cs1 : byte
        {
            CurrentSink1Disabled = 0,
            CurrentSink1Enabled,
        }

        public enum TypePowerMgmt7Cs2 : byte
        {
            CurrentSink2Disabled = 0,
            CurrentSink2Enabled,
        }

        /// <summary>
        /// These members match TypePowerMgmt2Inr by name and value, but the types differ. One
        /// cannot be passed where the other is expected without a cast.
        /// </summary>
        public enum TypeRightInputEna : byte
        {
            RightInputPGADisabled = 0,
            RightInputPGAEnabled,
        }

        public enum TypeRightInputMute : byte
        {
            RightInputPGANotMuted = 0,
            RightInputPGAMuted,
        }

        /// <summary>
        /// 0 applies a gain change as soon as the register changes. 1 waits for the first zero
        /// cross after the write.
        /// </summary>
        public enum TypeRightInputZc : byte
        {
            RightChannelInputUpdateGainWhenGainRegisterChanges = 0,
            RightChannelInputUpdateGainOn1stZeroCrossAfterGainRegisterWrite,
        }

        /// <summary>
        /// Five source selects feed the right output mixer: both DACs, IN3R and both input PGAs.
        /// TypeRightMixerMixoutr, which repeats the members of TypePowerMgmt2Mixoutr, enables the
        /// mixer.
        /// </summary>
        public enum TypeRightMixerDacl : byte
        {
            LeftDACOutputToRightOutputMixerNotSelected = 0,
            LeftDACOutputToRightOutputMixerSelected,
        }

        public enum TypeRightMixerDacr : byte
        {
            RightDACOutputToRightOutputMixerNotSelected = 0,
            RightDACOutputToRightOutputMixerSelected,
        }

        public enum TypeRightMixerIn3r : byte
        {
            IN3RAmplifierOutputToRightOutputMixerNotSelected = 0,
            IN3RAmplifierOutputToRightOutputMixerSelected,
        }

        public enum TypeRightMixerInl : byte
        {
            LeftInputPGAOutputToRightOutputMixerNotSelected = 0,
            LeftInputPGAOutputToRightOutputMixerSelected,
        }

        public enum TypeRightMixerInr : byte
        {
            RightInputPGAOutputToRightOutputMixerNotSelected = 0,
            RightInputPGAOutputToRightOutputMixerSelected,
        }

        public enum TypeRightMixerMixoutr : byte
        {
            RightOutputMixerDisabled = 0,
            RightOutputMixerEnabled,
        }

        /// <summary>
        /// Months start at 1, so January is 1 and December is 12. The values 0 and 13 to 255 have
        /// no name. default(TypeRtcDateMth) is the unnamed 0, so a zero-initialised field holds no
        /// valid month.
        /// </summary>
        public enum TypeRtcDateMth : byte
        {
            January = 1,
            February,
            March,
            April,
            May,
            June,
            Juli,
            August,
            September,
            October,
            November,
            December,
        }

        /// <summary>
        /// Sunday is 1 and Saturday is 7 here, while System.DayOfWeek has Sunday at 0. A direct
        /// cast between the two therefore shifts the day by one, and 0 has no member in this type.
        /// </summary>
        public enum TypeRtcHoursDay : byte
        {
            Sunday = 1,
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday,
        }

        /// <summary>
        /// 0 is AM and 1 is PM.
        /// </summary>
        public enum TypeRtcHoursHpm : byte
        {
            AM = 0,
            PM,
        }

        /// <summary>
        /// 0 takes the 32 kHz clock from the on-chip oscillator and 1 takes it from a GPIO pin.
        /// </summary>
        public enum TypeRtcTickControlClksrc : byte
        {
            RTCClockSourceTake32KHzFrom32KOSC = 0,
            RTCClockSourceTake32KHzFromGPIOx,
        }

        /// <summary>
        /// The RTC counting enable has 0 for disabled and 1 for enabled.
        /// </summary>
        public enum TypeRtcTickControlEna : byte
        {
            RTCCountingDisabled = 0,
            RTCCountingEnabled,
        }

        /// <summary>
        /// The on-chip 32 kHz oscillator enable has 0 for disabled and 1 for enabled.
        /// </summary>
        public enum TypeRtcTickControlOsc : byte
        {
            OnChip32KHzOSCDisabled = 0,
            OnChip32KHzOSCEnabled,
        }

        /// <summary>
        /// The tick request enable has 0 for disabled and 1 for enabled.
        /// </summary>
        public enum TypeRtcTickControlTicksts : byte
        {
            TickRequestDisabled = 0,
            TickRequestEnabled,
        }

        /// <summary>
        /// 0 selects 24-hour mode and 1 selects 12-hour mode.
        /// </summary>
        public enum TypeRtcTime12hr : byte
        {
            RTCHoursMode24Hours = 0,
            RTCHoursMode12Hours,
        }

        /// <summary>
        /// This set type pairs with the status type below. In Almset 1 names stopping the alarms,
        /// while in Almsts 1 names alarms that are stopped.
        /// </summary>
        public enum TypeRtcTimeAlmset : byte
        {
            AlarmSetNormalOperation = 0,
            AlarmSetStopAlarms,
        }

        public enum TypeRtcTimeAlmsts : byte
        {
            AlarmStatusNormalOperation = 0,
            AlarmStatusAlarmsStopped,
        }

        /// <summary>
        /// 0 names binary coding and 1 names BCD coding.
        /// </summary>
        public enum TypeRtcTimeBcd : byte
        {
            RTCCodingBinary = 0,
            RTCCodingBCD,
        }

        /// <summary>
        /// There are sixteen members, 0 to 15. 0 disables the output, and member n for n from 1 to
        /// 15 names 2 to the power n minus 1 hertz. So 1 is 1 Hz, 11 is 1024 Hz and 15 is 16384 Hz,
        /// and the whole range fits in four bits.
        /// </summary>
        public enum TypeRtcTimeDsw : byte
        {
            DividedSquareWaveSelectDisabled = 0,
            DividedSquareWaveSelect1Hz,
            DividedSquareWaveSelect2Hz,
            DividedSquareWaveSelect4Hz,
            DividedSquareWaveSelect8Hz,
            DividedSquareWaveSelect16Hz,
            DividedSquareWaveSelect32Hz,
            DividedSquareWaveSelect64Hz,
            DividedSquareWaveSelect128Hz,
            DividedSquareWaveSelect256Hz,
            DividedSquareWaveSelect512Hz,
            DividedSquareWaveSelect1024Hz,
            DividedSquareWaveSelect2048Hz,
            DividedSquareWaveSelect4096Hz,
            DividedSquareWaveSelect8192Hz,
            DividedSquareWaveSelect16384Hz,
        }

        /// <summary>
        /// There are seven members, 0 to 6. 1 to 5 name periods of one second, minute, hour, day
        /// and month. Both 0 and 6 name the interrupt disabled, and 7 has no member.
        /// </summary>
        public enum TypeRtcTimePint : byte
        {
            PeriodicFrequencyInterruptDisabled = 0,
            PeriodicFrequencyInterrupt1Second,
            PeriodicFrequencyInterrupt1Minute,
            PeriodicFrequencyInterrupt1Hour,
            PeriodicFrequencyInterrupt1Day,
            PeriodicFrequencyInterrupt1Month,
            PeriodicFrequencyInterruptDisabled__1,
        }

        /// <summary>
        /// This set type pairs with the status type below. In Set 1 names stopping the seconds
        /// counter, while in Sts 1 names a counter that has stopped.
        /// </summary>
        public enum TypeRtcTimeSet : byte
        {
            RTCSecondsCounterNormalOperation = 0,
            RTCSecondsCounterStop,
        }

        public enum TypeRtcTimeSts : byte
        {
            RTCSecondsStatusNormalOperation = 0,
            RTCSecondsStatusCounterStopped,
        }

        /// <summary>
        /// In each override type, 0 leaves normal behaviour and 1 names the override. The battery,
        /// USB, line, wall adapter and backup battery members describe supply precedence by
        /// voltage.
        /// </summary>
        public enum TypeSignalOverridesBatt : byte
        {
            BatteryDoesNotOverrideUSBIfVoltageGreater = 0,
            BatteryOverridesUSBIfVoltageGreater,
        }

        /// <summary>
        /// 1 names replacing every tick in the debounce block with 16 kHz ticks.
        /// </summary>
        public enum TypeSignalOverridesDeb : byte
        {
            TicksInDebounceBlockNormalOperationNoOverride = 0,
            TicksInDebounceBlockAllTicksAreOverwrittenWith16KHzTicks,
        }

        /// <summary>
        /// 0 leaves the FLL OK signal alone and 1 names overriding it.
        /// </summary>
        public enum TypeSignalOverridesFll : byte
        {
            FLLOKNormalOperationNoOverride = 0,
            FLLKOverridden,
        }

        public enum TypeSignalOverridesLine : byte
        {
            LineVoltageDoesNotOverrrideBatteryIfVoltageGreater = 0,
            LineVoltageOverrridesBatteryIfVoltageGreater,
        }

        /// <summary>
        /// The RTC alarm override has 0 for normal operation and 1 for override.
        /// </summary>
        public enum TypeSignalOverridesRtc : byte
        {
            RTCAlarmNormalOperationNoOverride = 0,
            RTCAlarmOverrride,
        }

        public enum TypeSignalOverridesUsb : byte
        {
            USBDoesNotOverrideBatteryIfVoltageGreater = 0,
            USBOverridesBatteryIfVoltageGreater,
        }

        public enum TypeSignalOverridesUsbline : byte
        {
            USBDoesNotOverrideLineIfVoltageGreater = 0,
            USBOverridesLineIfVoltageGreater,
        }

        /// <summary>
        /// The under-voltage lockout override has 0 for not overridden and 1 for override.
        /// </summary>
        public enum TypeSignalOverridesUvlo : byte
        {
            UnderVoltageLockoutNotOverridden = 0,
            UnderVoltageLockoutOverride,
        }

        public enum TypeSignalOverridesVrtc : byte
        {
            LineDoesNotOverrideBackupBatteryIfVoltageGreater = 0,
            LineOverridesBackupBatteryIfVoltageGreater,
        }

        public enum TypeSignalOverridesWall : byte
        {
            WallAdapterDoesNotOverrideBatteryIfVoltageGreater = 0,
            WallAdapterOverridesBatteryIfVoltageGreater,
        }

        /// <summary>
        /// There are seven members, 0 to 6: trickle states at 1 to 3 and fast states at 4 to 6.
        /// Choke and overtemp swap places between the two groups, so adding 3 to TRICKLECHOKE (2)
        /// gives FASTOVERTEMP (5), not FASTCHOKE (6).
        /// </summary>
        public enum TypeStateMachineChg : byte
        {
            ChargerStateOFF = 0,
            ChargerStateTRICKLE,
            ChargerStateTRICKLECHOKE,
            ChargerStateTRICKLEOVERTEMP,
            ChargerStateFAST,
            ChargerStateFASTOVERTEMP,
            ChargerStateFASTCHOKE,
        }

        /// <summary>
        /// The explicit values 2, 12, 13 and 15 are not contiguous. Any other byte, including the
        /// default 0, casts to an unnamed value, so a switch over these members needs a default
        /// branch.
        /// </summary>
        public enum TypeStateMachineMain : byte
        {
            MAINStateOFF = 2,
            MAINStateHIBERNATE = 12,
            MAINStatePREACTIVE = 13,
            MAINStateACTIVE = 15,
        }

        /// <summary>
        /// The values are 1, 2, 4, 5 and 6, so 0 and 3 have no name. default(TypeStateMachineUsb)
        /// is 0, which no member matches.
        /// </summary>
        public enum TypeStateMachineUsb : byte
        {
            USBState100MASlave = 1,
            USBStateMasterLine = 2,
            USBStateSuspend = 4,
            USBState500MASlave = 5,
            USBStateMasterDCDC = 6,
        }

        /// <summary>
        /// In each Status1 mask type, 0 leaves the interrupt unmasked and 1 masks it, so a
        /// zero-initialised mask lets the interrupt through. The group covers battery temperature
        /// and failure, the charger stages, the three RTC events and three battery voltage
        /// thresholds.
        /// </summary>
        public enum TypeStatus1MaskBattCold : byte
        {
            BatteryLowTempDoNotMaskInterrupt = 0,
            BatteryLowTempMaskInterrupt,
        }

        public enum TypeStatus1MaskBattFail : byte
        {
            BatteryFailDoNotMaskInterrupt = 0,
            BatteryFailMaskInterrupt,
        }

        public enum TypeStatus1MaskBattHot : byte
        {
            BatteryHighTempDoNotMaskInterrupt = 0,
            BatteryHighTempMaskInterrupt,
        }

        public enum TypeStatus1MaskChgEnd : byte
        {
            ChargerEndDoNotMaskInterrupt = 0,
            ChargerEndMaskInterrupt,
        }

        public enum TypeStatus1MaskChgFast : byte
        {
            ChargerFastReadyDoNotMaskInterrupt = 0,
            ChargerFastReadyMaskInterrupt,
        }

        public enum TypeStatus1MaskChgStart : byte
        {
            ChargerStartDoNotMaskInterrupt = 0,
            ChargerStartMaskInterrupt,
        }

        public enum TypeStatus1MaskChgTo : byte
        {
            ChargerTimeoutDoNotMaskInterrupt = 0,
            ChargerTimeoutMaskInterrupt,
        }

        public enum TypeStatus1MaskRtcAlm : byte
        {
            RTCAlarmDoNotMaskInterrupt = 0,
            RTCAlarmMaskInterrupt,
        }

        public enum TypeStatus1MaskRtcPer : byte
        {
            RTCPeriodicDoNotMaskInterrupt = 0,
            RTCPeriodicMaskInterrupt,
        }

        public enum TypeStatus1MaskRtcSec : byte
        {
            RTCSecondDoNotMaskInterrupt = 0,
            RTCSecondMaskInterrupt,
        }

        /// <summary>
        /// There are three battery voltage threshold masks, one type each, all with the same
        /// 0-unmasked, 1-masked split.
        /// </summary>
        public enum TypeStatus1MaskVbat2p85 : byte
        {
            VBATLowerThan285VDoNotMaskInterrupt = 0,
            VBATLowerThan285VMaskInterrupt,
        }

        public enum TypeStatus1MaskVbat3p1 : byte
        {
            VBATLowerThan31VDoNotMaskInterrupt = 0,
            VBATLowerThan31VMaskInterrupt,
        }

        public enum TypeStatus1MaskVbat3p9 : byte
        {
            VBATLowerThan39VDoNotMaskInterrupt = 0,
            VBATLowerThan39VMaskInterrupt,
        }

        /// <summary>
        /// The Status2 masks keep the same 0-unmasked, 1-masked rule. These first two cover the
        /// thermal warning and thermal shutdown levels.
        /// </summary>
        public enum TypeStatus2MaskChipGt115 : byte
        {
            ThermalWarningLevelDoNotMaskInterrupt = 0,
            ThermalWarningLevelMaskInterrupt,
        }

        public enum TypeStatus2MaskChipGt140 : byte
        {
            ThermalShutdownLevelDoNotMaskInterrupt = 0,
            ThermalShutdownLevelMaskInterrupt,
        }

        /// <summary>
        /// These current sink masks pair with the TypePowerMgmt7Cs1 and TypePowerMgmt7Cs2 enables.
        /// </summary>
        public enum TypeStatus2MaskCs1 : byte
        {
            CurrentSink1DoNotMaskInterrupt = 0,
            CurrentSink1MaskInterrupt,
        }

        public enum TypeStatus2MaskCs2 : byte
        {
            CurrentSink2DoNotMaskInterrupt = 0,
            CurrentSink2MaskInterrupt,
        }

        /// <summary>
        /// The AUXADC data-ready mask pairs with the TypePowerMgmt5Auxadc enable. Masking with 1
        /// does not turn off the ADC control that the other type names.
        /// </summary>
        public enum TypeStatus2MaskDatardy : byte
        {
            AUXADCDataReadyDoNotMaskInterrupt = 0,
            AUXADCDataReadyMaskInterrupt,
        }
    }
}
