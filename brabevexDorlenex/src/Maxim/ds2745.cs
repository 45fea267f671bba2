using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Driver for one DS2745 at one I2C address. Each register group gets one transmit and one
    /// receive message, held in parallel arrays indexed by the slot numbers used in the property
    /// accessors, so a slot number must match the id registered for it in __Init.
    /// </summary>
    public class Ds2745
    {
        private brabevex.I2cApi.DotNet.DorlenexMap         m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster      m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress     m_i2c_addr;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[]  m_msgs_tx;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[]    m_msgs_rx;
        /// <summary>
        /// When true, every setter sends its message at once. When false, setters only mark the
        /// slot in m_tx_flush_needed and Flush sends it later.
        /// </summary>
        private bool               m_tx_auto_flush;
        /// <summary>
        /// One flag per message slot. A slot that is written several times before a flush is sent
        /// only once, carrying the last values set.
        /// </summary>
        private bool[]             m_tx_flush_needed;

        public enum TypeStatusConfigNben : byte
        {
            NegativeBlankingDisabled = 0x00,
            NegativeBlankingEnabled = 0x01
        }
        public enum TypeStatusConfigPio : byte
        {
            PIOOutputActivated = 0x00,
            PIOOutputDeactivated = 0x01
        }
        public enum TypeStatusConfigPorf : byte
        {
            InitialPowerUpEventNotOccurred = 0x00,
            InitialPowerUpEventOccurred = 0x01
        }
        public enum TypeStatusConfigSmod : byte
        {
            SleepModeDisable = 0x00,
            SleepModeEnable = 0x01
        }

        public Ds2745(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            // The directory is added to the map's search list before the file is bound, because
            // SetDorlenexFile resolves "ds2745.dorlenex" against these directories.
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory); // relative to .exe
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds2745.dorlenex");

            this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            this.m_i2c_addr   = i2c_addr;
            // Auto flush starts on, so a fresh instance writes straight through until the caller
            // turns it off.
            this.m_tx_auto_flush = true;

            // __Init looks up every register id in the loaded file, so a constructor call on a
            // mismatched description file throws here rather than on first property access.
            this.__Init();
        }


        /**
           DS2745 - 00h - Status/Config Register

           bit readonly = 0;
           bit id = "value__status_config_nben";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigNben StatusConfigNBEN
        {
            // Every getter does a full bus read of the group, even when only one bit field is
            // wanted. Reading several fields of one register costs one transfer each.
            get { return (TypeStatusConfigNben)(byte)this.__GetValueUInt(0, "value__status_config_nben"); }
            // All status/config fields share slot 0. A setter changes only its field inside the
            // shared transmit buffer, and the other fields keep whatever was last set or the
            // defaults from SetDefaultData, not what the chip currently holds.
            set { this.__SetValueUInt(0, "value__status_config_nben", (byte)value); }
        }

        /**
           DS2745 - 00h - Status/Config Register

           TYPE -  manual

           bit readonly = 0;
           bit id = "value__status_config_pio";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigPio StatusConfigPIO
        {
            get { return (TypeStatusConfigPio)(byte)this.__GetValueUInt(0, "value__status_config_pio"); }
            set { this.__SetValueUInt(0, "value__status_config_pio", (byte)value); }
        }

        /**
           DS2745 - 00h - Status/Config Register

           OPERATION -  Volatile bit

           bit readonly = 0;
           bit id = "value__status_config_porf";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigPorf StatusConfigPORF
        {
            get { return (TypeStatusConfigPorf)(byte)this.__GetValueUInt(0, "value__status_config_porf"); }
            set { this.__SetValueUInt(0, "value__status_config_porf", (byte)value); }
        }

        /**
           DS2745 - 00h - Status/Config Register

           bit readonly = 0;
           bit id = "value__status_config_address";
           bit bits = 5;
           bit intl = false;

        */
        public byte StatusConfigAddress
        {
            // The field is 5 bits wide, and the byte cast does not limit the value to that width.
            get { return (byte)this.__GetValueUInt(0, "value__status_config_address"); }
            set { this.__SetValueUInt(0, "value__status_config_address", value); }
        }

        /**
           DS2745 - 00h - Status/Config Register

           DEFAULT OR CALCULATION - 0

           bit readonly = 0;
           bit id = "value__status_config_smod";
           bit bits = 1;
           bit intl = false;

        */
        public TypeStatusConfigSmod StatusConfigSMOD
        {
            get { return (TypeStatusConfigSmod)(byte)this.__GetValueUInt(0, "value__status_config_smod"); }
            set { this.__SetValueUInt(0, "value__status_config_smod", (byte)value); }
        }

        /**
           DS2745 - 01h - Voltage Register

           OPERATION -  Resistor scale factor is used for the conversion. Data is always available in Voltage Register.
           Each LSB indicates 4.88mV of voltage with the voltage register reading 0x0000 for 00h.

           bit readonly = 1;
           bit id = "value__voltage";
           bit bits = 0xA;
           bit intl = true;

        */
        public double Voltage
        {
            // Scales the signed raw count by 4.88 per LSB. For example, a raw value of 100 gives
            // 488.0.
            get { int value = this.__GetValueInt(1, "value__voltage"); return 4.8800000000000001 * value; }
        }

        /**
           DS2745 - Temperature Register

           bit readonly = 1;
           bit id = "value__temperature";

        */
        public double Temperature
        {
            // Divides the signed raw count by 8, giving 0.125 per LSB. For example, a raw value of
            // -16 gives -2.0.
            get { int value = this.__GetValueInt(2, "value__temperature"); return value / 8.0; }
        }

        /**
           DS2745 - 02h - Current Register

           OPERATION -  Resistor scale factor is used to convert this value to either microamp-hours(uAh) or microvolt-hour(uVh).
           Data is always available in the current registers. Each LSB of the primary current register indicates 640uV of
           voltage developed across sense resistor. If a 15mV sense resistor is used, this translates to a current value of
           42.7uA per LSB. The MSB of each register denotes polarity, with positive currents indicating charge and negative
           currents indicating discharge.

           bit readonly = 1;
           bit id = "value__current";
           bit bits = 0xF;
           bit intl = true;

        */
        public double Current
        {
            // Dividing by 0.64 is the same as multiplying by 1.5625. For example, a raw value of
            // 64 gives 100.0.
            get { int value = this.__GetValueInt(3, "value__current"); return value / 0.64; }
        }

        /**
           DS2745 - 03h - Accumulated_Current Register

           bit readonly = 1;
           bit id = "value__accumulated_current";
           bit bits = 0xF;
           bit intl = false;

        */
        public double AccumulatedCurrent
        {
            // Read as unsigned, so the result is never negative. Dividing by 0.16 multiplies by
            // 6.25. For example, a raw value of 16 gives 100.0.
            get { uint value = this.__GetValueUInt(4, "value__accumulated_current"); return value / 0.16; }
        }

        /**
           DS2745 - 04h - Offset Bias Register

           OPERATION -  FOR AVERAGE CURRENT MEASUREMENTS - Resistor scale factor is used to convert this value to either microamp-hours(uAh) or microvolt-hour(uVh).
           To compensate for a current value of IOS, this register should be loaded with a user-calculated offset bias to compensate measurement value. For compensating for IOS,

           bit readonly = 0;
           bit id = "value__offset_bias";
           bit bits = 0xF;
           bit intl = true;

        */
        public double OffsetBias
        {
            // Signed, with 1.56 per LSB. For example, a raw value of -10 gives -15.6.
            get { int value = this.__GetValueInt(5, "value__offset_bias"); return 1.56 * value; }
            // The int cast truncates toward zero, so a round trip through set and get can lose up
            // to one LSB. For example, setting 3.0 stores 1, which reads back as 1.56.
            set { this.__SetValueInt(5, "value__offset_bias", (int)(value / 1.56)); }
        }

        /**
           DS2745 - 06h - Accumulation Bias Register

           OPERATION -  FOR ACCUMULATED CURRENT MEASUREMENTS - To compensate for a current value of IOS, this register should be loaded with a user-calculated offset bias to compensate measurement value. For compensating for IOS, accumulation bias calculation

           bit readonly = 0;
           bit id = "value__accumulation_bias";
           bit bits = 0x8;
           bit intl = true;

        */
        public double AccumulationBias
        {
            get { int value = this.__GetValueInt(6, "value__accumulation_bias"); return 1.56 * value; }
            // The field is 8 bits wide, and values outside its signed range are passed on
            // unchanged to the message layer.
            set { this.__SetValueInt(6, "value__accumulation_bias", (int)(value / 1.56)); }
        }

        #region DORLENEX Helper

        /// <summary>
        /// Binds slot idx to the value group that holds id. When process_call is true, the same
        /// message object serves for both sending and receiving, so a read overwrites the staged
        /// transmit data.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int id_idx = value_groups.FindIndexById(id);
            // Throws if the description file has no group with this id. This keeps the hard-coded
            // slot numbers from pointing at the wrong registers.
            if (id_idx == -1) { throw new Exception("This class has been created using an other version of the DORLENEX file."); }
            this.m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[id_idx]);
            if (!process_call)
            {
                this.m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[id_idx]);
            }
            else
            {
                this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
            }
        }

        private void __Init()
        {
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);

            // The array size must equal the number of __InitMsgs calls below. A slot left unset
            // would be null and would throw in the SetDefaultData loop.
            this.m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[7];
            this.m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[7];
            this.m_tx_flush_needed = new bool[7];

            // Slot 0 is looked up by the porf id, but every status/config field is read and
            // written through it, which assumes all those fields sit in the same value group.
            this.__InitMsgs(value_groups, 0, "value__status_config_porf", false);
            this.__InitMsgs(value_groups, 1, "value__voltage", false);
            this.__InitMsgs(value_groups, 2, "value__temperature", false);
            this.__InitMsgs(value_groups, 3, "value__current", false);
            this.__InitMsgs(value_groups, 4, "value__accumulated_current", false);
            this.__InitMsgs(value_groups, 5, "value__offset_bias", false);
            this.__InitMsgs(value_groups, 6, "value__accumulation_bias", false);


            // Seeds every transmit buffer with the file's defaults, so a single field write sends
            // defined values for the other fields of its group.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in this.m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        /// <summary>
        /// Either sends the slot now or marks it as pending, depending on the auto flush mode.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (this.m_tx_auto_flush)
            {
                this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
            }
            else
            {
                this.m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Reads always go to the bus at once, whatever the auto flush setting. A read taken while
        /// writes are held back returns the chip's current state, not the pending values.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            this.m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }

        private int __GetValueInt(int idx, string id)
        {
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, int value)
        {
            this.m_msgs_tx[idx].set_DataAsInt(id, value);
            this.__TransferDataTx(idx);
        }

        #endregion

        #region AutoFlush

        public void Flush()
        {
            // Pending slots are sent in ascending slot order, not in the order they were written.
            // Each flag is cleared only after its transfer returns, so a transfer that throws
            // leaves that slot and any later ones still pending.
            for (int ix = 0; ix < this.m_tx_flush_needed.Length; ix++)
            {
                if (this.m_tx_flush_needed[ix])
                {
                    this.m_dorlenex_master.TransferData(this.m_msgs_tx[ix]);
                    this.m_tx_flush_needed[ix] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get
            {
                return this.m_tx_auto_flush;
            }
            set
            {
                // Switching auto flush back on sends everything held back. Switching it off sends
                // nothing.
                this.m_tx_auto_flush = value;
                if (this.m_tx_auto_flush)
                {
                    this.Flush();
                }
            }
        }
        #endregion // AutoFlush
    }
}
