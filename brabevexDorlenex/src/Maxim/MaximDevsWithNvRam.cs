using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    #region Ds1631

    /// <summary>
    /// Gives access to the DS1631 registers described by "ds1631.dorlenex". Each register group has one
    /// fixed slot in m_msgs_tx and m_msgs_rx. The slot number used by a property must match the
    /// order in which __Init builds the messages.
    /// </summary>
    public class Ds1631
    {
        private DorlenexMap                             m_dorlenex_map; //!< DORLENEX file information storage for ths class
        private DorlenexMaster                          m_dorlenex_master; //!< Hardware specific DORLENEX Master implementation
        private I2cAddress                         m_i2c_addr; //!< I2c device address of the class
        private DorlenexMasterMessageTx[]               m_msgs_tx; //!< Pre defined transmit messages
        private DorlenexMasterMessage[]                 m_msgs_rx; //!< Pre defined receive messages

        private bool                               m_tx_auto_flush; //!< flag indicate that the transmition need to be done immediately or not
        /// <summary>
        /// There is one entry per message slot. Setting an entry marks that slot for the next
        /// Flush. Repeated writes to the same slot while AutoFlush is off collapse into a single
        /// transfer of the latest buffer content.
        /// </summary>
        private bool[]                             m_tx_flush_needed; //!< flag indication of given message need to be transmitted

        #region Constructor

        /// <summary>
        /// Constructor of the Ds1631 Maxim class
        /// </summary>
        /// <param name="board"> Board hardware specific acces class</param>
        /// <param name="i2c_addr"> I2c device address of the class</param>
        /// <param name="dorlenex_directory">File location of the dorlenex file</param>
        public Ds1631(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map                = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file is bound to this one address, and the constructor fails in __Init if the
            // file lacks any of the ids that class expects.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1631.dorlenex");
            m_dorlenex_master             = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr               = i2c_addr;
            // The object starts in immediate-write mode, so every setter and command goes out on
            // the bus at once until AutoFlush is set to false.
            m_tx_auto_flush          = true;
        
            __Init();
        }
        #endregion

        #region Functions

        /// <summary>
        /// Command to start temperature conversion
        /// Start Convert T
        /// </summary>
        public void StartConvertT()
        {
            // Index 0 holds only the command message; it is sent with the default data set in
            // __Init, and when AutoFlush is off it is merely marked and sent on the next Flush.
            __TriggerValueEmpty(0);
        }

        /// <summary>
        /// Command to stop temerature conversion
        /// Stop Convert T
        /// </summary>
        public void StopConvertT()
        {
            __TriggerValueEmpty(1);
        }

        /// <summary>
        /// Command to reset software
        /// Software POR
        /// </summary>
        public void SoftwarePOR()
        {
            // Index 6 is the software POR command. It goes through the same queueing path, so with
            // AutoFlush off it is sent in index order during Flush, after any pending threshold or
            // config writes.
            __TriggerValueEmpty(6);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Current temperature of the internal temperature sensor (°C)
        /// </summary>
        public double  Temperature
        {
            // The register holds the reading in 1/256 °C steps, so dividing by 256 gives degrees;
            // a raw value of 6400 reads as 25.0 °C. Every read performs a fresh bus transfer, so
            // two reads of this property can differ.
            get { return (double)__GetValueInt(2, "value__temperature") / 256.0; }
        }

        /// <summary>
        /// Upper temperature threshold. If the temperature exceeds this limit the THF flag will be set (in Config register) (°C)
        /// </summary>
        public double  TH
        {
            // Uses the same 1/256 °C scaling as Temperature, so a value written through the setter
            // may read back slightly lower in magnitude because of the truncation on write.
            get { return (double)__GetValueInt(3, "value__t_h") / 256.0; }
            // The setter scales degrees into the 1/256 °C register format and truncates toward
            // zero through the int cast, so 25.3 °C becomes 6476 (25.296875 °C) rather than being
            // rounded.
            set { __SetValueInt(3, "value__t_h", (int)(value * 256.0)); }
        }

        /// <summary>
        /// Lower temperature treasnhold. If the temperature exceeds this limit fthe TLF flag will be set (in Config register) (°C)
        /// </summary>
        public double  TL
        {
            get { return (double)__GetValueInt(4, "value__t_l") / 256.0; }
            // Uses the same scaling and truncation as TH; with AutoFlush off, the value is only
            // stored in the transmit buffer until Flush is called.
            set { __SetValueInt(4, "value__t_l", (int)(value * 256.0)); }
        }

        /// <summary>
        /// Done measurement flag
        /// </summary>
        public ConfigDoneType   ConfigDONE
        {
            // Index 5 is the single message built for "value__config_done"; every Config* property
            // shares it, selecting its own field by id, so they all depend on that one value group
            // carrying every config field.
            get { return(ConfigDoneType)(__GetValueUInt(5, "value__config_done")); }
        }

        /// <summary>
        /// Thermostat High Flag
        /// </summary>
        public ConfigThfType    ConfigTHF
        {
            get { return(ConfigThfType)(__GetValueUInt(5, "value__config_thf")); }
            // Writing one config field sends the whole index-5 transmit buffer, which still holds
            // whatever the other config setters last placed in it, or the defaults from __Init,
            // and not the values last read from the device.
            set { __SetValueUInt(5, "value__config_thf", (byte)value); }
        }

        /// <summary>
        /// Thermostat Low Flag
        /// </summary>
        public ConfigTlfType    ConfigTLF
        {
            get { return(ConfigTlfType)(__GetValueUInt(5, "value__config_tlf")); }
            set { __SetValueUInt(5, "value__config_tlf", (byte)value); }
        }

        /// <summary>
        /// Non-volatile memory busy flag
        /// </summary>
        public ConfigNvbType    ConfigNVB
        {
            get { return(ConfigNvbType)(__GetValueUInt(5, "value__config_nvb")); }
        }

        /// <summary>
        /// Resolution bits of the temperature sensor
        /// </summary>
        public ConfigResType    ConfigResolution
        {
            get { return(ConfigResType)(__GetValueUInt(5, "value__config_resolution")); }
            set { __SetValueUInt(5, "value__config_resolution", (byte)value); }
        }

        /// <summary>
        /// Polarity of the thermostat output
        /// </summary>
        public ConfigPolType    ConfigPOL
        {
            get { return(ConfigPolType)(__GetValueUInt(5, "value__config_pol")); }
            set { __SetValueUInt(5, "value__config_pol", (byte)value); }
        }

        /// <summary>
        /// Conversion mode selection
        /// </summary>
        public Config1shotType  Config1SHOT
        {
            get { return(Config1shotType)(__GetValueUInt(5, "value__config_1shot")); }
            set { __SetValueUInt(5, "value__config_1shot", (byte)value); }
        }
        #endregion

        #region Types

        public enum ConfigDoneType : byte
        {
            TempConversionInProgress = 0,
            TempConversionComplete   = 1,
        }

        public enum ConfigThfType : byte
        {
            THNotExceeded            = 0,
            THExceeded               = 1,
        }

        public enum ConfigTlfType : byte
        {
            TLNotLower               = 0,
            TLLower                  = 1,
        }

        public enum ConfigNvbType : byte
        {
            NVMemoryNotBusy          = 0,
            NVMemoryBusy             = 1,
        }

        public enum ConfigResType : byte
        {
            Value_9                  = 0,
            Value_10                 = 1,
            Value_11                 = 2,
            Value_12                 = 3,
        }

        public enum ConfigPolType : byte
        {
            TOUTPolarityActiveHigh   = 0,
            TOUTPolarityActiveLow    = 1,
        }

        public enum Config1shotType : byte
        {
            ContinuousConversionMode = 0,
            OneShotMode              = 1,
        }
        #endregion

        #region Privates

        /// <summary>
        /// Init the kernel message holder by using the dorlenex file information
        /// </summary>
        /// <param name="value_groups">Read only dorlenex file information of the actual device type</param>
        /// <param name="idx">Index of the message holders</param>
        /// <param name="id">XML id of the value to handle</param>
        private void                __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            var foundIndex      = value_groups.FindIndexById(id);
    
            if (-1 == foundIndex)
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[foundIndex]);
    
            if ( false == process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[foundIndex]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        /// <summary>
        /// Init the communication buffers
        /// </summary>
        private void                __Init()
        {
            // Loads the value groups for this address; the ids looked up below must all exist in
            // the file set in the constructor.
            var value_group     = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Initialize protected interface lists
            this.m_msgs_tx = new DorlenexMasterMessageTx[7];
            this.m_msgs_rx = new DorlenexMasterMessage[7];
            // The three arrays must keep the same length, because Flush walks m_tx_flush_needed
            // and indexes m_msgs_tx with the same number.
            this.m_tx_flush_needed = new bool[7];
            

            __InitMsgs(value_group, 0, "value__start_convert_t", false);
            __InitMsgs(value_group, 1, "value__stop_convert_t", false);
            __InitMsgs(value_group, 2, "value__temperature", false);
            __InitMsgs(value_group, 3, "value__t_h", false);
            __InitMsgs(value_group, 4, "value__t_l", false);
            __InitMsgs(value_group, 5, "value__config_done", false);
            __InitMsgs(value_group, 6, "value__software_por", false);
            
            // Every slot must be filled before this loop runs; a slot left unset would be null
            // here and throw. The defaults become the data sent by commands and the untouched
            // fields of partial writes.
            foreach (DorlenexMasterMessageTx tx_msg in m_msgs_tx)
                tx_msg.SetDefaultData();
        }

        /// <summary>
        /// Data transfer function to send out on the bus
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        private void                __TransferDataTx(int idx)
        {
            // When AutoFlush is off, nothing is sent here; only the slot is marked, and the buffer
            // contents at Flush time are what get transmitted.
            if (true == this.m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Get unsigned integer data from the bus
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        /// <param name="id">XML id of the value to handle</param>
        /// <returns>Readed unsigned value</returns>
        private uint                __GetValueUInt(int idx, string id)
        {
            // Reads never wait for the queue, so with AutoFlush off a read returns the device
            // value and not a pending write.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Set unsigned integer 
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        /// <param name="id">XML id of the value to handle</param>
        /// <param name="value">Value to set to the bus</param>
        private void                __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Get signed integer data from the bus
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        /// <param name="id">XML id of the value to handle</param>
        /// <returns>Readed value in signed format</returns>
        private int                __GetValueInt(int idx, string id)
        {
            // Same as the unsigned read, but the field is returned sign-extended, which lets
            // negative temperatures come back as negative numbers.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>
        /// Set signed value to the bus
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        /// <param name="id">XML id of the value to handle</param>
        /// <param name="value">Value to set to the bus</param>
        private void                __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Function to send out a predefined message
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        private void                __TriggerValueEmpty(int idx)
        {
            // A queued start (index 0) or stop (index 1) replaces a queued entry of the other command.
            if (idx < 2 && false == this.m_tx_auto_flush)
                m_tx_flush_needed[1 - idx] = false;
            this.__TransferDataTx(idx);
        }
        #endregion

        #region Auto Tx Flush support
        /// <summary>
        /// Manually flush transmition
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++ )
            {
                if (true == m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Manipulate the auto transmition behavior. If the value is set and there are data which is not transmitted it will be send out immediately.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set 
            {
                // The new mode is stored before flushing, so turning AutoFlush on sends everything
                // queued while it was off. Turning it off sends nothing.
                this.m_tx_auto_flush = value;
                if(true == this.m_tx_auto_flush)
                    Flush();
            }
        }
        #endregion
    }
    #endregion

    #region Ds1672

    /// <summary>
    /// Gives access to the DS1672 registers described by "ds1672.dorlenex". It has three message slots;
    /// the trickle, diode and resistor fields all live in slot 2.
    /// </summary>
    public class Ds1672
    {
        private DorlenexMap                             m_dorlenex_map; //!< DORLENEX file information storage for ths class
        private DorlenexMaster                          m_dorlenex_master; //!< Hardware specific DORLENEX Master implementation
        private I2cAddress                         m_i2c_addr; //!< I2c device address of the class
        private DorlenexMasterMessageTx[]               m_msgs_tx; //!< Pre defined transmit messages
        private DorlenexMasterMessage[]                 m_msgs_rx; //!< Pre defined receive messages

        private bool                               m_tx_auto_flush; //!< flag indicate that the transmition need to be done immediately or not
        private bool[]                             m_tx_flush_needed; //!< flag indication of given message need to be transmitted

        #region Constructor

        /// <summary>
        /// Constructor of the Ds1672 Maxim class
        /// </summary>
        /// <param name="board"> Board hardware specific acces class</param>
        /// <param name="i2c_addr"> I2c device address of the class</param>
        /// <param name="dorlenex_directory">File location of the dorlenex file</param>
        public Ds1672(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map                = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file is bound to this address; the constructor throws in __Init if the file
            // lacks an expected id.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1672.dorlenex");
            m_dorlenex_master             = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr               = i2c_addr;
            m_tx_auto_flush          = true;
        
            __Init();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Four byte counter (BCD coded)
        /// </summary>
        public uint             CounterBytes14
        {
            // The whole four-byte counter is carried as one unsigned field of slot 0.
            get { return __GetValueUInt(0, "value__counter_bytes_14"); }
            set { __SetValueUInt(0, "value__counter_bytes_14", value); }
        }

        /// <summary>
        /// Count Oscillator enable (inverted) - (only for DS1672)
        /// </summary>
        public ControlOscenaType  EnableOscillatorEOSC
        {
            get { return (ControlOscenaType)__GetValueUInt(1, "value__enable_oscillator_eosc"); }
            // Per the enum values, 1 stops the oscillator and 0 runs it.
            set { __SetValueUInt(1, "value__enable_oscillator_eosc", (byte)value); }
        }

        /// <summary>
        /// Trickle charge select (TCSx)
        /// </summary>
        public TrickleType  TrickleChargeTCSx
        {
            get { return (TrickleType)__GetValueUInt(2, "value__trickle_charge_tcsx"); }
            // Slot 2 is shared by the trickle, diode and resistor setters, so each write also
            // resends the other two fields as they currently sit in the transmit buffer.
            set { __SetValueUInt(2, "value__trickle_charge_tcsx", (byte)value); }
        }

        /// <summary>
        /// Diode select (DSx)
        /// </summary>
        public DiodeSelectType  DiodeSelectDSx
        {
            get { return (DiodeSelectType)__GetValueUInt(2, "value__diode_select_dsx"); }
            set { __SetValueUInt(2, "value__diode_select_dsx", (byte)value); }
        }

        /// <summary>
        /// Resistor select (ROUTx)
        /// </summary>
        public ResistorType     ResistorSelectROUTx
        {
            get { return (ResistorType)__GetValueUInt(2, "value__resistor_select_routx"); }
            set { __SetValueUInt(2, "value__resistor_select_routx", (byte)value); }
        }
        #endregion

        #region Types
        public enum ControlOscenaType : byte
        {
            OscillatorStop           = 1,
            OscillatorStart          = 0,
        }

        public enum TrickleType : byte
        {
            TrickleChargeDisabled    = 0,
            /// <summary>
            /// The values 11 and 10 here are decimal numbers of the enum, not bit patterns. They
            /// are cast to byte and passed unchanged to the field.
            /// </summary>
            TrickleChargeDisabled__1 = 11,
            TrickleChargeEnabled     = 10,
        }

        public enum DiodeSelectType : byte
        {
            Disabled                 = 0,
            Disabled__1              = 3,
            NoDiodeSelected          = 1,
            OneDiodeSelected         = 2,
        }

        public enum ResistorType : byte
        {
            Disabled                 = 0,
            Value_250OhmResistor     = 1,
            Value_2KOhmResistor      = 2,
            Value_4KOhmResistor      = 3,
        }
        #endregion

        #region Privates

        /// <summary>
        /// Init the kernel message holder by using the dorlenex file information
        /// </summary>
        /// <param name="value_groups">Read only dorlenex file information of the actual device type</param>
        /// <param name="idx">Index of the message holders</param>
        /// <param name="id">XML id of the value to handle</param>
        private void                __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            var foundIndex      = value_groups.FindIndexById(id);
    
            if (-1 == foundIndex)
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[foundIndex]);
    
            if ( false == process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[foundIndex]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        /// <summary>
        /// Init the communication buffers
        /// </summary>
        private void                __Init()
        {
            var value_group     = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Initialize protected interface lists
            this.m_msgs_tx = new DorlenexMasterMessageTx[3];
            this.m_msgs_rx = new DorlenexMasterMessage[3];
            this.m_tx_flush_needed = new bool[3];
            

            __InitMsgs(value_group, 0, "value__counter_bytes_14", false);
            __InitMsgs(value_group, 1, "value__enable_oscillator_eosc", false);
            __InitMsgs(value_group, 2, "value__trickle_charge_tcsx", false);
            
            // Sets the initial buffer content that partial writes to shared slot 2 start from.
            foreach (DorlenexMasterMessageTx tx_msg in m_msgs_tx)
                tx_msg.SetDefaultData();
        }

        /// <summary>
        /// Data transfer function to send out on the bus
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        private void                __TransferDataTx(int idx)
        {
            if (true == this.m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Get unsigned integer data from the bus
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        /// <param name="id">XML id of the value to handle</param>
        /// <returns>Readed unsigned value</returns>
        private uint                __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Set unsigned integer 
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        /// <param name="id">XML id of the value to handle</param>
        /// <param name="value">Value to set to the bus</param>
        private void                __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        #endregion

        #region Auto Tx Flush support
        /// <summary>
        /// Manually flush transmition
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++ )
            {
                if (true == m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Manipulate the auto transmition behavior. If the value is set and there are data which is not transmitted it will be send out immediately.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set 
            {
                // Turning this on sends queued writes immediately.
                this.m_tx_auto_flush = value;
                if(true == this.m_tx_auto_flush)
                    Flush();
            }
        }
        #endregion
    }
    #endregion

    #region Ds1678

    /// <summary>
    /// Gives access to the DS1678 registers described by "ds1678.dorlenex" through 25 message slots.
    /// Several properties share slots 2, 8, 9, 10 and 13, so a write to one field of a shared slot
    /// resends its neighbours from the transmit buffer.
    /// </summary>
    public class Ds1678
    {
        private DorlenexMap                             m_dorlenex_map; //!< DORLENEX file information storage for ths class
        private DorlenexMaster                          m_dorlenex_master; //!< Hardware specific DORLENEX Master implementation
        private I2cAddress                         m_i2c_addr; //!< I2c device address of the class
        private DorlenexMasterMessageTx[]               m_msgs_tx; //!< Pre defined transmit messages
        private DorlenexMasterMessage[]                 m_msgs_rx; //!< Pre defined receive messages

        private bool                               m_tx_auto_flush; //!< flag indicate that the transmition need to be done immediately or not
        private bool[]                             m_tx_flush_needed; //!< flag indication of given message need to be transmitted

        #region Constructor

        /// <summary>
        /// Constructor of the Ds1678 Maxim class
        /// </summary>
        /// <param name="board"> Board hardware specific acces class</param>
        /// <param name="i2c_addr"> I2c device address of the class</param>
        /// <param name="dorlenex_directory">File location of the dorlenex file</param>
        public Ds1678(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map                = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file is bound to this address; every one of the 25 ids built in __Init must
            // exist in it.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1678.dorlenex");
            m_dorlenex_master             = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr               = i2c_addr;
            m_tx_auto_flush          = true;
        
            __Init();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Current timer seconds
        /// Range: 0-59 (BCD)
        /// </summary>
        public byte             Seconds
        {
            // The raw BCD byte is returned as is; 0x59 means 59 seconds and is not converted to
            // decimal.
            get { return (byte)__GetValueUInt(0, "value__seconds"); }
            set { __SetValueUInt(0, "value__seconds", value); }
        }

        /// <summary>
        /// Current timer minutes
        /// Range: 0-59 (BCD)
        /// </summary>
        public byte             Minutes
        {
            get { return (byte)__GetValueUInt(1, "value__minutes"); }
            set { __SetValueUInt(1, "value__minutes", value); }
        }

        /// <summary>
        /// Current timer hours
        /// </summary>
        public byte             Hours
        {
            get { return (byte)__GetValueUInt(2, "value__hours"); }
            // Hours and the 12/24 flag share slot 2, so setting one resends the other's buffered
            // value.
            set { __SetValueUInt(2, "value__hours", value); }
        }

        /// <summary>
        /// Hours format for current timer
        /// When high the hour field is in 12 hour time enabeled
        /// </summary>
        public H1224Type    Switch12To24Hours1224
        {
            get { return (H1224Type)__GetValueUInt(2, "value__switch_12_to_24_hours_1224"); }
            set { __SetValueUInt(2, "value__switch_12_to_24_hours_1224", (byte)value); }
        }

        /// <summary>
        /// Current timer day of the week
        /// Range: 1-7 (BCD)
        /// 1 for start with sunday
        /// </summary>
        public byte             DayOfWeek
        {
            get { return (byte)__GetValueUInt(3, "value__day_of_week"); }
            set { __SetValueUInt(3, "value__day_of_week", value); }
        }

        /// <summary>
        /// Current timer date
        /// Range: 1-31 (BCD)
        /// </summary>
        public byte             Date
        {
            get { return (byte)__GetValueUInt(4, "value__date"); }
            set { __SetValueUInt(4, "value__date", value); }
        }

        /// <summary>
        /// Current timer month
        /// Range: 1-12 (BCD)
        /// </summary>
        public byte             Month
        {
            get { return (byte)__GetValueUInt(5, "value__month"); }
            set { __SetValueUInt(5, "value__month", value); }
        }

        /// <summary>
        /// Current timer year
        /// Range: 0-99 (BCD)
        /// </summary>
        public byte             Year
        {
            get { return (byte)__GetValueUInt(6, "value__year"); }
            set { __SetValueUInt(6, "value__year", value); }
        }

        /// <summary>
        /// Current timer century
        /// Range 16-17 (BCD)
        /// </summary>
        public byte             Century
        {
            get { return (byte)__GetValueUInt(7, "value__century"); }
            set { __SetValueUInt(7, "value__century", value); }
        }

        /// <summary>
        /// Alarm timer seconds
        /// Range 0-59 (BCD)
        /// </summary>
        public byte             AlarmSeconds
        {
            // All alarm fields live in slot 8. Each alarm setter therefore rewrites the whole
            // alarm group from the transmit buffer, including fields never set since __Init.
            get { return (byte)__GetValueUInt(8, "value__alarm_seconds"); }
            set { __SetValueUInt(8, "value__alarm_seconds", value); }
        }

        /// <summary>
        /// Alarm timer masks
        /// </summary>
        public AlarmMaskType    AlarmRegisterMaskBitsMSMMMHMD
        {
            get { return (AlarmMaskType)__GetValueUInt(8, "value__alarm_register_mask_bits_msmmmhmd"); }
            // The mask values are combined bit patterns, cast to byte and written as a single
            // field. For example, 15 sets all four mask bits.
            set { __SetValueUInt(8, "value__alarm_register_mask_bits_msmmmhmd", (byte)value); }
        }

        /// <summary>
        /// Alarm timer minutes
        /// Range 0-59 (BCD)
        /// </summary>
        public byte             AlarmMinutes
        {
            get { return (byte)__GetValueUInt(8, "value__alarm_minutes"); }
            set { __SetValueUInt(8, "value__alarm_minutes", value); }
        }

        /// <summary>
        /// Alarm timer hours
        /// </summary>
        public byte             AlarmHours
        {
            get { return (byte)__GetValueUInt(8, "value__alarm_hours"); }
            set { __SetValueUInt(8, "value__alarm_hours", value); }
        }

        /// <summary>
        /// Alarm Hours format
        /// When high the hour field is in 12 hour time enabeled
        /// </summary>
        public H1224Type        AlarmSwitch12To24Hours1224
        {
            get { return (H1224Type)__GetValueUInt(8, "value__alarm_switch_12_to_24_hours_1224"); }
            set { __SetValueUInt(8, "value__alarm_switch_12_to_24_hours_1224", (byte)value); }
        }

        /// <summary>
        /// Alarm timer date
        /// Range 1-31 (BCD)
        /// </summary>
        public byte             AlarmDate
        {
            get { return (byte)__GetValueUInt(8, "value__alarm_date"); }
            set { __SetValueUInt(8, "value__alarm_date", value); }
        }

        /// <summary>
        /// Mission enable
        /// </summary>
        public MissionEnableType    MissionEnableME
        {
            get { return (MissionEnableType)__GetValueUInt(9, "value__mission_enable_me"); }
            // Slot 9 holds all of the control fields, so any of these setters resends the whole
            // control group.
            set { __SetValueUInt(9, "value__mission_enable_me", (byte)value); }
        }

        /// <summary>
        /// Clear memory enable
        /// </summary>
        public ClearEnableType  ClearEnableCLR
        {
            get { return (ClearEnableType)__GetValueUInt(9, "value__clear_enable_clr"); }
            set { __SetValueUInt(9, "value__clear_enable_clr", (byte)value); }
        }

        /// <summary>
        /// Counter increment duration selection
        /// </summary>
        public DurationSelectType   DurationIntervalSelectDISx
        {
            get { return (DurationSelectType)__GetValueUInt(9, "value__duration_interval_select_disx"); }
            set { __SetValueUInt(9, "value__duration_interval_select_disx", (byte)value); }
        }

        /// <summary>
        /// Roll over selection
        /// </summary>
        public RollOverType     RollOverRO
        {
            get { return (RollOverType)__GetValueUInt(9, "value__roll_over_ro"); }
            set { __SetValueUInt(9, "value__roll_over_ro", (byte)value); }
        }

        /// <summary>
        /// Trigger selection
        /// </summary>
        public TriggerSelectType    TriggerSelectTRx
        {
            get { return (TriggerSelectType)__GetValueUInt(9, "value__trigger_select_trx"); }
            set { __SetValueUInt(9, "value__trigger_select_trx", (byte)value); }
        }

        /// <summary>
        /// Clock oscillator enable
        /// </summary>
        public OscEnableType    ClockOscillatorEnableCOE
        {
            get { return (OscEnableType)__GetValueUInt(9, "value__clock_oscillator_enable_coe"); }
            set { __SetValueUInt(9, "value__clock_oscillator_enable_coe", (byte)value); }
        }

        /// <summary>
        /// Memory clear
        /// </summary>
        public MemClearType     MemoryClearMEMCLR
        {
            // Slot 10 holds the status fields; writing any one of them also resends the other
            // buffered status fields.
            get { return (MemClearType)__GetValueUInt(10, "value__memory_clear_mem_clr"); }
            set { __SetValueUInt(10, "value__memory_clear_mem_clr", (byte)value); }
        }

        /// <summary>
        /// Mission in progress
        /// </summary>
        public MissionProgressType  MissionInProgressMIP
        {
            get { return (MissionProgressType)__GetValueUInt(10, "value__mission_in_progress_mip"); }
            set { __SetValueUInt(10, "value__mission_in_progress_mip", (byte)value); }
        }

        /// <summary>
        /// Clear memory
        /// </summary>
        public ClearMemType     ClearMemoryCM
        {
            get { return (ClearMemType)__GetValueUInt(10, "value__clear_memory_cm"); }
            set { __SetValueUInt(10, "value__clear_memory_cm", (byte)value); }
        }

        /// <summary>
        /// Low battery flag
        /// </summary>
        public LowBatType       LowBatteryFlagLOBAT
        {
            get { return (LowBatType)__GetValueUInt(10, "value__low_battery_flag_lobat"); }
            set { __SetValueUInt(10, "value__low_battery_flag_lobat", (byte)value); }
        }

        /// <summary>
        /// Roll over flag
        /// </summary>
        public RolloverFlagType RollOverFlagROF
        {
            get { return (RolloverFlagType)__GetValueUInt(10, "value__roll_over_flag_rof"); }
            set { __SetValueUInt(10, "value__roll_over_flag_rof", (byte)value); }
        }

        /// <summary>
        /// Alarm flag
        /// </summary>
        public AlarmFlagType    AlarmFlagALMF
        {
            // This flag can only be read; it is refreshed from the device on every access.
            get { return (AlarmFlagType)__GetValueUInt(10, "value__alarm_flag_almf"); }
        }

        /// <summary>
        /// Counter seconds
        /// Range 0-59 (BCD)
        /// </summary>
        public byte             CounterSeconds
        {
            get { return (byte)__GetValueUInt(11, "value__counter_seconds"); }
            set { __SetValueUInt(11, "value__counter_seconds", value); }
        }

        /// <summary>
        /// Counter minutes
        /// Range 0-59 (BCD)
        /// </summary>
        public byte             CounterMinutes
        {
            get { return (byte)__GetValueUInt(12, "value__counter_minutes"); }
            set { __SetValueUInt(12, "value__counter_minutes", value); }
        }

        /// <summary>
        /// Counter hours
        /// </summary>
        public byte             CounterHours
        {
            get { return (byte)__GetValueUInt(13, "value__counter_hours"); }
            set { __SetValueUInt(13, "value__counter_hours", value); }
        }

        /// <summary>
        /// Hour format for counter
        /// When high the hour field is in 12 hour time enabled
        /// </summary>
        public H1224Type        CounterSwitch12To24Hours1224
        {
            get { return (H1224Type)__GetValueUInt(13, "value__counter_switch_12_to_24_hours_1224"); }
            set { __SetValueUInt(13, "value__counter_switch_12_to_24_hours_1224", (byte)value); }
        }

        /// <summary>
        /// Counter day of the week
        /// </summary>
        public byte             CounterDayOfWeek
        {
            get { return (byte)__GetValueUInt(14, "value__counter_day_of_week"); }
            set { __SetValueUInt(14, "value__counter_day_of_week", value); }
        }

        /// <summary>
        /// Counter date
        /// Range 1-31 (BCD)
        /// </summary>
        public byte             CounterDate
        {
            get { return (byte)__GetValueUInt(15, "value__counter_date"); }
            set { __SetValueUInt(15, "value__counter_date", value); }
        }

        /// <summary>
        /// Counter month
        /// Range 1-12 (BCD)
        /// </summary>
        public byte             CounterMonth
        {
            get { return (byte)__GetValueUInt(16, "value__counter_month"); }
            set { __SetValueUInt(16, "value__counter_month", value); }
        }

        /// <summary>
        /// Counter year
        /// Range 0-99
        /// </summary>
        public byte             CounterYear
        {
            get { return (byte)__GetValueUInt(17, "value__counter_year"); }
            set { __SetValueUInt(17, "value__counter_year", value); }
        }

        /// <summary>
        /// Counter century
        /// Range 16-17 (BCD)
        /// </summary>
        public byte             CounterCentury
        {
            get { return (byte)__GetValueUInt(18, "value__counter_century"); }
            set { __SetValueUInt(18, "value__counter_century", value); }
        }

        /// <summary>
        /// First event elapsed time register
        /// </summary>
        public ushort           Event0ElapseTime
        {
            // Wider fields are read as uint and truncated by the cast to ushort.
            get { return (ushort)__GetValueUInt(19, "value__event_0_elapse_time"); }
            set { __SetValueUInt(19, "value__event_0_elapse_time", value); }
        }

        /// <summary>
        /// Event counter
        /// POR value is 1
        /// </summary>
        public uint             EventCounter
        {
            get { return __GetValueUInt(20, "value__event_counter"); }
            set { __SetValueUInt(20, "value__event_counter", value); }
        }

        /// <summary>
        /// Elapse time counter
        /// </summary>
        public ushort           ElapseTimeCounterETC
        {
            get { return (ushort)__GetValueUInt(21, "value__elapse_time_counter_etc"); }
            set { __SetValueUInt(21, "value__elapse_time_counter_etc", value); }
        }

        /// <summary>
        /// Data log RAM address counter
        /// </summary>
        public ushort           AddressPointer
        {
            get { return (ushort)__GetValueUInt(22, "value__address_pointer"); }
            set { __SetValueUInt(22, "value__address_pointer", value); }
        }

        /// <summary>
        /// Data log RAM port
        /// Address of the data log port
        /// </summary>
        public ushort           DataLogRAMPortAddress
        {
            get { return (ushort)__GetValueUInt(23, "value__data_log_ram_port_address"); }
            set { __SetValueUInt(23, "value__data_log_ram_port_address", value); }
        }

        /// <summary>
        /// Data log RAM port
        /// Data byte of the data log port
        /// </summary>
        public byte             DataLogRAMPortDataByte
        {
            // Each read performs a new bus transfer, so consecutive reads are separate accesses of
            // the port.
            get { return (byte)__GetValueUInt(24, "value__data_log_ram_port_data_byte"); }
        }
        #endregion

        #region Types
        public enum AlarmFlagType : byte
        {
            AlarmTimeNotMatched             = 0,
            CurrentTimeMatchedAlarmTime     = 1,
        }

        public enum AlarmMaskType : byte
        {
            AlarmOncePerSecond              = 15,
            Reserved                        = 8,
            AlarmWhenSecondsMatch           = 7,
            Reserved__1                     = 4,
            AlarmWhenMinutesMatch           = 3,
            Reserved__2                     = 2,
            AlarmWhenHoursMatch             = 1,
            AlarmWhenDateMatch              = 0,
        }

        public enum ClearEnableType : byte
        {
            MemoryClearDisable              = 0,
            EnableToClearMemory             = 1,
        }

        public enum ClearMemType : byte
        {
            NoClearingMemory                = 0,
            ClearingMemory                  = 1,
        }

        public enum DurationSelectType : byte
        {
            AlarmInterruptOutputEnable      = 0,
            CounterIncrementEverySecond     = 1,
            CounterIncrementEveryMinute     = 2,
            CounterIncrementEveryHour       = 3,
        }

        public enum H1224Type : byte
        {
            Value_24Hours                   = 0,
            Value_12Hours                   = 1,
        }

        public enum LowBatType : byte
        {
            EnergySourceNotExhausted        = 0,
            ExhaustedEnergySource           = 1,
        }

        public enum MemClearType : byte
        {
            EventLogStart                   = 0,
            LogMemoryAndEventCountAreClear  = 1,
        }

        public enum MissionEnableType : byte
        {
            DeviceDisable                   = 0,
            DeviceEnable                    = 1,
        }

        public enum MissionProgressType : byte
        {
            NoMissionInProgress             = 0,
            MissionInProgress               = 1,
        }

        public enum OscEnableType : byte
        {
            ClockOscillatorDisable          = 0,
            ClockOscillatorEnable           = 1,
        }

        public enum RollOverType : byte
        {
            NoEventLogMemoryRollOver        = 0,
            EventLogMemoryRollOver          = 1,
        }

        public enum RolloverFlagType : byte
        {
            ROBitNotSet                     = 0,
            ROBitSet                        = 1,
        }

        public enum TriggerSelectType : byte
        {
            IllegalState                    = 0,
            TriggerOnFallingEdge            = 1,
            TriggerOnRisingEdge             = 2,
            TriggerOnRisingAndFallingEdges  = 3,
        }
        #endregion

        #region Privates

        /// <summary>
        /// Init the kernel message holder by using the dorlenex file information
        /// </summary>
        /// <param name="value_groups">Read only dorlenex file information of the actual device type</param>
        /// <param name="idx">Index of the message holders</param>
        /// <param name="id">XML id of the value to handle</param>
        private void                __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            var foundIndex      = value_groups.FindIndexById(id);
    
            if (-1 == foundIndex)
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[foundIndex]);
    
            if ( false == process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[foundIndex]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        /// <summary>
        /// Init the communication buffers
        /// </summary>
        private void                __Init()
        {
            var value_group     = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Initialize protected interface lists
            this.m_msgs_tx = new DorlenexMasterMessageTx[25];
            // The array size of 25 must equal the number of __InitMsgs calls below, and slot
            // numbers must stay in step with the property bodies.
            this.m_msgs_rx = new DorlenexMasterMessage[25];
            this.m_tx_flush_needed = new bool[25];
            

            __InitMsgs(value_group, 0, "value__seconds", false);
            __InitMsgs(value_group, 1, "value__minutes", false);
            __InitMsgs(value_group, 2, "value__hours", false);
            __InitMsgs(value_group, 3, "value__day_of_week", false);
            __InitMsgs(value_group, 4, "value__date", false);
            __InitMsgs(value_group, 5, "value__month", false);
            __InitMsgs(value_group, 6, "value__year", false);
            __InitMsgs(value_group, 7, "value__century", false);
            __InitMsgs(value_group, 8, "value__alarm_seconds", false);
            __InitMsgs(value_group, 9, "value__mission_enable_me", false);
            __InitMsgs(value_group, 10, "value__memory_clear_mem_clr", false);
            __InitMsgs(value_group, 11, "value__counter_seconds", false);
            __InitMsgs(value_group, 12, "value__counter_minutes", false);
            __InitMsgs(value_group, 13, "value__counter_hours", false);
            __InitMsgs(value_group, 14, "value__counter_day_of_week", false);
            __InitMsgs(value_group, 15, "value__counter_date", false);
            __InitMsgs(value_group, 16, "value__counter_month", false);
            __InitMsgs(value_group, 17, "value__counter_year", false);
            __InitMsgs(value_group, 18, "value__counter_century", false);
            __InitMsgs(value_group, 19, "value__event_0_elapse_time", false);
            __InitMsgs(value_group, 20, "value__event_counter", false);
            __InitMsgs(value_group, 21, "value__elapse_time_counter_etc", false);
            __InitMsgs(value_group, 22, "value__address_pointer", false);
            __InitMsgs(value_group, 23, "value__data_log_ram_port_address", false);
            __InitMsgs(value_group, 24, "value__data_log_ram_port_data_byte", false);
            
            // Fills default data for all 25 slots; this is the content sent for fields not written
            // since construction.
            foreach (DorlenexMasterMessageTx tx_msg in m_msgs_tx)
                tx_msg.SetDefaultData();
        }

        /// <summary>
        /// Data transfer function to send out on the bus
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        private void                __TransferDataTx(int idx)
        {
            if (true == this.m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Get unsigned integer data from the bus
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        /// <param name="id">XML id of the value to handle</param>
        /// <returns>Readed unsigned value</returns>
        private uint                __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Set unsigned integer 
        /// </summary>
        /// <param name="idx">Index of the message holders</param>
        /// <param name="id">XML id of the value to handle</param>
        /// <param name="value">Value to set to the bus</param>
        private void                __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        #endregion

        #region Auto Tx Flush support
        /// <summary>
        /// Manually flush transmition
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++ )
            {
                if (true == m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Manipulate the auto transmition behavior. If the value is set and there are data which is not transmitted it will be send out immediately.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set 
            {
                // Turning this on sends any writes that were queued while it was off.
                this.m_tx_auto_flush = value;
                if(true == this.m_tx_auto_flush)
                    Flush();
            }
        }
        #endregion
    }
    #endregion

};
