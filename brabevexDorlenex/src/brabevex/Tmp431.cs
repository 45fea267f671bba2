/*
 * Wraps a TMP431 register map, described by a dorlenex file, as typed C# properties that read and
 * write over I2C through a DorlenexMaster. The constructor builds a DorlenexMap that points at the
 * file and creates the master. __Init then creates one Tx message and one read-side message per
 * value group, 27 in all, indexed 0 to 26. Each getter transfers its group's read-side message and
 * decodes one named field. Each setter writes one field into the group's Tx message and either
 * sends it at once or, when AutoFlush is off, marks it pending for Flush. Several properties share
 * one group index and so share one message pair.
 */
using System;
using brabevex.I2cApi.DotNet;
namespace brabevex {
  namespace Dorlenex {
    namespace CalteZa {
      /// <summary>
      /// The class keeps no locks, so every property call works on the shared message arrays and
      /// flush flags directly, and calls from several threads would interleave transfers on the
      /// same message objects.
      /// </summary>
      public class Tmp431
      {
        /// <summary>
        /// Holds the search directories and the file-to-address mapping used by m_dorlenex_master.
        /// </summary>
        private DorlenexMap m_dorlenex_map;

        /// <summary>
        /// Performs every bus transfer, both the reads in the getters and the writes in the setters
        /// and Flush; it resolves this address to the dorlenex file's value groups.
        /// </summary>
        private I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Device address used once in __Init to look up value groups and again for every message
        /// created there; it stays fixed for the object's life.
        /// </summary>
        private I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// One Tx message per value group, indexed 0 to 26 in the order __Init creates them.
        /// Setters modify these, and they are what __TransferDataTx and Flush send; __Init fills
        /// them with default data.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Read-side message per group, with the same indices as m_msgs_tx. It is typed as the base
        /// message type so that a slot can hold either a separate Rx message or the Tx message
        /// itself, as __InitMsgs decides. Getters transfer and decode these, so a read never
        /// changes a Tx buffer.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// Chooses between sending a setter's Tx message at once (true) and only recording it in
        /// m_tx_flush_needed (false).
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Indexed like m_msgs_tx; a true entry means that group's Tx message was changed after its
        /// last transfer.
        /// </summary>
        private bool[] m_tx_flush_needed; /*!< For .Tx message handling. Indicates is a flush is needed. The Flush() method can be used to flush values if AutoFlush has been dissabled. */

        /*!< @brief This class used a DORLENEX message structure to communicate with a TMP431 */
        /*!< @param board [in] The i2c board object to use to communicate */
        /*!< @param i2c_addr [in] The I2c address to use */
        /*!< @param dorlenex_directory [in] The location of the dorlenex file to use */
        public Tmp431(Board board, I2cApi.DotNet.I2cAddress i2c_addr, String dorlenex_directory)
        {
          /*!< The TMP431 class is designed around a DORLENEX message structure */
          m_dorlenex_map = new DorlenexMap();

          /*!< Add a directory to the list of directories to search for the dorlenex file */
          m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);

          /*!< Map an DORLENEX file to an I2C addess */
          m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp431.dorlenex");
          
          // The map is complete before it is passed here, and __Init later asks the master for
          // this address's value groups through it.
          m_dorlenex_master = new I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
          m_i2c_addr = i2c_addr;
          m_tx_auto_flush = true; /*!< By default any .Tx write will auto flush the new values */
          // Must run after m_i2c_addr and m_dorlenex_master are set, because it looks up value groups
          // for this address.
          __Init();
        }

        
        /// <summary>
        /// Byte-wide getters narrow the decoded uint with (byte), which keeps only the low 8 bits
        /// in C#'s default unchecked context; for example, a decoded 0x1A5 reads as 0xA5. Each call
        /// performs a fresh transfer of group 0, so two reads in a row can return different values.
        /// </summary>
        public byte LocalTemperatureHigh
        {
          get
          {
            return (byte)__GetValueUInt(0, "value__local_temperature_high");
          }
        }

        /// <summary>
        /// Shares group 0 with LocalTemperatureHigh, but is decoded as a signed int and narrowed to
        /// Int16, so a negative field value keeps its sign. It has no setter, so this class can
        /// only read the field.
        /// </summary>
        public Int16 LocalTemperatureHighExt
        {
          get
          {
            return (Int16)__GetValueInt(0, "value__local_temperature_high_ext");
          }
        }
        

        /// <summary>
        /// Remote counterpart in group 1; each read is its own bus transfer, separate from the one
        /// made by RemoteTemperatureHighExt.
        /// </summary>
        public byte RemoteTemperatureHigh
        {
          get
          {
            return (byte)__GetValueUInt(1, "value__remote_temperature_high");
          }
        }

        public Int16 RemoteTemperatureHighExt
        {
          get
          {
            return (Int16)__GetValueInt(1, "value__remote_temperature_high_ext");
          }
        }
        

        /// <summary>
        /// Eight status properties read different fields of group 2. Reading all of them costs
        /// eight separate transfers of the same group, and each may see a different device state. A
        /// decoded value other than 0 or 1 becomes an unnamed enum value rather than an error,
        /// because C# enum casts do not check range.
        /// </summary>
        public TypeStatusBusy StatusBusy
        {
          get
          {
            return (TypeStatusBusy)__GetValueUInt(2, "value__status_busy");
          }
        }
        
        public TypeStatusExceeded StatusLocalHigh
        {
          get
          {
            return (TypeStatusExceeded)__GetValueUInt(2, "value__status_local_high");
          }
        }
        
        public TypeStatusExceeded StatusLocalLow
        {
          get
          {
            return (TypeStatusExceeded)__GetValueUInt(2, "value__status_local_low");
          }
        }
        
        public TypeStatusExceeded StatusRemoteHigh
        {
          get
          {
            return (TypeStatusExceeded)__GetValueUInt(2, "value__status_remote_high");
          }
        }
        
        public TypeStatusExceeded StatusRemoteLow
        {
          get
          {
            return (TypeStatusExceeded)__GetValueUInt(2, "value__status_remote_low");
          }
        }
        
        public TypeStatusOpen StatusOpen
        {
          get
          {
            return (TypeStatusOpen)__GetValueUInt(2, "value__status_open");
          }
        }
        
        public TypeStatusExceeded StatusRemoteTHERM
        {
          get
          {
            return (TypeStatusExceeded)__GetValueUInt(2, "value__status_remote_therm");
          }
        }
        
        public TypeStatusExceeded StatusLocalTHERM
        {
          get
          {
            return (TypeStatusExceeded)__GetValueUInt(2, "value__status_local_therm");
          }
        }
        

        /// <summary>
        /// Four configuration properties share group 3. A get reads the read-side copy and a set
        /// writes the Tx copy, which are separate objects, so a set does not pick up the device's
        /// current values for the other three fields. The Tx copy keeps its defaults from __Init or
        /// whatever was last set through this class.
        /// </summary>
        public TypeConfigurationMask ConfigurationMASK
        {
          get
          {
            return (TypeConfigurationMask)__GetValueUInt(3, "value__configuration_mask");
          }
          set
          {
            // The enum is narrowed to byte and then widened to uint for __SetValueUInt. With
            // AutoFlush on, this transfers group 3 immediately.
            __SetValueUInt(3, "value__configuration_mask", (byte)value);
          }
        }
        
        public TypeConfigurationSd ConfigurationSD
        {
          get
          {
            return (TypeConfigurationSd)__GetValueUInt(3, "value__configuration_sd");
          }
          set
          {
            __SetValueUInt(3, "value__configuration_sd", (byte)value);
          }
        }
        
        public TypeConfigurationAlTh ConfigurationALTH
        {
          get
          {
            return (TypeConfigurationAlTh)__GetValueUInt(3, "value__configuration_alth");
          }
          set
          {
            __SetValueUInt(3, "value__configuration_alth", (byte)value);
          }
        }
        
        public TypeConfigurationTempRange ConfigurationTemperatureRange
        {
          get
          {
            return (TypeConfigurationTempRange)__GetValueUInt(3, "value__configuration_temperature_range");
          }
          set
          {
            __SetValueUInt(3, "value__configuration_temperature_range", (byte)value);
          }
        }
        

        /// <summary>
        /// Only property on group 4; the enum's byte value, 0 to 7, is written as the raw field.
        /// </summary>
        public TypeConversionRate ConversionRate
        {
          get
          {
            return (TypeConversionRate)__GetValueUInt(4, "value__conversion_rate");
          }
          set
          {
            __SetValueUInt(4, "value__conversion_rate", (byte)value);
          }
        }
        

        /// <summary>
        /// Limit groups 5 to 8 each pair a writable byte field with a read-only signed _ext field
        /// in the same group.
        /// </summary>
        public byte LocalTemperatureHighLimitHigh
        {
          get
          {
            return (byte)__GetValueUInt(5, "value__local_temperature_high_limit_high");
          }
          set
          {
            // A byte converts implicitly to uint, so no cast is needed here; the type alone limits
            // the value to 0 to 255.
            __SetValueUInt(5, "value__local_temperature_high_limit_high", value);
          }
        }

        /// <summary>
        /// Read-only: the only write path into group 5 is LocalTemperatureHighLimitHigh.
        /// </summary>
        public Int16 LocalTemperatureHighLimitHighExt
        {
          get
          {
            return (Int16)__GetValueInt(5, "value__local_temperature_high_limit_high_ext");
          }
        }

        public byte LocalTemperatureLowLimitHigh
        {
          get
          {
            return (byte)__GetValueUInt(6, "value__local_temperature_low_limit_high");
          }
          set
          {
            __SetValueUInt(6, "value__local_temperature_low_limit_high", value);
          }
        }

        public Int16 LocalTemperatureLowLimitHighExt
        {
          get
          {
            return (Int16)__GetValueInt(6, "value__local_temperature_low_limit_high_ext");
          }
        }

        public byte RemoteTemperatureHighLimitHigh
        {
          get
          {
            return (byte)__GetValueUInt(7, "value__remote_temperature_high_limit_high");
          }
          set
          {
            __SetValueUInt(7, "value__remote_temperature_high_limit_high", value);
          }
        }

        public Int16 RemoteTemperatureHighLimitHighExt
        {
          get
          {
            return (Int16)__GetValueInt(7, "value__remote_temperature_high_limit_high_ext");
          }
        }

        public byte RemoteTemperatureLowLimitHigh
        {
          get
          {
            return (byte)__GetValueUInt(8, "value__remote_temperature_low_limit_high");
          }
          set
          {
            __SetValueUInt(8, "value__remote_temperature_low_limit_high", value);
          }
        }

        public Int16 RemoteTemperatureLowLimitHighExt
        {
          get
          {
            return (Int16)__GetValueInt(8, "value__remote_temperature_low_limit_high_ext");
          }
        }
        

        /// <summary>
        /// Write-only: with no getter, this class never reads group 9 back. With AutoFlush off,
        /// several sets before Flush collapse into one transfer that carries only the last value.
        /// </summary>
        public byte OneShotStart
        {
          set
          {
            __SetValueUInt(9, "value__oneshot_start", value);
          }
        }

        

        /// <summary>
        /// Low-part fields are scaled by 1/16: the decoded uint is divided by 16.0 in double
        /// arithmetic, so a raw 8 reads as 0.5 and a raw 40 reads as 2.5.
        /// </summary>
        public double RemoteTemperatureLow
        {
          get
          {
            return __GetValueUInt(10, "value__remote_temperature_low") / 16.0;
          }
        }

        public double RemoteTemperatureHighLimitLow
        {
          get
          {
            return __GetValueUInt(11, "value__remote_temperature_high_limit_low") / 16.0;
          }
          set
          {
            // Inverse of the getter's scaling. The value is multiplied by 16 and the uint cast
            // truncates toward zero, so 0.5 writes 8, and 0.55 (8.8) also writes 8 and reads back
            // as 0.5. Only multiples of 1/16 survive a write followed by a read unchanged.
            __SetValueUInt(11, "value__remote_temperature_high_limit_low", (uint)(value * 16.0));
          }
        }

        public double RemoteTemperatureLowLimitLow
        {
          get
          {
            return __GetValueUInt(12, "value__remote_temperature_low_limit_low") / 16.0;
          }
          set
          {
            __SetValueUInt(12, "value__remote_temperature_low_limit_low", (uint)(value * 16.0));
          }
        }
        

        /// <summary>
        /// Read-only, like RemoteTemperatureLow, so the 1/16 scaling here only runs in the read
        /// direction.
        /// </summary>
        public double LocalTemperatureLow
        {
          get
          {
            return __GetValueUInt(13, "value__local_temperature_low") / 16.0;
          }
        }

        public double LocalTemperatureHighLimitLow
        {
          get
          {
            return __GetValueUInt(14, "value__local_temperature_high_limit_low") / 16.0;
          }
          set
          {
            __SetValueUInt(14, "value__local_temperature_high_limit_low", (uint)(value * 16.0));
          }
        }

        public double LocalTemperatureLowLimitLow
        {
          get
          {
            return __GetValueUInt(15, "value__local_temperature_low_limit_low") / 16.0;
          }
          set
          {
            __SetValueUInt(15, "value__local_temperature_low_limit_low", (uint)(value * 16.0));
          }
        }
        

        /// <summary>
        /// The only writable signed field. Get decodes through __GetValueInt and casts to the
        /// sbyte-based enum; set widens the enum to int for __SetValueInt.
        /// </summary>
        public TypeNCorrect NFactorCorrection
        {
          get
          {
            return (TypeNCorrect)__GetValueInt(16, "value__nfactor_correction");
          }
          set
          {
            __SetValueInt(16, "value__nfactor_correction", (int)value);
          }
        }
        
        /// <summary>
        /// Group 17 pairs this writable byte limit with the read-only RemoteTHERMLimitExt below;
        /// both reads transfer the same group separately.
        /// </summary>
        public byte RemoteTHERMLimit
        {
          get
          {
            return (byte)__GetValueUInt(17, "value__remote_therm_limit");
          }
          set
          {
            __SetValueUInt(17, "value__remote_therm_limit", value);
          }
        }

        public Int16 RemoteTHERMLimitExt
        {
          get
          {
            return (Int16)__GetValueInt(17, "value__remote_therm_limit_ext");
          }
        }
        

        /// <summary>
        /// Three enable flags share group 18. The Tx/read-side split described for group 3 applies
        /// here too, so setting one flag leaves the Tx copy's values for the other two as they
        /// were.
        /// </summary>
        public TypeEnabledDisabled ConfigurationExternalChannel1
        {
          get
          {
            return (TypeEnabledDisabled)__GetValueUInt(18, "value__configuration_external_channel_1");
          }
          set
          {
            __SetValueUInt(18, "value__configuration_external_channel_1", (byte)value);
          }
        }
        
        public TypeEnabledDisabled ConfigurationLocalChannel
        {
          get
          {
            return (TypeEnabledDisabled)__GetValueUInt(18, "value__configuration_local_channel");
          }
          set
          {
            __SetValueUInt(18, "value__configuration_local_channel", (byte)value);
          }
        }
        
        public TypeEnabledDisabled ConfigurationResistanceCorrection
        {
          get
          {
            return (TypeEnabledDisabled)__GetValueUInt(18, "value__configuration_resistance_correction");
          }
          set
          {
            __SetValueUInt(18, "value__configuration_resistance_correction", (byte)value);
          }
        }
        

        /// <summary>
        /// Both masks in group 19 are plain bytes with no enum, so any value from 0 to 255 is
        /// passed to the field without a check.
        /// </summary>
        public byte ChannelMaskR1MASK
        {
          get
          {
            return (byte)__GetValueUInt(19, "value__channel_mask_rimask");
          }
          set
          {
            __SetValueUInt(19, "value__channel_mask_rimask", value);
          }
        }

        public byte ChannelMaskLMASK
        {
          get
          {
            return (byte)__GetValueUInt(19, "value__channel_mask_lmask");
          }
          set
          {
            __SetValueUInt(19, "value__channel_mask_lmask", value);
          }
        }
        

        /// <summary>
        /// Same shape as group 17: a writable byte limit plus a read-only signed _ext field in
        /// group 20.
        /// </summary>
        public byte LocalTHERMLimit
        {
          get
          {
            return (byte)__GetValueUInt(20, "value__local_therm_limit");
          }
          set
          {
            __SetValueUInt(20, "value__local_therm_limit", value);
          }
        }

        public Int16 LocalTHERMLimitExt
        {
          get
          {
            return (Int16)__GetValueInt(20, "value__local_therm_limit_ext");
          }
        }
        

        /// <summary>
        /// Single byte field in group 21; any value from 0 to 255 is written without a check.
        /// </summary>
        public byte THERMHysteresis
        {
          get
          {
            return (byte)__GetValueUInt(21, "value__therm_hysteresis");
          }
          set
          {
            __SetValueUInt(21, "value__therm_hysteresis", value);
          }
        }
        

        /// <summary>
        /// ConsecutiveAlert and ConsecutiveTHERM share group 22 and the same enum, so each one's
        /// set leaves the other's Tx value unchanged.
        /// </summary>
        public TypeConsecutiveAlert ConsecutiveAlert
        {
          get
          {
            return (TypeConsecutiveAlert)__GetValueUInt(22, "value__consecutive_alert");
          }
          set
          {
            __SetValueUInt(22, "value__consecutive_alert", (byte)value);
          }
        }
        
        public TypeConsecutiveAlert ConsecutiveTHERM
        {
          get
          {
            return (TypeConsecutiveAlert)__GetValueUInt(22, "value__consecutive_therm");
          }
          set
          {
            __SetValueUInt(22, "value__consecutive_therm", (byte)value);
          }
        }
        

        /// <summary>
        /// Group 23: the one enum value selects both automatic and manual beta settings.
        /// </summary>
        public TypeBetaRange BetaRange
        {
          get
          {
            return (TypeBetaRange)__GetValueUInt(23, "value__beta_range");
          }
          set
          {
            __SetValueUInt(23, "value__beta_range", (byte)value);
          }
        }
        

        /// <summary>
        /// Write-only, like OneShotStart. With AutoFlush off, the write waits until Flush runs or
        /// AutoFlush is switched back on.
        /// </summary>
        public byte SoftwareReset
        {
          set
          {
            __SetValueUInt(24, "value__software_reset", value);
          }
        }

        

        /// <summary>
        /// Read-only identification fields in groups 25 and 26. Their Tx messages exist and get
        /// default data, but no property writes to them.
        /// </summary>
        public byte ManufacturerID
        {
          get
          {
            return (byte)__GetValueUInt(25, "value__manufacturer_id");
          }
        }
        

        public byte DeviceID
        {
          get
          {
            return (byte)__GetValueUInt(26, "value__device_id");
          }
        }
        
        
        /// <summary>
        /// Finds the value group matching id and stores a Tx message and a read-side message for it
        /// in slot idx. The id is one of the field ids that slot's properties decode, which is
        /// enough to locate the group. With process_call false the slot gets a separate Rx message;
        /// with true, reads reuse the Tx object. Every call in __Init passes false.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, bool process_call)
        {
          int vg_idx = value_groups.FindIndexById(id);
          // A missing id means the loaded dorlenex file does not describe the value groups this class
          // expects, so construction stops rather than leaving a null slot that would fail on
          // first access.
          if(vg_idx == -1)
          {
            throw new Exception("This class has been created using an other version of the DORLENEX file.");
          }
          else
          {
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            if(process_call == false)
            {
              m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            }
            else
            {
              // Aliasing: the slot holds the Tx object itself, so read transfers and setter writes
              // would share one buffer.
              m_msgs_rx[idx] = m_msgs_tx[idx];
            }
          }
        }
        
        /// <summary>
        /// Runs once, from the constructor. The index in each __InitMsgs call must match the index
        /// its properties pass; for example, slot 3 here is the group that ConfigurationMASK,
        /// ConfigurationSD, ConfigurationALTH and ConfigurationTemperatureRange use. Adding a group
        /// means enlarging all three arrays and adding a call with the next index.
        /// </summary>
        private void __Init()
        {
          // Fetches this address's groups once; all 27 lookups below search this one collection.
          DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
          m_msgs_tx = new DorlenexMasterMessageTx[27];
          m_msgs_rx = new DorlenexMasterMessage[27];
          // Flags start false, so nothing is pending until a setter runs with AutoFlush off.
          m_tx_flush_needed = new bool[27];

          __InitMsgs(value_groups, 0, "value__local_temperature_high", false);
          __InitMsgs(value_groups, 1, "value__remote_temperature_high", false);
          __InitMsgs(value_groups, 2, "value__status_busy", false);
          __InitMsgs(value_groups, 3, "value__configuration_mask", false);
          __InitMsgs(value_groups, 4, "value__conversion_rate", false);
          __InitMsgs(value_groups, 5, "value__local_temperature_high_limit_high", false);
          __InitMsgs(value_groups, 6, "value__local_temperature_low_limit_high", false);
          __InitMsgs(value_groups, 7, "value__remote_temperature_high_limit_high", false);
          __InitMsgs(value_groups, 8, "value__remote_temperature_low_limit_high", false);
          __InitMsgs(value_groups, 9, "value__oneshot_start", false);
          __InitMsgs(value_groups, 10, "value__remote_temperature_low", false);
          __InitMsgs(value_groups, 11, "value__remote_temperature_high_limit_low", false);
          __InitMsgs(value_groups, 12, "value__remote_temperature_low_limit_low", false);
          __InitMsgs(value_groups, 13, "value__local_temperature_low", false);
          __InitMsgs(value_groups, 14, "value__local_temperature_high_limit_low", false);
          __InitMsgs(value_groups, 15, "value__local_temperature_low_limit_low", false);
          __InitMsgs(value_groups, 16, "value__nfactor_correction", false);
          __InitMsgs(value_groups, 17, "value__remote_therm_limit", false);
          __InitMsgs(value_groups, 18, "value__configuration_external_channel_1", false);
          __InitMsgs(value_groups, 19, "value__channel_mask_rimask", false);
          __InitMsgs(value_groups, 20, "value__local_therm_limit", false);
          __InitMsgs(value_groups, 21, "value__therm_hysteresis", false);
          __InitMsgs(value_groups, 22, "value__consecutive_alert", false);
          __InitMsgs(value_groups, 23, "value__beta_range", false);
          __InitMsgs(value_groups, 24, "value__software_reset", false);
          __InitMsgs(value_groups, 25, "value__manufacturer_id", false);
          __InitMsgs(value_groups, 26, "value__device_id", false);
          // Reached only after all 27 __InitMsgs calls have succeeded, so no slot is null here.
          // Only the Tx messages get default data, and no TransferData call is made here.
          foreach(DorlenexMasterMessageTx tx_msg in m_msgs_tx)
          {
            tx_msg.SetDefaultData();
          }
        }

        /// <summary>
        /// Common tail of both setters: sends group idx's Tx message immediately when auto flush is
        /// on, and otherwise only records the index. Recording is idempotent, so repeated sets to
        /// one group lead to a single later transfer carrying the latest values.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
          if(m_tx_auto_flush == true)
          {
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
          }
          else
          {
            m_tx_flush_needed[idx] = true;
          }
        }

        /// <summary>
        /// Transfers the group's whole read-side message before decoding the named field, so the
        /// result reflects the device at the time of this call rather than a cached value.
        /// </summary>
        private uint __GetValueUInt(int idx, String id)
        {
          m_dorlenex_master.TransferData(m_msgs_rx[idx]);
          return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Writes the field into the Tx buffer before deciding whether to transmit. The order
        /// matters because a transfer sends whatever the buffer holds at that moment.
        /// </summary>
        private void __SetValueUInt(int idx, String id, uint value)
        {
          m_msgs_tx[idx].set_DataAsUInt(id, value);
          __TransferDataTx(idx);
        }
        
        
        /// <summary>
        /// Signed twin of __GetValueUInt, used by the _Ext fields and by NFactorCorrection.
        /// </summary>
        private int __GetValueInt(int idx, String id)
        {
          m_dorlenex_master.TransferData(m_msgs_rx[idx]);
          return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>
        /// Signed twin of __SetValueUInt; NFactorCorrection is its only caller.
        /// </summary>
        private void __SetValueInt(int idx, String id, int value)
        {
          m_msgs_tx[idx].set_DataAsInt(id, value);
          __TransferDataTx(idx);
        }

        /*!< @brief Flush any pending values that were set to the device.*/
        public void Flush()
        {
          // Sends pending groups in ascending index order, one transfer each. Each flag is cleared
          // only after its transfer returns, so if a transfer throws, that group and all later
          // ones stay pending for the next Flush.
          for(int i = 0; i < m_tx_flush_needed.Length; i++)
          {
            if(m_tx_flush_needed[i] == true)
            {
              m_dorlenex_master.TransferData(m_msgs_tx[i]);
              m_tx_flush_needed[i] = false;
            }
          }
        }

        /*!< @brief If enabled each time a value is set using a .Tx method it will auto flush to the device. By default enabeld */ 
        public bool AutoFlush
        {
          get
          {
            return m_tx_auto_flush;
          }
          set
          {
            m_tx_auto_flush = value;
            // Switching on sends everything deferred while it was off; switching off sends
            // nothing. Setting true while already true still calls Flush, which does nothing when
            // no flag is set.
            if(m_tx_auto_flush == true)
            {
              Flush();
            }
          }
        }
        /// <summary>
        /// Manual settings use 0 to 7 and automatic settings use 8 to 15, so the automatic names
        /// are exactly the values with bit 3 set.
        /// </summary>
        public enum TypeBetaRange : byte
        {
          AutomaticallySelectedRange0010Beta018 = 8,
          AutomaticallySelectedRange1016Beta026 = 9,
          AutomaticallySelectedRange2024Beta043 = 10,
          AutomaticallySelectedRange3035Beta078 = 11,
          AutomaticallySelectedRange4064Beta18 = 12,
          AutomaticallySelectedRange514Beta90 = 13,
          AutomaticallySelectedRange667Beta400 = 14,
          AutomaticallySelectedRange7Beta270 = 15,
          ManuallySelectedRange0010Beta05 = 0,
          ManuallySelectedRange1013Beta10 = 1,
          ManuallySelectedRange2018Beta20 = 2,
          ManuallySelectedRange303Beta25 = 3,
          ManuallySelectedRange405Beta50 = 4,
          ManuallySelectedRange511Beta100 = 5,
          ManuallySelectedRange624Beta150 = 6,
          ManuallyDisabledBetaCorrection = 7,

        }
        
        /// <summary>
        /// Like the other two-valued enums here, this is backed by byte, so the setter's (byte)
        /// cast loses nothing.
        /// </summary>
        public enum TypeConfigurationAlTh : byte
        {
          ALERTMode = 1,
          THERMMode = 0,

        }
        
        public enum TypeConfigurationMask : byte
        {
          ALERTMasked = 1,
          ALERTEnabled = 0,

        }
        
        public enum TypeConfigurationSd : byte
        {
          ShutDown = 1,
          Run = 0,

        }
        
        public enum TypeConfigurationTempRange : byte
        {
          Value_55150C = 1,
          Value_0127C = 0,

        }
        
        /// <summary>
        /// Names cover raw values 0, 1, 3 and 7, with 2 and 4 named Reserved; 5 and 6 have no name,
        /// so a decoded 5 or 6 becomes an unnamed enum value. The numbers in the Value_n names are
        /// not the raw codes: Value_3 is raw 3, but Value_4 is raw 7.
        /// </summary>
        public enum TypeConsecutiveAlert : byte
        {
          Value_1 = 0,
          Value_2 = 1,
          Reserved = 2,
          Value_3 = 3,
          Reserved__1 = 4,
          Value_4 = 7,

        }
        
        /// <summary>
        /// Raw codes 0 to 7 in ascending order, where each step doubles the number in the name; for
        /// example, code 4 is Value_1 and code 5 is Value_2.
        /// </summary>
        public enum TypeConversionRate : byte
        {
          Value_0_0625 = 0,
          Value_0_125 = 1,
          Value_0_25 = 2,
          Value_0_5 = 3,
          Value_1 = 4,
          Value_2 = 5,
          Value_4 = 6,
          Value_8 = 7,

        }
        
        public enum TypeEnabledDisabled : byte
        {
          Enabled = 1,
          Disabled = 0,

        }
        
        /// <summary>
        /// Backed by sbyte, so all 256 codes from -128 to 127 have a name. Code 0 is
        /// Value_1_008000, and the named number rises with each code, from Value_0_706542 at -128
        /// to Value_1_747977 at 127.
        /// </summary>
        public enum TypeNCorrect : sbyte
        {
          Value_0_706542 = -128,
          Value_0_708197 = -127,
          Value_0_709859 = -126,
          Value_0_711529 = -125,
          Value_0_713208 = -124,
          Value_0_714894 = -123,
          Value_0_716588 = -122,
          Value_0_718290 = -121,
          Value_0_720000 = -120,
          Value_0_721718 = -119,
          Value_0_723445 = -118,
          Value_0_725180 = -117,
          Value_0_726923 = -116,
          Value_0_728675 = -115,
          Value_0_730435 = -114,
          Value_0_732203 = -113,
          Value_0_733981 = -112,
          Value_0_735766 = -111,
          Value_0_737561 = -110,
          Value_0_739364 = -109,
          Value_0_741176 = -108,
          Value_0_742998 = -107,
          Value_0_744828 = -106,
          Value_0_746667 = -105,
          Value_0_748515 = -104,
          Value_0_750372 = -103,
          Value_0_752239 = -102,
          Value_0_754115 = -101,
          Value_0_756000 = -100,
          Value_0_757895 = -99,
          Value_0_759799 = -98,
          Value_0_761713 = -97,
          Value_0_763636 = -96,
          Value_0_765570 = -95,
          Value_0_767513 = -94,
          Value_0_769466 = -93,
          Value_0_771429 = -92,
          Value_0_773402 = -91,
          Value_0_775385 = -90,
          Value_0_777378 = -89,
          Value_0_779381 = -88,
          Value_0_781395 = -87,
          Value_0_783420 = -86,
          Value_0_785455 = -85,
          Value_0_787500 = -84,
          Value_0_789556 = -83,
          Value_0_791623 = -82,
          Value_0_793701 = -81,
          Value_0_795789 = -80,
          Value_0_797889 = -79,
          Value_0_800000 = -78,
          Value_0_802122 = -77,
          Value_0_804255 = -76,
          Value_0_806400 = -75,
          Value_0_808556 = -74,
          Value_0_810724 = -73,
          Value_0_812903 = -72,
          Value_0_815094 = -71,
          Value_0_817297 = -70,
          Value_0_819512 = -69,
          Value_0_821739 = -68,
          Value_0_823978 = -67,
          Value_0_826230 = -66,
          Value_0_828493 = -65,
          Value_0_830769 = -64,
          Value_0_833058 = -63,
          Value_0_835359 = -62,
          Value_0_837673 = -61,
          Value_0_840000 = -60,
          Value_0_842340 = -59,
          Value_0_844693 = -58,
          Value_0_847059 = -57,
          Value_0_849438 = -56,
          Value_0_851831 = -55,
          Value_0_854237 = -54,
          Value_0_856657 = -53,
          Value_0_859091 = -52,
          Value_0_861538 = -51,
          Value_0_864000 = -50,
          Value_0_866476 = -49,
          Value_0_868966 = -48,
          Value_0_871470 = -47,
          Value_0_873988 = -46,
          Value_0_876522 = -45,
          Value_0_879070 = -44,
          Value_0_881633 = -43,
          Value_0_884211 = -42,
          Value_0_886804 = -41,
          Value_0_889412 = -40,
          Value_0_892035 = -39,
          Value_0_894675 = -38,
          Value_0_897329 = -37,
          Value_0_900000 = -36,
          Value_0_902687 = -35,
          Value_0_905389 = -34,
          Value_0_908108 = -33,
          Value_0_910843 = -32,
          Value_0_913595 = -31,
          Value_0_916364 = -30,
          Value_0_919149 = -29,
          Value_0_921951 = -28,
          Value_0_924771 = -27,
          Value_0_927607 = -26,
          Value_0_930462 = -25,
          Value_0_933333 = -24,
          Value_0_936223 = -23,
          Value_0_939130 = -22,
          Value_0_942056 = -21,
          Value_0_945000 = -20,
          Value_0_947962 = -19,
          Value_0_950943 = -18,
          Value_0_953943 = -17,
          Value_0_956962 = -16,
          Value_0_960000 = -15,
          Value_0_963057 = -14,
          Value_0_966134 = -13,
          Value_0_969231 = -12,
          Value_0_972347 = -11,
          Value_0_975484 = -10,
          Value_0_978641 = -9,
          Value_0_981818 = -8,
          Value_0_985016 = -7,
          Value_0_988235 = -6,
          Value_0_991475 = -5,
          Value_0_994737 = -4,
          Value_0_998020 = -3,
          Value_1_001325 = -2,
          Value_1_004651 = -1,
          Value_1_008000 = 0,
          Value_1_011371 = 1,
          Value_1_014765 = 2,
          Value_1_018182 = 3,
          Value_1_021622 = 4,
          Value_1_025085 = 5,
          Value_1_028571 = 6,
          Value_1_032082 = 7,
          Value_1_035616 = 8,
          Value_1_039175 = 9,
          Value_1_042759 = 10,
          Value_1_046367 = 11,
          Value_1_050000 = 12,
          Value_1_053659 = 13,
          Value_1_057343 = 14,
          Value_1_061053 = 15,
          Value_1_064789 = 16,
          Value_1_068551 = 17,
          Value_1_072340 = 18,
          Value_1_076157 = 19,
          Value_1_080000 = 20,
          Value_1_083871 = 21,
          Value_1_087770 = 22,
          Value_1_091697 = 23,
          Value_1_095652 = 24,
          Value_1_099636 = 25,
          Value_1_103650 = 26,
          Value_1_107692 = 27,
          Value_1_111765 = 28,
          Value_1_115867 = 29,
          Value_1_120000 = 30,
          Value_1_124164 = 31,
          Value_1_128358 = 32,
          Value_1_132584 = 33,
          Value_1_136842 = 34,
          Value_1_141132 = 35,
          Value_1_145455 = 36,
          Value_1_149810 = 37,
          Value_1_154198 = 38,
          Value_1_158621 = 39,
          Value_1_163077 = 40,
          Value_1_167568 = 41,
          Value_1_172093 = 42,
          Value_1_176654 = 43,
          Value_1_181250 = 44,
          Value_1_185882 = 45,
          Value_1_190551 = 46,
          Value_1_195257 = 47,
          Value_1_200000 = 48,
          Value_1_204781 = 49,
          Value_1_209600 = 50,
          Value_1_214458 = 51,
          Value_1_219355 = 52,
          Value_1_224291 = 53,
          Value_1_229268 = 54,
          Value_1_234286 = 55,
          Value_1_239344 = 56,
          Value_1_244444 = 57,
          Value_1_249587 = 58,
          Value_1_254772 = 59,
          Value_1_260000 = 60,
          Value_1_265272 = 61,
          Value_1_270588 = 62,
          Value_1_275949 = 63,
          Value_1_281356 = 64,
          Value_1_286809 = 65,
          Value_1_292308 = 66,
          Value_1_297854 = 67,
          Value_1_303448 = 68,
          Value_1_309091 = 69,
          Value_1_314783 = 70,
          Value_1_320524 = 71,
          Value_1_326316 = 72,
          Value_1_332159 = 73,
          Value_1_338053 = 74,
          Value_1_344000 = 75,
          Value_1_350000 = 76,
          Value_1_356054 = 77,
          Value_1_362162 = 78,
          Value_1_368326 = 79,
          Value_1_374545 = 80,
          Value_1_380822 = 81,
          Value_1_387156 = 82,
          Value_1_393548 = 83,
          Value_1_400000 = 84,
          Value_1_406512 = 85,
          Value_1_413084 = 86,
          Value_1_419718 = 87,
          Value_1_426415 = 88,
          Value_1_433175 = 89,
          Value_1_440000 = 90,
          Value_1_446890 = 91,
          Value_1_453846 = 92,
          Value_1_460870 = 93,
          Value_1_467961 = 94,
          Value_1_475122 = 95,
          Value_1_482353 = 96,
          Value_1_489655 = 97,
          Value_1_497030 = 98,
          Value_1_504478 = 99,
          Value_1_512000 = 100,
          Value_1_519598 = 101,
          Value_1_527273 = 102,
          Value_1_535025 = 103,
          Value_1_542857 = 104,
          Value_1_550769 = 105,
          Value_1_558763 = 106,
          Value_1_566839 = 107,
          Value_1_575000 = 108,
          Value_1_583246 = 109,
          Value_1_591579 = 110,
          Value_1_600000 = 111,
          Value_1_608511 = 112,
          Value_1_617112 = 113,
          Value_1_625806 = 114,
          Value_1_634595 = 115,
          Value_1_643478 = 116,
          Value_1_652459 = 117,
          Value_1_661538 = 118,
          Value_1_670718 = 119,
          Value_1_680000 = 120,
          Value_1_689385 = 121,
          Value_1_698876 = 122,
          Value_1_708475 = 123,
          Value_1_718182 = 124,
          Value_1_728000 = 125,
          Value_1_737931 = 126,
          Value_1_747977 = 127,

        }
        
        /// <summary>
        /// Read-only status enums: the class only casts decoded values to these and never writes
        /// them.
        /// </summary>
        public enum TypeStatusBusy : byte
        {
          ConversionRunning = 1,
          ConversionNotRunning = 0,

        }
        
        /// <summary>
        /// Shared by the six limit-status properties of group 2.
        /// </summary>
        public enum TypeStatusExceeded : byte
        {
          Exceeded = 1,
          NotExceeded = 0,

        }
        
        public enum TypeStatusOpen : byte
        {
          RemoteTransistorOpen = 1,
          RemoteTransistorConnected = 0,

        }
        
      }
    }
  }
}
