using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    public class Max9700197002
    {
        //---------------------------------------
        // Publics
        //---------------------------------------
        public enum TypeInputGainInputa : byte
        {
            StereoSingleEnded = 0,
            MonoDifferential = 1
        }

        public enum TypeInputGainInputb : byte
        {
            StereoSingleEnded = 0,
            MonoDifferential = 1
        }

        public enum TypeInputGainPreampa : byte
        {
            Value_6DB = 0,
            Value_3DB = 1,
            Value_0DB = 2,
            Value_3DB__1 = 3,
            Value_6DB__1 = 4,
            Value_9DB = 5,
            Value_18DB = 6,
            External = 7
        }

        public enum TypeInputGainPreampb : byte
        {
            Value_6DB = 0,
            Value_3DB = 1,
            Value_0DB = 2,
            Value_3DB__1 = 3,
            Value_6DB__1 = 4,
            Value_9DB = 5,
            Value_18DB = 6,
            External = 7
        }

        public enum TypeHeadphoneMixersIn : byte
        {
            NoInput = 0,
            /// <summary>
            /// These values are single-bit flags and can be OR-combined to mix several inputs. For
            /// example, 1 | 4 = 5 mixes both single-ended inputs.
            /// </summary>
            INA1DisabledWhenINADIFF1 = 1,
            INA2SelectWhenINADIFF1 = 2,
            INB1DisabledWhenINBDIFF1 = 4,
            INB2SelectWhenINBDIFF1 = 8
        }

        public enum TypeSpeakerMixerIn : byte
        {
            NoInput = 0,
            INA1DisabledWhenINADIFF1 = 1,
            INA2SelectWhenINADIFF1 = 2,
            INB1DisabledWhenINBDIFF1 = 4,
            INB2SelectWhenINBDIFF1 = 8
        }

        public enum TypeHeadphoneLeftZeroCrossing : byte
        {
            ZeroCrossingDetectionEnabled = 0,
            ZeroCrossingDetectionDisabled = 1
        }

        public enum TypeHeadphoneLeftSlewing : byte
        {
            VolumeSlewingEnabled = 0,
            VolumeSlewingDisabled = 1
        }

        public enum TypeHeadphoneLeftMute : byte
        {
            LeftHeadphoneUnmuted = 0,
            LeftHeadphoneMuted = 1
        }

        public enum TypeHeadphoneVolume : byte
        {
            Value_M_64 = 0,
            Value_M_60 = 1,
            Value_M_56 = 2,
            Value_M_52 = 3,
            Value_M_48 = 4,
            Value_M_44 = 5,
            Value_M_40 = 6,
            Value_M_37 = 7,
            Value_M_34 = 8,
            Value_M_31 = 9,
            Value_M_28 = 10,
            Value_M_25 = 11,
            Value_M_22 = 12,
            Value_M_19 = 13,
            Value_M_16 = 14,
            Value_M_14 = 15,
            Value_M_12 = 16,
            Value_M_10 = 17,
            Value_M_8 = 18,
            Value_M_6 = 19,
            Value_M_4 = 20,
            Value_M_2 = 21,
            Value_M_1 = 22,
            Value_0 = 23,
            Value_1 = 24,
            Value_2 = 25,
            Value_3 = 26,
            Value_4 = 27,
            Value_4_5 = 28,
            Value_5 = 29,
            Value_5_5 = 30,
            Value_6 = 31
        }

        public enum TypeHeadphoneRightGain : byte
        {
            AmplifierGain0DB = 0,
            AmplifierGain3DB = 1
        }

        public enum TypeHeadphoneRightMute : byte
        {
            HeadphoneRightUnmuted = 0,
            HeadphoneRightMuted = 1
        }

        public enum TypeSpeakerFrequency : byte
        {
            SpreadSpectrumMode = 0,
            FixedFrequencyMode = 1
        }

        public enum TypeSpeakerMute : byte
        {
            SpeakerUnmuted = 0,
            SpeakerMuted = 1
        }

        public enum TypeSpeakerVolume : byte
        {
            Value_M_30 = 0,
            Value_M_26 = 25,
            Value_M_22 = 26,
            Value_M_18 = 27,
            Value_M_14 = 28,
            Value_M_12 = 29,
            Value_M_10 = 30,
            Value_M_8 = 31,
            Value_M_6 = 32,
            Value_M_4 = 33,
            Value_M_2 = 34,
            Value_0 = 35,
            Value_1 = 36,
            Value_2 = 37,
            Value_3 = 38,
            Value_4 = 39,
            Value_5 = 40,
            Value_6 = 41,
            Value_7 = 42,
            Value_8 = 43,
            Value_9 = 44,
            Value_10 = 45,
            Value_11 = 46,
            Value_12 = 47,
            Value_12_5 = 48,
            Value_13 = 49,
            Value_13_5 = 50,
            Value_14 = 51,
            Value_14_5 = 52,
            Value_15 = 53,
            Value_15_5 = 54,
            Value_16 = 55,
            Value_16_5 = 56,
            Value_17 = 57,
            Value_17_5 = 58,
            Value_18 = 59,
            Value_18_5 = 60,
            Value_19 = 61,
            Value_19_5 = 62,
            Value_20 = 63
        }

        public enum TypeLimiterDistortionLimit : byte
        {
            Disabled = 0,
            Value_4 = 1,
            Value_5 = 10,
            Value_6 = 11,
            Value_8 = 12,
            Value_11 = 13,
            Value_12 = 14,
            Value_15 = 15
        }

        public enum TypeLimiterDistortionTime : byte
        {
            DistortionReleaseTimeConstant14 = 0,
            DistortionReleaseTimeConstant28 = 1
        }

        public enum TypePowerManagementShutdown : byte
        {
            SoftwareShutdownDeviceDisabled = 0,
            SoftwareShutdownDeviceEnabled = 1
        }

        public enum TypePowerManagementMode : byte
        {
            LowPowerHeadphoneModeDisabled = 0,
            LowPowerHeadphoneModeINAConnectedToHPOut = 1,
            LowPowerHeadphoneModeINBConnectedToHPOut = 2,
            LowPowerHeadphoneModeINAToHPLINBToHPR = 3
        }

        public enum TypePowerManagementSpeaker : byte
        {
            SpeakerAmplifierDisabled = 0,
            SpeakerAmplifierEnabled = 1
        }

        public enum TypePowerManagementHpLeft : byte
        {
            LeftHeadphoneDisabled = 0,
            LeftHeadphoneEnabled = 1
        }

        public enum TypePowerManagementHpRight : byte
        {
            RightHeadphoneDisabled = 0,
            RightHeadphoneEnabled = 1
        }

        public enum TypePowerManagementAnalog : byte
        {
            AnalogSwitchOpen = 0,
            AnalogSwitchClosed = 1
        }

        public enum TypeChargePumpSelect : byte
        {
            ChargePumpOutputSelect18VOnHPVDDHPVSS = 0,
            ChargePumpOutputSelect09VOnHPVDDHPVSS = 1
        }

        public enum TypeChargePumpMode : byte
        {
            ClassHMode = 0,
            FixedSupplyMode = 1
        }

        /// <summary>
        /// The register map file name is fixed. The directory must contain it, and its group and
        /// field ids must match the strings used in this class, or __InitMsgs throws.
        /// </summary>
        public Max9700197002(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // Initialize DORLENEX Map
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max97001_97002.dorlenex");

            // Create DORLENEX Master
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            // Create messages
            m_i2c_addr = i2c_addr;
            // Auto flush starts on, so every setter writes to the chip immediately unless
            // AutoFlush is set to false.
            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// DIFFM can be overridden. Input A fixed gain forced to 0dB.
        /// </summary>
        public TypeInputGainInputa InputGainINADIFF
        {
            get { return (TypeInputGainInputa)__GetValueUInt(0, "value__input_gain_inadiff"); }
            set { __SetValueUInt(0, "value__input_gain_inadiff", (byte)value); }
        }

        /// <summary>
        /// DIFFM can be overridden. Input B fixed gain forced to 0dB.
        /// </summary>
        public TypeInputGainInputb InputGainINBDIFF
        {
            get { return (TypeInputGainInputb)__GetValueUInt(0, "value__input_gain_inbdiff"); }
            set { __SetValueUInt(0, "value__input_gain_inbdiff", (byte)value); }
        }

        /// <summary>
        /// Gain PreAmp A
        /// </summary>
        public TypeInputGainPreampa InputGainPGAINA
        {
            get { return (TypeInputGainPreampa)__GetValueUInt(0, "value__input_gain_pgaina"); }
            set { __SetValueUInt(0, "value__input_gain_pgaina", (byte)value); }
        }

        /// <summary>
        /// Gain PreAmp B
        /// </summary>
        public TypeInputGainPreampb InputGainPGAINB
        {
            get { return (TypeInputGainPreampb)__GetValueUInt(0, "value__input_gain_pgainb"); }
            set { __SetValueUInt(0, "value__input_gain_pgainb", (byte)value); }
        }


        /// <summary>
        /// These bits enable INA differential input. DIFF register must be set. Mix INB with INA.
        /// </summary>
        public TypeHeadphoneMixersIn HeadphoneMixersHPLMIX
        {
            get { return (TypeHeadphoneMixersIn)__GetValueUInt(1, "value__headphone_mixers_hplmix"); }
            set { __SetValueUInt(1, "value__headphone_mixers_hplmix", (byte)value); }
        }

        /// <summary>
        /// These bits enable INA differential input.Register must be set.Mix INB with INA.
        /// </summary>
        public TypeHeadphoneMixersIn HeadphoneMixersHPRMIX
        {
            get { return (TypeHeadphoneMixersIn)__GetValueUInt(1, "value__headphone_mixers_hprmix"); }
            set { __SetValueUInt(1, "value__headphone_mixers_hprmix", (byte)value); }
        }

        /// <summary>
        /// These bits enable INA differential input. Register must be set.Mix INB with INA.
        /// </summary>
        public TypeSpeakerMixerIn SpeakerMixerSPKMIX
        {
            get { return (TypeSpeakerMixerIn)__GetValueUInt(2, "value__speaker_mixer_spkmix"); }
            set { __SetValueUInt(2, "value__speaker_mixer_spkmix", (byte)value); }
        }

        /// <summary>
        /// Headphone Left Zero Crossing Detection (ZCD) Enable. ZCD controls when the internal gain state machine is allowed to make a volume control transition between digital attenuation levels. ZCD = 0 (default): Enables zero-crossing detection. The internal gain state machine waits for a zero crossing before incrementing or decrementing the volume. ZCD = 1: Disable zero-crossing detection. The volume changes immediately when the settings are modified.
        /// </summary>
        public TypeHeadphoneLeftZeroCrossing HeadphoneLeftZCD
        {
            get { return (TypeHeadphoneLeftZeroCrossing)__GetValueUInt(3, "value__headphone_left_zcd"); }
            set { __SetValueUInt(3, "value__headphone_left_zcd", (byte)value); }
        }

        /// <summary>
        /// Headphone Left Volume SLEW Enable. SLEW allows the volume to step up and down between volume levels (if the values differ by more than 1dB) or make the volume transition nearly instantaneously. SLEW = 0 (Default): Volume slewing is enabled and the volume value steps between values. SLEW=1: Volume slewing is disabled allowing the volume to change nearly instantaneously.
        /// </summary>
        public TypeHeadphoneLeftSlewing HeadphoneLeftSLEW
        {
            get { return (TypeHeadphoneLeftSlewing)__GetValueUInt(3, "value__headphone_left_slew"); }
            set { __SetValueUInt(3, "value__headphone_left_slew", (byte)value); }
        }

        /// <summary>
        /// Headphone Left Mute Enable
        /// </summary>
        public TypeHeadphoneLeftMute HeadphoneLeftHPLM
        {
            get { return (TypeHeadphoneLeftMute)__GetValueUInt(3, "value__headphone_left_hplm"); }
            set { __SetValueUInt(3, "value__headphone_left_hplm", (byte)value); }
        }

        /// <summary>
        /// Headphone Left Volume
        /// </summary>
        public TypeHeadphoneVolume HeadphoneLeftHPLVOL
        {
            get { return (TypeHeadphoneVolume)__GetValueUInt(3, "value__headphone_left_hplvol"); }
            set { __SetValueUInt(3, "value__headphone_left_hplvol", (byte)value); }
        }

        /// <summary>
        /// Headphone Right Amplifier Gain. In low-power headphone mode(LPMODE = 1), the amplifier is forced to 0dB gain. If there is valid external gain, setting HPRGAIN a to 1 adds a post 3dB gain to HPROUT(overriding the value of LPGAIN).
        /// </summary>
        public TypeHeadphoneRightGain HeadphoneRightHPGAIN
        {
            get { return (TypeHeadphoneRightGain)__GetValueUInt(4, "value__headphone_right_hpgain"); }
            set { __SetValueUInt(4, "value__headphone_right_hpgain", (byte)value); }
        }

        /// <summary>
        /// Headphone Right Mute Enable
        /// </summary>
        public TypeHeadphoneRightMute HeadphoneRightHPRM
        {
            get { return (TypeHeadphoneRightMute)__GetValueUInt(4, "value__headphone_right_hprm"); }
            set { __SetValueUInt(4, "value__headphone_right_hprm", (byte)value); }
        }

        /// <summary>
        /// Headphone Right Volume
        /// </summary>
        public TypeHeadphoneVolume HeadphoneRightHPRVOL
        {
            get { return (TypeHeadphoneVolume)__GetValueUInt(4, "value__headphone_right_hprvol"); }
            set { __SetValueUInt(4, "value__headphone_right_hprvol", (byte)value); }
        }

        /// <summary>
        /// Spread spectrum response. Charge Pump frequency = 180kHz. Headphone= Sum(generated by charge pump at 180kHz) Class D= Sum(generated by filtered H-bridge at 300kHz) Fixed frequency operation. Charge Pump frequency = 300kHz. Headphone= Sum(generated by charge pump at 300kHz) Class D= Sum(generated by filtered H-bridge at 300kHz)
        /// </summary>
        public TypeSpeakerFrequency SpeakerFFM
        {
            get { return (TypeSpeakerFrequency)__GetValueUInt(5, "value__speaker_ffm"); }
            set { __SetValueUInt(5, "value__speaker_ffm", (byte)value); }
        }

        /// <summary>
        /// Mute Enable
        /// </summary>
        public TypeSpeakerMute SpeakerSPKM
        {
            get { return (TypeSpeakerMute)__GetValueUInt(5, "value__speaker_spkm"); }
            set { __SetValueUInt(5, "value__speaker_spkm", (byte)value); }
        }

        /// <summary>
        /// Speaker Volume
        /// </summary>
        public TypeSpeakerVolume SpeakerSPKVOL
        {
            get { return (TypeSpeakerVolume)__GetValueUInt(5, "value__speaker_spkvol"); }
            set { __SetValueUInt(5, "value__speaker_spkvol", (byte)value); }
        }


        /// <summary>
        /// Shares group 6 with LimiterTHDT1.
        /// </summary>
        public TypeLimiterDistortionLimit LimiterTHDCLP
        {
            get { return (TypeLimiterDistortionLimit)__GetValueUInt(6, "value__limiter_thdclp"); }
            set { __SetValueUInt(6, "value__limiter_thdclp", (byte)value); }
        }

        /// <summary>
        /// Distortion Limiter Release Time Constant
        /// </summary>
        public TypeLimiterDistortionTime LimiterTHDT1
        {
            get { return (TypeLimiterDistortionTime)__GetValueUInt(6, "value__limiter_thdt1"); }
            set { __SetValueUInt(6, "value__limiter_thdt1", (byte)value); }
        }


        /// <summary>
        /// Shutdown
        /// </summary>
        public TypePowerManagementShutdown PowerManagementSHDN
        {
            get { return (TypePowerManagementShutdown)__GetValueUInt(7, "value__power_management_shdn"); }
            set { __SetValueUInt(7, "value__power_management_shdn", (byte)value); }
        }

        /// <summary>
        /// Low-Power Mode
        /// </summary>
        public TypePowerManagementMode PowerManagementLPMODE
        {
            get { return (TypePowerManagementMode)__GetValueUInt(7, "value__power_management_lpmode"); }
            set { __SetValueUInt(7, "value__power_management_lpmode", (byte)value); }
        }

        /// <summary>
        /// Speaker Amplifier Enable
        /// </summary>
        public TypePowerManagementSpeaker PowerManagementSPKEN
        {
            get { return (TypePowerManagementSpeaker)__GetValueUInt(7, "value__power_management_spken"); }
            set { __SetValueUInt(7, "value__power_management_spken", (byte)value); }
        }

        /// <summary>
        /// Headphone Left Channel Amplifier Enable
        /// </summary>
        public TypePowerManagementHpLeft PowerManagementHPLEN
        {
            get { return (TypePowerManagementHpLeft)__GetValueUInt(7, "value__power_management_hplen"); }
            set { __SetValueUInt(7, "value__power_management_hplen", (byte)value); }
        }

        /// <summary>
        /// Right Channel Amplifier Enable
        /// </summary>
        public TypePowerManagementHpRight PowerManagementHPREN
        {
            get { return (TypePowerManagementHpRight)__GetValueUInt(7, "value__power_management_hpren"); }
            set { __SetValueUInt(7, "value__power_management_hpren", (byte)value); }
        }

        /// <summary>
        /// Analog Input Bypass Switch Enable
        /// </summary>
        public TypePowerManagementAnalog PowerManagementBYPEN
        {
            get { return (TypePowerManagementAnalog)__GetValueUInt(7, "value__power_management_bypen"); }
            set { __SetValueUInt(7, "value__power_management_bypen", (byte)value); }
        }


        /// <summary>
        /// Shares group 8 with ChargePumpFIXED.
        /// </summary>
        public TypeChargePumpSelect ChargePumpCPSEL
        {
            get { return (TypeChargePumpSelect)__GetValueUInt(8, "value__charge_pump_cpsel"); }
            set { __SetValueUInt(8, "value__charge_pump_cpsel", (byte)value); }
        }

        public TypeChargePumpMode ChargePumpFIXED
        {
            get { return (TypeChargePumpMode)__GetValueUInt(8, "value__charge_pump_fixed"); }
            set { __SetValueUInt(8, "value__charge_pump_fixed", (byte)value); }
        }

        /// <summary>
        /// Read only. Each access reads group 9 from the chip.
        /// </summary>
        public byte RevisionID
        {
            get { return (byte)__GetValueUInt(9, "value__revision_id"); }
        }



        //---------------------------------------
        // Privates
        //---------------------------------------
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;

        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;

        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// Binds message slot idx to the value group that contains field id. Every property getter
        /// and setter addresses its field through the slot index, so the index and id pairs here
        /// must match the indexes used by the properties.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById(id);
            // FindIndexById returns -1 when the loaded register map has no group with this field
            // name, so construction fails instead of leaving an empty slot.
            if (i == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[i]);
            // With process_call the read and write share one message object, so a read overwrites
            // the pending tx data. Every call in this class passes false, so separate rx and tx
            // messages are always built.
            if (process_call)
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[i]);
            }
        }

        /// <summary>
        /// Ten slots, one per value group, indexed 0 to 9. Array sizes, the slot indexes below and
        /// the property indexes must all agree.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups vg_all = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[10];
            m_msgs_rx = new DorlenexMasterMessage[10];
            m_tx_flush_needed = new bool[10];

            __InitMsgs(vg_all, 0, "value__input_gain_inadiff", false);
            __InitMsgs(vg_all, 1, "value__headphone_mixers_hplmix", false);
            __InitMsgs(vg_all, 2, "value__speaker_mixer_spkmix", false);
            __InitMsgs(vg_all, 3, "value__headphone_left_zcd", false);
            __InitMsgs(vg_all, 4, "value__headphone_right_hpgain", false);
            __InitMsgs(vg_all, 5, "value__speaker_ffm", false);
            __InitMsgs(vg_all, 6, "value__limiter_thdclp", false);
            __InitMsgs(vg_all, 7, "value__power_management_shdn", false);
            __InitMsgs(vg_all, 8, "value__charge_pump_cpsel", false);
            // Group 9 only has a getter, but it still gets a tx message, because the loop below
            // calls SetDefaultData on every tx slot. A null slot would throw there.
            __InitMsgs(vg_all, 9, "value__revision_id", false);

            // Each tx message starts from the register map's default data, so the first write to
            // one field of a group also sends default values for that group's other fields, not
            // what the chip currently holds.
            foreach (DorlenexMasterMessageTx tx in m_msgs_tx)
            {
                tx.SetDefaultData();
            }
        }

        /// <summary>
        /// With auto flush on, the group goes out at once. Otherwise its index is only marked, and
        /// repeated writes to the same group collapse into one transfer at Flush, holding the
        /// latest value of each field.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Every read performs a bus transfer before returning, so a getter never returns a cached
        /// value. Reading a field in the same group as an unflushed write refreshes the rx message
        /// from the chip.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Only the named field in the tx message changes. The whole group is then sent, carrying
        /// every other field's last written or default value.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Transfer all queued messages
        /// </summary>
        public void Flush()
        {
            // Queued groups go out in ascending index order, not in the order they were written.
            // For example, a queued power management write (index 7) is sent after a queued
            // speaker write (index 5).
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after TransferData returns. If a transfer throws,
                    // that group and all later queued groups stay marked for the next Flush.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Transfer TX messages in store mode and flush queued messages if set to true
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // Turning auto flush on sends everything queued so far. Turning it off sends
                // nothing and only starts queuing.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}
