/*
 * Exposes the register fields of one temperature sensor at a single I2C address as typed
 * properties backed by DORLENEX value groups. The constructor fills a one-file map, builds a
 * master from it, and Init gives each of five value groups a transmit and a receive message,
 * indexed by the constants at the end of the class. Every property read transfers that slot's
 * receive message and decodes one named field. Every write encodes the field into the slot's
 * transmit message and either sends it at once or marks the slot pending until Flush, or until
 * AutoFlush is switched on.
 */
using System;

using brabevex.I2cApi.DotNet;


namespace brabevex.Dorlenex.Maxim
{
	//	DORLENEX Access for MAX6634
	public class Max6634
	{
		/// <summary>
		/// Each instance builds its own map holding just the one DORLENEX file bound to this address, so
		/// two chips at different addresses never share register descriptions.
		/// </summary>
		private DorlenexMap          m_dorlenex_map;
		private DorlenexMaster       m_dorlenex_master;
		private I2cAddress      m_i2c_addr;
		
		/// <summary>
		/// One transmit message per value group, indexed by the __idx constants; setters write into
		/// it, and auto-flush or Flush sends it.
		/// </summary>
		private DorlenexMasterMessageTx[]		m_msgs_tx;
		/// <summary>
		/// Typed as the common base so that a slot can hold either its own receive message or, for
		/// a process call, the transmit message itself.
		/// </summary>
		private DorlenexMasterMessage[]	m_msgs_rx;
		
		// Constructor
		public Max6634(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			// The directory and file name must be registered before DorlenexMaster is built, because
			// the master is given this map at construction.
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6634.dorlenex");
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
		
			// Must be assigned before Init, which passes it to GetValueGroups and to every message
			// constructor.
			m_i2c_addr = i2c_addr;
		
			// With auto-flush on, each property setter reaches the bus immediately.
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
		/// Temperature divides the signed raw field by 16.0, so raw 400 gives 25.0 and raw -8 gives
		/// -0.5. The flags share that slot, but each property read makes its own transfer, so
		/// reading Temperature and then a flag takes two separate reads.
		/// </summary>
		public TFlagType                  HighTemperatureFlagTHIGH      { get { return (TFlagType)                  __GetValueUInt   (__idx_value__temperature, "value__high_temperature_flag_t_high");                   } }
		public TFlagType                  LowTemperatureFlagTLOW        { get { return (TFlagType)                  __GetValueUInt   (__idx_value__temperature,  "value__low_temperature_flag_t_low");                     } }
		
		// value__shutdown
		public ShutdownType               Shutdown                      { get { return (ShutdownType)               __GetValueUInt   (__idx_value__shutdown, "value__shutdown");                                                          } set { __SetValueUInt   (__idx_value__shutdown, "value__shutdown",    (uint)value); } }
		/// <summary>
		/// All six configuration fields share slot 1's single transmit message, so with AutoFlush
		/// off, several setters here queue one transfer of that message.
		/// </summary>
		public CompIntType                ComparatorOrInterrupt         { get { return (CompIntType)                __GetValueUInt   (__idx_value__shutdown, "value__comparator_or_interrupt");                            } set { __SetValueUInt   (__idx_value__shutdown, "value__comparator_or_interrupt",   (uint)value); } }
		public OverTType                  OverTemperaturePolarity       { get { return (OverTType)                  __GetValueUInt   (__idx_value__shutdown, "value__over_temperature_polarity");                        } set { __SetValueUInt   (__idx_value__shutdown, "value__over_temperature_polarity",     (uint)value); } }
		/// <summary>
		/// Getters read through the receive message, so after a queued set a getter still reads the
		/// device, which has not been sent the new value until Flush runs.
		/// </summary>
		public AlertType                  AlertPolarity                 { get { return (AlertType)                  __GetValueUInt   (__idx_value__shutdown, "value__alert_polarity");                                              } set { __SetValueUInt   (__idx_value__shutdown, "value__alert_polarity",                (uint)value); } }
		public FaultQueueType             FaultQueueEnable              { get { return (FaultQueueType)             __GetValueUInt   (__idx_value__shutdown, "value__fault_queue_enable");                                      } set { __SetValueUInt   (__idx_value__shutdown, "value__fault_queue_enable",           (uint)value); } }
		public SmbTimeoutType             SMBTimeoutDisable             { get { return (SmbTimeoutType)             __GetValueUInt   (__idx_value__shutdown, "value__smb_timeout_disable");                                    } set { __SetValueUInt   (__idx_value__shutdown, "value__smb_timeout_disable",        (uint)value); } }
		
		// value__temperature_hysteresis_t_hyst
		public short                      TemperatureHysteresisTHYST    { get { return (short)                      __GetValueInt    (__idx_value__temperature_hysteresis_t_hyst, "value__temperature_hysteresis_t_hyst");                 } set { __SetValueInt    (__idx_value__temperature_hysteresis_t_hyst, "value__temperature_hysteresis_t_hyst",  value);  } }
		
		// value__low_temperature_t_low
		public short                      LowTemperatureTLOW            { get { return (short)                      __GetValueInt    (__idx_value__low_temperature_t_low, "value__low_temperature_t_low");                                 } set { __SetValueInt    (__idx_value__low_temperature_t_low, "value__low_temperature_t_low",             value);  } }
		
		// value__high_temperature_t_high
		public short                      HighTemperatureTHIGH          { get { return (short)                      __GetValueInt    (__idx_value__high_temperature_t_high, "value__high_temperature_t_high");                             } set { __SetValueInt    (__idx_value__high_temperature_t_high, "value__high_temperature_t_high",         value);  } }
		
		
		// Private Methods
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int found_idx = value_groups.FindIndexById(id);
			if (found_idx < 0) {
				// The IDs used here must match the value groups in max6634.dorlenex exactly; a missing
				// group stops construction rather than leaving a null slot that would fail on
				// first access.
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[found_idx]);
			
			// Every call in Init passes false, so each slot gets separate transmit and receive
			// messages built from the same value group.
			if (!process_call)
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[found_idx]);
			else
				m_msgs_rx[idx] = m_msgs_tx[idx];
			
		}
		
		private void Init()
		{
			DorlenexMaster.ValueGroups value_groups;
			
			value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			
			// All three arrays are sized 5 to match the index constants 0 to 4. A new register
			// needs a constant, a larger size here and another __InitMsgs call.
			m_msgs_tx     = new DorlenexMasterMessageTx [5];
			m_msgs_rx     = new DorlenexMasterMessage[5];
			m_tx_flush_needed = new bool [5];
			
			__InitMsgs(value_groups, __idx_value__temperature,              "value__temperature",                false);
			__InitMsgs(value_groups, __idx_value__shutdown,                 "value__shutdown",                   false);
			__InitMsgs(value_groups, __idx_value__temperature_hysteresis_t_hyst,  "value__temperature_hysteresis_t_hyst",    false);
			__InitMsgs(value_groups, __idx_value__low_temperature_t_low,           "value__low_temperature_t_low",              false);
			__InitMsgs(value_groups, __idx_value__high_temperature_t_high,          "value__high_temperature_t_high",             false);
			
			// The loop touches every slot; the five calls above have filled them all, because a
			// missing id throws first.
			foreach (var msg in m_msgs_tx) msg.SetDefaultData();
			
		}
		
		private void __TransferDataTx(int idx)
		{
			if (m_tx_auto_flush)
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			else
				m_tx_flush_needed[idx] = true;
		}
		
		/// <summary>
		/// There is no caching: each call makes one bus transfer and then decodes the named field
		/// from the refreshed receive message.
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
		/// Signed variant used by Temperature and the limit properties; those properties cast to
		/// short, which keeps only the low 16 bits.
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
		
		
		private bool[] m_tx_flush_needed;
		bool m_tx_auto_flush;
		
		/// <summary>
		/// Sends pending slots in index order and clears each flag only after its transfer returns,
		/// so if TransferData throws, that slot and any later pending ones stay marked. Example:
		/// with AutoFlush off, setting Shutdown and HighTemperatureTHIGH marks slots 1 and 4, and
		/// Flush sends slot 1, then slot 4.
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
				// Switching on sends everything queued while auto-flush was off. Switching off
				// transfers nothing; it only stops immediate sends.
				if (m_tx_auto_flush)
					Flush();
				
			} 
		}
		
		/// <summary>
		/// Slot indices shared by m_msgs_tx, m_msgs_rx and m_tx_flush_needed. Each must be unique
		/// and below the length set in Init.
		/// </summary>
		const int __idx_value__temperature = 0;
		const int __idx_value__shutdown = 1;
		const int __idx_value__temperature_hysteresis_t_hyst = 2;
		const int __idx_value__low_temperature_t_low = 3;
		const int __idx_value__high_temperature_t_high = 4;
	}
}
