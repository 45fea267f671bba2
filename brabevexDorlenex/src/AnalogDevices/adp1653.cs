using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// This class follows the same message scheme as Adp1650, with four register blocks and every
    /// field exposed as a raw byte.
    /// </summary>
    public class Adp1653
    {
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The constructor loads adp1653.dorlenex for this address, starts in auto-flush mode and throws
        /// if any expected group id is missing.
        /// </summary>
        public Adp1653(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp1653.dorlenex");

            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// Return the value of variable "value__high_power_led_current" as type "byte"
        /// </summary>
        public byte HighPowerLEDCurrent
        {
            get { return (byte)__GetValueUInt(0, "value__high_power_led_current"); }
            // The current fields share message 0, so setting one of them also resends the other's
            // buffered value.
            set { __SetValueUInt(0, "value__high_power_led_current", value); }
        }

        /// <summary>
        /// Return the value of variable "value__indicator_led_current" as type "byte"
        /// </summary>
        public byte IndicatorLEDCurrent
        {
            get { return (byte)__GetValueUInt(0, "value__indicator_led_current"); }
            set { __SetValueUInt(0, "value__indicator_led_current", value); }
        }

        /// <summary>
        /// Return the value of variable "value__timer_configuration" as type "byte"
        /// </summary>
        public byte TimerConfiguration
        {
            get { return (byte)__GetValueUInt(1, "value__timer_configuration"); }
            set { __SetValueUInt(1, "value__timer_configuration", value); }
        }

        /// <summary>
        /// Return the value of variable "value__timer_period_setting" as type "byte"
        /// </summary>
        public byte TimerPeriodSetting
        {
            get { return (byte)__GetValueUInt(1, "value__timer_period_setting"); }
            set { __SetValueUInt(1, "value__timer_period_setting", value); }
        }

        /// <summary>
        /// Return the value of variable "value__software_strobe_enable" as type "byte"
        /// </summary>
        public byte SoftwareStrobeEnable
        {
            get { return (byte)__GetValueUInt(2, "value__software_strobe_enable"); }
            set { __SetValueUInt(2, "value__software_strobe_enable", value); }
        }

        /// <summary>
        /// Return the value of variable "value__shortcircuit_fault" as type "byte"
        /// </summary>
        public byte ShortCircuitFault
        {
            get { return (byte)__GetValueUInt(3, "value__shortcircuit_fault"); }
            // The fault fields are writable through message 3. Setting one sends all four fault
            // fields from the transmit buffer, which starts as the defaults.
            set { __SetValueUInt(3, "value__shortcircuit_fault", value); }
        }

        /// <summary>
        /// Return the value of variable "value__overtemperature_fault" as type "byte"
        /// </summary>
        public byte OvertemperatureFault
        {
            get { return (byte)__GetValueUInt(3, "value__overtemperature_fault"); }
            set { __SetValueUInt(3, "value__overtemperature_fault", value); }
        }

        /// <summary>
        /// Return the value of variable "value__timeout_fault" as type "byte"
        /// </summary>
        public byte TimeoutFault
        {
            get { return (byte)__GetValueUInt(3, "value__timeout_fault"); }
            set { __SetValueUInt(3, "value__timeout_fault", value); }
        }

        /// <summary>
        /// Return the value of variable "value__overvoltage_fault" as type "byte"
        /// </summary>
        public byte OvervoltageFault
        {
            get { return (byte)__GetValueUInt(3, "value__overvoltage_fault"); }
            set { __SetValueUInt(3, "value__overvoltage_fault", value); }
        }

        /// <summary>
        /// When process_call is true, reads reuse the transmit message, so a read overwrites the
        /// buffer that the next write will send.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int vg_idx = value_groups.FindIndexById(id);
            if (vg_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);

            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The three arrays must stay the same length, because Flush indexes m_msgs_tx by the
            // flag index.
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];
            __InitMsgs(value_groups, 0, "value__high_power_led_current", false);
            __InitMsgs(value_groups, 1, "value__timer_configuration", false);
            __InitMsgs(value_groups, 2, "value__software_strobe_enable", false);
            __InitMsgs(value_groups, 3, "value__shortcircuit_fault", false);
            // This puts default data in each block so that a set on one field sends defined values
            // for the rest.
            foreach (var msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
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
        private uint __GetValueUInt(int idx, string id)
        {
            // Every read does a bus transfer and ignores writes that are still pending while
            // AutoFlush is false.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);

            __TransferDataTx(idx);
        }
        /// <summary>
        /// When AutoFlush is false, the content of the pending I2C messages is sent block by block.
        /// </summary>
        public void Flush()
        {
            // Marked blocks are sent in index order and each flag is cleared after its own
            // transfer. A failed transfer leaves the later marks in place.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }

        }
        /// <summary>
        /// By default the class flushes data sent to the DUT at each set. 
        /// AutoFlush controls this behavior: 	
        ///     if true, the content of pending I2C messages is sent as soon as they have changed.
        ///     if false, the I2C messages waits until Flush() is called to be sent
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            // Switching back to true flushes the pending blocks at once.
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
