/*
 * Exposes the fields of a device at one I2C address as typed C# properties, driven by a DORLENEX
 * description file that a DorlenexMap binds to that address and a DorlenexMaster uses to talk to
 * the bus. Each value group in the file gets a fixed array slot holding a transmit message and a
 * receive message. Every getter runs a fresh bus transfer into the slot's receive message and then
 * pulls out one named field, turning it into a signed byte, an enum or a Double counted in
 * sixteenths. Every setter edits one named field in the slot's transmit message and either sends
 * it at once or marks the slot so Flush sends it later. Several properties share one slot, so they
 * also share one transmit message and one pending flag.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    // Constructor: Needs a I2cApi Board, the I2C Address to use and the "DORLENEX" directory where the files are located.
    public class Tmp400
    {
        // Creating a DORLENEX Map.
        private DorlenexMap m_dorlenex_map;

        // Creating DORLENEX Master.
        private DorlenexMaster m_dorlenex_master;

        // A I2C Address to identify where the device is located on the I2C bus.
        // This class can handle multiple Tmp400 devices simultaneously.
        private I2cAddress m_i2c_addr;

        // The Arrays for the Messages.
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Slot n of this array, of m_msgs_tx and of m_tx_flush_needed all belong to the same value
        /// group, and the property bodies hard-code that slot number. Getters transfer into this
        /// array's message, so a read never overwrites the data held in the matching transmit
        /// message.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        // Flush
        private bool[] m_tx_flush_needed;

        // Auto Flush
        private bool m_tx_auto_flush;

        /// <summary>
        /// Construction registers "tmp400.dorlenex" for this address, builds the master and creates all
        /// 30 message pairs. It throws if the file lacks any expected value group. Auto flush
        /// starts on, so setters write at once.
        /// </summary>
        public Tmp400(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // Each instance owns its own map and master, so objects for different addresses keep
            // separate message state.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds the file name to this one address; at this point the directory added above is
            // the map's only listed directory.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp400.dorlenex");
            // The master is given the map that was just configured, and __Init then asks it for
            // this address's value groups.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // Runs last because it needs m_dorlenex_master and m_i2c_addr to build the messages.
            __Init();
        }

        // Init Messages.
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // Looks the id up among the groups the master reports for this address; -1 means the
            // id was not found.
            int value_group_idx = value_groups.FindIndexById(id);

            if (value_group_idx == -1)
            {
                // Thrown when the DORLENEX file has no value group with this id, so every id listed in
                // __Init must exist in the loaded file or construction fails.
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // A transmit message is built for every slot, even slots whose properties only read,
            // such as 28 and 29, because __Init calls SetDefaultData on every element of m_msgs_tx
            // and a null slot would fail there.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            if (process_call == false)
            {
                // A separate receive object built from the same value group, so a read replaces
                // only this message's data.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        // Init.
        private void __Init()
        {
            // Query the value groups.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Create arrays.
            m_msgs_tx = new DorlenexMasterMessageTx[30];
            // The size 30 must equal the highest index passed to __InitMsgs plus one: an index of
            // 30 would throw IndexOutOfRangeException, and a slot that is never filled would stay
            // null and break the SetDefaultData loop.
            m_msgs_rx = new DorlenexMasterMessage[30];
            // All flags start false, so calling Flush right after construction transfers nothing.
            m_tx_flush_needed = new bool[30];

            // Init messages.
            __InitMsgs(value_groups, 0, "value__local_temperature_high", false);
            // The index given in each call is the slot every property of that group uses, so
            // reordering these calls without changing the property bodies would send reads and
            // writes to the wrong group.
            __InitMsgs(value_groups, 1, "value__remote_temperature_high", false);
            // Slot 2 is read by all six status getters, and each getter pulls a different field
            // from its own transfer.
            __InitMsgs(value_groups, 2, "value__status_busy", false);
            // Slot 3 carries both the mask field and the SD field, so ConfigurationMASK and
            // ConfigurationSD edit the same transmit message.
            __InitMsgs(value_groups, 3, "value__configuration_mask", false);
            __InitMsgs(value_groups, 4, "value__conversion_rate", false);
            __InitMsgs(value_groups, 5, "value__local_temperature_high_limit_high", false);
            __InitMsgs(value_groups, 6, "value__local_temperature_low_limit_high", false);
            __InitMsgs(value_groups, 7, "value__remote_temperature_high_limit_high", false);
            __InitMsgs(value_groups, 8, "value__remote_temperature_low_limit_high", false);
            __InitMsgs(value_groups, 9, "value__oneshot_start", false);
            __InitMsgs(value_groups, 10, "value__remote_temperature_low", false);
            __InitMsgs(value_groups, 11, "value__remote_temperature_high_limit_low", false);
            __InitMsgs(value_groups, 12, "value__remote_temperature_low_limit_low", false);
            __InitMsgs(value_groups, 13, "value__local_temperature_low", false);
            __InitMsgs(value_groups, 14, "value__local_temperature_high_limit_low", false);
            __InitMsgs(value_groups, 15, "value__local_temperature_low_limit_low", false);
            __InitMsgs(value_groups, 16, "value__nfactor_correction", false);
            // Slot 17 also carries the resistance correction field, and slot 18 on the next line
            // also carries the timeout field.
            __InitMsgs(value_groups, 17, "value__resolution", false);
            __InitMsgs(value_groups, 18, "value__consecutive_alert", false);
            __InitMsgs(value_groups, 19, "value__local_temperature_minimum_high", false);
            __InitMsgs(value_groups, 20, "value__local_temperature_minimum_low", false);
            __InitMsgs(value_groups, 21, "value__local_temperature_maximum_high", false);
            __InitMsgs(value_groups, 22, "value__local_temperature_maximum_low", false);
            __InitMsgs(value_groups, 23, "value__remote_temperature_minimum_high", false);
            __InitMsgs(value_groups, 24, "value__remote_temperature_minimum_low", false);
            __InitMsgs(value_groups, 25, "value__remote_temperature_maximum_high", false);
            __InitMsgs(value_groups, 26, "value__remote_temperature_maximum_low", false);
            __InitMsgs(value_groups, 27, "value__software_reset", false);
            __InitMsgs(value_groups, 28, "value__manufacturer_id", false);
            // Thirty calls fill indexes 0 through 29 with no gap; an id missing from the file
            // throws before the loop below runs.
            __InitMsgs(value_groups, 29, "value__device_id", false);

            // Init default data.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // Only transmit messages get defaults. Any field of a group that no setter has
                // changed still holds its default when a setter for another field of that group
                // sends the message.
                msg.SetDefaultData();
            }
        }

        // Transfer a Tx Message, or mark it for flushing if Auto Flush is disabled.
        private void __TransferDataTx(int idx)
        {
            // With auto flush on, the message is transferred now and its pending flag is left
            // unchanged.
            if (m_tx_auto_flush == true)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Only a flag is set, so repeated writes to one slot before Flush collapse into
                // one transfer carrying the latest data; for example, setting ConfigurationMASK
                // and then ConfigurationSD marks slot 3 once, and Flush sends it once with both
                // changes.
                m_tx_flush_needed[idx] = true;
            }
        }

        // Get a UInt value.
        private uint __GetValueUInt(int idx, string id)
        { 
            // Nothing is cached: every read goes to the bus, so two status getters called in a row
            // make two transfers of slot 2 and may see different device states.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The id picks one field inside the group's data and must name a field of the group
            // loaded at idx.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        // Set a UInt value.
        private void __SetValueUInt(int idx, string id, uint value)
        { 
            // Changes only the local transmit message; when the bus sees the change depends on
            // AutoFlush.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        // Get a Int value.
        private int __GetValueInt(int idx, string id)
        { 
            // Same read path as __GetValueUInt but returns a signed integer, which the signed
            // properties narrow to SByte.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        // Set a Int value.
        private void __SetValueInt(int idx, string id, int value)
        {
            // Callers pass SByte values, which widen to int here.
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        // Flush enabled Tx Messages.
        public void Flush()
        {
            // Walks the slots in index order rather than in the order the writes were made, so a
            // pending slot 3 configuration change goes out before a pending slot 27 software reset
            // even if the reset was set first.
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after the transfer returns, so if TransferData
                    // throws, that slot and every later pending slot stay marked and the next
                    // Flush retries them.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        // Enable or Disable Auto Flush.
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }

            set
            {
                // Setting false only stops immediate sends; flags that are already pending are
                // kept.
                m_tx_auto_flush = value;

                if (m_tx_auto_flush == true)
                {
                    // Turning auto flush on sends everything written while it was off. Setting
                    // true again while already true finds no flags to send, because flags are set
                    // only while auto flush is off.
                    this.Flush();
                }
            }
        }

        // Types
        public enum TypeConfigurationMask : byte
        {
            /// <summary>
            /// Codes for the slot 3 mask field. Getters cast the raw byte to the enum without
            /// checking, so a raw value with no named member still comes back as an unnamed enum
            /// value.
            /// </summary>
            ALERTMasked = 1,
            ALERTEnabled = 0,
        }

        /// <summary>
        /// Codes for the slot 3 SD field: 1 selects ShutDown and 0 selects Run.
        /// </summary>
        public enum TypeConfigurationSd : byte
        {
            ShutDown = 1,
            Run = 0,
        }

        /// <summary>
        /// Signed codes for the slot 16 field, with each member's name giving the factor for its
        /// code. The 256 members cover every sbyte value from -128 to 127, so any raw value read
        /// maps to a named member.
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
            /// Code 0 has the name Value_1_008000; the member whose factor is closest to one,
            /// Value_1_001325, sits at -2.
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
            Value_1_747977 = 127,
        }

        /// <summary>
        /// Codes for the slot 17 resolution field: the number in each name is the code plus 9, so
        /// code 3 is Value_12.
        /// </summary>
        public enum TypeResolution : byte
        {
            Value_9 = 0,
            Value_10 = 1,
            Value_11 = 2,
            Value_12 = 3,
        }

        /// <summary>
        /// Shared by ResistanceCorrection in slot 17 and Timeout in slot 18, with 1 for Enabled and
        /// 0 for Disabled.
        /// </summary>
        public enum TypeEnabledDisabled : byte
        {
            Enabled = 1,
            Disabled = 0,
        }

        /// <summary>
        /// Codes for the slot 18 field are not contiguous: Value_3 is 3 and Value_4 is 7, Reserved
        /// is 2 and Reserved__1 is 4, and codes 5 and 6 have no member.
        /// </summary>
        public enum TypeConsecutiveAlert : byte
        {
            Value_1 = 0,
            Value_2 = 1,
            Reserved = 2,
            Value_3 = 3,
            Reserved__1 = 4,
            Value_4 = 7,
        }

        /// <summary>
        /// Read from slot 2 by StatusBusy only.
        /// </summary>
        public enum TypeStatusBusy : byte
        {
            ConversionRunning = 1,
            ConversionNotRunning = 0,
        }

        /// <summary>
        /// Used by all four limit status getters, each reading its own field of slot 2.
        /// </summary>
        public enum TypeStatusExceeded : byte
        {
            Exceeded = 1,
            NotExceeded = 0,
        }

        public enum TypeStatusOpen : byte
        {
            RemoteTransistorOpen = 1,
            RemoteTransistorConnected = 0,
        }

        /// <summary>
        /// Codes for the slot 4 field: the number in each name doubles with every code step, from
        /// 0.0625 at code 0 to 8 at code 7.
        /// </summary>
        public enum TypeConversionRate : byte
        {
            Value_0_0625 = 0,
            Value_0_125 = 1,
            Value_0_25 = 2,
            Value_0_5 = 3,
            Value_1 = 4,
            Value_2 = 5,
            Value_4 = 6,
            Value_8 = 7,
        }


        // Properties

        // Memory Local Temperature High.
        public SByte LocalTemperatureHigh
        {
            get
            {
                // Read-only: a bus read of slot 0, narrowed from int to SByte.
                return (SByte)this.__GetValueInt(0, "value__local_temperature_high");
            }
        }

        // Memory Remote Temperature High.
        public SByte RemoteTemperatureHigh
        {
            get
            {
                // Read-only: the same pattern as LocalTemperatureHigh, through slot 1.
                return (SByte)this.__GetValueInt(1, "value__remote_temperature_high");
            }
        }

        // Status Busy.
        public Tmp400.TypeStatusBusy StatusBusy
        {
            get
            {
                // Casts through Byte, so only the low eight bits of the field reach the enum.
                return (Tmp400.TypeStatusBusy)(Byte)this.__GetValueUInt(2, "value__status_busy");
            }
        }

        // Status Local High.
        public Tmp400.TypeStatusExceeded StatusLocalHigh
        {
            get
            {
                // Reads slot 2 again instead of reusing an earlier status read, so each status
                // property costs one transfer.
                return (Tmp400.TypeStatusExceeded)(Byte)this.__GetValueUInt(2, "value__status_local_high");
            }
        }

        // Status Local Low.
        public Tmp400.TypeStatusExceeded StatusLocalLow
        {
            get
            {
                return (Tmp400.TypeStatusExceeded)(Byte)this.__GetValueUInt(2, "value__status_local_low");
            }
        }

        // Status Remote High.
        public Tmp400.TypeStatusExceeded StatusRemoteHigh
        {
            get
            {
                return (Tmp400.TypeStatusExceeded)(Byte)this.__GetValueUInt(2, "value__status_remote_high");
            }
        }

        // Status Remote Low.
        public Tmp400.TypeStatusExceeded StatusRemoteLow
        {
            get
            {
                return (Tmp400.TypeStatusExceeded)(Byte)this.__GetValueUInt(2, "value__status_remote_low");
            }
        }

        // Status Open.
        public Tmp400.TypeStatusOpen StatusOpen
        {
            get
            {
                // Same slot 2 pattern; a field value of 1 maps to RemoteTransistorOpen.
                return (Tmp400.TypeStatusOpen)(Byte)this.__GetValueUInt(2, "value__status_open");
            }
        }

        // Memory Configuration MASK.
        public Tmp400.TypeConfigurationMask ConfigurationMASK
        {
            get
            {
                // Reads the whole slot 3 group from the bus and returns only its mask field.
                return (Tmp400.TypeConfigurationMask)(Byte)this.__GetValueUInt(3, "value__configuration_mask");
            }

            set
            {
                // The slot 3 transmit message also holds the SD field as it was last set or
                // defaulted, not as it was last read from the device.
                this.__SetValueUInt(3, "value__configuration_mask", (Byte)value);
            }
        }

        // Memory Configuration SD.
        public Tmp400.TypeConfigurationSd ConfigurationSD
        {
            get
            {
                return (Tmp400.TypeConfigurationSd)(Byte)this.__GetValueUInt(3, "value__configuration_sd");
            }

            set
            {
                // Shares slot 3 with the mask setter, so with auto flush off both changes go out
                // in one Flush transfer.
                this.__SetValueUInt(3, "value__configuration_sd", (Byte)value);
            }
        }

        // Memory Conversion Rate.
        public Tmp400.TypeConversionRate ConversionRate
        {
            get
            {
                return (Tmp400.TypeConversionRate)(Byte)this.__GetValueUInt(4, "value__conversion_rate");
            }

            set
            {
                // Stores the member's byte code; for example, Value_1 writes 4.
                this.__SetValueUInt(4, "value__conversion_rate", (Byte)value);
            }
        }

        // Memory Local Temperature High Limit High.
        public SByte LocalTemperatureHighLimitHigh
        {
            get
            {
                // A signed limit read from slot 5 and narrowed to SByte.
                return (SByte)this.__GetValueInt(5, "value__local_temperature_high_limit_high");
            }

            set
            {
                // The SByte widens to int, so -5 is stored as the signed field value -5.
                this.__SetValueInt(5, "value__local_temperature_high_limit_high", value);
            }
        }

        // Memory Local Temperature Low Limit High.
        public SByte LocalTemperatureLowLimitHigh
        {
            get
            {
                return (SByte)this.__GetValueInt(6, "value__local_temperature_low_limit_high");
            }

            set
            {
                this.__SetValueInt(6, "value__local_temperature_low_limit_high", value);
            }
        }

        // Memory Remote Temperature High Limit High.
        public SByte RemoteTemperatureHighLimitHigh
        {
            get
            {
                return (SByte)this.__GetValueInt(7, "value__remote_temperature_high_limit_high");
            }

            set
            {
                // Same signed pattern through slot 7; the remote limits use slots 7 and 8,
                // separate from the local ones in 5 and 6.
                this.__SetValueInt(7, "value__remote_temperature_high_limit_high", value);
            }
        }

        // Memory Remote Temperature Low Limit High.
        public SByte RemoteTemperatureLowLimitHigh
        {
            get
            {
                return (SByte)this.__GetValueInt(8, "value__remote_temperature_low_limit_high");
            }

            set
            {
                this.__SetValueInt(8, "value__remote_temperature_low_limit_high", value);
            }
        }

        // Memory One Shot Start.
        public Byte OneShotStart
        {
            // Write-only: there is no getter, and with auto flush off the value is sent only at
            // the next Flush or when AutoFlush is set to true.
            set
            {
                this.__SetValueUInt(9, "value__oneshot_start", value);
            }
        }

        // Memory Remote Temperature Low.
        public Double RemoteTemperatureLow
        {
            get
            {
                // The raw field counts sixteenths, so raw 12 reads as 0.75.
                return (Double)((Double)this.__GetValueUInt(10, "value__remote_temperature_low") / (Double)16);
            }
        }

        // Memory Remote Temperature High Limit Low.
        public Double RemoteTemperatureHighLimitLow
        {
            get
            {
                return (Double)((Double)this.__GetValueUInt(11, "value__remote_temperature_high_limit_low") / (Double)16);
            }

            set
            {
                // Multiplies by 16 and casts to UInt32, which drops the remainder: 0.75 stores 12,
                // while 0.8 gives 12.8, stores 12 and reads back as 0.75.
                this.__SetValueUInt(11, "value__remote_temperature_high_limit_low", (UInt32)((Double)value * (Double)16));
            }
        }

        // Memory Remote Temperature Low Limit Low.
        public Double RemoteTemperatureLowLimitLow
        {
            get
            {
                return (Double)((Double)this.__GetValueUInt(12, "value__remote_temperature_low_limit_low") / (Double)16);
            }

            set
            {
                // Same sixteenths scaling through slot 12; a value of 0.25 stores 4.
                this.__SetValueUInt(12, "value__remote_temperature_low_limit_low", (UInt32)((Double)value * (Double)16));
            }
        }

        // Memory Local Temperature Low.
        public Double LocalTemperatureLow
        {
            get
            {
                // Read-only, the same sixteenths scaling through slot 13.
                return (Double)((Double)this.__GetValueUInt(13, "value__local_temperature_low") / (Double)16);
            }
        }

        // Memory Local Temperature High Limit Low.
        public Double LocalTemperatureHighLimitLow
        {
            get
            {
                return (Double)((Double)this.__GetValueUInt(14, "value__local_temperature_high_limit_low") / (Double)16);
            }

            set
            {
                // Same scaling as the remote limits; a value of 0.5 stores 8 in slot 14.
                this.__SetValueUInt(14, "value__local_temperature_high_limit_low", (UInt32)((Double)value * (Double)16));
            }
        }

        // Memory Local Temperature Low Limit Low.
        public Double LocalTemperatureLowLimitLow
        {
            get
            {
                return (Double)((Double)this.__GetValueUInt(15, "value__local_temperature_low_limit_low") / (Double)16);
            }

            set
            {
                // Slot 15 setter; values finer than 1/16 are cut off by the cast, as in the other
                // Double setters.
                this.__SetValueUInt(15, "value__local_temperature_low_limit_low", (UInt32)((Double)value * (Double)16));
            }
        }

        // Memory N Factor Correction.
        public Tmp400.TypeNCorrect NFactorCorrection
        {
            get
            {
                // Reads the signed code and casts it through SByte to the enum; every possible
                // code has a member.
                return (Tmp400.TypeNCorrect)(SByte)this.__GetValueInt(16, "value__nfactor_correction");
            }

            set
            {
                // Converts the member to its sbyte code, so Value_1_008000 writes 0 and
                // Value_0_706542 writes -128.
                this.__SetValueInt(16, "value__nfactor_correction", (SByte)value);
            }
        }

        // Memory Resolution.
        public Tmp400.TypeResolution Resolution
        {
            get
            {
                // Reads all of slot 17 and returns only the resolution field.
                return (Tmp400.TypeResolution)(Byte)this.__GetValueUInt(17, "value__resolution");
            }

            set
            {
                // Sends slot 17's transmit message, which also holds the resistance correction
                // field as it was last set or defaulted.
                this.__SetValueUInt(17, "value__resolution", (Byte)value);
            }
        }

        // Memory Resistance Correction.
        public Tmp400.TypeEnabledDisabled ResistanceCorrection
        {
            get
            {
                // Shares slot 17 with Resolution, and each read transfers the whole slot again.
                return (Tmp400.TypeEnabledDisabled)(Byte)this.__GetValueUInt(17, "value__resistance_correction");
            }

            set
            {
                // Writing this field also carries Resolution's locally held value in the same slot
                // 17 message.
                this.__SetValueUInt(17, "value__resistance_correction", (Byte)value);
            }
        }

        // Memory Consecutive Alert.
        public Tmp400.TypeConsecutiveAlert ConsecutiveAlert
        {
            get
            {
                // A raw 5 or 6 casts to an enum value with no named member, because the cast does
                // no checking.
                return (Tmp400.TypeConsecutiveAlert)(Byte)this.__GetValueUInt(18, "value__consecutive_alert");
            }

            set
            {
                this.__SetValueUInt(18, "value__consecutive_alert", (Byte)value);
            }
        }

        // Memory Timeout.
        public Tmp400.TypeEnabledDisabled Timeout
        {
            get
            {
                return (Tmp400.TypeEnabledDisabled)(Byte)this.__GetValueUInt(18, "value__timeout");
            }

            set
            {
                // Shares slot 18 with ConsecutiveAlert, so either setter sends both fields' local
                // values.
                this.__SetValueUInt(18, "value__timeout", (Byte)value);
            }
        }

        // Memory Local Temperature Minimum High.
        public SByte LocalTemperatureMinimumHigh
        {
            get
            {
                return (SByte)this.__GetValueInt(19, "value__local_temperature_minimum_high");
            }

            set
            {
                // The signed part of a stored extreme, in slot 19, separate from the Double part
                // in slot 20.
                this.__SetValueInt(19, "value__local_temperature_minimum_high", value);
            }
        }

        // Memory Local Temperature Minimum Low.
        public Double LocalTemperatureMinimumLow
        {
            get
            {
                // Same sixteenths scaling as the other Double properties, so raw 8 reads as 0.5.
                return (Double)((Double)this.__GetValueUInt(20, "value__local_temperature_minimum_low") / (Double)16);
            }

            set
            {
                // A value of 0.5 stores 8; the two parts of this extreme live in different slots
                // and are sent as separate transfers.
                this.__SetValueUInt(20, "value__local_temperature_minimum_low", (UInt32)((Double)value * (Double)16));
            }
        }

        // Memory Local Temperature Maximum High.
        public SByte LocalTemperatureMaximumHigh
        {
            get
            {
                return (SByte)this.__GetValueInt(21, "value__local_temperature_maximum_high");
            }

            set
            {
                // Slot 21 signed part; its Double part is in slot 22.
                this.__SetValueInt(21, "value__local_temperature_maximum_high", value);
            }
        }

        // Memory Local Temperature Maximum Low.
        public Double LocalTemperatureMaximumLow
        {
            get
            {
                return (Double)((Double)this.__GetValueUInt(22, "value__local_temperature_maximum_low") / (Double)16);
            }

            set
            {
                // Same multiply-by-16 cast as the other Double setters, into slot 22.
                this.__SetValueUInt(22, "value__local_temperature_maximum_low", (UInt32)((Double)value * (Double)16));
            }
        }

        // Memory Remote Temperature Minimum High.
        public SByte RemoteTemperatureMinimumHigh
        {
            get
            {
                return (SByte)this.__GetValueInt(23, "value__remote_temperature_minimum_high");
            }

            set
            {
                // Slot 23 signed part of the remote minimum; the Double part is in slot 24.
                this.__SetValueInt(23, "value__remote_temperature_minimum_high", value);
            }
        }

        // Memory Remote Temperature Minimum Low.
        public Double RemoteTemperatureMinimumLow
        {
            get
            {
                return (Double)((Double)this.__GetValueUInt(24, "value__remote_temperature_minimum_low") / (Double)16);
            }

            set
            {
                // A value of 1.5 gives 24, which goes into slot 24.
                this.__SetValueUInt(24, "value__remote_temperature_minimum_low", (UInt32)((Double)value * (Double)16));
            }
        }

        // Memory Remote Temperature Maximum High.
        public SByte RemoteTemperatureMaximumHigh
        {
            get
            {
                return (SByte)this.__GetValueInt(25, "value__remote_temperature_maximum_high");
            }

            set
            {
                // Slot 25 signed part of the remote maximum; the Double part is in slot 26.
                this.__SetValueInt(25, "value__remote_temperature_maximum_high", value);
            }
        }

        // Memory Remote Temperature Maximum Low.
        public Double RemoteTemperatureMaximumLow
        {
            get
            {
                return (Double)((Double)this.__GetValueUInt(26, "value__remote_temperature_maximum_low") / (Double)16);
            }

            set
            {
                // Same scaling into slot 26; 0.0625 stores 1.
                this.__SetValueUInt(26, "value__remote_temperature_maximum_low", (UInt32)((Double)value * (Double)16));
            }
        }

        // Memory Software Reset.
        public Byte SoftwareReset
        {
            set
            {
                // Write-only: any byte value is stored as given, and it reaches the bus only when
                // auto flush is on or at the next Flush.
                this.__SetValueUInt(27, "value__software_reset", value);
            }
        }

        // Memory Manufacturer ID.
        public Byte ManufacturerID
        {
            get
            {
                // Read-only: the unsigned field from slot 28, narrowed to Byte.
                return (Byte)this.__GetValueUInt(28, "value__manufacturer_id");
            }
        }

        // Memory Device ID.
        public Byte DeviceID
        {
            get
            {
                // Read-only, the same pattern as ManufacturerID through slot 29.
                return (Byte)this.__GetValueUInt(29, "value__device_id");
            }
        }
    }
}
