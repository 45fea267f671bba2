/*
 * Drives an LTC3447-style regulator over I2C with one transmit message built from the "value__dac"
 * group of "ltc3447.dorlenex". The three setters each store an enum value in a named field of that
 * single message. The message is then sent at once, or marked for Flush when AutoFlush is off.
 * __Init must build the message before any setter runs, which the constructor guarantees.
 */
using System;

namespace brabevex.Dorlenex.LinearTechnology
{
    public class Ltc3447
    {
        #region Constructor ///////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region Private Variables /////////////////////////////////////////////////////////////////////////////////////////////////////
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// Arrays of length one; index 0 is the only slot, and all three properties write to it.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// Single pending flag for message 0, set while auto flush is off.
        /// </summary>
        private bool[] m_tx_flush_needed;
        #endregion
        /// <param name="i2c_addr">Wherever is on the I2C bus the card is plugged into, must match the hardware EEPROM configuration</param>
        /// <param name="dorlenex_directory">Usually found in the Brabevex 'Common' directory which is part of the I2C bus' 'data_dir' folder</param>
        public Ltc3447(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory) 
        {
            // Each instance gets its own map, so the file binding applies to this address only.
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ltc3447.dorlenex");
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            // Must be set before __Init, which passes m_i2c_addr to every message it builds.
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }
        #endregion
        #region Command Properties ////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// The enum is cast to byte and then widened to UInt32; for example, DAC =
        /// TYPIDDATA0.Value_1_25 stores 0x1A (26) in the "value__dac" field of message 0.
        /// </summary>
        public TYPIDDATA0 DAC { set { __SetValueUInt(0, "value__dac", (byte)value); } }

        /// <summary>
        /// Shares message 0 with DAC and Burst under its own field id, so each transfer also
        /// carries the values last stored for the other two fields, or their defaults.
        /// </summary>
        public IDEnableDisable PGOOD { set { __SetValueUInt(0, "value__pgood", (byte)value); } }

        public TYPIDDATA2 Burst { set { __SetValueUInt(0, "value__burst", (byte)value); } }

        #endregion
        #region Flow Control //////////////////////////////////////////////////////////////////////////////////////////////////////////
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int val_grp_idx = value_groups.FindIndexById(id);
            if (val_grp_idx == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[val_grp_idx]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[val_grp_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        private void __Init()
        {
            // Fetched once; the single "value__dac" group is resolved from it below.
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[1];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[1];
            m_tx_flush_needed = new bool[1];
            __InitMsgs(value_groups, 0, "value__dac", false);

            for (int i = 0; i < m_msgs_tx.Length; i++) 
            {
                // Loads defaults into message 0, so fields never set through a property still hold
                // defined contents when the message is sent.
                m_msgs_tx[i].SetDefaultData();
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
                // Writes to DAC, PGOOD and Burst before a Flush merge into one pending send of
                // message 0.
                m_tx_flush_needed[idx] = true;
            }
        }
        private void __SetValueUInt(int idx, string id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Assure all 'non-auto_flush' writes are executed; only needed when auto_flush is disabled
        /// </summary>
        public void Flush()
        {
            // With one slot, this sends message 0 at most once and clears its flag only after the
            // transfer returns.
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
        /// On by default; can be switched to off, then call 'Flush' when all needed data was loaded.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                // Switching auto flush off sends nothing; switching it on sends any pending write
                // at once.
                if (m_tx_auto_flush) Flush();
                
            }
        }
        #endregion
        #region Enum Definitions //////////////////////////////////////////////////////////////////////////////////////////////////////
        public enum IDEnableDisable : byte
        {
            Disabled = 0x00,
            Enabled = 0x01,
        }
        /// <summary>
        /// Sixty-four codes, 0x00 to 0x3F. Each member name carries its value with an underscore as
        /// the decimal point: Value_0_69 is code 0x00 and Value_2_05 is 0x3F, and neighbouring
        /// codes differ by 0.02 or 0.03.
        /// </summary>
        public enum TYPIDDATA0 : byte
        {
            Value_0_69 = 0x00,
            Value_0_71 = 0x01,
            Value_0_73 = 0x02,
            Value_0_75 = 0x03,
            Value_0_78 = 0x04,
            Value_0_80 = 0x05,
            Value_0_82 = 0x06,
            Value_0_84 = 0x07,
            Value_0_86 = 0x08,
            Value_0_88 = 0x09,
            Value_0_91 = 0x0A,
            Value_0_93 = 0x0B,
            Value_0_95 = 0x0C,
            Value_0_97 = 0x0D,
            Value_0_99 = 0x0E,
            Value_1_01 = 0x0F,
            Value_1_04 = 0x10,
            Value_1_06 = 0x11,
            Value_1_08 = 0x12,
            Value_1_10 = 0x13,
            Value_1_12 = 0x14,
            Value_1_14 = 0x15,
            Value_1_17 = 0x16,
            Value_1_19 = 0x17,
            Value_1_21 = 0x18,
            Value_1_23 = 0x19,
            Value_1_25 = 0x1A,
            Value_1_27 = 0x1B,
            Value_1_29 = 0x1C,
            Value_1_32 = 0x1D,
            Value_1_34 = 0x1E,
            Value_1_36 = 0x1F,
            Value_1_38 = 0x20,
            Value_1_40 = 0x21,
            Value_1_42 = 0x22,
            Value_1_45 = 0x23,
            Value_1_47 = 0x24,
            Value_1_49 = 0x25,
            Value_1_51 = 0x26,
            Value_1_53 = 0x27,
            Value_1_55 = 0x28,
            Value_1_58 = 0x29,
            Value_1_60 = 0x2A,
            Value_1_62 = 0x2B,
            Value_1_64 = 0x2C,
            Value_1_66 = 0x2D,
            Value_1_68 = 0x2E,
            Value_1_71 = 0x2F,
            Value_1_73 = 0x30,
            Value_1_75 = 0x31,
            Value_1_77 = 0x32,
            Value_1_79 = 0x33,
            Value_1_81 = 0x34,
            Value_1_83 = 0x35,
            Value_1_86 = 0x36,
            Value_1_88 = 0x37,
            Value_1_90 = 0x38,
            Value_1_92 = 0x39,
            Value_1_94 = 0x3A,
            Value_1_96 = 0x3B,
            Value_1_99 = 0x3C,
            Value_2_01 = 0x3D,
            Value_2_03 = 0x3E,
            Value_2_05 = 0x3F,
        }
        /// <summary>
        /// Here Enabled is 0x00 and Disabled is 0x01, the opposite of IDEnableDisable, so values of
        /// the two enums are not interchangeable.
        /// </summary>
        public enum TYPIDDATA2 : byte
        {
            Enabled = 0x00,
            Disabled = 0x01,
        }
        #endregion
    }
}
