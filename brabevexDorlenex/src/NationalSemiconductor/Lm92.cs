/*
 * Exposes the registers of a temperature sensor at one I2C address as typed properties, using a
 * DorlenexMaster loaded with lm92.dorlenex. __Init maps seven value groups to slots 0 to 6, each
 * with a Tx and an Rx message. Getters transfer the Rx message and read one field, dividing
 * temperature values by 16. Setters fill the Tx message and either send it now or leave it for
 * Flush, depending on AutoFlush.
 */
using System;
using brabevex.I2cApi.DotNet;
namespace brabevex.Dorlenex.NationalSemiconductor
{
    public class Lm92
    {

        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;

        DorlenexMasterMessageTx[] m_msgs_tx;
        DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// Each entry of the flag array marks a slot whose Tx message was changed while AutoFlush
        /// was false and has not been sent yet.
        /// </summary>
        bool m_tx_auto_flush;
        bool[] m_tx_flush_needed;

        /// <summary>
        /// m_i2c_addr must be set before __Init, which uses it to fetch the value groups and to
        /// build every message.
        /// </summary>
        public Lm92(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {

            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm92.dorlenex");

            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);

            m_i2c_addr = i2c_addr;

            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// The raw signed field counts in steps of 1/16: a raw value of 400 returns 25.0, and -8
        /// returns -0.5.
        /// </summary>
        public double Temperature
        {
            get
            {
                return (((double)__GetValueInt(0, "value__temperature")) / 16.0);
            }
        }

        /// <summary>
        /// The three status fields share slot 0 with Temperature. Each property runs its own
        /// transfer, so a temperature and a status read one after another come from separate
        /// transfers.
        /// </summary>
        public Lm92.TypeTriggered StatusCRIT
        {
            get
            {
                return (Lm92.TypeTriggered)(byte)__GetValueUInt(0, "value__status_crit");
            }
        }

        public Lm92.TypeTriggered StatusHIGH
        {
            get
            {
                return (Lm92.TypeTriggered)(byte)__GetValueUInt(0, "value__status_high");
            }
        }

        public Lm92.TypeTriggered StatusLOW
        {
            get
            {
                return (Lm92.TypeTriggered)(byte)__GetValueUInt(0, "value__status_low");
            }
        }

        /// <summary>
        /// The configuration properties share slot 1. Setting one sends the whole Tx group, so the
        /// other configuration fields carry their default or previously set Tx values, not what a
        /// getter last returned.
        /// </summary>
        public Lm92.TypeConfigFaultQueue ConfigurationFaultQueue
        {
            get
            {
                return (Lm92.TypeConfigFaultQueue)(byte)__GetValueUInt(1, "value__configuration_fault_queue");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_fault_queue", (byte)value);
            }
        }

        /// <summary>
        /// INT and TCRITA polarity use the same enum type but are separate fields within slot 1.
        /// </summary>
        public Lm92.TypeConfigPolarity ConfigurationINTPolarity
        {
            get
            {
                return (Lm92.TypeConfigPolarity)(byte)__GetValueUInt(1, "value__configuration_int_polarity");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_int_polarity", (byte)value);
            }
        }

        public Lm92.TypeConfigPolarity ConfigurationTCRITAPolarity
        {
            get
            {
                return (Lm92.TypeConfigPolarity)(byte)__GetValueUInt(1, "value__configuration_t_crit_a_polarity");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_t_crit_a_polarity", (byte)value);
            }
        }

        public Lm92.TypeConfigIntMode ConfigurationINTMode
        {
            get
            {
                return (Lm92.TypeConfigIntMode)(byte)__GetValueUInt(1, "value__configuration_int_mode");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_int_mode", (byte)value);
            }
        }

        public Lm92.TypeConfigShutdown ConfigurationShutdown
        {
            get
            {
                return (Lm92.TypeConfigShutdown)(byte)__GetValueUInt(1, "value__configuration_shutdown");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_shutdown", (byte)value);
            }
        }

        /// <summary>
        /// The setter scales by 16 and truncates toward zero: 25.03 * 16 = 400.48 is written as
        /// 400, which reads back as 25.0.
        /// </summary>
        public double THYST
        {
            get
            {
                return (((double)__GetValueInt(2, "value__t_hyst")) / 16.0);
            }
            set
            {
                __SetValueInt(2, "value__t_hyst", (int)(value * 16.0));
            }
        }

        public double TLOW
        {
            get
            {
                return (((double)__GetValueInt(3, "value__t_low")) / 16.0);
            }
            set
            {
                __SetValueInt(3, "value__t_low", (int)(value * 16.0));
            }
        }

        public double THIGH
        {
            get
            {
                return (((double)__GetValueInt(4, "value__t_high")) / 16.0);
            }
            set
            {
                __SetValueInt(4, "value__t_high", (int)(value * 16.0));
            }
        }

        public double TCRIT
        {
            get
            {
                return (((double)__GetValueInt(5, "value__t_crit")) / 16.0);
            }
            set
            {
                __SetValueInt(5, "value__t_crit", (int)(value * 16.0));
            }
        }

        /// <summary>
        /// The ushort cast keeps the low 16 bits of the unsigned field.
        /// </summary>
        public ushort ManufacturerSID
        {
            get
            {
                return (ushort)__GetValueUInt(6, "value__manufacturers_id");
            }
        }

        /// <summary>
        /// Members of these enums are numbered 0 and 1 in declaration order, and that number is the
        /// byte written.
        /// </summary>
        public enum TypeConfigFaultQueue : byte
        {
            Disabled,
            Enabled,
        }
        public enum TypeConfigIntMode : byte
        {
            ComparatorInterruptMode,
            EventInterruptMode,
        }
        public enum TypeConfigPolarity : byte
        {
            ActiveLow,
            ActiveHigh,
        }
        public enum TypeConfigShutdown : byte
        {
            NormalMode,
            LowPowerShutdownMode,
        }
        public enum TypeTriggered : byte
        {
            NotTriggered,
            Triggered,
        }

        /// <summary>
        /// Looks up the group by id and fills slot idx. A missing id throws during construction,
        /// and process_call true makes the Rx slot reuse the Tx object.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int group_num = value_groups.FindIndexById(id);
            if (group_num == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_num]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_num]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Must match the seven __InitMsgs calls; any mismatch leaves a null slot or an index
            // out of range.
            const int MSGS_NUM_TOTAL = 7;
            m_msgs_tx = new DorlenexMasterMessageTx[MSGS_NUM_TOTAL];
            m_msgs_rx = new DorlenexMasterMessage[MSGS_NUM_TOTAL];

            m_tx_flush_needed = new bool[MSGS_NUM_TOTAL];

            __InitMsgs(value_groups, 0, "value__temperature", false);
            __InitMsgs(value_groups, 1, "value__configuration_fault_queue", false);
            __InitMsgs(value_groups, 2, "value__t_hyst", false);
            __InitMsgs(value_groups, 3, "value__t_low", false);
            __InitMsgs(value_groups, 4, "value__t_high", false);
            __InitMsgs(value_groups, 5, "value__t_crit", false);
            __InitMsgs(value_groups, 6, "value__manufacturers_id", false);

            // Default data lets a single-field setter send a complete group.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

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
        /// Each read performs a transfer before the field is taken, and it does not see Tx changes
        /// still pending in m_tx_flush_needed.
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
        /// Sends each pending Tx message once, in slot order, so several sets to one slot cost a
        /// single transfer.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Cleared after the transfer returns, so a throwing transfer leaves this slot
                    // and later ones pending.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Re-enabling sends all queued changes at once; disabling only defers later setters.
        /// </summary>
        public bool AutoFlush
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
                    Flush();
                }
            }
        }
    }
}
