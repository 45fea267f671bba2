/*
 * Exposes the device at one I2C address as typed properties, each reading or writing one named
 * field through a description file loaded into a DorlenexMap. The constructor registers the
 * directory and file for the address and builds the master. __Init then finds nine value groups
 * and pairs each with a transmit and a receive message. Getters always run a read transfer for
 * their group before decoding the field. Setters change the group's cached transmit message and
 * either send it at once or mark it pending until Flush runs or AutoFlush is switched back on.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    public class Pcm1789Q1
    {
        /// <summary>
        /// Tells the master which description file to use for m_i2c_addr; it is filled in the
        /// constructor before the master is built from it.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Carries out every read and write transfer for the messages below.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per value group, indexed 0 to 8 to match the group index each
        /// property passes. These buffers change only through SetDefaultData and the setters, never
        /// from reads. So the sibling fields of a group keep their defaults or earlier writes,
        /// whatever the device holds.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message class so a slot can hold either a separate receive message or
        /// the transmit message itself when a group is set up as a process call.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, each setter transfers its group immediately. When false, writes only build up
        /// in the transmit messages.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One pending-write flag per group. It is set only while auto flush is off and cleared by
        /// Flush once that group has been sent.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// __Init runs last because it needs m_i2c_addr and the master already assigned. No data is
        /// sent to the device during construction.
        /// </summary>
        public Pcm1789Q1(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcm1789-q1.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;

            // On by default, so a new instance writes each setter straight to the device.
            m_tx_auto_flush = true;

            __Init();
        }

        /// <summary>
        /// Each enum member is the raw field value: setters cast it to byte, and getters cast the
        /// returned UInt32 back. A read value with no named member still casts without error and
        /// shows up as a bare number.
        /// </summary>
        public enum TypeAttenuationModeAmute : byte
        {
            TheZERO2PinWorksAsZERO2 = 0x00,
            TheZERO2PinWorksAsAMUTEO = 0x01
        }

        public enum TypeAttenuationModeDams : byte
        {
            DigitalAttenuationFineStep05DBStep0To63DBRange = 0x00,
            DigitalAttenuationWideRange1DBStep0To100DBRange = 0x01
        }

        public enum TypeAttenuationModeDemp : byte
        {
            DigitalSamplingRateDisabled = 0x00,
            DigitalSamplingRate48KHz = 0x01,
            DigitalSamplingRate441KHz = 0x02,
            DigitalSamplingRate32KHz = 0x03
        }

        public enum TypeAttenuationModeFlagPol : byte
        {
            ZeroFlagPolarityHighForZeroDetect = 0x00,
            ZeroFlagPolarityLowForZeroDetect = 0x01
        }

        public enum TypeAttenuationModeFlagSel : byte
        {
            ZERO1LeftChannelZERO2RightChannel = 0x00,
            ZERO1LeftOrRightChannelZERO2LeftAndRightChannel = 0x01
        }

        public enum TypeModeControlAmute0 : byte
        {
            AnalogMuteControlBySCKIHaltDisabled = 0x00,
            AnalogMuteControlBySCKIHaltEnabled = 0x01
        }

        public enum TypeModeControlAmute1 : byte
        {
            AnalogMuteControlByAsynchronousDetectDisabled = 0x00,
            AnalogMuteControlByAsynchronousDetectEnabled = 0x01
        }

        public enum TypeModeControlAmute2 : byte
        {
            AnalogMuteControlByZero1Zero2DetectDisabled = 0x00,
            AnalogMuteControlByZero1Zero2DetectEnabled = 0x01
        }

        public enum TypeModeControlAmute3 : byte
        {
            AnalogMuteControlByDACDisableCommandDisabled = 0x00,
            AnalogMuteControlByDACDisableCommandEnabled = 0x01
        }

        public enum TypeModeControlRegisterReset : byte
        {
            ModeControlResetDefaultValue = 0x00,
            ModeControlResetNormalOperation = 0x01
        }

        public enum TypeModeControlSamplingMode : byte
        {
            SamplingModeAuto = 0x00,
            SamplingModeSingleRate = 0x01,
            SamplingModeDualRate = 0x02,
            SamplingRateQuadRate = 0x03
        }

        public enum TypeModeControlSystemReset : byte
        {
            SystemResetReSynchronization = 0x00,
            SystemResetNormalOperation = 0x01
        }

        public enum TypeModeSelectionAudioFormat : byte
        {
            Value_16202432BitI2SFormat = 0x00,
            Value_16202432BitLeftJustifiedFormat = 0x01,
            Value_24BitRightJustifiedFormat = 0x02,
            Value_16BitRightJustifiedFormat = 0x03,
            Value_24BitI2SDSPFormat = 0x04,
            Value_24BitLeftJustifiedDSPFormat = 0x05
        }

        public enum TypeModeSelectionPowerSave : byte
        {
            PowerSaveModeEnabled = 0x00,
            PowerSaveModeDisabled = 0x01
        }

        public enum TypeMuteControlMutda1 : byte
        {
            LeftChannelMuteDisabled = 0x00,
            LeftChannelMuteEnabled = 0x01
        }

        public enum TypeMuteControlMutda2 : byte
        {
            RightChannelMuteDisabled = 0x00,
            RightChannelMuteEnabled = 0x01
        }

        public enum TypeOperationControlFlt : byte
        {
            DigitalFilterSharpRollOff = 0x00,
            DigitalFilterSlowRollOff = 0x01
        }

        public enum TypeOperationControlOpeda : byte
        {
            DACNormalOperation = 0x00,
            DACOperationDisabledWithOrWithoutPowerSave = 0x01
        }

        public enum TypePhaseSelectionRevda1 : byte
        {
            LeftChannelNormalOutput = 0x00,
            LeftChannelInvertedOutput = 0x01
        }

        public enum TypePhaseSelectionRevda2 : byte
        {
            RightChannelNormalOutput = 0x00,
            RightChannelInvertedOutput = 0x01
        }

        public enum TypeZeroFlagZero1 : byte
        {
            LeftChannelZeroInputNotDetected = 0x00,
            LeftChannelZeroInputDetected = 0x01
        }

        public enum TypeZeroFlagZero2 : byte
        {
            RightChannelZeroInputNotDetected = 0x00,
            RightChannelZeroInputDetected = 0x01
        }

        /// <summary>
        /// Mode control register reset.
        /// </summary>
        public TypeModeControlRegisterReset ModeControlMRST
        {
            // Every get performs a bus read of group 0, so reading several mode-control fields in
            // a row costs one transfer each.
            get { return (TypeModeControlRegisterReset)__GetValueUInt(0, "value__mode_control_mrst"); }
            // Writing one field of group 0 sends the cached group-0 transmit message, which also
            // carries the cached values of the other group-0 fields.
            set { __SetValueUInt(0, "value__mode_control_mrst", (byte)value); }
        }

        /// <summary>
        /// System Reset.
        /// </summary>
        public TypeModeControlSystemReset ModeControlSRST
        {
            get { return (TypeModeControlSystemReset)__GetValueUInt(0, "value__mode_control_srst"); }
            set { __SetValueUInt(0, "value__mode_control_srst", (byte)value); }
        }

        /// <summary>
        /// When AMUTE3 = 1, the analog mute is enabled when the DAC is disabled.Use the AMUTE3 bit to avoidsoft transitions during the charge and discharge times for the input capacitor of DAC output.
        /// </summary>
        public TypeModeControlAmute3 ModeControlAMUTE3
        {
            get { return (TypeModeControlAmute3)__GetValueUInt(0, "value__mode_control_amute3"); }
            set { __SetValueUInt(0, "value__mode_control_amute3", (byte)value); }
        }

        /// <summary>
        /// When AMUTE2 = 1, the analog mute is enabled when both ZERO1&amp;ZERO2 are high.It releases the mute when either ZERO1 or ZERO2 is low .
        /// </summary>
        public TypeModeControlAmute2 ModeControlAMUTE2
        {
            get { return (TypeModeControlAmute2)__GetValueUInt(0, "value__mode_control_amute2"); }
            set { __SetValueUInt(0, "value__mode_control_amute2", (byte)value); }
        }

        /// <summary>
        /// When AMTUE1 = 1, analog mute is enabled when the asynchronous mode for all the clockswas changed to either of the synchronous clock, f S or No clock mode.It releasesthe mute when the device returns to the asynchronousmode.When the clockswitch between f S and No clockmode with sampling frequency unchanged (the input clock frequencyaccordingto the operation mode), the mute is not cancelled, because the asynchronous mode changed to the same mode.
        /// </summary>
        public TypeModeControlAmute1 ModeControlAMUTE1
        {
            get { return (TypeModeControlAmute1)__GetValueUInt(0, "value__mode_control_amute1"); }
            set { __SetValueUInt(0, "value__mode_control_amute1", (byte)value); }
        }

        /// <summary>
        /// When AMUTE0 = 1, the analog mute is enabled when the SCKI ~128fs is halted.
        /// </summary>
        public TypeModeControlAmute0 ModeControlAMUTE0
        {
            get { return (TypeModeControlAmute0)__GetValueUInt(0, "value__mode_control_amute0"); }
            set { __SetValueUInt(0, "value__mode_control_amute0", (byte)value); }
        }

        /// <summary>
        /// This register is sampling mode setting for 32kHz to 384kHz.
        /// </summary>
        public TypeModeControlSamplingMode ModeControlSRDA
        {
            get { return (TypeModeControlSamplingMode)__GetValueUInt(0, "value__mode_control_srda"); }
            set { __SetValueUInt(0, "value__mode_control_srda", (byte)value); }
        }

        /// <summary>
        /// PSMDA : Power saving mode for DAC can be controlled by PSMDA.
        /// </summary>
        public TypeModeSelectionPowerSave ModeSelectionPSMDA
        {
            get { return (TypeModeSelectionPowerSave)__GetValueUInt(1, "value__mode_selection_psmda"); }
            set { __SetValueUInt(1, "value__mode_selection_psmda", (byte)value); }
        }

        /// <summary>
        /// FMT1, FMT0: Audio format for DAC can be selected.
        /// </summary>
        public TypeModeSelectionAudioFormat ModeSelectionFMTDA
        {
            get { return (TypeModeSelectionAudioFormat)__GetValueUInt(1, "value__mode_selection_fmtda"); }
            set { __SetValueUInt(1, "value__mode_selection_fmtda", (byte)value); }
        }

        /// <summary>
        /// To disable DAC operation , write this register's bit to 1.
        /// </summary>
        public TypeOperationControlOpeda OperationControlOPEDA
        {
            get { return (TypeOperationControlOpeda)__GetValueUInt(2, "value__operation_control_opeda"); }
            set { __SetValueUInt(2, "value__operation_control_opeda", (byte)value); }
        }

        /// <summary>
        /// To select digital filter , write this register's bit to 1.
        /// </summary>
        public TypeOperationControlFlt OperationControlFLT
        {
            get { return (TypeOperationControlFlt)__GetValueUInt(2, "value__operation_control_flt"); }
            set { __SetValueUInt(2, "value__operation_control_flt", (byte)value); }
        }

        /// <summary>
        /// REVDA2 = 0 : Right Channel normalREVDA2 = 1 : Right Channel invert
        /// </summary>
        public TypePhaseSelectionRevda2 PhaseSelectionREVDA2
        {
            get { return (TypePhaseSelectionRevda2)__GetValueUInt(3, "value__phase_selection_revda2"); }
            set { __SetValueUInt(3, "value__phase_selection_revda2", (byte)value); }
        }

        /// <summary>
        /// REVDA1 = 0 : Left Channel normalREVDA1 = 1 : Left Channel invert
        /// </summary>
        public TypePhaseSelectionRevda1 PhaseSelectionREVDA1
        {
            get { return (TypePhaseSelectionRevda1)__GetValueUInt(3, "value__phase_selection_revda1"); }
            set { __SetValueUInt(3, "value__phase_selection_revda1", (byte)value); }
        }

        /// <summary>
        /// MUTDA2 = 0 : Right Channel mute offMUTDA2 = 1 : Right Channel mute on
        /// </summary>
        public TypeMuteControlMutda2 MuteControlMUTDA2
        {
            get { return (TypeMuteControlMutda2)__GetValueUInt(4, "value__mute_control_mutda2"); }
            set { __SetValueUInt(4, "value__mute_control_mutda2", (byte)value); }
        }

        /// <summary>
        /// MUTDA1 = 0 : Left Channel mute offMUTDA1 = 1 : Left Channel mute on
        /// </summary>
        public TypeMuteControlMutda1 MuteControlMUTDA1
        {
            get { return (TypeMuteControlMutda1)__GetValueUInt(4, "value__mute_control_mutda1"); }
            set { __SetValueUInt(4, "value__mute_control_mutda1", (byte)value); }
        }

        /// <summary>
        /// The zero-flag fields share group 5. The setter writes that group like any other, with no
        /// check that the field is read-only.
        /// </summary>
        public TypeZeroFlagZero2 ZeroFlagZERO2
        {
            get { return (TypeZeroFlagZero2)__GetValueUInt(5, "value__zero_flag_zero2"); }
            set { __SetValueUInt(5, "value__zero_flag_zero2", (byte)value); }
        }

        public TypeZeroFlagZero1 ZeroFlagZERO1
        {
            get { return (TypeZeroFlagZero1)__GetValueUInt(5, "value__zero_flag_zero1"); }
            set { __SetValueUInt(5, "value__zero_flag_zero1", (byte)value); }
        }

        /// <summary>
        /// Select resolution register DAMSR0 = 0: ATT0 fine step resolution mode(step 0.5dB between 0dB and -63dB)DAMSR0 = 1: ATT0 wide range resolution mode(step 1dB between 0dB and -100dB)
        /// </summary>
        public TypeAttenuationModeDams AttenuationModeDAMS
        {
            get { return (TypeAttenuationModeDams)__GetValueUInt(6, "value__attenuation_mode_dams"); }
            set { __SetValueUInt(6, "value__attenuation_mode_dams", (byte)value); }
        }

        public TypeAttenuationModeDemp AttenuationModeDEMP
        {
            get { return (TypeAttenuationModeDemp)__GetValueUInt(6, "value__attenuation_mode_demp"); }
            set { __SetValueUInt(6, "value__attenuation_mode_demp", (byte)value); }
        }

        /// <summary>
        /// Uses TypeAttenuationModeAmute, whose members describe the ZERO2 pin function. The value
        /// is written as the raw 0 or 1 of that enum.
        /// </summary>
        public TypeAttenuationModeAmute AttenuationModeMZSEL
        {
            get { return (TypeAttenuationModeAmute)__GetValueUInt(6, "value__attenuation_mode_mzsel"); }
            set { __SetValueUInt(6, "value__attenuation_mode_mzsel", (byte)value); }
        }

        public TypeAttenuationModeFlagSel AttenuationModeAZRO
        {
            get { return (TypeAttenuationModeFlagSel)__GetValueUInt(6, "value__attenuation_mode_azro"); }
            set { __SetValueUInt(6, "value__attenuation_mode_azro", (byte)value); }
        }

        public TypeAttenuationModeFlagPol AttenuationModeZREV
        {
            get { return (TypeAttenuationModeFlagPol)__GetValueUInt(6, "value__attenuation_mode_zrev"); }
            set { __SetValueUInt(6, "value__attenuation_mode_zrev", (byte)value); }
        }

        /// <summary>
        /// Attenuation (I2C register write) data for left channel audio output.
        /// </summary>
        public byte Attenuation1ATDA1
        {
            // The getter truncates the UInt32 to a byte. The setter passes any byte through with
            // no range check against the attenuation mode in group 6.
            get { return (byte)__GetValueUInt(7, "value__attenuation1_atda1"); }
            set { __SetValueUInt(7, "value__attenuation1_atda1", value); }
        }

        /// <summary>
        /// Attenuation (I2C register write) data for right channel audio output.
        /// </summary>
        public byte Attenuation2ATDA2
        {
            // Same as ATDA1 but on group 8. Left and right attenuation sit in separate groups, so
            // each setter sends only its own channel.
            get { return (byte)__GetValueUInt(8, "value__attenuation2_atda2"); }
            set { __SetValueUInt(8, "value__attenuation2_atda2", value); }
        }

        /// <summary>
        /// Binds slot idx to the value group holding the field named id, using the shared I2C
        /// address for both directions.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById(id);

            // A missing id means the description file does not describe this field set.
            // Construction then fails here instead of at the first property access.
            if (i == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);

            // With process_call false the read uses its own receive message, separate from the
            // cached write data.
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            }
            else
            {
                // With process_call true one object serves both directions, so a read would
                // overwrite the buffer that setters edit. Every call in __Init passes false.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Binds each slot to its value group and seeds the transmit buffers. The slot number in
        /// each call must equal the index the matching properties pass, for example 4 for both mute
        /// fields.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The size 9 must match the number of __InitMsgs calls below and the highest property
            // index, 8. Flush also loops over this length.
            m_msgs_tx = new DorlenexMasterMessageTx[9];
            m_msgs_rx = new DorlenexMasterMessage[9];
            m_tx_flush_needed = new bool[9];

            // The id only locates the group. It is the first field listed for each group, but any
            // field of that group would find the same slot.
            __InitMsgs(value_groups, 0, "value__mode_control_mrst", false);
            __InitMsgs(value_groups, 1, "value__mode_selection_psmda", false);
            __InitMsgs(value_groups, 2, "value__operation_control_opeda", false);
            __InitMsgs(value_groups, 3, "value__phase_selection_revda2", false);
            __InitMsgs(value_groups, 4, "value__mute_control_mutda2", false);
            __InitMsgs(value_groups, 5, "value__zero_flag_zero2", false);
            __InitMsgs(value_groups, 6, "value__attenuation_mode_dams", false);
            __InitMsgs(value_groups, 7, "value__attenuation1_atda1", false);
            __InitMsgs(value_groups, 8, "value__attenuation2_atda2", false);

            // Only transmit messages get defaults, and nothing is sent here, so the device keeps
            // its own register values until a setter or Flush runs.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Setting several fields of one group while auto flush is off leaves a single flag. For
        /// example, MUTDA1 then MUTDA2 both set flag 4, and Flush sends group 4 once with both
        /// values.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                // A transfer failure surfaces to the caller of the setter. The cached field value
                // has already changed by then.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Reads always go to the device and bypass pending writes. With auto flush off, setting
        /// MUTDA1 and then reading it returns the device's old value until Flush is called.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, UInt32 value)
        {
            // The cache is updated before the transfer decision, so the value is kept even when
            // sending is deferred.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends pending groups in index order 0 to 8. If a transfer throws, that flag and all
        /// later flags stay set, so a later Flush retries them.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after TransferData returns.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            // Switching on immediately flushes every pending group, and assigning true when it is
            // already true just runs an empty Flush. Switching off sends nothing and keeps earlier
            // flags as they are.
            set
            {
                m_tx_auto_flush = value;

                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}
