/*
 * Exposes named fields of an Saa7119 instance as typed C# properties, each a thin wrapper over the
 * shared helpers __GetValueUInt and __SetValueUInt, which take a numeric index and a string key.
 * Getters narrow the helper's unsigned result to byte and, for enum-typed properties, reinterpret
 * that byte as the enum. Setters narrow the value to byte before passing it back. Properties with
 * only a getter offer read access alone. Groups of properties pass the same index with different
 * keys, and the properties hold no state of their own, so every read or write goes straight to the
 * helpers.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public partial class Saa7119 
    {

        /// <summary>
        /// Read-write enum view of the field keyed value__lnfe24, the only property here that uses
        /// index 83. The getter casts through byte before the enum, so a stored number with no
        /// matching enum member still comes back as that raw number instead of throwing.
        /// </summary>
        public Saa7119.TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE24 {
            get {
                // The byte cast keeps only the low eight bits of the helper's result unless the
                // build turns on overflow checking. For example, a result of 0x1FF would read back
                // as 0xFF and then as enum value 255.
                return (Saa7119.TYPIDSLICERSTATUSBITTHEODDFIELD00)(byte) __GetValueUInt(83, "value__lnfe24");
            }
            set {
                // The enum is cast to byte before the call, so if its underlying type is wider
                // than byte, only the low eight bits reach __SetValueUInt. A member numbered 0x103
                // would be written as 0x03.
                __SetValueUInt(83, "value__lnfe24", (byte)value);
            }
        }

        /// <summary>
        /// First of five read-only properties that all pass index 84 and differ only in their key,
        /// so each reads its own named field under that one index. None of the five has a setter.
        /// </summary>
        public byte CCHeaderFreeRunningFieldCounter {
            get {
                // The counter comes back as a byte, so however wide the field is, at most eight
                // bits of it survive the cast.
                return (byte) __GetValueUInt(84, "value__cc_header__free_running_field_counter");
            }
        }

        /// <summary>
        /// The even and odd flags at index 84 come in DataErroneous and BeingUpdated pairs. Each
        /// getter returns the field's raw number as a byte, not as a bool.
        /// </summary>
        public byte CCHeaderEvenFieldsDataErroneous {
            get {
                return (byte) __GetValueUInt(84, "value__cc_header__even_fields__data_erroneous");
            }
        }

        public byte CCHeaderEvenFieldsBeingUpdated {
            get {
                return (byte) __GetValueUInt(84, "value__cc_header__even_fields__being_updated");
            }
        }

        public byte CCHeaderOddFieldsDataErroneous {
            get {
                return (byte) __GetValueUInt(84, "value__cc_header__odd_fields__data_erroneous");
            }
        }

        public byte CCHeaderOddFieldsBeingUpdated {
            get {
                return (byte) __GetValueUInt(84, "value__cc_header__odd_fields__being_updated");
            }
        }

        /// <summary>
        /// The four CCPayload bytes each own one index, 85 through 88: odd fields first, then even,
        /// with byte 1 before byte 2 in each half. Each read calls the helper again, because the
        /// property caches nothing.
        /// </summary>
        public byte CCPayloadDataByte1OddFields {
            get {
                return (byte) __GetValueUInt(85, "value__cc_payload_data_byte_1__odd_fields_");
            }
        }

        public byte CCPayloadDataByte2OddFields {
            get {
                return (byte) __GetValueUInt(86, "value__cc_payload_data_byte_2__odd_fields_");
            }
        }

        /// <summary>
        /// Even-field payload bytes start at 87, two above their odd counterparts. For example,
        /// CCPayloadDataByte2EvenFields is 86 + 2 = 88.
        /// </summary>
        public byte CCPayloadDataByte1EvenFields {
            get {
                return (byte) __GetValueUInt(87, "value__cc_payload_data_byte_1__even_fields_");
            }
        }

        public byte CCPayloadDataByte2EvenFields {
            get {
                return (byte) __GetValueUInt(88, "value__cc_payload_data_byte_2__even_fields_");
            }
        }

        /// <summary>
        /// The WSS header group at index 89 repeats the five-key pattern used at 84. Its keys,
        /// however, say even_field and odd_field in the singular, unlike the fields plural keys at
        /// 84 and 96. A key copied between groups must keep the exact spelling written here.
        /// </summary>
        public byte WSSHeaderFreeRunningFieldCounter {
            get {
                return (byte) __GetValueUInt(89, "value__wss_header__free_running_field_counter");
            }
        }

        public byte WSSHeaderEvenFieldDataErroneous {
            get {
                return (byte) __GetValueUInt(89, "value__wss_header__even_field__data_erroneous");
            }
        }

        public byte WSSHeaderEvenFieldBeingUpdated {
            get {
                return (byte) __GetValueUInt(89, "value__wss_header__even_field__being_updated");
            }
        }

        public byte WSSHeaderOddFieldDataErroneous {
            get {
                return (byte) __GetValueUInt(89, "value__wss_header__odd_field__data_erroneous");
            }
        }

        public byte WSSHeaderOddFieldBeingUpdated {
            get {
                return (byte) __GetValueUInt(89, "value__wss_header__odd_field__being_updated");
            }
        }

        /// <summary>
        /// Six read-only WSSI2CReadback bytes occupy indices 90 to 95. The odd-field readbacks 1 to
        /// 3 are at 90 to 92, and the even-field readbacks 1 to 3 are at 93 to 95. For example,
        /// readback 2 of the even fields is 93 + 1 = 94.
        /// </summary>
        public byte WSSI2CReadback1OddFields {
            get {
                return (byte) __GetValueUInt(90, "value__wss_i2c_readback_1__odd_fields_");
            }
        }

        public byte WSSI2CReadback2OddFields {
            get {
                return (byte) __GetValueUInt(91, "value__wss_i2c_readback_2__odd_fields_");
            }
        }

        public byte WSSI2CReadback3OddFields {
            get {
                return (byte) __GetValueUInt(92, "value__wss_i2c_readback_3__odd_fields_");
            }
        }

        public byte WSSI2CReadback1EvenFields {
            get {
                return (byte) __GetValueUInt(93, "value__wss_i2c_readback_1__even_fields_");
            }
        }

        public byte WSSI2CReadback2EvenFields {
            get {
                return (byte) __GetValueUInt(94, "value__wss_i2c_readback_2__even_fields_");
            }
        }

        public byte WSSI2CReadback3EvenFields {
            get {
                return (byte) __GetValueUInt(95, "value__wss_i2c_readback_3__even_fields_");
            }
        }

        /// <summary>
        /// The GS1 header at index 96 follows the same five-key layout as the CC header at 84, with
        /// plural fields in its keys. All five are read-only bytes.
        /// </summary>
        public byte GS1HeaderFreeRunningFieldCounter {
            get {
                return (byte) __GetValueUInt(96, "value__gs1_header__free_running_field_counter");
            }
        }

        public byte GS1HeaderEvenFieldsDataErroneous {
            get {
                return (byte) __GetValueUInt(96, "value__gs1_header__even_fields__data_erroneous");
            }
        }

        public byte GS1HeaderEvenFieldsBeingUpdated {
            get {
                return (byte) __GetValueUInt(96, "value__gs1_header__even_fields__being_updated");
            }
        }

        public byte GS1HeaderOddFieldsDataErroneous {
            get {
                return (byte) __GetValueUInt(96, "value__gs1_header__odd_fields__data_erroneous");
            }
        }

        public byte GS1HeaderOddFieldsBeingUpdated {
            get {
                return (byte) __GetValueUInt(96, "value__gs1_header__odd_fields__being_updated");
            }
        }

        /// <summary>
        /// The GS1 payload takes indices 97 to 100 in the same order as the CC payload: odd byte 1,
        /// odd byte 2, even byte 1, even byte 2.
        /// </summary>
        public byte GS1PayloadDataByte1OddFields {
            get {
                return (byte) __GetValueUInt(97, "value__gs1_payload_data_byte_1__odd_fields_");
            }
        }

        public byte GS1PayloadDataByte2OddFields {
            get {
                return (byte) __GetValueUInt(98, "value__gs1_payload_data_byte_2__odd_fields_");
            }
        }

        public byte GS1PayloadDataByte1EvenFields {
            get {
                return (byte) __GetValueUInt(99, "value__gs1_payload_data_byte_1__even_fields_");
            }
        }

        public byte GS1PayloadDataByte2EvenFields {
            get {
                return (byte) __GetValueUInt(100, "value__gs1_payload_data_byte_2__even_fields_");
            }
        }

        /// <summary>
        /// Index 101 carries a header-style group whose property names and keys have no prefix. It
        /// sits between the GS1 payload, which ends at 100, and the GS2 payload, which starts at
        /// 102. Its keys use the plural fields spelling.
        /// </summary>
        public byte FreeRunningFieldCounter {
            get {
                return (byte) __GetValueUInt(101, "value__free_running_field_counter");
            }
        }

        public byte EvenFieldsDataErroneous {
            get {
                return (byte) __GetValueUInt(101, "value__even_fields__data_erroneous");
            }
        }

        public byte EvenFieldsBeingUpdated {
            get {
                return (byte) __GetValueUInt(101, "value__even_fields__being_updated");
            }
        }

        public byte OddFieldsDataErroneous {
            get {
                return (byte) __GetValueUInt(101, "value__odd_fields__data_erroneous");
            }
        }

        public byte OddFieldsBeingUpdated {
            get {
                return (byte) __GetValueUInt(101, "value__odd_fields__being_updated");
            }
        }

        /// <summary>
        /// The GS2 payload has four bytes per field parity across indices 102 to 109. Odd bytes 1
        /// to 4 are at 102 to 105, and even bytes 1 to 4 are at 106 to 109. For example, even byte
        /// 3 is 106 + 2 = 108.
        /// </summary>
        public byte GS2PayloadDataByte1OddFields {
            get {
                return (byte) __GetValueUInt(102, "value__gs2_payload_data_byte_1__odd_fields_");
            }
        }

        public byte GS2PayloadDataByte2OddFields {
            get {
                return (byte) __GetValueUInt(103, "value__gs2_payload_data_byte_2__odd_fields_");
            }
        }

        public byte GS2PayloadDataByte3OddFields {
            get {
                return (byte) __GetValueUInt(104, "value__gs2_payload_data_byte_3__odd_fields_");
            }
        }

        public byte GS2PayloadDataByte4OddFields {
            get {
                return (byte) __GetValueUInt(105, "value__gs2_payload_data_byte_4__odd_fields_");
            }
        }

        public byte GS2PayloadDataByte1EvenFields {
            get {
                return (byte) __GetValueUInt(106, "value__gs2_payload_data_byte_1__even_fields_");
            }
        }

        public byte GS2PayloadDataByte2EvenFields {
            get {
                return (byte) __GetValueUInt(107, "value__gs2_payload_data_byte_2__even_fields_");
            }
        }

        public byte GS2PayloadDataByte3EvenFields {
            get {
                return (byte) __GetValueUInt(108, "value__gs2_payload_data_byte_3__even_fields_");
            }
        }

        public byte GS2PayloadDataByte4EvenFields {
            get {
                return (byte) __GetValueUInt(109, "value__gs2_payload_data_byte_4__even_fields_");
            }
        }

        /// <summary>
        /// Index 110 mixes one plain byte field with three enum fields. This property returns and
        /// accepts the raw byte, so all values 0 to 255 pass through it unchanged, with no enum
        /// layer between the caller and the helper.
        /// </summary>
        public byte PortAndScalerBackendClockSelection {
            get {
                return (byte) __GetValueUInt(110, "value__port_and_scaler_backend_clock_selection");
            }
            set {
                // No cast is written here because value is already a byte, unlike the enum setters
                // in this class.
                __SetValueUInt(110, "value__port_and_scaler_backend_clock_selection", value);
            }
        }

        /// <summary>
        /// TaskOfRegisterSetA and TaskOfRegisterSetB share the IDEnableDisable enum and index 110,
        /// so the same enum members apply to both. Only the key decides which field is read or
        /// written.
        /// </summary>
        public Saa7119.IDEnableDisable TaskOfRegisterSetA {
            get {
                return (Saa7119.IDEnableDisable)(byte) __GetValueUInt(110, "value__task_of_register_set_a");
            }
            set {
                __SetValueUInt(110, "value__task_of_register_set_a", (byte)value);
            }
        }

        public Saa7119.IDEnableDisable TaskOfRegisterSetB {
            get {
                return (Saa7119.IDEnableDisable)(byte) __GetValueUInt(110, "value__task_of_register_set_b");
            }
            set {
                __SetValueUInt(110, "value__task_of_register_set_b", (byte)value);
            }
        }

        /// <summary>
        /// The last of the four fields at index 110. It uses its own enum type,
        /// TYPIDGLOBALSETTINGS3.
        /// </summary>
        public Saa7119.TYPIDGLOBALSETTINGS3 ContinuousFieldMode {
            get {
                return (Saa7119.TYPIDGLOBALSETTINGS3)(byte) __GetValueUInt(110, "value__continuous_field_mode");
            }
            set {
                __SetValueUInt(110, "value__continuous_field_mode", (byte)value);
            }
        }

        /// <summary>
        /// Index 111 carries six read-write enum fields. Each has its own enum type,
        /// TYPIDIPORTCONTROLANANDDEFINITIONS0 through 5, in the same order as the properties are
        /// declared.
        /// </summary>
        public Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS0 VerticalSyncAndFieldIDSourceSelection {
            get {
                return (Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS0)(byte) __GetValueUInt(111, "value__vertical_sync_and_field_id_source_selection");
            }
            set {
                __SetValueUInt(111, "value__vertical_sync_and_field_id_source_selection", (byte)value);
            }
        }

        public Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS1 ChangeOf12LineCharacteristicOfTheRetimedVAndFSignals {
            get {
                return (Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS1)(byte) __GetValueUInt(111, "value__change_of_1_2_line_characteristic_of_the_retimed_v_and_f_signals");
            }
            set {
                __SetValueUInt(111, "value__change_of_1_2_line_characteristic_of_the_retimed_v_and_f_signals", (byte)value);
            }
        }

        public Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS2 ParityBitGenerationHammingForITUCodeSequenceOnIPort {
            get {
                return (Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS2)(byte) __GetValueUInt(111, "value__parity_bit_generation__hamming__for_itu_code_sequence_on_i_port");
            }
            set {
                __SetValueUInt(111, "value__parity_bit_generation__hamming__for_itu_code_sequence_on_i_port", (byte)value);
            }
        }

        /// <summary>
        /// Like every enum property here, the getter turns the helper's number into this enum
        /// through an intermediate byte. Reading and then writing the same value back therefore
        /// round-trips its low eight bits.
        /// </summary>
        public Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS3 RGB16565MappingToInternal16BitYUVOutputPath {
            get {
                return (Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS3)(byte) __GetValueUInt(111, "value__rgb16__565__mapping_to_internal_16_bit_yuv_output_path");
            }
            set {
                __SetValueUInt(111, "value__rgb16__565__mapping_to_internal_16_bit_yuv_output_path", (byte)value);
            }
        }

        public Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS4 SwapDataAssigmentsForPortsHPDAndIXDAllowsXPDAndHPDPortsToBeUsedAsYUVInputPath {
            get {
                return (Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS4)(byte) __GetValueUInt(111, "value__swap_data_assigments_for_ports_hpd_and_ixd__allows_xpd_and_hpd_ports_to_be_used_as_yuv_input_path_");
            }
            set {
                __SetValueUInt(111, "value__swap_data_assigments_for_ports_hpd_and_ixd__allows_xpd_and_hpd_ports_to_be_used_as_yuv_input_path_", (byte)value);
            }
        }

        public Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS5 LimitLevelImagePort {
            get {
                return (Saa7119.TYPIDIPORTCONTROLANANDDEFINITIONS5)(byte) __GetValueUInt(111, "value__limit_level_image_port");
            }
            set {
                __SetValueUInt(111, "value__limit_level_image_port", (byte)value);
            }
        }

        /// <summary>
        /// Index 112 carries five read-write enum fields. They are typed
        /// TYPIDXPORTIOENABLEKPHASECONTROL0 through 4 in declaration order.
        /// </summary>
        public Saa7119.TYPIDXPORTIOENABLEKPHASECONTROL0 XPortOutput {
            get {
                return (Saa7119.TYPIDXPORTIOENABLEKPHASECONTROL0)(byte) __GetValueUInt(112, "value__x_port_output");
            }
            set {
                __SetValueUInt(112, "value__x_port_output", (byte)value);
            }
        }

        /// <summary>
        /// The key here ends with a double underscore after xtri_at. The string must be passed
        /// exactly as written for the helper to find the field.
        /// </summary>
        public Saa7119.TYPIDXPORTIOENABLEKPHASECONTROL1 XPortOutputIsEnabledByPinXTRIAt {
            get {
                return (Saa7119.TYPIDXPORTIOENABLEKPHASECONTROL1)(byte) __GetValueUInt(112, "value__x_port_output_is_enabled_by_pin_xtri_at__");
            }
            set {
                __SetValueUInt(112, "value__x_port_output_is_enabled_by_pin_xtri_at__", (byte)value);
            }
        }

        public Saa7119.TYPIDXPORTIOENABLEKPHASECONTROL2 XRDYOutputSignalIs {
            get {
                return (Saa7119.TYPIDXPORTIOENABLEKPHASECONTROL2)(byte) __GetValueUInt(112, "value__xrdy_output_signal_is");
            }
            set {
                __SetValueUInt(112, "value__xrdy_output_signal_is", (byte)value);
            }
        }

        public Saa7119.TYPIDXPORTIOENABLEKPHASECONTROL3 MixOfXPORTInputDataAndDecoderInputData {
            get {
                return (Saa7119.TYPIDXPORTIOENABLEKPHASECONTROL3)(byte) __GetValueUInt(112, "value__mix_of_xport_input_data_and_decoder_input_data");
            }
            set {
                __SetValueUInt(112, "value__mix_of_xport_input_data_and_decoder_input_data", (byte)value);
            }
        }

        public Saa7119.TYPIDXPORTIOENABLEKPHASECONTROL4 OutputClockPhaseControl {
            get {
                return (Saa7119.TYPIDXPORTIOENABLEKPHASECONTROL4)(byte) __GetValueUInt(112, "value__output_clock_phase_control");
            }
            set {
                __SetValueUInt(112, "value__output_clock_phase_control", (byte)value);
            }
        }

        /// <summary>
        /// Index 113 carries eight properties: four IPortSignalDefinitions fields followed by four
        /// fields typed from the TYPIDIPORTFIFOFLAGANDARBITRATION family. All share the one index
        /// and differ only by key.
        /// </summary>
        public Saa7119.TYPIDIPORTSIGNALDEFINITIONS0 IPortSignalDefinitionsIGPH {
            get {
                return (Saa7119.TYPIDIPORTSIGNALDEFINITIONS0)(byte) __GetValueUInt(113, "value__i_port_signal_definitions__igph");
            }
            set {
                __SetValueUInt(113, "value__i_port_signal_definitions__igph", (byte)value);
            }
        }

        public Saa7119.TYPIDIPORTSIGNALDEFINITIONS1 IPortSignalDefinitionsIGPV {
            get {
                return (Saa7119.TYPIDIPORTSIGNALDEFINITIONS1)(byte) __GetValueUInt(113, "value__i_port_signal_definitions__igpv");
            }
            set {
                __SetValueUInt(113, "value__i_port_signal_definitions__igpv", (byte)value);
            }
        }

        /// <summary>
        /// The keys for IGP0 and IGP1 are spelled value__i___port_signal_definitions_igp0 and igp1,
        /// with three underscores. The IGPH and IGPV keys above use i_port, so the four keys do not
        /// share one prefix.
        /// </summary>
        public Saa7119.TYPIDIPORTSIGNALDEFINITIONS01 IPortSignalDefinitionsIGP0 {
            get {
                return (Saa7119.TYPIDIPORTSIGNALDEFINITIONS01)(byte) __GetValueUInt(113, "value__i___port_signal_definitions_igp0");
            }
            set {
                __SetValueUInt(113, "value__i___port_signal_definitions_igp0", (byte)value);
            }
        }

        public Saa7119.TYPIDIPORTSIGNALDEFINITIONS02 IPortSignalDefinitionsIGP1 {
            get {
                return (Saa7119.TYPIDIPORTSIGNALDEFINITIONS02)(byte) __GetValueUInt(113, "value__i___port_signal_definitions_igp1");
            }
            set {
                __SetValueUInt(113, "value__i___port_signal_definitions_igp1", (byte)value);
            }
        }

        /// <summary>
        /// The FIFO flag fields share index 113 with the signal-definition fields above. Writing
        /// one of them passes the same index as writing IGPH, with only the key telling them apart.
        /// </summary>
        public Saa7119.TYPIDIPORTFIFOFLAGANDARBITRATION0 FAEFIFOFlagAlmostEmptyLevel {
            get {
                return (Saa7119.TYPIDIPORTFIFOFLAGANDARBITRATION0)(byte) __GetValueUInt(113, "value__fae_fifo_flag_almost_empty_level");
            }
            set {
                __SetValueUInt(113, "value__fae_fifo_flag_almost_empty_level", (byte)value);
            }
        }

        public Saa7119.TYPIDIPORTFIFOFLAGANDARBITRATION1 FAFFIFOFlagAlmostFullLevel {
            get {
                return (Saa7119.TYPIDIPORTFIFOFLAGANDARBITRATION1)(byte) __GetValueUInt(113, "value__faf_fifo_flag_almost_full_level");
            }
            set {
                __SetValueUInt(113, "value__faf_fifo_flag_almost_full_level", (byte)value);
            }
        }

        /// <summary>
        /// This key also uses the three-underscore i___port spelling. In contrast, IPortPackingMode
        /// below uses i_port.
        /// </summary>
        public Saa7119.TYPIDIPORTFIFOFLAGANDARBITRATION2 IPortGlobalVideoTransferControl {
            get {
                return (Saa7119.TYPIDIPORTFIFOFLAGANDARBITRATION2)(byte) __GetValueUInt(113, "value__i___port_global_video_transfer_control");
            }
            set {
                __SetValueUInt(113, "value__i___port_global_video_transfer_control", (byte)value);
            }
        }

        public Saa7119.TYPIDIPORTFIFOFLAGANDARBITRATION3 IPortPackingMode {
            get {
                return (Saa7119.TYPIDIPORTFIFOFLAGANDARBITRATION3)(byte) __GetValueUInt(113, "value__i_port_packing_mode");
            }
            set {
                __SetValueUInt(113, "value__i_port_packing_mode", (byte)value);
            }
        }

        /// <summary>
        /// Index 114 carries six fields, and five of them share the enum type
        /// TYPIDXPORTSIGNALDEFGNALPOLARITIES0, so IDQ, IGPH, IGPV, IGP1 and IGP0 accept the same
        /// set of members. Here IGP1 is declared before IGP0, the reverse of the order at index
        /// 113.
        /// </summary>
        public Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES0 XPortSignalDefinitionsIDQ {
            get {
                return (Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES0)(byte) __GetValueUInt(114, "value__x_port_signal_definitions__idq");
            }
            set {
                __SetValueUInt(114, "value__x_port_signal_definitions__idq", (byte)value);
            }
        }

        public Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES0 XPortSignalDefinitionsIGPH {
            get {
                return (Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES0)(byte) __GetValueUInt(114, "value__x_port_signal_definitions__igph");
            }
            set {
                __SetValueUInt(114, "value__x_port_signal_definitions__igph", (byte)value);
            }
        }

        public Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES0 XPortSignalDefinitionsIGPV {
            get {
                return (Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES0)(byte) __GetValueUInt(114, "value__x_port_signal_definitions__igpv");
            }
            set {
                __SetValueUInt(114, "value__x_port_signal_definitions__igpv", (byte)value);
            }
        }

        public Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES0 XPortSignalDefinitionsIGP1 {
            get {
                return (Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES0)(byte) __GetValueUInt(114, "value__x_port_signal_definitions__igp1");
            }
            set {
                __SetValueUInt(114, "value__x_port_signal_definitions__igp1", (byte)value);
            }
        }

        public Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES0 XPortSignalDefinitionsIGP0 {
            get {
                return (Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES0)(byte) __GetValueUInt(114, "value__x_port_signal_definitions__igp0");
            }
            set {
                __SetValueUInt(114, "value__x_port_signal_definitions__igp0", (byte)value);
            }
        }

        /// <summary>
        /// The only field at index 114 with its own enum type, TYPIDXPORTSIGNALDEFGNALPOLARITIES5.
        /// </summary>
        public Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES5 DwordByteSwapInfluencesSerialOutputTiming {
            get {
                return (Saa7119.TYPIDXPORTSIGNALDEFGNALPOLARITIES5)(byte) __GetValueUInt(114, "value__dword_byte_swap__influences_serial_output_timing");
            }
            set {
                __SetValueUInt(114, "value__dword_byte_swap__influences_serial_output_timing", (byte)value);
            }
        }

        /// <summary>
        /// Index 115 carries three I-port enum fields typed TYPIDIPORTIOENABLEKPHASECONTROL0 to 2.
        /// The key for IPortOutput ends in a trailing underscore, value__i_port_output_.
        /// </summary>
        public Saa7119.TYPIDIPORTIOENABLEKPHASECONTROL0 IPortOutput {
            get {
                return (Saa7119.TYPIDIPORTIOENABLEKPHASECONTROL0)(byte) __GetValueUInt(115, "value__i_port_output_");
            }
            set {
                __SetValueUInt(115, "value__i_port_output_", (byte)value);
            }
        }

        public Saa7119.TYPIDIPORTIOENABLEKPHASECONTROL1 IPortDataClock {
            get {
                return (Saa7119.TYPIDIPORTIOENABLEKPHASECONTROL1)(byte) __GetValueUInt(115, "value__i_port_data_clock");
            }
            set {
                __SetValueUInt(115, "value__i_port_data_clock", (byte)value);
            }
        }

        public Saa7119.TYPIDIPORTIOENABLEKPHASECONTROL2 IDQAsGatedClock {
            get {
                return (Saa7119.TYPIDIPORTIOENABLEKPHASECONTROL2)(byte) __GetValueUInt(115, "value__idq_as_gated_clock");
            }
            set {
                __SetValueUInt(115, "value__idq_as_gated_clock", (byte)value);
            }
        }

        /// <summary>
        /// Index 116 carries six read-write enum fields. Five use TYPIDADCPORTCONTROLGLOBALSET0 to
        /// 4, and SignalFedToPort uses the separate type TYPIDADCPORTCONTROLGLOBALSET01.
        /// </summary>
        public Saa7119.TYPIDADCPORTCONTROLGLOBALSET0 DecoderAndVBISlicer {
            get {
                return (Saa7119.TYPIDADCPORTCONTROLGLOBALSET0)(byte) __GetValueUInt(116, "value__decoder_and_vbi_slicer");
            }
            set {
                __SetValueUInt(116, "value__decoder_and_vbi_slicer", (byte)value);
            }
        }

        public Saa7119.TYPIDADCPORTCONTROLGLOBALSET1 ScalerMode {
            get {
                return (Saa7119.TYPIDADCPORTCONTROLGLOBALSET1)(byte) __GetValueUInt(116, "value__scaler_mode");
            }
            set {
                __SetValueUInt(116, "value__scaler_mode", (byte)value);
            }
        }

        public Saa7119.TYPIDADCPORTCONTROLGLOBALSET2 AudioClockGeneration {
            get {
                return (Saa7119.TYPIDADCPORTCONTROLGLOBALSET2)(byte) __GetValueUInt(116, "value__audio_clock_generation");
            }
            set {
                __SetValueUInt(116, "value__audio_clock_generation", (byte)value);
            }
        }

        /// <summary>
        /// DPROG is written and read here at index 116. The read-only
        /// CopyOfBitDPROGCanBeUsedToDetectPowerUpAndStartUpFails reads a different key at index
        /// 121, so comparing the two involves two separate index-and-key pairs.
        /// </summary>
        public Saa7119.TYPIDADCPORTCONTROLGLOBALSET3 DPROG {
            get {
                return (Saa7119.TYPIDADCPORTCONTROLGLOBALSET3)(byte) __GetValueUInt(116, "value__dprog");
            }
            set {
                __SetValueUInt(116, "value__dprog", (byte)value);
            }
        }

        public Saa7119.TYPIDADCPORTCONTROLGLOBALSET4 Scaler {
            get {
                return (Saa7119.TYPIDADCPORTCONTROLGLOBALSET4)(byte) __GetValueUInt(116, "value__scaler");
            }
            set {
                __SetValueUInt(116, "value__scaler", (byte)value);
            }
        }

        /// <summary>
        /// Although its type name resembles GLOBALSET0, TYPIDADCPORTCONTROLGLOBALSET01 is a
        /// distinct enum. A value of DecoderAndVBISlicer's type cannot be assigned here without a
        /// cast.
        /// </summary>
        public Saa7119.TYPIDADCPORTCONTROLGLOBALSET01 SignalFedToPort {
            get {
                return (Saa7119.TYPIDADCPORTCONTROLGLOBALSET01)(byte) __GetValueUInt(116, "value__signal_fed_to_port");
            }
            set {
                __SetValueUInt(116, "value__signal_fed_to_port", (byte)value);
            }
        }

        /// <summary>
        /// Index 117 carries four enum fields typed TYPIDPANORAMAANDKEYSTONING0 to 3. The last one
        /// sets the timing grid used by the left-slope value at index 118.
        /// </summary>
        public Saa7119.TYPIDPANORAMAANDKEYSTONING0 PanoramaMode {
            get {
                return (Saa7119.TYPIDPANORAMAANDKEYSTONING0)(byte) __GetValueUInt(117, "value__panorama_mode");
            }
            set {
                __SetValueUInt(117, "value__panorama_mode", (byte)value);
            }
        }

        public Saa7119.TYPIDPANORAMAANDKEYSTONING1 PanelMode {
            get {
                return (Saa7119.TYPIDPANORAMAANDKEYSTONING1)(byte) __GetValueUInt(117, "value__panel_mode");
            }
            set {
                __SetValueUInt(117, "value__panel_mode", (byte)value);
            }
        }

        public Saa7119.TYPIDPANORAMAANDKEYSTONING2 HorizontalScalingModes {
            get {
                return (Saa7119.TYPIDPANORAMAANDKEYSTONING2)(byte) __GetValueUInt(117, "value__horizontal_scaling_modes");
            }
            set {
                __SetValueUInt(117, "value__horizontal_scaling_modes", (byte)value);
            }
        }

        public Saa7119.TYPIDPANORAMAANDKEYSTONING3 TimingGridForTheShiftOfTheOutputPositionLeftSlopeInKeystoneMode {
            get {
                return (Saa7119.TYPIDPANORAMAANDKEYSTONING3)(byte) __GetValueUInt(117, "value__timing_grid_for_the_shift_of_the_output_position__left_slope__in_keystone_mode");
            }
            set {
                __SetValueUInt(117, "value__timing_grid_for_the_shift_of_the_output_position__left_slope__in_keystone_mode", (byte)value);
            }
        }

        /// <summary>
        /// The two keystone slopes are raw bytes at their own indices, left at 118 and right at
        /// 119. Their setters pass the byte through unchanged, so 0 to 255 is the full range these
        /// properties can carry.
        /// </summary>
        public byte LeftSlopeForKeystoneCompensation {
            get {
                return (byte) __GetValueUInt(118, "value__left_slope_for_keystone_compensation_");
            }
            set {
                __SetValueUInt(118, "value__left_slope_for_keystone_compensation_", value);
            }
        }

        public byte RightSlopeForKeystoneCompensation {
            get {
                return (byte) __GetValueUInt(119, "value__right_slope_for_keystone_compensation_");
            }
            set {
                __SetValueUInt(119, "value__right_slope_for_keystone_compensation_", value);
            }
        }

        /// <summary>
        /// Both properties at index 120 use the enum TYPIDSTATUSINFORMATIOATIONEDGIPART0 and,
        /// unlike the status fields at index 121, both have setters.
        /// </summary>
        public Saa7119.TYPIDSTATUSINFORMATIOATIONEDGIPART0 EdgiFifoFull {
            get {
                return (Saa7119.TYPIDSTATUSINFORMATIOATIONEDGIPART0)(byte) __GetValueUInt(120, "value__edgi_fifo_full");
            }
            set {
                __SetValueUInt(120, "value__edgi_fifo_full", (byte)value);
            }
        }

        public Saa7119.TYPIDSTATUSINFORMATIOATIONEDGIPART0 EdgiEdgeBufferFull {
            get {
                return (Saa7119.TYPIDSTATUSINFORMATIOATIONEDGIPART0)(byte) __GetValueUInt(120, "value__edgi_edge_buffer_full");
            }
            set {
                __SetValueUInt(120, "value__edgi_edge_buffer_full", (byte)value);
            }
        }

        /// <summary>
        /// Index 121 carries eight read-only status fields, all returned as bytes. As with the
        /// other read-only groups, they differ only in the key passed with the shared index.
        /// </summary>
        public byte StatusOfTheFieldSequenceIDAtTheScalersOutputScalerProcessingDependent {
            get {
                return (byte) __GetValueUInt(121, "value__status_of_the_field_sequence_id_at_the_scalers_output__scaler_processing_dependent");
            }
        }

        public byte StatusOfTheFieldSequenceIDAtTheScalersInput {
            get {
                return (byte) __GetValueUInt(121, "value__status_of_the_field_sequence_id_at_the_scalers_input");
            }
        }

        public byte ErrorFlagOfScalersOutputFormatter {
            get {
                return (byte) __GetValueUInt(121, "value__error_flag_of_scalers_output_formatter");
            }
        }

        public byte CopyOfBitDPROGCanBeUsedToDetectPowerUpAndStartUpFails {
            get {
                return (byte) __GetValueUInt(121, "value__copy_of_bit_dprog__can_be_used_to_detect_power_up_and_start_up_fails");
            }
        }

        /// <summary>
        /// The overflow and almost-filled flags are read through separate keys. Reading both means
        /// two helper calls, not one combined read.
        /// </summary>
        public byte StatusOfTheInternalFIFOOverflowFlag {
            get {
                return (byte) __GetValueUInt(121, "value__status_of_the_internal__fifo_overflow__flag");
            }
        }

        public byte StatusOfTheInternalFIFOAlmostFilledFlag {
            get {
                return (byte) __GetValueUInt(121, "value__status_of_the_internal__fifo_almost_filled__flag");
            }
        }

        /// <summary>
        /// The ITRI and XTRI status fields are the last two keys at index 121. Each is returned as
        /// a raw byte.
        /// </summary>
        public byte StatusOnInputPinITRIIfNotUsedFor3StateControlUsableAsHardwareFlagForSoftwareUse {
            get {
                return (byte) __GetValueUInt(121, "value__status_on_input_pin_itri__if_not_used_for_3_state_control__usable_as_hardware_flag_for_software_use");
            }
        }

        public byte StatusOnInputPinXTRIIfNotUsedFor3StateControlUsableAsHardwareFlagForSoftwareUse {
            get {
                return (byte) __GetValueUInt(121, "value__status_on_input_pin_xtri__if_not_used_for_3_state_control__usable_as_hardware_flag_for_software_use");
            }
        }

        /// <summary>
        /// Index 122 carries five RegSetA task-handling fields, typed TYPIDTATASKHANDLINGCONTROL0
        /// to 4 in declaration order. The keys for the event-handler and next-task fields end with
        /// a double underscore.
        /// </summary>
        public Saa7119.TYPIDTATASKHANDLINGCONTROL0 RegSetAEventHandlerTriggers {
            get {
                return (Saa7119.TYPIDTATASKHANDLINGCONTROL0)(byte) __GetValueUInt(122, "value__regset_a__event_handler_triggers__");
            }
            set {
                __SetValueUInt(122, "value__regset_a__event_handler_triggers__", (byte)value);
            }
        }

        public Saa7119.TYPIDTATASKHANDLINGCONTROL1 RegSetANextTask {
            get {
                return (Saa7119.TYPIDTATASKHANDLINGCONTROL1)(byte) __GetValueUInt(122, "value__regset_a__next_task__");
            }
            set {
                __SetValueUInt(122, "value__regset_a__next_task__", (byte)value);
            }
        }

        public Saa7119.TYPIDTATASKHANDLINGCONTROL2 RegSetATaskHandlingControl {
            get {
                return (Saa7119.TYPIDTATASKHANDLINGCONTROL2)(byte) __GetValueUInt(122, "value__regset_a__task_handling_control");
            }
            set {
                __SetValueUInt(122, "value__regset_a__task_handling_control", (byte)value);
            }
        }

        public Saa7119.TYPIDTATASKHANDLINGCONTROL3 RegSetAOutputFieldID {
            get {
                return (Saa7119.TYPIDTATASKHANDLINGCONTROL3)(byte) __GetValueUInt(122, "value__regset_a__output_field_id");
            }
            set {
                __SetValueUInt(122, "value__regset_a__output_field_id", (byte)value);
            }
        }

        /// <summary>
        /// The last of the five fields at index 122. Its key is
        /// value__regset_a__scaler_sav_eav_byte, written with single underscores between sav, eav
        /// and byte.
        /// </summary>
        public Saa7119.TYPIDTATASKHANDLINGCONTROL4 RegSetAScalerSAVEAVByte {
            get {
                return (Saa7119.TYPIDTATASKHANDLINGCONTROL4)(byte) __GetValueUInt(122, "value__regset_a__scaler_sav_eav_byte");
            }
            set {
                __SetValueUInt(122, "value__regset_a__scaler_sav_eav_byte", (byte)value);
            }
        }

        /// <summary>
        /// Index 123 carries the four RegSetA format fields, typed
        /// TYPIDTAXPORTFORMATSDCONFIGURATION0 to 3.
        /// </summary>
        public Saa7119.TYPIDTAXPORTFORMATSDCONFIGURATION0 RegSetASamplingScheme {
            get {
                return (Saa7119.TYPIDTAXPORTFORMATSDCONFIGURATION0)(byte) __GetValueUInt(123, "value__regset_a__sampling_scheme");
            }
            set {
                __SetValueUInt(123, "value__regset_a__sampling_scheme", (byte)value);
            }
        }

        public Saa7119.TYPIDTAXPORTFORMATSDCONFIGURATION1 RegSetAChromaIsProvidedRegSetA {
            get {
                return (Saa7119.TYPIDTAXPORTFORMATSDCONFIGURATION1)(byte) __GetValueUInt(123, "value__regset_a__chroma_is_provided_reg__set__a_");
            }
            set {
                __SetValueUInt(123, "value__regset_a__chroma_is_provided_reg__set__a_", (byte)value);
            }
        }

        /// <summary>
        /// The scaler-input-source and format-config-source keys both end with a double underscore,
        /// and they must be passed exactly as written.
        /// </summary>
        public Saa7119.TYPIDTAXPORTFORMATSDCONFIGURATION2 RegSetAScalerInputSource {
            get {
                return (Saa7119.TYPIDTAXPORTFORMATSDCONFIGURATION2)(byte) __GetValueUInt(123, "value__regset_a__scaler_input_source__");
            }
            set {
                __SetValueUInt(123, "value__regset_a__scaler_input_source__", (byte)value);
            }
        }

        public Saa7119.TYPIDTAXPORTFORMATSDCONFIGURATION3 RegSetAScalerInputFormatConfigSource {
            get {
                return (Saa7119.TYPIDTAXPORTFORMATSDCONFIGURATION3)(byte) __GetValueUInt(123, "value__regset_a__scaler_input_format_config_source__");
            }
            set {
                __SetValueUInt(123, "value__regset_a__scaler_input_format_config_source__", (byte)value);
            }
        }
    }
}
