/*
 * Builds one transmit message and one receive message per device register field for the chip at
 * m_i2c_addr, and moves field values between callers and the bus through the shared
 * DorlenexMaster. __Init fills three parallel 190-slot arrays; after that, each getter or setter
 * takes an index into those arrays plus a field identifier. Getters always run a bus transfer
 * first and then decode the field. Setters encode the field into the transmit message, then either
 * send it at once or mark the index dirty for Flush, depending on m_tx_auto_flush. The nested byte
 * and sbyte enums give named raw values for fields, and they leave gaps where the code names no
 * value.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public partial class Saa7119
    {
        private void __Init()
        {
            // Looked up by m_i2c_addr, so the value groups match the device this instance talks
            // to; all 190 __InitMsgs calls reuse this one object.
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups vals = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The three arrays run in parallel: index i in m_msgs_tx, m_msgs_rx and
            // m_tx_flush_needed refers to the same register field. 190 matches indices 0 through
            // 189 below, so adding a field means enlarging all three sizes together and adding a
            // call with index 190.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[190];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[190];
            // Dirty flags start false (the bool default), so a Flush right after __Init transfers
            // nothing.
            m_tx_flush_needed = new bool[190];

            // Indices are contiguous and unique from 0 to 189. The string is the identifier
            // registered for that slot, and the final argument is false on every call in this
            // method. Reusing an index would make two fields share one slot.
            __InitMsgs(vals,0,"value__chip_id",false);
            __InitMsgs(vals,1,"value__idel",false);
            __InitMsgs(vals,2,"value__mode_selection",false);
            __InitMsgs(vals,3,"value__gain_control_fix",false);
            __InitMsgs(vals,4,"value__hor__sync_start__delay_time__step_size_8_llc_",false);
            __InitMsgs(vals,5,"value__hor__sync_stop__delay_time__step_size_8_llc_",false);
            __InitMsgs(vals,6,"value__vertical_noise_reduction",false);
            __InitMsgs(vals,7,"value__sharpness_control",false);
            __InitMsgs(vals,8,"value__luminance_brightness_control__decoder_part",false);
            __InitMsgs(vals,9,"value__luminance_contrast_control__decoder_part__neg_inverse_",false);
            __InitMsgs(vals,10,"value__chrominance_saturation_control__decoder_part__neg_inverse_",false);
            __InitMsgs(vals,11,"value__chrominance_hue_control",false);
            __InitMsgs(vals,12,"value__adaptive_chrominance_comb_filter",false);
            __InitMsgs(vals,13,"value__chrominance_gain_value",false);
            __InitMsgs(vals,14,"value__combined_luminance_chrominance_bandwidth_adjustment",false);
            __InitMsgs(vals,15,"value__luminance_delay_compensation",false);
            __InitMsgs(vals,16,"value__rts0_output",false);
            __InitMsgs(vals,17,"value__horizontal_lock_indicator_selection",false);
            __InitMsgs(vals,18,"value__vgate_start",false);
            __InitMsgs(vals,19,"value__raw_data_gain_control",false);
            __InitMsgs(vals,20,"value__raw_data_offset_control",false);
            __InitMsgs(vals,21,"value__secam_color_killer_level_control",false);
            __InitMsgs(vals,22,"value__comb_threshold",false);
            __InitMsgs(vals,23,"value__vertical_difference_threshold",false);
            __InitMsgs(vals,24,"value__detected_colour_standard",false);
            __InitMsgs(vals,25,"value__ready_for_capture",false);
            __InitMsgs(vals,26,"value__report_the_lines_within_two_fields__contain_at_least_one_transition_",false);
            __InitMsgs(vals,27,"value__fsshft",false);
            __InitMsgs(vals,28,"value__value_subtract_to_centre",false);
            __InitMsgs(vals,29,"value__programable_delay__1_4_pixel_",false);
            __InitMsgs(vals,30,"value__external_source_switch_indicator_input_exmclr",false);
            __InitMsgs(vals,31,"value__overlay_mode",false);
            __InitMsgs(vals,32,"value__programmable_component_delay_against_combdec_processing",false);
            __InitMsgs(vals,33,"value__v_offset__1_4_lsb_",false);
            __InitMsgs(vals,34,"value__luminance_brightness_control_component_part",false);
            __InitMsgs(vals,35,"value__luminance_contrast_control_component_part__neg_inverse_",false);
            __InitMsgs(vals,36,"value__chrominance_saturation_control_component_part__neg_inverse_",false);
            __InitMsgs(vals,37,"value__interrupt_enable__error_output_formatter_",false);
            __InitMsgs(vals,38,"value__interrupt_enable__colour_standard_changed_0_",false);
            __InitMsgs(vals,39,"value__interrupt_enable__ready_for_capture_not_ready_",false);
            __InitMsgs(vals,40,"value__audio_master_clock_cycles_per_field",false);
            __InitMsgs(vals,41,"value__audio_master_clock__amclk__nominal_increment",false);
            __InitMsgs(vals,42,"value__clock_ratio_audio_master_clock__amxclk__to_serial_bit_clock",false);
            __InitMsgs(vals,43,"value__clock_ratio_serial_bit_clock__asclk__to_channel_select_clock__alrclk_",false);
            __InitMsgs(vals,44,"value__asclk_phase",false);
            __InitMsgs(vals,45,"value__cg1_feedback_divider",false);
            __InitMsgs(vals,46,"value__output_divider",false);
            __InitMsgs(vals,47,"value__pll_parameter_i",false);
            __InitMsgs(vals,48,"value__pll_parameter_p",false);
            __InitMsgs(vals,49,"value__pll_active__clock___1mhz_",false);
            __InitMsgs(vals,50,"value__amplitude_searching",false);
            __InitMsgs(vals,51,"value__lcr_register_2__field_2__60_50_hz_",false);
            __InitMsgs(vals,52,"value__lcr_register_3__field_2__60_50_hz_",false);
            __InitMsgs(vals,53,"value__lcr_register_4__field_2__60_50_hz_",false);
            __InitMsgs(vals,54,"value__lcr_register_5__field_2__60_50_hz_",false);
            __InitMsgs(vals,55,"value__lcr_register_6__field_2__60_50_hz_",false);
            __InitMsgs(vals,56,"value__lcr_register_7__field_2__60_50_hz_",false);
            __InitMsgs(vals,57,"value__lcr_register_8__field_2__60_50_hz_",false);
            __InitMsgs(vals,58,"value__lcr_register_9__field_2__60_50_hz_",false);
            __InitMsgs(vals,59,"value__lcr_register_10__field_2__60_50_hz_",false);
            __InitMsgs(vals,60,"value__lcr_register_11__field_2__60_50_hz_",false);
            __InitMsgs(vals,61,"value__lcr_register_12__field_2__60_50_hz_",false);
            __InitMsgs(vals,62,"value__lcr_register_13__field_2__60_50_hz_",false);
            __InitMsgs(vals,63,"value__lcr_register_14__field_2__60_50_hz_",false);
            __InitMsgs(vals,64,"value__lcr_register_15__field_2__60_50_hz_",false);
            __InitMsgs(vals,65,"value__lcr_register_16__field_2__60_50_hz_",false);
            __InitMsgs(vals,66,"value__lcr_register_17__field_2__60_50_hz_",false);
            __InitMsgs(vals,67,"value__lcr_register_18__field_2__60_50_hz_",false);
            __InitMsgs(vals,68,"value__lcr_register_19__field_2__60_50_hz_",false);
            __InitMsgs(vals,69,"value__lcr_register_20__field_2__60_50_hz_",false);
            __InitMsgs(vals,70,"value__lcr_register_21__field_2__60_50_hz_",false);
            __InitMsgs(vals,71,"value__lcr_register_22__field_2__60_50_hz_",false);
            __InitMsgs(vals,72,"value__lcr_register_23__field_2__60_50_hz_",false);
            __InitMsgs(vals,73,"value__lcr_register_24__field_2__60_50_hz_",false);
            __InitMsgs(vals,74,"value__framing_code_for_programmable_data_types",false);
            __InitMsgs(vals,75,"value__horizontal_offset_for_slicer",false);
            __InitMsgs(vals,76,"value__sliced_data_output_modes",false);
            __InitMsgs(vals,77,"value__sdid_codes",false);
            __InitMsgs(vals,78,"value__lnfo2",false);
            __InitMsgs(vals,79,"value__lnfo9",false);
            __InitMsgs(vals,80,"value__lnfo17",false);
            __InitMsgs(vals,81,"value__lnfe2",false);
            __InitMsgs(vals,82,"value__lnfe9",false);
            __InitMsgs(vals,83,"value__lnfe17",false);
            __InitMsgs(vals,84,"value__cc_header__free_running_field_counter",false);
            __InitMsgs(vals,85,"value__cc_payload_data_byte_1__odd_fields_",false);
            __InitMsgs(vals,86,"value__cc_payload_data_byte_2__odd_fields_",false);
            __InitMsgs(vals,87,"value__cc_payload_data_byte_1__even_fields_",false);
            __InitMsgs(vals,88,"value__cc_payload_data_byte_2__even_fields_",false);
            __InitMsgs(vals,89,"value__wss_header__free_running_field_counter",false);
            __InitMsgs(vals,90,"value__wss_i2c_readback_1__odd_fields_",false);
            __InitMsgs(vals,91,"value__wss_i2c_readback_2__odd_fields_",false);
            __InitMsgs(vals,92,"value__wss_i2c_readback_3__odd_fields_",false);
            __InitMsgs(vals,93,"value__wss_i2c_readback_1__even_fields_",false);
            __InitMsgs(vals,94,"value__wss_i2c_readback_2__even_fields_",false);
            __InitMsgs(vals,95,"value__wss_i2c_readback_3__even_fields_",false);
            __InitMsgs(vals,96,"value__gs1_header__free_running_field_counter",false);
            __InitMsgs(vals,97,"value__gs1_payload_data_byte_1__odd_fields_",false);
            __InitMsgs(vals,98,"value__gs1_payload_data_byte_2__odd_fields_",false);
            __InitMsgs(vals,99,"value__gs1_payload_data_byte_1__even_fields_",false);
            __InitMsgs(vals,100,"value__gs1_payload_data_byte_2__even_fields_",false);
            __InitMsgs(vals,101,"value__free_running_field_counter",false);
            __InitMsgs(vals,102,"value__gs2_payload_data_byte_1__odd_fields_",false);
            __InitMsgs(vals,103,"value__gs2_payload_data_byte_2__odd_fields_",false);
            __InitMsgs(vals,104,"value__gs2_payload_data_byte_3__odd_fields_",false);
            __InitMsgs(vals,105,"value__gs2_payload_data_byte_4__odd_fields_",false);
            __InitMsgs(vals,106,"value__gs2_payload_data_byte_1__even_fields_",false);
            __InitMsgs(vals,107,"value__gs2_payload_data_byte_2__even_fields_",false);
            // From here on, two blocks of 34 identifiers each, prefixed regset_a (122 to 155) and
            // regset_b (156 to 189), use the same suffixes in the same order, so the two blocks
            // sit exactly 34 indices apart.
            __InitMsgs(vals,108,"value__gs2_payload_data_byte_3__even_fields_",false);
            __InitMsgs(vals,109,"value__gs2_payload_data_byte_4__even_fields_",false);
            __InitMsgs(vals,110,"value__port_and_scaler_backend_clock_selection",false);
            __InitMsgs(vals,111,"value__vertical_sync_and_field_id_source_selection",false);
            __InitMsgs(vals,112,"value__x_port_output",false);
            __InitMsgs(vals,113,"value__i_port_signal_definitions__igph",false);
            __InitMsgs(vals,114,"value__x_port_signal_definitions__idq",false);
            __InitMsgs(vals,115,"value__i_port_output_",false);
            __InitMsgs(vals,116,"value__decoder_and_vbi_slicer",false);
            __InitMsgs(vals,117,"value__panorama_mode",false);
            __InitMsgs(vals,118,"value__left_slope_for_keystone_compensation_",false);
            __InitMsgs(vals,119,"value__right_slope_for_keystone_compensation_",false);
            __InitMsgs(vals,120,"value__edgi_fifo_full",false);
            __InitMsgs(vals,121,"value__status_of_the_field_sequence_id_at_the_scalers_output__scaler_processing_dependent",false);
            __InitMsgs(vals,122,"value__regset_a__event_handler_triggers__",false);
            __InitMsgs(vals,123,"value__regset_a__sampling_scheme",false);
            __InitMsgs(vals,124,"value__regset_a__xclk",false);
            __InitMsgs(vals,125,"value__regset_a__format",false);
            __InitMsgs(vals,126,"value__regset_a__horizontal_input_acquisition_window_definition_offset",false);
            __InitMsgs(vals,127,"value__regset_a__horizontal_input_acquisition_window_definition_input_windows_legth",false);
            __InitMsgs(vals,128,"value__regset_a__vertical_input_acquisition_window_definition_offset",false);
            __InitMsgs(vals,129,"value__regset_a__vertical_input_acquisition_window_definition",false);
            __InitMsgs(vals,130,"value__regset_a__horizontal_output_window_length",false);
            __InitMsgs(vals,131,"value__regset_a__vertical_output_window_length",false);
            __InitMsgs(vals,132,"value__regset_a__downscale",false);
            __InitMsgs(vals,133,"value__regset_a__accumulation_length",false);
            __InitMsgs(vals,134,"value__regset_a__prescaler_output_is_renormalized_by_gain_factor",false);
            __InitMsgs(vals,135,"value__regset_a__luminance_brightness_control",false);
            __InitMsgs(vals,136,"value__regset_a__luminance_contrast_control",false);
            __InitMsgs(vals,137,"value__regset_a__chrominance_saturation_control",false);
            __InitMsgs(vals,138,"value__regset_a__horizontal_luminance_scaling_increment_1024_x_",false);
            __InitMsgs(vals,139,"value__regset_a__horizontal_luminance_phase_offset",false);
            __InitMsgs(vals,140,"value__regset_a__horizontal_chrominance_scaling_increment",false);
            __InitMsgs(vals,141,"value__regset_a__horizontal_chrominance_phase_offset",false);
            __InitMsgs(vals,142,"value__regset_a__vertical_scaling_increment__value_1_x",false);
            __InitMsgs(vals,143,"value__regset_a__edgi_scaling_increment__value_1_x",false);
            __InitMsgs(vals,144,"value__regset_a__vertical_scaling_performs",false);
            __InitMsgs(vals,145,"value__regset_a__yuv____rgb_matrix__followed_by_17_segment_curve_generation",false);
            __InitMsgs(vals,146,"value__regset_a__luminance_improvement__weighting_of_peak_component",false);
            __InitMsgs(vals,147,"value__regset_a__chrominance_improvement__weighting_of_peak_component",false);
            __InitMsgs(vals,148,"value__regset_a__vertical_scaling_phase_offset_00",false);
            __InitMsgs(vals,149,"value__regset_a__vertical_scaling_phase_offset_01",false);
            __InitMsgs(vals,150,"value__regset_a__vertical_scaling_phase_offset_10",false);
            __InitMsgs(vals,151,"value__regset_a__vertical_scaling_phase_offset_11",false);
            __InitMsgs(vals,152,"value__regset_a__edgi_scaling_phase__00",false);
            __InitMsgs(vals,153,"value__regset_a__edgi_scaling_phase__01",false);
            __InitMsgs(vals,154,"value__regset_a__edgi_scaling_phase__10",false);
            __InitMsgs(vals,155,"value__regset_a__edgi_scaling_phase__11",false);
            __InitMsgs(vals,156,"value__regset_b__event_handler_triggers__",false);
            __InitMsgs(vals,157,"value__regset_b__sampling_scheme",false);
            __InitMsgs(vals,158,"value__regset_b__xclk",false);
            __InitMsgs(vals,159,"value__regset_b__format",false);
            __InitMsgs(vals,160,"value__regset_b__horizontal_input_acquisition_window_definition_offset",false);
            __InitMsgs(vals,161,"value__regset_b__horizontal_input_acquisition_window_definition_input_windows_legth",false);
            __InitMsgs(vals,162,"value__regset_b__vertical_input_acquisition_window_definition_offset",false);
            __InitMsgs(vals,163,"value__regset_b__vertical_input_acquisition_window_definition",false);
            __InitMsgs(vals,164,"value__regset_b__horizontal_output_window_length",false);
            __InitMsgs(vals,165,"value__regset_b__vertical_output_window_length",false);
            __InitMsgs(vals,166,"value__regset_b__downscale",false);
            __InitMsgs(vals,167,"value__regset_b__accumulation_length",false);
            __InitMsgs(vals,168,"value__regset_b__prescaler_output_is_renormalized_by_gain_factor",false);
            __InitMsgs(vals,169,"value__regset_b__luminance_brightness_control",false);
            __InitMsgs(vals,170,"value__regset_b__luminance_contrast_control",false);
            __InitMsgs(vals,171,"value__regset_b__chrominance_saturation_control",false);
            __InitMsgs(vals,172,"value__regset_b__horizontal_luminance_scaling_increment_1024_x_",false);
            __InitMsgs(vals,173,"value__regset_b__horizontal_luminance_phase_offset",false);
            __InitMsgs(vals,174,"value__regset_b__horizontal_chrominance_scaling_increment",false);
            __InitMsgs(vals,175,"value__regset_b__horizontal_chrominance_phase_offset",false);
            __InitMsgs(vals,176,"value__regset_b__vertical_scaling_increment__value_1_x",false);
            __InitMsgs(vals,177,"value__regset_b__edgi_scaling_increment__value_1_x",false);
            __InitMsgs(vals,178,"value__regset_b__vertical_scaling_performs",false);
            __InitMsgs(vals,179,"value__regset_b__yuv____rgb_matrix__followed_by_17_segment_curve_generation",false);
            __InitMsgs(vals,180,"value__regset_b__luminance_improvement__weighting_of_peak_component",false);
            __InitMsgs(vals,181,"value__regset_b__chrominance_improvement__weighting_of_peak_component",false);
            __InitMsgs(vals,182,"value__regset_b__vertical_scaling_phase_offset_00",false);
            __InitMsgs(vals,183,"value__regset_b__vertical_scaling_phase_offset_01",false);
            __InitMsgs(vals,184,"value__regset_b__vertical_scaling_phase_offset_10",false);
            __InitMsgs(vals,185,"value__regset_b__vertical_scaling_phase_offset_11",false);
            __InitMsgs(vals,186,"value__regset_b__edgi_scaling_phase__00",false);
            __InitMsgs(vals,187,"value__regset_b__edgi_scaling_phase__01",false);
            __InitMsgs(vals,188,"value__regset_b__edgi_scaling_phase__10",false);
            __InitMsgs(vals,189,"value__regset_b__edgi_scaling_phase__11",false);

            // SetDefaultData is called on each element, so every one of the 190 transmit slots
            // must already be non-null from the __InitMsgs calls above. A slot left null throws
            // NullReferenceException here and stops initialisation partway.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx tx in m_msgs_tx)
            {
                tx.SetDefaultData();
            }
        }

        /// <summary>
        /// Shared tail of both setters. In auto-flush mode the transmit message goes out at once.
        /// Otherwise only the bool flag is raised, so several sets to the same index before Flush
        /// lead to a single transfer that carries whatever the message holds at flush time.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Reads are never served from a cache. Each call first transfers the receive message for
        /// idx and then decodes field id from it, so every call costs one bus transaction. Pending
        /// deferred writes are not sent first, so when AutoFlush is off, call Flush before reading
        /// back a value that was just set.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);

            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Writes the value into the transmit message before the transfer decision, so a deferred
        /// write is already held in m_msgs_tx[idx] when Flush sends it later.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);

            __TransferDataTx(idx);
        }

        /// <summary>
        /// Same transfer-then-decode path as __GetValueUInt, but the field is read through the
        /// signed accessor, for fields whose raw value is meant as an int.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);

            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>
        /// Signed counterpart of __SetValueUInt. It shares the same immediate-or-deferred rule
        /// through __TransferDataTx.
        /// </summary>
        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);

            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends every index flagged while auto-flush was off. Indices go out in ascending order,
        /// not in the order the setters were called, so two dependent fields are written lowest
        /// index first. Each flag is cleared only after its own transfer returns. If a transfer
        /// throws, that index and all later ones stay flagged and are retried by the next Flush.
        /// </summary>
        public void Flush()
        {
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx]==true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        /// <summary>
        /// Selects immediate or deferred writes for the setters. Turning it on also sends
        /// everything still pending, so no flagged write is left behind when the mode changes.
        /// Turning it off only changes the mode, and earlier writes stay sent.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            { 
                m_tx_auto_flush=value;

                // Runs after the field is updated. Re-enabling when already on calls Flush with no
                // flags set, which transfers nothing.
                if (m_tx_auto_flush) Flush();
            }
        }

    /// <summary>
    /// The enums are nested inside Saa7119, so outside code refers to them as
    /// Saa7119.IDEnableDisable and so on. Each member's number is the raw field value, limited to
    /// the range of its underlying type.
    /// </summary>
    public enum IDEnableDisable : byte
    {
    Disabled = 0,
    Enabled = 1,
    }

    /// <summary>
    /// Here 0 is the inactive state. Compare TYPIDADCPORTCONTROLGLOBALSET2, where 0 is the active
    /// state.
    /// </summary>
    public enum IDNotActiveActive : byte
    {
    NotActive = 0,
    Active = 1,
    }

    /// <summary>
    /// TYPIDADCPORTCONTROLGLOBALSET1 has the same member names and values, but the two are distinct
    /// types, so moving a value from one to the other needs an explicit cast.
    /// </summary>
    public enum TYPIDADCPORTCONTROLGLOBALSET0 : byte
    {
    OperationalMode = 0,
    PowerDownMode = 1,
    }

    /// <summary>
    /// Named values run 0 to 4. Any other byte can still be cast to this type, but Enum.IsDefined
    /// returns false for it.
    /// </summary>
    public enum TYPIDADCPORTCONTROLGLOBALSET01 : byte
    {
    DigitizedADC1 = 0,
    DigitizedADC2 = 1,
    DigitizedADC3 = 2,
    DigitizedADC4 = 3,
    Signal0ADISD321 = 4,
    }

    public enum TYPIDADCPORTCONTROLGLOBALSET1 : byte
    {
    OperationalMode = 0,
    PowerDownMode = 1,
    }

    /// <summary>
    /// 0 is the active state here, which is the reverse of IDNotActiveActive.
    /// </summary>
    public enum TYPIDADCPORTCONTROLGLOBALSET2 : byte
    {
    Active = 0,
    PowerDownAndOutputDisabled = 1,
    }

    public enum TYPIDADCPORTCONTROLGLOBALSET3 : byte
    {
    Value_0AfterReset = 0,
    Value_1CanBeUsedToAssignThatTheDeviceHasBeenProgrammed = 1,
    }

    public enum TYPIDADCPORTCONTROLGLOBALSET4 : byte
    {
    PathIsResetToItsIdleStateSoftwareReset = 0,
    SwitchedBackToOperation = 1,
    }

    /// <summary>
    /// A member name that would start with a digit gets the Value_ prefix, since C# identifiers
    /// cannot begin with one.
    /// </summary>
    public enum TYPIDANALOGADCAUTOCIBILITYCONTROL0 : byte
    {
    Value_3Stated = 0,
    Enabled = 1,
    }

    /// <summary>
    /// Sixteen consecutive values, 0 to 15, so every combination of four bits has a name.
    /// </summary>
    public enum TYPIDANALOGADCAUTOCIBILITYCONTROL1 : byte
    {
    AOUT1ConnectedToGround = 0,
    AOUT1ConnectedToInputOfADC1 = 1,
    AOUT1ConnectedToInputOfADC2 = 2,
    AOUT1ConnectedToInputOfADC3 = 3,
    AOUT1ConnectedToInputOfAD4 = 4,
    AOUT1ConnectedToInternalTestPointBpfoutCgc1 = 5,
    AOUT1ConnectedToInternalTestPointBpfoutCgc2 = 6,
    AOUT1ConnectedToInternalTestPointVref = 7,
    AOUT1ConnectedToInputAI21 = 8,
    AOUT1ConnectedToInputAI22 = 9,
    AOUT1ConnectedToInputAI23 = 10,
    AOUT1ConnectedToInputAI24 = 11,
    AOUT1ConnectedToInputAI11 = 12,
    AOUT1ConnectedToInputAI12 = 13,
    AOUT1ConnectedToInputAI13 = 14,
    AOUT1ConnectedToInputAI14 = 15,
    }

    /// <summary>
    /// The named values are not contiguous: after Reserved = 36 the next member is 46, and after
    /// Reserved__1 = 52 it is 62. Casting any of 37 to 45 or 53 to 61 is legal, but those values
    /// have no name, so ToString returns the bare number and Enum.IsDefined returns false.
    /// </summary>
    public enum TYPIDANALOGINPUTCONTROL10 : byte
    {
    CVBSModes1Mode00CVBS = 0,
    CVBSModes1Mode01CVBS = 1,
    CVBSModes1Mode02CVBS = 2,
    CVBSModes1Mode03CVBS = 3,
    CVBSModes1Mode04CVBS = 4,
    CVBSModes1Mode05CVBS = 5,
    YCModes1Mode06Y = 6,
    YCModes1Mode07Y = 7,
    YCModes1Mode08Y = 8,
    YCModes1Mode09Y = 9,
    YCModes1Mode0AY = 10,
    YCModes1Mode0BY = 11,
    YCModes1Mode0CY = 12,
    YCModes1Mode0DY = 13,
    CVBSModes2ModeECVBS = 14,
    CVBSModes2ModeFCVBS = 15,
    CVBSModes2Mode10CVBS = 16,
    CVBSModes2Mode11CVBS = 17,
    CVBSModes2Mode12CVBS = 18,
    CVBSModes2Mode13CVBS = 19,
    CVBSModes2Mode14CVBS = 20,
    CVBSModes2Mode15CVBS = 21,
    YCModes2Mode16Y = 22,
    YCModes2Mode17Y = 23,
    YCModes2Mode18Y = 24,
    YCModes2Mode19Y = 25,
    YCModes2Mode1AY = 26,
    YCModes2Mode1BY = 27,
    YCModes2Mode1CY = 28,
    YCModes2Mode1DY = 29,
    CVBSModes3Mode1ECVBS = 30,
    CVBSModes3Mode1FCVBS = 31,
    YCBCRModesMode20SYCBCR = 32,
    YCBCRModesMode21SYCBCR = 33,
    YCBCRModesMode22SYCBCR = 34,
    YCBCRModesMode23SYCBCR = 35,
    Reserved = 36,
    YCBCRModesMode2ESYCBCR = 46,
    YCBCRModesMode2FSYCBCR = 47,
    RGBModesMode30SRGB = 48,
    RGBModesMode31SRGB = 49,
    RGBModesMode32SRGB = 50,
    RGBModesMode33SRGB = 51,
    /// <summary>
    /// The __1 suffix exists only because C# does not allow a second member named Reserved in the
    /// same enum.
    /// </summary>
    Reserved__1 = 52,
    RGBModesMode3ESRGB = 62,
    RGBModesMode3FSRGB = 63,
    }

    public enum TYPIDANALOGINPUTCONTROL11 : byte
    {
    NoBypass = 0,
    BypassOn = 1,
    }

    /// <summary>
    /// Several of the following enums are small 0/1 selectors. Which state 0 means differs from one
    /// type to the next, so check the member name rather than assuming 0 is off or inactive.
    /// </summary>
    public enum TYPIDANALOGINPUTCONTROL20 : byte
    {
    AutomaticGainControlled = 0,
    GainIsUserProgrammable = 1,
    }

    public enum TYPIDANALOGINPUTCONTROL21 : byte
    {
    AGCActive = 0,
    AGCIntegrationHoldFreeze = 1,
    }

    public enum TYPIDANALOGINPUTCONTROL22 : byte
    {
    AGCActive = 0,
    GainStaticControl = 1,
    }

    public enum TYPIDANALOGINPUTCONTROL23 : byte
    {
    Off = 0,
    On = 1,
    }

    public enum TYPIDANALOGINPUTCONTROL24 : byte
    {
    Off = 0,
    On = 1,
    }

    /// <summary>
    /// Sixty-four consecutive members from 0 to 63, which is the whole range of a six-bit field.
    /// Each name is a label for its raw value, and the members are ordered by raw value.
    /// </summary>
    public enum TYPIDANALOGINPUTCONTROL30 : byte
    {
    Value_M_2_45 = 0,
    Value_M_2_36 = 1,
    Value_M_2_28 = 2,
    Value_M_2_19 = 3,
    Value_M_2_10 = 4,
    Value_M_2_01 = 5,
    Value_M_1_93 = 6,
    Value_M_1_85 = 7,
    Value_M_1_76 = 8,
    Value_M_1_68 = 9,
    Value_M_1_60 = 10,
    Value_M_1_52 = 11,
    Value_M_1_44 = 12,
    Value_M_1_36 = 13,
    Value_M_1_28 = 14,
    Value_M_1_20 = 15,
    Value_M_1_12 = 16,
    Value_M_1_04 = 17,
    Value_M_0_968 = 18,
    Value_M_0_893 = 19,
    Value_M_0_812 = 20,
    Value_M_0_743 = 21,
    Value_M_0_669 = 22,
    Value_M_0_597 = 23,
    Value_M_0_524 = 24,
    Value_M_0_453 = 25,
    Value_M_0_381 = 26,
    Value_M_0_311 = 27,
    Value_M_0_241 = 28,
    Value_M_0_171 = 29,
    Value_M_0_102 = 30,
    Value_M_0_034 = 31,
    Value_0_034 = 32,
    Value_0_101 = 33,
    Value_0_168 = 34,
    Value_0_234 = 35,
    Value_0_300 = 36,
    Value_0_365 = 37,
    Value_0_430 = 38,
    Value_0_495 = 39,
    Value_0_558 = 40,
    Value_0_622 = 41,
    Value_0_685 = 42,
    Value_0_747 = 43,
    Value_0_809 = 44,
    Value_0_871 = 45,
    Value_0_932 = 46,
    Value_0_993 = 47,
    Value_1_05 = 48,
    Value_1_11 = 49,
    Value_1_17 = 50,
    Value_1_23 = 51,
    Value_1_29 = 52,
    Value_1_34 = 53,
    Value_1_41 = 54,
    Value_1_46 = 55,
    Value_1_52 = 56,
    Value_1_58 = 57,
    Value_1_63 = 58,
    Value_1_69 = 59,
    Value_1_74 = 60,
    Value_1_80 = 61,
    Value_1_86 = 62,
    Value_1_91 = 63,
    }

    /// <summary>
    /// Eight consecutive members from 0 to 7, the range of three bits. Value_0 is raw 3, not raw 0,
    /// so a zero-initialised field of this type is Value_M_4_5 rather than Value_0.
    /// </summary>
    public enum TYPIDANALOGINPUTCONTROL301 : byte
    {
    Value_M_4_5 = 0,
    Value_M_3 = 1,
    Value_M_1_5 = 2,
    Value_0 = 3,
    Value_1_5 = 4,
    Value_3 = 5,
    Value_4_5 = 6,
    Value_6 = 7,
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

    public enum TYPIDAUDIOCLOCKCONTROL4 : byte
    {
    SecondCGCCGC2Bypassed = 0,
    SecondCGCCGC2InUseForAudioClockGeneration = 1,
    }

    /// <summary>
    /// Compare TYPIDCHROMINANCECONTROL101 below, where 0 is also Disabled but the field has four
    /// states instead of two.
    /// </summary>
    public enum TYPIDCHROMINANCECONTROL10 : byte
    {
    Disabled = 0,
    Active = 1,
    }

    public enum TYPIDCHROMINANCECONTROL101 : byte
    {
    Disabled = 0,
    AutoModeActiveHighest = 1,
    AutoModeActiveMedium = 2,
    AutoModeActiveLowest = 3,
    }

    public enum TYPIDCHROMINANCECONTROL11 : byte
    {
    NominalTimeConstant = 0,
    FastTimeConstant = 1,
    }

    /// <summary>
    /// The reverse of TYPIDANALOGINPUTCONTROL23 and 24: here On is 0 and Off is 1, so
    /// default(TYPIDCHROMINANCECONTROL12) is On.
    /// </summary>
    public enum TYPIDCHROMINANCECONTROL12 : byte
    {
    On = 0,
    Off = 1,
    }

    /// <summary>
    /// Only 0, 1, 4 and 5 are named. Raw values 2 and 3 fall between ReservedDoNotUse and the next
    /// standard and have no member.
    /// </summary>
    public enum TYPIDCHROMINANCECONTROL13 : byte
    {
    PreferredStandardPALBGDHINTSCM443MHz358MHz = 0,
    ReservedDoNotUse = 1,
    PreferredStandardPALBGDHINTSCJapan443MHz358MHz = 4,
    PreferredStandardSECAMNTSCM358MHz = 5,
    }

    /// <summary>
    /// Only the endpoints 0 and 7 are named. Intermediate levels 1 to 6 are set by casting, for
    /// example (TYPIDCHROMINANCECONTROL20)3.
    /// </summary>
    public enum TYPIDCHROMINANCECONTROL20 : byte
    {
    Value_0Smallest = 0,
    Value_7Largest = 7,
    }

    public enum TYPIDCHROMINANCECONTROL21 : byte
    {
    Small = 0,
    Wide = 1,
    }

    public enum TYPIDCHROMINANCECONTROL22 : byte
    {
    Value_0LSB = 0,
    Value_14LSB = 1,
    Value_12LSB = 2,
    Value_34LSB = 3,
    }

    /// <summary>
    /// Only three anchor points are named: 0, 36 and 143. Every other gain value comes from casting
    /// a byte, so callers are not limited to these three members.
    /// </summary>
    public enum TYPIDCHROMINANCEGAINCONTROL0 : byte
    {
    MinimumGain05 = 0,
    NominalGain1125 = 36,
    MaximumGain105 = 143,
    }

    /// <summary>
    /// The underlying type is sbyte rather than byte, so the usable range is -128 to 127. 127 is
    /// the largest value an sbyte can hold, and negative raw values are reachable only by casting.
    /// </summary>
    public enum TYPIDCHROMINANCESATURCOMPONENTPART0 : sbyte
    {
    Value_0Off = 0,
    Value_10ITULevel = 64,
    Value_1984Maximum = 127,
    }

    /// <summary>
    /// Also sbyte-based, but without the 64 midpoint that TYPIDCHROMINANCESATURCOMPONENTPART0
    /// names.
    /// </summary>
    public enum TYPIDCHROMINANCESATURURATIONCONTROL0 : sbyte
    {
    Value_0Off = 0,
    Value_1984Maximum = 127,
    }

    /// <summary>
    /// Three named points: 0, 8 and 15. Values in between are set by casting.
    /// </summary>
    public enum TYPIDCOLORKILLERLEVELCONTROL0 : byte
    {
    MinimumLevel = 0,
    RecommendedValue = 8,
    Maximum = 15,
    }

    public enum TYPIDDITHERLUMA2 : byte
    {
    NoDither = 0,
    Value_1LSBDither = 1,
    Value_2LSBDither = 2,
    Value_3LSBDither = 3,
    }

    /// <summary>
    /// Comb strength rises with the raw value here (0 lowest, 3 highest), while
    /// TYPIDENHANCEDSYNCANDILTERCONTROL20 runs the other way. Do not carry a number from one field
    /// to the other.
    /// </summary>
    public enum TYPIDENHANCEDCOMBFILTILTERCONTROL10 : byte
    {
    LowestCombStrength = 0,
    RecommendedValue = 1,
    HigherCombStrength = 2,
    HighestCombStrength = 3,
    }

    /// <summary>
    /// Bandwidth falls as the raw value rises (0 highest), which is the reverse of
    /// TYPIDENHANCEDCOMBFILTILTERCONTROL13, where 0 is lowest. RecommendedValue is 2 in both.
    /// </summary>
    public enum TYPIDENHANCEDCOMBFILTILTERCONTROL11 : byte
    {
    HighestLuminanceBandwidth = 0,
    LowerLuminanceBandwidth = 1,
    RecommendedValue = 2,
    LowestLuminanceBandwidth = 3,
    }

    public enum TYPIDENHANCEDCOMBFILTILTERCONTROL13 : byte
    {
    LowestLuminanceBandwidth = 0,
    HigerLuminanceBandwidth = 1,
    RecommendedValue = 2,
    HighestLuminanceBandwidth = 3,
    }

    /// <summary>
    /// Strength falls as the raw value rises (0 highest, 3 lowest), and RecommendedValue is 1,
    /// matching the recommended raw value in TYPIDENHANCEDCOMBFILTILTERCONTROL10.
    /// </summary>
    public enum TYPIDENHANCEDSYNCANDILTERCONTROL20 : byte
    {
    HighestCombStrength = 0,
    RecommendedValue = 1,
    LowerCombStrength = 2,
    LowestCombStrength = 3,
    }

    public enum TYPIDENHANCEDSYNCANDILTERCONTROL21 : byte
    {
    PLLRunning = 0,
    PLLFixed = 1,
    }

    /// <summary>
    /// 0 allows every standard to be detected, and 1 restricts detection to a subset.
    /// Zero-initialised storage therefore selects the full search.
    /// </summary>
    public enum TYPIDENHANCEDSYNCANDILTERCONTROL22 : byte
    {
    FullSearch = 0,
    OnlyASubsetOfStandardsCanBeDetected = 1,
    }
    }
}
