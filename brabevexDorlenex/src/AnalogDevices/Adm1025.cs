/*
 * Exposes the fields of one I2C device as typed properties, moving data through a DorlenexMaster
 * built from a DORLENEX description file. The constructor registers the file, builds the master
 * and maps 33 numbered slots to value groups, each slot owning a transmit message and a receive
 * message. Each register property's get runs a receive transfer on its slot and decodes one named
 * field, dividing voltage fields by a fixed factor to give a double. Each set writes one field
 * into the slot's transmit buffer, then either sends it at once or marks the slot for Flush,
 * depending on AutoFlush. Several properties share one slot, so setting one of them sends every
 * field of that message.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    public class Adm1025
    {
        private DorlenexMap m_dorlenex_map = new DorlenexMap();
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by slot, 0 to 32. m_msgs_rx and m_tx_flush_needed use the same index, and each
        /// property passes its slot as a literal.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message class, so a slot can hold either a separate receive message or
        /// the transmit message itself.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, each set is sent immediately. When false, sets only update the transmit
        /// buffer and mark the slot in m_tx_flush_needed.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One pending flag per slot. A flag is set only while auto flush is off, and Flush clears
        /// it after sending that slot.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The numeric value of each enum member is the raw field value: setters cast the member to
        /// byte, and getters cast the raw field back. A raw value with no matching member yields an
        /// unnamed enum value rather than an error.
        /// </summary>
        public enum TestType : byte
        {
            InterruptsDisabled = 0,
            ThermalInterruptOnly = 1,
            VoltageInterruptOnly = 2,
            VoltageAndThermalInterrupts = 3
        }
        public enum ConfStartType : byte
        {
            Startup = 1,
            Standby = 0
        }
        public enum ConfResetType : byte
        {
            LowPulseOnPin16 = 1,
            Unmodified = 0
        }
        public enum Conf12Type : byte
        {
            Pin11VID4Input = 1,
            Pin1112VAnalogInput = 0
        }
        public enum ConfInitType : byte
        {
            RestorePowerUpValues = 1,
            Unmodified = 0
        }
        public enum HighLowExceededType : byte
        {
            HighLowExceeded = 1,
            HighLowNotExceeded = 0
        }
        public enum VidOffsetType : byte
        {
            TemperatureChannelInternal = 1,
            TemperatureChannelExternal = 0
        }
        public enum VidRstType : byte
        {
            RSTOutputOnPin16Enabled = 1,
            RSTOutputOnPin16Disabled = 0
        }
        public enum StatusDiodeFaultType : byte
        {
            ShortOrOpenCircuit = 1,
            NoError = 0
        }

        /// <summary>
        /// The DORLENEX file must be registered in the map before DorlenexMaster is built from that map. The
        /// address must be stored before __Init, because __Init uses it to look up the value groups
        /// and build the messages.
        /// </summary>
        public Adm1025(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adm1025.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        public TestType ManufacturersTest
        {
            get { return (TestType)(__GetValueUInt(0, "value__manufacturers_test")); }
            set { __SetValueUInt(0, "value__manufacturers_test", (byte)value); }
        }

        /// <summary>
        /// The byte cast keeps only the low 8 bits of the uint field.
        /// </summary>
        public byte Offset
        {
            get { return (byte)__GetValueUInt(1, "value__offset"); }
            set { __SetValueUInt(1, "value__offset", value); }
        }

        public double Property_25VReading
        {
            // Raw field divided by 76.8, so a raw 192 reads as 2.5. Every read performs a bus
            // transfer, so two reads in a row can differ.
            get { return ((double)__GetValueUInt(2, "value__25v_reading") / (double)76.8); }
        }

        public double VCCPReading
        {
            // A raw 192 divided by 85.371276 gives about 2.249.
            get { return ((double)__GetValueUInt(3, "value__v_ccp_reading") / (double)85.371276); }
        }

        public double Property_33VReading
        {
            // A raw 192 divided by 58.18181818 gives 3.3. VCCReading uses the same factor.
            get { return ((double)__GetValueUInt(4, "value__33v_reading") / (double)58.18181818); }
        }

        public double Property_5VReading
        {
            // A raw 192 divided by 38.4 gives 5.0.
            get { return ((double)__GetValueUInt(5, "value__5v_reading") / (double)38.4); }
        }

        public double Property_12VReading
        {
            // A raw 192 divided by 16 gives 12.0.
            get { return ((double)__GetValueUInt(6, "value__12v_reading") / (double)16); }
        }

        public double VCCReading
        {
            get { return ((double)__GetValueUInt(7, "value__v_cc_reading") / (double)58.18181818); }
        }

        public sbyte RemoteDiodeTemperatureReading
        {
            // The int is narrowed to sbyte, which keeps the low 8 bits in the default unchecked
            // context, so an int of 255 would come out as -1.
            get { return (sbyte)__GetValueInt(8, "value__remote_diode_temperature_reading"); }
        }

        public sbyte LocalTemperatureReading
        {
            get { return (sbyte)__GetValueInt(9, "value__local_temperature_reading"); }
        }

        public double Property_25VHighLimit
        {
            get { return ((double)__GetValueUInt(10, "value__25v_high_limit") / (double)76.8); }
            // The setter multiplies by the same factor the getter divides by, and the uint cast
            // truncates toward zero. 2.6 gives 199.68, which is stored as 199 and read back as
            // about 2.591, so a value set may not read back exactly.
            set { __SetValueUInt(10, "value__25v_high_limit", (uint)(value * (double)76.8)); }
        }

        public double Property_25VLowLimit
        {
            get { return ((double)__GetValueUInt(11, "value__25v_low_limit") / (double)76.8); }
            set { __SetValueUInt(11, "value__25v_low_limit", (uint)(value * (double)76.8)); }
        }

        public double VCCPHighLimit
        {
            get { return ((double)__GetValueUInt(12, "value__v_ccp_high_limit") / (double)85.371276); }
            // 2.25 times 85.371276 is about 192.085, which is stored as 192 and read back as about
            // 2.249.
            set { __SetValueUInt(12, "value__v_ccp_high_limit", (uint)(value * (double)85.371276)); }
        }

        public double VCCPLowLimit
        {
            get { return ((double)__GetValueUInt(13, "value__v_ccp_low_limit") / (double)85.371276); }
            set { __SetValueUInt(13, "value__v_ccp_low_limit", (uint)(value * (double)85.371276)); }
        }

        public double Property_33VHighLimit
        {
            get { return ((double)__GetValueUInt(14, "value__33v_high_limit") / (double)58.18181818); }
            set { __SetValueUInt(14, "value__33v_high_limit", (uint)(value * (double)58.18181818)); }
        }

        public double Property_33VLowLimit
        {
            get { return ((double)__GetValueUInt(15, "value__33v_low_limit") / (double)58.18181818); }
            set { __SetValueUInt(15, "value__33v_low_limit", (uint)(value * (double)58.18181818)); }
        }

        public double Property_5VHighLimit
        {
            get { return ((double)__GetValueUInt(16, "value__5v_high_limit") / (double)38.4); }
            set { __SetValueUInt(16, "value__5v_high_limit", (uint)(value * (double)38.4)); }
        }

        public double Property_5VLowLimit
        {
            get { return ((double)__GetValueUInt(17, "value__5v_low_limit") / (double)38.4); }
            set { __SetValueUInt(17, "value__5v_low_limit", (uint)(value * (double)38.4)); }
        }

        public double Property_12VHighLimit
        {
            get { return ((double)__GetValueUInt(18, "value__12v_high_limit") / (double)16); }
            // 12.5 times 16 is exactly 200, so values on a step of 1/16 round-trip without loss.
            set { __SetValueUInt(18, "value__12v_high_limit", (uint)(value * (double)16)); }
        }

        public double Property_12VLowLimit
        {
            get { return ((double)__GetValueUInt(19, "value__12v_low_limit") / (double)16); }
            set { __SetValueUInt(19, "value__12v_low_limit", (uint)(value * (double)16)); }
        }

        public double VCCHighLimit
        {
            get { return ((double)__GetValueUInt(20, "value__v_cc_high_limit") / (double)58.18181818); }
            set { __SetValueUInt(20, "value__v_cc_high_limit", (uint)(value * (double)58.18181818)); }
        }

        public double VCCLowLimit
        {
            get { return ((double)__GetValueUInt(21, "value__v_cc_low_limit") / (double)58.18181818); }
            set { __SetValueUInt(21, "value__v_cc_low_limit", (uint)(value * (double)58.18181818)); }
        }

        public sbyte RemoteTemperatureHighLimit
        {
            get { return (sbyte)__GetValueInt(22, "value__remote_temperature_high_limit"); }
            // The sbyte is widened to int before the call, so a negative limit keeps its sign when
            // passed to set_DataAsInt.
            set { __SetValueInt(22, "value__remote_temperature_high_limit", value); }
        }

        public sbyte RemoteTemperatureLowLimit
        {
            get { return (sbyte)__GetValueInt(23, "value__remote_temperature_low_limit"); }
            set { __SetValueInt(23, "value__remote_temperature_low_limit", value); }
        }

        public sbyte LocalTemperatureHighLimit
        {
            get { return (sbyte)__GetValueInt(24, "value__local_temperature_high_limit"); }
            set { __SetValueInt(24, "value__local_temperature_high_limit", value); }
        }

        public sbyte LocalTemperatureLowLimit
        {
            get { return (sbyte)__GetValueInt(25, "value__local_temperature_low_limit"); }
            set { __SetValueInt(25, "value__local_temperature_low_limit", value); }
        }

        /// <summary>
        /// Read-only: slot 26 gets a transmit message in __Init, but no property ever writes to it.
        /// </summary>
        public byte CompanyID
        {
            get { return (byte)__GetValueUInt(26, "value__company_id"); }
        }

        public byte Version
        {
            get { return (byte)__GetValueUInt(27, "value__version"); }
        }

        /// <summary>
        /// START, RESET, 12VVID4Select and Initialization all share message 28. Setting any one of
        /// them sends the whole message, with the other fields at the values held in the transmit
        /// buffer. Those are the DORLENEX defaults or earlier sets made through this object, not values
        /// read back from the chip.
        /// </summary>
        public ConfStartType START
        {
            get { return (ConfStartType)(__GetValueUInt(28, "value__start")); }
            set { __SetValueUInt(28, "value__start", (byte)value); }
        }

        public ConfResetType RESET
        {
            get { return (ConfResetType)(__GetValueUInt(28, "value__reset")); }
            set { __SetValueUInt(28, "value__reset", (byte)value); }
        }

        public Conf12Type Property_12VVID4Select
        {
            get { return (Conf12Type)(__GetValueUInt(28, "value__12vvid4_select")); }
            set { __SetValueUInt(28, "value__12vvid4_select", (byte)value); }
        }

        public ConfInitType Initialization
        {
            get { return (ConfInitType)(__GetValueUInt(28, "value__initialization")); }
            set { __SetValueUInt(28, "value__initialization", (byte)value); }
        }

        public HighLowExceededType Property_25VError
        {
            // Slot 29 holds these six error flags. Each getter transfers the whole message again,
            // so reading all six costs six transfers and can mix states from different moments.
            get { return (HighLowExceededType)(__GetValueUInt(29, "value__25v_error")); }
        }

        public HighLowExceededType VCCPError
        {
            get { return (HighLowExceededType)(__GetValueUInt(29, "value__v_ccp_error")); }
        }

        public HighLowExceededType Property_33VError
        {
            get { return (HighLowExceededType)(__GetValueUInt(29, "value__33v_error")); }
        }

        public HighLowExceededType Property_5VError
        {
            get { return (HighLowExceededType)(__GetValueUInt(29, "value__5v_error")); }
        }

        public HighLowExceededType LocalTempError
        {
            get { return (HighLowExceededType)(__GetValueUInt(29, "value__local_temp_error")); }
        }

        public HighLowExceededType RemoteTempError
        {
            get { return (HighLowExceededType)(__GetValueUInt(29, "value__remote_temp_error")); }
        }

        public HighLowExceededType Property_12VError
        {
            // Slot 30 is shared by this flag, VCCError and RemoteDiodeFault, and each of them
            // reads it with its own transfer.
            get { return (HighLowExceededType)(__GetValueUInt(30, "value__12v_error")); }
        }

        public HighLowExceededType VCCError
        {
            get { return (HighLowExceededType)(__GetValueUInt(30, "value__v_cc_error")); }
        }

        public StatusDiodeFaultType RemoteDiodeFault
        {
            get { return (StatusDiodeFaultType)(__GetValueUInt(30, "value__remote_diode_fault")); }
        }

        public byte VID30
        {
            get { return (byte)__GetValueUInt(31, "value__vid30"); }
        }

        /// <summary>
        /// OffsetConfig and RSTENABLE share slot 31 with VID30. A set sends VID30 from the transmit
        /// buffer, which holds the DORLENEX default, because nothing here ever writes that field;
        /// it does not send the value last read.
        /// </summary>
        public VidOffsetType OffsetConfig
        {
            get { return (VidOffsetType)(__GetValueUInt(31, "value__offset_config")); }
            set { __SetValueUInt(31, "value__offset_config", (byte)value); }
        }

        public VidRstType RSTENABLE
        {
            get { return (VidRstType)(__GetValueUInt(31, "value__rst_enable")); }
            set { __SetValueUInt(31, "value__rst_enable", (byte)value); }
        }

        public byte VID4
        {
            get { return (byte)__GetValueUInt(32, "value__vid4"); }
        }

        /// <summary>
        /// Ties slot idx to the DORLENEX value group that contains id. Any id missing from the loaded
        /// DORLENEX file stops construction with an exception. When process_call is true, reads and
        /// writes share one message object. Otherwise a separate receive message is used, so reads
        /// never overwrite data that is waiting to be sent.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The same id always maps to the same group index, so the order of the calls in __Init
            // does not matter. Only the slot number given with each id matters.
            int val_idx = value_groups.FindIndexById(id);
            if (val_idx == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            // A transmit message is built for every slot, even read-only ones, because __Init
            // calls SetDefaultData on every entry of m_msgs_tx.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[val_idx]); 
            if (process_call)
                m_msgs_rx[idx] = m_msgs_tx[idx]; 
            else 
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[val_idx]); 
        }

        private void __Init()
        {
            // The groups come from the file registered for this address, which the constructor
            // sets up before calling __Init.
            DorlenexMaster.ValueGroups vgroups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // 33 entries, one per slot. Adding a slot means growing all three arrays and adding an
            // __InitMsgs call here; otherwise the foreach below reaches a null entry.
            m_msgs_tx = new DorlenexMasterMessageTx[33];
            m_msgs_rx = new DorlenexMasterMessage[33];
            m_tx_flush_needed = new bool[33];
            __InitMsgs(vgroups, 0, "value__manufacturers_test", false); 
            __InitMsgs(vgroups, 1, "value__offset", false); 
            __InitMsgs(vgroups, 2, "value__25v_reading", false); 
            __InitMsgs(vgroups, 3, "value__v_ccp_reading", false);
            __InitMsgs(vgroups, 4, "value__33v_reading", false);
            __InitMsgs(vgroups, 5, "value__5v_reading", false);
            __InitMsgs(vgroups, 6, "value__12v_reading", false);
            __InitMsgs(vgroups, 7, "value__v_cc_reading", false);
            __InitMsgs(vgroups, 8, "value__remote_diode_temperature_reading", false);
            __InitMsgs(vgroups, 9, "value__local_temperature_reading", false);
            __InitMsgs(vgroups, 10, "value__25v_high_limit", false);
            __InitMsgs(vgroups, 11, "value__25v_low_limit", false);
            __InitMsgs(vgroups, 12, "value__v_ccp_high_limit", false);
            __InitMsgs(vgroups, 13, "value__v_ccp_low_limit", false);
            __InitMsgs(vgroups, 14, "value__33v_high_limit", false);
            __InitMsgs(vgroups, 15, "value__33v_low_limit", false);
            __InitMsgs(vgroups, 16, "value__5v_high_limit", false);
            __InitMsgs(vgroups, 17, "value__5v_low_limit", false);
            __InitMsgs(vgroups, 18, "value__12v_high_limit", false);
            __InitMsgs(vgroups, 19, "value__12v_low_limit", false);
            __InitMsgs(vgroups, 20, "value__v_cc_high_limit", false);
            __InitMsgs(vgroups, 21, "value__v_cc_low_limit", false);
            __InitMsgs(vgroups, 22, "value__remote_temperature_high_limit", false);
            __InitMsgs(vgroups, 23, "value__remote_temperature_low_limit", false);
            __InitMsgs(vgroups, 24, "value__local_temperature_high_limit", false);
            __InitMsgs(vgroups, 25, "value__local_temperature_low_limit", false);
            __InitMsgs(vgroups, 26, "value__company_id", false);
            __InitMsgs(vgroups, 27, "value__version", false);
            // Slot 28 is found through value__start, but START, RESET, 12VVID4Select and
            // Initialization all read and write it. The DORLENEX file must therefore put those
            // other ids in this same group.
            __InitMsgs(vgroups, 28, "value__start", false);
            __InitMsgs(vgroups, 29, "value__25v_error", false);
            __InitMsgs(vgroups, 30, "value__12v_error", false);
            __InitMsgs(vgroups, 31, "value__vid30", false);
            __InitMsgs(vgroups, 32, "value__vid4", false);

            // Fills every transmit buffer with the DORLENEX defaults. This means a write to one field
            // of a shared message carries defined values for its other fields.
            foreach (DorlenexMasterMessageTx m in m_msgs_tx)
                m.SetDefaultData();
        }
        
        /// <summary>
        /// Called after the buffer has already been updated, so a deferred slot later sends the
        /// latest value written to it.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        private uint __GetValueUInt(int idx, string id)
        {
            // Reads always go to the chip through the receive message, never the transmit buffer.
            // With AutoFlush off, a get therefore returns the chip's current value, not a set
            // still waiting for Flush.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The field is written first and the transfer follows, so the whole message goes out
            // with this field updated.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // Same as __GetValueUInt, but decodes the field as a signed int for the temperature
            // properties.
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, int value)
        {
            // Used only by the sbyte temperature limit setters.
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }
 
        public void Flush()
        {
            // Sends pending slots in index order. Repeated sets to one slot merge: with AutoFlush
            // off, setting Offset to 3 and then 5 causes one transfer carrying 5.
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after the transfer returns, so if TransferData
                    // throws, that slot and all later ones stay pending for the next Flush.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set 
            { 
                // Enabling auto flush sends anything pending at once. Disabling it only stops the
                // immediate sends.
                m_tx_auto_flush = value;
                if(m_tx_auto_flush)
                    Flush();
            }
        }
    }
}
