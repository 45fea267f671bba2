using System;
using brabevex.I2cApi.DotNet;

/// <summary>
/// The I2C device Ds75
/// </summary>
///
/// Generated with I2CApi .NET 4.0 Dorlenex2Code Revision 4824 at 11/16/2017 1:57:08 PM

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Driver for a Ds75 at one I2C address. Config fields all share message index 1.
    /// </summary>
    public class Ds75
    {
        #region constructor

        /// <summary>
        /// Contructor which creates a Ds75 instance.
        /// </summary>
        /// <param name="board">An opened instance of a I2cApi.</param>
        /// <param name="i2c_addr">I2cAddress object. (Currently an 7-Bit I2cAddress will be exptected)</param>
        /// <param name="dorlenex_directory">Directory of .dorlenex file for this type of device.</param>
        public Ds75(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The fixed file name is ds75.dorlenex.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds75.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        #endregion

        #region properties

        /// <summary>
        /// Get-Property to get the value of (Maxim-) register Temperature 
        /// </summary>
        /// Two byte, signed, twos complement temperature value.
        /// Neagtive values (MSB = "1") single bit LSB size ca. -0.003906K (-2^−8 K)
        /// Positive values (MSB = "0") single bit LSB size ca. +0.003906K (+2^−8 K)
        /// The read relevant temperature conversion should be completed
        /// before reading this register. If a conversion is in progress then
        /// the busy bit of the configuration register could be polled or the
        /// DS75 could be interrogated via the output pin, prior to reading
        /// the results of the conversion. At power-up this register contains
        /// 00h.
        /// At slave address 0x00
        public double Temperature
        {
            get
            {
                // The raw value is in 1/256 degree steps. For example, a raw 6400 / 256 gives
                // 25.0, and a raw -640 gives -2.5.
                return __GetValueInt(0, "value__temperature") / 256d;
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register ConversionResolution 
        /// </summary>
        /// These bits set the resolution of the DS75 (see table 8).
        /// Note: When resolution is changed, the new value takes effect immediately (it interrupts a
        /// conversion in progress, if any, and starts a new conversion).
        /// At slave address 0x01
        public ConfigConversionType ConversionResolution
        {
            get
            {
                return (ConfigConversionType)__GetValueUInt(1, "value__conversion_resolution");
            }
            set
            {
                // Resolution, fault count, polarity, mode and shutdown share buffer 1. Changing
                // one resends all five from the buffer.
                __SetValueUInt(1, "value__conversion_resolution", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register ThermostatFaultTolerance 
        /// </summary>
        /// This device supports a user programmable number of faults that must be detected
        /// before the thermostat will respond to tripping the temperature threshold.
        /// At slave address 0x01
        public ConfigFaultType ThermostatFaultTolerance
        {
            get
            {
                return (ConfigFaultType)__GetValueUInt(1, "value__thermostat_fault_tolerance");
            }
            set
            {
                __SetValueUInt(1, "value__thermostat_fault_tolerance", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register ThermostatOutputOSPolarity 
        /// </summary>
        /// The OS output is an active low open drain transistor.
        /// The OS bit can also be set active high and with an active high
        /// pull up resistor connected to the output.
        /// At slave address 0x01
        public ConfigPolType ThermostatOutputOSPolarity
        {
            get
            {
                return (ConfigPolType)__GetValueUInt(1, "value__thermostat_output_os_polarity");
            }
            set
            {
                __SetValueUInt(1, "value__thermostat_output_os_polarity", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register ThermostatOperatingMode 
        /// </summary>
        /// At slave address 0x01
        public ConfigOpModeType ThermostatOperatingMode
        {
            get
            {
                return (ConfigOpModeType)__GetValueUInt(1, "value__thermostat_operating_mode");
            }
            set
            {
                __SetValueUInt(1, "value__thermostat_operating_mode", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Shutdown 
        /// </summary>
        /// At slave address 0x01
        public ConfigShutdownType Shutdown
        {
            get
            {
                return (ConfigShutdownType)__GetValueUInt(1, "value__shutdown");
            }
            set
            {
                __SetValueUInt(1, "value__shutdown", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register THYST 
        /// </summary>
        /// The THyst register is an 8-bit read/write register and holds the user
        /// programmed threshold temperature for the over temperature
        /// condition. At power-up this register is loaded with 75ºC in
        /// companding format.
        /// At slave address 0x02
        public double THYST
        {
            get
            {
                // Same scaling as Temperature: a raw 19200 reads as 75.0.
                return __GetValueInt(2, "value__t_hyst") / 256d;
            }
            set
            {
                // The value is scaled by 256 and truncated toward zero. For example, 75.3 * 256 =
                // 19276.8 becomes 19276, and -0.5 becomes -128.
                __SetValueInt(2, "value__t_hyst", (int)(value * 256));
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register TOS 
        /// </summary>
        /// The TOS register is an 8-bit read/write register and holds the user
        /// programmed threshold temperature for the over temperature
        /// condition. At power up this register is loaded with 75ºC in
        /// companding format.
        /// At slave address 0x03
        public double TOS
        {
            get
            {
                return __GetValueInt(3, "value__t_os") / 256d;
            }
            set
            {
                // The same truncation applies. Values whose scaled size exceeds the field are
                // passed on unchecked.
                __SetValueInt(3, "value__t_os", (int)(value * 256));
            }
        }

        #endregion

        #region enums

        public enum ConfigConversionType : byte
        {
            /// <summary>
            /// Names give the resolution in bits. The values are the 2-bit field codes.
            /// </summary>
            Value_9 = 0,
            Value_10 = 1,
            Value_11 = 2,
            Value_12 = 3,
        };

        public enum ConfigFaultType : byte
        {
            /// <summary>
            /// Names give the number of faults. The values are the 2-bit codes: 3 means 6 faults.
            /// </summary>
            Value_1 = 0,
            Value_2 = 1,
            Value_4 = 2,
            Value_6 = 3,
        };

        public enum ConfigOpModeType : byte
        {
            ComparatorMode = 0,
            InterruptMode = 1,
        };

        public enum ConfigPolType : byte
        {
            OSActiveLow = 0,
            OSActiveHigh = 1,
        };

        public enum ConfigShutdownType : byte
        {
            ActiveConversionThermostatOperation = 0,
            ShutdownMode = 1,
        };

        #endregion

        #region privates

        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int index = value_groups.FindIndexById(id);
            if (index == -1)
            {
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
            // Four groups: temperature, config, THYST and TOS at indices 0..3.
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];
            __InitMsgs(value_groups, 0, "value__temperature", false);
            __InitMsgs(value_groups, 1, "value__conversion_resolution", false);
            __InitMsgs(value_groups, 2, "value__t_hyst", false);
            __InitMsgs(value_groups, 3, "value__t_os", false);
            // Until set, config writes carry the file's default values for the other fields in
            // buffer 1.
            foreach (var msg in m_msgs_tx)
                msg.SetDefaultData();
        }

        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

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

        /// <summary>
        /// The sign is kept here, so negative temperatures divide correctly.
        /// </summary>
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

        #endregion

        #region public

        /// <summary>
        /// Flush the Tx message queue
        /// </summary>
        public void Flush()
        {
            // Pending writes are sent in index order: config (1) goes before THYST (2) and TOS
            // (3).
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
        /// Set Tx message auto flush mode
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                // Enabling auto flush sends all held writes at once.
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
