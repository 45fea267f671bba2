/*
 * Exposes the register fields of one codec at a single I2C address as typed properties, backed by
 * a DorlenexMaster that reads the field layout from a description file. Construction loads that
 * file. __Init then builds one transmit and one receive message for each of 27 value groups and
 * fills the transmit buffers with SetDefaultData, without sending anything. Every getter transfers
 * its group's receive message and pulls out one named field, so each read costs one bus transfer.
 * Every setter writes one field into its group's transmit buffer and sends the whole group, or,
 * while AutoFlush is false, marks the group so that Flush sends it later.
 */
using System;

namespace brabevex.Dorlenex.Maxim
{
	/// <summary>
	/// Each property passes a field id and the index of the group that holds it. That index must
	/// equal the slot __Init bound to the group, or the property reads and writes the wrong
	/// message.
	/// </summary>
	public class Max9856
	{
		/// <summary>
		/// Holds the search directory and the file binding for this instance's address; it is
		/// handed to the master when the master is built.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
		/// <summary>
		/// Performs every bus transfer, both reads and writes, and supplies the value groups for
		/// m_i2c_addr in __Init.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
		private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
		/// <summary>
		/// Transmit message per group, indices 0 to 26. Setters change only their named field, so
		/// the other fields of a group keep whatever this buffer last held: the SetDefaultData
		/// contents or values set earlier, never values read by getters.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Receive side per group index. It is typed as the base message class so a slot can also
		/// hold the transmit message itself when __InitMsgs is called with process_call true.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
		/// <summary>
		/// True sends each set at once; false makes setters only update buffers and flags until
		/// Flush.
		/// </summary>
		private bool m_tx_auto_flush;
		/// <summary>
		/// One flag per group index, set by a buffered setter and cleared by Flush after that
		/// group's transfer. Several sets to the same group leave a single flag, so the group goes
		/// out once.
		/// </summary>
		private bool[] m_tx_flush_needed;

		/// <summary>
		/// dorlenex_directory is added as a place to search for the description file. The steps run
		/// in this order because the master takes the map when it is built, and __Init needs both
		/// the master and m_i2c_addr. Nothing is sent to the device here; the first transfer
		/// happens on the first get or set.
		/// </summary>
		public Max9856(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// The description file is attached to this one address, so one DorlenexMap is needed per
			// codec at a different address.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "max9856.dorlenex");
			m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);

			// Must be assigned before __Init, because __InitMsgs builds every message for this
			// address.
			m_i2c_addr = i2c_addr;

			// Starts in immediate mode, so m_tx_flush_needed stays all false until AutoFlush is
			// turned off.
			m_tx_auto_flush = true;

			__Init();
		}
		/// <summary>
		/// Status fields in groups 0 and 1 have only getters. Each read transfers group 0 again, so
		/// reading CLD and then SLD sends two separate transfers and can see two different device
		/// states.
		/// </summary>
		public Max9856.TypeStatus0ClipDetect Status0CLD
		{
			get
			{
				return (Max9856.TypeStatus0ClipDetect)__GetValueUInt(0, "value__status_0_cld");
			}
		}
		public Max9856.TypeStatus0SlewLevel Status0SLD
		{
			get
			{
				return (Max9856.TypeStatus0SlewLevel)__GetValueUInt(0, "value__status_0_sld");
			}
		}
		public Max9856.TypeStatus0PllUnlock Status0ULK
		{
			get
			{
				return (Max9856.TypeStatus0PllUnlock)__GetValueUInt(0, "value__status_0_ulk");
			}
		}
		public Max9856.TypeStatus0MicroJack Status0JKMIC
		{
			get
			{
				return (Max9856.TypeStatus0MicroJack)__GetValueUInt(0, "value__status_0_jkmic");
			}
		}
		public Max9856.TypeStatus0HeadphoneLeft Status0HPOCL
		{
			get
			{
				return (Max9856.TypeStatus0HeadphoneLeft)__GetValueUInt(0, "value__status_0_hpocl");
			}
		}
		public Max9856.TypeStatus0HeadphoneRight Status0HPOCR
		{
			get
			{
				return (Max9856.TypeStatus0HeadphoneRight)__GetValueUInt(0, "value__status_0_hpocr");
			}
		}
		public Max9856.TypeStatus0Headset Status0JDET
		{
			get
			{
				return (Max9856.TypeStatus0Headset)__GetValueUInt(0, "value__status_0_jdet");
			}
		}
		public Max9856.TypeStatus0Gpi Status0GPI
		{
			get
			{
				return (Max9856.TypeStatus0Gpi)__GetValueUInt(0, "value__status_0_gpi");
			}
		}
		/// <summary>
		/// Group 1 is read the same way as group 0. The three load-impedance fields below share one
		/// enum with four codes.
		/// </summary>
		public Max9856.TypeStatus1HeadphoneSense Status1LSNS
		{
			get
			{
				return (Max9856.TypeStatus1HeadphoneSense)__GetValueUInt(1, "value__status_1_lsns");
			}
		}
		public Max9856.TypeStatus1JackSense Status1JKSNS
		{
			get
			{
				return (Max9856.TypeStatus1JackSense)__GetValueUInt(1, "value__status_1_jksns");
			}
		}
		public Max9856.TypeStatus1LoadImpedance Status1HSDETL
		{
			get
			{
				return (Max9856.TypeStatus1LoadImpedance)__GetValueUInt(1, "value__status_1_hsdetl");
			}
		}
		public Max9856.TypeStatus1LoadImpedance Status1HSDETR
		{
			get
			{
				return (Max9856.TypeStatus1LoadImpedance)__GetValueUInt(1, "value__status_1_hsdetr");
			}
		}
		public Max9856.TypeStatus1LoadImpedance Status1JSDET
		{
			get
			{
				return (Max9856.TypeStatus1LoadImpedance)__GetValueUInt(1, "value__status_1_jsdet");
			}
		}
		/// <summary>
		/// The interrupt enables share group 2. Setting one sends the whole group from the transmit
		/// buffer, whose other fields hold SetDefaultData contents or earlier set values, not what
		/// a getter last read.
		/// </summary>
		public Max9856.TypeInterruptEnableClipDetect InterruptEnableICLD
		{
			get
			{
				return (Max9856.TypeInterruptEnableClipDetect)__GetValueUInt(2, "value__interrupt_enable_icld");
			}
			set
			{
				__SetValueUInt(2, "value__interrupt_enable_icld", (uint)value);
			}
		}
		public Max9856.TypeInterruptEnableSlewLevel InterruptEnableISLD
		{
			get
			{
				return (Max9856.TypeInterruptEnableSlewLevel)__GetValueUInt(2, "value__interrupt_enable_isld");
			}
			set
			{
				__SetValueUInt(2, "value__interrupt_enable_isld", (uint)value);
			}
		}
		public Max9856.TypeInterruptEnablePllUnlock InterruptEnableIULK
		{
			get
			{
				return (Max9856.TypeInterruptEnablePllUnlock)__GetValueUInt(2, "value__interrupt_enable_iulk");
			}
			set
			{
				__SetValueUInt(2, "value__interrupt_enable_iulk", (uint)value);
			}
		}
		public Max9856.TypeInterruptEnableHeadphoneLeft InterruptEnableIHPOCL
		{
			get
			{
				return (Max9856.TypeInterruptEnableHeadphoneLeft)__GetValueUInt(2, "value__interrupt_enable_ihpocl");
			}
			set
			{
				__SetValueUInt(2, "value__interrupt_enable_ihpocl", (uint)value);
			}
		}
		public Max9856.TypeInterruptEnableHeadphoneRight InterruptEnableIHPOCR
		{
			get
			{
				return (Max9856.TypeInterruptEnableHeadphoneRight)__GetValueUInt(2, "value__interrupt_enable_ihpocr");
			}
			set
			{
				__SetValueUInt(2, "value__interrupt_enable_ihpocr", (uint)value);
			}
		}
		public Max9856.TypeInterruptEnableHeadset InterruptEnableIJDET
		{
			get
			{
				return (Max9856.TypeInterruptEnableHeadset)__GetValueUInt(2, "value__interrupt_enable_ijdet");
			}
			set
			{
				__SetValueUInt(2, "value__interrupt_enable_ijdet", (uint)value);
			}
		}
		public Max9856.TypeInterruptEnableGpi InterruptEnableIGPI
		{
			get
			{
				return (Max9856.TypeInterruptEnableGpi)__GetValueUInt(2, "value__interrupt_enable_igpi");
			}
			set
			{
				__SetValueUInt(2, "value__interrupt_enable_igpi", (uint)value);
			}
		}
		/// <summary>
		/// The enum is cast to its raw code. A number cast to the enum with no named member still
		/// passes through unchanged, both here and on read.
		/// </summary>
		public Max9856.TypeClockControlPrescaler ClockControlPSCLK
		{
			get
			{
				return (Max9856.TypeClockControlPrescaler)__GetValueUInt(3, "value__clock_control_psclk");
			}
			set
			{
				__SetValueUInt(3, "value__clock_control_psclk", (uint)value);
			}
		}
		public Max9856.TypeClockControlMode ClockControlMAS
		{
			get
			{
				return (Max9856.TypeClockControlMode)__GetValueUInt(3, "value__clock_control_mas");
			}
			set
			{
				__SetValueUInt(3, "value__clock_control_mas", (uint)value);
			}
		}
		public Max9856.TypeClockControlSelect ClockControlBSEL
		{
			get
			{
				return (Max9856.TypeClockControlSelect)__GetValueUInt(3, "value__clock_control_bsel");
			}
			set
			{
				__SetValueUInt(3, "value__clock_control_bsel", (uint)value);
			}
		}
		/// <summary>
		/// Seven fields share group 4. With AutoFlush off, setting several of them and then calling
		/// Flush sends group 4 once, carrying all the changes.
		/// </summary>
		public Max9856.TypeDacSystemWordClock DACSystemDWCI
		{
			get
			{
				return (Max9856.TypeDacSystemWordClock)__GetValueUInt(4, "value__dac_system_dwci");
			}
			set
			{
				__SetValueUInt(4, "value__dac_system_dwci", (uint)value);
			}
		}
		public Max9856.TypeDacSystemBclock DACSystemDBCI
		{
			get
			{
				return (Max9856.TypeDacSystemBclock)__GetValueUInt(4, "value__dac_system_dbci");
			}
			set
			{
				__SetValueUInt(4, "value__dac_system_dbci", (uint)value);
			}
		}
		public Max9856.TypeDacSystemModRate DACSystemDRATE
		{
			get
			{
				return (Max9856.TypeDacSystemModRate)__GetValueUInt(4, "value__dac_system_drate");
			}
			set
			{
				__SetValueUInt(4, "value__dac_system_drate", (uint)value);
			}
		}
		public Max9856.TypeDacSystemDelay DACSystemDDLY
		{
			get
			{
				return (Max9856.TypeDacSystemDelay)__GetValueUInt(4, "value__dac_system_ddly");
			}
			set
			{
				__SetValueUInt(4, "value__dac_system_ddly", (uint)value);
			}
		}
		public Max9856.TypeDacSystemPcm DACSystemPCM
		{
			get
			{
				return (Max9856.TypeDacSystemPcm)__GetValueUInt(4, "value__dac_system_pcm");
			}
			set
			{
				__SetValueUInt(4, "value__dac_system_pcm", (uint)value);
			}
		}
		public Max9856.TypeDacSystemSampleRate DACSystemDHF
		{
			get
			{
				return (Max9856.TypeDacSystemSampleRate)__GetValueUInt(4, "value__dac_system_dhf");
			}
			set
			{
				__SetValueUInt(4, "value__dac_system_dhf", (uint)value);
			}
		}
		public Max9856.TypeDacSystemWordSize DACSystemWS
		{
			get
			{
				return (Max9856.TypeDacSystemWordSize)__GetValueUInt(4, "value__dac_system_ws");
			}
			set
			{
				__SetValueUInt(4, "value__dac_system_ws", (uint)value);
			}
		}
		/// <summary>
		/// Group 5 is bound by this field's id in __Init and also holds the two ushort fields
		/// below.
		/// </summary>
		public Max9856.TypeDacInterfaceMsbPll DACInterfaceMSBDPLLEN
		{
			get
			{
				return (Max9856.TypeDacInterfaceMsbPll)__GetValueUInt(5, "value__dac_interface_msb_dpllen");
			}
			set
			{
				__SetValueUInt(5, "value__dac_interface_msb_dpllen", (uint)value);
			}
		}
		/// <summary>
		/// Plain numeric field with no scaling or range check. The setter widens the ushort to
		/// uint, and the getter casts the read value back to ushort.
		/// </summary>
		public ushort DACInterfaceDACNI
		{
			get
			{
				return (ushort)__GetValueUInt(5, "value__dac_interface_dacni");
			}
			set
			{
				__SetValueUInt(5, "value__dac_interface_dacni", value);
			}
		}
		/// <summary>
		/// Lives in group 5 with the DAC fields even though its name says ADC, so writing it also
		/// resends those DAC fields from the transmit buffer.
		/// </summary>
		public ushort ADCInterfaceADCNI
		{
			get
			{
				return (ushort)__GetValueUInt(5, "value__adc_interface_adcni");
			}
			set
			{
				__SetValueUInt(5, "value__adc_interface_adcni", value);
			}
		}
		/// <summary>
		/// Group 6 holds the four ADC system fields; the ADC PLL enable is alone in group 7.
		/// </summary>
		public Max9856.TypeAdcSystemWordClock ADCSystemAWCI
		{
			get
			{
				return (Max9856.TypeAdcSystemWordClock)__GetValueUInt(6, "value__adc_system_awci");
			}
			set
			{
				__SetValueUInt(6, "value__adc_system_awci", (uint)value);
			}
		}
		public Max9856.TypeAdcSystemBclock ADCSystemABCI
		{
			get
			{
				return (Max9856.TypeAdcSystemBclock)__GetValueUInt(6, "value__adc_system_abci");
			}
			set
			{
				__SetValueUInt(6, "value__adc_system_abci", (uint)value);
			}
		}
		public Max9856.TypeAdcSystemPinConfig ADCSystemAPIN
		{
			get
			{
				return (Max9856.TypeAdcSystemPinConfig)__GetValueUInt(6, "value__adc_system_apin");
			}
			set
			{
				__SetValueUInt(6, "value__adc_system_apin", (uint)value);
			}
		}
		public Max9856.TypeAdcSystemDelay ADCSystemADLY
		{
			get
			{
				return (Max9856.TypeAdcSystemDelay)__GetValueUInt(6, "value__adc_system_adly");
			}
			set
			{
				__SetValueUInt(6, "value__adc_system_adly", (uint)value);
			}
		}
		public Max9856.TypeAdcInterfaceMsbPll ADCInterfaceMSBAPLLEN
		{
			get
			{
				return (Max9856.TypeAdcInterfaceMsbPll)__GetValueUInt(7, "value__adc_interface_msb_apllen");
			}
			set
			{
				__SetValueUInt(7, "value__adc_interface_msb_apllen", (uint)value);
			}
		}
		/// <summary>
		/// The stored code counts down from 3: value = 3 - raw, so raw 0 reads 3.0 and raw 5 reads
		/// -2.0. The setter inverts this: -2.0 gives (uint)5.0 = 5. Fractions truncate toward zero,
		/// so setting 1.5 stores 1 and reads back 2.0. Keep the value at or below 3.0, since
		/// anything larger makes the double negative before the uint conversion.
		/// </summary>
		public double ADCLevelAGAIN
		{
			get
			{
				double raw = __GetValueUInt(8, "value__adc_level_again");
				return 3.0 - 1 * raw;
			}
			set
			{
				__SetValueUInt(8, "value__adc_level_again", (uint)(3.0 - value));
			}
		}
		/// <summary>
		/// Shares group 8 with ADCLevelAGAIN, so setting either one resends the other from the
		/// transmit buffer.
		/// </summary>
		public Max9856.TypeAdcLevelNoise ADCLevelANTH
		{
			get
			{
				return (Max9856.TypeAdcLevelNoise)__GetValueUInt(8, "value__adc_level_anth");
			}
			set
			{
				__SetValueUInt(8, "value__adc_level_anth", (uint)value);
			}
		}
		/// <summary>
		/// The raw code passes through without scaling; both high-pass fields share group 9.
		/// </summary>
		public byte HighpassFilterADCHP
		{
			get
			{
				return (byte)__GetValueUInt(9, "value__highpass_filter_adchp");
			}
			set
			{
				__SetValueUInt(9, "value__highpass_filter_adchp", value);
			}
		}
		public byte HighpassFilterDACHP
		{
			get
			{
				return (byte)__GetValueUInt(9, "value__highpass_filter_dachp");
			}
			set
			{
				__SetValueUInt(9, "value__highpass_filter_dachp", value);
			}
		}
		/// <summary>
		/// The three AGC timing fields share group 10, and the enum member names label the codes.
		/// </summary>
		public Max9856.TypeAgcControlReleaseTime AGCControlAGCRLS
		{
			get
			{
				return (Max9856.TypeAgcControlReleaseTime)__GetValueUInt(10, "value__agc_control_agcrls");
			}
			set
			{
				__SetValueUInt(10, "value__agc_control_agcrls", (uint)value);
			}
		}
		public Max9856.TypeAgcControlAttackTime AGCControlAGCATK
		{
			get
			{
				return (Max9856.TypeAgcControlAttackTime)__GetValueUInt(10, "value__agc_control_agcatk");
			}
			set
			{
				__SetValueUInt(10, "value__agc_control_agcatk", (uint)value);
			}
		}
		public Max9856.TypeAgcControlHoldTime AGCControlAGCHLD
		{
			get
			{
				return (Max9856.TypeAgcControlHoldTime)__GetValueUInt(10, "value__agc_control_agchld");
			}
			set
			{
				__SetValueUInt(10, "value__agc_control_agchld", (uint)value);
			}
		}
		/// <summary>
		/// Shares group 11 with AGCThresholdAGCSTH below.
		/// </summary>
		public Max9856.TypeAgcThresholdNoiseGate AGCThresholdAGCSRC
		{
			get
			{
				return (Max9856.TypeAgcThresholdNoiseGate)__GetValueUInt(11, "value__agc_threshold_agcsrc");
			}
			set
			{
				__SetValueUInt(11, "value__agc_threshold_agcsrc", (uint)value);
			}
		}
		/// <summary>
		/// value = -3 - raw, so raw 0 reads -3.0 and raw 12 reads -15.0. Setting -15.0 gives
		/// (uint)(-3.0 + 15.0) = 12. Fractions truncate toward zero: -4.5 gives 1.5, stores 1 and
		/// reads back -4.0. Keep the value at or below -3.0, since anything above it makes the
		/// expression negative before the uint conversion.
		/// </summary>
		public double AGCThresholdAGCSTH
		{
			get
			{
				double raw = __GetValueUInt(11, "value__agc_threshold_agcsth");
				return -3.0 - 1 * raw;
			}
			set
			{
				__SetValueUInt(11, "value__agc_threshold_agcsth", (uint)(-3.0 - value));
			}
		}
		/// <summary>
		/// Left-channel mixer inputs live in group 12 and the right-channel ones in group 13, so
		/// the two sides are sent independently; each input has its own two-code select enum.
		/// </summary>
		public Max9856.TypeAdcMixerAuxout ADCMixerLeftMIXINLAUXOUT
		{
			get
			{
				return (Max9856.TypeAdcMixerAuxout)__GetValueUInt(12, "value__adc_mixer_left_mixinlauxout");
			}
			set
			{
				__SetValueUInt(12, "value__adc_mixer_left_mixinlauxout", (uint)value);
			}
		}
		public Max9856.TypeAdcMixerLinein1 ADCMixerLeftMIXINLLINEIN1
		{
			get
			{
				return (Max9856.TypeAdcMixerLinein1)__GetValueUInt(12, "value__adc_mixer_left_mixinllinein1");
			}
			set
			{
				__SetValueUInt(12, "value__adc_mixer_left_mixinllinein1", (uint)value);
			}
		}
		public Max9856.TypeAdcMixerLinein2 ADCMixerLeftMIXINLLINEIN2
		{
			get
			{
				return (Max9856.TypeAdcMixerLinein2)__GetValueUInt(12, "value__adc_mixer_left_mixinllinein2");
			}
			set
			{
				__SetValueUInt(12, "value__adc_mixer_left_mixinllinein2", (uint)value);
			}
		}
		public Max9856.TypeAdcMixerMicl ADCMixerLeftMIXINLMICL
		{
			get
			{
				return (Max9856.TypeAdcMixerMicl)__GetValueUInt(12, "value__adc_mixer_left_mixinlmicl");
			}
			set
			{
				__SetValueUInt(12, "value__adc_mixer_left_mixinlmicl", (uint)value);
			}
		}
		public Max9856.TypeAdcMixerMicr ADCMixerLeftMIXINLMICR
		{
			get
			{
				return (Max9856.TypeAdcMixerMicr)__GetValueUInt(12, "value__adc_mixer_left_mixinlmicr");
			}
			set
			{
				__SetValueUInt(12, "value__adc_mixer_left_mixinlmicr", (uint)value);
			}
		}
		public Max9856.TypeAdcMixerAuxout ADCMixerRightMIXINRAUXOUT
		{
			get
			{
				return (Max9856.TypeAdcMixerAuxout)__GetValueUInt(13, "value__adc_mixer_right_mixinrauxout");
			}
			set
			{
				__SetValueUInt(13, "value__adc_mixer_right_mixinrauxout", (uint)value);
			}
		}
		public Max9856.TypeAdcMixerLinein1 ADCMixerRightMIXINRLINEIN1
		{
			get
			{
				return (Max9856.TypeAdcMixerLinein1)__GetValueUInt(13, "value__adc_mixer_right_mixinrlinein1");
			}
			set
			{
				__SetValueUInt(13, "value__adc_mixer_right_mixinrlinein1", (uint)value);
			}
		}
		public Max9856.TypeAdcMixerLinein2 ADCMixerRightMIXINRLINEIN2
		{
			get
			{
				return (Max9856.TypeAdcMixerLinein2)__GetValueUInt(13, "value__adc_mixer_right_mixinrlinein2");
			}
			set
			{
				__SetValueUInt(13, "value__adc_mixer_right_mixinrlinein2", (uint)value);
			}
		}
		public Max9856.TypeAdcMixerMicl ADCMixerRightMIXINRMICL
		{
			get
			{
				return (Max9856.TypeAdcMixerMicl)__GetValueUInt(13, "value__adc_mixer_right_mixinrmicl");
			}
			set
			{
				__SetValueUInt(13, "value__adc_mixer_right_mixinrmicl", (uint)value);
			}
		}
		public Max9856.TypeAdcMixerMicr ADCMixerRightMIXINRMICR
		{
			get
			{
				return (Max9856.TypeAdcMixerMicr)__GetValueUInt(13, "value__adc_mixer_right_mixinrmicr");
			}
			set
			{
				__SetValueUInt(13, "value__adc_mixer_right_mixinrmicr", (uint)value);
			}
		}
		/// <summary>
		/// Unlike the ADC mixers, both sides of the output mixer share group 14, so a left-side set
		/// also resends the right-side fields from the transmit buffer.
		/// </summary>
		public Max9856.TypeOutputMixerMicOutput OutputMixerMXOUTLMICL
		{
			get
			{
				return (Max9856.TypeOutputMixerMicOutput)__GetValueUInt(14, "value__output_mixer_mxoutlmicl");
			}
			set
			{
				__SetValueUInt(14, "value__output_mixer_mxoutlmicl", (uint)value);
			}
		}
		public Max9856.TypeOutputMixerLinein1 OutputMixerMXOUTLLINEIN1
		{
			get
			{
				return (Max9856.TypeOutputMixerLinein1)__GetValueUInt(14, "value__output_mixer_mxoutllinein1");
			}
			set
			{
				__SetValueUInt(14, "value__output_mixer_mxoutllinein1", (uint)value);
			}
		}
		public Max9856.TypeOutputMixerLinein2 OutputMixerMXOUTLLINEIN2
		{
			get
			{
				return (Max9856.TypeOutputMixerLinein2)__GetValueUInt(14, "value__output_mixer_mxoutllinein2");
			}
			set
			{
				__SetValueUInt(14, "value__output_mixer_mxoutllinein2", (uint)value);
			}
		}
		public Max9856.TypeOutputMixerDacOutput OutputMixerMXOUTLDAC
		{
			get
			{
				return (Max9856.TypeOutputMixerDacOutput)__GetValueUInt(14, "value__output_mixer_mxoutldac");
			}
			set
			{
				__SetValueUInt(14, "value__output_mixer_mxoutldac", (uint)value);
			}
		}
		public Max9856.TypeOutputMixerMicOutput OutputMixerMXOUTRMICR
		{
			get
			{
				return (Max9856.TypeOutputMixerMicOutput)__GetValueUInt(14, "value__output_mixer_mxoutrmicr");
			}
			set
			{
				__SetValueUInt(14, "value__output_mixer_mxoutrmicr", (uint)value);
			}
		}
		public Max9856.TypeOutputMixerLinein1 OutputMixerMXOUTRLINEIN1
		{
			get
			{
				return (Max9856.TypeOutputMixerLinein1)__GetValueUInt(14, "value__output_mixer_mxoutrlinein1");
			}
			set
			{
				__SetValueUInt(14, "value__output_mixer_mxoutrlinein1", (uint)value);
			}
		}
		public Max9856.TypeOutputMixerLinein2 OutputMixerMXOUTRLINEIN2
		{
			get
			{
				return (Max9856.TypeOutputMixerLinein2)__GetValueUInt(14, "value__output_mixer_mxoutrlinein2");
			}
			set
			{
				__SetValueUInt(14, "value__output_mixer_mxoutrlinein2", (uint)value);
			}
		}
		public Max9856.TypeOutputMixerDacOutput OutputMixerMXOUTRDAC
		{
			get
			{
				return (Max9856.TypeOutputMixerDacOutput)__GetValueUInt(14, "value__output_mixer_mxoutrdac");
			}
			set
			{
				__SetValueUInt(14, "value__output_mixer_mxoutrdac", (uint)value);
			}
		}
		/// <summary>
		/// The getter returns the raw code cast to the enum, so a code the enum does not name comes
		/// back unnamed instead of failing.
		/// </summary>
		public Max9856.TypeDigitalInputGain DigitalInputGain
		{
			get
			{
				return (Max9856.TypeDigitalInputGain)__GetValueUInt(15, "value__digital_input_gain");
			}
			set
			{
				__SetValueUInt(15, "value__digital_input_gain", (uint)value);
			}
		}
		/// <summary>
		/// Two units per code: value = 30 - 2 * raw, so raw 0 reads 30.0 and raw 3 reads 24.0. The
		/// setter computes (30 - value) / 2 before truncating: 24.0 gives 3, while 25.0 gives 2.5,
		/// stores 2 and reads back 26.0. Values above 30.0 go negative before the uint conversion.
		/// </summary>
		public double AUXINGainPGAAUX
		{
			get
			{
				double raw = __GetValueUInt(16, "value__auxin_gain_pgaaux");
				return 30.0 - 2 * raw;
			}
			set
			{
				__SetValueUInt(16, "value__auxin_gain_pgaaux", (uint)((30.0 - value) / 2));
			}
		}
		/// <summary>
		/// Same scaling as AUXINGainPGAAUX, in its own group 17.
		/// </summary>
		public double LINEIN1GainPGAL1
		{
			get
			{
				double raw = __GetValueUInt(17, "value__linein1_gain_pgal1");
				return 30.0 - 2 * raw;
			}
			set
			{
				__SetValueUInt(17, "value__linein1_gain_pgal1", (uint)((30.0 - value) / 2));
			}
		}
		/// <summary>
		/// Same scaling again, in group 18.
		/// </summary>
		public double LINEIN2GainPGAL2
		{
			get
			{
				double raw = __GetValueUInt(18, "value__linein2_gain_pgal2");
				return 30.0 - 2 * raw;
			}
			set
			{
				__SetValueUInt(18, "value__linein2_gain_pgal2", (uint)((30.0 - value) / 2));
			}
		}
		/// <summary>
		/// Preamp and PGA for the left mic share group 19; the right mic uses group 20 with the
		/// same two enums.
		/// </summary>
		public Max9856.TypeMicGainPreamp MICLGainPAENL
		{
			get
			{
				return (Max9856.TypeMicGainPreamp)__GetValueUInt(19, "value__micl_gain_paenl");
			}
			set
			{
				__SetValueUInt(19, "value__micl_gain_paenl", (uint)value);
			}
		}
		public Max9856.TypeMicGainPga MICLGainPGAML
		{
			get
			{
				return (Max9856.TypeMicGainPga)__GetValueUInt(19, "value__micl_gain_pgaml");
			}
			set
			{
				__SetValueUInt(19, "value__micl_gain_pgaml", (uint)value);
			}
		}
		public Max9856.TypeMicGainPreamp MICRGainPAENR
		{
			get
			{
				return (Max9856.TypeMicGainPreamp)__GetValueUInt(20, "value__micr_gain_paenr");
			}
			set
			{
				__SetValueUInt(20, "value__micr_gain_paenr", (uint)value);
			}
		}
		public Max9856.TypeMicGainPga MICRGainPGAMR
		{
			get
			{
				return (Max9856.TypeMicGainPga)__GetValueUInt(20, "value__micr_gain_pgamr");
			}
			set
			{
				__SetValueUInt(20, "value__micr_gain_pgamr", (uint)value);
			}
		}
		/// <summary>
		/// The three mic mode fields share group 21.
		/// </summary>
		public Max9856.TypeMicModeMute MICModeMMIC
		{
			get
			{
				return (Max9856.TypeMicModeMute)__GetValueUInt(21, "value__mic_mode_mmic");
			}
			set
			{
				__SetValueUInt(21, "value__mic_mode_mmic", (uint)value);
			}
		}
		public Max9856.TypeMicModeBias MICModeMBSEL
		{
			get
			{
				return (Max9856.TypeMicModeBias)__GetValueUInt(21, "value__mic_mode_mbsel");
			}
			set
			{
				__SetValueUInt(21, "value__mic_mode_mbsel", (uint)value);
			}
		}
		public Max9856.TypeMicModeLeftInput MICModeLMICDIF
		{
			get
			{
				return (Max9856.TypeMicModeLeftInput)__GetValueUInt(21, "value__mic_mode_lmicdif");
			}
			set
			{
				__SetValueUInt(21, "value__mic_mode_lmicdif", (uint)value);
			}
		}
		/// <summary>
		/// Group 22 holds this mute field and the left volume. The right volume is alone in group
		/// 23 as bound in __Init, so left and right volume changes go out as separate transfers.
		/// </summary>
		public byte HPLVolumeHPMUTE
		{
			get
			{
				return (byte)__GetValueUInt(22, "value__hpl_volume_hpmute");
			}
			set
			{
				__SetValueUInt(22, "value__hpl_volume_hpmute", value);
			}
		}
		public Max9856.TypeHpVolumeGain HPLVolumeHPVOLL
		{
			get
			{
				return (Max9856.TypeHpVolumeGain)__GetValueUInt(22, "value__hpl_volume_hpvoll");
			}
			set
			{
				__SetValueUInt(22, "value__hpl_volume_hpvoll", (uint)value);
			}
		}
		public Max9856.TypeHpVolumeGain HPRVolumeHPVOLR
		{
			get
			{
				return (Max9856.TypeHpVolumeGain)__GetValueUInt(23, "value__hpr_volume_hpvolr");
			}
			set
			{
				__SetValueUInt(23, "value__hpr_volume_hpvolr", (uint)value);
			}
		}
		/// <summary>
		/// The four output mode fields share group 24.
		/// </summary>
		public Max9856.TypeOutputModeSlewing OutputModeVSEN
		{
			get
			{
				return (Max9856.TypeOutputModeSlewing)__GetValueUInt(24, "value__output_mode_vsen");
			}
			set
			{
				__SetValueUInt(24, "value__output_mode_vsen", (uint)value);
			}
		}
		public Max9856.TypeOutputModeDcMeasure OutputModeAUXDC
		{
			get
			{
				return (Max9856.TypeOutputModeDcMeasure)__GetValueUInt(24, "value__output_mode_auxdc");
			}
			set
			{
				__SetValueUInt(24, "value__output_mode_auxdc", (uint)value);
			}
		}
		public Max9856.TypeOutputModeHeadphoneAmp OutputModeAUXMIX
		{
			get
			{
				return (Max9856.TypeOutputModeHeadphoneAmp)__GetValueUInt(24, "value__output_mode_auxmix");
			}
			set
			{
				__SetValueUInt(24, "value__output_mode_auxmix", (uint)value);
			}
		}
		public Max9856.TypeOutputModeHpMode OutputModeHPMODE
		{
			get
			{
				return (Max9856.TypeOutputModeHpMode)__GetValueUInt(24, "value__output_mode_hpmode");
			}
			set
			{
				__SetValueUInt(24, "value__output_mode_hpmode", (uint)value);
			}
		}
		/// <summary>
		/// The four headset sense enables share group 25.
		/// </summary>
		public Max9856.TypeHeadsetSystemJackDetect HeadsetSystemJDETEN
		{
			get
			{
				return (Max9856.TypeHeadsetSystemJackDetect)__GetValueUInt(25, "value__headset_system_jdeten");
			}
			set
			{
				__SetValueUInt(25, "value__headset_system_jdeten", (uint)value);
			}
		}
		public Max9856.TypeHeadsetSystemJackSense HeadsetSystemENJACKSNS
		{
			get
			{
				return (Max9856.TypeHeadsetSystemJackSense)__GetValueUInt(25, "value__headset_system_enjacksns");
			}
			set
			{
				__SetValueUInt(25, "value__headset_system_enjacksns", (uint)value);
			}
		}
		public Max9856.TypeHeadsetSystemHpr HeadsetSystemENHPR
		{
			get
			{
				return (Max9856.TypeHeadsetSystemHpr)__GetValueUInt(25, "value__headset_system_enhpr");
			}
			set
			{
				__SetValueUInt(25, "value__headset_system_enhpr", (uint)value);
			}
		}
		public Max9856.TypeHeadsetSystemHpl HeadsetSystemENHPL
		{
			get
			{
				return (Max9856.TypeHeadsetSystemHpl)__GetValueUInt(25, "value__headset_system_enhpl");
			}
			set
			{
				__SetValueUInt(25, "value__headset_system_enhpl", (uint)value);
			}
		}
		/// <summary>
		/// All seven power fields share group 26, the last slot. With AutoFlush off, Flush sends
		/// this group after every lower-numbered pending group, because it walks the indices in
		/// order.
		/// </summary>
		public Max9856.TypePowerSystemShutdown PowerSystemSHDN
		{
			get
			{
				return (Max9856.TypePowerSystemShutdown)__GetValueUInt(26, "value__power_system_shdn");
			}
			set
			{
				__SetValueUInt(26, "value__power_system_shdn", (uint)value);
			}
		}
		public Max9856.TypePowerSystemDigital PowerSystemDIGEN
		{
			get
			{
				return (Max9856.TypePowerSystemDigital)__GetValueUInt(26, "value__power_system_digen");
			}
			set
			{
				__SetValueUInt(26, "value__power_system_digen", (uint)value);
			}
		}
		public Max9856.TypePowerSystemLine PowerSystemLOUTEN
		{
			get
			{
				return (Max9856.TypePowerSystemLine)__GetValueUInt(26, "value__power_system_louten");
			}
			set
			{
				__SetValueUInt(26, "value__power_system_louten", (uint)value);
			}
		}
		public Max9856.TypePowerSystemDacLeft PowerSystemDALEN
		{
			get
			{
				return (Max9856.TypePowerSystemDacLeft)__GetValueUInt(26, "value__power_system_dalen");
			}
			set
			{
				__SetValueUInt(26, "value__power_system_dalen", (uint)value);
			}
		}
		public Max9856.TypePowerSystemDacRight PowerSystemDAREN
		{
			get
			{
				return (Max9856.TypePowerSystemDacRight)__GetValueUInt(26, "value__power_system_daren");
			}
			set
			{
				__SetValueUInt(26, "value__power_system_daren", (uint)value);
			}
		}
		public Max9856.TypePowerSystemAdcLeft PowerSystemADLEN
		{
			get
			{
				return (Max9856.TypePowerSystemAdcLeft)__GetValueUInt(26, "value__power_system_adlen");
			}
			set
			{
				__SetValueUInt(26, "value__power_system_adlen", (uint)value);
			}
		}
		public Max9856.TypePowerSystemAdcRight PowerSystemADREN
		{
			get
			{
				return (Max9856.TypePowerSystemAdcRight)__GetValueUInt(26, "value__power_system_adren");
			}
			set
			{
				__SetValueUInt(26, "value__power_system_adren", (uint)value);
			}
		}
		/// <summary>
		/// Each nested enum below gives a field's raw codes. All are byte-backed, and the setters
		/// cast them to uint.
		/// </summary>
		public enum TypeAdcInterfaceMsbPll : byte
		{
			ADCPLLDisabled = 0,
			ADCPLLEnabled = 1
		}
		/// <summary>
		/// Codes 1 to 5 have no member. Reading such a code still returns it, cast to this type.
		/// </summary>
		public enum TypeAdcLevelNoise : byte
		{
			Disabled = 0,
			Value_M_64 = 6,
			Value_M_60 = 7,
			Value_M_56 = 8,
			Value_M_52 = 9,
			Value_M_48 = 10,
			Value_M_44 = 11,
			Value_M_40 = 12,
			Value_M_36 = 13,
			Value_M_32 = 14,
			Value_M_28 = 15
		}
		public enum TypeAdcMixerAuxout : byte
		{
			AUXOUTNotSelected = 0,
			AUXOUTSelected = 1
		}
		public enum TypeAdcMixerLinein1 : byte
		{
			LINEIN1NotSelected = 0,
			LINEIN1Selected = 1
		}
		public enum TypeAdcMixerLinein2 : byte
		{
			LINEIN2NotSelected = 0,
			LINEIN2Selected = 1
		}
		public enum TypeAdcMixerMicl : byte
		{
			MICLNotSelected = 0,
			MICLSelected = 1
		}
		public enum TypeAdcMixerMicr : byte
		{
			MICRNotSelected = 0,
			MICRSelected = 1
		}
		public enum TypeAdcSystemBclock : byte
		{
			ADCBCLKInvertDisable = 0,
			ADCBCLKInvertEnable = 1
		}
		public enum TypeAdcSystemDelay : byte
		{
			ADCDataDelayAudioMSBValidAtFirstBLCKEdge = 0,
			ADCDataDelayAudioMSBValidAtSecondBLCKEdge = 1
		}
		public enum TypeAdcSystemPinConfig : byte
		{
			GeneralPurposeInput = 0,
			WordClockForADC = 1,
			GeneralPurposeOutputLow = 2,
			GeneralPurposeOutputHigh = 3
		}
		public enum TypeAdcSystemWordClock : byte
		{
			ADCWordClockInvertDisabled = 0,
			ADCWordClockInvertEnabled = 1
		}
		public enum TypeAgcControlAttackTime : byte
		{
			Value_3 = 0,
			Value_12 = 1,
			Value_50 = 2,
			Value_200 = 3
		}
		public enum TypeAgcControlHoldTime : byte
		{
			AGCDisabled = 0,
			Value_50Ms = 1,
			Value_100Ms = 2,
			Value_400Ms = 3
		}
		public enum TypeAgcControlReleaseTime : byte
		{
			Value_78Ms = 0,
			Value_156Ms = 1,
			Value_312Ms = 2,
			Value_625Ms = 3,
			Value_125S = 4,
			Value_25S = 5,
			Value_5S = 6,
			Value_10S = 7
		}
		public enum TypeAgcThresholdNoiseGate : byte
		{
			LeftChannelADCOutput = 0,
			LeftRightChannelADCOutput = 1
		}
		public enum TypeClockControlMode : byte
		{
			SlaveModeBCLKLRCLKDAndLRCLKAAreInputs = 0,
			MasterModeBCLKLRCLKDAndLRCLKAAreOutputs = 1
		}
		public enum TypeClockControlPrescaler : byte
		{
			DisableClockInputMCLK = 0,
			Value_10MHzMCLK16MHzPCLKMCLK1 = 1,
			Value_16MHzMCLK20MHzPCLKMCLK1 = 2,
			Value_20MHzMCLK32MHzPCLKMCLK2 = 3,
			Value_32MHzMCLK40MHzPCLKMCLK2 = 4,
			Value_40MHzMCLK60MHzPCLKMCLK4 = 5
		}
		/// <summary>
		/// Code 1 has no member here.
		/// </summary>
		public enum TypeClockControlSelect : byte
		{
			BCLKSelectOff = 0,
			BCLK48XLRCLKD = 2,
			BCLK48XLRCLKA = 3,
			BCLKPCLK2 = 4,
			BCLKPCLK4 = 5,
			BCLKPCLK8 = 6,
			BCLKPCLK16 = 7
		}
		public enum TypeDacInterfaceMsbPll : byte
		{
			DACPLLDisabled = 0,
			DACPLLEnabled = 1
		}
		public enum TypeDacSystemBclock : byte
		{
			DACBCLKInvertDisabled = 0,
			DACBLCKInvertEnabled = 1
		}
		public enum TypeDacSystemDelay : byte
		{
			DACDataDelayAudioMSBLatchedAtFirstBLCKEdge = 0,
			DACDataDelayAudioMSBLatchedAtSecondBLCKEdge = 1
		}
		/// <summary>
		/// Code 1 has no member here.
		/// </summary>
		public enum TypeDacSystemModRate : byte
		{
			DACModulatorRateLowPowerMode = 0,
			DACModulatorRateHighPerformanceMode = 2,
			DACModulatorRateDACClockDisable = 3
		}
		public enum TypeDacSystemPcm : byte
		{
			LRCLKDAndLRCLKASignalsHave50DutyCycle = 0,
			LRCLKDAndLRCLKAIndicateStartOfFrame = 1
		}
		public enum TypeDacSystemSampleRate : byte
		{
			LRCLKD50KHz8XFIRInterpolationFilterUsed = 0,
			LRCLKD50KHz4XFIRInterpolationFilterUsed = 1
		}
		public enum TypeDacSystemWordClock : byte
		{
			DACWordClockInvertDisabled = 0,
			DACWordClockInvertEnabled = 1
		}
		public enum TypeDacSystemWordSize : byte
		{
			DACAndADCWordSize16Bits = 0,
			DACAndADCWordSize18Bits = 1
		}
		/// <summary>
		/// Member values are raw codes and are not evenly spaced, so choose a member rather than
		/// computing a code from a step.
		/// </summary>
		public enum TypeDigitalInputGain : byte
		{
			Value_0 = 0,
			Value_M_0_5 = 7,
			Value_M_1 = 14,
			Value_M_1_5 = 21,
			Value_M_2 = 28,
			Value_M_2_5 = 34,
			Value_M_3 = 41,
			Value_M_3_5 = 47,
			Value_M_4 = 53,
			Value_M_4_5 = 58,
			Value_M_5 = 64,
			Value_M_5_5 = 69,
			Value_M_6 = 74,
			Value_M_6_5 = 80,
			Value_M_7 = 85,
			Value_M_7_5 = 89,
			Value_M_8 = 94,
			Value_M_8_5 = 99,
			Value_M_9 = 103,
			Value_M_9_5 = 107,
			Value_M_10 = 112,
			Value_M_10_5 = 116,
			Value_M_11 = 120,
			Value_M_11_5 = 124,
			Value_M_12 = 127,
			Value_M_12_5 = 131,
			Value_M_13 = 134,
			Value_M_13_5 = 138,
			Value_M_14 = 141,
			Value_M_14_5 = 144,
			Value_M_15 = 147,
			Value_M_15_5 = 150,
			Value_M_16 = 153,
			Value_M_16_5 = 156,
			Value_M_17 = 159,
			Value_M_17_5 = 162,
			Value_M_18 = 165,
			Value_M_18_5 = 167,
			Value_M_19 = 170,
			Value_M_19_5 = 172,
			Value_M_20 = 174,
			Value_M_21 = 179,
			Value_M_22 = 183,
			Value_M_23 = 187,
			Value_M_24 = 191,
			Value_M_25 = 194,
			Value_M_26 = 198,
			Value_M_27 = 201,
			Value_M_28 = 204,
			Value_M_29 = 207,
			Value_M_30 = 210,
			Value_M_31 = 212,
			Value_M_32 = 214,
			Value_M_33 = 217,
			Value_M_34 = 219,
			Value_M_35 = 221,
			Value_M_36 = 223,
			Value_M_37 = 225,
			Value_M_38 = 226,
			Value_M_39 = 228,
			Value_M_40 = 229
		}
		public enum TypeHeadsetSystemHpl : byte
		{
			HPLPinImpedanceSenseDisabled = 0,
			HPLPinImpedanceSenseEnabled = 1
		}
		public enum TypeHeadsetSystemHpr : byte
		{
			HPRPinImpedanceSenseDisabled = 0,
			HPRPinImpedanceSenseEnabled = 1
		}
		public enum TypeHeadsetSystemJackDetect : byte
		{
			JackDetectionDisabled = 0,
			JackDetectionEnabled = 1
		}
		public enum TypeHeadsetSystemJackSense : byte
		{
			JACKSNSPinImpedanceSenseDisabled = 0,
			JACKSNSPinImpedanceSenseEnabled = 1
		}
		/// <summary>
		/// Some labels repeat, so the later ones carry a __1 suffix to stay distinct. Codes run
		/// from 0 to 40 without gaps.
		/// </summary>
		public enum TypeHpVolumeGain : byte
		{
			Value_55DB = 0,
			Value_50DB = 1,
			Value_45DB = 2,
			Value_40DB = 3,
			Value_35DB = 4,
			Value_30DB = 5,
			Value_25DB = 6,
			Value_20DB = 7,
			Value_10DB = 8,
			Value_0DB = 9,
			Value_1DB = 10,
			Value_2DB = 11,
			Value_4DB = 12,
			Value_6DB = 13,
			Value_8DB = 14,
			Value_10DB__1 = 15,
			Value_12DB = 16,
			Value_14DB = 17,
			Value_16DB = 18,
			Value_18DB = 19,
			Value_20DB__1 = 20,
			Value_22DB = 21,
			Value_24DB = 22,
			Value_26DB = 23,
			Value_28DB = 24,
			Value_30DB__1 = 25,
			Value_32DB = 26,
			Value_34DB = 27,
			Value_36DB = 28,
			Value_38DB = 29,
			Value_40DB__1 = 30,
			Value_42DB = 31,
			Value_46DB = 32,
			Value_50DB__1 = 33,
			Value_54DB = 34,
			Value_58DB = 35,
			Value_62DB = 36,
			Value_66DB = 37,
			Value_70DB = 38,
			Value_74DB = 39,
			Mute = 40
		}
		public enum TypeInterruptEnableClipDetect : byte
		{
			ClipDetectInterruptDisabled = 0,
			ClipDetectInterruptEnabled = 1
		}
		public enum TypeInterruptEnableGpi : byte
		{
			GeneralPurposeInputInterruptDisabled = 0,
			GeneralPurposeInputInterruptEnabled = 1
		}
		public enum TypeInterruptEnableHeadphoneLeft : byte
		{
			HeadphoneLeftInterruptDisabled = 0,
			HeadphoneLeftInterruptEnabled = 1
		}
		public enum TypeInterruptEnableHeadphoneRight : byte
		{
			HeadphoneRightInterruptDisabled = 0,
			HeadphoneRightInterruptEnabled = 1
		}
		public enum TypeInterruptEnableHeadset : byte
		{
			HeadsetConfigurationChangeInterruptDisabled = 0,
			HeadsetConfigurationChangeInterruptEnabled = 1
		}
		public enum TypeInterruptEnablePllUnlock : byte
		{
			PLLUnlockInterruptDisabled = 0,
			PLLUnlockInterruptEnabled = 1
		}
		public enum TypeInterruptEnableSlewLevel : byte
		{
			SlewLevelInterruptDisabled = 0,
			SlewLevelInterruptEnabled = 1
		}
		/// <summary>
		/// Codes rise as the label numbers fall: code 0 is Value_20 and code 20 is Value_0.
		/// </summary>
		public enum TypeMicGainPga : byte
		{
			Value_20 = 0,
			Value_19 = 1,
			Value_18 = 2,
			Value_17 = 3,
			Value_16 = 4,
			Value_15 = 5,
			Value_14 = 6,
			Value_13 = 7,
			Value_12 = 8,
			Value_11 = 9,
			Value_10 = 10,
			Value_9 = 11,
			Value_8 = 12,
			Value_7 = 13,
			Value_6 = 14,
			Value_5 = 15,
			Value_4 = 16,
			Value_3 = 17,
			Value_2 = 18,
			Value_1 = 19,
			Value_0 = 20
		}
		/// <summary>
		/// Code 0 is named MicrophoneDisabled rather than a gain.
		/// </summary>
		public enum TypeMicGainPreamp : byte
		{
			MicrophoneDisabled = 0,
			Value_0DB = 1,
			Value_20DB = 2,
			Value_30DB = 3
		}
		public enum TypeMicModeBias : byte
		{
			MICBIAS15V = 0,
			MICBIAS24V = 1
		}
		public enum TypeMicModeLeftInput : byte
		{
			MICLMICGNDPseudoDifferentialInput = 0,
			INLPINLNDifferentialInput = 1
		}
		public enum TypeMicModeMute : byte
		{
			MicrophoneMuteDisable = 0,
			MicrophoneMuteEnable = 1
		}
		public enum TypeOutputMixerDacOutput : byte
		{
			DACOutputNotSelected = 0,
			DACOutputSelected = 1
		}
		public enum TypeOutputMixerLinein1 : byte
		{
			LINEIN1NotSelected = 0,
			LINEIN1Selected = 1
		}
		public enum TypeOutputMixerLinein2 : byte
		{
			LINEIN2NotSelected = 0,
			LINEIN2Selected = 1
		}
		public enum TypeOutputMixerMicOutput : byte
		{
			MICLPGAOutputNotSelected = 0,
			MICLPGAOutputSelected = 1
		}
		public enum TypeOutputModeDcMeasure : byte
		{
			AUXINConnectedToInputPGAForAudioSignals = 0,
			AUXINConnectedToADCInputForDCMeasurement = 1
		}
		public enum TypeOutputModeHeadphoneAmp : byte
		{
			AUXINNotConnectedToHeadphoneAmplifiers = 0,
			AUXINOutputMixerBypassingIntoHeadphoneAmplifiers = 1
		}
		public enum TypeOutputModeHpMode : byte
		{
			HeadphoneOutputModeShutdown = 0,
			HeadphoneOutputModeStandardMono = 1,
			HeadphoneOutputModeDualMono = 2,
			HeadphoneOutputModeStereoMode = 3
		}
		public enum TypeOutputModeSlewing : byte
		{
			VolumeSlewingDisabled = 0,
			VolumeSlewingEnabled = 1
		}
		public enum TypePowerSystemAdcLeft : byte
		{
			LeftADCDisabled = 0,
			LeftADCEnabled = 1
		}
		public enum TypePowerSystemAdcRight : byte
		{
			RightADCDisabled = 0,
			RightADCEnabled = 1
		}
		public enum TypePowerSystemDacLeft : byte
		{
			LeftDACDisabled = 0,
			LeftDACEnabled = 1
		}
		public enum TypePowerSystemDacRight : byte
		{
			RightDACDisabled = 0,
			RightDACEnabled = 1
		}
		public enum TypePowerSystemDigital : byte
		{
			DigitalCoreDisabled = 0,
			DigitalCoreEnabled = 1
		}
		public enum TypePowerSystemLine : byte
		{
			LineOutputDisabled = 0,
			LineOutputEnabled = 1
		}
		/// <summary>
		/// Code 0 is named ShutdownEnabled, the reverse of the other power enums, where 0 is the
		/// disabled state.
		/// </summary>
		public enum TypePowerSystemShutdown : byte
		{
			ShutdownEnabled = 0,
			ShutdownDisabled = 1
		}
		public enum TypeStatus0ClipDetect : byte
		{
			SignalNotClippedInADC = 0,
			SignalClippedInADC = 1
		}
		public enum TypeStatus0Gpi : byte
		{
			LRCLKANotConfiguredAsGeneralPurposeInput = 0,
			LRCLKAConfiguredAsGeneralPurposeInput = 1
		}
		public enum TypeStatus0HeadphoneLeft : byte
		{
			LeftHeadphoneOutputAmplifierNotExceededRatedCurrent = 0,
			LeftHeadphoneOutputAmplifierExceededRatedCurrent = 1
		}
		public enum TypeStatus0HeadphoneRight : byte
		{
			RightHeadphoneOutputAmplifierNotExceededRatedCurrent = 0,
			RightHeadphoneOutputAmplifierExceededRatedCurrent = 1
		}
		public enum TypeStatus0Headset : byte
		{
			HeadsetConfigurationNoChangeInJKMICLSNSOrJKSNS = 0,
			HeadsetConfigurationJKMICLSNSOrJKSNSChanged = 1
		}
		public enum TypeStatus0MicroJack : byte
		{
			JACKSNSNotPulledUpToMICBIASVoltage = 0,
			JACKSNSPulledUpToMICBIASVoltage = 1
		}
		public enum TypeStatus0PllUnlock : byte
		{
			DigitalAudioPLLForDACOrADCLocked = 0,
			DigitalAudioPLLForDACOrADCUnlocked = 1
		}
		public enum TypeStatus0SlewLevel : byte
		{
			SlewingHasNotCompleted = 0,
			SlewingHasCompleted = 1
		}
		public enum TypeStatus1HeadphoneSense : byte
		{
			HeadphoneJackInsertionOrRemovalNotOccurred = 0,
			HeadphoneJackInsertionOrRemovalOccurred = 1
		}
		public enum TypeStatus1JackSense : byte
		{
			JackInsertionOrRemovalNotOccurred = 0,
			JackInsertionOrRemovalOccurred = 1
		}
		/// <summary>
		/// Used by three status fields; code 3 is named IdleState.
		/// </summary>
		public enum TypeStatus1LoadImpedance : byte
		{
			Value_200OhmLoadOpen = 0,
			Value_50OhmLoad200Ohm = 1,
			Value_0OhmLoad50Ohm = 2,
			IdleState = 3
		}
		/// <summary>
		/// Binds slot idx to the group looked up by the id string; each string passed is one of the
		/// field ids the properties use for that slot. The transmit message always gets its own
		/// instance. With process_call true the receive slot reuses that same object, so reads and
		/// writes share one buffer; false gives a separate receive message. Every call in __Init
		/// passes false.
		/// </summary>
		private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int group_idx = value_groups.FindIndexById(id);
			// -1 means the loaded description file has no such group. Throwing here stops
			// construction instead of leaving a null slot that would fail on first access.
			if( group_idx == -1 )
			{
				throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
			}
			m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);
			if( !process_call )
			{
				m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_idx]);
			}
			else
			{
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}
		/// <summary>
		/// Fetches the groups for this address, sizes all three arrays to 27, binds each slot, then
		/// fills every transmit buffer. The literal indices here must match the ones in the
		/// properties, and adding a group means raising all three sizes together.
		/// </summary>
		private void __Init()
		{
			brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

			m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[27];
			m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[27];
			m_tx_flush_needed = new bool[27];
			__InitMsgs(value_groups, 0, "value__status_0_cld", false);
			__InitMsgs(value_groups, 1, "value__status_1_lsns", false);
			__InitMsgs(value_groups, 2, "value__interrupt_enable_icld", false);
			__InitMsgs(value_groups, 3, "value__clock_control_psclk", false);
			__InitMsgs(value_groups, 4, "value__dac_system_dwci", false);
			__InitMsgs(value_groups, 5, "value__dac_interface_msb_dpllen", false);
			__InitMsgs(value_groups, 6, "value__adc_system_awci", false);
			__InitMsgs(value_groups, 7, "value__adc_interface_msb_apllen", false);
			__InitMsgs(value_groups, 8, "value__adc_level_again", false);
			__InitMsgs(value_groups, 9, "value__highpass_filter_adchp", false);
			__InitMsgs(value_groups, 10, "value__agc_control_agcrls", false);
			__InitMsgs(value_groups, 11, "value__agc_threshold_agcsrc", false);
			__InitMsgs(value_groups, 12, "value__adc_mixer_left_mixinlauxout", false);
			__InitMsgs(value_groups, 13, "value__adc_mixer_right_mixinrauxout", false);

			__InitMsgs(value_groups, 14, "value__output_mixer_mxoutlmicl", false);

			__InitMsgs(value_groups, 15, "value__digital_input_gain", false);
			__InitMsgs(value_groups, 16, "value__auxin_gain_pgaaux", false);
			__InitMsgs(value_groups, 17, "value__linein1_gain_pgal1", false);
			__InitMsgs(value_groups, 18, "value__linein2_gain_pgal2", false);
			__InitMsgs(value_groups, 19, "value__micl_gain_paenl", false);
			__InitMsgs(value_groups, 20, "value__micr_gain_paenr", false);
			__InitMsgs(value_groups, 21, "value__mic_mode_mmic", false);
			__InitMsgs(value_groups, 22, "value__hpl_volume_hpmute", false);
			__InitMsgs(value_groups, 23, "value__hpr_volume_hpvolr", false);
			__InitMsgs(value_groups, 24, "value__output_mode_vsen", false);
			__InitMsgs(value_groups, 25, "value__headset_system_jdeten", false);
			__InitMsgs(value_groups, 26, "value__power_system_shdn", false);

			// Runs after all 27 slots are bound, since a null slot would throw here. It only
			// prepares buffers and sends nothing, so the device keeps its current state until the
			// first set.
			foreach( brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx )
			{
				msg.SetDefaultData();
			}
		}
		/// <summary>
		/// With auto flush on, the group is sent now. Otherwise it is only marked, and its transmit
		/// buffer keeps collecting sets until Flush.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if( m_tx_auto_flush )
			{
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				m_tx_flush_needed[idx] = true;
			}
		}
		/// <summary>
		/// Always transfers before taking the field, so the result reflects the device at this
		/// moment. Buffered sets not yet flushed are not included, because reads use the receive
		/// message, not the transmit buffer.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}
		/// <summary>
		/// Updates the buffer first, so the immediate transfer or a later Flush carries this value
		/// together with the group's other buffered fields.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}
		/// <summary>
		/// Sends each marked group once, lowest index first, whatever order the sets happened in. A
		/// flag is cleared only after its transfer returns. If a transfer throws, that group and
		/// any later marked groups stay marked for the next Flush, while earlier ones are already
		/// cleared. With nothing marked it sends nothing.
		/// </summary>
		public void Flush()
		{
			for( int i = 0; i < m_tx_flush_needed.Length; ++i )
			{
				if( m_tx_flush_needed[i] )
				{
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					m_tx_flush_needed[i] = false;
				}
			}
		}

		/// <summary>
		/// Turning it on flushes everything pending, so no buffered set is left behind; turning it
		/// off only stops immediate sends. Setting true while already true calls Flush, which finds
		/// no flags, since none are set in that mode.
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
				if( m_tx_auto_flush )
				{
					Flush();
				}
			}
		}
	}
}
