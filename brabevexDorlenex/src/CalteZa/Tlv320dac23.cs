/*
 * Builds one outgoing message per register group of the converter and sends it over I2C whenever a
 * setter or trigger method changes it, or holds it back for a later batch. The constructor loads
 * the description file, then __Init resolves 22 group ids into transmit and receive messages and
 * fills every transmit message with defaults. Each public setter names its slot and a field id.
 * __SetValueUInt stores the value in that slot's message, and __TransferDataTx either sends the
 * whole message at once or marks the slot pending. With AutoFlush off, Flush or re-enabling
 * AutoFlush later sends each pending slot once, so several fields in one slot travel together.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    /// <summary>
    /// Driver for one audio converter at a fixed I2C address. Its register map comes from
    /// "tlv320dac23.dorlenex" in the given directory. Each of the 22 slots holds one message built from
    /// one value group of that file. Properties only write; this class has no read path.
    /// </summary>
    public class Tlv320dac23 {
        /// <summary>
        /// Enum numbers are the raw field values; every setter casts the member to byte and stores
        /// that number unchanged.
        /// </summary>
        public enum TypeLineInputLeftMute : byte {
            LeftLineInputNormalOperation = 0x00,
            LeftLineInputMuted = 0x01,
        }

        public enum TypeLineInputRightMute : byte {
            RightLineInputNormalOperation = 0x00,
            RightLineInputMuted = 0x01,
        }

        /// <summary>
        /// Apart from Mute at 0x00, the codes run without gaps from 0x30 up to 0x7F, one per name.
        /// The setter writes the code itself, so Value_0DB puts 0x79 into the field. Names ending
        /// in __1 are separate members with their own codes, not aliases of the earlier names.
        /// </summary>
        public enum TypeVolumeControl : byte {
            Mute = 0x00,
            Value_73DBMute = 0x30,
            Value_72DB = 0x31,
            Value_71DB = 0x32,
            Value_70DB = 0x33,
            Value_69DB = 0x34,
            Value_68DB = 0x35,
            Value_67DB = 0x36,
            Value_66DB = 0x37,
            Value_65DB = 0x38,
            Value_64DB = 0x39,
            Value_63DB = 0x3A,
            Value_62DB = 0x3B,
            Value_61DB = 0x3C,
            Value_60DB = 0x3D,
            Value_59DB = 0x3E,
            Value_58DB = 0x3F,
            Value_57DB = 0x40,
            Value_56DB = 0x41,
            Value_55DB = 0x42,
            Value_54DB = 0x43,
            Value_53DB = 0x44,
            Value_52DB = 0x45,
            Value_51DB = 0x46,
            Value_50DB = 0x47,
            Value_49DB = 0x48,
            Value_48DB = 0x49,
            Value_47DB = 0x4A,
            Value_46DB = 0x4B,
            Value_45DB = 0x4C,
            Value_44DB = 0x4D,
            Value_43DB = 0x4E,
            Value_42DB = 0x4F,
            Value_41DB = 0x50,
            Value_40DB = 0x51,
            Value_39DB = 0x52,
            Value_38DB = 0x53,
            Value_37DB = 0x54,
            Value_36DB = 0x55,
            Value_35DB = 0x56,
            Value_34DB = 0x57,
            Value_33DB = 0x58,
            Value_32DB = 0x59,
            Value_31DB = 0x5A,
            Value_30DB = 0x5B,
            Value_29DB = 0x5C,
            Value_28DB = 0x5D,
            Value_27DB = 0x5E,
            Value_26DB = 0x5F,
            Value_25DB = 0x60,
            Value_24DB = 0x61,
            Value_23DB = 0x62,
            Value_22DB = 0x63,
            Value_21DB = 0x64,
            Value_20DB = 0x65,
            Value_19DB = 0x66,
            Value_18DB = 0x67,
            Value_17DB = 0x68,
            Value_16DB = 0x69,
            Value_15DB = 0x6A,
            Value_14DB = 0x6B,
            Value_13DB = 0x6C,
            Value_12DB = 0x6D,
            Value_11DB = 0x6E,
            Value_10DB = 0x6F,
            Value_9DB = 0x70,
            Value_8DB = 0x71,
            Value_7DB = 0x72,
            Value_6DB = 0x73,
            Value_5DB = 0x74,
            Value_4DB = 0x75,
            Value_3DB = 0x76,
            Value_2DB = 0x77,
            Value_1DB = 0x78,
            Value_0DB = 0x79,
            Value_1DB__1 = 0x7A,
            Value_2DB__1 = 0x7B,
            Value_3DB__1 = 0x7C,
            Value_4DB__1 = 0x7D,
            Value_5DB__1 = 0x7E,
            Value_6DB__1 = 0x7F,
        }

        public enum TypeVolumeLeftUpdate : byte {
            LeftSimultaneousHeadphoneVolumeMuteUpdateDisabled = 0x00,
            LeftSimultaneousHeadphoneVolumeMuteUpdateEnabled = 0x01,
        }

        public enum TypeVolumeLeftZeroCross : byte {
            LeftChannelZeroCrossDetectOff = 0x00,
            LeftChannelZeroCrossDetectOn = 0x01,
        }

        public enum TypeVolumeRightZeroCross : byte {
            RightChannelZeroCrossDetectOff = 0x00,
            RightChannelZeroCrossDetectOn = 0x01,
        }

        public enum TypeAnalogAudioDac : byte {
            DACSelectOff = 0x00,
            DACSelected = 0x01,
        }

        public enum TypeAnalogAudioBypass : byte {
            BypassDisabled = 0x00,
            BypassEnabled = 0x01,
        }

        public enum TypeDigitalAudioMute : byte {
            DACSoftMuteDisabled = 0x00,
            DACSoftMuteEnabled = 0x01,
        }

        public enum TypeDigitalAudioDeEmphasis : byte {
            DeEmphasisControlDisabled = 0x00,
            DeEmphasisControl32KHz = 0x01,
            DeEmphasisControl441KHz = 0x02,
            DeEmphasisControl48KHz = 0x03,
        }

        public enum TypePowerDownPower : byte {
            PowerOn = 0x00,
            PowerOff = 0x01,
        }

        public enum TypePowerDownClock : byte {
            ClockOn = 0x00,
            ClockOff = 0x01,
        }

        public enum TypePowerDownOsc : byte {
            OscillatorOn = 0x00,
            OscillatorOff = 0x01,
        }

        /// <summary>
        /// OutputsOff is 0x01 and OutputsOn 0x00, the same pattern as the other power-down enums.
        /// The order of members in the declaration has no effect on the value written.
        /// </summary>
        public enum TypePowerDownOut : byte {
            OutputsOff = 0x01,
            OutputsOn = 0x00,
        }

        public enum TypePowerDownDac : byte {
            DACOn = 0x00,
            DACOff = 0x01,
        }

        public enum TypePowerDownLine : byte {
            LineInputOn = 0x00,
            LineInputOff = 0x01,
        }

        public enum TypeDigitalInterfaceMode : byte {
            SlaveMode = 0x00,
            MasterMode = 0x01,
        }

        public enum TypeDigitalInterfaceSwap : byte {
            DACLeftRightSwapDisabled = 0x00,
            DACLeftRightSwapEnabled = 0x01,
        }

        public enum TypeDigitalInterfacePhase : byte {
            DACLeftRightPhaseRightChannelOnLRCINHigh = 0x00,
            DACLeftRightPhaseRightChannelOnLRCINLow = 0x01,
        }

        public enum TypeDigitalInterfaceBit : byte {
            InputBitLength16Bit = 0x00,
            InputBitLength20Bit = 0x01,
            InputBitLength24Bit = 0x02,
            InputBitLength32Bit = 0x03,
        }

        public enum TypeDigitalInterfaceFormat : byte {
            DataFormatMSBFirstRightAligned = 0x00,
            DataFormatMSBFirstLeftAligned = 0x01,
            DataFormatI2SFormatMSBFirstLeft1Aligned = 0x02,
            DataFormatDSPFormatFrameSyncFollowedByTwoDataWords = 0x03,
        }

        public enum TypeSampleRateOutput : byte {
            ClockOutputDividerMCLK = 0x00,
            ClockOutputDividerMCLK2 = 0x01,
        }

        public enum TypeSampleRateInput : byte {
            ClockInputDividerMCLK = 0x00,
            ClockInputDividerMCLK2 = 0x01,
        }

        public enum TypeSampleRateBase : byte {
            OversamplingRateUSBMode250FsNormalMode256Fs = 0x00,
            OversamplingRateUSBMode272FsNormalMode384Fs = 0x01,
        }

        public enum TypeSampleRateClock : byte {
            ClockModeNormal = 0x00,
            ClockModeUSB = 0x01,
        }

        public enum TypeInterfaceActivation : byte {
            InterfaceInaktive = 0x00,
            InterfaceActive = 0x01,
        }

        /// <summary>
        /// The map holds the directory list and the file bound to this address; the master is built
        /// from it and performs every transfer in this class.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;

        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by slot 0 to 21. A slot's setters always change the same message object, so
        /// fields written earlier in that slot are sent again with each later transfer of it.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive-side messages, one per slot, each built from the same value group as its
        /// transmit counterpart.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, a write is transferred at once; when false, it only sets the slot's flag in
        /// m_tx_flush_needed.
        /// </summary>
        private Boolean m_tx_auto_flush;
        /// <summary>
        /// One pending flag per slot. A flag is set only while AutoFlush is off and is cleared by
        /// Flush once that slot's transfer returns.
        /// </summary>
        private Boolean[] m_tx_flush_needed;

        /// <summary>
        /// The board is only handed to the master; the address selects the description file entry
        /// and is kept for building every message.
        /// </summary>
        public Tlv320dac23(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            // Set up the DORLENEX objects
            m_dorlenex_map = new DorlenexMap();
            // The directory must hold the description file before SetDorlenexFile and GetValueGroups
            // run. Otherwise __Init cannot find the value groups.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds the file name to this address, so that GetValueGroups for the same address in
            // __Init returns its groups.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "tlv320dac23.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            // save off given arguments
            m_i2c_addr = i2c_addr;
            // AutoFlush starts on, so every setter call is transferred immediately until a caller
            // turns it off.
            m_tx_auto_flush = true;

            // Called when actually initialized
            __Init();
        }

        /// <summary>
        /// Sends slot 0's message as it currently stands, with no field changed. After construction
        /// that is the default data, or else whatever LineInputLeftD80LIM last stored.
        /// </summary>
        public void LineInputLeftD80LeftSimultaneousLineVolumeMuteUpdateDisabled() {
            __TriggerValueEmpty(0);
        }
        /// <summary>
        /// Writes the mute field into slot 0, the same message the method above sends, so either
        /// call transfers the full message including this value.
        /// </summary>
        public TypeLineInputLeftMute LineInputLeftD80LIM { set { __SetValueUInt(0, "value__line_input_left_d80_lim", (byte)value); } }
        /// <summary>
        /// Same pattern for slot 1; slots 2 and 3 repeat it for the right side.
        /// </summary>
        public void LineInputLeftD81LeftSimultaneousLineVolumeMuteUpdateEnabled() {
            __TriggerValueEmpty(1);
        }
        public TypeLineInputLeftMute LineInputLeftD81LIM { set { __SetValueUInt(1, "value__line_input_left_d81_lim", (byte)value); } }
        public void LineInputRightD80RightSimultaneousLineVolumeMuteUpdateDisabled() {
            __TriggerValueEmpty(2);
        }
        public TypeLineInputRightMute LineInputRightD80RIM { set { __SetValueUInt(2, "value__line_input_right_d80_rim", (byte)value); } }
        public void LineInputRightD81RightSimultaneousLineVolumeMuteUpdateEnabled() {
            __TriggerValueEmpty(3);
        }
        public TypeLineInputRightMute LineInputRightD81RIM { set { __SetValueUInt(3, "value__line_input_right_d81_rim", (byte)value); } }
        /// <summary>
        /// Resends slot 4 unchanged, carrying the latest zero-cross and volume values stored by the
        /// two setters below.
        /// </summary>
        public void VolumeLeftD80LeftSimultaneousHeadphoneVolumeMuteUpdateDisabled() {
            __TriggerValueEmpty(4);
        }
        /// <summary>
        /// Zero-cross and volume share slot 4. With AutoFlush on, setting both costs two transfers,
        /// and the second carries both new values. With AutoFlush off, one Flush sends them in a
        /// single transfer.
        /// </summary>
        public TypeVolumeLeftZeroCross VolumeLeftD80LZC { set { __SetValueUInt(4, "value__volume_left_d80_lzc", (byte)value); } }
        public TypeVolumeControl VolumeLeftD80LHV { set { __SetValueUInt(4, "value__volume_left_d80_lhv", (byte)value); } }
        public void VolumeLeftD81LeftSimultaneousHeadphoneVolumeMuteUpdateEnabled() {
            __TriggerValueEmpty(5);
        }
        public TypeVolumeLeftZeroCross VolumeLeftD81LZC { set { __SetValueUInt(5, "value__volume_left_d81_lzc", (byte)value); } }
        /// <summary>
        /// Slots 5 to 7 repeat the slot 4 layout; each trigger method resends its own slot's two
        /// fields.
        /// </summary>
        public TypeVolumeControl VolumeLeftD81LHV { set { __SetValueUInt(5, "value__volume_left_d81_lhv", (byte)value); } }
        public void VolumeRightD80RightSimultaneousHeadphoneVolumeMuteUpdateDisabled() {
            __TriggerValueEmpty(6);
        }
        public TypeVolumeRightZeroCross VolumeRightD80RZC { set { __SetValueUInt(6, "value__volume_right_d80_rzc", (byte)value); } }
        public TypeVolumeControl VolumeRightD80RHV { set { __SetValueUInt(6, "value__volume_right_d80_rhv", (byte)value); } }
        public void VolumeRightD81RightSimultaneousHeadphoneVolumeMuteUpdateEnabled() {
            __TriggerValueEmpty(7);
        }
        public TypeVolumeRightZeroCross VolumeRightD81RZC { set { __SetValueUInt(7, "value__volume_right_d81_rzc", (byte)value); } }
        public TypeVolumeControl VolumeRightD81RHV { set { __SetValueUInt(7, "value__volume_right_d81_rhv", (byte)value); } }
        /// <summary>
        /// Slots 8 to 11 each carry two fields. The D80 and D81 forms of a property write different
        /// slots and never touch each other's message.
        /// </summary>
        public TypeAnalogAudioDac AnalogAudioD80DAC { set { __SetValueUInt(8, "value__analog_audio_d80_dac_", (byte)value); } }
        public TypeAnalogAudioBypass AnalogAudioD80BYP { set { __SetValueUInt(8, "value__analog_audio_d80_byp", (byte)value); } }
        public TypeAnalogAudioDac AnalogAudioD81DAC { set { __SetValueUInt(9, "value__analog_audio_d81_dac_", (byte)value); } }
        public TypeAnalogAudioBypass AnalogAudioD81BYP { set { __SetValueUInt(9, "value__analog_audio_d81_byp", (byte)value); } }
        public TypeDigitalAudioMute DigitalAudioD80DACM { set { __SetValueUInt(10, "value__digital_audio_d80_dacm", (byte)value); } }
        public TypeDigitalAudioDeEmphasis DigitalAudioD80DEEMP { set { __SetValueUInt(10, "value__digital_audio_d80_deemp", (byte)value); } }
        public TypeDigitalAudioMute DigitalAudioD81DACM { set { __SetValueUInt(11, "value__digital_audio_d81_dacm", (byte)value); } }
        public TypeDigitalAudioDeEmphasis DigitalAudioD81DEEMP { set { __SetValueUInt(11, "value__digital_audio_d81_deemp", (byte)value); } }
        /// <summary>
        /// Six fields share slot 12. With AutoFlush off, all six can be set and sent as one
        /// transfer; slot 13 holds the D81 set.
        /// </summary>
        public TypePowerDownPower PowerDownD80OFF { set { __SetValueUInt(12, "value__power_down_d80_off", (byte)value); } }
        public TypePowerDownClock PowerDownD80CLK { set { __SetValueUInt(12, "value__power_down_d80_clk", (byte)value); } }
        public TypePowerDownOsc PowerDownD80OSC { set { __SetValueUInt(12, "value__power_down_d80_osc", (byte)value); } }
        public TypePowerDownOut PowerDownD80OUT { set { __SetValueUInt(12, "value__power_down_d80_out", (byte)value); } }
        public TypePowerDownDac PowerDownD80DAC { set { __SetValueUInt(12, "value__power_down_d80_dac", (byte)value); } }
        public TypePowerDownLine PowerDownD80LINE { set { __SetValueUInt(12, "value__power_down_d80_line", (byte)value); } }
        public TypePowerDownPower PowerDownD81OFF { set { __SetValueUInt(13, "value__power_down_d81_off", (byte)value); } }
        public TypePowerDownClock PowerDownD81CLK { set { __SetValueUInt(13, "value__power_down_d81_clk", (byte)value); } }
        public TypePowerDownOsc PowerDownD81OSC { set { __SetValueUInt(13, "value__power_down_d81_osc", (byte)value); } }
        public TypePowerDownOut PowerDownD81OUT { set { __SetValueUInt(13, "value__power_down_d81_out", (byte)value); } }
        public TypePowerDownDac PowerDownD81DAC { set { __SetValueUInt(13, "value__power_down_d81_dac", (byte)value); } }
        public TypePowerDownLine PowerDownD81LINE { set { __SetValueUInt(13, "value__power_down_d81_line", (byte)value); } }
        /// <summary>
        /// Slots 14 and 15 follow the same sharing pattern, with five fields each.
        /// </summary>
        public TypeDigitalInterfaceMode DigitalInterfaceD80MS { set { __SetValueUInt(14, "value__digital_interface_d80_ms", (byte)value); } }
        public TypeDigitalInterfaceSwap DigitalInterfaceD80LRSWAP { set { __SetValueUInt(14, "value__digital_interface_d80_lrswap", (byte)value); } }
        public TypeDigitalInterfacePhase DigitalInterfaceD80LRP { set { __SetValueUInt(14, "value__digital_interface_d80_lrp", (byte)value); } }
        public TypeDigitalInterfaceBit DigitalInterfaceD80IWL { set { __SetValueUInt(14, "value__digital_interface_d80_iwl", (byte)value); } }
        public TypeDigitalInterfaceFormat DigitalInterfaceD80FOR { set { __SetValueUInt(14, "value__digital_interface_d80_for", (byte)value); } }
        public TypeDigitalInterfaceMode DigitalInterfaceD81MS { set { __SetValueUInt(15, "value__digital_interface_d81_ms", (byte)value); } }
        public TypeDigitalInterfaceSwap DigitalInterfaceD81LRSWAP { set { __SetValueUInt(15, "value__digital_interface_d81_lrswap", (byte)value); } }
        public TypeDigitalInterfacePhase DigitalInterfaceD81LRP { set { __SetValueUInt(15, "value__digital_interface_d81_lrp", (byte)value); } }
        public TypeDigitalInterfaceBit DigitalInterfaceD81IWL { set { __SetValueUInt(15, "value__digital_interface_d81_iwl", (byte)value); } }
        public TypeDigitalInterfaceFormat DigitalInterfaceD81FOR { set { __SetValueUInt(15, "value__digital_interface_d81_for", (byte)value); } }
        /// <summary>
        /// Slots 16 and 17 hold five fields each; all but the SR field take enum members.
        /// </summary>
        public TypeSampleRateOutput SampleRateD80CLKOUT { set { __SetValueUInt(16, "value__sample_rate_d80_clkout", (byte)value); } }
        public TypeSampleRateInput SampleRateD80CLKIN { set { __SetValueUInt(16, "value__sample_rate_d80_clkin", (byte)value); } }
        /// <summary>
        /// Takes a plain byte rather than an enum. This class checks no range and passes the number
        /// on as a UInt32.
        /// </summary>
        public byte SampleRateD80SR { set { __SetValueUInt(16, "value__sample_rate_d80_sr", value); } }
        public TypeSampleRateBase SampleRateD80BOSR { set { __SetValueUInt(16, "value__sample_rate_d80_bosr", (byte)value); } }
        public TypeSampleRateClock SampleRateD80USBNORMAL { set { __SetValueUInt(16, "value__sample_rate_d80_usbnormal", (byte)value); } }
        public TypeSampleRateOutput SampleRateD81CLKOUT { set { __SetValueUInt(17, "value__sample_rate_d81_clkout", (byte)value); } }
        public TypeSampleRateInput SampleRateD81CLKIN { set { __SetValueUInt(17, "value__sample_rate_d81_clkin", (byte)value); } }
        public byte SampleRateD81SR { set { __SetValueUInt(17, "value__sample_rate_d81_sr", value); } }
        public TypeSampleRateBase SampleRateD81BOSR { set { __SetValueUInt(17, "value__sample_rate_d81_bosr", (byte)value); } }
        public TypeSampleRateClock SampleRateD81USBNORMAL { set { __SetValueUInt(17, "value__sample_rate_d81_usbnormal", (byte)value); } }
        /// <summary>
        /// Slots 18 and 19 each hold a single field, so every set is its own transfer unless
        /// AutoFlush is off.
        /// </summary>
        public TypeInterfaceActivation InterfaceActivationD80ACT { set { __SetValueUInt(18, "value__interface_activation_d80_act", (byte)value); } }
        public TypeInterfaceActivation InterfaceActivationD81ACT { set { __SetValueUInt(19, "value__interface_activation_d81_act", (byte)value); } }
        /// <summary>
        /// Widens to UInt32 before storage. This class enforces no range, so whether a larger
        /// number is accepted is up to set_DataAsUInt.
        /// </summary>
        public byte ResetD80RES { set { __SetValueUInt(20, "value__reset_d80_res", value); } }
        public ushort ResetD81RES { set { __SetValueUInt(21, "value__reset_d81_res", value); } }

        /// <summary>
        /// Resolves one group id to its index and builds the slot's messages from that group. An id
        /// absent from the loaded file yields -1 and throws, which aborts construction, so no
        /// instance exists with an empty slot. With process_call true, the receive slot shares the
        /// transmit object; every call in __Init passes false, so each slot gets a separate receive
        /// message.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, Boolean process_call) {
            int group_idx = value_groups.FindIndexById(id);
            if (group_idx == -1) {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);
            if (process_call) {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            } else {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_idx]);
            }
        }

        /// <summary>
        /// The id passed for a slot names its group. The slot's setters then address fields inside
        /// it by their own ids, which may equal the group id, as for slots 8 and 12.
        /// </summary>
        private void __Init()
        {
            // Depends on SetDorlenexFile in the constructor having bound the file to this same
            // address.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // All three arrays share the length 22, because Flush walks m_tx_flush_needed and
            // indexes m_msgs_tx with the same counter.
            m_msgs_tx = new DorlenexMasterMessageTx[22];
            m_msgs_rx = new DorlenexMasterMessage[22];
            m_tx_flush_needed = new Boolean[22];
            __InitMsgs(value_groups, 0, "value__line_input_left_d80_left_simultaneous_line_volume__mute_update_disabled", false);
            __InitMsgs(value_groups, 1, "value__line_input_left_d81_left_simultaneous_line_volume__mute_update_enabled", false);
            __InitMsgs(value_groups, 2, "value__line_input_right_d80_right_simultaneous_line_volume__mute_update_disabled", false);
            __InitMsgs(value_groups, 3, "value__line_input_right_d81_right_simultaneous_line_volume__mute_update_enabled", false);
            __InitMsgs(value_groups, 4, "value__volume_left_d80_left_simultaneous_headphone_volume__mute_update_disabled", false);
            __InitMsgs(value_groups, 5, "value__volume_left_d81_left_simultaneous_headphone_volume__mute_update_enabled", false);
            __InitMsgs(value_groups, 6, "value__volume_right_d80_right_simultaneous_headphone_volume__mute_update_disabled", false);
            __InitMsgs(value_groups, 7, "value__volume_right_d81_right_simultaneous_headphone_volume__mute_update_enabled", false);
            __InitMsgs(value_groups, 8, "value__analog_audio_d80_dac_", false);
            __InitMsgs(value_groups, 9, "value__analog_audio_d81_dac_", false);
            __InitMsgs(value_groups, 10, "value__digital_audio_d80_dacm", false);
            __InitMsgs(value_groups, 11, "value__digital_audio_d81_dacm", false);
            __InitMsgs(value_groups, 12, "value__power_down_d80_off", false);
            __InitMsgs(value_groups, 13, "value__power_down_d81_off", false);
            __InitMsgs(value_groups, 14, "value__digital_interface_d80_ms", false);
            __InitMsgs(value_groups, 15, "value__digital_interface_d81_ms", false);
            __InitMsgs(value_groups, 16, "value__sample_rate_d80_clkout", false);
            __InitMsgs(value_groups, 17, "value__sample_rate_d81_clkout", false);
            __InitMsgs(value_groups, 18, "value__interface_activation_d80_act", false);
            __InitMsgs(value_groups, 19, "value__interface_activation_d81_act", false);
            __InitMsgs(value_groups, 20, "value__reset_d80_res", false);
            __InitMsgs(value_groups, 21, "value__reset_d81_res", false);

            // Runs only after all 22 slots are filled; an exception in __InitMsgs stops
            // construction before any defaults are set. Defaults give every field a starting
            // value, so a trigger, or a setter that changes one field, still sends a fully
            // populated message. Nothing is transferred here.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx) {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Common final step of every setter and trigger. When deferring, only the slot's flag is
        /// set, so many writes to one slot before Flush still produce a single transfer that
        /// carries the last value of each field.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush) {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            } else {
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Stores into the transmit message first and transfers afterwards, so the message sent
        /// already holds the new value. With AutoFlush off, the value waits in the message until
        /// Flush.
        /// </summary>
        private void __SetValueUInt(int idx, String id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Same transfer path with no field change; used by the methods that only resend a slot's
        /// message.
        /// </summary>
        private void __TriggerValueEmpty(int idx)
        {
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Walks the slots in index order 0 to 21 and clears each flag only after its transfer
        /// returns. If TransferData throws, that slot and all later pending slots keep their flags
        /// and go out on the next Flush. With nothing pending, nothing is sent.
        /// </summary>
        public void Flush() {
            for (int i=0; i<m_tx_flush_needed.Length; i++) {
                if (m_tx_flush_needed[i]) {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning it on sends all pending slots at once through Flush. Turning it off sends
        /// nothing and only changes how later writes are handled. Setting true while already true
        /// still calls Flush, which finds no flag set unless an earlier Flush threw.
        /// </summary>
        public Boolean AutoFlush {
            get {
                return m_tx_auto_flush;
            }
            set {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush) {
                    Flush();
                }
            }
        }
    }
}
