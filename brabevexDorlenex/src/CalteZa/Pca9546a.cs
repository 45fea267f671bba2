using System;

namespace brabevex.Dorlenex.CalteZa
{
    /// <summary>
    /// Register wrapper for one bus switch at one I2C address; each instance builds its own DORLENEX map
    /// and master, so register layout comes from the DORLENEX file found in the given directory.
    /// </summary>
    public class Pca9546a
    {
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;

        public Pca9546a(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9546a.dorlenex");
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        public enum TypeEnabledDisabled : byte
        {
            Enabled = 1,
            Disabled = 0
        }

        public TypeEnabledDisabled Channel0
        {
            get { return (TypeEnabledDisabled) __GetValueUInt(0,"value__channel_0");}
            set { __SetValueUInt(0,"value__channel_0", (byte)value);}
        }

        public TypeEnabledDisabled Channel1
        {
            get { return (TypeEnabledDisabled) __GetValueUInt(0,"value__channel_1");}
            set { __SetValueUInt(0,"value__channel_1", (byte)value);}
        }

        public TypeEnabledDisabled Channel2
        {
            get { return (TypeEnabledDisabled) __GetValueUInt(0,"value__channel_2");}
            set { __SetValueUInt(0,"value__channel_2", (byte)value);}
        }

        public TypeEnabledDisabled Channel3
        {
            get { return (TypeEnabledDisabled) __GetValueUInt(0,"value__channel_3");}
            set { __SetValueUInt(0,"value__channel_3", (byte)value);}
        }

        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
            int idx, string id, bool process_call)
        {
            int idx_value_group = value_groups.FindIndexById(id);
            // FindIndexById returns -1 when the id is absent, which means the DORLENEX file does not
            // match the field names this class was built for; failing here stops later lookups
            // from indexing with -1.
            if (idx_value_group == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr,
                value_groups[idx_value_group]);
            // A process-call group reads and writes through one message object, so rx and tx share
            // state in that case.
            if (! process_call) // do not allocate an other object in case if process call
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr,
                    value_groups[idx_value_group]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        private void __Init()
        {
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups =
                m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[1];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[1];
            m_tx_flush_needed = new bool[1];
            // All four channel fields share value group 0, so one message holds the whole control
            // register; writing one channel also sends the current cached state of the other
            // three.
            __InitMsgs(value_groups,0,"value__channel_0",false);
            // Each tx message starts from the DORLENEX defaults, so a single-field write sends default
            // values for the untouched fields rather than what the device currently holds.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
                msg.SetDefaultData();
        }

        /// <summary>
        /// With auto flush off, only a per-group dirty flag is set; repeated writes to one group
        /// collapse into a single transfer at Flush time.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if(m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        private uint __GetValueUInt(int idx, string id)
        {
            // Every read goes to the device, so reading four channels costs four transfers and
            // reflects the device, not pending unflushed writes.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id,value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends each dirty group once, in index order, and clears its flag only after its transfer
        /// returns, so a transfer that throws leaves that group and later ones still marked.
        /// </summary>
        public void Flush()
        {
            for (int idx=0;idx < m_tx_flush_needed.Length;++idx)
            {
                if(m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        public bool AutoFlush
        {
            // Turning auto flush back on pushes any held writes at once; turning it off sends
            // nothing.
            set
            {
                m_tx_auto_flush = value;
                if(m_tx_auto_flush)
                    Flush();
            }
            get { return m_tx_auto_flush;}
        }
    }
}
