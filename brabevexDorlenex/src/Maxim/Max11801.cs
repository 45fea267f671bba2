/*
 * Exposes the named register fields of a device at one I2C address as typed properties, moving
 * every value through a DORLENEX description file loaded for that address. The constructor builds
 * the map and master, then __Init creates 34 slots, each holding a transmit and a receive message
 * for one value group, and fills the transmit messages with the file's defaults. Getters always
 * run a fresh receive transfer on their slot and extract the named field. Setters change the field
 * in the slot's cached transmit message and either send it at once or, with AutoFlush off, mark
 * the slot for a later Flush. The slot number a property passes picks the message, so it must
 * match the order of the __InitMsgs calls.
 */
using System;

namespace brabevex.Dorlenex.Maxim
{
	/// <summary>
	/// Class representing MAXIM MAX11801 4-Wire Touch Screen Controller
	///
	/// DORLENEX: max11801.dorlenex
	/// </summary>
	public class Max11801
	{
		/// <summary>
		/// The numeric values of these enums are the raw field codes: setters store them through
		/// (byte) casts and getters cast the read value back. A code the device returns that has no
		/// listed member still casts without error and yields an unnamed enum value.
		/// </summary>
		public enum TypeGeneralStatusAdc : byte
		{
			ADCIsNotInACQOrCONVState = 0x0,
			ADCIsInACQOrCONVState = 0x1
		}

		public enum TypeGeneralStatusLpm : byte
		{
			DeviceIsNotInLPMOrStandbyMode = 0x0,
			DeviceIsInLPMOrStandbyMode = 0x1
		}

		public enum TypeGeneralStatusTdm : byte
		{
			DeviceIsNotInTDMMode = 0x0,
			DeviceIsInTDMMode = 0x1
		}

		public enum TypeGeneralStatusScan : byte
		{
			ScanOrMeasurementNotInProgress = 0x0,
			ScanOrMeasurementInProgress = 0x1
		}

		public enum TypeGeneralStatusFifoOvr : byte
		{
			FIFOOverflowNotOccurred = 0x0,
			FiFOOverflowOccurredSinceLastReadbackOperation = 0x1
		}

		public enum TypeGeneralStatusFifoInt : byte
		{
			NoUnreadDataInFIFO = 0x0,
			NewDataAvailableInFIFO = 0x1
		}

		public enum TypeGeneralStatusEdge : byte
		{
			NoTouchEventInProgress = 0x0,
			TouchEventInProgress = 0x1
		}

		public enum TypeGeneralStatusCont : byte
		{
			NoTouchPresent = 0x0,
			TouchPresent = 0x1
		}

		public enum TypeGeneralConfiguratuionRtSel : byte
		{
			Value_50KOhmTouchDetectionPullupResistance = 0x0,
			Value_100KOhmTouchDetectionPullupResistance = 0x1
		}

		public enum TypeGeneralConfiguratuionHold : byte
		{
			DOUTInternalBusHolderDisable = 0x0,
			DOUTInternalBusHolderEnable = 0x1
		}

		public enum TypeGeneralConfiguratuionPuIrq : byte
		{
			IRQInternalPullupResistanceDisable = 0x0,
			IRQInternalPullupResistanceEnable = 0x1
		}

		public enum TypeGeneralConfiguratuionOdn : byte
		{
			TIRQISCMOSBufferedOutput = 0x0,
			TIRQIsOpenDrainNMOSOutput = 0x1
		}

		public enum TypeGeneralConfiguratuionMask : byte
		{
			EnableTIRQOutput = 0x0,
			MaskDisableTIRGOutput = 0x1
		}

		public enum TypeGeneralConfiguratuionEdgeIrq : byte
		{
			UseContinuousInterrupt = 0x0,
			UseEdgeInterrupt = 0x1
		}

		public enum TypeGeneralConfiguratuionEdgeTime : byte
		{
			Value_4X2MHzOscillatorClockPeriod2Us = 0x0,
			Value_16X2MHzOscillatorClockPeriod8Us = 0x1,
			Value_64X2MHzOscillatorClockPeriod32Us = 0x2,
			Value_128X2MHzOscillatorClockPeriod128Us = 0x3
		}

		public enum TypeMeasurementResolutionPwr : byte
		{
			InternalADCRunsAtNormalPower = 0x0,
			InternalADCRunsAtReducedPower = 0x1
		}

		public enum TypeMeasurementResolutionRes : byte
		{
			Value_12BitConversion = 0x0,
			Value_8BitConversion = 0x1
		}

		public enum TypeMeasurementAveragingAvg : byte
		{
			SingleSampleNoAveraging = 0x0,
			TakeFourSample = 0x1,
			TakeEightSample = 0x2,
			Take16Sample = 0x3
		}

		public enum TypeAdcSamplingTime : byte
		{
			Value_4X2MHzOscillatorClockPeriod2Us = 0x0,
			Value_16X2MHzOscillatorClockPeriod8Us = 0x1,
			Value_64X2MHzOscillatorClockPeriod32Us = 0x2,
			Value_256X2MHzOscillatorClockPeriod128Us = 0x3
		}

		public enum TypePanelSetupTimingPsu : byte
		{
			Value_0Us = 0x0,
			Value_20Us = 0x1,
			Value_50Us = 0x2,
			Value_80Us = 0x3,
			Value_100Us = 0x4,
			Value_200Us = 0x5,
			Value_500Us = 0x6,
			Value_800Us = 0x7,
			Value_1Ms = 0x8,
			Value_2Ms = 0x9,
			Value_5Ms = 0xa,
			Value_10Ms = 0xb,
			Value_20Ms = 0xc,
			Value_50Ms = 0xd,
			Value_100Ms = 0xe,
			Value_200Ms = 0xf
		}

		public enum TypeDelayedConversionTime : byte
		{
			Value_10Us = 0x0,
			Value_20Us = 0x1,
			Value_50Us = 0x2,
			Value_80Us = 0x3,
			Value_100Us = 0x4,
			Value_200Us = 0x5,
			Value_500Us = 0x6,
			Value_800Us = 0x7,
			Value_1Ms = 0x8,
			Value_2Ms = 0x9,
			Value_5Ms = 0xa,
			Value_10Ms = 0xb,
			Value_20Ms = 0xc,
			Value_50Ms = 0xd,
			Value_100Ms = 0xe,
			Value_200Ms = 0xf
		}

		/// <summary>
		/// Codes 0x0 and 0x1 are separate members, so a read of either code gives a distinct enum
		/// value even though both names say 2 µs.
		/// </summary>
		public enum TypeTouchDetectPullupPur : byte
		{
			Value_2Us = 0x0,
			Value_2Us__1 = 0x1,
			Value_4Us = 0x2,
			Value_8Us = 0x3,
			Value_10Us = 0x4,
			Value_50Us = 0x5,
			Value_100Us = 0x6,
			Value_500Us = 0x7,
			Value_1Ms = 0x8,
			Value_2Ms = 0x9,
			Value_5Ms = 0xa,
			Value_10Ms = 0xb,
			Value_20Ms = 0xc,
			Value_50Ms = 0xd,
			Value_100Ms = 0xe,
			Value_200Ms = 0xf
		}

		public enum TypeTouchDetectPullupPuf : byte
		{
			Value_10Us = 0x0,
			Value_20Us = 0x1,
			Value_50Us = 0x2,
			Value_80Us = 0x3,
			Value_100Us = 0x4,
			Value_200Us = 0x5,
			Value_500Us = 0x6,
			Value_800Us = 0x7,
			Value_1Ms = 0x8,
			Value_2Ms = 0x9,
			Value_5Ms = 0xa,
			Value_10Ms = 0xb,
			Value_20Ms = 0xc,
			Value_50Ms = 0xd,
			Value_100Ms = 0xe,
			Value_200Ms = 0xf
		}

		public enum TypeAutonomousMode : byte
		{
			Value_10Us = 0x0,
			Value_20Us = 0x1,
			Value_50Us = 0x2,
			Value_80Us = 0x3,
			Value_100Us = 0x4,
			Value_200Us = 0x5,
			Value_500Us = 0x6,
			Value_800Us = 0x7,
			Value_1Ms = 0x8,
			Value_2Ms = 0x9,
			Value_5Ms = 0xa,
			Value_10Ms = 0xb,
			Value_20Ms = 0xc,
			Value_50Ms = 0xd,
			Value_100Ms = 0xe,
			Value_200Ms = 0xf
		}

		public enum TypeApertureConfiguration : byte
		{
			Value_201LSBApertureCheckingDisabled = 0x0,
			Value_211LSB1LSB = 0x1,
			Value_221LSB2LSB = 0x2,
			Value_231LSB4LSB = 0x3,
			Value_241LSB8LSB = 0x4,
			Value_251LSB16LSB = 0x5,
			Value_261LSB32LSB = 0x6,
			Value_271LSB64LSB = 0x7,
			Value_281LSB128LSB = 0x8,
			Value_291LSB256LSB = 0x9,
			Value_2101LSB512LSB = 0xa,
			Value_2111LSB1024LSB = 0xb,
			Value_2121LSB2048LSB = 0xc
		}

		public enum TypeAuxiliaryMeasurementDelay : byte
		{
			Value_10Us = 0x0,
			Value_100Us = 0x1,
			Value_500Us = 0x2,
			Value_1Ms = 0x3,
			Value_5Ms = 0x4,
			Value_10Ms = 0x5,
			Value_50Ms = 0x6,
			Value_100Ms = 0x7
		}

		public enum TypeAuxiliaryMeasurementSamplingTime : byte
		{
			Value_4X2MHzOscillatorClockPeriod2Us = 0x0,
			Value_16X2MHzOscillatorClockPeriod8Us = 0x1,
			Value_64X2MHzOscillatorClockPeriod32Us = 0x2,
			Value_256X2MHzOscillatorClockPeriod128Us = 0x3
		}

		public enum TypeAuxiliaryMeasurementAveragingSample : byte
		{
			SingleSampleNoAveraging = 0x0,
			TakeFourSamples = 0x1,
			TakeEightSamples = 0x2,
			Take16Samples = 0x3
		}

		public enum TypeAuxiliaryMeasurementResolution : byte
		{
			Value_12BitConversion = 0x0,
			Value_8BitConversion = 0x1
		}

		public enum TypeOperatingModePower : byte
		{
			DeviceIsPowerdedUp = 0x0,
			DeviceIsPowerdedDown = 0x1
		}

		public enum TypeOperatingModeConversion : byte
		{
			DeviceConversionMode = 0x0,
			AutonomousXAndYScan = 0x1,
			AutonomousXYZ1Scan = 0x2,
			AutonomousXYZ1Z2Scan = 0x3
		}

		public enum TypeOperatingModeAperture : byte
		{
			DisregardApertureCriteria = 0x0,
			EnableApertureCriteria = 0x1
		}

		public enum TypeOperatingModeAveraging : byte
		{
			UseMedianAveragingFilter = 0x0,
			UseStraightAveragingFilter = 0x1
		}

		public enum TypeOperatingModePosition : byte
		{
			DisableXYPositionAveragingInSelectedMode = 0x0,
			EnableXYPositionAveragingInSelectedMode = 0x1
		}

		public enum TypeOperatingModePressure : byte
		{
			DisableZ1Z2PressureAveragingInSelectedMode = 0x0,
			EnableZ1Z2PressureAveragingInSelectedMode = 0x1
		}

        /// <summary>
        /// The map must hold the DORLENEX file for m_i2c_addr before the master asks for value
        /// groups, which is why the constructor fills it first.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;

        /// <summary>
        /// Both arrays are indexed by slot 0..33, as assigned in __Init. The receive array uses the
        /// base message type so that a slot can reuse its transmit message for reads when
        /// __InitMsgs is called with process_call set.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// Creates a new Max11801 class.
        /// </summary>
        /// <param name="board">The I2cApi Board instance where the target component is connected.</param>
        /// <param name="i2c_addr">The I2C target instance address.</param>
        /// <param name="dorlenex_directory">The directory where the DORLENEX file is located.</param>
        public Max11801(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The DORLENEX file name is fixed. It is looked up in dorlenex_directory and bound to this I2C
            // address before the master is created, because __Init asks the master for this
            // address's value groups.
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max11801.dorlenex");
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Auto flush starts on, so by default every setter sends its group to the device at
            // once.
            m_tx_auto_flush = true;
            // m_i2c_addr must already be set here, because __Init and __InitMsgs build every
            // message for that address.
            __Init();
        }

        public TypeGeneralStatusAdc GeneralStatusADCBUSY
        {
            // Every status getter does its own I2C read of slot 0. Reading two status properties
            // therefore means two transfers, and the two values may come from different moments on
            // the device.
            get { return (TypeGeneralStatusAdc)(byte)__GetValueUInt(0, "value__general_status_adc_busy"); }
        }

        public TypeGeneralStatusLpm GeneralStatusLPM
        {
            get { return (TypeGeneralStatusLpm)(byte)__GetValueUInt(0, "value__general_status_lpm"); }
        }

        public TypeGeneralStatusTdm GeneralStatusTDM
        {
            get { return (TypeGeneralStatusTdm)(byte)__GetValueUInt(0, "value__general_status_tdm"); }
        }

        public TypeGeneralStatusScan GeneralStatusSCAN
        {
            get { return (TypeGeneralStatusScan)(byte)__GetValueUInt(0, "value__general_status_scan"); }
        }

        public TypeGeneralStatusFifoOvr GeneralStatusFIFOOVR
        {
            get { return (TypeGeneralStatusFifoOvr)(byte)__GetValueUInt(0, "value__general_status_fifo_ovr"); }
        }

        public TypeGeneralStatusFifoInt GeneralStatusFIFOINT
        {
            get { return (TypeGeneralStatusFifoInt)(byte)__GetValueUInt(0, "value__general_status_fifo_int"); }
        }

        public TypeGeneralStatusEdge GeneralStatusEDGEINT
        {
            get { return (TypeGeneralStatusEdge)(byte)__GetValueUInt(0, "value__general_status_edge_int"); }
        }

        public TypeGeneralStatusCont GeneralStatusCONTINT
        {
            get { return (TypeGeneralStatusCont)(byte)__GetValueUInt(0, "value__general_status_cont_int"); }
        }

        public TypeGeneralConfiguratuionRtSel GeneralConfigurationRTSEL
        {
            // The enum is cast to byte and widened to uint for __SetValueUInt. Slot 1's transmit
            // buffer is shared by all seven general configuration properties, so setting one sends
            // the others' cached values too.
            get { return (TypeGeneralConfiguratuionRtSel)(byte)__GetValueUInt(1, "value__general_configuration_rt_sel"); }
            set { __SetValueUInt(1, "value__general_configuration_rt_sel", (byte)value); }
        }

        public TypeGeneralConfiguratuionHold GeneralConfigurationHOLDDO
        {
            get { return (TypeGeneralConfiguratuionHold)(byte)__GetValueUInt(1, "value__general_configuration_hold_do"); }
            set { __SetValueUInt(1, "value__general_configuration_hold_do", (byte)value); }
        }

        public TypeGeneralConfiguratuionPuIrq GeneralConfigurationPUIRQ
        {
            get { return (TypeGeneralConfiguratuionPuIrq)(byte)__GetValueUInt(1, "value__general_configuration_pu_irq"); }
            set { __SetValueUInt(1, "value__general_configuration_pu_irq", (byte)value); }
        }

        public TypeGeneralConfiguratuionOdn GeneralConfigurationODNIRQ
        {
            get { return (TypeGeneralConfiguratuionOdn)(byte)__GetValueUInt(1, "value__general_configuration_odn_irq"); }
            set { __SetValueUInt(1, "value__general_configuration_odn_irq", (byte)value); }
        }

        public TypeGeneralConfiguratuionMask GeneralConfigurationMASKIRQ
        {
            get { return (TypeGeneralConfiguratuionMask)(byte)__GetValueUInt(1, "value__general_configuration_mask_irq"); }
            set { __SetValueUInt(1, "value__general_configuration_mask_irq", (byte)value); }
        }

        public TypeGeneralConfiguratuionEdgeIrq GeneralConfigurationEDGEIRQ
        {
            get { return (TypeGeneralConfiguratuionEdgeIrq)(byte)__GetValueUInt(1, "value__general_configuration_edge_irq"); }
            set { __SetValueUInt(1, "value__general_configuration_edge_irq", (byte)value); }
        }

        public TypeGeneralConfiguratuionEdgeTime GeneralConfigurationEDGETIME
        {
            get { return (TypeGeneralConfiguratuionEdgeTime)(byte)__GetValueUInt(1, "value__general_configuration_edge_time"); }
            set { __SetValueUInt(1, "value__general_configuration_edge_time", (byte)value); }
        }

        public TypeMeasurementResolutionPwr MeasurementResolutionPWRSAV
        {
            get { return (TypeMeasurementResolutionPwr)(byte)__GetValueUInt(2, "value__measurement_resolution_pwr_sav"); }
            set { __SetValueUInt(2, "value__measurement_resolution_pwr_sav", (byte)value); }
        }

        /// <summary>
        /// RESX, RESY, RESZ1 and RESZ2 share one enum type and one slot. With AutoFlush off,
        /// setting several of them in a row leads to a single transfer on Flush.
        /// </summary>
        public TypeMeasurementResolutionRes MeasurementResolutionRESX
        {
            get { return (TypeMeasurementResolutionRes)(byte)__GetValueUInt(2, "value__measurement_resolution_resx"); }
            set { __SetValueUInt(2, "value__measurement_resolution_resx", (byte)value); }
        }

        public TypeMeasurementResolutionRes MeasurementResolutionRESY
        {
            get { return (TypeMeasurementResolutionRes)(byte)__GetValueUInt(2, "value__measurement_resolution_resy"); }
            set { __SetValueUInt(2, "value__measurement_resolution_resy", (byte)value); }
        }

        public TypeMeasurementResolutionRes MeasurementResolutionRESZ1
        {
            get { return (TypeMeasurementResolutionRes)(byte)__GetValueUInt(2, "value__measurement_resolution_resz1"); }
            set { __SetValueUInt(2, "value__measurement_resolution_resz1", (byte)value); }
        }

        public TypeMeasurementResolutionRes MeasurementResolutionRESZ2
        {
            get { return (TypeMeasurementResolutionRes)(byte)__GetValueUInt(2, "value__measurement_resolution_resz2"); }
            set { __SetValueUInt(2, "value__measurement_resolution_resz2", (byte)value); }
        }

        public TypeMeasurementAveragingAvg MeasurementAveragingAVGX
        {
            get { return (TypeMeasurementAveragingAvg)(byte)__GetValueUInt(3, "value__measurement_averaging_avg_x"); }
            set { __SetValueUInt(3, "value__measurement_averaging_avg_x", (byte)value); }
        }

        public TypeMeasurementAveragingAvg MeasurementAveragingAVGY
        {
            get { return (TypeMeasurementAveragingAvg)(byte)__GetValueUInt(3, "value__measurement_averaging_avg_y"); }
            set { __SetValueUInt(3, "value__measurement_averaging_avg_y", (byte)value); }
        }

        public TypeMeasurementAveragingAvg MeasurementAveragingAVGZ1
        {
            get { return (TypeMeasurementAveragingAvg)(byte)__GetValueUInt(3, "value__measurement_averaging_avg_z1"); }
            set { __SetValueUInt(3, "value__measurement_averaging_avg_z1", (byte)value); }
        }

        public TypeMeasurementAveragingAvg MeasurementAveragingAVGZ2
        {
            get { return (TypeMeasurementAveragingAvg)(byte)__GetValueUInt(3, "value__measurement_averaging_avg_z2"); }
            set { __SetValueUInt(3, "value__measurement_averaging_avg_z2", (byte)value); }
        }

        public TypeAdcSamplingTime ADCSamplingTimeTSAMPLEX
        {
            get { return (TypeAdcSamplingTime)(byte)__GetValueUInt(4, "value__adc_sampling_time_t_sample_x"); }
            set { __SetValueUInt(4, "value__adc_sampling_time_t_sample_x", (byte)value); }
        }

        public TypeAdcSamplingTime ADCSamplingTimeTSAMPLEY
        {
            get { return (TypeAdcSamplingTime)(byte)__GetValueUInt(4, "value__adc_sampling_time_t_sample_y"); }
            set { __SetValueUInt(4, "value__adc_sampling_time_t_sample_y", (byte)value); }
        }

        public TypeAdcSamplingTime ADCSamplingTimeTSAMPLEZ1
        {
            get { return (TypeAdcSamplingTime)(byte)__GetValueUInt(4, "value__adc_sampling_time_t_sample_z1"); }
            set { __SetValueUInt(4, "value__adc_sampling_time_t_sample_z1", (byte)value); }
        }

        public TypeAdcSamplingTime ADCSamplingTimeTSAMPLEZ2
        {
            get { return (TypeAdcSamplingTime)(byte)__GetValueUInt(4, "value__adc_sampling_time_t_sample_z2"); }
            set { __SetValueUInt(4, "value__adc_sampling_time_t_sample_z2", (byte)value); }
        }

        public TypePanelSetupTimingPsu PanelSetupTimingPSUXY
        {
            get { return (TypePanelSetupTimingPsu)(byte)__GetValueUInt(5, "value__panel_setup_timing_psuxy"); }
            set { __SetValueUInt(5, "value__panel_setup_timing_psuxy", (byte)value); }
        }

        public TypePanelSetupTimingPsu PanelSetupTimingPSUZ
        {
            get { return (TypePanelSetupTimingPsu)(byte)__GetValueUInt(5, "value__panel_setup_timing_psuz"); }
            set { __SetValueUInt(5, "value__panel_setup_timing_psuz", (byte)value); }
        }

        public TypeDelayedConversionTime DelayedConversionDCVXY
        {
            get { return (TypeDelayedConversionTime)(byte)__GetValueUInt(6, "value__delayed_conversion_d_cv_xy"); }
            set { __SetValueUInt(6, "value__delayed_conversion_d_cv_xy", (byte)value); }
        }

        /// <summary>
        /// Shares slot 6 with DelayedConversionDCVXY, so a write here also resends that property's
        /// cached value.
        /// </summary>
        public TypeDelayedConversionTime DelayConversionDCVZ
        {
            get { return (TypeDelayedConversionTime)(byte)__GetValueUInt(6, "value__delay_conversion_d_cv_z"); }
            set { __SetValueUInt(6, "value__delay_conversion_d_cv_z", (byte)value); }
        }

        public TypeTouchDetectPullupPur TouchDetectPullupPUR
        {
            get { return (TypeTouchDetectPullupPur)(byte)__GetValueUInt(7, "value__touch_detect_pullup_pur"); }
            set { __SetValueUInt(7, "value__touch_detect_pullup_pur", (byte)value); }
        }

        public TypeTouchDetectPullupPuf TouchDetectPullupPUF
        {
            get { return (TypeTouchDetectPullupPuf)(byte)__GetValueUInt(7, "value__touch_detect_pullup_puf"); }
            set { __SetValueUInt(7, "value__touch_detect_pullup_puf", (byte)value); }
        }

        public TypeAutonomousMode AutonomousModeTINIT
        {
            get { return (TypeAutonomousMode)(byte)__GetValueUInt(8, "value__autonomous_mode_tinit"); }
            set { __SetValueUInt(8, "value__autonomous_mode_tinit", (byte)value); }
        }

        public TypeAutonomousMode AutonomousModeSCANP
        {
            get { return (TypeAutonomousMode)(byte)__GetValueUInt(8, "value__autonomous_mode_scanp"); }
            set { __SetValueUInt(8, "value__autonomous_mode_scanp", (byte)value); }
        }

        public TypeApertureConfiguration ApertureConfigurationAPRX
        {
            get { return (TypeApertureConfiguration)(byte)__GetValueUInt(9, "value__aperture_configuration_aprx"); }
            set { __SetValueUInt(9, "value__aperture_configuration_aprx", (byte)value); }
        }

        public TypeApertureConfiguration ApertureConfigurationAPRY
        {
            get { return (TypeApertureConfiguration)(byte)__GetValueUInt(9, "value__aperture_configuration_apry"); }
            set { __SetValueUInt(9, "value__aperture_configuration_apry", (byte)value); }
        }

        public TypeAuxiliaryMeasurementDelay AuxiliaryMeasurementDCVA
        {
            get { return (TypeAuxiliaryMeasurementDelay)(byte)__GetValueUInt(10, "value__auxiliary_measurement_d_cv_a"); }
            set { __SetValueUInt(10, "value__auxiliary_measurement_d_cv_a", (byte)value); }
        }

        public TypeAuxiliaryMeasurementSamplingTime AuxiliaryMeasurementTSAMPLEA
        {
            get { return (TypeAuxiliaryMeasurementSamplingTime)(byte)__GetValueUInt(10, "value__auxiliary_measurement_t_sample_a"); }
            set { __SetValueUInt(10, "value__auxiliary_measurement_t_sample_a", (byte)value); }
        }

        public TypeAuxiliaryMeasurementAveragingSample AuxiliaryMeasurementAVGA
        {
            get { return (TypeAuxiliaryMeasurementAveragingSample)(byte)__GetValueUInt(10, "value__auxiliary_measurement_avga"); }
            set { __SetValueUInt(10, "value__auxiliary_measurement_avga", (byte)value); }
        }

        public TypeAuxiliaryMeasurementResolution AuxiliaryMeasurementRESA
        {
            get { return (TypeAuxiliaryMeasurementResolution)(byte)__GetValueUInt(10, "value__auxiliary_measurement_resa"); }
            set { __SetValueUInt(10, "value__auxiliary_measurement_resa", (byte)value); }
        }

        /// <summary>
        /// All six operating mode properties use slot 11. Changing one, such as PWRDN, also sends
        /// AMODE, APER, AVGFLT, ENAVGXY and ENAVGZ from the cache, which holds the file defaults
        /// unless they were set through this object.
        /// </summary>
        public TypeOperatingModePower OperatingModePWRDN
        {
            get { return (TypeOperatingModePower)(byte)__GetValueUInt(11, "value__operating_mode_pwrdn"); }
            set { __SetValueUInt(11, "value__operating_mode_pwrdn", (byte)value); }
        }

        public TypeOperatingModeConversion OperatingModeAMODE
        {
            get { return (TypeOperatingModeConversion)(byte)__GetValueUInt(11, "value__operating_mode_amode"); }
            set { __SetValueUInt(11, "value__operating_mode_amode", (byte)value); }
        }

        public TypeOperatingModeAperture OperatingModeAPER
        {
            get { return (TypeOperatingModeAperture)(byte)__GetValueUInt(11, "value__operating_mode_aper"); }
            set { __SetValueUInt(11, "value__operating_mode_aper", (byte)value); }
        }

        public TypeOperatingModeAveraging OperatingModeAVGFLT
        {
            get { return (TypeOperatingModeAveraging)(byte)__GetValueUInt(11, "value__operating_mode_avg_flt"); }
            set { __SetValueUInt(11, "value__operating_mode_avg_flt", (byte)value); }
        }

        public TypeOperatingModePosition OperatingModeENAVGXY
        {
            get { return (TypeOperatingModePosition)(byte)__GetValueUInt(11, "value__operating_mode_en_avg_xy"); }
            set { __SetValueUInt(11, "value__operating_mode_en_avg_xy", (byte)value); }
        }

        public TypeOperatingModePressure OperatingModeENAVGZ
        {
            get { return (TypeOperatingModePressure)(byte)__GetValueUInt(11, "value__operating_mode_en_avg_z"); }
            set { __SetValueUInt(11, "value__operating_mode_en_avg_z", (byte)value); }
        }

        /// <summary>
        /// The uint read is cut to its low 8 bits by the (byte) cast. In the default unchecked
        /// context a value such as 0x1A3 becomes 0xA3.
        /// </summary>
        public byte AutonomousConversionMode
        {
            get { return (byte)__GetValueUInt(12, "value__autonomous_conversion_mode"); }
        }

        public byte DirectConversionModeX
        {
            get { return (byte)__GetValueUInt(13, "value__direct_conversion_mode_x"); }
        }

        public byte DirectConversionModeY
        {
            get { return (byte)__GetValueUInt(14, "value__direct_conversion_mode_y"); }
        }

        public byte DirectConversionModeZ1
        {
            get { return (byte)__GetValueUInt(15, "value__direct_conversion_mode_z1"); }
        }

        public byte DirectConversionModeZ2
        {
            get { return (byte)__GetValueUInt(16, "value__direct_conversion_mode_z2"); }
        }

        public byte DirectConversionModeAUX
        {
            get { return (byte)__GetValueUInt(17, "value__direct_conversion_mode_aux"); }
        }

        /// <summary>
        /// These command properties are write-only. Each assignment updates the slot's buffer and,
        /// with AutoFlush on, transfers it, so assigning the same value twice sends it twice.
        /// </summary>
        public byte XPanelSetup
        {
            set { __SetValueUInt(18, "value__x_panel_setup", value); }
        }

        public byte YPanelSetup
        {
            set { __SetValueUInt(19, "value__y_panel_setup", value); }
        }

        public byte Z1PanelSetup
        {
            set { __SetValueUInt(20, "value__z1_panel_setup", value); }
        }

        public byte Z2PanelSetup
        {
            set { __SetValueUInt(21, "value__z2_panel_setup", value); }
        }

        public byte XYCombinedCommand
        {
            set { __SetValueUInt(22, "value__xy_combined_command", value); }
        }

        public byte XYZ1CombinedCommand
        {
            set { __SetValueUInt(23, "value__xyz1_combined_command", value); }
        }

        public byte XYZ1Z2CombinedCommand
        {
            set { __SetValueUInt(24, "value__xyz1z2_combined_command", value); }
        }

        public byte AUXConversion
        {
            set { __SetValueUInt(25, "value__aux_conversion", value); }
        }

        /// <summary>
        /// Each CONT0 and CONT1 field has its own slot from 26 to 33, so these writes never resend
        /// another measurement's buffer.
        /// </summary>
        public byte XMeasurementCONT0
        {
            set { __SetValueUInt(26, "value__x_measurement_cont0", value); }
        }

        public byte XMeasurementCONT1
        {
            set { __SetValueUInt(27, "value__x_measurement_cont1", value); }
        }

        public byte YMeasurementCONT0
        {
            set { __SetValueUInt(28, "value__y_measurement_cont0", value); }
        }

        public byte YMeasurementCONT1
        {
            set { __SetValueUInt(29, "value__y_measurement_cont1", value); }
        }

        public byte Z1MeasurementCONT0
        {
            set { __SetValueUInt(30, "value__z1_measurement_cont0", value); }
        }

        public byte Z1MeasurementCONT1
        {
            set { __SetValueUInt(31, "value__z1_measurement_cont1", value); }
        }

        public byte Z2MeasurementCONT0
        {
            set { __SetValueUInt(32, "value__z2_measurement_cont0", value); }
        }

        public byte Z2MeasurementCONT1
        {
            set { __SetValueUInt(33, "value__z2_measurement_cont1", value); }
        }
        /// <summary>
        /// Binds slot idx to the DORLENEX value group that contains field id. Any field of the group
        /// would work, because get/set always name their own field. It throws when the loaded DORLENEX
        /// file has no such field, so a mismatched file fails in the constructor rather than at the
        /// first access.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // FindIndexById gives -1 when the loaded file's value groups contain no field with
            // this id.
            int vg_idx = value_groups.FindIndexById(id);
            if (vg_idx == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The transmit message is bound to the whole group, not only to the field named by id.
            // That is why a later set of any field in the group resends the full group.
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            // With process_call, reads transfer the transmit message itself, so a read would also
            // carry the cached transmit data. Every call in __Init passes false, so each slot has
            // two separate messages.
            if (process_call)
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            }
            return;
        }

        private void __Init()
        {
            // Gets the groups that the map's file defines for this address. The master was built
            // with that map in the constructor.
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // 34 is the number of slots, 0 through 33. All three arrays must stay the same length,
            // because Flush walks m_tx_flush_needed and indexes m_msgs_tx with the same counter.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[34];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[34];
            m_tx_flush_needed = new bool[34];
            __InitMsgs(value_groups, 0, "value__general_status_adc_busy", false);
            __InitMsgs(value_groups, 1, "value__general_configuration_rt_sel", false);
            __InitMsgs(value_groups, 2, "value__measurement_resolution_pwr_sav", false);
            __InitMsgs(value_groups, 3, "value__measurement_averaging_avg_x", false);
            __InitMsgs(value_groups, 4, "value__adc_sampling_time_t_sample_x", false);
            __InitMsgs(value_groups, 5, "value__panel_setup_timing_psuxy", false);
            __InitMsgs(value_groups, 6, "value__delayed_conversion_d_cv_xy", false);
            __InitMsgs(value_groups, 7, "value__touch_detect_pullup_pur", false);
            __InitMsgs(value_groups, 8, "value__autonomous_mode_tinit", false);
            __InitMsgs(value_groups, 9, "value__aperture_configuration_aprx", false);
            __InitMsgs(value_groups, 10, "value__auxiliary_measurement_d_cv_a", false);
            __InitMsgs(value_groups, 11, "value__operating_mode_pwrdn", false);
            __InitMsgs(value_groups, 12, "value__autonomous_conversion_mode", false);
            __InitMsgs(value_groups, 13, "value__direct_conversion_mode_x", false);
            __InitMsgs(value_groups, 14, "value__direct_conversion_mode_y", false);
            __InitMsgs(value_groups, 15, "value__direct_conversion_mode_z1", false);
            __InitMsgs(value_groups, 16, "value__direct_conversion_mode_z2", false);
            __InitMsgs(value_groups, 17, "value__direct_conversion_mode_aux", false);
            __InitMsgs(value_groups, 18, "value__x_panel_setup", false);
            __InitMsgs(value_groups, 19, "value__y_panel_setup", false);
            __InitMsgs(value_groups, 20, "value__z1_panel_setup", false);
            __InitMsgs(value_groups, 21, "value__z2_panel_setup", false);
            __InitMsgs(value_groups, 22, "value__xy_combined_command", false);
            __InitMsgs(value_groups, 23, "value__xyz1_combined_command", false);
            __InitMsgs(value_groups, 24, "value__xyz1z2_combined_command", false);
            __InitMsgs(value_groups, 25, "value__aux_conversion", false);
            __InitMsgs(value_groups, 26, "value__x_measurement_cont0", false);
            __InitMsgs(value_groups, 27, "value__x_measurement_cont1", false);
            __InitMsgs(value_groups, 28, "value__y_measurement_cont0", false);
            __InitMsgs(value_groups, 29, "value__y_measurement_cont1", false);
            __InitMsgs(value_groups, 30, "value__z1_measurement_cont0", false);
            __InitMsgs(value_groups, 31, "value__z1_measurement_cont1", false);
            __InitMsgs(value_groups, 32, "value__z2_measurement_cont0", false);
            __InitMsgs(value_groups, 33, "value__z2_measurement_cont1", false);
            // Only transmit messages get defaults. Receive messages need none, because
            // __GetValueUInt always transfers before it extracts a field.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx itr in m_msgs_tx)
            {
                // These defaults are what the first setter on a slot sends for every field of that
                // group it does not touch.
                itr.SetDefaultData();
            }
            return;
        }

        private void __TransferDataTx(int idx)
        {
            // When deferred, only a flag is kept, not a queue. Several sets on one slot collapse
            // into a single transfer of the latest buffer. For example, with AutoFlush off,
            // setting AVGX and then AVGY (both slot 3) gives one transfer on Flush that carries
            // both.
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
            return;
        }

        private uint __GetValueUInt(int idx, string id)
        {
            // The read goes straight to the device and does not flush pending writes. With
            // AutoFlush off, a getter can return the old device value for a field that was set but
            // not yet flushed.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Updates one field in the cached transmit buffer for its group. The whole buffer is then
        /// sent, including the other fields of the group. Those other fields hold whatever was last
        /// set through this object, or the DORLENEX defaults from __Init. They are never taken from a
        /// read of the device, because reads use a separate receive message. So a single setter can
        /// write default values into fields that were never set here.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            // Only the cached buffer changes here. When AutoFlush is off, the device sees the
            // change only after Flush or after AutoFlush is turned back on.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
            return;
        }

        /// <summary>
        /// Sends pending slots in ascending slot order, not in the order the setters ran. For
        /// example, setting OperatingModePWRDN (slot 11) and then GeneralConfigurationRTSEL (slot
        /// 1) sends slot 1 first. If a device needs a particular write order, either flush between
        /// the writes or keep AutoFlush on.
        /// </summary>
        public void Flush()
        {
            for (int itr = 0; itr < m_tx_flush_needed.Length; ++itr)
            {
                if (m_tx_flush_needed[itr])
                {
                    // A slot's flag is cleared only after its transfer returns. If TransferData
                    // throws, that slot and every later pending slot stay marked, while earlier
                    // slots have already been sent and cleared.
                    m_dorlenex_master.TransferData(m_msgs_tx[itr]);
                    m_tx_flush_needed[itr] = false;
                }
            }
            return;
        }

        /// <summary>
        /// Set to true in the constructor before __Init runs; changed only through AutoFlush.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Allocated in __Init with one entry per slot. Only __TransferDataTx sets an entry, and
        /// only while auto flush is off.
        /// </summary>
        private bool[] m_tx_flush_needed;

        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }

            set
            {
                // Turning AutoFlush off only stops immediate sends; nothing is transferred at that
                // moment.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    // Turning AutoFlush on sends every write that was held while it was off.
                    // Setting it to true when it is already true finds no flags, because flags are
                    // only set while it is off.
                    Flush();
                }
                return;
            }
        }
	}
}
