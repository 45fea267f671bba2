using System;
using brabevex.I2cApi.DotNet;

/// <summary>
/// The I2C device Ds28cm00
/// </summary>
///
/// Generated with I2CApi .NET 4.0 Dorlenex2Code Revision 4824 at 11/16/2017 1:57:08 PM

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Driver for one Ds28cm00 at one I2C address, built on a single .dorlenex file. Every register has
    /// its own transmit and receive message, held at the same index in both arrays.
    /// </summary>
    public class Ds28cm00
    {
        #region constructor

        /// <summary>
        /// Contructor which creates a Ds28cm00 instance.
        /// </summary>
        /// <param name="board">An opened instance of a I2cApi.</param>
        /// <param name="i2c_addr">I2cAddress object. (Currently an 7-Bit I2cAddress will be exptected)</param>
        /// <param name="dorlenex_directory">Directory of .dorlenex file for this type of device.</param>
        public Ds28cm00(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // Each instance keeps its own map and master, so two instances at different addresses
            // never share message state.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The .dorlenex file name is fixed here, and __Init later throws if that file lacks any id
            // the properties use.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds28cm00.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Auto flush starts on, so every property write goes to the chip at once until
            // AutoFlush is set to false.
            m_tx_auto_flush = true;
            // This must run last, because it reads m_i2c_addr and m_dorlenex_master, which are set
            // above.
            __Init();
        }

        #endregion

        #region properties

        /// <summary>
        /// Get-Property to get the value of (Maxim-) register DeviceFamilyCode 
        /// </summary>
        /// At slave address 0b1011'0000
        public byte DeviceFamilyCode
        {
            get
            {
                // Each getter does a fresh bus read. Reading all eight identity bytes therefore
                // costs eight separate transfers.
                return (byte)__GetValueUInt(0, "value__device_family_code");
            }
        }

        /// <summary>
        /// Get-Property to get the value of (Maxim-) register SerialNumberBits07 
        /// </summary>
        /// At slave address 0b1011'0001
        public byte SerialNumberBits07
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__serial_number_bits_07");
            }
        }

        /// <summary>
        /// Get-Property to get the value of (Maxim-) register SerialNumberBits815 
        /// </summary>
        /// At slave address 0b1011'0010
        public byte SerialNumberBits815
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__serial_number_bits_815");
            }
        }

        /// <summary>
        /// Get-Property to get the value of (Maxim-) register SerialNumberBits1623 
        /// </summary>
        /// At slave address 0b1011'0011
        public byte SerialNumberBits1623
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__serial_number_bits_1623");
            }
        }

        /// <summary>
        /// Get-Property to get the value of (Maxim-) register SerialNumberBits2431 
        /// </summary>
        /// At slave address 0b1011'0100
        public byte SerialNumberBits2431
        {
            get
            {
                return (byte)__GetValueUInt(4, "value__serial_number_bits_2431");
            }
        }

        /// <summary>
        /// Get-Property to get the value of (Maxim-) register SerialNumberBits3239 
        /// </summary>
        /// At slave address 0b1011'0101
        public byte SerialNumberBits3239
        {
            get
            {
                return (byte)__GetValueUInt(5, "value__serial_number_bits_3239");
            }
        }

        /// <summary>
        /// Get-Property to get the value of (Maxim-) register SerialNumberBits4047 
        /// </summary>
        /// At slave address 0b1011'0110
        public byte SerialNumberBits4047
        {
            get
            {
                return (byte)__GetValueUInt(6, "value__serial_number_bits_4047");
            }
        }

        /// <summary>
        /// Get-Property to get the value of (Maxim-) register CRCOfFamilyCodeAnd48BitSerialNumber 
        /// </summary>
        /// At slave address 0b1011'0111
        public byte CRCOfFamilyCodeAnd48BitSerialNumber
        {
            get
            {
                return (byte)__GetValueUInt(7, "value__crc_of_family_code_and_48bit_serial_number");
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register ControlCM 
        /// </summary>
        /// At slave address 0b1011'1000
        public TypeControlCm ControlCM
        {
            get
            {
                // The raw value is cast to the enum without any check. A value other than 0 or 1
                // gives an unnamed TypeControlCm.
                return (TypeControlCm)__GetValueUInt(8, "value__control_cm");
            }
            set
            {
                // With AutoFlush off, this only marks index 8 as pending, and Flush sends it
                // later.
                __SetValueUInt(8, "value__control_cm", (byte)value);
            }
        }

        #endregion

        #region enums

        public enum TypeControlCm : byte
        {
            I2CMode = 0,
            SMBusMode = 1,
        };

        #endregion

        #region privates

        /// <summary>
        /// Looks up id in the value groups from the .dorlenex file and builds the message pair for slot
        /// idx. With process_call set, the receive slot reuses the transmit message, so a read
        /// returns data from the same object that was written.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int index = value_groups.FindIndexById(id);
            if (index == -1)
            {
                // The id is missing from the .dorlenex file found, so the file does not match the ids
                // this class uses.
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The 9 slots must match the indices 0..8 used by the properties. A new register needs
            // this size, the flush array and an __InitMsgs call changed together.
            m_msgs_tx = new DorlenexMasterMessageTx[9];
            m_msgs_rx = new DorlenexMasterMessage[9];
            m_tx_flush_needed = new bool[9];
            __InitMsgs(value_groups, 0, "value__device_family_code", false);
            __InitMsgs(value_groups, 1, "value__serial_number_bits_07", false);
            __InitMsgs(value_groups, 2, "value__serial_number_bits_815", false);
            __InitMsgs(value_groups, 3, "value__serial_number_bits_1623", false);
            __InitMsgs(value_groups, 4, "value__serial_number_bits_2431", false);
            __InitMsgs(value_groups, 5, "value__serial_number_bits_3239", false);
            __InitMsgs(value_groups, 6, "value__serial_number_bits_4047", false);
            __InitMsgs(value_groups, 7, "value__crc_of_family_code_and_48bit_serial_number", false);
            __InitMsgs(value_groups, 8, "value__control_cm", false);
            // This seeds every transmit buffer with the file's defaults. A write that touches only
            // one field then sends the default values for the other fields in that group, not
            // values read from the chip.
            foreach (var msg in m_msgs_tx)
                msg.SetDefaultData();
        }

        /// <summary>
        /// In held mode a second write to the same index before Flush only overwrites the buffer,
        /// so a single transfer carries the last value.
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
            // Reads always go to the bus, even with AutoFlush off. A pending write is not yet on
            // the chip, so a read can return the old value.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        #endregion

        #region public

        /// <summary>
        /// Flush the Tx message queue
        /// </summary>
        public void Flush()
        {
            // Pending writes go out in index order, not in the order they were set.
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    // If TransferData throws, this flag and all later ones stay set, so a later
                    // Flush retries them.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Set Tx message auto flush mode
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            // Turning auto flush back on sends everything held. Turning it off sends nothing.
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    Flush();
            }
        }

        #endregion

        #region members

        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;

        #endregion
    }
}
