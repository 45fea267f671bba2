/*
 * Exposes the registers of a codec, as described by a DORLENEX file, as typed C# properties that
 * read and write the device over I2C. The constructor loads the map for one I2C address. __Init
 * then binds each of 23 value groups to a transmit message, a receive message and a dirty flag.
 * Several properties share one group through the MSG_IDX_ constants, and each picks its own field
 * out of the group by an id string. Every getter does a fresh receive transfer of its group before
 * extracting the field. Every setter writes into the group's transmit message and then either
 * sends it at once or, while AutoFlush is false, marks the group dirty until Flush sends it.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
   /// <summary>
   /// This is automatically generated code containing access methods to all registers in an DORLENEX.
   /// DORLENEX: max9867.dorlenex
   /// </summary>
   public class Max9867
   {
   #region "Constructors and destructors"

       /// <summary>
       /// The constructor.
       /// </summary>
       /// <param name = "board">The I/O board.</param>
       /// <param name = "i2c_addr">The I2C address at which the DORLENEX is mapped.</param>
       /// <param name = "dorlenex_directory">The path to the folder under which the DORLENEX can be found (which should contain the DORLENEX file and the DORLENEXMap file).</param>
       public Max9867(Board board, I2cAddress i2c_addr, string dorlenex_directory)
       {
           // The map is told where to find the DORLENEX file and that max9867.dorlenex sits at this I2C
           // address, before the master that reads it is made.
           m_dorlenex_map = new DorlenexMap();
           m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
           // The file name is fixed, so the one i2c_addr passed in is the address the master later
           // looks up in __Init and the address stamped on every message.
           m_dorlenex_map.SetDorlenexFile(i2c_addr, "max9867.dorlenex");
           m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

           // The address has to be stored before __Init runs, because __InitMsgs builds every
           // message from m_i2c_addr.
           m_i2c_addr = i2c_addr;
           // Writes start out immediate: with this true, every setter sends its group as soon as
           // it is called.
           m_tx_auto_flush = true;

           // Runs last because it needs both the master and the address. It throws if any expected
           // group id is absent from the file, so construction fails as a whole rather than
           // leaving unbound slots.
           __Init();
       }

   #endregion

   #region "Enums"

       /// <summary>
       /// Each member's number is the raw code of its field. Getters cast the raw code straight to
       /// the enum, so a code with no member comes back as an unnamed enum value rather than an
       /// error, as C# permits for any value of the underlying type.
       /// </summary>
       public enum TypeStatusClipDetect : byte
       {
           SignalHasNotReachedFullScaleInADCOrDAC = 0x00,
           SignalHasReachedOrExceededFullScaleInADCOrDAC = 0x01,
       }

       public enum TypeStatusSlewLevel : byte
       {
           SlewingHasNotCompleted = 0x00,
           SlewingHasCompleted = 0x01,
       }

       public enum TypeStatusPllUnlock : byte
       {
           DigitalAudioPLLLocked = 0x00,
           DigitalAudioPLLUnlocked = 0x01,
       }

       public enum TypeStatusHeadset : byte
       {
           HeadsetConfigurationNotChanged = 0x00,
           HeadsetConfigurationChanged = 0x01,
       }

       public enum TypeJackSenseLoutp : byte
       {
           VoltageAtLOUTPDoesNotExceedAVDD04V = 0x00,
           VoltageAtLOUTPExceedsAVDD04V = 0x01,
       }

       public enum TypeJackSenseJack : byte
       {
           VoltageAtJACKSNSDoesNotExceedAVDD04V = 0x00,
           VoltageAtJACKSNSExceedsAVDD04V = 0x01,
       }

       public enum TypeJackSenseMicrophone : byte
       {
           JACKSNSDoesNotExceed095XVmicbias = 0x00,
           JACKSNSExceeds095XVmicbias = 0x01,
       }

       public enum TypeInterruptEnableClipDetect : byte
       {
           ClipDetectInterruptDisabled = 0x00,
           ClipDetectInterruptEnabled = 0x01,
       }

       public enum TypeInterruptEnableSlewLevel : byte
       {
           SlewLevelInterruptDisabled = 0x00,
           SlewLevelInterruptEnabled = 0x01,
       }

       public enum TypeInterruptEnablePllUnlock : byte
       {
           PLLUnlockInterruptDisabled = 0x00,
           PLLUnlockInterruptEnabled = 0x01,
       }

       /// <summary>
       /// Has the same two members and codes as TypeAudioInterface1Delay, but is used only by
       /// InterruptEnableSDODLY, which lives in the interrupt-enable group 3 rather than audio
       /// interface group 6.
       /// </summary>
       public enum TypeInterruptEnableSdout : byte
       {
           SDINSDOUTIsLatchedOnFirstBCLKEdge = 0x00,
           SDINSDOUTIsLatchedOnSecondBCLKEdge = 0x01,
       }

       public enum TypeInterruptEnableHeadset : byte
       {
           HeadsetConfigurationChangeInterruptDisabled = 0x00,
           HeadsetConfigurationChangeInterruptEnabled = 0x01,
       }

       /// <summary>
       /// The zero member is the clock-disable choice. A default-initialised
       /// TypeSystemClockPrescaler therefore means shutdown, not a running clock.
       /// </summary>
       public enum TypeSystemClockPrescaler : byte
       {
           DisableClockForLowPowerShutdown = 0x00,
           Value_10MHzMCLK20MHz = 0x01,
           Value_20MHzMCLK40MHz = 0x02,
           Value_40MHzMCLK60MHz = 0x03,
       }

       /// <summary>
       /// Codes 0x01 through 0x07 have no member. The listed non-zero codes run contiguously from
       /// 0x08 to 0x0f, so a raw read of 0x01 to 0x07 yields an unnamed value.
       /// </summary>
       public enum TypeSystemClockFrequency : byte
       {
           NormalPLLMode = 0x00,
           PCLK12MHzLRCLK8KHz = 0x08,
           PCLK12MHzLRCLK16KHz = 0x09,
           PCLK13MHzLRCLK8KHz = 0x0a,
           PCLK13MHzLRCLK16KHz = 0x0b,
           PCLK16MHzLRCLK8KHz = 0x0c,
           PCLK16MHzLRCLK16KHz = 0x0d,
           PCLK192MHzLRCLK8KHz = 0x0e,
           PCLK192MHzLRCLK16KHz = 0x0f,
       }

       public enum TypeAudioClockHighPll : byte
       {
           PLLDisabled = 0x00,
           PLLEnabled = 0x01,
       }

       public enum TypeAudioInterface1Master : byte
       {
           TheDeviceOperatesInSlaveMode = 0x00,
           TheDeviceOperatesInMasterMode = 0x01,
       }

       public enum TypeAudioInterface1Wci : byte
       {
           LeftChannelDataIsInputAndOutput = 0x00,
           RightChannelDataIsInputAndOutput = 0x01,
       }

       public enum TypeAudioInterface1Bci : byte
       {
           SDINIsLatchedOnRisingEdgeOfBCLK = 0x00,
           SDINIsLatchedOnFallingEdgeOfBCLK = 0x01,
       }

       public enum TypeAudioInterface1Delay : byte
       {
           SDINSDOUTIsLatchedOnFirstBCLKEdge = 0x00,
           SDINSDOUTIsLatchedOnSecondBCLKEdge = 0x01,
       }

       public enum TypeAudioInterface1Impedance : byte
       {
           SDOUTGoesToHighImpedanceAfterBitsHaveBeenTransferred = 0x00,
           SDOUTIsHighOrLowAfterBitsHaveBeenTransferred = 0x01,
       }

       public enum TypeAudioInterface1TdmMode : byte
       {
           LRCLKIndicatesLeftAndRightAudio = 0x00,
           LRCLKIndicatesTheStartOfAFrame = 0x01,
       }

       public enum TypeAudioInterface2FixLine : byte
       {
           LineInputTracksVOLLAndVOLRBits = 0x00,
           LineInputFixedAtVOLLAndVOLRBits = 0x01,
       }

       public enum TypeAudioInterface2Mono : byte
       {
           StereoDataInputIsProcessedSeparately = 0x00,
           StereoDataInputIsMixedToSingleChannel = 0x01,
       }

       /// <summary>
       /// Code 0x03 has no member. The list jumps from 0x02 to 0x04.
       /// </summary>
       public enum TypeAudioInterface2BclkSelect : byte
       {
           BCLKSelectOff = 0x00,
           BCLKSelect64XLRCLK = 0x01,
           BCLKSelect48XLRCLK = 0x02,
           BCLKSelectPCLK2 = 0x04,
           BCLKSelectPCLK4 = 0x05,
           BCLKSelectPCLK8 = 0x06,
           BCLKSelectPCLK16 = 0x07,
       }

       public enum TypeCodecFiltersMode : byte
       {
           IIRVoiceFilters = 0x00,
           FIRAudioFilters = 0x01,
       }

       /// <summary>
       /// Shared by both CodecFiltersAVFLT and CodecFiltersDVFLT, so the same six codes are valid
       /// for both fields of group 8.
       /// </summary>
       public enum TypeCodecFiltersFilter : byte
       {
           Disabled = 0x00,
           EllipticalHighpassFilter16KHzSampleRate256HzCornerFreq = 0x01,
           ButterworthHighpassFilter16KHzSampleRate500HzCornerFreq = 0x02,
           EllipticalHighpassFilter8KHzSampleRate256HzCornerFreq = 0x03,
           ButterworthHighpassFilter8KHzSampleRate500HzCornerFreq = 0x04,
           ButterworthHighpassFilter824KHzSampleRateFs240HzCornerFreq = 0x05,
       }

       public enum TypeSidetoneMixer : byte
       {
           NoSidetoneSelected = 0x00,
           LeftADC = 0x01,
           RightADC = 0x02,
           LeftRightADC = 0x03,
       }

       /// <summary>
       /// The names follow the code in a fixed pattern: Off is 0, and from code 1 the name is 2 ×
       /// (code − 1) dB. For example, code 0x0b gives 2 × 10 = 20 and code 0x1f gives 2 × 30 = 60.
       /// </summary>
       public enum TypeSidetoneOutput : byte
       {
           Off = 0x00,
           Value_0DB = 0x01,
           Value_2DB = 0x02,
           Value_4DB = 0x03,
           Value_6DB = 0x04,
           Value_8DB = 0x05,
           Value_10DB = 0x06,
           Value_12DB = 0x07,
           Value_14DB = 0x08,
           Value_16DB = 0x09,
           Value_18DB = 0x0a,
           Value_20DB = 0x0b,
           Value_22DB = 0x0c,
           Value_24DB = 0x0d,
           Value_26DB = 0x0e,
           Value_28DB = 0x0f,
           Value_30DB = 0x10,
           Value_32DB = 0x11,
           Value_34DB = 0x12,
           Value_36DB = 0x13,
           Value_38DB = 0x14,
           Value_40DB = 0x15,
           Value_42DB = 0x16,
           Value_44DB = 0x17,
           Value_46DB = 0x18,
           Value_48DB = 0x19,
           Value_50DB = 0x1a,
           Value_52DB = 0x1b,
           Value_54DB = 0x1c,
           Value_56DB = 0x1d,
           Value_58DB = 0x1e,
           Value_60DB = 0x1f,
       }

       public enum TypeDacLevelMute : byte
       {
           NoMute = 0x00,
           Mute = 0x01,
       }

       public enum TypeDacLevelGain : byte
       {
           Value_0 = 0x00,
           Value_6 = 0x01,
           Value_12 = 0x02,
           Value_18 = 0x03,
       }

       public enum TypeLineMute : byte
       {
           LineInputIsConnectedToHeadphoeAmplifiers = 0x00,
           LineInputIsDisconnectedFromHeadphoeAmplifiers = 0x01,
       }

       public enum TypeVolumeMute : byte
       {
           AudioPlaybackIsUnmuted = 0x00,
           AudioPlaybackIsMuted = 0x01,
       }

       /// <summary>
       /// Names ending in __1 repeat an earlier member name, because C# requires unique member
       /// names. Value_10DB is code 0x08 while Value_10DB__1 is code 0x11, so pick members by their
       /// code, not by their name. Mute, at 0x28, is the highest code.
       /// </summary>
       public enum TypeVolumeGain : byte
       {
           Value_60DB = 0x00,
           Value_55DB = 0x01,
           Value_50DB = 0x02,
           Value_45DB = 0x03,
           Value_40DB = 0x04,
           Value_35DB = 0x05,
           Value_30DB = 0x06,
           Value_20DB = 0x07,
           Value_10DB = 0x08,
           Value_0DB = 0x09,
           Value_1DB = 0x0a,
           Value_2DB = 0x0b,
           Value_3DB = 0x0c,
           Value_4DB = 0x0d,
           Value_5DB = 0x0e,
           Value_6DB = 0x0f,
           Value_8DB = 0x10,
           Value_10DB__1 = 0x11,
           Value_12DB = 0x12,
           Value_14DB = 0x13,
           Value_16DB = 0x14,
           Value_18DB = 0x15,
           Value_20DB__1 = 0x16,
           Value_22DB = 0x17,
           Value_26DB = 0x18,
           Value_30DB__1 = 0x19,
           Value_34DB = 0x1a,
           Value_38DB = 0x1b,
           Value_42DB = 0x1c,
           Value_46DB = 0x1d,
           Value_50DB__1 = 0x1e,
           Value_54DB = 0x1f,
           Value_58DB = 0x20,
           Value_62DB = 0x21,
           Value_66DB = 0x22,
           Value_70DB = 0x23,
           Value_74DB = 0x24,
           Value_78DB = 0x25,
           Value_82DB = 0x26,
           Value_84DB = 0x27,
           Mute = 0x28,
       }

       /// <summary>
       /// The zero code disables the preamp, so default(TypeGainPreamp) is the disabled state.
       /// </summary>
       public enum TypeGainPreamp : byte
       {
           MicrophonePreamplifierDisabled = 0x00,
           PreamplifierGain0DB = 0x01,
           PreamplifierGain20DB = 0x02,
           PreamplifierGain30DB = 0x03,
       }

       /// <summary>
       /// The number in the name falls as the code rises: name = 20 − code. Code 0x00 is Value_20,
       /// code 0x0a is Value_10 and code 0x14 is Value_0.
       /// </summary>
       public enum TypeGainAmplifier : byte
       {
           Value_20 = 0x00,
           Value_19 = 0x01,
           Value_18 = 0x02,
           Value_17 = 0x03,
           Value_16 = 0x04,
           Value_15 = 0x05,
           Value_14 = 0x06,
           Value_13 = 0x07,
           Value_12 = 0x08,
           Value_11 = 0x09,
           Value_10 = 0x0a,
           Value_9 = 0x0b,
           Value_8 = 0x0c,
           Value_7 = 0x0d,
           Value_6 = 0x0e,
           Value_5 = 0x0f,
           Value_4 = 0x10,
           Value_3 = 0x11,
           Value_2 = 0x12,
           Value_1 = 0x13,
           Value_0 = 0x14,
       }

       public enum TypeAdcInputMixerLeft : byte
       {
           NoInputSelected = 0x00,
           LeftInputAnalogMicrophone = 0x01,
           LeftInputLine = 0x02,
           LeftInputAnalogMicrophoneLine = 0x03,
       }

       public enum TypeAdcInputMixerRight : byte
       {
           NoInputSelected = 0x00,
           RightInputAnalogMicrophone = 0x01,
           RightInputLine = 0x02,
           RightInputAnalogMicrophoneLine = 0x03,
       }

       public enum TypeAdcInputAuxCapture : byte
       {
           UpdateAUXWithVoltageAtJACKSNSAUX = 0x00,
           HoldAUXForReading = 0x01,
       }

       public enum TypeAdcInputAuxGain : byte
       {
           NormalOperation = 0x00,
           InputBufferIsConnectedToInternalVoltageReference = 0x01,
       }

       public enum TypeAdcInputAuxOffset : byte
       {
           NormalOperation = 0x00,
           ADCCalibratesInternalOffsetsAutomatically = 0x01,
       }

       public enum TypeAdcInputAuxInput : byte
       {
           UseJACKSNSAUXForJackDetection = 0x00,
           UseJACKSNSAUXForDCMeasurement = 0x01,
       }

       public enum TypeMicrophoneClock : byte
       {
           DigitalMicrophoneClockPCLK8 = 0x00,
           DigitalMicrophoneClockPCLK6 = 0x01,
       }

       public enum TypeMicrophoneLeftRight : byte
       {
           LeftADCInputMixerRightADCInputMixer = 0x00,
           LeftLineInputRightDigitalMicrophone = 0x01,
           LeftDigitalMicrophoneRightADCInputMixer = 0x02,
           LeftDigitalMicrophoneRightDigitalMicrophone = 0x03,
       }

       public enum TypeModeSlewSpeed : byte
       {
           DigitalVolumeChangesAreSlewedOver10Ms = 0x00,
           DigitalVolumeChangesAreSlewedOver80Ms = 0x01,
       }

       public enum TypeModeSmoothing : byte
       {
           VolumeChangesSlewThroughAllIntermediateValues = 0x00,
           VolumeChangesOccurInOneStep = 0x01,
       }

       public enum TypeModeZeroCrossing : byte
       {
           LineInputVolumeChangesOccurAtZeroCrossings = 0x00,
           LineInputVolumeChangesOccurImmediately = 0x01,
       }

       public enum TypeModeJackDetection : byte
       {
           JackDetectionDisabled = 0x00,
           JackDetectionEnabled = 0x01,
       }

       public enum TypeModeHeadphone : byte
       {
           StereoDifferential = 0x00,
           MonoLeftDifferential = 0x01,
           StereoCapacitorless = 0x02,
           MonoLeftCapacitorless = 0x03,
           StereoSingleEndedClickless = 0x04,
           MonoLeftSingleEndedClickless = 0x05,
           StereoSingleEndedFastTurnOn = 0x06,
           MonoLeftSingleEndedFastTurnOn = 0x07,
       }

       /// <summary>
       /// Zero is the shutdown choice and 1 is normal operation. A default-initialised
       /// TypeSystemShutdownShdn therefore asks for low-power shutdown.
       /// </summary>
       public enum TypeSystemShutdownShdn : byte
       {
           SetDeviceInLowPowerShutdownMode = 0x00,
           NormalOperation = 0x01,
       }

       public enum TypeSystemShutdownLeftLine : byte
       {
           LeftLineInputPreampsDisabled = 0x00,
           LeftLineInputPreampsEnabled = 0x01,
       }

       public enum TypeSystemShutdownRightLine : byte
       {
           RightLineInputPreampsDisabled = 0x00,
           RightLineInputPreampsEnabled = 0x01,
       }

       public enum TypeSystemShutdownLeftDac : byte
       {
           LeftDACDisabled = 0x00,
           LeftDACEnabled = 0x01,
       }

       public enum TypeSystemShutdownRightDac : byte
       {
           RightDACDisabled = 0x00,
           RightDACEnabled = 0x01,
       }

       public enum TypeSystemShutdownLeftAdc : byte
       {
           LeftADCDisabled = 0x00,
           LeftADCEnabled = 0x01,
       }

       public enum TypeSystemShutdownRightAdc : byte
       {
           RightADCDisabled = 0x00,
           RightADCEnabled = 0x01,
       }

   #endregion

   #region "Properties"

       /// <summary>
       /// Status fields are read-only. StatusCLD, StatusSLD, StatusULK and StatusJDET all live in
       /// group 0, so reading all four does four separate receive transfers, and each value comes
       /// from its own transfer rather than from one snapshot.
       /// </summary>
       public TypeStatusClipDetect StatusCLD
       {
           get { return (TypeStatusClipDetect)__GetValueUInt(MSG_IDX_STATUS_CLD, "value__status_cld"); }
       }

       public TypeStatusSlewLevel StatusSLD
       {
           get { return (TypeStatusSlewLevel)__GetValueUInt(MSG_IDX_STATUS_SLD, "value__status_sld"); }
       }

       public TypeStatusPllUnlock StatusULK
       {
           get { return (TypeStatusPllUnlock)__GetValueUInt(MSG_IDX_STATUS_ULK, "value__status_ulk"); }
       }

       public TypeStatusHeadset StatusJDET
       {
           get { return (TypeStatusHeadset)__GetValueUInt(MSG_IDX_STATUS_JDET, "value__status_jdet"); }
       }

       /// <summary>
       /// The three jack-sense properties share group 1 and have no setters, so the transmit
       /// message built for that group is never sent by this class.
       /// </summary>
       public TypeJackSenseLoutp JackSenseLSNS
       {
           get { return (TypeJackSenseLoutp)__GetValueUInt(MSG_IDX_JACK_SENSE_LSNS, "value__jack_sense_lsns"); }
       }

       public TypeJackSenseJack JackSenseJKSNS
       {
           get { return (TypeJackSenseJack)__GetValueUInt(MSG_IDX_JACK_SENSE_JKSNS, "value__jack_sense_jksns"); }
       }

       public TypeJackSenseMicrophone JackSenseJKMIC
       {
           get { return (TypeJackSenseMicrophone)__GetValueUInt(MSG_IDX_JACK_SENSE_JKMIC, "value__jack_sense_jkmic"); }
       }

       /// <summary>
       /// Reads through the signed accessor get_DataAsInt rather than get_DataAsUInt, and then
       /// narrows the Int32 result to Int16.
       /// </summary>
       public Int16 AUXAUX
       {
           get { return (Int16)__GetValueInt(MSG_IDX_AUX_AUX, "value__aux_aux"); }
       }

       public TypeInterruptEnableClipDetect InterruptEnableICLD
       {
           // The getter always reads from the device through the receive message. With AutoFlush
           // false, a value set but not yet flushed is not what this returns.
           get { return (TypeInterruptEnableClipDetect)__GetValueUInt(MSG_IDX_INTERRUPT_ENABLE_ICLD, "value__interrupt_enable_icld"); }
           // The enum is cast to byte and widened to UInt32 for the call. The whole group 3
           // transmit message goes to TransferData, carrying the other four interrupt fields as
           // that message currently holds them: defaults from __Init or earlier sets, not values
           // read back from the device.
           set { __SetValueUInt(MSG_IDX_INTERRUPT_ENABLE_ICLD, "value__interrupt_enable_icld", (byte)value); }
       }

       public TypeInterruptEnableSlewLevel InterruptEnableISLD
       {
           get { return (TypeInterruptEnableSlewLevel)__GetValueUInt(MSG_IDX_INTERRUPT_ENABLE_ISLD, "value__interrupt_enable_isld"); }
           set { __SetValueUInt(MSG_IDX_INTERRUPT_ENABLE_ISLD, "value__interrupt_enable_isld", (byte)value); }
       }

       public TypeInterruptEnablePllUnlock InterruptEnableIULK
       {
           get { return (TypeInterruptEnablePllUnlock)__GetValueUInt(MSG_IDX_INTERRUPT_ENABLE_IULK, "value__interrupt_enable_iulk"); }
           set { __SetValueUInt(MSG_IDX_INTERRUPT_ENABLE_IULK, "value__interrupt_enable_iulk", (byte)value); }
       }

       public TypeInterruptEnableSdout InterruptEnableSDODLY
       {
           get { return (TypeInterruptEnableSdout)__GetValueUInt(MSG_IDX_INTERRUPT_ENABLE_SDODLY, "value__interrupt_enable_sdodly"); }
           set { __SetValueUInt(MSG_IDX_INTERRUPT_ENABLE_SDODLY, "value__interrupt_enable_sdodly", (byte)value); }
       }

       public TypeInterruptEnableHeadset InterruptEnableIJDET
       {
           get { return (TypeInterruptEnableHeadset)__GetValueUInt(MSG_IDX_INTERRUPT_ENABLE_IJDET, "value__interrupt_enable_ijdet"); }
           set { __SetValueUInt(MSG_IDX_INTERRUPT_ENABLE_IJDET, "value__interrupt_enable_ijdet", (byte)value); }
       }

       /// <summary>
       /// PSCLK and FREQ share group 4. Setting one sends the other from the transmit message as it
       /// stands.
       /// </summary>
       public TypeSystemClockPrescaler SystemClockPSCLK
       {
           get { return (TypeSystemClockPrescaler)__GetValueUInt(MSG_IDX_SYSTEM_CLOCK_PSCLK, "value__system_clock_psclk"); }
           set { __SetValueUInt(MSG_IDX_SYSTEM_CLOCK_PSCLK, "value__system_clock_psclk", (byte)value); }
       }

       public TypeSystemClockFrequency SystemClockFREQ
       {
           get { return (TypeSystemClockFrequency)__GetValueUInt(MSG_IDX_SYSTEM_CLOCK_FREQ, "value__system_clock_freq"); }
           set { __SetValueUInt(MSG_IDX_SYSTEM_CLOCK_FREQ, "value__system_clock_freq", (byte)value); }
       }

       /// <summary>
       /// HighPLL and NI share group 5, so with AutoFlush on, setting both sends group 5 twice.
       /// </summary>
       public TypeAudioClockHighPll AudioClockHighPLL
       {
           get { return (TypeAudioClockHighPll)__GetValueUInt(MSG_IDX_AUDIO_CLOCK_HIGH_PLL, "value__audio_clock_high_pll"); }
           set { __SetValueUInt(MSG_IDX_AUDIO_CLOCK_HIGH_PLL, "value__audio_clock_high_pll", (byte)value); }
       }

       public UInt16 AudioClockNI
       {
           get { return (UInt16)__GetValueUInt(MSG_IDX_AUDIO_CLOCK_NI, "value__audio_clock_ni"); }
           // No cast to byte is made here, unlike the enum fields, because this field is wider
           // than one byte; its range is left to the DORLENEX field definition.
           set { __SetValueUInt(MSG_IDX_AUDIO_CLOCK_NI, "value__audio_clock_ni", value); }
       }

       /// <summary>
       /// The six audio-interface-1 properties all share group 6. With AutoFlush off, several sets
       /// here collapse into one transfer of group 6 at Flush.
       /// </summary>
       public TypeAudioInterface1Master AudioInterface1MAS
       {
           get { return (TypeAudioInterface1Master)__GetValueUInt(MSG_IDX_AUDIO_INTERFACE1_MAS, "value__audio_interface1_mas"); }
           set { __SetValueUInt(MSG_IDX_AUDIO_INTERFACE1_MAS, "value__audio_interface1_mas", (byte)value); }
       }

       public TypeAudioInterface1Wci AudioInterface1WCI
       {
           get { return (TypeAudioInterface1Wci)__GetValueUInt(MSG_IDX_AUDIO_INTERFACE1_WCI, "value__audio_interface1_wci"); }
           set { __SetValueUInt(MSG_IDX_AUDIO_INTERFACE1_WCI, "value__audio_interface1_wci", (byte)value); }
       }

       public TypeAudioInterface1Bci AudioInterface1BCI
       {
           get { return (TypeAudioInterface1Bci)__GetValueUInt(MSG_IDX_AUDIO_INTERFACE1_BCI, "value__audio_interface1_bci"); }
           set { __SetValueUInt(MSG_IDX_AUDIO_INTERFACE1_BCI, "value__audio_interface1_bci", (byte)value); }
       }

       public TypeAudioInterface1Delay AudioInterface1DLY
       {
           get { return (TypeAudioInterface1Delay)__GetValueUInt(MSG_IDX_AUDIO_INTERFACE1_DLY, "value__audio_interface1_dly"); }
           set { __SetValueUInt(MSG_IDX_AUDIO_INTERFACE1_DLY, "value__audio_interface1_dly", (byte)value); }
       }

       public TypeAudioInterface1Impedance AudioInterface1HIZOFF
       {
           get { return (TypeAudioInterface1Impedance)__GetValueUInt(MSG_IDX_AUDIO_INTERFACE1_HIZOFF, "value__audio_interface1_hizoff"); }
           set { __SetValueUInt(MSG_IDX_AUDIO_INTERFACE1_HIZOFF, "value__audio_interface1_hizoff", (byte)value); }
       }

       public TypeAudioInterface1TdmMode AudioInterface1TDM
       {
           get { return (TypeAudioInterface1TdmMode)__GetValueUInt(MSG_IDX_AUDIO_INTERFACE1_TDM, "value__audio_interface1_tdm"); }
           set { __SetValueUInt(MSG_IDX_AUDIO_INTERFACE1_TDM, "value__audio_interface1_tdm", (byte)value); }
       }

       public TypeAudioInterface2FixLine AudioInterface2LVOLFIX
       {
           get { return (TypeAudioInterface2FixLine)__GetValueUInt(MSG_IDX_AUDIO_INTERFACE2_LVOLFIX, "value__audio_interface2_lvolfix"); }
           set { __SetValueUInt(MSG_IDX_AUDIO_INTERFACE2_LVOLFIX, "value__audio_interface2_lvolfix", (byte)value); }
       }

       public TypeAudioInterface2Mono AudioInterface2DMONO
       {
           get { return (TypeAudioInterface2Mono)__GetValueUInt(MSG_IDX_AUDIO_INTERFACE2_DMONO, "value__audio_interface2_dmono"); }
           set { __SetValueUInt(MSG_IDX_AUDIO_INTERFACE2_DMONO, "value__audio_interface2_dmono", (byte)value); }
       }

       public TypeAudioInterface2BclkSelect AudioInterface2BSEL
       {
           get { return (TypeAudioInterface2BclkSelect)__GetValueUInt(MSG_IDX_AUDIO_INTERFACE2_BSEL, "value__audio_interface2_bsel"); }
           set { __SetValueUInt(MSG_IDX_AUDIO_INTERFACE2_BSEL, "value__audio_interface2_bsel", (byte)value); }
       }

       public TypeCodecFiltersMode CodecFiltersMODE
       {
           get { return (TypeCodecFiltersMode)__GetValueUInt(MSG_IDX_CODEC_FILTERS_MODE, "value__codec_filters_mode"); }
           set { __SetValueUInt(MSG_IDX_CODEC_FILTERS_MODE, "value__codec_filters_mode", (byte)value); }
       }

       /// <summary>
       /// AVFLT and DVFLT share one enum type but are separate fields of group 8, each addressed by
       /// its own id string.
       /// </summary>
       public TypeCodecFiltersFilter CodecFiltersAVFLT
       {
           get { return (TypeCodecFiltersFilter)__GetValueUInt(MSG_IDX_CODEC_FILTERS_AVFLT, "value__codec_filters_avflt"); }
           set { __SetValueUInt(MSG_IDX_CODEC_FILTERS_AVFLT, "value__codec_filters_avflt", (byte)value); }
       }

       public TypeCodecFiltersFilter CodecFiltersDVFLT
       {
           get { return (TypeCodecFiltersFilter)__GetValueUInt(MSG_IDX_CODEC_FILTERS_DVFLT, "value__codec_filters_dvflt"); }
           set { __SetValueUInt(MSG_IDX_CODEC_FILTERS_DVFLT, "value__codec_filters_dvflt", (byte)value); }
       }

       public TypeSidetoneMixer SidetoneDSTS
       {
           get { return (TypeSidetoneMixer)__GetValueUInt(MSG_IDX_SIDETONE_DSTS, "value__sidetone_dsts"); }
           set { __SetValueUInt(MSG_IDX_SIDETONE_DSTS, "value__sidetone_dsts", (byte)value); }
       }

       public TypeSidetoneOutput SidetoneDVST
       {
           get { return (TypeSidetoneOutput)__GetValueUInt(MSG_IDX_SIDETONE_DVST, "value__sidetone_dvst"); }
           set { __SetValueUInt(MSG_IDX_SIDETONE_DVST, "value__sidetone_dvst", (byte)value); }
       }

       public TypeDacLevelMute DACLevelDACM
       {
           get { return (TypeDacLevelMute)__GetValueUInt(MSG_IDX_DAC_LEVEL_DACM, "value__dac_level_dacm"); }
           set { __SetValueUInt(MSG_IDX_DAC_LEVEL_DACM, "value__dac_level_dacm", (byte)value); }
       }

       public TypeDacLevelGain DACLevelDACG
       {
           get { return (TypeDacLevelGain)__GetValueUInt(MSG_IDX_DAC_LEVEL_DACG, "value__dac_level_dacg"); }
           set { __SetValueUInt(MSG_IDX_DAC_LEVEL_DACG, "value__dac_level_dacg", (byte)value); }
       }

       /// <summary>
       /// Shown as the negated raw count. For example, raw 12 reads as −12.0.
       /// </summary>
       public Double DACLevelDACA
       {
           // The UInt32 raw value is converted to Double before negation, so raw 0 gives −0.0,
           // which compares equal to 0.0.
           get { return -(Double)__GetValueUInt(MSG_IDX_DAC_LEVEL_DACA, "value__dac_level_daca"); }
           // The input is negated and truncated toward zero. For example, −12.0 writes raw 12, and
           // −12.7 becomes 12.7, which writes raw 12 and reads back as −12.0. Only values at or
           // below zero map to a raw count here.
           set { __SetValueUInt(MSG_IDX_DAC_LEVEL_DACA, "value__dac_level_daca", (UInt32)(-value)); }
       }

       public Double ADCLevelAVL
       {
           // Shown as 3 minus the raw count. For example, raw 0 reads as 3.0 and raw 5 reads as
           // −2.0.
           get { Double raw_value = (Double)__GetValueUInt(MSG_IDX_ADC_LEVEL_AVL, "value__adc_level_avl"); return 3.0 - raw_value; }
           // The inverse, truncated toward zero. For example, −2.0 gives 3 − (−2) = 5. An input of
           // 1.5 gives 1.5, which writes raw 1 and reads back as 2.0, so fractional inputs do not
           // round-trip.
           set { __SetValueUInt(MSG_IDX_ADC_LEVEL_AVL, "value__adc_level_avl", (UInt32)(3.0 - value)); }
       }

       public Double ADCLevelAVR
       {
           // AVR uses the same 3 − raw mapping as AVL and lives in the same group 11. Setting
           // either one sends both from the transmit message.
           get { Double raw_value = (Double)__GetValueUInt(MSG_IDX_ADC_LEVEL_AVR, "value__adc_level_avr"); return 3.0 - raw_value; }
           set { __SetValueUInt(MSG_IDX_ADC_LEVEL_AVR, "value__adc_level_avr", (UInt32)(3.0 - value)); }
       }

       public TypeLineMute LeftLineLILM
       {
           get { return (TypeLineMute)__GetValueUInt(MSG_IDX_LEFT_LINE_LILM, "value__left_line_lilm"); }
           set { __SetValueUInt(MSG_IDX_LEFT_LINE_LILM, "value__left_line_lilm", (byte)value); }
       }

       public Double LeftLineLIGL
       {
           // Each raw step is 2 units down from 24. For example, raw 0 reads as 24.0 and raw 15
           // reads as 24 − 30 = −6.0.
           get { Double raw_value = (Double)__GetValueUInt(MSG_IDX_LEFT_LINE_LIGL, "value__left_line_ligl"); return 24.0 - 2.0 * raw_value; }
           // The inverse halves and truncates. For example, 10.0 gives (24 − 10) / 2 = 7, which
           // reads back as 10.0, but 11.0 gives 6.5, which writes raw 6 and reads back as 12.0.
           // Odd inputs come back one unit higher.
           set { __SetValueUInt(MSG_IDX_LEFT_LINE_LIGL, "value__left_line_ligl", (UInt32)((24.0 - value) / 2.0)); }
       }

       public TypeLineMute RightLineLIRM
       {
           get { return (TypeLineMute)__GetValueUInt(MSG_IDX_RIGHT_LINE_LIRM, "value__right_line_lirm"); }
           set { __SetValueUInt(MSG_IDX_RIGHT_LINE_LIRM, "value__right_line_lirm", (byte)value); }
       }

       public Double RightLineLIGR
       {
           // Same 24 − 2 × raw mapping as LeftLineLIGL, but in group 13 with RightLineLIRM.
           get { Double raw_value = (Double)__GetValueUInt(MSG_IDX_RIGHT_LINE_LIGR, "value__right_line_ligr"); return 24.0 - 2.0 * raw_value; }
           set { __SetValueUInt(MSG_IDX_RIGHT_LINE_LIGR, "value__right_line_ligr", (UInt32)((24.0 - value) / 2.0)); }
       }

       public TypeVolumeMute LeftVolumeVOLLM
       {
           get { return (TypeVolumeMute)__GetValueUInt(MSG_IDX_LEFT_VOLUME_VOLLM, "value__left_volume_vollm"); }
           set { __SetValueUInt(MSG_IDX_LEFT_VOLUME_VOLLM, "value__left_volume_vollm", (byte)value); }
       }

       /// <summary>
       /// VOLLM and VOLL share group 14, so setting the volume code also resends the mute field
       /// held in the transmit message.
       /// </summary>
       public TypeVolumeGain LeftVolumeVOLL
       {
           get { return (TypeVolumeGain)__GetValueUInt(MSG_IDX_LEFT_VOLUME_VOLL, "value__left_volume_voll"); }
           set { __SetValueUInt(MSG_IDX_LEFT_VOLUME_VOLL, "value__left_volume_voll", (byte)value); }
       }

       public TypeVolumeMute RightVolumeVOLRM
       {
           get { return (TypeVolumeMute)__GetValueUInt(MSG_IDX_RIGHT_VOLUME_VOLRM, "value__right_volume_volrm"); }
           set { __SetValueUInt(MSG_IDX_RIGHT_VOLUME_VOLRM, "value__right_volume_volrm", (byte)value); }
       }

       public TypeVolumeGain RightVolumeVOLR
       {
           get { return (TypeVolumeGain)__GetValueUInt(MSG_IDX_RIGHT_VOLUME_VOLR, "value__right_volume_volr"); }
           set { __SetValueUInt(MSG_IDX_RIGHT_VOLUME_VOLR, "value__right_volume_volr", (byte)value); }
       }

       public TypeGainPreamp LeftGainPALEN
       {
           get { return (TypeGainPreamp)__GetValueUInt(MSG_IDX_LEFT_GAIN_PALEN, "value__left_gain_palen"); }
           set { __SetValueUInt(MSG_IDX_LEFT_GAIN_PALEN, "value__left_gain_palen", (byte)value); }
       }

       /// <summary>
       /// PALEN and PGAML share group 16. With AutoFlush on, setting preamp then PGA gain sends
       /// group 16 twice, the second time with both new values.
       /// </summary>
       public TypeGainAmplifier LeftGainPGAML
       {
           get { return (TypeGainAmplifier)__GetValueUInt(MSG_IDX_LEFT_GAIN_PGAML, "value__left_gain_pgaml"); }
           set { __SetValueUInt(MSG_IDX_LEFT_GAIN_PGAML, "value__left_gain_pgaml", (byte)value); }
       }

       public TypeGainPreamp RightGainPAREN
       {
           get { return (TypeGainPreamp)__GetValueUInt(MSG_IDX_RIGHT_GAIN_PAREN, "value__right_gain_paren"); }
           set { __SetValueUInt(MSG_IDX_RIGHT_GAIN_PAREN, "value__right_gain_paren", (byte)value); }
       }

       public TypeGainAmplifier RightGainPGAMR
       {
           get { return (TypeGainAmplifier)__GetValueUInt(MSG_IDX_RIGHT_GAIN_PGAMR, "value__right_gain_pgamr"); }
           set { __SetValueUInt(MSG_IDX_RIGHT_GAIN_PGAMR, "value__right_gain_pgamr", (byte)value); }
       }

       /// <summary>
       /// The six ADC input properties all share group 18. Setting MXINL alone also sends MXINR and
       /// the four AUX fields as they sit in the transmit message.
       /// </summary>
       public TypeAdcInputMixerLeft ADCInputMXINL
       {
           get { return (TypeAdcInputMixerLeft)__GetValueUInt(MSG_IDX_ADC_INPUT_MXINL, "value__adc_input_mxinl"); }
           set { __SetValueUInt(MSG_IDX_ADC_INPUT_MXINL, "value__adc_input_mxinl", (byte)value); }
       }

       public TypeAdcInputMixerRight ADCInputMXINR
       {
           get { return (TypeAdcInputMixerRight)__GetValueUInt(MSG_IDX_ADC_INPUT_MXINR, "value__adc_input_mxinr"); }
           set { __SetValueUInt(MSG_IDX_ADC_INPUT_MXINR, "value__adc_input_mxinr", (byte)value); }
       }

       public TypeAdcInputAuxCapture ADCInputAUXCAP
       {
           get { return (TypeAdcInputAuxCapture)__GetValueUInt(MSG_IDX_ADC_INPUT_AUXCAP, "value__adc_input_auxcap"); }
           set { __SetValueUInt(MSG_IDX_ADC_INPUT_AUXCAP, "value__adc_input_auxcap", (byte)value); }
       }

       public TypeAdcInputAuxGain ADCInputAUXGAIN
       {
           get { return (TypeAdcInputAuxGain)__GetValueUInt(MSG_IDX_ADC_INPUT_AUXGAIN, "value__adc_input_auxgain"); }
           set { __SetValueUInt(MSG_IDX_ADC_INPUT_AUXGAIN, "value__adc_input_auxgain", (byte)value); }
       }

       public TypeAdcInputAuxOffset ADCInputAUXCAL
       {
           get { return (TypeAdcInputAuxOffset)__GetValueUInt(MSG_IDX_ADC_INPUT_AUXCAL, "value__adc_input_auxcal"); }
           set { __SetValueUInt(MSG_IDX_ADC_INPUT_AUXCAL, "value__adc_input_auxcal", (byte)value); }
       }

       public TypeAdcInputAuxInput ADCInputAUXEN
       {
           get { return (TypeAdcInputAuxInput)__GetValueUInt(MSG_IDX_ADC_INPUT_AUXEN, "value__adc_input_auxen"); }
           set { __SetValueUInt(MSG_IDX_ADC_INPUT_AUXEN, "value__adc_input_auxen", (byte)value); }
       }

       public TypeMicrophoneClock MicrophoneMICCLK
       {
           get { return (TypeMicrophoneClock)__GetValueUInt(MSG_IDX_MICROPHONE_MICCLK, "value__microphone_micclk"); }
           set { __SetValueUInt(MSG_IDX_MICROPHONE_MICCLK, "value__microphone_micclk", (byte)value); }
       }

       /// <summary>
       /// Sits in group 19 alongside MICCLK. One enum covers both the left and right choice in a
       /// single field.
       /// </summary>
       public TypeMicrophoneLeftRight MicrophoneDIGMICLDIGMICR
       {
           get { return (TypeMicrophoneLeftRight)__GetValueUInt(MSG_IDX_MICROPHONE_DIGMICLDIGMICR, "value__microphone_digmicldigmicr"); }
           set { __SetValueUInt(MSG_IDX_MICROPHONE_DIGMICLDIGMICR, "value__microphone_digmicldigmicr", (byte)value); }
       }

       public TypeModeSlewSpeed ModeDSLEW
       {
           get { return (TypeModeSlewSpeed)__GetValueUInt(MSG_IDX_MODE_DSLEW, "value__mode_dslew"); }
           set { __SetValueUInt(MSG_IDX_MODE_DSLEW, "value__mode_dslew", (byte)value); }
       }

       public TypeModeSmoothing ModeVSEN
       {
           get { return (TypeModeSmoothing)__GetValueUInt(MSG_IDX_MODE_VSEN, "value__mode_vsen"); }
           set { __SetValueUInt(MSG_IDX_MODE_VSEN, "value__mode_vsen", (byte)value); }
       }

       public TypeModeZeroCrossing ModeZDEN
       {
           get { return (TypeModeZeroCrossing)__GetValueUInt(MSG_IDX_MODE_ZDEN, "value__mode_zden"); }
           set { __SetValueUInt(MSG_IDX_MODE_ZDEN, "value__mode_zden", (byte)value); }
       }

       public TypeModeJackDetection ModeJDETEN
       {
           get { return (TypeModeJackDetection)__GetValueUInt(MSG_IDX_MODE_JDETEN, "value__mode_jdeten"); }
           set { __SetValueUInt(MSG_IDX_MODE_JDETEN, "value__mode_jdeten", (byte)value); }
       }

       /// <summary>
       /// HPMODE shares group 20 with DSLEW, VSEN, ZDEN and JDETEN, each set through its own id.
       /// </summary>
       public TypeModeHeadphone ModeHPMODE
       {
           get { return (TypeModeHeadphone)__GetValueUInt(MSG_IDX_MODE_HPMODE, "value__mode_hpmode"); }
           set { __SetValueUInt(MSG_IDX_MODE_HPMODE, "value__mode_hpmode", (byte)value); }
       }

       /// <summary>
       /// SHDN shares group 21 with six enable fields. Writing SHDN sends those enables too, as the
       /// transmit message holds them, so seed or set them first when they matter.
       /// </summary>
       public TypeSystemShutdownShdn SystemShutdownSHDN
       {
           get { return (TypeSystemShutdownShdn)__GetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_SHDN, "value__system_shutdown_shdn"); }
           set { __SetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_SHDN, "value__system_shutdown_shdn", (byte)value); }
       }

       public TypeSystemShutdownLeftLine SystemShutdownLNLEN
       {
           get { return (TypeSystemShutdownLeftLine)__GetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_LNLEN, "value__system_shutdown_lnlen"); }
           set { __SetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_LNLEN, "value__system_shutdown_lnlen", (byte)value); }
       }

       public TypeSystemShutdownRightLine SystemShutdownLNREN
       {
           get { return (TypeSystemShutdownRightLine)__GetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_LNREN, "value__system_shutdown_lnren"); }
           set { __SetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_LNREN, "value__system_shutdown_lnren", (byte)value); }
       }

       public TypeSystemShutdownLeftDac SystemShutdownDALEN
       {
           get { return (TypeSystemShutdownLeftDac)__GetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_DALEN, "value__system_shutdown_dalen"); }
           set { __SetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_DALEN, "value__system_shutdown_dalen", (byte)value); }
       }

       public TypeSystemShutdownRightDac SystemShutdownDAREN
       {
           get { return (TypeSystemShutdownRightDac)__GetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_DAREN, "value__system_shutdown_daren"); }
           set { __SetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_DAREN, "value__system_shutdown_daren", (byte)value); }
       }

       public TypeSystemShutdownLeftAdc SystemShutdownADLEN
       {
           get { return (TypeSystemShutdownLeftAdc)__GetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_ADLEN, "value__system_shutdown_adlen"); }
           set { __SetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_ADLEN, "value__system_shutdown_adlen", (byte)value); }
       }

       public TypeSystemShutdownRightAdc SystemShutdownADREN
       {
           get { return (TypeSystemShutdownRightAdc)__GetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_ADREN, "value__system_shutdown_adren"); }
           set { __SetValueUInt(MSG_IDX_SYSTEM_SHUTDOWN_ADREN, "value__system_shutdown_adren", (byte)value); }
       }

       /// <summary>
       /// Read-only, and alone in the last group, 22.
       /// </summary>
       public byte RevisionREV
       {
           get { return (byte)__GetValueUInt(MSG_IDX_REVISION_REV, "value__revision_rev"); }
       }

   #endregion

   #region "Private methods and data"

       /// <summary>
       /// Binds the array slot idx to the DORLENEX value group named by id and builds its transmit and
       /// receive messages.
       /// </summary>
       private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
       {
           // A result of −1 means the id is not among the groups the file defines at this address.
           int msg_idx = value_groups.FindIndexById(id);
           if (msg_idx == -1)
           {
               // The group id must exist in the loaded DORLENEX file; a missing id means the field
               // layout this class expects is not there, so construction stops rather than mapping
               // fields to the wrong group.
               throw new Exception("This class has been created using an other version of the DORLENEX file.");
           }

           // A transmit message is made for every group, read-only ones included, so the later
           // SetDefaultData loop finds no empty slot.
           m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[msg_idx]);
           // Every caller in __Init passes false, so each group here gets separate transmit and
           // receive messages.
           if (!process_call)
           {
               m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[msg_idx]);
           }
           else
           {
               // With process_call true, one message object serves both slots, so reads and writes
               // of that group would go through the same object.
               m_msgs_rx[idx] = m_msgs_tx[idx];
           }
       }

       /// <summary>
       /// Builds one transmit message, one receive message and one dirty flag per value group from
       /// the groups the DORLENEX defines at this address.
       /// </summary>
       private void __Init()
       {
           // Uses the map loaded in the constructor, so the groups are those of max9867.dorlenex
           // at m_i2c_addr.
           DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

           // All three arrays are sized by m_number_of_value_groups and indexed by the MSG_IDX_
           // constants. A constant of 23 or more would be out of range.
           m_msgs_tx = new DorlenexMasterMessageTx[m_number_of_value_groups];
           // Typed as the base DorlenexMasterMessage so a slot can hold either a separate receive
           // message or the shared transmit message from the process_call branch.
           m_msgs_rx = new DorlenexMasterMessage[m_number_of_value_groups];
           m_tx_flush_needed = new Boolean[m_number_of_value_groups];

           // Each call binds one slot, using the id of the first field in that group as the group
           // id. The 23 calls cover slots 0 to 22 exactly once; adding a group needs a new
           // constant, a larger count and a call here.
           __InitMsgs(value_groups, MSG_IDX_STATUS_CLD, "value__status_cld", false);
           __InitMsgs(value_groups, MSG_IDX_JACK_SENSE_LSNS, "value__jack_sense_lsns", false);
           __InitMsgs(value_groups, MSG_IDX_AUX_AUX, "value__aux_aux", false);
           __InitMsgs(value_groups, MSG_IDX_INTERRUPT_ENABLE_ICLD, "value__interrupt_enable_icld", false);
           __InitMsgs(value_groups, MSG_IDX_SYSTEM_CLOCK_PSCLK, "value__system_clock_psclk", false);
           __InitMsgs(value_groups, MSG_IDX_AUDIO_CLOCK_HIGH_PLL, "value__audio_clock_high_pll", false);
           __InitMsgs(value_groups, MSG_IDX_AUDIO_INTERFACE1_MAS, "value__audio_interface1_mas", false);
           __InitMsgs(value_groups, MSG_IDX_AUDIO_INTERFACE2_LVOLFIX, "value__audio_interface2_lvolfix", false);
           __InitMsgs(value_groups, MSG_IDX_CODEC_FILTERS_MODE, "value__codec_filters_mode", false);
           __InitMsgs(value_groups, MSG_IDX_SIDETONE_DSTS, "value__sidetone_dsts", false);
           __InitMsgs(value_groups, MSG_IDX_DAC_LEVEL_DACM, "value__dac_level_dacm", false);
           __InitMsgs(value_groups, MSG_IDX_ADC_LEVEL_AVL, "value__adc_level_avl", false);
           __InitMsgs(value_groups, MSG_IDX_LEFT_LINE_LILM, "value__left_line_lilm", false);
           __InitMsgs(value_groups, MSG_IDX_RIGHT_LINE_LIRM, "value__right_line_lirm", false);
           __InitMsgs(value_groups, MSG_IDX_LEFT_VOLUME_VOLLM, "value__left_volume_vollm", false);
           __InitMsgs(value_groups, MSG_IDX_RIGHT_VOLUME_VOLRM, "value__right_volume_volrm", false);
           __InitMsgs(value_groups, MSG_IDX_LEFT_GAIN_PALEN, "value__left_gain_palen", false);
           __InitMsgs(value_groups, MSG_IDX_RIGHT_GAIN_PAREN, "value__right_gain_paren", false);
           __InitMsgs(value_groups, MSG_IDX_ADC_INPUT_MXINL, "value__adc_input_mxinl", false);
           __InitMsgs(value_groups, MSG_IDX_MICROPHONE_MICCLK, "value__microphone_micclk", false);
           __InitMsgs(value_groups, MSG_IDX_MODE_DSLEW, "value__mode_dslew", false);
           __InitMsgs(value_groups, MSG_IDX_SYSTEM_SHUTDOWN_SHDN, "value__system_shutdown_shdn", false);
           __InitMsgs(value_groups, MSG_IDX_REVISION_REV, "value__revision_rev", false);

           // This runs only after every slot is bound; an unbound slot would be null here and
           // fail.
           foreach (DorlenexMasterMessageTx tx in m_msgs_tx)
           {
               // Seeds each transmit message, so the first set of one field sends these defaults
               // for its sibling fields in the group.
               tx.SetDefaultData();
           }
       }

       /// <summary>
       /// The shared send path for setters. It either transfers the group now or records it for
       /// Flush.
       /// </summary>
       private void __TransferDataTx(int idx)
       {
           if (m_tx_auto_flush)
           {
               m_dorlenex_master.TransferData(m_msgs_tx[idx]);
           }
           else
           {
               // Marking is idempotent. Many sets to one group while deferred produce a single
               // transfer, carrying the latest values of every field in it.
               m_tx_flush_needed[idx] = true;
           }
       }

       private UInt32 __GetValueUInt(int idx, string id)
       {
           // No caching: each read transfers the whole group from the device before one field is
           // taken out of it.
           m_dorlenex_master.TransferData(m_msgs_rx[idx]);
           return m_msgs_rx[idx].get_DataAsUInt(id);
       }

       private void __SetValueUInt(int idx, string id, UInt32 value)
       {
           // Only this field's bits in the group's transmit message change; the other fields keep
           // whatever the message already held.
           m_msgs_tx[idx].set_DataAsUInt(id, value);
           __TransferDataTx(idx);
       }

       private Int32 __GetValueInt(int idx, string id)
       {
           // Same fresh-transfer path as __GetValueUInt, but returns the field through the signed
           // accessor. Only AUXAUX uses it.
           m_dorlenex_master.TransferData(m_msgs_rx[idx]);
           return m_msgs_rx[idx].get_DataAsInt(id);
       }

   #endregion

   #region "Public methods and properties"

       /// <summary>
       /// This function flushes all data in the device that was not sent to the DORLENEX
       /// because <c>AutoFlush</c> is <c>false</c>.
       /// </summary>
       public void Flush()
       {
           // Groups are sent in ascending index order, not in the order the sets were made. For
           // example, a set to group 21 followed by one to group 4 is flushed as 4 then 21.
           for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
           {
               if (m_tx_flush_needed[idx])
               {
                   m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                   // The flag is cleared only after TransferData returns. If a transfer throws,
                   // that group and every later dirty group stay marked for the next Flush.
                   m_tx_flush_needed[idx] = false;
               }
           }
       }

       /// <summary>
       /// Set whether the data is automatically transferred to the DORLENEX after each set
       /// function. If this variable is set to <c>false</c> method <c>Flush</c> must be
       /// called to flush the data to the DORLENEX.
       /// </summary>
       public Boolean AutoFlush
       {
           set
           {
               // The flag is stored before flushing, so during Flush any new set would transfer at
               // once instead of being marked.
               m_tx_auto_flush = value;
               if (m_tx_auto_flush)
               {
                   // Pending groups are sent as soon as auto flush is turned back on. Turning it
                   // off sends nothing and leaves existing marks in place.
                   Flush();
               }
           }

           get
           {
               return (m_tx_auto_flush);
           }
       }

   #endregion

   #region "Fields"

       // Maxim: MAX9867
       //   Low-Power, Stereo Codec with Automatic Level Control and Mic/Headset Detection

       private const byte MSG_IDX_STATUS_CLD = 0;
       /// <summary>
       /// Indices repeat on purpose: every field of one register group maps to the same slot. For
       /// example, all four status fields map to 0 and the seven shutdown fields map to 21.
       /// </summary>
       private const byte MSG_IDX_STATUS_SLD = 0;
       private const byte MSG_IDX_STATUS_ULK = 0;
       private const byte MSG_IDX_STATUS_JDET = 0;
       private const byte MSG_IDX_JACK_SENSE_LSNS = 1;
       private const byte MSG_IDX_JACK_SENSE_JKSNS = 1;
       private const byte MSG_IDX_JACK_SENSE_JKMIC = 1;
       private const byte MSG_IDX_AUX_AUX = 2;
       private const byte MSG_IDX_INTERRUPT_ENABLE_ICLD = 3;
       private const byte MSG_IDX_INTERRUPT_ENABLE_ISLD = 3;
       private const byte MSG_IDX_INTERRUPT_ENABLE_IULK = 3;
       private const byte MSG_IDX_INTERRUPT_ENABLE_SDODLY = 3;
       private const byte MSG_IDX_INTERRUPT_ENABLE_IJDET = 3;
       private const byte MSG_IDX_SYSTEM_CLOCK_PSCLK = 4;
       private const byte MSG_IDX_SYSTEM_CLOCK_FREQ = 4;
       private const byte MSG_IDX_AUDIO_CLOCK_HIGH_PLL = 5;
       private const byte MSG_IDX_AUDIO_CLOCK_NI = 5;
       private const byte MSG_IDX_AUDIO_INTERFACE1_MAS = 6;
       private const byte MSG_IDX_AUDIO_INTERFACE1_WCI = 6;
       private const byte MSG_IDX_AUDIO_INTERFACE1_BCI = 6;
       private const byte MSG_IDX_AUDIO_INTERFACE1_DLY = 6;
       private const byte MSG_IDX_AUDIO_INTERFACE1_HIZOFF = 6;
       private const byte MSG_IDX_AUDIO_INTERFACE1_TDM = 6;
       private const byte MSG_IDX_AUDIO_INTERFACE2_LVOLFIX = 7;
       private const byte MSG_IDX_AUDIO_INTERFACE2_DMONO = 7;
       private const byte MSG_IDX_AUDIO_INTERFACE2_BSEL = 7;
       private const byte MSG_IDX_CODEC_FILTERS_MODE = 8;
       private const byte MSG_IDX_CODEC_FILTERS_AVFLT = 8;
       private const byte MSG_IDX_CODEC_FILTERS_DVFLT = 8;
       private const byte MSG_IDX_SIDETONE_DSTS = 9;
       private const byte MSG_IDX_SIDETONE_DVST = 9;
       private const byte MSG_IDX_DAC_LEVEL_DACM = 10;
       private const byte MSG_IDX_DAC_LEVEL_DACG = 10;
       private const byte MSG_IDX_DAC_LEVEL_DACA = 10;
       private const byte MSG_IDX_ADC_LEVEL_AVL = 11;
       private const byte MSG_IDX_ADC_LEVEL_AVR = 11;
       private const byte MSG_IDX_LEFT_LINE_LILM = 12;
       private const byte MSG_IDX_LEFT_LINE_LIGL = 12;
       private const byte MSG_IDX_RIGHT_LINE_LIRM = 13;
       private const byte MSG_IDX_RIGHT_LINE_LIGR = 13;
       private const byte MSG_IDX_LEFT_VOLUME_VOLLM = 14;
       private const byte MSG_IDX_LEFT_VOLUME_VOLL = 14;
       private const byte MSG_IDX_RIGHT_VOLUME_VOLRM = 15;
       private const byte MSG_IDX_RIGHT_VOLUME_VOLR = 15;
       private const byte MSG_IDX_LEFT_GAIN_PALEN = 16;
       private const byte MSG_IDX_LEFT_GAIN_PGAML = 16;
       private const byte MSG_IDX_RIGHT_GAIN_PAREN = 17;
       private const byte MSG_IDX_RIGHT_GAIN_PGAMR = 17;
       private const byte MSG_IDX_ADC_INPUT_MXINL = 18;
       private const byte MSG_IDX_ADC_INPUT_MXINR = 18;
       private const byte MSG_IDX_ADC_INPUT_AUXCAP = 18;
       private const byte MSG_IDX_ADC_INPUT_AUXGAIN = 18;
       private const byte MSG_IDX_ADC_INPUT_AUXCAL = 18;
       private const byte MSG_IDX_ADC_INPUT_AUXEN = 18;
       private const byte MSG_IDX_MICROPHONE_MICCLK = 19;
       private const byte MSG_IDX_MICROPHONE_DIGMICLDIGMICR = 19;
       private const byte MSG_IDX_MODE_DSLEW = 20;
       private const byte MSG_IDX_MODE_VSEN = 20;
       private const byte MSG_IDX_MODE_ZDEN = 20;
       private const byte MSG_IDX_MODE_JDETEN = 20;
       private const byte MSG_IDX_MODE_HPMODE = 20;
       private const byte MSG_IDX_SYSTEM_SHUTDOWN_SHDN = 21;
       private const byte MSG_IDX_SYSTEM_SHUTDOWN_LNLEN = 21;
       private const byte MSG_IDX_SYSTEM_SHUTDOWN_LNREN = 21;
       private const byte MSG_IDX_SYSTEM_SHUTDOWN_DALEN = 21;
       private const byte MSG_IDX_SYSTEM_SHUTDOWN_DAREN = 21;
       private const byte MSG_IDX_SYSTEM_SHUTDOWN_ADLEN = 21;
       private const byte MSG_IDX_SYSTEM_SHUTDOWN_ADREN = 21;
       private const byte MSG_IDX_REVISION_REV = 22;
       /// <summary>
       /// Must equal the highest MSG_IDX_ value plus one, here 22 + 1, since it sizes the message
       /// and flag arrays.
       /// </summary>
       private const byte m_number_of_value_groups = 23;

       /// <summary>
       /// Kept so the map outlives construction alongside the master it was given to.
       /// </summary>
       private DorlenexMap m_dorlenex_map;
       /// <summary>
       /// Performs every transfer, both the reads in the getters and the writes in __TransferDataTx
       /// and Flush.
       /// </summary>
       private DorlenexMaster m_dorlenex_master;
       private I2cAddress m_i2c_addr;
       /// <summary>
       /// One per group; setters change fields in these, and they are what gets sent.
       /// </summary>
       private DorlenexMasterMessageTx[] m_msgs_tx;
       /// <summary>
       /// One per group; getters transfer these and read fields back from them.
       /// </summary>
       private DorlenexMasterMessage[] m_msgs_rx;

       /// <summary>
       /// While true, setters send at once; while false, they only mark m_tx_flush_needed.
       /// </summary>
       private Boolean m_tx_auto_flush;
       /// <summary>
       /// One dirty flag per group, set by deferred setters and cleared by Flush.
       /// </summary>
       private Boolean[] m_tx_flush_needed;

   #endregion

   }
}
