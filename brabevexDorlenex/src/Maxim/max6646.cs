/*
 * Presents eighteen DORLENEX value groups of one device at an I2C address as byte and enum
 * properties, plus a method that triggers a bare transfer. The constructor fills a one-file map,
 * builds the master and calls Init. Init looks up each group and gives every slot a transmit
 * message and a separate receive message. Getters transfer a slot's receive message and decode one
 * named field; setters encode into the transmit message. That message is sent immediately when
 * AutoFlush is on, and otherwise the slot is marked for Flush. OneShotOSHT uses the same
 * send-or-queue path without writing any field.
 */
using System;

using brabevex.I2cApi.DotNet;
 
namespace brabevex.Dorlenex.Maxim
{
	//	DORLENEX Access for MAX6646
	public class Max6646
	{
		/// <summary>
		/// This instance's map holds only max6646.dorlenex for its address.
		/// </summary>
		private DorlenexMap          m_dorlenex_map;
		/// <summary>
		/// Performs every bus transfer for this instance's getters, setters, Flush and OneShotOSHT.
		/// </summary>
		private DorlenexMaster       m_dorlenex_master;
		private I2cAddress      m_i2c_addr;
		
		/// <summary>
		/// Transmit message per slot; only slots with setters, plus the one-shot slot, ever have
		/// theirs sent.
		/// </summary>
		private DorlenexMasterMessageTx[]		m_msgs_tx;
		/// <summary>
		/// Base type so a slot could share the transmit message when process_call is true; Init
		/// never does this.
		/// </summary>
		private DorlenexMasterMessage[]	m_msgs_rx;
		
		// Constructor
		public Max6646(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			// The map has to be complete before the DorlenexMaster that uses it is created.
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6646.dorlenex");
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
		
			// Needed by Init, both for GetValueGroups and for building each message.
			m_i2c_addr = i2c_addr;
		
			// By default every setter and OneShotOSHT transfer immediately.
			m_tx_auto_flush = true;
		
			Init();
		}
		
		// Types
		public enum RunType : byte {
			StandByModeNotInitiated = 0, 
			StandByModeInitiated = 1 
		};
		public enum MaskType : byte {
			AlertInterruptDisable = 0, 
			AlertInterruptEnable = 1 
		};
		public enum IotType : byte {
			LocalInternalTemperatureExceedsInternalOVERTFalse = 0, 
			LocalInternalTemperatureExceedsInternalOVERTTrue = 1 
		};
		public enum EotType : byte {
			RemoteExternalTemperatureExceedsExternalOVERTFalse = 0, 
			RemoteExternalTemperatureExceedsExternalOVERTTrue = 1 
		};
		public enum FaultType : byte {
			DXNAndDXPPinAreEitherShortedOrOpenFalse = 0, 
			DXNAndDXPPinAreEitherShortedOrOpenTrue = 1 
		};
		public enum RlowType : byte {
			NoRemoteExternalLowTemperatureAlarm = 0, 
			RemoteExternalLowTemperatureAlarm = 1 
		};
		public enum RhighType : byte {
			NoRemoteExternalHighTemperatureAlarm = 0, 
			RemoteExternalHighTemperatureAlarm = 1 
		};
		public enum LlowType : byte {
			NoLocalInternalLowTemperatureAlarm = 0, 
			LocalInternalLowTemperatureAlarm = 1 
		};
		public enum LhighType : byte {
			NoLocalInternalHighTemperatureAlarm = 0, 
			LocalInternalHighTemperatureAlarm = 1 
		};
		public enum BusyType : byte {
			ADNotBusy = 0, 
			ADBusy = 1 
		};
		/// <summary>
		/// Eight members cover raw values 0 to 7; a raw value above 7 still casts, but matches no
		/// member.
		/// </summary>
		public enum ConversionRateType : byte {
			ConversionRate00625 = 0, 
			ConversionRate0125 = 1, 
			ConversionRate025 = 2, 
			ConversionRate05 = 3, 
			ConversionRate1 = 4, 
			ConversionRate2 = 5, 
			ConversionRate4 = 6, 
			ConversionRate4__1 = 7 
		};
		public enum TempExType : byte {
			FractionalTeperature0000 = 0, 
			FractionalTeperature0125 = 1, 
			FractionalTeperature0250 = 2, 
			FractionalTeperature0375 = 3, 
			FractionalTeperature0500 = 4, 
			FractionalTeperature0625 = 5, 
			FractionalTeperature0750 = 6, 
			FractionalTeperature0875 = 7 
		};
		/// <summary>
		/// Four members span raw values 0 to 3.
		/// </summary>
		public enum FaultQueueType : byte {
			FaultQueueLength1 = 0, 
			FaultQueueLength2 = 1, 
			FaultQueueLength1__1 = 2, 
			FaultQueueLength3 = 3 
		};
		
		// Properties
		// value__stand_by_mode_control_run
		public RunType                    StandByModeControlRUN         { get { return (RunType)       __GetValueUInt(__idx_value__stand_by_mode_control_run, "value__stand_by_mode_control_run");                           } set { __SetValueUInt(__idx_value__stand_by_mode_control_run, "value__stand_by_mode_control_run", (uint)value); } }
		/// <summary>
		/// RUN and MASK share slot 0's transmit message, so with AutoFlush off, setting both marks
		/// the slot once and Flush sends both fields in one transfer.
		/// </summary>
		public MaskType                   MaskAlertInterruptMASK        { get { return (MaskType)      __GetValueUInt(__idx_value__stand_by_mode_control_run, "value__mask_alert_interrupt_mask");                           } set { __SetValueUInt(__idx_value__stand_by_mode_control_run, "value__mask_alert_interrupt_mask", (uint)value); } }
		
		// value__internal_overt_exceeding_iot
		public IotType                    InternalOVERTExceedingIOT     { get { return (IotType)       __GetValueUInt(__idx_value__internal_overt_exceeding_iot, "value__internal_overt_exceeding_iot");                     }  }
		/// <summary>
		/// This and the seven properties after it are getter-only and all decode from slot 1. Each
		/// access makes a new transfer, so status bits read one after another may come from
		/// different moments.
		/// </summary>
		public EotType                    ExternalOVERTExceedingIOT     { get { return (EotType)       __GetValueUInt(__idx_value__internal_overt_exceeding_iot, "value__external_overt_exceeding_iot");                     }  }
		public FaultType                  FaultConditionForDXNAndDXPFAULT  { get { return (FaultType)     __GetValueUInt(__idx_value__internal_overt_exceeding_iot, "value__fault_condition_for_dxn_and_dxp_fault");     }  }
		public RlowType                   RemoteLowTemperatureAlarmRLOW { get { return (RlowType)      __GetValueUInt(__idx_value__internal_overt_exceeding_iot, "value__remote_low_temperature_alarm_rlow");           }  }
		public RhighType                  RemoteHighTemperatureAlarmRHIGH  { get { return (RhighType)     __GetValueUInt(__idx_value__internal_overt_exceeding_iot, "value__remote_high_temperature_alarm_rhigh");        }  }
		public LlowType                   LocalLowTemperatureAlarmLLOW  { get { return (LlowType)      __GetValueUInt(__idx_value__internal_overt_exceeding_iot, "value__local_low_temperature_alarm_llow");              }  }
		public LhighType                  LocalHighTemperatureAlarmLHIGH  { get { return (LhighType)     __GetValueUInt(__idx_value__internal_overt_exceeding_iot, "value__local_high_temperature_alarm_lhigh");        }  }
		public BusyType                   BusyFlagBUSY                  { get { return (BusyType)      __GetValueUInt(__idx_value__internal_overt_exceeding_iot, "value__busy_flag_busy");                                          }  }
		
		// value__conversion_rate_control
		public ConversionRateType         ConversionRateControl         { get { return (ConversionRateType)__GetValueUInt(__idx_value__conversion_rate_control, "value__conversion_rate_control");                         } set { __SetValueUInt(__idx_value__conversion_rate_control, "value__conversion_rate_control", (uint)value); } }
		
		// value__local_internal_temperature_rlts
		public byte                        LocalInternalTemperatureRLTS  { get { return (byte)          __GetValueUInt(__idx_value__local_internal_temperature_rlts, "value__local_internal_temperature_rlts");               }  }
		
		// value__remote_external_temperature_rrte
		public byte                        RemoteExternalTemperatureRRTE  { get { return (byte)          __GetValueUInt(__idx_value__remote_external_temperature_rrte, "value__remote_external_temperature_rrte");           }  }
		
		// value__remote_external_extended_temperature_reet
		public TempExType                  RemoteExternalExtendedTemperatureREET { get { return (TempExType)    __GetValueUInt(__idx_value__remote_external_extended_temperature_reet, "value__remote_external_extended_temperature_reet"); }  }
		/// <summary>
		/// Reads slot 6, a different value group from REET in slot 5, although both sit under the
		/// same heading.
		/// </summary>
		public TempExType                  RemoteInternalExtendedTemperatureRIET { get { return (TempExType)    __GetValueUInt(__idx_value__remote_internal_extended_temperature_riet, "value__remote_internal_extended_temperature_riet"); }  }
		
		// value__fault_queue_fqx
		public FaultQueueType             FaultQueueFQx                 { get { return (FaultQueueType)__GetValueUInt(__idx_value__fault_queue_fqx, "value__fault_queue_fqx");                                            } set { __SetValueUInt(__idx_value__fault_queue_fqx, "value__fault_queue_fqx", (uint)value); } }
		
		// value__local_internal_alert_high_limit_rlhnwlho
		public byte                        LocalInternalALERTHighLimitRLHNWLHO { get { return (byte)          __GetValueUInt(__idx_value__local_internal_alert_high_limit_rlhnwlho, "value__local_internal_alert_high_limit_rlhnwlho"); } set { __SetValueUInt(__idx_value__local_internal_alert_high_limit_rlhnwlho, "value__local_internal_alert_high_limit_rlhnwlho", value); } }
		
		// value__local_internal_alert_low_limit_rlliwllm
		public byte                        LocalInternalALERTLowLimitRLLIWLLM { get { return (byte)          __GetValueUInt(__idx_value__local_internal_alert_low_limit_rlliwllm, "value__local_internal_alert_low_limit_rlliwllm"); } set { __SetValueUInt(__idx_value__local_internal_alert_low_limit_rlliwllm, "value__local_internal_alert_low_limit_rlliwllm", value); } }
		
		// value__remote_external_alert_high_limit_rrhiwrha
		public byte                        RemoteExternalALERTHighLimitRRHIWRHA  { get { return (byte)          __GetValueUInt(__idx_value__remote_external_alert_high_limit_rrhiwrha, "value__remote_external_alert_high_limit_rrhiwrha"); } set { __SetValueUInt(__idx_value__remote_external_alert_high_limit_rrhiwrha, "value__remote_external_alert_high_limit_rrhiwrha", value); } }
		
		// value__remote_external_alert_low_limit_rrlswrln
		public byte                        RemoteExternalALERTLowLimitRRLSWRLN { get { return (byte)          __GetValueUInt(__idx_value__remote_external_alert_low_limit_rrlswrln, "value__remote_external_alert_low_limit_rrlswrln"); } set { __SetValueUInt(__idx_value__remote_external_alert_low_limit_rrlswrln, "value__remote_external_alert_low_limit_rrlswrln", value); } }
		
		// value__remote_external_overt_limit_rwoe
		public byte                        RemoteExternalOVERTLimitRWOE  { get { return (byte)          __GetValueUInt(__idx_value__remote_external_overt_limit_rwoe, "value__remote_external_overt_limit_rwoe");           } set { __SetValueUInt(__idx_value__remote_external_overt_limit_rwoe, "value__remote_external_overt_limit_rwoe", value); } }
		
		// value__local_internal_overt_limit_rwoi
		public byte                        LocalInternalOVERTLimitRWOI   { get { return (byte)          __GetValueUInt(__idx_value__local_internal_overt_limit_rwoi, "value__local_internal_overt_limit_rwoi");              } set { __SetValueUInt(__idx_value__local_internal_overt_limit_rwoi, "value__local_internal_overt_limit_rwoi", value); } }
		
		// value__overtemperature_hysteresis_hys
		public byte                        OvertemperatureHysteresisHYS  { get { return (byte)          __GetValueUInt(__idx_value__overtemperature_hysteresis_hys, "value__overtemperature_hysteresis_hys");                 } set { __SetValueUInt(__idx_value__overtemperature_hysteresis_hys, "value__overtemperature_hysteresis_hys", value); } }
		
		// value__manufacture_id
		public byte                        ManufactureID                 { get { return (byte)          __GetValueUInt(__idx_value__manufacture_id, "value__manufacture_id");                                                 }  }
		
		// value__revision_id
		public byte                        RevisionID                    { get { return (byte)          __GetValueUInt(__idx_value__revision_id, "value__revision_id");                                                       }  }
		
		// value__one_shot_osht
		// Methods
		public void OneShotOSHT()
		{
			// Sends or queues slot 17's transmit message without setting any field first, so it
			// carries whatever data Init's SetDefaultData left there. With AutoFlush off nothing
			// reaches the bus until Flush.
			__TriggerValueEmpty(__idx_value__one_shot_osht);
		}
		
		
		// Private Methods
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// A negative index means the id was not found among the groups loaded for this
			// address.
			int found_idx = value_groups.FindIndexById(id);
			if (found_idx < 0) {
				// Each of the 18 IDs listed in Init must exist in max6646.dorlenex, including one shot;
				// a mismatch stops construction.
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			
			// Built even for getter-only slots. Nothing marks those slots pending, so their
			// transmit messages are never sent.
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[found_idx]);
			
			// Every Init call passes false, so each slot's receive message is a separate object
			// over the same value group.
			if (!process_call)
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[found_idx]);
			else
				m_msgs_rx[idx] = m_msgs_tx[idx];
			
		}
		
		/// <summary>
		/// Called once, last in the constructor, after the master and address exist. It fills all
		/// eighteen slots or throws.
		/// </summary>
		private void Init()
		{
			DorlenexMaster.ValueGroups value_groups;
			
			value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			
			// Eighteen slots, matching constants 0 to 17. The last is the one-shot trigger. A new
			// group needs the size, a constant and an __InitMsgs call changed together.
			m_msgs_tx     = new DorlenexMasterMessageTx [18];
			m_msgs_rx     = new DorlenexMasterMessage[18];
			m_tx_flush_needed = new bool [18];
			
			// Each call fills only its own index, so the order of these calls is free. A missing
			// id aborts construction at that call.
			__InitMsgs(value_groups, __idx_value__stand_by_mode_control_run,          "value__stand_by_mode_control_run",          false);
			__InitMsgs(value_groups, __idx_value__internal_overt_exceeding_iot,       "value__internal_overt_exceeding_iot",       false);
			__InitMsgs(value_groups, __idx_value__conversion_rate_control,           "value__conversion_rate_control",           false);
			__InitMsgs(value_groups, __idx_value__local_internal_temperature_rlts,      "value__local_internal_temperature_rlts",      false);
			__InitMsgs(value_groups, __idx_value__remote_external_temperature_rrte,     "value__remote_external_temperature_rrte",     false);
			__InitMsgs(value_groups, __idx_value__remote_external_extended_temperature_reet, "value__remote_external_extended_temperature_reet", false);
			__InitMsgs(value_groups, __idx_value__remote_internal_extended_temperature_riet, "value__remote_internal_extended_temperature_riet", false);
			__InitMsgs(value_groups, __idx_value__fault_queue_fqx,                    "value__fault_queue_fqx",                    false);
			__InitMsgs(value_groups, __idx_value__local_internal_alert_high_limit_rlhnwlho,    "value__local_internal_alert_high_limit_rlhnwlho",   false);
			__InitMsgs(value_groups, __idx_value__local_internal_alert_low_limit_rlliwllm,     "value__local_internal_alert_low_limit_rlliwllm",    false);
			__InitMsgs(value_groups, __idx_value__remote_external_alert_high_limit_rrhiwrha,    "value__remote_external_alert_high_limit_rrhiwrha",   false);
			__InitMsgs(value_groups, __idx_value__remote_external_alert_low_limit_rrlswrln,     "value__remote_external_alert_low_limit_rrlswrln",    false);
			__InitMsgs(value_groups, __idx_value__remote_external_overt_limit_rwoe,        "value__remote_external_overt_limit_rwoe",       false);
			__InitMsgs(value_groups, __idx_value__local_internal_overt_limit_rwoi,         "value__local_internal_overt_limit_rwoi",        false);
			__InitMsgs(value_groups, __idx_value__overtemperature_hysteresis_hys,        "value__overtemperature_hysteresis_hys",       false);
			__InitMsgs(value_groups, __idx_value__manufacture_id,                    "value__manufacture_id",                    false);
			__InitMsgs(value_groups, __idx_value__revision_id,                       "value__revision_id",                       false);
			// The one-shot slot is registered like a data group and gets its own transmit and
			// receive messages.
			__InitMsgs(value_groups, __idx_value__one_shot_osht,                     "value__one_shot_osht",                     false);
			
			// Reaches all eighteen slots; none is null, because every __InitMsgs call above either
			// filled its slot or threw.
			foreach (var msg in m_msgs_tx) msg.SetDefaultData();
			
		}
		
		/// <summary>
		/// Shared by setters and OneShotOSHT: transfer now if auto-flush is on, otherwise mark the
		/// slot for Flush.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if (m_tx_auto_flush)
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			else
				m_tx_flush_needed[idx] = true;
		}
		
		/// <summary>
		/// One bus transfer per call, then decoding of the named field. Byte properties narrow the
		/// result, keeping the low 8 bits, so a raw 300 would read as 44.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}
		
		/// <summary>
		/// Byte setters widen their value to uint here, so every value from 0 to 255 passes
		/// unchanged.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}
		
		/// <summary>
		/// Writes no data; it only runs the transfer-or-queue step for the given slot.
		/// </summary>
		private void __TriggerValueEmpty(int idx)
		{
			__TransferDataTx(idx);
		}
		
		
		/// <summary>
		/// Set only while auto-flush is off, and only for slots with setters or the one-shot slot.
		/// Getter-only slots stay false.
		/// </summary>
		private bool[] m_tx_flush_needed;
		bool m_tx_auto_flush;
		
		/// <summary>
		/// Transfers marked slots in index order and clears each flag after its transfer returns.
		/// If a transfer throws, that flag and any later ones remain set. Example: with AutoFlush
		/// off, setting ConversionRateControl and then calling OneShotOSHT marks slots 2 and 17, so
		/// Flush sends the rate first, then the one-shot.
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
				// Enabling auto-flush immediately sends everything queued, including a pending
				// one-shot. Disabling it sends nothing.
				if (m_tx_auto_flush)
					Flush();
				
			} 
		}
		
		/// <summary>
		/// Slot indices into both message arrays and the flag array. They must be unique and below
		/// the eighteen allocated in Init.
		/// </summary>
		const int __idx_value__stand_by_mode_control_run = 0;
		const int __idx_value__internal_overt_exceeding_iot = 1;
		const int __idx_value__conversion_rate_control = 2;
		const int __idx_value__local_internal_temperature_rlts = 3;
		const int __idx_value__remote_external_temperature_rrte = 4;
		const int __idx_value__remote_external_extended_temperature_reet = 5;
		const int __idx_value__remote_internal_extended_temperature_riet = 6;
		const int __idx_value__fault_queue_fqx = 7;
		const int __idx_value__local_internal_alert_high_limit_rlhnwlho = 8;
		const int __idx_value__local_internal_alert_low_limit_rlliwllm = 9;
		const int __idx_value__remote_external_alert_high_limit_rrhiwrha = 10;
		const int __idx_value__remote_external_alert_low_limit_rrlswrln = 11;
		const int __idx_value__remote_external_overt_limit_rwoe = 12;
		const int __idx_value__local_internal_overt_limit_rwoi = 13;
		const int __idx_value__overtemperature_hysteresis_hys = 14;
		const int __idx_value__manufacture_id = 15;
		const int __idx_value__revision_id = 16;
		const int __idx_value__one_shot_osht = 17;
	}
}
