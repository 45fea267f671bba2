using System;
using System.Linq;

//@cond DO_NOT_DOXYGEN
namespace brabevex.Dorlenex.Maxim
{
	/// <summary>
	/// This class is responsable to configure a Maxim I²C MAX9526.
	/// </summary>
	public class Max9526
	{
		//-------------------------------------------------------------------------
		//  Declarations
		//-------------------------------------------------------------------------

		/// <summary>Video input 1 detection flag maps</summary>
		public enum TypeStatus0VideoInput1 : byte
		{
			/// <summary>
			/// No active video detected at Vin1
			/// </summary>
			NoActiveVideoDetectedAtVin1 = 0x0,

			/// <summary>
			/// Active video detected at Vin1
			/// </summary>
			ActiveVideoDetectedAtVin1 = 0x1
		};

		/// <summary>Video input 2 detection flag maps</summary>
		public enum TypeStatus0VideoInput2 : byte
		{
			/// <summary>
			/// No active video detected at Vin2
			/// </summary>
			NoActiveVideoDetectedAtVin2 = 0x0,

			/// <summary>
			/// Active video detected at Vin2
			/// </summary>
			ActiveVideoDetectedAtVin2 = 0x1
		};

		/// <summary>Color kill status bit maps</summary>
		public enum TypeStatus0ColorKill : byte
		{
			/// <summary>
			/// Color Carrier not below color kill threshold
			/// </summary>
			ColorCarrierNotBelowColorKillThreshold = 0x0,

			/// <summary>
			/// Color Carrier below color kill threshold
			/// </summary>
			ColorCarrierBelowColorKillThreshold = 0x1
		};

		/// <summary>ADC out-of-range status bit maps</summary>
		public enum TypeStatus0Adc : byte
		{
			/// <summary>
			/// ADC not out-of-range
			/// </summary>
			ADCNotOutOfRange = 0x0,

			/// <summary>
			/// ADC out-of-range
			/// </summary>
			ADCOutOfRange = 0x1
		};

		/// <summary>Horizontal lock detect status bit maps</summary>
		public enum TypeStatus0HorizontalLock : byte
		{
			/// <summary>
			/// Line locked PLL has lost lock
			/// </summary>
			LineLockedPLLHasLostLock = 0x0,

			/// <summary>
			/// Line locked PLL is locked to horizontal line rate
			/// </summary>
			LineLockedPLLIsLockedToHorizontalLineRate = 0x1
		};

		/// <summary>Non-standard video detect status bit maps</summary>
		public enum TypeStatus0NonstandardVideo : byte
		{
			/// <summary>
			/// Standard video format detected
			/// </summary>
			StandardVideoFormatDetected = 0x0,

			/// <summary>
			/// Non-standard video format detected
			/// </summary>
			NonStandardVideoFormatDetected = 0x1
		};

		/// <summary>Color demodulator lock detect status bit maps</summary>
		public enum TypeStatus0DemodulatorLock : byte
		{
			/// <summary>
			/// Demodulator has maintained lock
			/// </summary>
			DemodulatorHasMaintainedLock = 0x0,

			/// <summary>
			/// Demodulator has lost lock
			/// </summary>
			DemodulatorHasLostLock = 0x1
		};

		/// <summary>Line Mode 525/625 format bit maps</summary>
		public enum TypeStatus1LineMode : byte
		{
			/// <summary>
			/// 625-line video detected
			/// </summary>
			Value_625LineVideoDetected = 0x0,

			/// <summary>
			/// 525-line video detected
			/// </summary>
			Value_525LineVideoDetected = 0x1
		};

		/// <summary>Analog copy protection detect status bit maps</summary>
		public enum TypeStatus1CopyProtection : byte
		{
			/// <summary>
			/// Analog copy protection not detected
			/// </summary>
			AnalogCopyProtectionNotDetected = 0x0,

			/// <summary>
			/// Analog copy protection detected
			/// </summary>
			AnalogCopyProtectionDetected = 0x1
		};

		/// <summary>Video input 1 interrupt bit maps</summary>
		public enum TypeIrqMask0Video1Int : byte
		{
			/// <summary>
			/// No interrupt on VID1 changes OR INT_LOW_ LOW
			/// </summary>
			NoInterruptOnVID1Changes = 0x0,

			/// <summary>
			/// OR´ed VID1 Bit triggered hardwareinterrupt
			/// </summary>
			ChangedVID1BitTriggeredHardwareInterrupt = 0x1
		};

		/// <summary>Video input 2 interrupt bit maps</summary>
		public enum TypeIrqMask0Video2Int : byte
		{
			/// <summary>
			/// No interrupt on VID2 changes OR INT_LOW_ LOW
			/// </summary>
			NoInterruptOnVID2Changes = 0x0,

			/// <summary>
			/// OR´ed VID2 Bit triggered hardwareinterrupt
			/// </summary>
			ChangedVID2BitTriggeredHardwareInterrupt = 0x1
		};

		/// <summary>Color kill interrupt bit maps</summary>
		public enum TypeIrqMask0ColorKillInt : byte
		{
			/// <summary>
			/// No interrupt on CTHR changes OR INT_LOW_ LOW
			/// </summary>
			NoInterruptOnCTHRChanges = 0x0,

			/// <summary>
			/// CTHR[01] transition triggers hardware interrupt
			/// </summary>
			CTHR01TransitionTriggersHardwareInterrupt = 0x1
		};

		/// <summary>ADC out of range interrupt bit maps</summary>
		public enum TypeIrqMask0AdcInt : byte
		{
			/// <summary>
			/// No interrupt on ADCOVR changes OR INT_LOW_ LOW
			/// </summary>
			NoInterruptOnADCOVRChanges = 0x0,

			/// <summary>
			/// ADCOVR[01] transition triggers hardware interrupt
			/// </summary>
			ADCOVR01TransitionTriggersHardwareInterrupt = 0x1
		};

		/// <summary>Horizontallock interrupt bit maps</summary>
		public enum TypeIrqMask0HorizontalInt : byte
		{
			/// <summary>
			/// No interrupt on HLOCK changes OR INT_LOW_ LOW
			/// </summary>
			NoInterruptOnHLOCKChanges = 0x0,

			/// <summary>
			/// HLOCK[01] transition triggers hardware interrupt
			/// </summary>
			HLOCK01TransitionTriggersHardwareInterrupt = 0x1
		};

		/// <summary>Non-standard video interrupt bit maps</summary>
		public enum TypeIrqMask0NonstdVideoInt : byte
		{
			/// <summary>
			/// No interrupt on NONSTD changes OR INT_LOW_ LOW
			/// </summary>
			NoInterruptOnNONSTDChanges = 0x0,

			/// <summary>
			/// NONSTD[01] transition triggers hardware interrupt
			/// </summary>
			NONSTD01TransitionTriggersHardwareInterrupt = 0x1
		};

		/// <summary>Color demodulator interrupt bit maps</summary>
		public enum TypeIrqMask0DemodulatorInt : byte
		{
			/// <summary>
			/// No interrupt on LSTLCK changes OR INT_LOW_ LOW
			/// </summary>
			NoInterruptOnLSTLCKChanges = 0x0,

			/// <summary>
			/// LSTLCK[01] transition triggers hardware interrupt
			/// </summary>
			LSTLCK01TransitionTriggersHardwareInterrupt = 0x1
		};

		/// <summary>Line Mode 525/625 format status bit maps</summary>
		public enum TypeIrqMask1LineModeInt : byte
		{
			/// <summary>
			/// no interrupt on L525 changes OR INT_LOW_ LOW
			/// </summary>
			NoInterruptOnL525Changes = 0x0,

			/// <summary>
			/// L525 triggers hardware interrupt
			/// </summary>
			L525TriggersHardwareInterrupt = 0x1
		};

		/// <summary>Analog copy protection detect status bit maps</summary>
		public enum TypeIrqMask1CopyProtInt : byte
		{
			/// <summary>
			/// No interrupt on ACP changes OR INT_LOW_ LOW
			/// </summary>
			NoInterruptOnACPChanges = 0x0,

			/// <summary>
			/// Any change in ACP triggers hardware interrupt
			/// </summary>
			AnyChangeInACPTriggersHardwareInterrupt = 0x1
		};

		/// <summary>ITU 656 video output standard select bit maps</summary>
		public enum TypeStandardSelectVideo : byte
		{
			/// <summary>
			/// PAL-B,D,G,H,I,D–standard PAL
			/// </summary>
			PALBGHIDStandardPAL = 0x0,

			/// <summary>
			/// PAL-combination N (Argentina)
			/// </summary>
			PALCombinationN = 0x1,

			/// <summary>
			/// NTSC-M–standard NTSC
			/// </summary>
			NTSCMStandardNTSC = 0x2,

			/// <summary>
			/// PAL-M
			/// </summary>
			PALM = 0x3,

			/// <summary>
			/// NTSC 4.43
			/// </summary>
			NTSC443 = 0x5,

			/// <summary>
			/// NTSC-J
			/// </summary>
			NTSCJ = 0x6,

			/// <summary>
			/// PAL-60
			/// </summary>
			PAL60 = 0x7
		};

		/// <summary>ITU 656 video output standard select, manual vs auto bit maps</summary>
		public enum TypeStandardSelectDetect : byte
		{
			/// <summary>
			/// Manually programs 525 vs 625 line video
			/// </summary>
			ManuallyPrograms525Vs625LineVideo = 0x0,

			/// <summary>
			/// Automatically detects 525 vs 625 line video
			/// </summary>
			AutomaticallyDetects525Vs625LineVideo = 0x1
		};

		/// <summary>Low power shutdown mode select bit maps</summary>
		public enum TypeStandardSelectLowPower : byte
		{
			/// <summary>
			/// Normal operation, no low power shutdown
			/// </summary>
			NormalOperationNoLowPowerShutdown = 0x0,

			/// <summary>
			/// Low power shutdown mode
			/// </summary>
			LowPowerShutdownMode = 0x1
		};

		/// <summary>System reset source bit maps</summary>
		public enum TypeStandardSelectSysReset : byte
		{
			/// <summary>
			/// Normal operation, no system reset
			/// </summary>
			NormalOperationNoSystemReset = 0x0,

			/// <summary>
			/// Registers and system state reset
			/// </summary>
			RegistersAndSystemStateReset = 0x1
		};

		/// <summary>Sleep Mode select bit maps</summary>
		public enum TypeStandardSelectSleep : byte
		{
			/// <summary>
			/// Normal operation, no sleep mode
			/// </summary>
			NormalOperationNoSleepMode = 0x0,

			/// <summary>
			/// Low power Sleep Mode
			/// </summary>
			LowPowerSleepMode = 0x1
		};

		/// <summary>Software reset bit maps</summary>
		public enum TypeStandardSelectSoftReset : byte
		{
			/// <summary>
			/// Normal operation, no soft reset
			/// </summary>
			NormalOperationNoSoftReset = 0x0,

			/// <summary>
			/// Soft reset
			/// </summary>
			SoftReset = 0x1
		};

		/// <summary>Automatic gain control bit maps</summary>
		public enum TypeGainControlChrominance : byte
		{
			/// <summary>
			/// Automatic chroma gain based on color burst level
			/// </summary>
			AutomaticChromaGainBasedOnColorBurstLevel = 0x0,

			/// <summary>
			/// Chroma gain is frozen
			/// </summary>
			ChromaGainIsFrozen = 0x1
		};

		/// <summary>Automatic gain statistics bit maps</summary>
		public enum TypeGainControlComposite : byte
		{
			/// <summary>
			/// Automatic digital composite gain based on sync level
			/// </summary>
			AutomaticDigitalCompositeGainBasedOnSyncLevel = 0x0,

			/// <summary>
			/// Digital composite gain frozen at default value (0x80)
			/// </summary>
			DigitalCompositeGainFrozenAtDefaultValue0x80 = 0x1
		};

		/// <summary>Automatic gain bit maps: AGC Analog</summary>
		public enum TypeGainControlGainControl : byte
		{
			/// <summary>
			/// Analog Automatic Gain Control enabled
			/// </summary>
			AnalogAutomaticGainControlEnabled = 0x0,

			/// <summary>
			/// Analog Automatic Gain Control disabled
			/// </summary>
			AnalogAutomaticGainControlDisabled = 0x1
		};

		/// <summary>AGC Analog gain bit maps</summary>
		public enum TypeGainControlGain : byte
		{
			/// <summary>
			/// 0.1875UA, gain = 752
			/// </summary>
			Value_752 = 0x0,

			/// <summary>
			/// 0.25UA, gain = 683
			/// </summary>
			Value_683 = 0x1,

			/// <summary>
			/// 0.3125UA, gain = 626
			/// </summary>
			Value_626 = 0x2,

			/// <summary>
			/// 0.375UA, gain = 578
			/// </summary>
			Value_578 = 0x3,

			/// <summary>
			/// 0.4375UA, gain = 535
			/// </summary>
			Value_535 = 0x4,

			/// <summary>
			/// 0.5UA, gain = 500
			/// </summary>
			Value_500 = 0x5,

			/// <summary>
			/// 0.625UA, gain = 469
			/// </summary>
			Value_469 = 0x6,

			/// <summary>
			/// 0.75UA, gain = 441
			/// </summary>
			Value_441 = 0x7,

			/// <summary>
			/// 0.875UA, gain = 417
			/// </summary>
			Value_417 = 0x8,

			/// <summary>
			/// 1UA (default), gain = 394
			/// </summary>
			Value_394 = 0x9,

			/// <summary>
			/// 1.25UA, gain = 375
			/// </summary>
			Value_375 = 0xA,

			/// <summary>
			/// 1.5UA, gain = 357
			/// </summary>
			Value_357 = 0xB,

			/// <summary>
			/// 1.75UA, gain = 341
			/// </summary>
			Value_341 = 0xC,

			/// <summary>
			/// 2UA, gain = 326
			/// </summary>
			Value_326 = 0xD,

			/// <summary>
			/// 2.5UA, gain = 313
			/// </summary>
			Value_313 = 0xE,

			/// <summary>
			/// 3.0UA, gain = 300
			/// </summary>
			Value_300 = 0xF
		};

		/// <summary>Analog DC restoration current range</summary>
		public enum TypeVideoInputCurrentRange : byte
		{
			/// <summary>
			/// Analog DC Restoration current range:Medium/Fast 1/2UA
			/// </summary>
			AnalogDCRestorationCurrentRangeMediumFast12UA = 0x0,

			/// <summary>
			/// Analog DC Restoration current range:Fast 2/4UA
			/// </summary>
			AnalogDCRestorationCurrentRangeFast24UA = 0x1,

			/// <summary>
			/// Analog DC Restoration current range:Slow      3UA
			/// </summary>
			AnalogDCRestorationCurrentRangeSlow3UA = 0x2,

			/// <summary>
			/// Analog DC Restoration current range:Medium 6UA
			/// </summary>
			AnalogDCRestorationCurrentRangeMedium6UA = 0x3
		};

		/// <summary>Digital sync tip clamp disable/enable</summary>
		public enum TypeVideoInputDigitalClamp : byte
		{
			/// <summary>
			/// Digital sync tip clamp enable
			/// </summary>
			DigitalSyncTipClampEnable = 0x0,

			/// <summary>
			/// Digital sync tip clamp disable
			/// </summary>
			DigitalSyncTipClampDisable = 0x1
		};

		/// <summary>Automatic input selector bit maps</summary>
		public enum TypeVideoInputSelect : byte
		{
			/// <summary>
			/// Video input is selected manually
			/// </summary>
			VideoInputIsSelectedManually = 0x0,

			/// <summary>
			/// Automatic video input selection
			/// </summary>
			AutomaticVideoInputSelection = 0x1
		};

		/// <summary>Manual video input select bit maps</summary>
		public enum TypeVideoInputManual : byte
		{
			/// <summary>
			/// Manual video input: Vin1.
			/// </summary>
			ManualVideoInputVin1 = 0x0,

			/// <summary>
			/// Manual video input: Vin2.
			/// </summary>
			ManualVideoInputVin2 = 0x1
		};

		/// <summary>Color kill mode bit maps</summary>
		public enum TypeColorKillBlackWhite : byte
		{
			/// <summary>
			/// Chrominance demodulator enabled
			/// </summary>
			ChrominanceDemodulatorEnabled = 0x0,

			/// <summary>
			/// Chrominance demodulator disabled
			/// </summary>
			ChrominanceDemodulatorDisabled = 0x1
		};

		/// <summary>Automatic Color Kill bit maps</summary>
		public enum TypeColorKillSelect : byte
		{
			/// <summary>
			/// Automatic color kill enabled
			/// </summary>
			AutomaticColorKillEnabled = 0x0,

			/// <summary>
			/// Color kill disabled
			/// </summary>
			ColorKillDisabled = 0x1
		};

		/// <summary>Color kill threshold bit maps</summary>
		public enum TypeColorKillThreshold : byte
		{
			/// <summary>
			/// OFF
			/// </summary>
			Off = 0x0,

			/// <summary>
			/// OFF
			/// </summary>
			Off__1 = 0x1,

			/// <summary>
			/// 19 seq. 18 hlines
			/// </summary>
			Value_19 = 0x2,

			/// <summary>
			/// 25 seq. 24 hlines
			/// </summary>
			Value_25 = 0x3,

			/// <summary>
			/// 27 seq. 26 hlines
			/// </summary>
			Value_27 = 0x4,

			/// <summary>
			/// 29 seq. 28 hlines
			/// </summary>
			Value_29 = 0x5,

			/// <summary>
			/// 30 seq. 29 hlines
			/// </summary>
			Value_30 = 0x6,

			/// <summary>
			/// 31 seq. 30 hlines
			/// </summary>
			Value_31 = 0x7,

			/// <summary>
			/// 35 seq. 34 hlines
			/// </summary>
			Value_35 = 0x8,

			/// <summary>
			/// 39 seq. 38 hlines
			/// </summary>
			Value_39 = 0x9,

			/// <summary>
			/// 40 seq. 39 hlines
			/// </summary>
			Value_40 = 0xA,

			/// <summary>
			/// 41 seq. 40 hlines
			/// </summary>
			Value_41 = 0xB,

			/// <summary>
			/// 43 seq. 42 hlines
			/// </summary>
			Value_43 = 0xC,

			/// <summary>
			/// 45 seq. 44 hlines
			/// </summary>
			Value_45 = 0xD,

			/// <summary>
			/// 48 seq. 46 hlines
			/// </summary>
			Value_48 = 0xE,

			/// <summary>
			/// 51 seq. 50 hlines
			/// </summary>
			Value_51 = 0xF
		};

		/// <summary>Analog to digital test values</summary>
		public enum TypeTestSignalAdcOnly : byte
		{
			/// <summary>
			/// D9:D0 are 10-bit YCbCr component video
			/// </summary>
			D9D0Are10BitYCbCrComponentVideo = 0x0,

			/// <summary>
			/// D9:D0 are ADC direct output – no video demodulator processing.
			/// </summary>
			D9D0AreADCDirectOutputNoVideoDemodulatorProcessing = 0x1
		};

		/// <summary>Test pattern insertion control bit maps</summary>
		public enum TypeTestSignalPattern : byte
		{
			/// <summary>
			/// Output test pattern if no video present
			/// </summary>
			OutputTestPatternIfNoVideoPresent = 0x0,

			/// <summary>
			/// Force test pattern to video output
			/// </summary>
			ForceTestPatternToVideoOutput = 0x1
		};

		/// <summary>Test pattern insertion timing bit maps</summary>
		public enum TypeTestSignalTiming : byte
		{
			/// <summary>
			/// 625 line, 50Hz Frame rate
			/// </summary>
			Value_625Line50HzFrameRate = 0x0,

			/// <summary>
			/// 525 line, 60Hz frame rate
			/// </summary>
			Value_525Line60HzFrameRate = 0x1
		};

		/// <summary>Test Pattern Timing Source bit maps</summary>
		public enum TypeTestSignalSource : byte
		{
			/// <summary>
			/// Test generator uses internal timing
			/// </summary>
			TestGeneratorUsesInternalTiming = 0x0,

			/// <summary>
			/// Test generator uses timing from incoming video
			/// </summary>
			TestGeneratorUsesTimingFromIncomingVideo = 0x1
		};

		/// <summary>Colorbar pattern control bit maps</summary>
		public enum TypeTestSignalColorBar : byte
		{
			/// <summary>
			/// Black screen
			/// </summary>
			BlackScreen = 0x0,

			/// <summary>
			/// Blue Screen
			/// </summary>
			BlueScreen = 0x1,

			/// <summary>
			/// 75% color bars
			/// </summary>
			Value_75ColorBars = 0x2,

			/// <summary>
			/// 100% color bars
			/// </summary>
			Value_100ColorBars = 0x3
		};

		/// <summary>Output clipping bit maps</summary>
		public enum TypeClockOutputClip : byte
		{
			/// <summary>
			/// ITU 601/656 compliant:Y and Cb/Cr range is between 51 and 1019.
			/// </summary>
			ClipITUToYAndCbCrRangeIsBetween51019 = 0x0,

			/// <summary>
			/// ITU R.BT-709: Y range is between 64 and 940.
			/// Cb/Cr range is between 64 and 960 inclusive.
			/// </summary>
			ClipITUToYRangeIsBetween64940AndCbCrRangeIsBetween64960 = 0x1
		};

		/// <summary>Output clock control bit maps</summary>
		public enum TypeClockOutputClock : byte
		{
			/// <summary>
			/// Logic clock output (LLC) enabled
			/// </summary>
			LogicClockOutputLLCEnabled = 0x0,

			/// <summary>
			/// Logic clock output (LLC) disabled – high impedance state
			/// </summary>
			LogicClockOutputLLCDisabledHighImpedanceState = 0x1
		};

		/// <summary>Output Clock Rate bit maps</summary>
		public enum TypeClockOutputCrystal : byte
		{
			/// <summary>
			/// 27MHz crystal oscillator enabled
			/// </summary>
			Value_27MHzCrystalOscillatorEnabled = 0x0,

			/// <summary>
			/// XTALOSC is 27MHz or 54MHz CMOS clock input
			/// </summary>
			XTALOSCIs27MHzOr54MHzCMOSClockInput = 0x1
		};

		/// <summary>Output data disable bit maps</summary>
		public enum TypeClockOutputData : byte
		{
			/// <summary>
			/// Logic data outputs D9 - D0 enabled
			/// </summary>
			LogicDataOutputsD9D0Enabled = 0x0,

			/// <summary>
			/// Logic data outputs D9 - D0 disabled – high impedance state
			/// </summary>
			LogicDataOutputsD9D0DisabledHighImpedanceState = 0x1
		};

		/// <summary>Input clock rate bit maps</summary>
		public enum TypeClockOutputInputClock : byte
		{
			/// <summary>
			/// 27MHz clock at XTALOSC input
			/// </summary>
			Value_27MHzClockAtXTALOSCInput = 0x0,

			/// <summary>
			/// 54MHz clock at XTALOSC input
			/// </summary>
			Value_54MHzClockAtXTALOSCInput = 0x1
		};

		/// <summary>LLC lock signal polarity bit maps</summary>
		public enum TypeClockOutputLineLock : byte
		{
			/// <summary>
			/// LLC_LOCK not inverted
			/// </summary>
			LLCLockNotInverted = 0x0,

			/// <summary>
			/// LLC_LOCK inverted
			/// </summary>
			LLCLockInverted = 0x1
		};

		/// <summary>D1, D0 sync bit maps</summary>
		public enum TypeClockOutputSync : byte
		{
			/// <summary>
			/// D1 and D0 are LSBs of digital component video output
			/// </summary>
			D1AndD0AreLSBsOfDigitalComponentVideoOutput = 0x0,

			/// <summary>
			/// D1 and D0 output horizontal and vertical sync pulses
			/// </summary>
			D1AndD0OutputHorizontalAndVerticalSyncPulses = 0x1
		};

		/// <summary>PLL frequency change speed bit maps</summary>
		public enum TypePllControlSpeed : byte
		{
			/// <summary>
			/// 180 pixels per second
			/// </summary>
			Value_180 = 0x0,

			/// <summary>
			/// 250 pixels per second
			/// </summary>
			Value_250 = 0x1,

			/// <summary>
			/// 375 pixels per second
			/// </summary>
			Value_375 = 0x2,

			/// <summary>
			/// 500 pixels per second
			/// </summary>
			Value_500 = 0x3,

			/// <summary>
			/// 750 pixels per second
			/// </summary>
			Value_750 = 0x4,

			/// <summary>
			/// 1000 pixels per second
			/// </summary>
			Value_1000 = 0x5,

			/// <summary>
			/// 1500 pixels per second
			/// </summary>
			Value_1500 = 0x6,

			/// <summary>
			/// 2000 pixels per second
			/// </summary>
			Value_2000 = 0x7
		};

		/// <summary>PLL mode control bit maps</summary>
		public enum TypePllControlLineLock : byte
		{
			/// <summary>
			/// Automatic (set of ASYNC mode or line-locked mode)
			/// </summary>
			AutomaticSetOfAsyncModeOrLineLockedMode = 0x0,

			/// <summary>
			/// PLL is forced to line-locked mode
			/// </summary>
			PLLIsForcedToLineLockedMode = 0x2,

			/// <summary>
			/// PLL is forced to ASYNC mode
			/// </summary>
			PLLIsForcedToAsyncMode = 0x3
		};

		/// <summary>Bypass PLL control bit maps</summary>
		public enum TypePllControlBypass : byte
		{
			/// <summary>
			/// PLL enabled
			/// </summary>
			PLLEnabled = 0x0,

			/// <summary>
			/// Bypass PLL
			/// </summary>
			BypassPLL = 0x1
		};

		/// <summary>Disable anti-aliasing filter bit maps</summary>
		public enum TypeMiscellaneousAlias : byte
		{
			/// <summary>
			/// Digital anti-aliasing filter enabled, only effective on D9-D0 output
			/// </summary>
			DigitalAntiAliasingFilterEnabled = 0x0,

			/// <summary>
			/// Digital anti-aliasing filter disabled, only effective on D9-D0 output
			/// </summary>
			DigitalAntiAliasingFilterDisabled = 0x1
		};

		private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
		private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
		private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
		private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
		private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
		private bool m_tx_auto_flush;
		private bool[] m_tx_flush_needed;

	    /// <summary>
	    /// Constructor.
	    /// </summary>
	    /// 
	    /// <param name="board">[IN] board object</param>
	    /// <param name="i2c_addr">[IN] I2C address of the Max9526 device to use.</param>
	    /// <param name="dorlenex_directory">[IN] Path of the dorlenex file directory.</param>
		public Max9526(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
		{
			// The register-description file must be registered for this address before the master
			// is created, because __Init asks the master for the value groups of this address.
			m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "max9526.dorlenex");
			m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			// Starts in immediate mode, so each property set is a bus write until AutoFlush is set
			// to false.
			m_tx_auto_flush = true;
			// Loads the messages and defaults; this throws if the file lacks an expected group.
			__Init();
		}

		//-------------------------------------------------------------------------
		//  Properties
		//-------------------------------------------------------------------------

		/// <summary>0x00 - R - Video Input1 status</summary>
		public TypeStatus0VideoInput1 Status0VID1
		{
			// The status groups 0 and 1 use the same read path as the configurable registers. Each
			// status get triggers its own bus read, so two status fields read in sequence may come
			// from different moments.
			get { return (TypeStatus0VideoInput1)(byte)__GetValueUInt(0, "value__status_0_vid1"); }
			set { __SetValueUInt(0, "value__status_0_vid1", (byte)value); }
		}

		/// <summary>0x00 - R - Video Input2 status</summary>
		public TypeStatus0VideoInput2 Status0VID2
		{
			get { return (TypeStatus0VideoInput2)(byte)__GetValueUInt(0, "value__status_0_vid2"); }
			set { __SetValueUInt(0, "value__status_0_vid2", (byte)value); }
		}

		/// <summary>0x00 - R - Color kill status</summary>
		public TypeStatus0ColorKill Status0CTHR
		{
			get { return (TypeStatus0ColorKill)(byte)__GetValueUInt(0, "value__status_0_cthr"); }
			set { __SetValueUInt(0, "value__status_0_cthr", (byte)value); }
		}

		/// <summary>0x00 - R - ADC out-of-range status</summary>
		public TypeStatus0Adc Status0ADCOVR
		{
			get { return (TypeStatus0Adc)(byte)__GetValueUInt(0, "value__status_0_adcovr"); }
			set { __SetValueUInt(0, "value__status_0_adcovr", (byte)value); }
		}

		/// <summary>0x00 - R - Horizontal lock status</summary>
		public TypeStatus0HorizontalLock Status0HLOCK
		{
			get { return (TypeStatus0HorizontalLock)(byte)__GetValueUInt(0, "value__status_0_hlock"); }
			set { __SetValueUInt(0, "value__status_0_hlock", (byte)value); }
		}

		/// <summary>0x00 - R - Non-standard video detect status</summary>
		public TypeStatus0NonstandardVideo Status0NONSTD
		{
			get { return (TypeStatus0NonstandardVideo)(byte)__GetValueUInt(0, "value__status_0_nonstd"); }
			set { __SetValueUInt(0, "value__status_0_nonstd", (byte)value); }
		}

		/// <summary>0x00 - R - Color demodulator lock status</summary>
		public TypeStatus0DemodulatorLock Status0LSTLCK
		{
			get { return (TypeStatus0DemodulatorLock)(byte)__GetValueUInt(0, "value__status_0_lstlck"); }
			set { __SetValueUInt(0, "value__status_0_lstlck", (byte)value); }
		}

		/// <summary>0x0B - R - Line mode 525/625 format bits</summary>
		public TypeStatus1LineMode Status1L525
		{
			get { return (TypeStatus1LineMode)(byte)__GetValueUInt(1, "value__status_1_l525"); }
			set { __SetValueUInt(1, "value__status_1_l525", (byte)value); }
		}

		/// <summary>0x0B - R - Analog copy protection detection</summary>
		public TypeStatus1CopyProtection Status1ACP
		{
			get { return (TypeStatus1CopyProtection)(byte)__GetValueUInt(1, "value__status_1_acp"); }
			set { __SetValueUInt(1, "value__status_1_acp", (byte)value); }
		}

		/// <summary>0x0C - R/W - Video input 1 interrupt</summary>
		public TypeIrqMask0Video1Int IRQMask0IVID1
		{
			get { return (TypeIrqMask0Video1Int)(byte)__GetValueUInt(2, "value__irq_mask_0_ivid1"); }
			set { __SetValueUInt(2, "value__irq_mask_0_ivid1", (byte)value); }
		}

		/// <summary>0x0C - R/W - Video input 2 interrupt</summary>
		public TypeIrqMask0Video2Int IRQMask0IVID2
		{
			get { return (TypeIrqMask0Video2Int)(byte)__GetValueUInt(2, "value__irq_mask_0_ivid2"); }
			set { __SetValueUInt(2, "value__irq_mask_0_ivid2", (byte)value); }
		}

		/// <summary>0x0C - R/W - Color kill interrupt</summary>
		public TypeIrqMask0ColorKillInt IRQMask0ICTHR
		{
			get { return (TypeIrqMask0ColorKillInt)(byte)__GetValueUInt(2, "value__irq_mask_0_icthr"); }
			set { __SetValueUInt(2, "value__irq_mask_0_icthr", (byte)value); }
		}

		/// <summary>0x0C - R/W - ADC out-of-range interrupt</summary>
		public TypeIrqMask0AdcInt IRQMask0IADCOVR
		{
			get { return (TypeIrqMask0AdcInt)(byte)__GetValueUInt(2, "value__irq_mask_0_iadcovr"); }
			set { __SetValueUInt(2, "value__irq_mask_0_iadcovr", (byte)value); }
		}

		/// <summary>0x0C - R/W - Horizontal lock interrupt</summary>
		public TypeIrqMask0HorizontalInt IRQMask0IHLOCK
		{
			get { return (TypeIrqMask0HorizontalInt)(byte)__GetValueUInt(2, "value__irq_mask_0_ihlock"); }
			set { __SetValueUInt(2, "value__irq_mask_0_ihlock", (byte)value); }
		}

		/// <summary>0x0C - R/W - Non-standard interrupt</summary>
		public TypeIrqMask0NonstdVideoInt IRQMask0INONSTD
		{
			get { return (TypeIrqMask0NonstdVideoInt)(byte)__GetValueUInt(2, "value__irq_mask_0_inonstd"); }
			set { __SetValueUInt(2, "value__irq_mask_0_inonstd", (byte)value); }
		}

		/// <summary>0x0C - R/W - Color demodulator lock interrupt</summary>
		public TypeIrqMask0DemodulatorInt IRQMask0ILSTLCK
		{
			get { return (TypeIrqMask0DemodulatorInt)(byte)__GetValueUInt(2, "value__irq_mask_0_ilstlck"); }
			set { __SetValueUInt(2, "value__irq_mask_0_ilstlck", (byte)value); }
		}

		/// <summary>0x0D - R/W - Line mode 525/625 format INT</summary>
		public TypeIrqMask1LineModeInt IRQMask1IL525
		{
			get { return (TypeIrqMask1LineModeInt)(byte)__GetValueUInt(3, "value__irq_mask_1_il525"); }
			set { __SetValueUInt(3, "value__irq_mask_1_il525", (byte)value); }
		}

		/// <summary>0x0D - R/W - Copy protection interrupt</summary>
		public TypeIrqMask1CopyProtInt IRQMask1IACP
		{
			get { return (TypeIrqMask1CopyProtInt)(byte)__GetValueUInt(3, "value__irq_mask_1_iacp"); }
			set { __SetValueUInt(3, "value__irq_mask_1_iacp", (byte)value); }
		}

		/// <summary>0x0E - R/W - Output video standard select</summary>
		public TypeStandardSelectVideo StandardSelectSTDSEL
		{
			get { return (TypeStandardSelectVideo)(byte)__GetValueUInt(4, "value__standard_select_stdsel"); }
			set { __SetValueUInt(4, "value__standard_select_stdsel", (byte)value); }
		}

		/// <summary>0x0E - R/W - Output video standard manual v auto select</summary>
		public TypeStandardSelectDetect StandardSelectAUTOD
		{
			get { return (TypeStandardSelectDetect)(byte)__GetValueUInt(4, "value__standard_select_autod"); }
			set { __SetValueUInt(4, "value__standard_select_autod", (byte)value); }
		}

		/// <summary>0x0E - R/W - Low power shutdown select</summary>
		public TypeStandardSelectLowPower StandardSelectSHDN
		{
			get { return (TypeStandardSelectLowPower)(byte)__GetValueUInt(4, "value__standard_select_shdn"); }
			set { __SetValueUInt(4, "value__standard_select_shdn", (byte)value); }
		}

		/// <summary>0x0E - R/W - System reset</summary>
		public TypeStandardSelectSysReset StandardSelectRESET
		{
			get { return (TypeStandardSelectSysReset)(byte)__GetValueUInt(4, "value__standard_select_reset"); }
			// Reset and soft reset share group 4 with the standard select, shutdown and sleep
			// fields. Writing any of these resends the stored values of all the others, including
			// a reset bit previously set to 1.
			set { __SetValueUInt(4, "value__standard_select_reset", (byte)value); }
		}

		/// <summary>0x0E - R/W - Sleep Mode Select</summary>
		public TypeStandardSelectSleep StandardSelectSLEEP
		{
			get { return (TypeStandardSelectSleep)(byte)__GetValueUInt(4, "value__standard_select_sleep"); }
			set { __SetValueUInt(4, "value__standard_select_sleep", (byte)value); }
		}

		/// <summary>0x0E - R/W - Software reset</summary>
		public TypeStandardSelectSoftReset StandardSelectRESETS
		{
			get { return (TypeStandardSelectSoftReset)(byte)__GetValueUInt(4, "value__standard_select_reset_s"); }
			set { __SetValueUInt(4, "value__standard_select_reset_s", (byte)value); }
		}

		/// <summary>0x10 - R/W - Contrast adjust</summary>
		public double Contrast
		{
			// The raw value is an unsigned fixed-point number with 128 per unit. For example, raw
			// 128 reads as 1.0 and raw 64 as 0.5. On set, 1.5 becomes 192, and fractions below one
			// step are truncated, so 1.004 becomes 128.
			get { double d = __GetValueUInt(5, "value__contrast"); return d / 128; }
			// The cast truncates toward zero. Range and sign are not checked here, so what reaches
			// the field depends on how set_DataAsUInt handles the width of the field.
			set { __SetValueUInt(5, "value__contrast", (UInt32)(value * 128)); }
		}

		/// <summary>0x11 - R/W - Brightness adjust</summary>
		public double Brightness
		{
			// The raw value is signed, at 0.59546875 per step. For example, raw 10 reads as about
			// 5.95 and raw -10 as about -5.95.
			get { double d = __GetValueInt(6, "value__brightness"); return 0.59546875 * d; }
			// The division result is truncated toward zero, so 5.9 becomes raw 9 rather than 10,
			// and reading it back gives about 5.36.
			set { __SetValueInt(6, "value__brightness", (Int32)(value / 0.59546875)); }
		}

		/// <summary>0x12 - R/W - Hue adjust</summary>
		public double Hue
		{
			get { double d = __GetValueUInt(7, "value__hue"); return -45 + 0 * d; }
			set { __SetValueUInt(7, "value__hue", (UInt32)((value - -45) / 0.0)); }
		}

		/// <summary>0x13 - R/W - Chrominance saturation</summary>
		public double Saturation
		{
			// Uses the same 1/128 scaling as Contrast. Raw 128 is 1.0, and setting 0.75 stores 96.
			get { double d = __GetValueUInt(8, "value__saturation"); return d / 128; }
			set { __SetValueUInt(8, "value__saturation", (UInt32)(value * 128)); }
		}

		/// <summary>0x14 - R/W - Automatic input selector configuration</summary>
		public TypeVideoInputSelect VideoInputAUTOSEL
		{
			get { return (TypeVideoInputSelect)(byte)__GetValueUInt(9, "value__video_input_autosel"); }
			set { __SetValueUInt(9, "value__video_input_autosel", (byte)value); }
		}

		/// <summary>0x14 - R/W - Manual video input select</summary>
		public TypeVideoInputManual VideoInputINSEL
		{
			get { return (TypeVideoInputManual)(byte)__GetValueUInt(9, "value__video_input_insel"); }
			set { __SetValueUInt(9, "value__video_input_insel", (byte)value); }
		}

		/// <summary>0x14 - R/W - Analog DC restoration current range</summary>
		public TypeVideoInputCurrentRange VideoInputDCRESTORERANGE
		{
			get { return (TypeVideoInputCurrentRange)(byte)__GetValueUInt(9, "value__video_input_dcrestore_range"); }
			set { __SetValueUInt(9, "value__video_input_dcrestore_range", (byte)value); }
		}

		/// <summary>0x14 - R/W - Digital sync tip clamp disable/enable</summary>
		public TypeVideoInputDigitalClamp VideoInputDCLMPDIS
		{
			get { return (TypeVideoInputDigitalClamp)(byte)__GetValueUInt(9, "value__video_input_d_clmp_dis"); }
			set { __SetValueUInt(9, "value__video_input_d_clmp_dis", (byte)value); }
		}

		/// <summary>0x15 - R/W - Automatic gain control</summary>
		public TypeGainControlChrominance GainControlCRAGC
		{
			get { return (TypeGainControlChrominance)(byte)__GetValueUInt(10, "value__gain_control_cragc"); }
			set { __SetValueUInt(10, "value__gain_control_cragc", (byte)value); }
		}

		/// <summary>0x15 - R/W - Automatic gain statistics</summary>
		public TypeGainControlComposite GainControlCMPAGC
		{
			get { return (TypeGainControlComposite)(byte)__GetValueUInt(10, "value__gain_control_cmpagc"); }
			set { __SetValueUInt(10, "value__gain_control_cmpagc", (byte)value); }
		}

		/// <summary>0x15 - R/W - Analog automatic gain control</summary>
		public TypeGainControlGainControl GainControlADAGC
		{
			get { return (TypeGainControlGainControl)(byte)__GetValueUInt(10, "value__gain_control_adagc"); }
			set { __SetValueUInt(10, "value__gain_control_adagc", (byte)value); }
		}

		/// <summary>0x15 - R/W - Analog AGC gain</summary>
		public TypeGainControlGain GainControlAGCGAIN
		{
			get { return (TypeGainControlGain)(byte)__GetValueUInt(10, "value__gain_control_agcgain"); }
			set { __SetValueUInt(10, "value__gain_control_agcgain", (byte)value); }
		}

		/// <summary>0x16 - R/W - Color kill/black-and-white-mode control</summary>
		public TypeColorKillBlackWhite ColorKillBW
		{
			get { return (TypeColorKillBlackWhite)(byte)__GetValueUInt(11, "value__color_kill_bw"); }
			set { __SetValueUInt(11, "value__color_kill_bw", (byte)value); }
		}

		/// <summary>0x16 - R/W - Automatic color kill</summary>
		public TypeColorKillSelect ColorKillCRKDIS
		{
			get { return (TypeColorKillSelect)(byte)__GetValueUInt(11, "value__color_kill_crkdis"); }
			set { __SetValueUInt(11, "value__color_kill_crkdis", (byte)value); }
		}

		/// <summary>0x16 - R/W - Color kill threshold</summary>
		public TypeColorKillThreshold ColorKillCTHRSH
		{
			get { return (TypeColorKillThreshold)(byte)__GetValueUInt(11, "value__color_kill_cthrsh"); }
			set { __SetValueUInt(11, "value__color_kill_cthrsh", (byte)value); }
		}

		/// <summary>0x19 - R/W - Analog to digital test</summary>
		public TypeTestSignalAdcOnly TestSignalRAWADC
		{
			get { return (TypeTestSignalAdcOnly)(byte)__GetValueUInt(12, "value__test_signal_rawadc"); }
			set { __SetValueUInt(12, "value__test_signal_rawadc", (byte)value); }
		}

		/// <summary>0x19 - R/W - Test pattern insertion control</summary>
		public TypeTestSignalPattern TestSignalTGEab
		{
			get { return (TypeTestSignalPattern)(byte)__GetValueUInt(12, "value__test_signal_tgeab"); }
			set { __SetValueUInt(12, "value__test_signal_tgeab", (byte)value); }
		}

		/// <summary>0x19 - R/W - Test pattern insertion timing</summary>
		public TypeTestSignalTiming TestSignalTGTIM
		{
			get { return (TypeTestSignalTiming)(byte)__GetValueUInt(12, "value__test_signal_tgtim"); }
			set { __SetValueUInt(12, "value__test_signal_tgtim", (byte)value); }
		}

		/// <summary>0x19 - R/W - Test pattern timing source</summary>
		public TypeTestSignalSource TestSignalTGSRC
		{
			get { return (TypeTestSignalSource)(byte)__GetValueUInt(12, "value__test_signal_tgsrc"); }
			set { __SetValueUInt(12, "value__test_signal_tgsrc", (byte)value); }
		}

		/// <summary>0x19 - R/W - Colorbar pattern control</summary>
		public TypeTestSignalColorBar TestSignalCBAR
		{
			get { return (TypeTestSignalColorBar)(byte)__GetValueUInt(12, "value__test_signal_cbar"); }
			set { __SetValueUInt(12, "value__test_signal_cbar", (byte)value); }
		}

		/// <summary>0x1C - R/W - Output clipping</summary>
		public TypeClockOutputClip ClockOutputCLIP
		{
			get { return (TypeClockOutputClip)(byte)__GetValueUInt(13, "value__clock_output_clip"); }
			set { __SetValueUInt(13, "value__clock_output_clip", (byte)value); }
		}

		/// <summary>0x1C - R/W - Clock invert</summary>
		public TypeClockOutputLineLock ClockOutputLLCINV
		{
			get { return (TypeClockOutputLineLock)(byte)__GetValueUInt(13, "value__clock_output_llc_inv"); }
			set { __SetValueUInt(13, "value__clock_output_llc_inv", (byte)value); }
		}

		/// <summary>0x1C - R/W - Input clock rate</summary>
		public TypeClockOutputInputClock ClockOutputSEL54MHZ
		{
			// The input clock rate and crystal disable fields share group 13 with the output and
			// clipping fields. Changing clock settings resends every field of that register.
			get { return (TypeClockOutputInputClock)(byte)__GetValueUInt(13, "value__clock_output_sel_54mhz"); }
			set { __SetValueUInt(13, "value__clock_output_sel_54mhz", (byte)value); }
		}

		/// <summary>0x1C - R/W - Crystal oscillator disable</summary>
		public TypeClockOutputCrystal ClockOutputXTALDIS
		{
			get { return (TypeClockOutputCrystal)(byte)__GetValueUInt(13, "value__clock_output_xtal_dis"); }
			set { __SetValueUInt(13, "value__clock_output_xtal_dis", (byte)value); }
		}

		/// <summary>0x1C - R/W - D1, D0 sync selection: data words / sync pulses</summary>
		public TypeClockOutputSync ClockOutputHSVS
		{
			get { return (TypeClockOutputSync)(byte)__GetValueUInt(13, "value__clock_output_hsvs"); }
			set { __SetValueUInt(13, "value__clock_output_hsvs", (byte)value); }
		}

		/// <summary>0x1C - R/W - Output data disable</summary>
		public TypeClockOutputData ClockOutputDATAZ
		{
			get { return (TypeClockOutputData)(byte)__GetValueUInt(13, "value__clock_output_dataz"); }
			set { __SetValueUInt(13, "value__clock_output_dataz", (byte)value); }
		}

		/// <summary>0x1C - R/W - Output clock disable</summary>
		public TypeClockOutputClock ClockOutputLLCZ
		{
			get { return (TypeClockOutputClock)(byte)__GetValueUInt(13, "value__clock_output_llcz"); }
			set { __SetValueUInt(13, "value__clock_output_llcz", (byte)value); }
		}

		/// <summary>0x1D - R/W - PLL mode control</summary>
		public TypePllControlLineLock PLLControlLLCMODE
		{
			// Mode values 0, 2 and 3 are defined by the enum. The cast passes any byte through
			// unchanged.
			get { return (TypePllControlLineLock)(byte)__GetValueUInt(14, "value__pll_control_llc_mode"); }
			set { __SetValueUInt(14, "value__pll_control_llc_mode", (byte)value); }
		}

		/// <summary>0x1D - R/W - Bypass PLL</summary>
		public TypePllControlBypass PLLControlPLLBYP
		{
			get { return (TypePllControlBypass)(byte)__GetValueUInt(14, "value__pll_control_pllbyp"); }
			set { __SetValueUInt(14, "value__pll_control_pllbyp", (byte)value); }
		}

		/// <summary>0x1D - R/W - PLL frequency-change speed</summary>
		public TypePllControlSpeed PLLControlPLLBW
		{
			// PLL speed shares group 14 with the mode and bypass fields.
			get { return (TypePllControlSpeed)(byte)__GetValueUInt(14, "value__pll_control_pllbw"); }
			set { __SetValueUInt(14, "value__pll_control_pllbw", (byte)value); }
		}

		/// <summary>0x1E - R/W - Disable anti-aliasing filter</summary>
		public TypeMiscellaneousAlias MiscellaneousDISAAFLT
		{
			get { return (TypeMiscellaneousAlias)(byte)__GetValueUInt(15, "value__miscellaneous_disaaflt"); }
			set { __SetValueUInt(15, "value__miscellaneous_disaaflt", (byte)value); }
		}

		/// <summary>0x1E - R/W - Luma slice offset</summary>
		public double MiscellaneousSSLICE
		{
			get { double d = __GetValueUInt(15, "value__miscellaneous_sslice"); return d / 0.0625; }
			set { __SetValueUInt(15, "value__miscellaneous_sslice", (UInt32)(value * 0.0625)); }
		}

		//-------------------------------------------------------------------------
		//  Automatic flush operation API
		//-------------------------------------------------------------------------

		private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int vg_idx = value_groups.FindIndexById(id);
			// A missing group id means the register-description file does not describe the fields
			// this class expects, so construction fails here rather than at the first property
			// access.
			if (vg_idx == -1)
				throw new System.Exception("This class has been created using an other version of the DORLENEX file.");

			m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
			// When process_call is true, reads reuse the transmit message itself, so a read and a
			// write share one buffer. Every call in __Init passes false, so reads always use a
			// separate receive message.
			if (process_call == false)
				m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
			else
				m_msgs_rx[idx] = m_msgs_tx[idx];
		}
		/// <summary>
		/// Builds one transmit and one receive message per register group, indexed 0 to 15. Every
		/// property passes a fixed index into these arrays, so the order of the __InitMsgs calls
		/// below must match the indices used by the properties. Each id passed is the first field
		/// of its group, which the lookup uses to find the group.
		/// </summary>
		private void __Init()
		{
			brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups vgs = m_dorlenex_master.GetValueGroups(m_i2c_addr);

			// The size 16 must equal the number of __InitMsgs calls. Otherwise the foreach below
			// hits a null message, or a property indexes past the end of the array.
			m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[16];
			m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[16];
			m_tx_flush_needed = new bool[16];

			// Group 0 holds the seven status-0 fields, and the status-1 fields are in group 1,
			// matching the indices used by the Status0 and Status1 properties.
			__InitMsgs(vgs, 0, "value__status_0_vid1", false);
			__InitMsgs(vgs, 1, "value__status_1_l525", false);
			__InitMsgs(vgs, 2, "value__irq_mask_0_ivid1", false);
			__InitMsgs(vgs, 3, "value__irq_mask_1_il525", false);
			__InitMsgs(vgs, 4, "value__standard_select_stdsel", false);
			__InitMsgs(vgs, 5, "value__contrast", false);
			__InitMsgs(vgs, 6, "value__brightness", false);
			__InitMsgs(vgs, 7, "value__hue", false);
			__InitMsgs(vgs, 8, "value__saturation", false);
			__InitMsgs(vgs, 9, "value__video_input_autosel", false);
			__InitMsgs(vgs, 10, "value__gain_control_cragc", false);
			__InitMsgs(vgs, 11, "value__color_kill_bw", false);
			__InitMsgs(vgs, 12, "value__test_signal_rawadc", false);
			__InitMsgs(vgs, 13, "value__clock_output_clip", false);
			__InitMsgs(vgs, 14, "value__pll_control_llc_mode", false);
			__InitMsgs(vgs, 15, "value__miscellaneous_disaaflt", false);
			// Seeds every transmit buffer with the defaults from the register-description file. A
			// set sends the whole group from this buffer, so without the seed the first write of
			// one field would send zeros in the other fields of the same register.
			foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in m_msgs_tx)
				msg_tx.SetDefaultData();
		}
		/// <summary>
		/// With auto flush on, the group is sent at once. With it off, only a flag is set, so
		/// several sets to fields of one group collapse into a single transfer at the next Flush,
		/// which carries the latest values.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if (m_tx_auto_flush == true)
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			else
				m_tx_flush_needed[idx] = true;
		}

		/// <summary>
		/// Every get performs a bus transfer, so reading several fields of one register costs one
		/// transfer per field. The value read does not update the transmit buffer, and a value
		/// still pending in deferred mode is not seen here; the get returns the chip's current
		/// content.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}

		/// <summary>
		/// Changes only the local transmit buffer and then sends, or queues, the whole group. Other
		/// fields in the group keep whatever the transmit buffer already held, which is the default
		/// or the last value set through this object. They are never refreshed from a read of the
		/// chip, because reads go through the separate receive message.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			// The field id must belong to the group at idx. The properties pair each id with its
			// group's index, and a mismatch is resolved only inside set_DataAsUInt.
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}
		private int __GetValueInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsInt(id);
		}

		private void __SetValueInt(int idx, string id, int value)
		{
			// Same as the unsigned path, but it uses the signed accessor, which Brightness needs
			// for its negative values.
			m_msgs_tx[idx].set_DataAsInt(id, value);
			__TransferDataTx(idx);
		}

		/// <summary>
		/// Forces all pending values to be physically set.
		/// </summary>
		public void Flush()
		{
			// Sends the pending groups in index order, not in the order they were set, and clears
			// each flag only after its transfer returns. If a transfer throws, that group and all
			// later ones stay pending for the next call.
			for(int i=0; i<m_tx_flush_needed.Length; i++)
				if (m_tx_flush_needed[i] == true)
				{
					// The flag is cleared only after a successful transfer, so a throw leaves the
					// group queued.
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					m_tx_flush_needed[i] = false;
				}
		}

		/// <summary>
		/// True if transfer property set functions automatically. False otherwise.
		/// See member <see cref="Flush()"/> for more info. 
		/// </summary>
		public bool AutoFlush
		{
			get { return m_tx_auto_flush; }
			// Switching back to true immediately sends everything queued while it was false.
			// Switching to false sends nothing.
			set { m_tx_auto_flush = value; if (m_tx_auto_flush == true) Flush(); }
		}

	}
}
//@endcond
