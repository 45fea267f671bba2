/*
 * Drives one device at address m_i2c_addr through m_dorlenex_master. For each value group it keeps
 * a transmit message and a receive message at the same index of m_msgs_tx and m_msgs_rx. __Init
 * must run before any getter or setter, since it creates both arrays and the m_tx_flush_needed
 * flags, each of length 122. Setters write a field into the transmit message, then send it at once
 * or, with AutoFlush off, flag it for Flush to send later. Getters transfer the receive message
 * first and then read the field from it. The byte-backed enums name the values of individual
 * fields.
 */
using brabevex.I2cApi.DotNet;


namespace brabevex.Dorlenex.OBSARIASemiconductors
{
	///
	/// <summary>Representation for the OBSARIA Semiconductors SAA7118</summary>
	///
	public partial class Saa7118
	{
		/// <summary>
		/// Builds the message tables. It fetches the value groups for this address and creates one
		/// transmit slot, one receive slot and one flush flag per group index. It fills each slot
		/// through __InitMsgs, then loads default data into every transmit message. The default
		/// loop sets no flush flag, so Flush does not send those defaults unless a setter later
		/// flags that group.
		/// </summary>
		private void
		__Init()
		{
			DorlenexMaster.ValueGroups    groups;
			int                      n_tx;


			// Fetched once and passed to every __InitMsgs call, so all 122 slots are built from
			// the same group set for this address.
			groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			// 122 is the count of __InitMsgs calls below, indices 0 to 121. Adding a group means
			// raising this number and adding a call with the next index; otherwise that index
			// falls outside all three arrays.
			n_tx   = 122;
			
			// The three arrays share one index space: index i in m_msgs_tx, m_msgs_rx and
			// m_tx_flush_needed belongs to the same value group, and every accessor relies on that
			// pairing through its idx argument.
			m_msgs_tx = new DorlenexMasterMessageTx[n_tx];
			m_msgs_rx = new DorlenexMasterMessage[n_tx];
			// A new bool array starts all false, so no group is pending until a setter runs with
			// AutoFlush off.
			m_tx_flush_needed = new bool[n_tx];
			
			// Each call fills slot i for the named group. The accessors reach a group only by this
			// index, so index and name must stay matched, and no index may repeat or be skipped.
			__InitMsgs     (groups, 0, "value__cv0", false);
			__InitMsgs     (groups, 1, "value__increment_delay", false);
			__InitMsgs     (groups, 2, "value__mode_selection", false);
			__InitMsgs     (groups, 3, "value__gain_control_fix", false);
			__InitMsgs     (groups, 4, "value__horizontal_sync_start__delay_time__step_size_8_llc_", false);
			__InitMsgs     (groups, 5, "value__horizontal_sync_stop__delay_time__step_size_8_llc_", false);
			__InitMsgs     (groups, 6, "value__vertical_noise_reduction", false);
			__InitMsgs     (groups, 7, "value__sharpness_control", false);
			__InitMsgs     (groups, 8, "value__luminance_brightness_control__decoder_part", false);
			__InitMsgs     (groups, 9, "value__luminance_contrast_control__decoder_part__neg_inverse_", false);
			// The line control entries lcr2 to lcr24 for field 1 take the consecutive indices 36
			// to 58.
			__InitMsgs     (groups, 10, "value__chrominance_saturation_control", false);
			__InitMsgs     (groups, 11, "value__chrominance_hue_control", false);
			__InitMsgs     (groups, 12, "value__adaptive_chrominance_comb_filter", false);
			__InitMsgs     (groups, 13, "value__chrominance_gain_value", false);
			__InitMsgs     (groups, 14, "value__combined_luminance_chrominance_bandwidth_adjustment", false);
			__InitMsgs     (groups, 15, "value__luminance_delay_compensation", false);
			__InitMsgs     (groups, 16, "value__rt_signal_control__rts0_output", false);
			__InitMsgs     (groups, 17, "value__xpd7_to_xpd0", false);
			__InitMsgs     (groups, 18, "value__vgate_start", false);
			__InitMsgs     (groups, 19, "value__raw_data_gain_control", false);
			__InitMsgs     (groups, 20, "value__raw_data_offset_control", false);
			__InitMsgs     (groups, 21, "value__detected_colour_standard", false);
			__InitMsgs     (groups, 22, "value__ready_for_capture", false);
			__InitMsgs     (groups, 23, "value__component_input_delay_adjustment_relative_to_decoded_cvbs_signal", false);
			__InitMsgs     (groups, 24, "value__luminance_brightness_control_component_part", false);
			__InitMsgs     (groups, 25, "value__luminance_contrast_control_component_part", false);
			__InitMsgs     (groups, 26, "value__chrominance_saturation_control_component_part", false);
			__InitMsgs     (groups, 27, "value__interrupt_enable__error_output_formatter_", false);
			__InitMsgs     (groups, 28, "value__interrupt_enable__colour_standard_changed_0_", false);
			__InitMsgs     (groups, 29, "value__interrupt_enable__ready_for_capture_not_ready_", false);
			__InitMsgs     (groups, 30, "value__audio_master_clock_cycles_per_field", false);
			__InitMsgs     (groups, 31, "value__audio_master_clock_nominal_increment", false);
			__InitMsgs     (groups, 32, "value__clock_ratio_audio_master_clock_to_serial_bit_clock", false);
			__InitMsgs     (groups, 33, "value__clock_ratio_serial_bit_clock_to_channel_select_clock", false);
			__InitMsgs     (groups, 34, "value__asclk_phase", false);
			__InitMsgs     (groups, 35, "value__amplitude_searching", false);
			__InitMsgs     (groups, 36, "value__lcr2__field_1", false);
			__InitMsgs     (groups, 37, "value__lcr3__field_1", false);
			__InitMsgs     (groups, 38, "value__lcr4__field_1", false);
			__InitMsgs     (groups, 39, "value__lcr5__field_1", false);
			__InitMsgs     (groups, 40, "value__lcr6__field_1", false);
			__InitMsgs     (groups, 41, "value__lcr7__field_1", false);
			__InitMsgs     (groups, 42, "value__lcr8__field_1", false);
			__InitMsgs     (groups, 43, "value__lcr9__field_1", false);
			__InitMsgs     (groups, 44, "value__lcr10__field_1", false);
			__InitMsgs     (groups, 45, "value__lcr11__field_1", false);
			// Indices 72 to 96 and 97 to 121 list the same 25 settings for regset_a and regset_b
			// in the same order. A regset_b index therefore equals the matching regset_a index
			// plus 25; for example, gain sits at 87 and 112.
			__InitMsgs     (groups, 46, "value__lcr12__field_1", false);
			__InitMsgs     (groups, 47, "value__lcr13__field_1", false);
			__InitMsgs     (groups, 48, "value__lcr14__field_1", false);
			__InitMsgs     (groups, 49, "value__lcr15__field_1", false);
			__InitMsgs     (groups, 50, "value__lcr16__field_1", false);
			__InitMsgs     (groups, 51, "value__lcr17__field_1", false);
			__InitMsgs     (groups, 52, "value__lcr18__field_1", false);
			__InitMsgs     (groups, 53, "value__lcr19__field_1", false);
			__InitMsgs     (groups, 54, "value__lcr20__field_1", false);
			__InitMsgs     (groups, 55, "value__lcr21__field_1", false);
			__InitMsgs     (groups, 56, "value__lcr22__field_1", false);
			__InitMsgs     (groups, 57, "value__lcr23__field_1", false);
			__InitMsgs     (groups, 58, "value__lcr24__field_1", false);
			__InitMsgs     (groups, 59, "value__programmable_framing_code", false);
			__InitMsgs     (groups, 60, "value__horizontal_offset", false);
			__InitMsgs     (groups, 61, "value__special_cases_of_did_programming", false);
			__InitMsgs     (groups, 62, "value__sdid_codes", false);
			__InitMsgs     (groups, 63, "value__closed_caption_valid", false);
			__InitMsgs     (groups, 64, "value__field_id_as_seen_by_the_vbi_slicer", false);
			__InitMsgs     (groups, 65, "value__global_control_1__back_end_clock", false);
			__InitMsgs     (groups, 66, "value__x_port_output", false);
			__InitMsgs     (groups, 67, "value__idh", false);
			__InitMsgs     (groups, 68, "value__video_data_limited_to_range__idq", false);
			__InitMsgs     (groups, 69, "value__i_port_i_o_enable__i_port_i_o_enable", false);
			__InitMsgs     (groups, 70, "value__decoder_and_vbi_slicer", false);
			__InitMsgs     (groups, 71, "value__fidsco_status_of_the_field_sequence_id_at_the_scalers_output", false);
			__InitMsgs     (groups, 72, "value__regset_a__event_handler_triggers", false);
			__InitMsgs     (groups, 73, "value__regset_a__sampling_scheme", false);
			__InitMsgs     (groups, 74, "value__regset_a__xclk", false);
			__InitMsgs     (groups, 75, "value__regset_a__format", false);
			__InitMsgs     (groups, 76, "value__regset_a__horizontal_input_window_start", false);
			__InitMsgs     (groups, 77, "value__regset_a__horizontal_input_window_length", false);
			__InitMsgs     (groups, 78, "value__regset_a__vertical_input_window_start", false);
			__InitMsgs     (groups, 79, "value__regset_a__vertical_input_window_length", false);
			__InitMsgs     (groups, 80, "value__regset_a_horizontal_output_window_length", false);
			__InitMsgs     (groups, 81, "value__regset_a_vertical_output_window_length", false);
			__InitMsgs     (groups, 82, "value__regset_a__horizontal_prescaling", false);
			__InitMsgs     (groups, 83, "value__regset_a__accumulation_length", false);
			__InitMsgs     (groups, 84, "value__regset_a__prescaler_output_is_renormalized_by_gain_factor", false);
			__InitMsgs     (groups, 85, "value__regset_a__luminance_brightness_control", false);
			__InitMsgs     (groups, 86, "value__regset_a__luminance_contrast_control", false);
			__InitMsgs     (groups, 87, "value__regset_a__gain", false);
			__InitMsgs     (groups, 88, "value__regset_a__horizontal_luminance_scaling_increment_scale_1024__data_", false);
			__InitMsgs     (groups, 89, "value__regset_a__horizontal_luminance_phase_offset", false);
			__InitMsgs     (groups, 90, "value__regset_a__horizontal_chrominance_scaling_increment", false);
			__InitMsgs     (groups, 91, "value__regset_a__horizontal_chrominance_phase_offset", false);
			__InitMsgs     (groups, 92, "value__regset_a__vertical_luminance_scaling_increment_scale_1024__data_", false);
			__InitMsgs     (groups, 93, "value__regset_a__vertical_chrominance_scaling_increment", false);
			__InitMsgs     (groups, 94, "value__regset_a__ymode", false);
			__InitMsgs     (groups, 95, "value__regset_a__vertical_chrominance_phase_offset__data__32", false);
			__InitMsgs     (groups, 96, "value__regset_a__vertical_luminance_phase_offset__data__32", false);
			__InitMsgs     (groups, 97, "value__regset_b__event_handler_triggers", false);
			__InitMsgs     (groups, 98, "value__regset_b__sampling_scheme", false);
			__InitMsgs     (groups, 99, "value__regset_b__xclk", false);
			__InitMsgs     (groups, 100, "value__regset_b__format", false);
			__InitMsgs     (groups, 101, "value__regset_b__horizontal_input_window_start", false);
			__InitMsgs     (groups, 102, "value__regset_b__horizontal_input_window_length", false);
			__InitMsgs     (groups, 103, "value__regset_b__vertical_input_window_start", false);
			__InitMsgs     (groups, 104, "value__regset_b__vertical_input_window_length", false);
			__InitMsgs     (groups, 105, "value__regset_b_horizontal_output_window_length", false);
			__InitMsgs     (groups, 106, "value__regset_b_vertical_output_window_length", false);
			__InitMsgs     (groups, 107, "value__regset_b__horizontal_prescaling", false);
			__InitMsgs     (groups, 108, "value__regset_b__accumulation_length", false);
			__InitMsgs     (groups, 109, "value__regset_b__prescaler_output_is_renormalized_by_gain_factor", false);
			__InitMsgs     (groups, 110, "value__regset_b__luminance_brightness_control", false);
			__InitMsgs     (groups, 111, "value__regset_b__luminance_contrast_control", false);
			__InitMsgs     (groups, 112, "value__regset_b__gain", false);
			__InitMsgs     (groups, 113, "value__regset_b__horizontal_luminance_scaling_increment_scale_1024__data_", false);
			__InitMsgs     (groups, 114, "value__regset_b__horizontal_luminance_phase_offset", false);
			__InitMsgs     (groups, 115, "value__regset_b__horizontal_chrominance_scaling_increment", false);
			__InitMsgs     (groups, 116, "value__regset_b__horizontal_chrominance_phase_offset", false);
			__InitMsgs     (groups, 117, "value__regset_b__vertical_luminance_scaling_increment_scale_1024__data_", false);
			__InitMsgs     (groups, 118, "value__regset_b__vertical_chrominance_scaling_increment", false);
			__InitMsgs     (groups, 119, "value__regset_b__ymode", false);
			__InitMsgs     (groups, 120, "value__regset_b__vertical_chrominance_phase_offset__data__32", false);
			__InitMsgs     (groups, 121, "value__regset_b__vertical_luminance_phase_offset__data__32", false);

			// Runs only after every slot is filled, since an index left without an __InitMsgs call
			// would still be null here. Only transmit messages receive defaults.
			foreach (DorlenexMasterMessageTx msg in m_msgs_tx) {
				msg.SetDefaultData();
			}
		}


		/// <summary>
		/// Shared tail of both setters. With AutoFlush on, the message goes out at once; otherwise
		/// only the flag is set. Several writes to one group before Flush then collapse into one
		/// transfer of its latest data. Example: with AutoFlush off, two setters change different
		/// fields of group 87; m_tx_flush_needed[87] becomes true once, and Flush sends message 87
		/// once, carrying both changes.
		/// </summary>
		private void
		__TransferDataTx(int idx)
		{
			if (m_tx_auto_flush) {
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			} else {
				m_tx_flush_needed[idx] = true;
			}
		}


		/// <summary>
		/// Reads go through m_msgs_rx, never m_msgs_tx, and transfer on every call. The result
		/// comes from that receive transfer, not from pending transmit data, so with AutoFlush off
		/// an unflushed set does not show up here. Each read costs one bus transfer; id selects the
		/// field inside the group message.
		/// </summary>
		private uint
		__GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}


		/// <summary>
		/// Changes only field id in the group's transmit message. The other fields keep their
		/// defaults or earlier values, and the whole message is what __TransferDataTx sends or
		/// flags.
		/// </summary>
		private void
		__SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}


		/// <summary>
		/// Signed counterpart of __GetValueUInt: the same receive transfer, with the field taken
		/// through get_DataAsInt.
		/// </summary>
		private int
		__GetValueInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsInt(id);
		}


		/// <summary>
		/// Signed counterpart of __SetValueUInt; sending or flagging works the same way.
		/// </summary>
		private void
		__SetValueInt(int idx, string id, int value)
		{
			m_msgs_tx[idx].set_DataAsInt(id, value);
			__TransferDataTx(idx);
		}


		/// <summary>
		/// Sends every flagged group in ascending index order, whatever order the setters ran in:
		/// set 87 and then 3, and Flush sends 3 first. A flag is cleared only after its transfer
		/// returns. If TransferData throws, that group and any later flagged ones stay pending, and
		/// the next Flush tries them again. With nothing flagged it sends nothing.
		/// </summary>
		public void
		Flush()
		{
			for (int k = 0; k < m_tx_flush_needed.Length; k++) {
				if (m_tx_flush_needed[k]) {
					m_dorlenex_master.TransferData(m_msgs_tx[k]);
					m_tx_flush_needed[k] = false;
				}
			}
		}


		/// <summary>
		/// Turning auto flush on sends the writes queued while it was off, and later writes go
		/// straight out. Turning it off sends nothing and only starts queuing.
		/// </summary>
		public bool
		AutoFlush
		{
			get { return m_tx_auto_flush; }
			set {
				// Stored before Flush runs, so the property already reads true while the queued
				// groups are being sent.
				m_tx_auto_flush = value;
				if (m_tx_auto_flush) Flush();
			}
		}


		public enum IDEnableDisable : byte
		{
			Disabled = 0, Enabled = 1,
		}


		public enum IDNotActiveActive : byte
		{
			NotActive = 0, Active = 1,
		}


		/// <summary>
		/// Values 0 to 33 and 46 to 63 are named, but 34 to 45 have no member. Casting a read value
		/// in that gap to this type gives an unnamed value that Enum.IsDefined rejects and ToString
		/// prints as a number.
		/// </summary>
		public enum TYPIDANALOGINPUTCONTROL10: byte
		{
			CVBSModes1Mode00CVBS = 0, 
			CVBSModes1Mode01CVBS = 1, 
			CVBSModes1Mode02CVBS = 2, 
			CVBSModes1Mode03CVBS = 3, 
			CVBSModes1Mode04CVBS = 4, 
			CVBSModes1Mode05CVBS = 5, 
			YCModes1Mode06Y      = 6, 
			YCModes1Mode07Y      = 7, 
			YCModes1Mode08Y      = 8, 
			YCModes1Mode09Y      = 9, 
			YCModes1Mode0AY      = 10, 
			YCModes1Mode0BY      = 11, 
			YCModes1Mode0CY      = 12, 
			YCModes1Mode0DY      = 13, 
			CVBSModes2ModeECVBS  = 14, 
			CVBSModes2ModeFCVBS  = 15, 
			CVBSModes2Mode10CVBS = 16, 
			CVBSModes2Mode11CVBS = 17, 
			CVBSModes2Mode12CVBS = 18, 
			CVBSModes2Mode13CVBS = 19, 
			CVBSModes2Mode14CVBS = 20, 
			CVBSModes2Mode15CVBS = 21, 
			YCModes2Mode16Y      = 22, 
			YCModes2Mode17Y      = 23, 
			YCModes2Mode18Y      = 24, 
			YCModes2Mode19Y      = 25, 
			YCModes2Mode1AY      = 26, 
			YCModes2Mode1BY      = 27, 
			YCModes2Mode1CY      = 28, 
			YCModes2Mode1DY      = 29, 
			CVBSModes3Mode1ECVBS = 30, 
			CVBSModes3Mode1FCVBS = 31, 
			YPBPRModesMode20SYPBPR = 32, 
			YPBPRModesMode21SYPBPR = 33, 
			YPBPRModesMode2ESYPBPR = 46, 
			YPBPRModesMode2FSYPBPR = 47, 
			RGBModesMode30SRGB = 48, 
			RGBModesMode31SRGB = 49, 
			RGBModesMode32SRGB = 50, 
			RGBModesMode33SRGB = 51, 
			RGBModesMode34SRGB = 52, 
			RGBModesMode35SRGB = 53, 
			RGBModesMode36SRGB = 54, 
			RGBModesMode37SRGB = 55, 
			RGBModesMode38SRGB = 56, 
			RGBModesMode39SRGB = 57, 
			RGBModesMode3ASRGB = 58, 
			RGBModesMode3BSRGB = 59, 
			RGBModesMode3CSRGB = 60, 
			RGBModesMode3DSRGB = 61, 
			RGBModesMode3ESRGB = 62, 
			RGBModesMode3FSRGB = 63, 
		}


		/// <summary>
		/// Value 1 has no member, so a field read as 1 maps to an unnamed value of this type.
		/// </summary>
		public enum TYPIDANALOGINPUTCONTROL11: byte
		{
			AmplifierPlusAntiAliasFilterBypassed = 0, 
			AmplifierActive = 2, 
			AmplifierPlusAntiAliasFilterActive = 3, 
		}


		public enum TYPIDANALOGINPUTCONTROL20: byte
		{
			AutomaticGainControlled = 0, 
			GainIsUserProgrammable  = 1, 
		}


		public enum TYPIDANALOGINPUTCONTROL21: byte
		{
			AGCActive = 0, 
			AGCIntegrationHoldFreeze = 1, 
		}


		public enum TYPIDANALOGINPUTCONTROL22: byte
		{
			ColourPeakControlActive = 0, 
			ColourPeakOff           = 1, 
		}


		public enum TYPIDANALOGINPUTCONTROL23: byte
		{
			ShortVerticalBlanking = 0, 
			LongVerticalBlanking  = 1, 
		}


		public enum TYPIDANALOGINPUTCONTROL24: byte
		{
			NormalClamping = 0, 
			ReferenceSelect = 1, 
		}


		public enum TYPIDANALOGINPUTCONTROL51: byte
		{
			ClampingIsDependentOnHLNRS = 0, ReferenceSelection = 1, 
		}


		public enum TYPIDANALOGINPUTCONTROL52 : byte
		{
			AllADCsAreClockedInternal = 0, AllADCsAreClockedByTheExternal = 1, 
		}


		public enum TYPIDANALOGINPUTCONTROL53 : byte
		{
			ADPortIsSetTo3State = 0, ADPortIsEnabled = 1, 
		}


		/// <summary>
		/// Values 0 to 5 and 7 are named but 6 is not; 6 cast to this type has no name.
		/// </summary>
		public enum TYPIDANALOGADCAUTOCIBILITYCONTROL0 : byte
		{
			AOUTConnectedToGround = 0, 
			AOUTConnectedToInputAD1 = 1, 
			AOUTConnectedToInputAD2 = 2, 
			AOUTConnectedToInputAD3 = 3, 
			AOUTConnectedToInputAD4 = 4, 
			Reserved = 5, 
			AOUTConnectedToInternalTestPointBPFOUT = 7, 
		}


		public enum TYPIDANALOGADCAUTOCIBILITYCONTROL1 : byte
		{
			XTOUT3Stated = 0, XTOUTenabled = 1, 
		}


		public enum TYPIDANALOGADCAUTOCIBILITYCONTROL2 : byte
		{
			HorizontalUpdate = 0, VerticalUpdate = 1, 
		}


		public enum TYPIDANALOGADCAUTOCIBILITYCONTROL3 : byte
		{
			Off = 0, On = 1, 
		}


		/// <summary>
		/// All sixteen values 0 to 15 are named, so any value in that range maps to a member; 15 is
		/// the no-update setting.
		/// </summary>
		public enum TYPIDHORIZONTALINCREMENTDELAY0:byte
		{
			Value_0MaximumDelay = 0, 
			Value_1 = 1, 
			Value_2 = 2, 
			Value_3 = 3, 
			Value_4 = 4, 
			Value_5 = 5, 
			Value_6 = 6, 
			Value_7RecommendedPosition = 7, 
			Value_8 = 8, 
			Value_9 = 9, 
			Value_10 = 10, 
			Value_11 = 11, 
			Value_12 = 12, 
			Value_13 = 13, 
			Value_14MinimumDelay = 14, 
			Value_15NoUpdate = 15, 
		}


		public enum TYPIDHORIZONTALINCREMENTDELAY1 : byte
		{
			Off = 0, Value_1LSB = 1, Value_2LSB = 2, Value_3LSB = 3, 
		}


		public enum TYPIDHORIZONTALINCREMENTDELAY2 : byte
		{
			WhitePeakControlActive = 0, WhitePeakControlDisabled = 1, 
		}


		/// <summary>
		/// Only 0, 128 and 255 are named. Byte values in between are reachable only by cast, for
		/// example (TYPIDLUMINANCEBRIGHTNLDECODERPART0)100, which has no name.
		/// </summary>
		public enum TYPIDLUMINANCEBRIGHTNLDECODERPART0 : byte
		{
			Value_0Dark = 0, 
			Value_128ITULevel = 128, 
			Value_255Bright = 255, 
		}


		public enum TYPIDGLOBALCONTROL10: byte
		{
			ICLKOutputAndBackEndClockIsLineLockedClockLLCFromDecoder = 0, 
			ICLKOutputAndBackEndClockIsXCLKFromXPort = 1, 
			ICLKOutputIsLLCAndBackEndClockIsLLC2Clock = 2, 
			BackEndClockIsTheICLKInput = 3, 
		}


		public enum TYPIDGLOBALCONTROL11: byte
		{
			CarriesTheDataQualifier = 0, CarriesAGatedBackEndClockDQANDCLK = 1, 
		}


		public enum TYPIDGLOBALCONTROL12: byte
		{
			GenerationOnlyForValidData = 0, QualifiesValidDataInsideTheScalingRegionAndAllDataOutsideTheScalingRegion = 1, 
		}


		public enum TYPIDGLOBALCONTROL15 : byte
		{
			ScalerWindow = 0, VBIDataSlicer = 1, 
		}


		public enum TYPIDIPORTIOENABLEKPHASECONTROL0 : byte
		{
			IPortOutputIsDisabledBySoftware = 0, 
			IPortOutputIsEnabledBySoftware = 1, 
			IPortOutputIsEnabledByPinITRIAtLogic0 = 2, 
			IPortOutputIsEnabledByPinITRIAtLogic1 = 3, 
		}


		public enum TYPIDIPORTIOENABLEKPHASECONTROL1 : byte
		{
			DefaultOutputPhase = 0, 
			PhaseShiftedBy12ClockCycleRecommendedForICKS11AndICKS00 = 1, 
			PhaseShiftedByApproximately3Ns = 2, 
			PhaseShiftedBy12ClockCycleApproximately3NsAlternativelyToSetting01 = 3, 
		}


		public enum TYPIDIPORTIOENABLEKPHASECONTROL2 : byte
		{
			GatedClockDefaultOutputPhase = 0, 
			GatedClockPhaseShiftedBy12ClockCycleRecommendedForGatedClockOutput = 1, 
			GatedClockPhaseShiftedByApproximately3Ns = 2, 
			GatedClockPhaseShiftedBy12ClockCycleApproximately3NsAlternativelyToSetting01 = 3, 
		}


		public enum TYPIDIPORTSIGNALDEFINITIONS0 : byte
		{
			HGateSignalFramingTheScalerOutput = 0, 
			ExtendedHGateFramingHGateDuringScalerOutputAndScalerInputHReferenceOutsideTheScalerWindow = 1, 
			HorizontalTriggerPulseOnActiveGoingEdgeOfHGate = 2, 
			HorizontalTriggerPulseOnActiveGoingEdgeOfExtendedHGate = 3, 
		}


		/// <summary>
		/// Same members and values as TYPIDIPORTSIGNALDEFINITIONS02 but a separate type, so a value
		/// of one passes where the other is expected only through an explicit cast.
		/// </summary>
		public enum TYPIDIPORTSIGNALDEFINITIONS01 : byte
		{
			OutputFieldIDAsDefinedByOFIDC = 0, 
			ABTaskFlagAsDefinedByCONLH = 1, 
			SlicedDataFlagFramingTheSlicedVBIDataAtTheIPort = 2, 
			SetToLogic0 = 3, 
			OutputFIFOAlmostFilledFlag = 4, 
			OutputFIFOOverflowFlag = 5, 
			OutputFIFOOverflowFullFlag = 6, 
			OutputFIFOAlmostEmptyFlag = 7, 
		}


		public enum TYPIDIPORTSIGNALDEFINITIONS02 : byte
		{
			OutputFieldIDAsDefinedByOFIDC = 0, 
			ABTaskFlagAsDefinedByCONLH = 1, 
			SlicedDataFlagFramingTheSlicedVBIDataAtTheIPort = 2, 
			SetToLogic0 = 3, 
			OutputFIFOAlmostFilledFlag = 4, 
			OutputFIFOOverflowFlag = 5, 
			OutputFIFOOverflowFullFlag = 6, 
			OutputFIFOAlmostEmptyFlag = 7, 
		}


		public enum TYPIDIPORTSIGNALDEFINITIONS1 : byte
		{
			VGateSignalFramingScaledOutputLines = 0, 
			VReferenceSignalFromScalerInput = 1, 
			VerticalTriggerPulseDerivedFromVGate = 2, 
			VerticalTriggerPulseDerivedFromInputVReference = 3, 
		}


		public enum TYPIDAUDIOCLOCKCONTROL0 : byte
		{
			ASCLKEdgesTriggeredByFallingEdgesOfAMCLK = 0, 
			ASCLKEdgesTriggeredByRisingEdgesOfAMCLK = 1, 
		}


		public enum TYPIDAUDIOCLOCKCONTROL1 : byte
		{
			ALRCLKEdgesTriggeredByFallingEdgesOfASCLK = 0, 
			ALRCLKEdgesTriggeredByRisingEdgesOfASCLK = 1, 
		}


		public enum TYPIDAUDIOCLOCKCONTROL2 : byte
		{
			VerticalReferencePulseIsTakenFromInternalDecoder = 0, 
			VerticalReferenceIsTakenFromXRVInputExpansionPort = 1, 
		}


		public enum TYPIDAUDIOCLOCKCONTROL3 : byte
		{
			PLLActiveAMCLKIsFieldLocked = 0, 
			PLLOpenAMCLKIsFreeRunning = 1, 
		}


		/// <summary>
		/// All sixteen values 0 to 15 are named, with 11 named Reserved.
		/// </summary>
		public enum TYPIDLINECONTROLREGISTERLCR20 : byte
		{
			WST625  = 0, 
			CC625   = 1, 
			VPS     = 2, 
			WSS     = 3, 
			WST525  = 4, 
			CC525   = 5, 
			TestLine = 6, 
			Intercast = 7, 
			GeneralText = 8, 
			VITC625 = 9, 
			VITC525 = 10, 
			Reserved = 11, 
			NABTS   = 12, 
			Japtext = 13, 
			JFS     = 14, 
			ActiveVideo = 15, 
		}


		/// <summary>
		/// Values 2 and 3 have no member, and 1 is named ReservedDoNotUse.
		/// </summary>
		public enum TYPIDCHROMINANCECONTROL13 : byte
		{
			PreferredStandardPALBGDHINTSCM443MHz358MHz = 0, 
			ReservedDoNotUse = 1, 
			PreferredStandardPALBGDHINTSCJapan443MHz358MHz = 4, 
			PreferredStandardSECAMNTSCM358MHz = 5, 
		}


		public enum TYPIDCHROMINANCECONTROL21 : byte
		{
			Small = 0, Wide = 1, 
		}


		public enum TYPIDCHROMINANCECONTROL22 : byte
		{
			Value_0LSB = 0, Value_14LSB = 1, Value_12LSB = 2, Value_34LSB = 3, 
		}


		/// <summary>
		/// Only 0, 36 and 127 are named; other byte values between them are reachable only by cast.
		/// </summary>
		public enum TYPIDCHROMINANCEGAINCONTROL0 : byte
		{
			Value_0MinimumGain05 = 0, 
			Value_36NominalGain1125 = 36, 
			Value_127MaximumGain75 = 127, 
		}


		/// <summary>
		/// Here 0 means On, the reverse of TYPIDANALOGADCAUTOCIBILITYCONTROL3, where 0 means Off.
		/// </summary>
		public enum TYPIDCHROMINANCEGAINCONTROL1 : byte
		{
			On = 0, ProgrammableGain = 1, 
		}


		public enum TYPIDCOMPONENTDELAYFSWITCHCONTROL3 : byte
		{
			DecodedCVBSSignalCompenentSignal = 0, 
			CompenentSignalDecodedCVBSSignal = 1, 
		}


		public enum TYPIDCOMPONENTDELAYFSWITCHCONTROL4 : byte
		{
			Disabled = 0, 
			PixelwiseSwitchingBetweenDecodedCVBSSignalAndComponentInputSignalIsEnabled = 1, 
		}


		public enum TYPIDHEADERANDDATAIONCODECONTROL1: byte
		{
			FAndVOutputOfSlicerIsLCRTableDependent = 0, 
			FAndVOutputIsTakenFromDecoderRealTimeSignalsEVENITUAndVBLNKITU = 1, 
		}


		public enum TYPIDFIELDOFFSETANDETSSLICERSET0 : byte
		{
			LeaveDataUnchanged = 0, 
			Convert00HAndFFHDataBytesInto03HAndFCH = 1, 
		}


		public enum TYPIDFIELDOFFSETANDETSSLICERSET1 : byte
		{
			NoModificationOfInternalFieldIndicatorDefaultFor50Hz625LinesInputSources = 0, 
			InvertFieldIndicatorDefaultFor60Hz525LinesInputSources = 1, 
		}


		public enum TYPIDIPORTFIFOFLAGANDARBITRATION0 : byte
		{
			Smaller16Dwords = 0, 
			Smaller8Dwords = 1, 
			Smaller4Dwords = 2, 
			Value_0Dwords = 3, 
		}


		public enum TYPIDIPORTFIFOFLAGANDARBITRATION1 : byte
		{
			HigherOrSame16Dwords = 0, 
			HigherOrSame24Dwords = 1, 
			HigherOrSame28Dwords = 2, 
			Value_32Dwords = 3, 
		}


		public enum TYPIDIPORTFIFOFLAGANDARBITRATION2 : byte
		{
			IPortDataOutputInhibited = 0, 
			OnlyVideoDataIsTransferred = 1, 
			OnlyTextDataIsTransferredNoEAVSAVWillOccur = 2, 
			TextAndVideoDataIsTransferredTextHasPriority = 3, 
		}


		public enum TYPIDCHROMINANCECONTROL14 : byte
		{
			Disabled = 0, Enable = 1, 
		}


		public enum TYPIDCHROMINANCECONTROL101 : byte
		{
			Disabled = 0, 
			ActiveSharpnessControlPreset = 1, 
			ActivePreset = 2, 
			ActiveButNoFilterPresets = 3, 
		}


		public enum TYPIDCHROMINANCECONTROL11 : byte
		{
			NominalTimeConstant = 0, FastTimeConstant = 1, 
		}


		/// <summary>
		/// 0 is On and 1 is Off, the reverse of TYPIDANALOGADCAUTOCIBILITYCONTROL3, so casting a
		/// value of one type to the other flips its meaning.
		/// </summary>
		public enum TYPIDCHROMINANCECONTROL12 : byte
		{
			On = 0, Off = 1, 
		}


		/// <summary>
		/// Only the ends 0 and 7 are named; 1 to 6 are reachable only by cast.
		/// </summary>
		public enum TYPIDCHROMINANCECONTROL20 : byte
		{
			Value_0Smallest = 0, Value_7Largest = 7, 
		}


		/// <summary>
		/// Holds the same 0 and 1 values as IDNotActiveActive under other names, and as a separate
		/// type it needs a cast to convert between them.
		/// </summary>
		public enum TYPIDCHROMINANCECONTROL10 : byte
		{
			Disabled = 0, Active = 1, 
		}
	}
}
