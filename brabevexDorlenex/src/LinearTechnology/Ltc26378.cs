/*
 * Drives an LTC2637-8-style DAC over I2C by keeping one prebuilt transmit message per command and
 * sending it through a DorlenexMaster. The constructor ties the address to "ltc2637-8.dorlenex",
 * builds the master and calls __Init, which fills 48 message slots. The integer index in each
 * property or trigger call must match the slot that __Init built for the same value-group id.
 * Writes go through __SetValueUInt or __TriggerValueEmpty, then __TransferDataTx. That method
 * sends at once while AutoFlush is on; otherwise it only marks the slot so that Flush sends it
 * later.
 */
using System;

namespace brabevex.Dorlenex.LinearTechnology
{
    public class Ltc26378
    {
        #region Private Variables /////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Holds the directory list and the file binding for m_i2c_addr; the master reads its
        /// layout from this map.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        /// <summary>
        /// The one transfer channel for every message of this instance; it is built over the board
        /// and m_dorlenex_map in the constructor.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per command, indexed 0 to 47; the index is the key shared by the
        /// properties, the trigger methods, __Init, m_tx_flush_needed and Flush.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Built beside each transmit message by __InitMsgs; with process_call false, as in every
        /// call here, each entry is a separate receive object.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True from construction; while true every write is transferred as soon as it is made.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending-send flags parallel to m_msgs_tx, one per index; set only while auto flush is
        /// off and cleared by Flush.
        /// </summary>
        private bool[] m_tx_flush_needed;
        #endregion
        #region Constructor ///////////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <param name="i2c_addr">Wherever is on the I2C bus the card is plugged into, must match the hardware EEPROM configuration</param>
        /// <param name="dorlenex_directory">Usually found in the Brabevex 'Common' directory which is part of the I2C bus' 'data_dir' folder</param>
        public Ltc26378(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory) 
        {
            // A fresh map per instance, so the directory and file binding added below apply only
            // to this device's address.
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ltc2637-8.dorlenex");
            // The master is created after the map has its directory and file, because it is given
            // the map here and later asked for the address's value groups.
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            // m_i2c_addr and m_tx_auto_flush must be set before __Init, because __InitMsgs builds
            // every message with m_i2c_addr.
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // Throws if any value-group id used below is missing from the loaded file, so a
            // mismatched file fails at construction rather than at first use.
            __Init();
        }
        #endregion
        #region Command Properties ////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Each setter is write-only: the byte is widened to UInt32, stored in the named field of
        /// its own message, then sent or queued. For example, WriteToInputRegisterDACA = 0x80
        /// stores 128 in message 0 and transfers it at once when auto flush is on.
        /// </summary>
        public byte WriteToInputRegisterDACA { set { __SetValueUInt(0, "value__write_to_input_register_dac_a", value); } }

        public byte WriteToInputRegisterDACB { set { __SetValueUInt(1, "value__write_to_input_register_dac_b", value); } }

        public byte WriteToInputRegisterDACC { set { __SetValueUInt(2, "value__write_to_input_register_dac_c", value); } }

        public byte WriteToInputRegisterDACD { set { __SetValueUInt(3, "value__write_to_input_register_dac_d", value); } }

        public byte WriteToInputRegisterDACE { set { __SetValueUInt(4, "value__write_to_input_register_dac_e", value); } }

        public byte WriteToInputRegisterDACF { set { __SetValueUInt(5, "value__write_to_input_register_dac_f", value); } }

        public byte WriteToInputRegisterDACG { set { __SetValueUInt(6, "value__write_to_input_register_dac_g", value); } }

        public byte WriteToInputRegisterDACH { set { __SetValueUInt(7, "value__write_to_input_register_dac_h", value); } }

        /// <summary>
        /// Indices 8, 17, 26 and 35 are the all-DAC forms of each command group; each has its own
        /// message, separate from the per-channel ones.
        /// </summary>
        public byte WriteToInputRegisterAllDACs { set { __SetValueUInt(8, "value__write_to_input_register_all_dacs", value); } }

        public byte UpdatePowerUpDACRegisterDACA { set { __SetValueUInt(9, "value__update_power_up_dac_register_dac_a", value); } }

        public byte UpdatePowerUpDACRegisterDACB { set { __SetValueUInt(10, "value__update_power_up_dac_register_dac_b", value); } }

        public byte UpdatePowerUpDACRegisterDACC { set { __SetValueUInt(11, "value__update_power_up_dac_register_dac_c", value); } }

        public byte UpdatePowerUpDACRegisterDACD { set { __SetValueUInt(12, "value__update_power_up_dac_register_dac_d", value); } }

        public byte UpdatePowerUpDACRegisterDACE { set { __SetValueUInt(13, "value__update_power_up_dac_register_dac_e", value); } }

        public byte UpdatePowerUpDACRegisterDACF { set { __SetValueUInt(14, "value__update_power_up_dac_register_dac_f", value); } }

        public byte UpdatePowerUpDACRegisterDACG { set { __SetValueUInt(15, "value__update_power_up_dac_register_dac_g", value); } }

        public byte UpdatePowerUpDACRegisterDACH { set { __SetValueUInt(16, "value__update_power_up_dac_register_dac_h", value); } }

        public byte UpdatePowerUpDACRegisterAllDACs { set { __SetValueUInt(17, "value__update_power_up_dac_register_all_dacs", value); } }

        public byte WriteToInputRegisterDACAUpdatePowerUpAll { set { __SetValueUInt(18, "value__write_to_input_register_dac_a_update_power_up_all", value); } }

        public byte WriteToInputRegisterDACBUpdatePowerUpAll { set { __SetValueUInt(19, "value__write_to_input_register_dac_b_update_power_up_all", value); } }

        public byte WriteToInputRegisterDACCUpdatePowerUpAll { set { __SetValueUInt(20, "value__write_to_input_register_dac_c_update_power_up_all", value); } }

        public byte WriteToInputRegisterDACDUpdatePowerUpAll { set { __SetValueUInt(21, "value__write_to_input_register_dac_d_update_power_up_all", value); } }

        public byte WriteToInputRegisterDACEUpdatePowerUpAll { set { __SetValueUInt(22, "value__write_to_input_register_dac_e_update_power_up_all", value); } }

        public byte WriteToInputRegisterDACFUpdatePowerUpAll { set { __SetValueUInt(23, "value__write_to_input_register_dac_f_update_power_up_all", value); } }

        public byte WriteToInputRegisterDACGUpdatePowerUpAll { set { __SetValueUInt(24, "value__write_to_input_register_dac_g_update_power_up_all", value); } }

        public byte WriteToInputRegisterDACHUpdatePowerUpAll { set { __SetValueUInt(25, "value__write_to_input_register_dac_h_update_power_up_all", value); } }

        public byte WriteToInputRegisterAllDACsUpdatePowerUpAll { set { __SetValueUInt(26, "value__write_to_input_register_all_dacs_update_power_up_all", value); } }

        /// <summary>
        /// Indices 27 to 35 continue the same pattern; the property's index and field id must match
        /// the pair passed to __InitMsgs in __Init.
        /// </summary>
        public byte WriteToAndUpdatePowerUpDACRegisterDACA { set { __SetValueUInt(27, "value__write_to_and_update_power_up_dac_register_dac_a", value); } }

        public byte WriteToAndUpdatePowerUpDACRegisterDACB { set { __SetValueUInt(28, "value__write_to_and_update_power_up_dac_register_dac_b", value); } }

        public byte WriteToAndUpdatePowerUpDACRegisterDACC { set { __SetValueUInt(29, "value__write_to_and_update_power_up_dac_register_dac_c", value); } }

        public byte WriteToAndUpdatePowerUpDACRegisterDACD { set { __SetValueUInt(30, "value__write_to_and_update_power_up_dac_register_dac_d", value); } }

        public byte WriteToAndUpdatePowerUpDACRegisterDACE { set { __SetValueUInt(31, "value__write_to_and_update_power_up_dac_register_dac_e", value); } }

        public byte WriteToAndUpdatePowerUpDACRegisterDACF { set { __SetValueUInt(32, "value__write_to_and_update_power_up_dac_register_dac_f", value); } }

        public byte WriteToAndUpdatePowerUpDACRegisterDACG { set { __SetValueUInt(33, "value__write_to_and_update_power_up_dac_register_dac_g", value); } }

        public byte WriteToAndUpdatePowerUpDACRegisterDACH { set { __SetValueUInt(34, "value__write_to_and_update_power_up_dac_register_dac_h", value); } }

        public byte WriteToAndUpdatePowerUpDACRegisterAllDACs { set { __SetValueUInt(35, "value__write_to_and_update_power_up_dac_register_all_dacs", value); } }

        #endregion
        #region Trigger Methods ///////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Triggers set no field and send message 36 to 47 as it stands, with the contents that
        /// SetDefaultData gave it in __Init. While auto flush is off, several calls before a Flush
        /// collapse into a single transfer.
        /// </summary>
        public void PowerDownDACA() { __TriggerValueEmpty( 36); }
        public void PowerDownDACB() { __TriggerValueEmpty( 37); }
        public void PowerDownDACC() { __TriggerValueEmpty( 38); }
        public void PowerDownDACD() { __TriggerValueEmpty( 39); }
        public void PowerDownDACE() { __TriggerValueEmpty( 40); }
        public void PowerDownDACF() { __TriggerValueEmpty( 41); }
        public void PowerDownDACG() { __TriggerValueEmpty( 42); }
        public void PowerDownDACH() { __TriggerValueEmpty( 43); }
        public void PowerDownAllDACs() { __TriggerValueEmpty( 44); }
        public void PowerDownChipAllDACsAndReferences() { __TriggerValueEmpty( 45); }
        public void SelectInternalReferencePowerUpReference() { __TriggerValueEmpty( 46); }
        public void SelectExternalReferencePowerDownInternalReference() { __TriggerValueEmpty( 47); }
        #endregion
        #region Flow Control //////////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Finds the value group for id and builds the transmit message for slot idx. It also fills
        /// the receive slot, either with a new receive message or with the transmit object itself.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int val_grp_idx = value_groups.FindIndexById(id);
            // FindIndexById returns -1 when the loaded file has no group with this id;
            // construction stops here instead of leaving a null slot.
            if (val_grp_idx == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[val_grp_idx]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[val_grp_idx]);
            }
            else
            {
                // With process_call true, reads and writes use one object, so a read would see and
                // overwrite the data staged for sending.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        /// <summary>
        /// Asks the master for this address's value groups once, then builds all 48 slots from
        /// them.
        /// </summary>
        private void __Init()
        {
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The three arrays share the size 48, and indices 0 to 47 are each filled once below;
            // a new command needs a larger size, a new __InitMsgs line and a matching property or
            // trigger.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[48];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[48];
            m_tx_flush_needed = new bool[48];
            __InitMsgs(value_groups, 0, "value__write_to_input_register_dac_a", false);
            __InitMsgs(value_groups, 1, "value__write_to_input_register_dac_b", false);
            __InitMsgs(value_groups, 2, "value__write_to_input_register_dac_c", false);
            __InitMsgs(value_groups, 3, "value__write_to_input_register_dac_d", false);
            __InitMsgs(value_groups, 4, "value__write_to_input_register_dac_e", false);
            __InitMsgs(value_groups, 5, "value__write_to_input_register_dac_f", false);
            __InitMsgs(value_groups, 6, "value__write_to_input_register_dac_g", false);
            __InitMsgs(value_groups, 7, "value__write_to_input_register_dac_h", false);
            __InitMsgs(value_groups, 8, "value__write_to_input_register_all_dacs", false);
            __InitMsgs(value_groups, 9, "value__update_power_up_dac_register_dac_a", false);
            __InitMsgs(value_groups, 10, "value__update_power_up_dac_register_dac_b", false);
            __InitMsgs(value_groups, 11, "value__update_power_up_dac_register_dac_c", false);
            __InitMsgs(value_groups, 12, "value__update_power_up_dac_register_dac_d", false);
            __InitMsgs(value_groups, 13, "value__update_power_up_dac_register_dac_e", false);
            __InitMsgs(value_groups, 14, "value__update_power_up_dac_register_dac_f", false);
            __InitMsgs(value_groups, 15, "value__update_power_up_dac_register_dac_g", false);
            __InitMsgs(value_groups, 16, "value__update_power_up_dac_register_dac_h", false);
            __InitMsgs(value_groups, 17, "value__update_power_up_dac_register_all_dacs", false);
            __InitMsgs(value_groups, 18, "value__write_to_input_register_dac_a_update_power_up_all", false);
            __InitMsgs(value_groups, 19, "value__write_to_input_register_dac_b_update_power_up_all", false);
            __InitMsgs(value_groups, 20, "value__write_to_input_register_dac_c_update_power_up_all", false);
            __InitMsgs(value_groups, 21, "value__write_to_input_register_dac_d_update_power_up_all", false);
            __InitMsgs(value_groups, 22, "value__write_to_input_register_dac_e_update_power_up_all", false);
            __InitMsgs(value_groups, 23, "value__write_to_input_register_dac_f_update_power_up_all", false);
            __InitMsgs(value_groups, 24, "value__write_to_input_register_dac_g_update_power_up_all", false);
            __InitMsgs(value_groups, 25, "value__write_to_input_register_dac_h_update_power_up_all", false);
            __InitMsgs(value_groups, 26, "value__write_to_input_register_all_dacs_update_power_up_all", false);
            __InitMsgs(value_groups, 27, "value__write_to_and_update_power_up_dac_register_dac_a", false);
            __InitMsgs(value_groups, 28, "value__write_to_and_update_power_up_dac_register_dac_b", false);
            __InitMsgs(value_groups, 29, "value__write_to_and_update_power_up_dac_register_dac_c", false);
            __InitMsgs(value_groups, 30, "value__write_to_and_update_power_up_dac_register_dac_d", false);
            __InitMsgs(value_groups, 31, "value__write_to_and_update_power_up_dac_register_dac_e", false);
            __InitMsgs(value_groups, 32, "value__write_to_and_update_power_up_dac_register_dac_f", false);
            __InitMsgs(value_groups, 33, "value__write_to_and_update_power_up_dac_register_dac_g", false);
            __InitMsgs(value_groups, 34, "value__write_to_and_update_power_up_dac_register_dac_h", false);
            __InitMsgs(value_groups, 35, "value__write_to_and_update_power_up_dac_register_all_dacs", false);
            __InitMsgs(value_groups, 36, "value__power_down_dac_a", false);
            __InitMsgs(value_groups, 37, "value__power_down_dac_b", false);
            __InitMsgs(value_groups, 38, "value__power_down_dac_c", false);
            __InitMsgs(value_groups, 39, "value__power_down_dac_d", false);
            __InitMsgs(value_groups, 40, "value__power_down_dac_e", false);
            __InitMsgs(value_groups, 41, "value__power_down_dac_f", false);
            __InitMsgs(value_groups, 42, "value__power_down_dac_g", false);
            __InitMsgs(value_groups, 43, "value__power_down_dac_h", false);
            __InitMsgs(value_groups, 44, "value__power_down_all_dacs", false);
            __InitMsgs(value_groups, 45, "value__power_down_chip_all_dacs_and_references", false);
            __InitMsgs(value_groups, 46, "value__select_internal_reference_power_up_reference", false);
            __InitMsgs(value_groups, 47, "value__select_external_reference_power_down_internal_reference", false);

            // Runs only after every slot exists; a slot left unfilled would make this loop throw a
            // NullReferenceException.
            for (int i = 0; i < m_msgs_tx.Length; i++) 
            {
                m_msgs_tx[i].SetDefaultData();
            }
        }
        /// <summary>
        /// The single point where auto flush is checked; both setters and triggers route through
        /// it.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else 
            {
                // Only the flag is set, so several writes to the same index before Flush send just
                // one message, holding the last values stored in it.
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// The field is stored before the transfer decision, so a queued send still carries this
        /// value when Flush runs later.
        /// </summary>
        private void __SetValueUInt(int idx, string id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        private void __TriggerValueEmpty(int idx)
        {
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Assure all 'non-auto_flush' writes are executed; only needed when auto_flush is disabled
        /// </summary>
        public void Flush()
        {
            // Pending messages go out in ascending index order, not in the order the writes were
            // made; for example, a write to index 30 and then to index 2 is sent as 2 first, then
            // 30.
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after TransferData returns; if that call throws,
                    // this index and any later pending ones stay flagged for the next Flush.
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
                // Turning auto flush off sends nothing; turning it on, or setting it to true
                // again, sends every pending message at once through Flush.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush) Flush();
                
            }
        }
        #endregion
    }
}
