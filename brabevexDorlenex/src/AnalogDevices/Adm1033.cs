/*
 * Exposes the fields of one I2C device address as typed C# properties, backed by value groups that
 * the DorlenexMaster reads from a DORLENEX file. The constructor builds the map and master, then
 * __Init binds 48 slots, each a transmit and receive message pair for one value group. Every
 * getter does a bus read through its slot's receive message, then takes out one named field and
 * converts it by a cast or a scale. Every setter writes one field into its slot's transmit message
 * and sends it at once or, with AutoFlush off, marks the slot so that Flush sends it later.
 */
namespace brabevex.Dorlenex.AnalogDevices
{
	/// <summary>
	/// Several properties share one slot index, such as slot 0 with SWCon through MonitorSTBY, or
	/// slot 7 with the five IRQ masks. A setter sends the slot's whole transmit message, so the
	/// other fields in it go out as that buffer holds them. Those are the __Init defaults or the
	/// values last set through this object, never values read from the device, since reads use a
	/// separate receive message.
	/// </summary>
	public class Adm1033
	{
		/// <summary>
		/// The map ties this address to its DORLENEX file. The master reads the value groups from
		/// that map and performs every transfer this class makes.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
		private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
		private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
		/// <summary>
		/// Indexed by slot 0 to 47, one message per value group bound in __Init. All setters write
		/// into these, and all writes to the bus are sent from them.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Parallel to m_msgs_tx. Getters fill these with a bus read before taking out a field. The
		/// base message type lets a slot hold either a separate receive message or the transmit
		/// message itself.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
		/// <summary>
		/// When true, each set is sent at once. When false, a set only raises its slot's flag in
		/// m_tx_flush_needed and waits for Flush.
		/// </summary>
		private bool m_tx_auto_flush;
		/// <summary>
		/// One flag per slot. __TransferDataTx raises it for a deferred write, and Flush clears it
		/// once that slot's transfer returns.
		/// </summary>
		private bool[] m_tx_flush_needed;

		/// <summary>
		/// Loads "adm1033.dorlenex" from dorlenex_directory for this address and builds all 48 messages at
		/// once. A missing value group throws here and not on first use.
		/// </summary>
		public Adm1033(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "adm1033.dorlenex");
			m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			// Auto flush starts on, so a fresh instance sends every property set to the bus
			// immediately.
			m_tx_auto_flush = true;

			// __Init must run last. It asks the master for this address's value groups, so
			// m_dorlenex_master and m_i2c_addr must already be set.
			__Init();
		}

		public enum TypeSwCon : byte
		{
			LookUpTableControlMode = 0,
			SoftwareManualControlMode = 1,
		}
		public enum TypeLockBit : byte
		{
			RegistersUnlocked = 0,
			RegistersLocked = 1,
		}
		public enum TypeDisabledEnabled : byte
		{
			Disabled = 0,
			Enabled = 1,
		}
		public TypeSwCon SWCon
		{
			// The byte cast keeps only the low eight bits of the raw field. A raw value with no
			// enum member still converts, giving an unnamed TypeSwCon value rather than an
			// exception.
			get { return (TypeSwCon)(byte)__GetValueUInt(0, "value__sw_con"); }
			set { __SetValueUInt(0, "value__sw_con", (byte)value); }
		}
		public TypeLockBit LockBit
		{
			get { return (TypeLockBit)(byte)__GetValueUInt(0, "value__lock_bit"); }
			set { __SetValueUInt(0, "value__lock_bit", (byte)value); }
		}
		public TypeDisabledEnabled SDATimeout
		{
			get { return (TypeDisabledEnabled)(byte)__GetValueUInt(0, "value__sda_timeout"); }
			set { __SetValueUInt(0, "value__sda_timeout", (byte)value); }
		}
		public TypeDisabledEnabled SCLTimeout
		{
			get { return (TypeDisabledEnabled)(byte)__GetValueUInt(0, "value__scl_timeout"); }
			set { __SetValueUInt(0, "value__scl_timeout", (byte)value); }
		}
		public TypeDisabledEnabled EnableTHERMTimer
		{
			get { return (TypeDisabledEnabled)(byte)__GetValueUInt(0, "value__enable_therm_timer"); }
			set { __SetValueUInt(0, "value__enable_therm_timer", (byte)value); }
		}
		public TypeDisabledEnabled AveragingOff
		{
			get { return (TypeDisabledEnabled)(byte)__GetValueUInt(0, "value__averaging_off"); }
			set { __SetValueUInt(0, "value__averaging_off", (byte)value); }
		}
		public TypeDisabledEnabled MonitorSTBY
		{
			get { return (TypeDisabledEnabled)(byte)__GetValueUInt(0, "value__monitorstby"); }
			set { __SetValueUInt(0, "value__monitorstby", (byte)value); }
		}
		public enum TypeRoundRobin : byte
		{
			SingleChannelMode = 0,
			RoundRobinMode = 1,
		}
		public enum TypeChannelSelector : byte
		{
			LocalTemperature = 0,
			RemoteTemperature = 1,
		}
		public enum TypeDiscreteLinear : byte
		{
			Discrete = 0,
			Linear = 1,
		}
		public enum TypeReset : byte
		{
			Default = 0,
			TriggerReset = 1,
		}
		public TypeRoundRobin RoundRobin
		{
			get { return (TypeRoundRobin)(byte)__GetValueUInt(1, "value__round_robin"); }
			set { __SetValueUInt(1, "value__round_robin", (byte)value); }
		}
		public TypeChannelSelector ChannelSelector
		{
			get { return (TypeChannelSelector)(byte)__GetValueUInt(1, "value__channel_selector"); }
			set { __SetValueUInt(1, "value__channel_selector", (byte)value); }
		}
		public TypeDiscreteLinear DiscreteLinearRPM
		{
			get { return (TypeDiscreteLinear)(byte)__GetValueUInt(1, "value__discretelinear_rpm"); }
			set { __SetValueUInt(1, "value__discretelinear_rpm", (byte)value); }
		}
		public TypeDisabledEnabled BoostDisable
		{
			get { return (TypeDisabledEnabled)(byte)__GetValueUInt(1, "value__boost_disable"); }
			set { __SetValueUInt(1, "value__boost_disable", (byte)value); }
		}
		/// <summary>
		/// A value set here stays in slot 1's transmit buffer. A later set of RoundRobin,
		/// ChannelSelector, DiscreteLinearRPM or BoostDisable sends it again, unless SWReset has
		/// first been set back to Default.
		/// </summary>
		public TypeReset SWReset
		{
			get { return (TypeReset)(byte)__GetValueUInt(1, "value__sw_reset"); }
			set { __SetValueUInt(1, "value__sw_reset", (byte)value); }
		}
		public byte PolesFan
		{
			get { return (byte)__GetValueUInt(2, "value__poles_fan"); }
			set { __SetValueUInt(2, "value__poles_fan", value); }
		}
		public enum TypeFanFaultRef : byte
		{
			FANFAULT = 0,
			ReferenceInputForTHERM = 1,
		}
		public enum TypeThermTimeWindow : byte
		{
			Value_0_25 = 0,
			Value_0_5 = 1,
			Value_1 = 2,
			Value_2 = 3,
			Value_4 = 4,
			Value_8 = 5,
		}
		public TypeFanFaultRef FANFAULTREF
		{
			get { return (TypeFanFaultRef)(byte)__GetValueUInt(3, "value__fan_fault_ref"); }
			set { __SetValueUInt(3, "value__fan_fault_ref", (byte)value); }
		}
		public TypeThermTimeWindow THERMTimeWindow
		{
			get { return (TypeThermTimeWindow)(byte)__GetValueUInt(3, "value__therm__time_window"); }
			set { __SetValueUInt(3, "value__therm__time_window", (byte)value); }
		}
		public TypeDisabledEnabled XORTest
		{
			get { return (TypeDisabledEnabled)(byte)__GetValueUInt(3, "value__xor_test"); }
			set { __SetValueUInt(3, "value__xor_test", (byte)value); }
		}
		public TypeDisabledEnabled EnableRemoteTHERMEvents
		{
			get { return (TypeDisabledEnabled)(byte)__GetValueUInt(3, "value__enable_remote_therm_events"); }
			set { __SetValueUInt(3, "value__enable_remote_therm_events", (byte)value); }
		}
		public TypeDisabledEnabled EnableLocalTHERMEvents
		{
			get { return (TypeDisabledEnabled)(byte)__GetValueUInt(3, "value__enable_local_therm_events"); }
			set { __SetValueUInt(3, "value__enable_local_therm_events", (byte)value); }
		}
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
			Value_16 = 8,
			Value_32 = 9,
			Value_64 = 10,
		}
		public TypeConversionRate ConversionRate
		{
			get { return (TypeConversionRate)(byte)__GetValueUInt(4, "value__conversion_rate"); }
			set { __SetValueUInt(4, "value__conversion_rate", (byte)value); }
		}
		/// <summary>
		/// The raw values are 0, 2, 4 and 8, not 0 to 3. A raw 1 or 3 read from the device becomes
		/// an unnamed FaultQueue value.
		/// </summary>
		public enum TypeFaultQueue : byte
		{
			Value_1 = 0,
			Value_2 = 2,
			Value_3 = 4,
			Value_4 = 8,
		}
		public TypeFaultQueue FaultQueue
		{
			get { return (TypeFaultQueue)(byte)__GetValueUInt(5, "value__fault_queue"); }
			set { __SetValueUInt(5, "value__fault_queue", (byte)value); }
		}
		public TypeDisabledEnabled FanOff
		{
			get { return (TypeDisabledEnabled)(byte)__GetValueUInt(6, "value__fan_off"); }
			set { __SetValueUInt(6, "value__fan_off", (byte)value); }
		}
		/// <summary>
		/// No member maps to raw 2. If the device reports 2, the getter returns an unnamed value.
		/// </summary>
		public enum TypeDriveBhvr : byte
		{
			LocalTemperature = 0,
			RemoteTemperature = 1,
			FullSpeed = 3,
		}
		public TypeDriveBhvr DRIVEBHVR
		{
			get { return (TypeDriveBhvr)(byte)__GetValueUInt(6, "value__drive_bhvr"); }
			set { __SetValueUInt(6, "value__drive_bhvr", (byte)value); }
		}
		public enum TypeIrqMask : byte
		{
			IRQStatusBitCausesIRQOutputTrue = 0,
			IRQStatusBitCausesIRQOutputFalse = 1,
		}
		public TypeIrqMask LocalTempHigh
		{
			get { return (TypeIrqMask)(byte)__GetValueUInt(7, "value__local_temp_high"); }
			set { __SetValueUInt(7, "value__local_temp_high", (byte)value); }
		}
		public TypeIrqMask LocalTempLow
		{
			get { return (TypeIrqMask)(byte)__GetValueUInt(7, "value__local_temp_low"); }
			set { __SetValueUInt(7, "value__local_temp_low", (byte)value); }
		}
		public TypeIrqMask RemoteTempHigh
		{
			get { return (TypeIrqMask)(byte)__GetValueUInt(7, "value__remote_temp_high"); }
			set { __SetValueUInt(7, "value__remote_temp_high", (byte)value); }
		}
		/// <summary>
		/// RemoteTempLow and RemoteDiodeError have no setter, yet they share slot 7 with the three
		/// settable masks above. Their fields in slot 7's transmit buffer keep the __Init defaults,
		/// and those defaults go out with every write to slot 7.
		/// </summary>
		public TypeIrqMask RemoteTempLow { get { return (TypeIrqMask)(byte)__GetValueUInt(7, "value__remote_temp_low"); } }
		public TypeIrqMask RemoteDiodeError { get { return (TypeIrqMask)(byte)__GetValueUInt(7, "value__remote_diode_error"); } }
		public TypeIrqMask THERM
		{
			get { return (TypeIrqMask)(byte)__GetValueUInt(8, "value__therm_"); }
			set { __SetValueUInt(8, "value__therm_", (byte)value); }
		}
		public TypeIrqMask THERMAssert
		{
			get { return (TypeIrqMask)(byte)__GetValueUInt(8, "value__therm_assert"); }
			set { __SetValueUInt(8, "value__therm_assert", (byte)value); }
		}
		public TypeIrqMask THERMState
		{
			get { return (TypeIrqMask)(byte)__GetValueUInt(8, "value__therm_state"); }
			set { __SetValueUInt(8, "value__therm_state", (byte)value); }
		}
		public TypeIrqMask FanStalled
		{
			get { return (TypeIrqMask)(byte)__GetValueUInt(9, "value__fan_stalled"); }
			set { __SetValueUInt(9, "value__fan_stalled", (byte)value); }
		}
		public TypeIrqMask FanAlarmSpeed
		{
			get { return (TypeIrqMask)(byte)__GetValueUInt(9, "value__fan_alarm_speed"); }
			set { __SetValueUInt(9, "value__fan_alarm_speed", (byte)value); }
		}
		/// <summary>
		/// The raw signed field is narrowed to short with no scaling, and the setter passes the
		/// short through unchanged. Each limit has a slot to itself, so a set here carries no other
		/// field.
		/// </summary>
		public short LocalHighLimit
		{
			get { return (short)__GetValueInt(10, "value__local_high_limit"); }
			set { __SetValueInt(10, "value__local_high_limit", value); }
		}
		public short LocalLowLimit
		{
			get { return (short)__GetValueInt(11, "value__local_low_limit"); }
			set { __SetValueInt(11, "value__local_low_limit", value); }
		}
		public short LocalTHERMLimit
		{
			get { return (short)__GetValueInt(12, "value__local_therm_limit"); }
			set { __SetValueInt(12, "value__local_therm_limit", value); }
		}
		public short RemoteHighLimit
		{
			get { return (short)__GetValueInt(13, "value__remote_high_limit"); }
			set { __SetValueInt(13, "value__remote_high_limit", value); }
		}
		public short RemoteLowLimit
		{
			get { return (short)__GetValueInt(14, "value__remote_low_limit"); }
			set { __SetValueInt(14, "value__remote_low_limit", value); }
		}
		public short RemoteTHERMLimit
		{
			get { return (short)__GetValueInt(15, "value__remote_therm_limit"); }
			set { __SetValueInt(15, "value__remote_therm_limit", value); }
		}
		public double LocalOffset
		{
			// The raw field counts eighths. Reading raw -12 gives -1.5. Setting 1.3 stores
			// (int)10.4 = 10, because the cast truncates toward zero, so the property then reads
			// back 1.25. Setting -1.3 stores -10 and reads back -1.25.
			get { return __GetValueInt(16, "value__local_offset") / 8.0; }
			set { __SetValueInt(16, "value__local_offset", (int)(value * 8)); }
		}
		public double RemoteOffset
		{
			get { return __GetValueInt(17, "value__remote_offset") / 8.0; }
			set { __SetValueInt(17, "value__remote_offset", (int)(value * 8)); }
		}
		public double THERMTimerLimit
		{
			// The raw unsigned field is divided by 2.55. Setting 10 gives 25.5, and the uint cast
			// truncates that to 25, so the property reads back about 9.80 rather than 10.
			get { return __GetValueUInt(18, "value__therm_timer__limit") / 2.55; }
			set { __SetValueUInt(18, "value__therm_timer__limit", (uint)(value * 2.55)); }
		}
		public byte THERMHysteresis
		{
			get { return (byte)__GetValueUInt(19, "value__therm_hysteresis"); }
			set { __SetValueUInt(19, "value__therm_hysteresis", value); }
		}
		public short LookUpTableT1
		{
			get { return (short)__GetValueInt(20, "value__lookup_table_t1"); }
			set { __SetValueInt(20, "value__lookup_table_t1", value); }
		}
		public short LookUpTableT2
		{
			get { return (short)__GetValueInt(21, "value__lookup_table_t2"); }
			set { __SetValueInt(21, "value__lookup_table_t2", value); }
		}
		public short LookUpTableT3
		{
			get { return (short)__GetValueInt(22, "value__lookup_table_t3"); }
			set { __SetValueInt(22, "value__lookup_table_t3", value); }
		}
		public short LookUpTableT4
		{
			get { return (short)__GetValueInt(23, "value__lookup_table_t4"); }
			set { __SetValueInt(23, "value__lookup_table_t4", value); }
		}
		public short LookUpTableT5
		{
			get { return (short)__GetValueInt(24, "value__lookup_table_t5"); }
			set { __SetValueInt(24, "value__lookup_table_t5", value); }
		}
		public short LookUpTableT6
		{
			get { return (short)__GetValueInt(25, "value__lookup_table_t6"); }
			set { __SetValueInt(25, "value__lookup_table_t6", value); }
		}
		public short LookUpTableT7
		{
			get { return (short)__GetValueInt(26, "value__lookup_table_t7"); }
			set { __SetValueInt(26, "value__lookup_table_t7", value); }
		}
		public short LookUpTableT8
		{
			get { return (short)__GetValueInt(27, "value__lookup_table_t8"); }
			set { __SetValueInt(27, "value__lookup_table_t8", value); }
		}
		/// <summary>
		/// Each fan speed entry uses its own slot, and the raw field is narrowed to ushort.
		/// LookUpTableT1 to T8 pair with these by number but are written one slot at a time, so
		/// with auto flush on the device sees each entry change on its own.
		/// </summary>
		public ushort LookUpTableFanSpeed1
		{
			get { return (ushort)__GetValueUInt(28, "value__lookup_table_fan_speed_1"); }
			set { __SetValueUInt(28, "value__lookup_table_fan_speed_1", value); }
		}
		public ushort LookUpTableFanSpeed2
		{
			get { return (ushort)__GetValueUInt(29, "value__lookup_table_fan_speed_2"); }
			set { __SetValueUInt(29, "value__lookup_table_fan_speed_2", value); }
		}
		public ushort LookUpTableFanSpeed3
		{
			get { return (ushort)__GetValueUInt(30, "value__lookup_table_fan_speed_3"); }
			set { __SetValueUInt(30, "value__lookup_table_fan_speed_3", value); }
		}
		public ushort LookUpTableFanSpeed4
		{
			get { return (ushort)__GetValueUInt(31, "value__lookup_table_fan_speed_4"); }
			set { __SetValueUInt(31, "value__lookup_table_fan_speed_4", value); }
		}
		public ushort LookUpTableFanSpeed5
		{
			get { return (ushort)__GetValueUInt(32, "value__lookup_table_fan_speed_5"); }
			set { __SetValueUInt(32, "value__lookup_table_fan_speed_5", value); }
		}
		public ushort LookUpTableFanSpeed6
		{
			get { return (ushort)__GetValueUInt(33, "value__lookup_table_fan_speed_6"); }
			set { __SetValueUInt(33, "value__lookup_table_fan_speed_6", value); }
		}
		public ushort LookUpTableFanSpeed7
		{
			get { return (ushort)__GetValueUInt(34, "value__lookup_table_fan_speed_7"); }
			set { __SetValueUInt(34, "value__lookup_table_fan_speed_7", value); }
		}
		public ushort LookUpTableFanSpeed8
		{
			get { return (ushort)__GetValueUInt(35, "value__lookup_table_fan_speed_8"); }
			set { __SetValueUInt(35, "value__lookup_table_fan_speed_8", value); }
		}
		public byte LoopUpTableHysteresis
		{
			get { return (byte)__GetValueUInt(36, "value__loopup_table_hysteresis"); }
			set { __SetValueUInt(36, "value__loopup_table_hysteresis", value); }
		}
		public enum TypeFanResponse : byte
		{
			Value_1_25 = 0,
			Value_2_5 = 1,
			Value_5 = 2,
			Value_10 = 3,
			Value_20 = 4,
			Value_40 = 5,
			Value_80 = 6,
			Value_160 = 7,
		}
		public TypeFanResponse FanResponse
		{
			get { return (TypeFanResponse)(byte)__GetValueUInt(37, "value__fan_response"); }
			set { __SetValueUInt(37, "value__fan_response", (byte)value); }
		}
		/// <summary>
		/// DeviceID, CompanyID and RevisionID do a bus read on every access; nothing is cached.
		/// </summary>
		public byte DeviceID { get { return (byte)__GetValueUInt(38, "value__device_id"); } }
		public byte CompanyID { get { return (byte)__GetValueUInt(39, "value__company_id"); } }
		public byte RevisionID { get { return (byte)__GetValueUInt(40, "value__revision_id"); } }
		/// <summary>
		/// The raw signed field counts 1/32 steps. Raw 800 gives 25.0 and raw -64 gives -2.0.
		/// </summary>
		public double LocalTemperature { get { return __GetValueInt(41, "value__local_temperature") / 32.0; } }
		public double RemoteTemperature { get { return __GetValueInt(42, "value__remote_temperature") / 32.0; } }
		public ushort TACHPeriod { get { return (ushort)__GetValueUInt(43, "value__tach_period"); } }
		/// <summary>
		/// This uses the same 2.55 divisor as THERMTimerLimit but is read-only. Raw 255 gives
		/// 100.0.
		/// </summary>
		public double THERMOnTime { get { return __GetValueUInt(44, "value__therm__ontime") / 2.55; } }
		public enum TypeStatus : byte
		{
			NotTripped = 0,
			Tripped = 1,
		}
		/// <summary>
		/// The __1 status properties read slots 45 to 47. Each access does its own bus read, so
		/// reading all five slot-45 fields makes five transfers, and two of them may see different
		/// device states.
		/// </summary>
		public TypeStatus LocalTempHigh__1 { get { return (TypeStatus)(byte)__GetValueUInt(45, "value__status_local_temp_high"); } }
		public TypeStatus LocalTempLow__1 { get { return (TypeStatus)(byte)__GetValueUInt(45, "value__status_local_temp_low"); } }
		public TypeStatus RemoteTempHigh__1 { get { return (TypeStatus)(byte)__GetValueUInt(45, "value__status_remote_temp_high"); } }
		public TypeStatus RemoteTempLow__1 { get { return (TypeStatus)(byte)__GetValueUInt(45, "value__status_remote_temp_low"); } }
		public TypeStatus RemoteDiodeError__1 { get { return (TypeStatus)(byte)__GetValueUInt(45, "value__status_remote_diode_error"); } }
		public TypeStatus LocalTHERM { get { return (TypeStatus)(byte)__GetValueUInt(46, "value__status_local_therm"); } }
		public TypeStatus RemoteTHERM { get { return (TypeStatus)(byte)__GetValueUInt(46, "value__status_remote_therm"); } }
		public TypeStatus THERMExceeded { get { return (TypeStatus)(byte)__GetValueUInt(46, "value__status_therm_exceeded"); } }
		public TypeStatus THERMAsserted { get { return (TypeStatus)(byte)__GetValueUInt(46, "value__status_therm_asserted"); } }
		public TypeStatus THERMState__1 { get { return (TypeStatus)(byte)__GetValueUInt(46, "value__status_therm_state"); } }
		public TypeStatus FanStalled__1 { get { return (TypeStatus)(byte)__GetValueUInt(47, "value__status_fan_stalled"); } }
		public TypeStatus FanAlarmSpeed__1 { get { return (TypeStatus)(byte)__GetValueUInt(47, "value__status_fan_alarm_speed"); } }
		public TypeStatus ALERTLow { get { return (TypeStatus)(byte)__GetValueUInt(47, "value__status_alert_low"); } }

		/// <summary>
		/// Binds slot idx to the value group whose id is given. An id that the loaded DORLENEX file
		/// lacks throws, so the constructor fails before any bus traffic. When process_call is
		/// true, the receive slot reuses the transmit message object, so the read and the write
		/// share one buffer.
		/// </summary>
		private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// A return of -1 means the loaded file has no group with this id. That is the only
			// check here; the field ids that getters and setters pass later are not checked
			// against the group.
			int value_group_index = value_groups.FindIndexById(id);
			if (value_group_index == -1)
				throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
			m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_index]);
			// Every call in __Init passes false, so each slot has a receive message separate from
			// its transmit message.
			if (process_call)
				m_msgs_rx[idx] = m_msgs_tx[idx];
			else
				m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_index]);
		}

		private void __Init()
		{
			brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			// The three arrays share the slot count 48, which must exceed the highest slot index
			// any property uses, 47. Flush relies on m_tx_flush_needed.Length for its loop bound.
			m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[48];
			m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[48];
			m_tx_flush_needed = new bool[48];
			__InitMsgs(value_groups, 0, @"value__sw_con", false);
			__InitMsgs(value_groups, 1, @"value__round_robin", false);
			__InitMsgs(value_groups, 2, @"value__poles_fan", false);
			__InitMsgs(value_groups, 3, @"value__fan_fault_ref", false);
			__InitMsgs(value_groups, 4, @"value__conversion_rate", false);
			__InitMsgs(value_groups, 5, @"value__fault_queue", false);
			__InitMsgs(value_groups, 6, @"value__fan_off", false);
			__InitMsgs(value_groups, 7, @"value__local_temp_high", false);
			__InitMsgs(value_groups, 8, @"value__therm_", false);
			__InitMsgs(value_groups, 9, @"value__fan_stalled", false);
			__InitMsgs(value_groups, 10, @"value__local_high_limit", false);
			__InitMsgs(value_groups, 11, @"value__local_low_limit", false);
			__InitMsgs(value_groups, 12, @"value__local_therm_limit", false);
			__InitMsgs(value_groups, 13, @"value__remote_high_limit", false);
			__InitMsgs(value_groups, 14, @"value__remote_low_limit", false);
			__InitMsgs(value_groups, 15, @"value__remote_therm_limit", false);
			__InitMsgs(value_groups, 16, @"value__local_offset", false);
			__InitMsgs(value_groups, 17, @"value__remote_offset", false);
			__InitMsgs(value_groups, 18, @"value__therm_timer__limit", false);
			__InitMsgs(value_groups, 19, @"value__therm_hysteresis", false);
			__InitMsgs(value_groups, 20, @"value__lookup_table_t1", false);
			__InitMsgs(value_groups, 21, @"value__lookup_table_t2", false);
			__InitMsgs(value_groups, 22, @"value__lookup_table_t3", false);
			__InitMsgs(value_groups, 23, @"value__lookup_table_t4", false);
			__InitMsgs(value_groups, 24, @"value__lookup_table_t5", false);
			__InitMsgs(value_groups, 25, @"value__lookup_table_t6", false);
			__InitMsgs(value_groups, 26, @"value__lookup_table_t7", false);
			__InitMsgs(value_groups, 27, @"value__lookup_table_t8", false);
			__InitMsgs(value_groups, 28, @"value__lookup_table_fan_speed_1", false);
			__InitMsgs(value_groups, 29, @"value__lookup_table_fan_speed_2", false);
			__InitMsgs(value_groups, 30, @"value__lookup_table_fan_speed_3", false);
			__InitMsgs(value_groups, 31, @"value__lookup_table_fan_speed_4", false);
			__InitMsgs(value_groups, 32, @"value__lookup_table_fan_speed_5", false);
			__InitMsgs(value_groups, 33, @"value__lookup_table_fan_speed_6", false);
			__InitMsgs(value_groups, 34, @"value__lookup_table_fan_speed_7", false);
			__InitMsgs(value_groups, 35, @"value__lookup_table_fan_speed_8", false);
			__InitMsgs(value_groups, 36, @"value__loopup_table_hysteresis", false);
			__InitMsgs(value_groups, 37, @"value__fan_response", false);
			__InitMsgs(value_groups, 38, @"value__device_id", false);
			__InitMsgs(value_groups, 39, @"value__company_id", false);
			__InitMsgs(value_groups, 40, @"value__revision_id", false);
			__InitMsgs(value_groups, 41, @"value__local_temperature", false);
			__InitMsgs(value_groups, 42, @"value__remote_temperature", false);
			__InitMsgs(value_groups, 43, @"value__tach_period", false);
			__InitMsgs(value_groups, 44, @"value__therm__ontime", false);
			__InitMsgs(value_groups, 45, @"value__status_local_temp_high", false);
			__InitMsgs(value_groups, 46, @"value__status_local_therm", false);
			__InitMsgs(value_groups, 47, @"value__status_fan_stalled", false);
			// Only transmit messages get default data. That is what unset fields of a shared slot
			// hold when the slot is first written; receive messages are filled by each read
			// instead.
			foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in m_msgs_tx)
				msg_tx.SetDefaultData();
		}

		private void __TransferDataTx(int idx)
		{
			// With auto flush off, raising an already raised flag adds nothing. Several sets to
			// one slot therefore end up as one transfer of the latest buffer.
			if (m_tx_auto_flush)
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			else
				m_tx_flush_needed[idx] = true;
		}

		private uint __GetValueUInt(int idx, string id)
		{
			// Each get reads fresh from the device. A deferred write still waiting for Flush is
			// not seen: the getter returns the device's old value, not the one just set.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}
		private void __SetValueUInt(int idx, string id, uint value)
		{
			// The field goes into the transmit buffer first, so both an immediate transfer and a
			// later Flush send it.
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}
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

		/// <summary>
		/// Sends each slot that has a deferred write, in ascending slot order, one transfer per
		/// slot however many sets it received. It runs in that order whether or not auto flush is
		/// on.
		/// </summary>
		public void Flush()
		{
			for (int i = 0; i < m_tx_flush_needed.Length; ++i)
			{
				if (m_tx_flush_needed[i])
				{
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					// The flag is cleared only after TransferData returns. If a transfer throws,
					// that slot stays pending, the slots after it are not sent, and a later Flush
					// tries again.
					m_tx_flush_needed[i] = false;
				}
			}
		}
		/// <summary>
		/// Turning auto flush on first sends everything pending through Flush. Turning it off sends
		/// nothing; later sets wait until Flush is called or auto flush is turned back on.
		/// </summary>
		public bool AutoFlush { get { return m_tx_auto_flush; } set { m_tx_auto_flush = value; if (m_tx_auto_flush) Flush(); } }
	}
}
