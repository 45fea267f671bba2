/*
 * Wraps one temperature-sensor device at a given I2C address, whose register layout comes from a
 * "se97b.dorlenex" file loaded through DorlenexMap and DorlenexMaster. Each property maps to one
 * of nine message slots (0 to 8), one per register group. A read transfers that slot's receive
 * message and pulls out one named field. A write sets the field in the slot's transmit message,
 * then either sends it at once or marks it pending until Flush. The constructor runs __Init, which
 * must fill all nine slots before any property is used.
 */
using System;

using brabevex.I2cApi.DotNet;

// - begin namespace - -------------------------------
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
	public class Se97b
	{
		public enum TypeCapabilityBasicCapability : byte
		{
			BasicCapabilityDisable = 0,
			AlarmAndCriticalTripsInterruptCapability = 1
		}
		public enum TypeCapabilityBusTimeoutPeriod : byte
		{
			BusTimeoutPeriodDisabled = 0,
			TToSMBusIsSupportedWithin25MsTo35Ms = 1
		}
		public enum TypeCapabilityEventShutdownAction : byte
		{
			WhenEnteringShutdownEventOutputFreezesInCurrentState = 0,
			WhenEnteringShutdownEventOutputIsDeAsserted = 1
		}
		public enum TypeCapabilityHighVoltageStandoff : byte
		{
			HighVoltageStandoffPinA0Disable = 0,
			HighVoltageStandoffPinA0EnableSupportsVoltageUpTo10V = 1
		}
		public enum TypeCapabilityHigherAccuracy : byte
		{
			HigherAccuracyDisable = 0,
			BGradeAccuracy = 1
		}
		/// <summary>
		/// Only the raw value 2 has a name here; any other raw value still casts without error and
		/// yields an unnamed enum value.
		/// </summary>
		public enum TypeCapabilityTemperatureResolution : byte
		{
			Resolution0125C11Bit = 2
		}
		public enum TypeCapabilityWideRange : byte
		{
			WideRangeDisable = 0,
			ReadTemperatureBelow0CAndSetSignBit = 1
		}
		public enum TypeConfigurationAlarmWindowLock : byte
		{
			UpperAndLowerAlarmTripRegisterNotLockedCanBeAltered = 0,
			UpperAndLowerAlarmTripRegisterCannotBeAltered = 1
		}
		public enum TypeConfigurationClearEvent : byte
		{
			NoEffect = 0,
			ClearActiveEventInInterruptMode = 1
		}
		public enum TypeConfigurationCriticalEventOnly : byte
		{
			EventOutputOnAlarmOrCriticalTemperature = 0,
			EventOnlyIfTemperatureIsAboveValueInCriticalTempRegister = 1
		}
		public enum TypeConfigurationCriticalTripLock : byte
		{
			CriticalAlarmTripRegisterNotLockedCanBeAltered = 0,
			CriticalAlarmTripRegisterCannotBeAltered = 1
		}
		public enum TypeConfigurationEventMode : byte
		{
			ComparatorOutputMode = 0,
			InterruptMode = 1
		}
		public enum TypeConfigurationEventOutputControl : byte
		{
			EventOutputDisable = 0,
			EventOutputEnable = 1
		}
		public enum TypeConfigurationEventPolarity : byte
		{
			ActiveLow = 0,
			ActiveHigh = 1
		}
		public enum TypeConfigurationEventStatus : byte
		{
			EventOutputConditionIsNotBeeingAsserted = 0,
			EventOutputPinIsBeeingAsserted = 1
		}
		public enum TypeConfigurationHysteresisEnable : byte
		{
			HysteresisDisable = 0,
			HysteresisEnableAt15C = 1,
			HysteresisEnableAt3C = 2,
			HysteresisEnableAt6C = 3
		}
		public enum TypeConfigurationShutdownMode : byte
		{
			TemperatureSensorEnable = 0,
			TemperatureSensorDisable = 1
		}
		public enum TypeSmbusAlertResponseAddress : byte
		{
			SMBusAlertResponseAddressEnable = 0,
			SMBusAlertResponseAddressDisable = 1
		}
		public enum TypeSmbusEventSleepState : byte
		{
			EventPinStateIsFrozen = 0,
			EventPinIsDeAssertedStateBasedOnPolarityBit = 1
		}
		public enum TypeSmbusFlagUpdateMode : byte
		{
			UpdateAAWBAWACTFlagsContinuously = 0,
			UpdateAAWBAWACTFlagsWithNewTemperatureConversion = 1
		}
		public enum TypeSmbusInterruptFlopClearingMode : byte
		{
			ClearingInterruptFlowWhileInComparatorModeAllowed = 0,
			ClearingInterruptFlowWhileInComparatorModeDisabled = 1
		}
		public enum TypeSmbusTimeout : byte
		{
			SMBusTimeoutEnabled = 0,
			SMBusTimeoutDisabled = 1
		}
		public enum TypeSmbusTimeoutDuringShutdown : byte
		{
			SMBusTimeoutDuringShutdownDisabled = 0,
			SMBusTimeoutDuringShutdownEnabled = 1
		}
		public enum TypeTemperatureAboveAlarmWindow : byte
		{
			IncreasingTambTtripUDecreasingTambTtripUThys = 0,
			IncreasingTambTtripUDecreasingTambTtripUThys__1 = 1
		}
		public enum TypeTemperatureAboveCriticalTrip : byte
		{
			IncreasingTambTthCritDecreasingTambTthCritThys = 0,
			IncreasingTambTthCritDecreasingTambTthCritThys__1 = 1
		}
		public enum TypeTemperatureBelowAlarmWindow : byte
		{
			IncreasingTambTtripIDecreasingTambTtripIThys = 0,
			IncreasingTambTtripIDecreasingTambTtripIThys__1 = 1
		}
		/// <summary>
		/// The map is filled in the constructor and handed to DorlenexMaster, which uses it to
		/// resolve this address's value groups in __Init.
		/// </summary>
		DorlenexMap m_dorlenex_map;
		DorlenexMaster m_dorlenex_master;
		I2cAddress m_i2c_addr;
		/// <summary>
		/// Transmit messages are changed only by SetDefaultData and by the setters, never by reads.
		/// So fields a caller has not set keep their default data, not the device's current values.
		/// </summary>
		DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Typed as the base DorlenexMasterMessage so a slot can hold either a separate receive
		/// message or the slot's own transmit message when __InitMsgs is called with process_call
		/// set.
		/// </summary>
		DorlenexMasterMessage[] m_msgs_rx;
		bool m_tx_auto_flush;
		/// <summary>
		/// One flag per slot, set by __TransferDataTx only while auto flush is off and cleared by
		/// Flush after that slot is sent.
		/// </summary>
		bool[] m_tx_flush_needed;

		public Se97b(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// The register description must be bound to this address before DorlenexMaster is built
			// from the map.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "se97b.dorlenex");

			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			// Must be assigned before __Init, because __InitMsgs builds every message with this
			// address.
			m_i2c_addr = i2c_addr;
			// Writes are sent immediately unless the AutoFlush property is turned off.
			m_tx_auto_flush = true;
			__Init();
		} 

		/// <summary>
		/// Capability getters are read-only; each access performs a fresh transfer of slot 0 and
		/// returns just one field.
		/// </summary>
		public TypeCapabilityEventShutdownAction CapabilityEVSD
		{
			get
			{
				return (TypeCapabilityEventShutdownAction)__GetValueUInt(0, "value__capability_evsd");
			} 
		} 
		public TypeCapabilityBusTimeoutPeriod CapabilityTMOUT
		{
			get
			{
				return (TypeCapabilityBusTimeoutPeriod)__GetValueUInt(0, "value__capability_tmout");
			} 
		} 
		public TypeCapabilityHighVoltageStandoff CapabilityVHV
		{
			get
			{
				return (TypeCapabilityHighVoltageStandoff)__GetValueUInt(0, "value__capability_vhv");
			} 
		} 
		public TypeCapabilityTemperatureResolution CapabilityTRES
		{
			get
			{
				return (TypeCapabilityTemperatureResolution)__GetValueUInt(0, "value__capability_tres");
			} 
		} 
		public TypeCapabilityWideRange CapabilityWRNG
		{
			get
			{
				return (TypeCapabilityWideRange)__GetValueUInt(0, "value__capability_wrng");
			} 
		} 
		public TypeCapabilityHigherAccuracy CapabilityHACC
		{
			get
			{
				return (TypeCapabilityHigherAccuracy)__GetValueUInt(0, "value__capability_hacc");
			} 
		} 
		public TypeCapabilityBasicCapability CapabilityBCAP
		{
			get
			{
				return (TypeCapabilityBasicCapability)__GetValueUInt(0, "value__capability_bcap");
			} 
		} 
		public TypeConfigurationHysteresisEnable ConfigurationHEN
		{
			get
			{
				return (TypeConfigurationHysteresisEnable)__GetValueUInt(1, "value__configuration_hen");
			} 
			set
			{
				__SetValueUInt(1, "value__configuration_hen", (uint)value);
			} 
		} 
		public TypeConfigurationShutdownMode ConfigurationSHMD
		{
			get
			{
				return (TypeConfigurationShutdownMode)__GetValueUInt(1, "value__configuration_shmd");
			} 
			set
			{
				__SetValueUInt(1, "value__configuration_shmd", (uint)value);
			} 
		} 
		public TypeConfigurationCriticalTripLock ConfigurationCTLB
		{
			get
			{
				return (TypeConfigurationCriticalTripLock)__GetValueUInt(1, "value__configuration_ctlb");
			} 
			set
			{
				__SetValueUInt(1, "value__configuration_ctlb", (uint)value);
			} 
		} 
		public TypeConfigurationAlarmWindowLock ConfigurationAWLB
		{
			get
			{
				return (TypeConfigurationAlarmWindowLock)__GetValueUInt(1, "value__configuration_awlb");
			} 
			set
			{
				__SetValueUInt(1, "value__configuration_awlb", (uint)value);
			} 
		} 
		/// <summary>
		/// Write-only: there is no getter, and the value goes through the same
		/// deferred-or-immediate path as the other setters.
		/// </summary>
		public TypeConfigurationClearEvent ConfigurationCEVNT
		{
			set
			{
				__SetValueUInt(1, "value__configuration_cevnt", (uint)value);
			} 
		} 
		public TypeConfigurationEventStatus ConfigurationESTAT
		{
			get
			{
				return (TypeConfigurationEventStatus)__GetValueUInt(1, "value__configuration_estat");
			} 
		} 
		public TypeConfigurationEventOutputControl ConfigurationEOCTL
		{
			get
			{
				return (TypeConfigurationEventOutputControl)__GetValueUInt(1, "value__configuration_eoctl");
			} 
			set
			{
				__SetValueUInt(1, "value__configuration_eoctl", (uint)value);
			} 
		} 
		public TypeConfigurationCriticalEventOnly ConfigurationCVO
		{
			get
			{
				return (TypeConfigurationCriticalEventOnly)__GetValueUInt(1, "value__configuration_cvo");
			} 
			set
			{
				__SetValueUInt(1, "value__configuration_cvo", (uint)value);
			} 
		} 
		public TypeConfigurationEventPolarity ConfigurationEP
		{
			get
			{
				return (TypeConfigurationEventPolarity)__GetValueUInt(1, "value__configuration_ep");
			} 
			set
			{
				__SetValueUInt(1, "value__configuration_ep", (uint)value);
			} 
		} 
		public TypeConfigurationEventMode ConfigurationEMD
		{
			get
			{
				return (TypeConfigurationEventMode)__GetValueUInt(1, "value__configuration_emd");
			} 
			set
			{
				__SetValueUInt(1, "value__configuration_emd", (uint)value);
			} 
		} 
		public TypeSmbusTimeoutDuringShutdown SMBusEnableSDTO
		{
			get
			{
				return (TypeSmbusTimeoutDuringShutdown)__GetValueUInt(1, "value__sm_bus_enable_sdto");
			} 
			set
			{
				__SetValueUInt(1, "value__sm_bus_enable_sdto", (uint)value);
			} 
		} 
		/// <summary>
		/// The raw field counts quarter degrees, so a raw value of 340 reads as 85.0 and 341 as
		/// 85.25.
		/// </summary>
		public double UpperBoundaryAlarmTripUBT
		{
			get
			{
				return (double)__GetValueInt(2, "value__upper_boundary_alarm_trip_ubt") / 4.0f;
			} 
			set
			{
				// The cast truncates toward zero. For example, 85.3 becomes 341.2 and is stored as
				// 341, reading back as 85.25; -10.1 becomes -40.4, is stored as -40, and reads
				// back as -10.0.
				__SetValueInt(2, "value__upper_boundary_alarm_trip_ubt", (int)(value * 4.0f));
			} 
		} 
		public double LowerBoundaryAlarmTripLBT
		{
			get
			{
				return (double)__GetValueInt(3, "value__lower_boundary_alarm_trip_lbt") / 4.0f;
			} 
			set
			{
				__SetValueInt(3, "value__lower_boundary_alarm_trip_lbt", (int)(value * 4.0f));
			} 
		} 
		public double CriticalAlarmTripCT
		{
			get
			{
				return (double)__GetValueInt(4, "value__critical_alarm_trip_ct") / 4.0f;
			} 
			set
			{
				__SetValueInt(4, "value__critical_alarm_trip_ct", (int)(value * 4.0f));
			} 
		} 
		/// <summary>
		/// DeviceID and DeviceRevision share slot 5. Reading both performs two separate transfers,
		/// and the cast to byte keeps only the low eight bits of the field.
		/// </summary>
		public byte DeviceID
		{
			get
			{
				return (byte)__GetValueUInt(5, "value__device_id");
			} 
		} 
		public byte DeviceRevision
		{
			get
			{
				return (byte)__GetValueUInt(5, "value__device_revision");
			} 
		} 
		public ushort ManufacturerID
		{
			get
			{
				return (ushort)__GetValueUInt(6, "value__manufacturer_id");
			} 
		} 
		/// <summary>
		/// The three flags and TemperatureTEMP share slot 7, but each getter does its own transfer.
		/// Reading several of them is therefore not one consistent snapshot.
		/// </summary>
		public TypeTemperatureAboveCriticalTrip TemperatureACT
		{
			get
			{
				return (TypeTemperatureAboveCriticalTrip)__GetValueUInt(7, "value__temperature_act");
			} 
		} 
		public TypeTemperatureAboveAlarmWindow TemperatureAAW
		{
			get
			{
				return (TypeTemperatureAboveAlarmWindow)__GetValueUInt(7, "value__temperature_aaw");
			} 
		} 
		public TypeTemperatureBelowAlarmWindow TemperatureBAW
		{
			get
			{
				return (TypeTemperatureBelowAlarmWindow)__GetValueUInt(7, "value__temperature_baw");
			} 
		} 
		/// <summary>
		/// Divides by 8 for eighth-degree steps, so raw 200 gives 25.0 and raw -16 gives -2.0.
		/// </summary>
		public double TemperatureTEMP
		{
			get
			{
				return (double)__GetValueInt(7, "value__temperature_temp") / 8.0f;
			} 
		} 
		public TypeSmbusTimeout SMBusDisableTimeout
		{
			get
			{
				return (TypeSmbusTimeout)__GetValueUInt(8, "value__sm_bus_disable_timeout");
			} 
			set
			{
				__SetValueUInt(8, "value__sm_bus_disable_timeout", (uint)value);
			} 
		} 
		public TypeSmbusAlertResponseAddress SMBusDisableARA
		{
			get
			{
				return (TypeSmbusAlertResponseAddress)__GetValueUInt(8, "value__sm_bus_disable_ara");
			} 
			set
			{
				__SetValueUInt(8, "value__sm_bus_disable_ara", (uint)value);
			} 
		} 
		public TypeSmbusEventSleepState SMBusEventSleepState
		{
			get
			{
				return (TypeSmbusEventSleepState)__GetValueUInt(8, "value__sm_bus_event_sleep_state");
			} 
			set
			{
				__SetValueUInt(8, "value__sm_bus_event_sleep_state", (uint)value);
			} 
		} 
		public TypeSmbusInterruptFlopClearingMode SMBusIntrClearMode
		{
			get
			{
				return (TypeSmbusInterruptFlopClearingMode)__GetValueUInt(8, "value__sm_bus_intr_clear_mode");
			} 
			set
			{
				__SetValueUInt(8, "value__sm_bus_intr_clear_mode", (uint)value);
			} 
		} 
		public TypeSmbusFlagUpdateMode SMBusFlagUpdateMode
		{
			get
			{
				return (TypeSmbusFlagUpdateMode)__GetValueUInt(8, "value__sm_bus_flag_update_mode");
			} 
			set
			{
				__SetValueUInt(8, "value__sm_bus_flag_update_mode", (uint)value);
			} 
		} 

		/// <summary>
		/// Looks up the value group that contains the given field id and builds the slot's transmit
		/// message from it. The receive side is either a new receive message or the same object as
		/// the transmit message.
		/// </summary>
		void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int id_index = value_groups.FindIndexById(id);
			if (id_index == -1)
			{
				// Any id missing from the loaded value groups aborts construction with a plain
				// Exception.
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[id_index]);
			if (!process_call)
			{
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[id_index]);
			}
			else
			{
				// With one shared object, a read would overwrite the transmit buffer's data. Every
				// call in __Init passes false, so the slots here keep separate objects.
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		} 

		/// <summary>
		/// The id passed for each slot is only a key to find its group; the other fields of that
		/// group are reached later through the same message.
		/// </summary>
		void __Init()
		{ 
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

			// The arrays must exist before __InitMsgs writes into them; their length of nine sets
			// the slot count that Flush iterates over.
			m_msgs_tx = new DorlenexMasterMessageTx[9];
			m_msgs_rx = new DorlenexMasterMessage[9];
			m_tx_flush_needed = new bool[9];

			__InitMsgs(value_groups, 0, "value__capability_evsd", false);
			__InitMsgs(value_groups, 1, "value__configuration_hen", false);
			__InitMsgs(value_groups, 2, "value__upper_boundary_alarm_trip_ubt", false);
			__InitMsgs(value_groups, 3, "value__lower_boundary_alarm_trip_lbt", false);
			__InitMsgs(value_groups, 4, "value__critical_alarm_trip_ct", false);
			__InitMsgs(value_groups, 5, "value__device_id", false);
			__InitMsgs(value_groups, 6, "value__manufacturer_id", false);
			__InitMsgs(value_groups, 7, "value__temperature_act", false);
			__InitMsgs(value_groups, 8, "value__sm_bus_disable_timeout", false);
			// Only transmit messages get default data, so an unset field in a group goes out with
			// its default when a sibling field is written. Every index from 0 to 8 is filled above
			// before this loop runs.
			foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
			{
				msg.SetDefaultData();
			}
		} 

		/// <summary>
		/// Sends the whole slot message now when auto flush is on; otherwise it only records that
		/// the slot is pending. Repeated writes to one slot collapse into a single later transfer.
		/// </summary>
		void __TransferDataTx(int idx)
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

		/// <summary>
		/// Every call hits the bus; no value is cached between reads.
		/// </summary>
		uint __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		} 
		
		/// <summary>
		/// Changes only the named field in the slot's transmit buffer, then sends it or defers it
		/// through __TransferDataTx.
		/// </summary>
		void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		} 

		int __GetValueInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsInt(id);
		} 
		
		void __SetValueInt(int idx, string id, int value)
		{
			m_msgs_tx[idx].set_DataAsInt(id, value);
			__TransferDataTx(idx);
		} 

		/// <summary>
		/// Sends pending slots in index order 0 to 8, not in the order the setters were called, and
		/// each slot only once. If a transfer throws, that slot's flag and any later flags stay
		/// set, so a later Flush retries them.
		/// </summary>
		public void Flush()
		{
			for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
			{
				if (m_tx_flush_needed[idx])
				{
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					// Cleared only after the transfer returns, so a failed send is not lost.
					m_tx_flush_needed[idx] = false;
				}
			}
		} 

		public bool AutoFlush
		{
			get
			{
				return m_tx_auto_flush;
			} 
			// Turning auto flush back on first sends everything queued while it was off. Turning
			// it off only changes where later writes go.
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
// - end namespace - -------------------------------
}
