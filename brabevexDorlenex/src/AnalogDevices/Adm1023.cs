/*
 * Exposes the registers of a device at one I2C address as typed properties over 17 slots built
 * from adm1023.dorlenex. Getters transfer the slot's read message and extract a named field.
 * Setters store into the slot's write message and send it, or mark it for Flush when AutoFlush is
 * off. OneShot differs from the setters: it sends slot 9's write message without storing any field
 * first, so what goes out is the default data set in __Init.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// Same slot-per-register-group design as Adm1022, built from "adm1023.dorlenex" with 17 slots.
    /// </summary>
    public class Adm1023
    {
        /// <summary>
        /// Holds the search directory and the file bound to this address; it is handed to the
        /// master built in the constructor.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// Indexed by slot 0 to 16. Each slot holds separate write and read message objects built
        /// from the same value group.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// When true, setters send at once. m_tx_flush_needed keeps one pending flag per slot for
        /// Flush.
        /// </summary>
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;


        /// <summary>
        /// i2c_addr has to be stored before __Init runs, because every message is built from the
        /// master and that address. A file missing any id used in __Init makes construction throw.
        /// </summary>
        public Adm1023(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adm1023.dorlenex");

            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;

            // Auto flush starts on, so writes and OneShot reach the device at once until AutoFlush
            // is set to false.
            m_tx_auto_flush = true;


            __Init();

        }

        /// <summary>
        /// Bool, ConfigMaskType and ConfigRunType each name the values 1 and 0 of a one-bit field,
        /// cast through byte with no range check.
        /// </summary>
        public enum Bool : byte
        {
            True = 0x1,
            False = 0x0,
        }

        public enum ConfigMaskType : byte
        {
            ALERTEnabled = 0x1,
            ALERTMasked = 0x0,
        }

        /// <summary>
        /// Run is 0 and Standby is 1, so writing Standby sets the bit.
        /// </summary>
        public enum ConfigRunType : byte
        {
            Standby = 0x1,
            Run = 0x0,
        }

        /// <summary>
        /// The names follow 0.0625 × 2^n for code n: code 4 gives 0.0625 × 16 = 1, and code 7 gives
        /// 8. A read above 7 yields an unnamed enum value.
        /// </summary>
        public enum ConversionRateType : byte
        {
            Value_8 = 0x7,
            Value_4 = 0x6,
            Value_2 = 0x5,
            Value_1 = 0x4,
            Value_0_5 = 0x3,
            Value_0_25 = 0x2,
            Value_0_125 = 0x1,
            Value_0_0625 = 0x0,
        }

        /// <summary>
        /// Named values step by 0x20 per 0.125; for example, 0x60 is 3 × 0x20 and is named
        /// Value_0_375, that is 3 × 0.125. Each Reserved name differs from a named step only in bit
        /// 0, and a byte matching neither, such as 0x62, still casts to an unnamed value.
        /// </summary>
        public enum TempTypeExt : byte
        {
            Reserved = 0xE1,
            Value_0_875 = 0xE0,
            Reserved__1 = 0xC1,
            Value_0_750 = 0xC0,
            Reserved__2 = 0xA1,
            Value_0_625 = 0xA0,
            Reserved__3 = 0x81,
            Value_0_500 = 0x80,
            Reserved__4 = 0x61,
            Value_0_375 = 0x60,
            Reserved__5 = 0x41,
            Value_0_250 = 0x40,
            Reserved__6 = 0x21,
            Value_0_125 = 0x20,
            Reserved__7 = 0x01,
            Value_0_000 = 0x00,
        }


        /// <summary>
        /// Each read runs a fresh transfer, so successive reads can differ.
        /// </summary>
        public sbyte LocalTempValue
        {
            get { return (sbyte)__GetValueInt(0, "value__local_temp_value"); }
        }

        public sbyte RemoteTempValue
        {
            get { return (sbyte)__GetValueInt(1, "value__remote_temp_value"); }
        }


        /// <summary>
        /// The six status flags share slot 2, and each getter transfers again. Reading all of them
        /// takes six transfers, possibly seeing different moments.
        /// </summary>
        public Bool StatusBusy
        {
            get { return (Bool)(byte)__GetValueUInt(2, "value__status_busy"); }
        }

        public Bool StatusLocalHighTempLimitTripped
        {
            get { return (Bool)(byte)__GetValueUInt(2, "value__status_local_high_temp_limit_tripped"); }
        }

        public Bool StatusLocalLowTempLimitTripped
        {
            get { return (Bool)(byte)__GetValueUInt(2, "value__status_local_low_temp_limit_tripped"); }
        }

        public Bool StatusRemoteHighTempLimitTripped
        {
            get { return (Bool)(byte)__GetValueUInt(2, "value__status_remote_high_temp_limit_tripped"); }
        }

        public Bool StatusRemoteLowTempLimitTripped
        {
            get { return (Bool)(byte)__GetValueUInt(2, "value__status_remote_low_temp_limit_tripped"); }
        }

        public Bool StatusRemoteSensorOpen
        {
            get { return (Bool)(byte)__GetValueUInt(2, "value__status_remote_sensor_open"); }
        }


        /// <summary>
        /// Mask and run/stop share slot 3's write message, so setting one also sends the other's
        /// current bits in that message.
        /// </summary>
        public ConfigMaskType ConfigurationMask
        {
            get { return (ConfigMaskType)(byte)__GetValueUInt(3, "value__configuration_mask"); }
            set { __SetValueUInt(3, "value__configuration_mask", (byte)value); }
        }

        public ConfigRunType ConfigurationRunStop
        {
            get { return (ConfigRunType)(byte)__GetValueUInt(3, "value__configuration_runstop"); }
            set { __SetValueUInt(3, "value__configuration_runstop", (byte)value); }
        }


        public ConversionRateType ConversionRate
        {
            get { return (ConversionRateType)(byte)__GetValueUInt(4, "value__conversion_rate"); }
            set { __SetValueUInt(4, "value__conversion_rate", (byte)value); }
        }


        public sbyte LocalTempHighLimit
        {
            get { return (sbyte)__GetValueInt(5, "value__local_temp_high_limit"); }
            set { __SetValueInt(5, "value__local_temp_high_limit", value); }
        }

        public sbyte LocalTempLowLimit
        {
            get { return (sbyte)__GetValueInt(6, "value__local_temp_low_limit"); }
            set { __SetValueInt(6, "value__local_temp_low_limit", value); }
        }


        /// <summary>
        /// Each remote limit is split over two slots: the signed high byte here and a TempTypeExt
        /// low byte in slot 13 or 14. With AutoFlush on, each half goes out in its own transfer.
        /// With AutoFlush off, Flush sends both halves, the lower slot index first.
        /// </summary>
        public sbyte RemoteTempHighLimitHighByte
        {
            get { return (sbyte)__GetValueInt(7, "value__remote_temp_high_limit_high_byte"); }
            set { __SetValueInt(7, "value__remote_temp_high_limit_high_byte", value); }
        }

        public sbyte RemoteTempLowLimitHighByte
        {
            get { return (sbyte)__GetValueInt(8, "value__remote_temp_low_limit_high_byte"); }
            set { __SetValueInt(8, "value__remote_temp_low_limit_high_byte", value); }
        }


        /// <summary>
        /// With AutoFlush off, this only marks slot 9 pending; the transfer happens on the next
        /// Flush or when AutoFlush is turned on.
        /// </summary>
        public void OneShot()
        {
            __TriggerValueEmpty(9);
        }


        /// <summary>
        /// Read-only low byte, cast through byte to TempTypeExt, so a Reserved or unnamed code can
        /// come back.
        /// </summary>
        public TempTypeExt RemoteTempValueLowByte
        {
            get { return (TempTypeExt)(byte)__GetValueUInt(10, "value__remote_temp_value_low_byte"); }
        }

        public sbyte RemoteTempOffsetHighByte
        {
            get { return (sbyte)__GetValueInt(11, "value__remote_temp_offset_high_byte"); }
            set { __SetValueInt(11, "value__remote_temp_offset_high_byte", value); }
        }

        public TempTypeExt RemoteTempOffsetLowByte
        {
            get { return (TempTypeExt)(byte)__GetValueUInt(12, "value__remote_temp_offset_low_byte"); }
            set { __SetValueUInt(12, "value__remote_temp_offset_low_byte", (byte)value); }
        }

        public TempTypeExt RemoteTempHighLimitLowByte
        {
            get { return (TempTypeExt)(byte)__GetValueUInt(13, "value__remote_temp_high_limit_low_byte"); }
            set { __SetValueUInt(13, "value__remote_temp_high_limit_low_byte", (byte)value); }
        }

        public TempTypeExt RemoteTempLowLimitLowByte
        {
            get { return (TempTypeExt)(byte)__GetValueUInt(14, "value__remote_temp_low_limit_low_byte"); }
            set { __SetValueUInt(14, "value__remote_temp_low_limit_low_byte", (byte)value); }
        }


        public byte ManufacturerDeviceID
        {
            get { return (byte)__GetValueUInt(15, "value__manufacturer_device_id"); }
        }

        public byte DieRevisionCode
        {
            get { return (byte)__GetValueUInt(16, "value__die_revision_code"); }
        }


        /// <summary>
        /// Finds the group holding id and fills slot idx, throwing when the file lacks it. Every
        /// call passes false for process_call, so each slot gets its own read message.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int res = value_groups.FindIndexById(id);
            if (res == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[res]);
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[res]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }


        /// <summary>
        /// Slot 9 is looked up by value__oneshot, although no property reads a field from it; its
        /// write message exists for OneShot.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups;
            value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[17];
            m_msgs_rx = new DorlenexMasterMessage[17];
            m_tx_flush_needed = new bool[17];

            __InitMsgs(value_groups, 0, "value__local_temp_value", false);
            __InitMsgs(value_groups, 1, "value__remote_temp_value", false);
            __InitMsgs(value_groups, 2, "value__status_busy", false);
            __InitMsgs(value_groups, 3, "value__configuration_mask", false);
            __InitMsgs(value_groups, 4, "value__conversion_rate", false);
            __InitMsgs(value_groups, 5, "value__local_temp_high_limit", false);
            __InitMsgs(value_groups, 6, "value__local_temp_low_limit", false);
            __InitMsgs(value_groups, 7, "value__remote_temp_high_limit_high_byte", false);
            __InitMsgs(value_groups, 8, "value__remote_temp_low_limit_high_byte", false);
            __InitMsgs(value_groups, 9, "value__oneshot", false);
            __InitMsgs(value_groups, 10, "value__remote_temp_value_low_byte", false);
            __InitMsgs(value_groups, 11, "value__remote_temp_offset_high_byte", false);
            __InitMsgs(value_groups, 12, "value__remote_temp_offset_low_byte", false);
            __InitMsgs(value_groups, 13, "value__remote_temp_high_limit_low_byte", false);
            __InitMsgs(value_groups, 14, "value__remote_temp_low_limit_low_byte", false);
            __InitMsgs(value_groups, 15, "value__manufacturer_device_id", false);
            __InitMsgs(value_groups, 16, "value__die_revision_code", false);

            // Fills every write message with default data. For slot 9 this is the only content it
            // ever sends.
            foreach (DorlenexMasterMessageTx tx in m_msgs_tx)
                tx.SetDefaultData();
        }

        /// <summary>
        /// Sends the slot now with auto flush on; otherwise it sets the slot's flag, so repeated
        /// writes before Flush become one transfer of the latest data.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Reads ignore pending flags, so a value set but not yet flushed is not what a getter
        /// returns.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Goes through the same auto-flush check as the setters, so OneShot is deferred just like
        /// a write.
        /// </summary>
        private void __TriggerValueEmpty(int idx)
        {
            __TransferDataTx(idx);
        }


        /// <summary>
        /// Sends pending slots in ascending order and clears each flag only after its transfer. If
        /// a transfer throws, that slot and the later ones stay pending for a later Flush.
        /// </summary>
        public  void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning this on stores true and then flushes queued slots in order. Turning it off sends
        /// nothing.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    Flush();
            }
        }

    }

}
