/*
 * Wraps one temperature sensor at a single I2C address as typed C# properties. The constructor
 * builds a DorlenexMaster from a map that ties the address to lm95245.dorlenex in the given
 * directory. __Init looks up 19 value groups by id and creates one tx and one rx message per slot.
 * Each property passes its slot index and a field id to the __Get/__Set helpers, and several
 * properties share one slot. Every getter does a transfer right away, while setters either send at
 * once or, while AutoFlush is false, mark the slot so that Flush sends it later.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
	public class Lm95245
	{
		// Construction
		public Lm95245(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
		{
			// The map holds one search directory and ties this address to the file name. __Init
			// later asks the master for this address's value groups, so the file named here
			// decides which ids __InitMsgs can find.
			m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm95245.dorlenex");
			m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);

			m_i2c_addr = i2c_addr;
			// Writes are sent immediately until AutoFlush is set to false.
			m_tx_auto_flush = true;
			// __Init needs m_i2c_addr and m_dorlenex_master, so it must run after both are assigned.
			__Init();
		}
		// Parameter: value__local_temperature
		public double LocalTemperature
		{
			// The signed raw value is divided by 8, so one count is 0.125: raw 200 gives 25.0 and
			// raw -8 gives -1.0.
			get { return __GetValueInt(0, "value__local_temperature") / 8d; }
		}
		// Parameter: value__remote_temperature__signed
		public double RemoteTemperatureSigned
		{
			// The signed raw value is scaled by 1/32: raw 800 gives 25.0 and raw -16 gives -0.5.
			// Slots 1 and 2 are separate groups, so the signed and unsigned readings each cost
			// their own transfer.
			get { return __GetValueInt(1, "value__remote_temperature__signed") / 32d; }
		}
		// Parameter: value__remote_temperature__unsigned
		public double RemoteTemperatureUnsigned
		{
			// This uses the same 1/32 scale but is read unsigned, so no negative value comes back:
			// raw 4000 gives 125.0.
			get { return __GetValueUInt(2, "value__remote_temperature__unsigned") / 32d; }
		}
		public enum TypeConfigurationOsA0FunctionSelect : byte
		{
			AddressA0FunctionEnabled = 0,
			OverTemperatureShutdownOSEnabled = 1
		}
		// Parameter: value__configuration_osa0_function_select
		public TypeConfigurationOsA0FunctionSelect ConfigurationOSA0FunctionSelect
		{
			// Slot 3 is shared with the next four properties. Each getter transfers the slot-3 rx
			// message and picks out its own field by id, so reading all five costs five transfers.
			get { return (TypeConfigurationOsA0FunctionSelect)__GetValueUInt(3, "value__configuration_osa0_function_select"); }
			// Only this field changes in the slot-3 tx message. The other slot-3 fields there keep
			// their defaults from __Init or the last value set through this object, not what the
			// device currently holds.
			set { __SetValueUInt(3, "value__configuration_osa0_function_select", (byte)value); }
		}
		public enum TypeConfigurationOnOff : byte
		{
			Off = 0,
			On = 1
		}
		// Parameter: value__configuration_diode_fault_mask_for_os
		public TypeConfigurationOnOff ConfigurationDiodeFaultMaskForOS
		{
			get { return (TypeConfigurationOnOff)__GetValueUInt(3, "value__configuration_diode_fault_mask_for_os"); }
			set { __SetValueUInt(3, "value__configuration_diode_fault_mask_for_os", (byte)value); }
		}
		// Parameter: value__configuration_diode_fault_mask_for_t_crit
		public TypeConfigurationOnOff ConfigurationDiodeFaultMaskForTCRIT
		{
			get { return (TypeConfigurationOnOff)__GetValueUInt(3, "value__configuration_diode_fault_mask_for_t_crit"); }
			set { __SetValueUInt(3, "value__configuration_diode_fault_mask_for_t_crit", (byte)value); }
		}
		public enum TypeConfigurationRemoteDiodeTruthermModeSelect : byte
		{
			DiodeModel2MMBT3904 = 0,
			DiodeModel1IntelProcessor = 1
		}
		// Parameter: value__configuration_remote_diode_trutherm_mode_select
		public TypeConfigurationRemoteDiodeTruthermModeSelect ConfigurationRemoteDiodeTruThermModeSelect
		{
			get { return (TypeConfigurationRemoteDiodeTruthermModeSelect)__GetValueUInt(3, "value__configuration_remote_diode_trutherm_mode_select"); }
			set { __SetValueUInt(3, "value__configuration_remote_diode_trutherm_mode_select", (byte)value); }
		}
		/// <summary>
		/// No member has the value 2. The getter's cast does not check, so a raw 2 comes back as an
		/// unnamed TypeConfigurationRemoteFilterEnable value.
		/// </summary>
		public enum TypeConfigurationRemoteFilterEnable : byte
		{
			Disable = 0,
			Reserved = 1,
			Enable = 3
		}
		// Parameter: value__configuration_remote_filter_enable
		public TypeConfigurationRemoteFilterEnable ConfigurationRemoteFilterEnable
		{
			get { return (TypeConfigurationRemoteFilterEnable)__GetValueUInt(3, "value__configuration_remote_filter_enable"); }
			set { __SetValueUInt(3, "value__configuration_remote_filter_enable", (byte)value); }
		}
		// Parameter: value__remote_offset
		public double RemoteOffset
		{
			// The signed raw count is divided by 8: raw 10 gives 1.25.
			get { return __GetValueInt(4, "value__remote_offset") / 8d; }
			// The int cast drops the fraction toward zero: 1.3 becomes 10.4, then 10, and reads
			// back as 1.25; -1.3 becomes -10 and reads back as -1.25.
			set { __SetValueInt(4, "value__remote_offset", (int)(value * 8)); }
		}
		public enum TypeConfigurationStopRun : byte
		{
			ActiveConverting = 0,
			Standby = 1
		}
		// Parameter: value__configuration_stoprun_0x03
		public TypeConfigurationStopRun ConfigurationSTOPRUN0x03
		{
			// Slot 5 groups this field with the four mask fields below. Slot 6 holds a second set
			// under its own ids, and the two slots are read and written independently.
			get { return (TypeConfigurationStopRun)__GetValueUInt(5, "value__configuration_stoprun_0x03"); }
			set { __SetValueUInt(5, "value__configuration_stoprun_0x03", (byte)value); }
		}
		// Parameter: value__configuration_remote_t_crit_mask_0x03
		public TypeConfigurationOnOff ConfigurationRemoteTCRITMask0x03
		{
			get { return (TypeConfigurationOnOff)__GetValueUInt(5, "value__configuration_remote_t_crit_mask_0x03"); }
			set { __SetValueUInt(5, "value__configuration_remote_t_crit_mask_0x03", (byte)value); }
		}
		// Parameter: value__configuration_remote_os_mask_0x03
		public TypeConfigurationOnOff ConfigurationRemoteOSMask0x03
		{
			get { return (TypeConfigurationOnOff)__GetValueUInt(5, "value__configuration_remote_os_mask_0x03"); }
			set { __SetValueUInt(5, "value__configuration_remote_os_mask_0x03", (byte)value); }
		}
		// Parameter: value__configuration_local_t_crit_mask_0x03
		public TypeConfigurationOnOff ConfigurationLocalTCRITMask0x03
		{
			get { return (TypeConfigurationOnOff)__GetValueUInt(5, "value__configuration_local_t_crit_mask_0x03"); }
			set { __SetValueUInt(5, "value__configuration_local_t_crit_mask_0x03", (byte)value); }
		}
		// Parameter: value__configuration_local_os_mask_0x03
		public TypeConfigurationOnOff ConfigurationLocalOSMask0x03
		{
			get { return (TypeConfigurationOnOff)__GetValueUInt(5, "value__configuration_local_os_mask_0x03"); }
			set { __SetValueUInt(5, "value__configuration_local_os_mask_0x03", (byte)value); }
		}
		// Parameter: value__configuration_stoprun_0x09
		public TypeConfigurationStopRun ConfigurationSTOPRUN0x09
		{
			get { return (TypeConfigurationStopRun)__GetValueUInt(6, "value__configuration_stoprun_0x09"); }
			set { __SetValueUInt(6, "value__configuration_stoprun_0x09", (byte)value); }
		}
		// Parameter: value__configuration_remote_t_crit_mask_0x09
		public TypeConfigurationOnOff ConfigurationRemoteTCRITMask0x09
		{
			get { return (TypeConfigurationOnOff)__GetValueUInt(6, "value__configuration_remote_t_crit_mask_0x09"); }
			set { __SetValueUInt(6, "value__configuration_remote_t_crit_mask_0x09", (byte)value); }
		}
		// Parameter: value__configuration_remote_os_mask_0x09
		public TypeConfigurationOnOff ConfigurationRemoteOSMask0x09
		{
			get { return (TypeConfigurationOnOff)__GetValueUInt(6, "value__configuration_remote_os_mask_0x09"); }
			set { __SetValueUInt(6, "value__configuration_remote_os_mask_0x09", (byte)value); }
		}
		// Parameter: value__configuration_local_t_crit_mask_0x09
		public TypeConfigurationOnOff ConfigurationLocalTCRITMask0x09
		{
			get { return (TypeConfigurationOnOff)__GetValueUInt(6, "value__configuration_local_t_crit_mask_0x09"); }
			set { __SetValueUInt(6, "value__configuration_local_t_crit_mask_0x09", (byte)value); }
		}
		// Parameter: value__configuration_local_os_mask_0x09
		public TypeConfigurationOnOff ConfigurationLocalOSMask0x09
		{
			get { return (TypeConfigurationOnOff)__GetValueUInt(6, "value__configuration_local_os_mask_0x09"); }
			set { __SetValueUInt(6, "value__configuration_local_os_mask_0x09", (byte)value); }
		}
		public enum TypeConversionRate : byte
		{
			Continuous = 0,
			Value_0364S = 1,
			Value_1S = 2,
			Value_25S = 3
		}
		// Parameter: value__conversion_rate_0x04
		public TypeConversionRate ConversionRate0x04
		{
			// Slots 7 and 8 use the same enum but are separate messages, so setting one leaves the
			// other untouched.
			get { return (TypeConversionRate)__GetValueUInt(7, "value__conversion_rate_0x04"); }
			set { __SetValueUInt(7, "value__conversion_rate_0x04", (byte)value); }
		}
		// Parameter: value__conversion_rate_0x0a
		public TypeConversionRate ConversionRate0x0a
		{
			get { return (TypeConversionRate)__GetValueUInt(8, "value__conversion_rate_0x0a"); }
			set { __SetValueUInt(8, "value__conversion_rate_0x0a", (byte)value); }
		}
		// Parameter: value__oneshot (special: empty value)
		public void OneShot()
		{
			// No field is set first, so the slot-9 tx message goes out as SetDefaultData left it.
			// With AutoFlush false, this only marks slot 9, and the trigger happens on Flush.
			__TriggerValueEmpty(9);
		}
		public enum TypeStatusBusy : byte
		{
			NotConverting = 0,
			Converting = 1
		}
		// Parameter: value__status_busy
		public TypeStatusBusy StatusBusy
		{
			// Slot 10 also serves the four status flags below. Each read is its own transfer, so
			// flags read one after another can come from different moments.
			get { return (TypeStatusBusy)__GetValueUInt(10, "value__status_busy"); }
		}
		public enum TypeStatusTriggered : byte
		{
			NotTriggered = 0,
			Triggered = 1
		}
		// Parameter: value__status_remote_os
		public TypeStatusTriggered StatusRemoteOS
		{
			get { return (TypeStatusTriggered)__GetValueUInt(10, "value__status_remote_os"); }
		}
		// Parameter: value__status_diode_fault
		public TypeStatusTriggered StatusDiodeFault
		{
			get { return (TypeStatusTriggered)__GetValueUInt(10, "value__status_diode_fault"); }
		}
		// Parameter: value__status_remote_t_crit
		public TypeStatusTriggered StatusRemoteTCRIT
		{
			get { return (TypeStatusTriggered)__GetValueUInt(10, "value__status_remote_t_crit"); }
		}
		// Parameter: value__status_local_os__t_crit
		public TypeStatusTriggered StatusLocalOSTCRIT
		{
			get { return (TypeStatusTriggered)__GetValueUInt(10, "value__status_local_os__t_crit"); }
		}
		public enum TypeStatusNotReady : byte
		{
			Ready = 0,
			NotReady = 1
		}
		// Parameter: value__status_not_ready
		public TypeStatusNotReady StatusNotReady
		{
			// Slot 11 is shared with StatusTruTherm3904Detect, and each of the two reads transfers
			// separately.
			get { return (TypeStatusNotReady)__GetValueUInt(11, "value__status_not_ready"); }
		}
		public enum TypeStatusTrutherm3904Detect : byte
		{
			MMBT3904ConnectedTruThermEnabled = 0,
			MMBT3904ConnectedTruThermDisabled = 1
		}
		// Parameter: value__status_trutherm_3904_detect
		public TypeStatusTrutherm3904Detect StatusTruTherm3904Detect
		{
			get { return (TypeStatusTrutherm3904Detect)__GetValueUInt(11, "value__status_trutherm_3904_detect"); }
		}
		// Parameter: value__remote_os_limit_0x07
		public byte RemoteOSLimit0x07
		{
			// The uint from the read is cast to byte, keeping its low 8 bits. The setter widens a
			// byte, so only 0 to 255 can be written.
			get { return (byte)__GetValueUInt(12, "value__remote_os_limit_0x07"); }
			set { __SetValueUInt(12, "value__remote_os_limit_0x07", value); }
		}
		// Parameter: value__remote_os_limit_0x0d
		public byte RemoteOSLimit0x0d
		{
			get { return (byte)__GetValueUInt(13, "value__remote_os_limit_0x0d"); }
			set { __SetValueUInt(13, "value__remote_os_limit_0x0d", value); }
		}
		// Parameter: value__local_shared_os__t_crit_limit
		public byte LocalSharedOSTCRITLimit
		{
			get { return (byte)__GetValueUInt(14, "value__local_shared_os__t_crit_limit"); }
			set { __SetValueUInt(14, "value__local_shared_os__t_crit_limit", value); }
		}
		// Parameter: value__remote_t_crit_limit
		public byte RemoteTCRITLimit
		{
			get { return (byte)__GetValueUInt(15, "value__remote_t_crit_limit"); }
			set { __SetValueUInt(15, "value__remote_t_crit_limit", value); }
		}
		// Parameter: value__common_hysteresis
		public byte CommonHysteresis
		{
			get { return (byte)__GetValueUInt(16, "value__common_hysteresis"); }
			set { __SetValueUInt(16, "value__common_hysteresis", value); }
		}
		// Parameter: value__manufacturer_id
		public byte ManufacturerID
		{
			// Read-only: slot 17 gets a tx message and default data like every slot, but no
			// property writes it.
			get { return (byte)__GetValueUInt(17, "value__manufacturer_id"); }
		}
		// Parameter: value__revision_id
		public byte RevisionID
		{
			get { return (byte)__GetValueUInt(18, "value__revision_id"); }
		}
		// Internal
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// FindIndexById returns -1 when the id is absent from the groups loaded for this
			// address.
			int i = value_groups.FindIndexById(id);
			// Every id must exist in the loaded DORLENEX file; one missing id stops construction.
			if (i == -1) throw new System.Exception("This class has been created using an other version of the DORLENEX file.");

			// Both messages are built from the same group, so the slot's field ids are valid on
			// either one.
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
			// Every call in __Init passes false, so each slot has two distinct objects: writes
			// change only the tx copy, and reads fill only the rx copy.
			if (process_call == true)
				m_msgs_rx[idx] = m_msgs_tx[idx];
			else
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
		}
		private void __Init()
		{
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

			// The three arrays are parallel and indexed by the slot numbers 0 to 18 used in the
			// properties. Flush walks m_tx_flush_needed and indexes m_msgs_tx with the same index,
			// so the lengths must match.
			m_msgs_tx = new DorlenexMasterMessageTx[19];
			m_msgs_rx = new DorlenexMasterMessage[19];
			m_tx_flush_needed = new bool[19];


			// For a shared slot, the group is located by one id, yet its getters ask for other ids
			// too. For example, slot 10 is found by value__status_busy and also serves
			// value__status_diode_fault.
			__InitMsgs(value_groups, 0, "value__local_temperature", false);
			__InitMsgs(value_groups, 1, "value__remote_temperature__signed", false);
			__InitMsgs(value_groups, 2, "value__remote_temperature__unsigned", false);
			__InitMsgs(value_groups, 3, "value__configuration_osa0_function_select", false);
			__InitMsgs(value_groups, 4, "value__remote_offset", false);
			__InitMsgs(value_groups, 5, "value__configuration_stoprun_0x03", false);
			__InitMsgs(value_groups, 6, "value__configuration_stoprun_0x09", false);
			__InitMsgs(value_groups, 7, "value__conversion_rate_0x04", false);
			__InitMsgs(value_groups, 8, "value__conversion_rate_0x0a", false);
			__InitMsgs(value_groups, 9, "value__oneshot", false);
			__InitMsgs(value_groups, 10, "value__status_busy", false);
			__InitMsgs(value_groups, 11, "value__status_not_ready", false);
			__InitMsgs(value_groups, 12, "value__remote_os_limit_0x07", false);
			__InitMsgs(value_groups, 13, "value__remote_os_limit_0x0d", false);
			__InitMsgs(value_groups, 14, "value__local_shared_os__t_crit_limit", false);
			__InitMsgs(value_groups, 15, "value__remote_t_crit_limit", false);
			__InitMsgs(value_groups, 16, "value__common_hysteresis", false);
			__InitMsgs(value_groups, 17, "value__manufacturer_id", false);
			__InitMsgs(value_groups, 18, "value__revision_id", false);

			// This runs after every slot is filled. Each tx message starts with default data,
			// which is what a partial set or OneShot sends for the fields it does not touch.
			foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
				msg.SetDefaultData();
		}
		private void __TransferDataTx(int idx)
		{
			// Only writes are deferred; getters transfer at once regardless of this flag.
			if (m_tx_auto_flush) {
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else {
				// A slot marked twice is still sent once with only its latest value. For example,
				// setting RemoteOffset to 1.0 and then 2.0 sends one message carrying 16.
				m_tx_flush_needed[idx] = true;
			}
		}
		private uint __GetValueUInt(int idx, string id)
		{
			// Every get is a bus transfer. With AutoFlush false, a value that was set but not
			// flushed is not seen here, since the rx message is separate and the device has not
			// received it.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}
		private void __SetValueUInt(int idx, string id, uint value)
		{
			// The field goes into the slot's tx message before any transfer, so a deferred write
			// keeps its value until Flush.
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
		private void __TriggerValueEmpty(int idx)
		{
			__TransferDataTx(idx);
		}
		public void Flush() {
			// The loop walks the slots in index order, so pending writes reach the device in slot
			// order, not in the order they were set.
			for (int i = 0; i < m_tx_flush_needed.Length; ++i) {
				if (m_tx_flush_needed[i]) {
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					// The flag is cleared only after the transfer returns, so if the transfer
					// throws, the slot stays marked and is sent again on the next Flush.
					m_tx_flush_needed[i] = false;
				}
			}
		}
		public bool AutoFlush {
			get { return m_tx_auto_flush; }
			set {
				m_tx_auto_flush = value;
				// Switching to true sends everything queued while the flag was false. Switching to
				// false sends nothing and only changes how later writes behave.
				if (m_tx_auto_flush == true) {
					Flush();
				}
			}
		}

		// Member
		private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
		private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
		private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;

		/// <summary>
		/// One message per slot, each holding field values waiting to be written; every entry
		/// starts from SetDefaultData.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// The array is typed as DorlenexMasterMessage so that a slot could reuse its tx message
		/// when process_call is true. As called here, every entry is a DorlenexMasterMessageRx.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

		private bool m_tx_auto_flush;
		/// <summary>
		/// One flag per slot, set only while AutoFlush is false and cleared by Flush.
		/// </summary>
		private bool[] m_tx_flush_needed;
	}
}
