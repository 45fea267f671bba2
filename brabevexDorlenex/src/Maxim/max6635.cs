/*
 * Maps the register fields of one temperature sensor at a single I2C address onto typed properties
 * that read and write through DORLENEX messages. Construction fills a map with max6635.dorlenex
 * and builds a master from it. Init then finds six value groups and pairs a transmit and a receive
 * message in each slot. Reads transfer the slot's receive message and decode one field. Writes
 * encode into the transmit message and are either sent at once or queued per slot. Flush drains
 * the queue in slot order, and setting AutoFlush true drains it as well.
 */
using System;

using brabevex.I2cApi.DotNet;


namespace brabevex.Dorlenex.Maxim
{
	//	DORLENEX Access for MAX6635
	public class Max6635
	{
		/// <summary>
		/// Own map per instance, holding only max6635.dorlenex for this address.
		/// </summary>
		private DorlenexMap          m_dorlenex_map;
		/// <summary>
		/// Carries out every transfer made by getters, setters and Flush for this instance.
		/// </summary>
		private DorlenexMaster       m_dorlenex_master;
		private I2cAddress      m_i2c_addr;
		
		/// <summary>
		/// Transmit messages indexed by the __idx constants; setters change their data and
		/// auto-flush or Flush puts them on the bus.
		/// </summary>
		private DorlenexMasterMessageTx[]		m_msgs_tx;
		/// <summary>
		/// Declared with the base message type so that a slot may hold a separate receive message
		/// or share the transmit message when process_call is true.
		/// </summary>
		private DorlenexMasterMessage[]	m_msgs_rx;
		
		// Constructor
		public Max6635(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			// The map must be filled before DorlenexMaster receives it.
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6635.dorlenex");
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
		
			// Init reads this field for GetValueGroups and for every message it creates, so it is
			// set before Init is called.
			m_i2c_addr = i2c_addr;
		
			// Writes go out immediately unless AutoFlush is later set false.
			m_tx_auto_flush = true;
		
			Init();
		}
		
		// Types
		public enum ShutdownType : byte {
			NormalOperation = 0, 
			Shutdown = 1 
		};
		public enum CompIntType : byte {
			ComparatorMode = 0, 
			InterruptMode = 1 
		};
		public enum OverTType : byte {
			ActiveLowPolarity = 0, 
			ActiveHighPolarity = 1 
		};
		public enum AlertType : byte {
			ActiveLowPolarity = 0, 
			ActiveHighPolarity = 1 
		};
		public enum FaultQueueType : byte {
			NumberOfFaults1 = 0, 
			NumberOfFaults4 = 1 
		};
		public enum SmbTimeoutType : byte {
			NormalSMBusOperation = 0, 
			FullI2CCompatibility = 1 
		};
		public enum TFlagType : byte {
			TempWarningFlagNotSet = 0, 
			TempWarningFlagSet = 1 
		};
		
		// Properties
		// value__temperature
		public double                     Temperature                   { get { return __GetValueInt (__idx_value__temperature, "value__temperature")                                       / 16.0; } }
		/// <summary>
		/// All three flags and Temperature decode from slot 0, but every getter makes a fresh
		/// transfer, so two flags read in turn come from two different reads. Temperature itself is
		/// the signed raw field divided by 16.0, for example raw 480 gives 30.0.
		/// </summary>
		public TFlagType                  MaximumTemperatureFlagTMAX    { get { return (TFlagType)                  __GetValueUInt   (__idx_value__temperature, "value__maximum_temperature_flag_t_max");              } }
		public TFlagType                  HighTemperatureFlagTHIGH      { get { return (TFlagType)                  __GetValueUInt   (__idx_value__temperature, "value__high_temperature_flag_t_high");                   } }
		public TFlagType                  LowTemperatureFlagTLOW        { get { return (TFlagType)                  __GetValueUInt   (__idx_value__temperature,  "value__low_temperature_flag_t_low");                     } }
		
		// value__shutdown
		public ShutdownType               Shutdown                      { get { return (ShutdownType)               __GetValueUInt   (__idx_value__shutdown, "value__shutdown");                                                          } set { __SetValueUInt   (__idx_value__shutdown, "value__shutdown",    (uint)value); } }
		/// <summary>
		/// The six configuration properties write into slot 1's one transmit message; with
		/// AutoFlush off, setting several of them marks that slot once and Flush sends it in a
		/// single transfer.
		/// </summary>
		public CompIntType                ComparatorOrInterrupt         { get { return (CompIntType)                __GetValueUInt   (__idx_value__shutdown, "value__comparator_or_interrupt");                            } set { __SetValueUInt   (__idx_value__shutdown, "value__comparator_or_interrupt",   (uint)value); } }
		public OverTType                  OverTemperaturePolarity       { get { return (OverTType)                  __GetValueUInt   (__idx_value__shutdown, "value__over_temperature_polarity");                        } set { __SetValueUInt   (__idx_value__shutdown, "value__over_temperature_polarity",     (uint)value); } }
		/// <summary>
		/// A getter reads the device through the receive message, not the transmit message, so a
		/// value still queued by a setter is not reflected until Flush has sent it.
		/// </summary>
		public AlertType                  AlertPolarity                 { get { return (AlertType)                  __GetValueUInt   (__idx_value__shutdown, "value__alert_polarity");                                              } set { __SetValueUInt   (__idx_value__shutdown, "value__alert_polarity",                (uint)value); } }
		public FaultQueueType             FaultQueueEnable              { get { return (FaultQueueType)             __GetValueUInt   (__idx_value__shutdown, "value__fault_queue_enable");                                      } set { __SetValueUInt   (__idx_value__shutdown, "value__fault_queue_enable",           (uint)value); } }
		public SmbTimeoutType             SMBTimeoutDisable             { get { return (SmbTimeoutType)             __GetValueUInt   (__idx_value__shutdown, "value__smb_timeout_disable");                                    } set { __SetValueUInt   (__idx_value__shutdown, "value__smb_timeout_disable",        (uint)value); } }
		
		// value__temperature_hysteresis_t_hyst
		public short                      TemperatureHysteresisTHYST    { get { return (short)                      __GetValueInt    (__idx_value__temperature_hysteresis_t_hyst, "value__temperature_hysteresis_t_hyst");                 } set { __SetValueInt    (__idx_value__temperature_hysteresis_t_hyst, "value__temperature_hysteresis_t_hyst",  value);  } }
		
		// value__maximum_temperature_t_max
		public short                      MaximumTemperatureTMAX        { get { return (short)                      __GetValueInt    (__idx_value__maximum_temperature_t_max, "value__maximum_temperature_t_max");                         } set { __SetValueInt    (__idx_value__maximum_temperature_t_max, "value__maximum_temperature_t_max",     value);  } }
		
		// value__low_temperature_t_low
		public short                      LowTemperatureTLOW            { get { return (short)                      __GetValueInt    (__idx_value__low_temperature_t_low, "value__low_temperature_t_low");                                 } set { __SetValueInt    (__idx_value__low_temperature_t_low, "value__low_temperature_t_low",             value);  } }
		
		// value__high_temperature_t_high
		public short                      HighTemperatureTHIGH          { get { return (short)                      __GetValueInt    (__idx_value__high_temperature_t_high, "value__high_temperature_t_high");                             } set { __SetValueInt    (__idx_value__high_temperature_t_high, "value__high_temperature_t_high",         value);  } }
		
		
		// Private Methods
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// A negative result means the id is absent from the value groups loaded for this
			// address.
			int found_idx = value_groups.FindIndexById(id);
			if (found_idx < 0) {
				// Every ID listed in Init must exist in max6635.dorlenex; a missing group throws here
				// instead of leaving a null message.
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[found_idx]);
			
			// Init passes false for every slot, so the receive message is always a distinct object
			// built from the same value group as the transmit message.
			if (!process_call)
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[found_idx]);
			else
				m_msgs_rx[idx] = m_msgs_tx[idx];
			
		}
		
		/// <summary>
		/// Runs once, at the end of the constructor, because it needs both the master and the
		/// address.
		/// </summary>
		private void Init()
		{
			DorlenexMaster.ValueGroups value_groups;
			
			value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			
			// Six slots, matching constants 0 to 5. TMAX takes index 3, which places LOW and HIGH
			// at 4 and 5. Any new register needs the size, a constant and an __InitMsgs call
			// changed together.
			m_msgs_tx     = new DorlenexMasterMessageTx [6];
			m_msgs_rx     = new DorlenexMasterMessage[6];
			m_tx_flush_needed = new bool [6];
			
			// The calls may run in any order, since each fills only its own index. A throw partway
			// through aborts the constructor, so no half-filled object is returned.
			__InitMsgs(value_groups, __idx_value__temperature,              "value__temperature",                false);
			__InitMsgs(value_groups, __idx_value__shutdown,                 "value__shutdown",                   false);
			__InitMsgs(value_groups, __idx_value__temperature_hysteresis_t_hyst,  "value__temperature_hysteresis_t_hyst",    false);
			__InitMsgs(value_groups, __idx_value__maximum_temperature_t_max,  "value__maximum_temperature_t_max",    false);
			__InitMsgs(value_groups, __idx_value__low_temperature_t_low,           "value__low_temperature_t_low",              false);
			__InitMsgs(value_groups, __idx_value__high_temperature_t_high,          "value__high_temperature_t_high",             false);
			
			// Every slot is non-null here, because each __InitMsgs call either filled its slot or
			// threw.
			foreach (var msg in m_msgs_tx) msg.SetDefaultData();
			
		}
		
		/// <summary>
		/// Either transfers now or records the slot for Flush. The flag array is indexed like the
		/// messages, so slot 3 marks m_tx_flush_needed[3].
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if (m_tx_auto_flush)
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			else
				m_tx_flush_needed[idx] = true;
		}
		
		/// <summary>
		/// Each call is one bus transfer of the receive message followed by decoding of the named
		/// field.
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
		
		/// <summary>
		/// Used by the signed properties: Temperature, THYST, TMAX, TLOW and THIGH. Their getters
		/// narrow the int to short.
		/// </summary>
		private int __GetValueInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsInt(id);
		}
		
		/// <summary>
		/// The short from a property setter widens to int here without loss.
		/// </summary>
		private void __SetValueInt(int idx, string id, int value)
		{
			m_msgs_tx[idx].set_DataAsInt(id, value);
			__TransferDataTx(idx);
		}
		
		
		/// <summary>
		/// Set only while auto-flush is off, and cleared by Flush after each successful transfer.
		/// </summary>
		private bool[] m_tx_flush_needed;
		bool m_tx_auto_flush;
		
		/// <summary>
		/// Walks all six flags in index order and transfers only marked slots. A flag stays set if
		/// its transfer throws, and slots after it are left unsent. Example: setting TMAX and TLOW
		/// with AutoFlush off marks 3 and 4, and Flush sends them in that order.
		/// </summary>
		public void Flush()
		{
			for (var i = 0; i < m_tx_flush_needed.Length; i++) {
				if (m_tx_flush_needed[i]) {
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					m_tx_flush_needed[i] = false;
				}
			}
		}
		
		public bool   AutoFlush {
			get {
				return m_tx_auto_flush;
			} 
			set {
				m_tx_auto_flush = value;
				// Turning auto-flush on immediately sends anything queued. Turning it off sends
				// nothing.
				if (m_tx_auto_flush)
					Flush();
				
			} 
		}
		
		/// <summary>
		/// Indices shared by the two message arrays and the flag array; they must stay unique and
		/// below six.
		/// </summary>
		const int __idx_value__temperature = 0;
		const int __idx_value__shutdown = 1;
		const int __idx_value__temperature_hysteresis_t_hyst = 2;
		const int __idx_value__maximum_temperature_t_max = 3;
		const int __idx_value__low_temperature_t_low = 4;
		const int __idx_value__high_temperature_t_high = 5;
	}
}
