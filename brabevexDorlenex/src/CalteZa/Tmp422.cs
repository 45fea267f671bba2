/*
 * Exposes the registers of one I2C device address as typed properties, backed by a DorlenexMaster
 * and a register map loaded from a DORLENEX file. Each property maps to one of sixteen slots. Each
 * slot has a transmit message and a receive message, both built by __Init from the value group
 * with the matching id. Every getter runs a bus read through its slot's receive message before
 * decoding the field, so nothing is cached. Setters edit the slot's transmit message and then
 * either send it at once or, while AutoFlush is off, mark the slot so that Flush sends it later.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    /// <summary>
    /// Each property reaches the bus through a fixed slot index, and the same index must be used in
    /// __Init, in the getter and in the setter. Several properties share slot 4 or slot 5, so their
    /// fields travel in one message.
    /// </summary>
    public class Tmp422
    {
        /// <summary>
        /// Getters cast the raw field straight to this type. A raw value other than 0 or 1 gives an
        /// unnamed enum value rather than an exception.
        /// </summary>
        public enum TypeBool : byte
        {
            False = 0,
            True = 1
        }
        /// <summary>
        /// The eight members cover raw field values 0 to 7, with the named value growing as the
        /// code grows. The setter writes the code itself, so Value_1 puts 4 on the bus.
        /// </summary>
        public enum TypeConversationRate : byte
        {
            Value_0_0625 = 0,
            Value_0_125 = 1,
            Value_0_25 = 2,
            Value_0_5 = 3,
            Value_1 = 4,
            Value_2 = 5,
            Value_4 = 6,
            Value_8 = 7
        }
        public enum TypeLen : byte
        {
            LocalChannelDisabled = 0,
            LocalChannelEnabled = 1
        }
        /// <summary>
        /// Covers every sbyte value from -128 to 127, one member each, so any byte read back casts
        /// to a named member. Code 0 is Value_1_008000, and each step up or down moves to the
        /// neighbouring name.
        /// </summary>
        public enum TypeNCorrect : sbyte
        {
            Value_0_706542 = -128,
            Value_0_708197 = -127,
            Value_0_709859 = -126,
            Value_0_711529 = -125,
            Value_0_713208 = -124,
            Value_0_714894 = -123,
            Value_0_716588 = -122,
            Value_0_718290 = -121,
            Value_0_720000 = -120,
            Value_0_721718 = -119,
            Value_0_723445 = -118,
            Value_0_725180 = -117,
            Value_0_726923 = -116,
            Value_0_728675 = -115,
            Value_0_730435 = -114,
            Value_0_732203 = -113,
            Value_0_733981 = -112,
            Value_0_735766 = -111,
            Value_0_737561 = -110,
            Value_0_739364 = -109,
            Value_0_741176 = -108,
            Value_0_742998 = -107,
            Value_0_744828 = -106,
            Value_0_746667 = -105,
            Value_0_748515 = -104,
            Value_0_750372 = -103,
            Value_0_752239 = -102,
            Value_0_754115 = -101,
            Value_0_756000 = -100,
            Value_0_757895 = -99,
            Value_0_759799 = -98,
            Value_0_761713 = -97,
            Value_0_763636 = -96,
            Value_0_765570 = -95,
            Value_0_767513 = -94,
            Value_0_769466 = -93,
            Value_0_771429 = -92,
            Value_0_773402 = -91,
            Value_0_775385 = -90,
            Value_0_777378 = -89,
            Value_0_779381 = -88,
            Value_0_781395 = -87,
            Value_0_783420 = -86,
            Value_0_785455 = -85,
            Value_0_787500 = -84,
            Value_0_789556 = -83,
            Value_0_791623 = -82,
            Value_0_793701 = -81,
            Value_0_795789 = -80,
            Value_0_797889 = -79,
            Value_0_800000 = -78,
            Value_0_802122 = -77,
            Value_0_804255 = -76,
            Value_0_806400 = -75,
            Value_0_808556 = -74,
            Value_0_810724 = -73,
            Value_0_812903 = -72,
            Value_0_815094 = -71,
            Value_0_817297 = -70,
            Value_0_819512 = -69,
            Value_0_821739 = -68,
            Value_0_823978 = -67,
            Value_0_826230 = -66,
            Value_0_828493 = -65,
            Value_0_830769 = -64,
            Value_0_833058 = -63,
            Value_0_835359 = -62,
            Value_0_837673 = -61,
            Value_0_840000 = -60,
            Value_0_842340 = -59,
            Value_0_844693 = -58,
            Value_0_847059 = -57,
            Value_0_849438 = -56,
            Value_0_851831 = -55,
            Value_0_854237 = -54,
            Value_0_856657 = -53,
            Value_0_859091 = -52,
            Value_0_861538 = -51,
            Value_0_864000 = -50,
            Value_0_866476 = -49,
            Value_0_868966 = -48,
            Value_0_871470 = -47,
            Value_0_873988 = -46,
            Value_0_876522 = -45,
            Value_0_879070 = -44,
            Value_0_881633 = -43,
            Value_0_884211 = -42,
            Value_0_886804 = -41,
            Value_0_889412 = -40,
            Value_0_892035 = -39,
            Value_0_894675 = -38,
            Value_0_897329 = -37,
            Value_0_900000 = -36,
            Value_0_902687 = -35,
            Value_0_905389 = -34,
            Value_0_908108 = -33,
            Value_0_910843 = -32,
            Value_0_913595 = -31,
            Value_0_916364 = -30,
            Value_0_919149 = -29,
            Value_0_921951 = -28,
            Value_0_924771 = -27,
            Value_0_927607 = -26,
            Value_0_930462 = -25,
            Value_0_933333 = -24,
            Value_0_936223 = -23,
            Value_0_939130 = -22,
            Value_0_942056 = -21,
            Value_0_945000 = -20,
            Value_0_947962 = -19,
            Value_0_950943 = -18,
            Value_0_953943 = -17,
            Value_0_956962 = -16,
            Value_0_960000 = -15,
            Value_0_963057 = -14,
            Value_0_966134 = -13,
            Value_0_969231 = -12,
            Value_0_972347 = -11,
            Value_0_975484 = -10,
            Value_0_978641 = -9,
            Value_0_981818 = -8,
            Value_0_985016 = -7,
            Value_0_988235 = -6,
            Value_0_991475 = -5,
            Value_0_994737 = -4,
            Value_0_998020 = -3,
            Value_1_001325 = -2,
            Value_1_004651 = -1,
            /// <summary>
            /// The zero code is named Value_1_008000 rather than Value_1, so writing 0 does not
            /// select a factor of exactly one.
            /// </summary>
            Value_1_008000 = 0,
            Value_1_011371 = 1,
            Value_1_014765 = 2,
            Value_1_018182 = 3,
            Value_1_021622 = 4,
            Value_1_025085 = 5,
            Value_1_028571 = 6,
            Value_1_032082 = 7,
            Value_1_035616 = 8,
            Value_1_039175 = 9,
            Value_1_042759 = 10,
            Value_1_046367 = 11,
            Value_1_050000 = 12,
            Value_1_053659 = 13,
            Value_1_057343 = 14,
            Value_1_061053 = 15,
            Value_1_064789 = 16,
            Value_1_068551 = 17,
            Value_1_072340 = 18,
            Value_1_076157 = 19,
            Value_1_080000 = 20,
            Value_1_083871 = 21,
            Value_1_087770 = 22,
            Value_1_091697 = 23,
            Value_1_095652 = 24,
            Value_1_099636 = 25,
            Value_1_103650 = 26,
            Value_1_107692 = 27,
            Value_1_111765 = 28,
            Value_1_115867 = 29,
            Value_1_120000 = 30,
            Value_1_124164 = 31,
            Value_1_128358 = 32,
            Value_1_132584 = 33,
            Value_1_136842 = 34,
            Value_1_141132 = 35,
            Value_1_145455 = 36,
            Value_1_149810 = 37,
            Value_1_154198 = 38,
            Value_1_158621 = 39,
            Value_1_163077 = 40,
            Value_1_167568 = 41,
            Value_1_172093 = 42,
            Value_1_176654 = 43,
            Value_1_181250 = 44,
            Value_1_185882 = 45,
            Value_1_190551 = 46,
            Value_1_195257 = 47,
            Value_1_200000 = 48,
            Value_1_204781 = 49,
            Value_1_209600 = 50,
            Value_1_214458 = 51,
            Value_1_219355 = 52,
            Value_1_224291 = 53,
            Value_1_229268 = 54,
            Value_1_234286 = 55,
            Value_1_239344 = 56,
            Value_1_244444 = 57,
            Value_1_249587 = 58,
            Value_1_254772 = 59,
            Value_1_260000 = 60,
            Value_1_265272 = 61,
            Value_1_270588 = 62,
            Value_1_275949 = 63,
            Value_1_281356 = 64,
            Value_1_286809 = 65,
            Value_1_292308 = 66,
            Value_1_297854 = 67,
            Value_1_303448 = 68,
            Value_1_309091 = 69,
            Value_1_314783 = 70,
            Value_1_320524 = 71,
            Value_1_326316 = 72,
            Value_1_332159 = 73,
            Value_1_338053 = 74,
            Value_1_344000 = 75,
            Value_1_350000 = 76,
            Value_1_356054 = 77,
            Value_1_362162 = 78,
            Value_1_368326 = 79,
            Value_1_374545 = 80,
            Value_1_380822 = 81,
            Value_1_387156 = 82,
            Value_1_393548 = 83,
            Value_1_400000 = 84,
            Value_1_406512 = 85,
            Value_1_413084 = 86,
            Value_1_419718 = 87,
            Value_1_426415 = 88,
            Value_1_433175 = 89,
            Value_1_440000 = 90,
            Value_1_446890 = 91,
            Value_1_453846 = 92,
            Value_1_460870 = 93,
            Value_1_467961 = 94,
            Value_1_475122 = 95,
            Value_1_482353 = 96,
            Value_1_489655 = 97,
            Value_1_497030 = 98,
            Value_1_504478 = 99,
            Value_1_512000 = 100,
            Value_1_519598 = 101,
            Value_1_527273 = 102,
            Value_1_535025 = 103,
            Value_1_542857 = 104,
            Value_1_550769 = 105,
            Value_1_558763 = 106,
            Value_1_566839 = 107,
            Value_1_575000 = 108,
            Value_1_583246 = 109,
            Value_1_591579 = 110,
            Value_1_600000 = 111,
            Value_1_608511 = 112,
            Value_1_617112 = 113,
            Value_1_625806 = 114,
            Value_1_634595 = 115,
            Value_1_643478 = 116,
            Value_1_652459 = 117,
            Value_1_661538 = 118,
            Value_1_670718 = 119,
            Value_1_680000 = 120,
            Value_1_689385 = 121,
            Value_1_698876 = 122,
            Value_1_708475 = 123,
            Value_1_718182 = 124,
            Value_1_728000 = 125,
            Value_1_737931 = 126,
            Value_1_747977 = 127
        }
        public enum TypeRc : byte
        {
            ResistanceCorrectionDisabled = 0,
            ResistanceCorrectionEnabled = 1
        }
        public enum TypeRen : byte
        {
            ExternalChannel1Disabled = 0,
            ExternalChannel1Enabled = 1
        }
        public enum TypeRen2 : byte
        {
            ExternalChannel2Disabled = 0,
            ExternalChannel2Enabled = 1
        }
        public enum TypeSd : byte
        {
            Run = 0,
            ShutDown = 1
        }
        public enum TypeTempRange : byte
        {
            Value_55C127C = 0,
            Value_55C150C = 1
        }
        /// <summary>
        /// The single member is 0, so OneShotStart and SoftwareReset always write a field value of
        /// 0.
        /// </summary>
        public enum TypeTrigger : byte
        {
            Trigger = 0
        }

        /// <summary>
        /// Builds the register map from "tmp422.dorlenex" in the given directory, bound to this bus
        /// address. __Init then resolves every value group, so a file lacking any expected id makes
        /// construction throw. Auto-flush starts on, so every setter writes at once until AutoFlush
        /// is turned off.
        /// </summary>
        public Tmp422(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            // The map is owned by this instance and is searched only in the directory passed in.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file is tied to this address, and m_i2c_addr is used later to look up the value
            // groups and to address every message.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp422.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;

            // This is set before __Init runs, although nothing is sent during construction.
            m_tx_auto_flush = true;

            // Must run last, because it needs the master and the address set above. If it throws,
            // the object is never returned.
            __Init();
        }

        /// <summary>
        /// Each read performs a bus transfer. The int result is cast to SByte, so only its low 8
        /// bits survive.
        /// </summary>
        public SByte LocalTemperatureHigh
        {
            get
            {
                return (SByte)__GetValueInt(0, "value__local_temperature_high");
            }
        }

        public SByte RemoteTemperature1High
        {
            get
            {
                return (SByte)__GetValueInt(1, "value__remote_temperature_1_high");
            }
        }

        public SByte RemoteTemperature2High
        {
            get
            {
                return (SByte)__GetValueInt(2, "value__remote_temperature_2_high");
            }
        }

        /// <summary>
        /// Reads slot 3 through its own receive message on every access, so polling this property
        /// issues one bus read per call.
        /// </summary>
        public TypeBool StatusBusy
        {
            get
            {
                return (TypeBool)__GetValueUInt(3, "value__status_busy");
            }
        }

        /// <summary>
        /// Shares slot 4 with Configuration1TemperatureRange. A write sends the whole slot-4
        /// transmit message, including that message's current value for the other field.
        /// </summary>
        public TypeSd Configuration1SD
        {
            get
            {
                return (TypeSd)__GetValueUInt(4, "value__configuration_1_sd");
            }
            set
            {
                __SetValueUInt(4, "value__configuration_1_sd", (byte)value);
            }
        }

        /// <summary>
        /// Same slot as Configuration1SD. The other field's value in the transmit message comes
        /// from SetDefaultData or from the last setter call, never from a read, because reads fill
        /// the separate receive message.
        /// </summary>
        public TypeTempRange Configuration1TemperatureRange
        {
            get
            {
                return (TypeTempRange)__GetValueUInt(4, "value__configuration_1_temperature_range");
            }
            set
            {
                __SetValueUInt(4, "value__configuration_1_temperature_range", (byte)value);
            }
        }

        /// <summary>
        /// Slot 5 carries four fields: REN2, REN, LEN and RC. Setting any one of them sends all
        /// four from the transmit message as they currently stand.
        /// </summary>
        public TypeRen2 Configuration2REN2
        {
            get
            {
                return (TypeRen2)__GetValueUInt(5, "value__configuration_2_ren2");
            }
            set
            {
                __SetValueUInt(5, "value__configuration_2_ren2", (byte)value);
            }
        }

        /// <summary>
        /// Bound to slot 5 under its own field id. __Init resolves slot 5 through the id
        /// "value__configuration_2_ren2", so all four fields must belong to that value group.
        /// </summary>
        public TypeRen Configuration2REN
        {
            get
            {
                return (TypeRen)__GetValueUInt(5, "value__configuration_2_ren");
            }
            set
            {
                __SetValueUInt(5, "value__configuration_2_ren", (byte)value);
            }
        }

        public TypeLen Configuration2LEN
        {
            get
            {
                return (TypeLen)__GetValueUInt(5, "value__configuration_2_len");
            }
            set
            {
                __SetValueUInt(5, "value__configuration_2_len", (byte)value);
            }
        }

        public TypeRc Configuration2RC
        {
            get
            {
                return (TypeRc)__GetValueUInt(5, "value__configuration_2_rc");
            }
            set
            {
                __SetValueUInt(5, "value__configuration_2_rc", (byte)value);
            }
        }

        /// <summary>
        /// The getter casts the raw field to TypeConversationRate, so a raw 4 reads back as
        /// Value_1.
        /// </summary>
        public TypeConversationRate ConversationRate
        {
            get
            {
                return (TypeConversationRate)__GetValueUInt(6, "value__conversation_rate");
            }
            set
            {
                __SetValueUInt(6, "value__conversation_rate", (byte)value);
            }
        }

        /// <summary>
        /// Write-only, because the slot has no getter. With AutoFlush off, repeated assignments
        /// before Flush produce a single transfer.
        /// </summary>
        public TypeTrigger OneShotStart
        {
            set
            {
                __SetValueUInt(7, "value__oneshot_start", (byte)value);
            }
        }

        /// <summary>
        /// The raw field is scaled by 1/16, so a raw value of 8 reads as 0.5 and a raw value of 15
        /// reads as 0.9375.
        /// </summary>
        public Double LocalTemperatureLowByte
        {
            get
            {
                return __GetValueUInt(8, "value__local_temperature_low_byte") / 16.0;
            }
        }

        public Double RemoteTemperature1LowByte
        {
            get
            {
                return __GetValueUInt(9, "value__remote_temperature_1_low_byte") / 16.0;
            }
        }

        public Double RemoteTemperature2LowByte
        {
            get
            {
                return __GetValueUInt(10, "value__remote_temperature_2_low_byte") / 16.0;
            }
        }

        /// <summary>
        /// The getter narrows the int to SByte before casting, so a field read as 200 would wrap to
        /// -56. The setter widens the SByte back to int for set_DataAsInt.
        /// </summary>
        public TypeNCorrect NCorrection1
        {
            get
            {
                return (TypeNCorrect)((SByte)__GetValueInt(11, "value__n_correction_1"));
            }
            set
            {
                __SetValueInt(11, "value__n_correction_1", (SByte)value);
            }
        }

        public TypeNCorrect NCorrection2
        {
            get
            {
                return (TypeNCorrect)((SByte)__GetValueInt(12, "value__n_correction_2"));
            }
            set
            {
                __SetValueInt(12, "value__n_correction_2", (SByte)value);
            }
        }

        /// <summary>
        /// Write-only trigger on slot 13. Assigning TypeTrigger.Trigger sends a 0 through the
        /// transmit message, or marks the slot for Flush while AutoFlush is off.
        /// </summary>
        public TypeTrigger SoftwareReset
        {
            set
            {
                __SetValueUInt(13, "value__software_reset", (byte)value);
            }
        }

        /// <summary>
        /// The unsigned field is cast to byte, so only its low 8 bits are returned.
        /// </summary>
        public byte ManufacturerID
        {
            get
            {
                return (byte)__GetValueUInt(14, "value__manufacturer_id");
            }
        }

        public byte DeviceID
        {
            get
            {
                return (byte)__GetValueUInt(15, "value__device_id");
            }
        }

        /// <summary>
        /// Binds slot idx to the value group named id. Throws if the loaded DORLENEX file has no such
        /// group. With process_call the receive slot reuses the transmit message, so a read would
        /// send the pending write data as well. Every current call passes false.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The index -1 means the id is absent from the groups of this address.
            int r = value_groups.FindIndexById(id);
            if (r == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // The transmit and receive messages wrap the same value group but are separate
            // objects. Data written here is not seen by later reads unless process_call is set.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[r]);

            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[r]);
            }
            else
            {
                // m_msgs_rx is typed as the base DorlenexMasterMessage so that it can hold this
                // transmit message.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        private void __Init()
        {
            // The groups come from the file set for m_i2c_addr in the constructor.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // All three arrays have length 16 to match slots 0 to 15. Adding a register means
            // raising the size here and adding a matching __InitMsgs call.
            m_msgs_tx = new DorlenexMasterMessageTx[16];
            m_msgs_rx = new DorlenexMasterMessage[16];
            m_tx_flush_needed = new Boolean[16];

            // Each index here must match the index used by the property that reads or writes this
            // id. Otherwise a property reads or writes another register's message.
            __InitMsgs(value_groups, 0, "value__local_temperature_high", false);
            __InitMsgs(value_groups, 1, "value__remote_temperature_1_high", false);
            __InitMsgs(value_groups, 2, "value__remote_temperature_2_high", false);
            __InitMsgs(value_groups, 3, "value__status_busy", false);
            __InitMsgs(value_groups, 4, "value__configuration_1_sd", false);
            // Slot 5 is resolved by the REN2 id only. Properties for REN, LEN and RC address their
            // fields by name within this same message.
            __InitMsgs(value_groups, 5, "value__configuration_2_ren2", false);
            __InitMsgs(value_groups, 6, "value__conversation_rate", false);
            __InitMsgs(value_groups, 7, "value__oneshot_start", false);
            __InitMsgs(value_groups, 8, "value__local_temperature_low_byte", false);
            __InitMsgs(value_groups, 9, "value__remote_temperature_1_low_byte", false);
            __InitMsgs(value_groups, 10, "value__remote_temperature_2_low_byte", false);
            __InitMsgs(value_groups, 11, "value__n_correction_1", false);
            __InitMsgs(value_groups, 12, "value__n_correction_2", false);
            __InitMsgs(value_groups, 13, "value__software_reset", false);
            __InitMsgs(value_groups, 14, "value__manufacturer_id", false);
            __InitMsgs(value_groups, 15, "value__device_id", false);

            // Only transmit messages get default data, so a setter that changes one field sends
            // defaults for the unset fields sharing its slot. Every slot is filled above, so no
            // entry is null here.
            foreach (var msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// The single point that decides between an immediate write and a deferred one, shared by
        /// both setter helpers.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                // When the send is immediate, the slot's flush flag is left unchanged.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Only a flag is set, and the data stays in the transmit message. Later sets to
                // the same slot overwrite that data, so Flush sends the latest value once.
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// The read transfer must finish before decoding, because get_DataAsUInt reads the data
        /// that the transfer just filled.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// The field is changed in the transmit buffer first, and the transfer or the flag comes
        /// after, so any send carries the new value.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Same read-then-decode order as __GetValueUInt, but decoding the field as signed.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }
        /// <summary>
        /// The signed counterpart of __SetValueUInt, used only by the NCorrection setters.
        /// </summary>
        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends pending slots in ascending index order, one transfer each, whatever order the
        /// setters were called in.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Cleared only after a successful transfer. If TransferData throws, that slot
                    // and every later one keep their flags for the next Flush.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning it off only defers writes. Turning it on sends everything that is pending
        /// straight away.
        /// </summary>
        public Boolean AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    // Also runs when the value was already true. With no pending flags it sends
                    // nothing.
                    Flush();
                }
            }
        }

        /// <summary>
        /// Kept so that the directory list and file binding outlive the constructor, together with
        /// the master built on them.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// Indexed by slot, and written only by setters. Getters never change its contents.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Indexed by slot, and filled by each getter's transfer just before decoding.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        private Boolean m_tx_auto_flush;
        /// <summary>
        /// Parallel to m_msgs_tx, and set only while AutoFlush is off. Flush clears each flag as
        /// its slot is sent.
        /// </summary>
        private Boolean[] m_tx_flush_needed;
    }
}
