/*
 * Two classes, Ltc263710 and Ltc263712, drive one I2C device each through a Dorlenex data file,
 * and differ only in the file name they register. The constructor builds a DorlenexMap that points
 * at one directory and passes it to a DorlenexMaster. __Init then looks up 48 value groups by id
 * and fills one transmit message per command slot, each primed with default data. Public setters
 * write a value into a slot's message, and trigger methods send a slot unchanged. Both paths end
 * in __TransferDataTx, which transfers at once or, with AutoFlush off, marks the slot pending
 * until Flush runs.
 */
using System;
using brabevex.I2cApi.DotNet;
namespace brabevex.Dorlenex.LinearTechnology {
	/// <summary>
	/// Each public member is bound to a fixed slot index from 0 to 47, and that slot must match the
	/// position __Init fills for the same id string. Adding or reordering a command means changing
	/// the setter index, the __InitMsgs call and the array size together.
	/// </summary>
	public class Ltc263710 {
		/// <summary>
		/// Holds the directory list and the file binding for this device's address; the master
		/// created in the constructor reads it.
		/// </summary>
		private DorlenexMap m_dorlenex_map;
		/// <summary>
		/// Performs every transfer and supplies the value groups that __Init looks up; it is
		/// created once per instance.
		/// </summary>
		private DorlenexMaster m_dorlenex_master;
		/// <summary>
		/// Address passed into every message built in __InitMsgs, so it must be assigned before
		/// __Init runs.
		/// </summary>
		private I2cAddress m_i2c_addr;
		/// <summary>
		/// One transmit message per slot, indexed 0 to 47; it holds the last value written, and
		/// Flush and the auto path send it.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Parallel to m_msgs_tx by index and typed to the shared base type, so a slot can hold
		/// either an Rx message or the same Tx object.
		/// </summary>
		private DorlenexMasterMessage[] m_msgs_rx;
		/// <summary>
		/// When true, each setter or trigger transfers immediately; when false, calls only set
		/// flags in m_tx_flush_needed.
		/// </summary>
		private bool m_tx_auto_flush;
		/// <summary>
		/// Pending marks per slot, set by __TransferDataTx when auto flush is off and cleared by
		/// Flush after a slot's transfer returns.
		/// </summary>
		private bool[] m_tx_flush_needed;
		/// <summary>
		/// The board and address identify the target, and the directory is where the map looks for
		/// the fixed data file name given below.
		/// </summary>
		public Ltc263710(Board board, I2cAddress i2c_addr, string dorlenex_directory) {
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// Binds this address to the 10-suffixed data file; the sibling class differs from this
			// one only at this string.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "ltc2637-10.dorlenex");
			// The master is built after the map is fully configured, so it sees the directory and
			// the file binding.
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			// Auto flush starts on, so a freshly built instance sends every write straight away.
			m_tx_auto_flush = true;
			// Must come last, because __Init reads both m_dorlenex_master and m_i2c_addr.
			__Init();
		}
		/// <summary>
		/// Each setter widens the ushort to uint for __SetValueUInt, stores it under the id in the
		/// slot's message, then transfers or defers. Example: with auto flush on, assigning 1000
		/// here writes 1000 into slot 0 and sends it at once. These properties have no getter, so
		/// the last value sent cannot be read back through this class.
		/// </summary>
		public ushort WriteToInputRegisterDACA { set { __SetValueUInt(0, "value__write_to_input_register_dac_a", value); } }
		public ushort WriteToInputRegisterDACB { set { __SetValueUInt(1, "value__write_to_input_register_dac_b", value); } }
		public ushort WriteToInputRegisterDACC { set { __SetValueUInt(2, "value__write_to_input_register_dac_c", value); } }
		public ushort WriteToInputRegisterDACD { set { __SetValueUInt(3, "value__write_to_input_register_dac_d", value); } }
		public ushort WriteToInputRegisterDACE { set { __SetValueUInt(4, "value__write_to_input_register_dac_e", value); } }
		public ushort WriteToInputRegisterDACF { set { __SetValueUInt(5, "value__write_to_input_register_dac_f", value); } }
		public ushort WriteToInputRegisterDACG { set { __SetValueUInt(6, "value__write_to_input_register_dac_g", value); } }
		public ushort WriteToInputRegisterDACH { set { __SetValueUInt(7, "value__write_to_input_register_dac_h", value); } }
		/// <summary>
		/// Slot 8 is a separate message from slots 0 to 7, so writing here does not change the
		/// values stored in the per-channel slots.
		/// </summary>
		public ushort WriteToInputRegisterAllDACs { set { __SetValueUInt(8, "value__write_to_input_register_all_dacs", value); } }
		public ushort UpdatePowerUpDACRegisterDACA { set { __SetValueUInt(9, "value__update_power_up_dac_register_dac_a", value); } }
		public ushort UpdatePowerUpDACRegisterDACB { set { __SetValueUInt(10, "value__update_power_up_dac_register_dac_b", value); } }
		public ushort UpdatePowerUpDACRegisterDACC { set { __SetValueUInt(11, "value__update_power_up_dac_register_dac_c", value); } }
		public ushort UpdatePowerUpDACRegisterDACD { set { __SetValueUInt(12, "value__update_power_up_dac_register_dac_d", value); } }
		public ushort UpdatePowerUpDACRegisterDACE { set { __SetValueUInt(13, "value__update_power_up_dac_register_dac_e", value); } }
		public ushort UpdatePowerUpDACRegisterDACF { set { __SetValueUInt(14, "value__update_power_up_dac_register_dac_f", value); } }
		public ushort UpdatePowerUpDACRegisterDACG { set { __SetValueUInt(15, "value__update_power_up_dac_register_dac_g", value); } }
		public ushort UpdatePowerUpDACRegisterDACH { set { __SetValueUInt(16, "value__update_power_up_dac_register_dac_h", value); } }
		public ushort UpdatePowerUpDACRegisterAllDACs { set { __SetValueUInt(17, "value__update_power_up_dac_register_all_dacs", value); } }
		/// <summary>
		/// Slots 18 to 26 follow the same store-then-transfer path as the other setters, using
		/// their own value-group ids.
		/// </summary>
		public ushort WriteToInputRegisterDACAUpdatePowerUpAll { set { __SetValueUInt(18, "value__write_to_input_register_dac_a_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACBUpdatePowerUpAll { set { __SetValueUInt(19, "value__write_to_input_register_dac_b_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACCUpdatePowerUpAll { set { __SetValueUInt(20, "value__write_to_input_register_dac_c_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACDUpdatePowerUpAll { set { __SetValueUInt(21, "value__write_to_input_register_dac_d_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACEUpdatePowerUpAll { set { __SetValueUInt(22, "value__write_to_input_register_dac_e_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACFUpdatePowerUpAll { set { __SetValueUInt(23, "value__write_to_input_register_dac_f_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACGUpdatePowerUpAll { set { __SetValueUInt(24, "value__write_to_input_register_dac_g_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACHUpdatePowerUpAll { set { __SetValueUInt(25, "value__write_to_input_register_dac_h_update_power_up_all", value); } }
		public ushort WriteToInputRegisterAllDACsUpdatePowerUpAll { set { __SetValueUInt(26, "value__write_to_input_register_all_dacs_update_power_up_all", value); } }
		/// <summary>
		/// Slots 27 to 35 close the setter range; slot 35 is the last index reached through
		/// __SetValueUInt.
		/// </summary>
		public ushort WriteToAndUpdatePowerUpDACRegisterDACA { set { __SetValueUInt(27, "value__write_to_and_update_power_up_dac_register_dac_a", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACB { set { __SetValueUInt(28, "value__write_to_and_update_power_up_dac_register_dac_b", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACC { set { __SetValueUInt(29, "value__write_to_and_update_power_up_dac_register_dac_c", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACD { set { __SetValueUInt(30, "value__write_to_and_update_power_up_dac_register_dac_d", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACE { set { __SetValueUInt(31, "value__write_to_and_update_power_up_dac_register_dac_e", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACF { set { __SetValueUInt(32, "value__write_to_and_update_power_up_dac_register_dac_f", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACG { set { __SetValueUInt(33, "value__write_to_and_update_power_up_dac_register_dac_g", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACH { set { __SetValueUInt(34, "value__write_to_and_update_power_up_dac_register_dac_h", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterAllDACs { set { __SetValueUInt(35, "value__write_to_and_update_power_up_dac_register_all_dacs", value); } }
		/// <summary>
		/// Trigger methods for slots 36 to 47 write no data and send whatever the message holds. In
		/// the shown code that is the default set in __Init, because no setter targets these
		/// indexes.
		/// </summary>
		public void PowerDownDACA() { __TriggerValueEmpty(36); }
		public void PowerDownDACB() { __TriggerValueEmpty(37); }
		public void PowerDownDACC() { __TriggerValueEmpty(38); }
		public void PowerDownDACD() { __TriggerValueEmpty(39); }
		public void PowerDownDACE() { __TriggerValueEmpty(40); }
		public void PowerDownDACF() { __TriggerValueEmpty(41); }
		public void PowerDownDACG() { __TriggerValueEmpty(42); }
		public void PowerDownDACH() { __TriggerValueEmpty(43); }
		public void PowerDownAllDACs() { __TriggerValueEmpty(44); }
		/// <summary>
		/// Like the other triggers, this one is deferred rather than sent while AutoFlush is false.
		/// </summary>
		public void PowerDownChipAllDACsAndReferences() { __TriggerValueEmpty(45); }
		public void SelectInternalReferencePowerUpReference() { __TriggerValueEmpty(46); }
		public void SelectExternalReferencePowerDownInternalReference() { __TriggerValueEmpty(47); }
		/// <summary>
		/// Looks up one value group by id and places a tx message and its rx counterpart at the
		/// given slot. An id missing from the loaded data file throws, which aborts the
		/// constructor.
		/// </summary>
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call) {
			// Returns -1 when no group carries this id, and the check on the next line tests for
			// that value.
			int vgidx = value_groups.FindIndexById(id);
			if (vgidx == -1) { throw new System.Exception("This class has been created using an other version of the DORLENEX file."); }
			// The tx message takes both the address and the found group, so it is tied to this
			// device for its whole life.
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vgidx]);
			// With process_call false, as in every call in __Init, the rx slot gets its own
			// DorlenexMasterMessageRx built from the same group. With true, the rx slot would
			// refer to the tx object itself.
			if (process_call == false) { m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vgidx]); }
			else { m_msgs_rx[idx] = m_msgs_tx[idx]; }
		}
		/// <summary>
		/// Allocates the three parallel arrays at 48 entries, fills every slot by id, then primes
		/// each tx message. The sizes, the indexes passed here and the indexes used by the public
		/// members must all agree.
		/// </summary>
		private void __Init() {
			// Value groups are fetched once for this address and reused for all 48 lookups.
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			// All three arrays share the length 48, and Flush relies on that because it walks
			// m_tx_flush_needed while indexing m_msgs_tx.
			m_msgs_tx = new  DorlenexMasterMessageTx[48];
			m_msgs_rx = new  DorlenexMasterMessage[48];
			m_tx_flush_needed = new  bool[48];
			// Each call's index matches the index the public member of the same id uses, for
			// example slot 0 here and in WriteToInputRegisterDACA.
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
			// Slots 36 to 47 are filled here for the trigger methods, which send these messages
			// without writing data.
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
			// Runs only after all 48 slots are filled, because a null slot would fail here. The
			// defaults it sets are what the trigger slots send.
			foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) {
				msg_tx.SetDefaultData();
			}
		}
		/// <summary>
		/// Shared end of every setter and trigger. Example: with auto flush off, setting slot 3
		/// twice leaves one flag set, and the later Flush sends the second value only once.
		/// </summary>
		private void __TransferDataTx(int idx) {
			// A throw from TransferData here propagates out of the setter after the new value is
			// already stored in the message.
			if (m_tx_auto_flush == true) { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
			else { m_tx_flush_needed[idx] = true; }
		}
		/// <summary>
		/// The value is stored before the transfer decision, so a deferred write still keeps its
		/// latest value for Flush to send.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value) {
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}
		/// <summary>
		/// Carries no data; it reuses the transfer path so triggers obey AutoFlush the same way
		/// setters do.
		/// </summary>
		private void __TriggerValueEmpty(int idx) {
			__TransferDataTx(idx);
		}
		/// <summary>
		/// Sends pending slots in index order, not call order. Example: writes to slot 5 and then
		/// slot 2 while deferred are sent as slot 2 then slot 5.
		/// </summary>
		public void Flush() {
			// Each slot is sent at most once per Flush, however many times it was set since the
			// last one.
			for (int idx = 0; idx < m_tx_flush_needed.Length; idx++) {
				if (m_tx_flush_needed[idx] == true) {
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					// The flag is cleared only after the transfer returns, so if a transfer
					// throws, that slot and all later ones stay pending for the next Flush.
					m_tx_flush_needed[idx] = false;
				}
			}
		}
		/// <summary>
		/// Turning this off defers sends and transmits nothing; turning it on sends everything
		/// pending.
		/// </summary>
		public bool AutoFlush {
			get { return m_tx_auto_flush; }
			set
			{
				// The field is updated before Flush runs; Flush does not read it, so only the
				// later sends through __TransferDataTx depend on this order.
				m_tx_auto_flush = value;
				// Setting true when it is already true still calls Flush, which sends nothing if
				// no flags are set.
				if (m_tx_auto_flush == true) { Flush(); }
			}
		}
	}
	/// <summary>
	/// Same structure and slot layout as Ltc263710; only the data file name it registers differs,
	/// so both classes need the same edits when commands change.
	/// </summary>
	public class Ltc263712 {
		private DorlenexMap m_dorlenex_map;
		private DorlenexMaster m_dorlenex_master;
		private I2cAddress m_i2c_addr;
		private DorlenexMasterMessageTx[] m_msgs_tx;
		private DorlenexMasterMessage[] m_msgs_rx;
		private bool m_tx_auto_flush;
		private bool[] m_tx_flush_needed;
		/// <summary>
		/// The arguments play the same roles as in Ltc263710, with the map searching the given
		/// directory for the 12-suffixed file.
		/// </summary>
		public Ltc263712(Board board, I2cAddress i2c_addr, string dorlenex_directory) {
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// The data file bound here must define all 48 ids that __Init looks up, or
			// construction throws.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "ltc2637-12.dorlenex");
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			// Starts in immediate mode, so nothing is deferred until AutoFlush is set to false.
			m_tx_auto_flush = true;
			__Init();
		}
		/// <summary>
		/// Slot 0 setter: the ushort is widened, stored under its id, then sent or marked pending,
		/// as in the sibling class.
		/// </summary>
		public ushort WriteToInputRegisterDACA { set { __SetValueUInt(0, "value__write_to_input_register_dac_a", value); } }
		public ushort WriteToInputRegisterDACB { set { __SetValueUInt(1, "value__write_to_input_register_dac_b", value); } }
		public ushort WriteToInputRegisterDACC { set { __SetValueUInt(2, "value__write_to_input_register_dac_c", value); } }
		public ushort WriteToInputRegisterDACD { set { __SetValueUInt(3, "value__write_to_input_register_dac_d", value); } }
		public ushort WriteToInputRegisterDACE { set { __SetValueUInt(4, "value__write_to_input_register_dac_e", value); } }
		public ushort WriteToInputRegisterDACF { set { __SetValueUInt(5, "value__write_to_input_register_dac_f", value); } }
		public ushort WriteToInputRegisterDACG { set { __SetValueUInt(6, "value__write_to_input_register_dac_g", value); } }
		public ushort WriteToInputRegisterDACH { set { __SetValueUInt(7, "value__write_to_input_register_dac_h", value); } }
		public ushort WriteToInputRegisterAllDACs { set { __SetValueUInt(8, "value__write_to_input_register_all_dacs", value); } }
		public ushort UpdatePowerUpDACRegisterDACA { set { __SetValueUInt(9, "value__update_power_up_dac_register_dac_a", value); } }
		public ushort UpdatePowerUpDACRegisterDACB { set { __SetValueUInt(10, "value__update_power_up_dac_register_dac_b", value); } }
		public ushort UpdatePowerUpDACRegisterDACC { set { __SetValueUInt(11, "value__update_power_up_dac_register_dac_c", value); } }
		public ushort UpdatePowerUpDACRegisterDACD { set { __SetValueUInt(12, "value__update_power_up_dac_register_dac_d", value); } }
		public ushort UpdatePowerUpDACRegisterDACE { set { __SetValueUInt(13, "value__update_power_up_dac_register_dac_e", value); } }
		public ushort UpdatePowerUpDACRegisterDACF { set { __SetValueUInt(14, "value__update_power_up_dac_register_dac_f", value); } }
		public ushort UpdatePowerUpDACRegisterDACG { set { __SetValueUInt(15, "value__update_power_up_dac_register_dac_g", value); } }
		public ushort UpdatePowerUpDACRegisterDACH { set { __SetValueUInt(16, "value__update_power_up_dac_register_dac_h", value); } }
		public ushort UpdatePowerUpDACRegisterAllDACs { set { __SetValueUInt(17, "value__update_power_up_dac_register_all_dacs", value); } }
		public ushort WriteToInputRegisterDACAUpdatePowerUpAll { set { __SetValueUInt(18, "value__write_to_input_register_dac_a_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACBUpdatePowerUpAll { set { __SetValueUInt(19, "value__write_to_input_register_dac_b_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACCUpdatePowerUpAll { set { __SetValueUInt(20, "value__write_to_input_register_dac_c_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACDUpdatePowerUpAll { set { __SetValueUInt(21, "value__write_to_input_register_dac_d_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACEUpdatePowerUpAll { set { __SetValueUInt(22, "value__write_to_input_register_dac_e_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACFUpdatePowerUpAll { set { __SetValueUInt(23, "value__write_to_input_register_dac_f_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACGUpdatePowerUpAll { set { __SetValueUInt(24, "value__write_to_input_register_dac_g_update_power_up_all", value); } }
		public ushort WriteToInputRegisterDACHUpdatePowerUpAll { set { __SetValueUInt(25, "value__write_to_input_register_dac_h_update_power_up_all", value); } }
		public ushort WriteToInputRegisterAllDACsUpdatePowerUpAll { set { __SetValueUInt(26, "value__write_to_input_register_all_dacs_update_power_up_all", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACA { set { __SetValueUInt(27, "value__write_to_and_update_power_up_dac_register_dac_a", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACB { set { __SetValueUInt(28, "value__write_to_and_update_power_up_dac_register_dac_b", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACC { set { __SetValueUInt(29, "value__write_to_and_update_power_up_dac_register_dac_c", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACD { set { __SetValueUInt(30, "value__write_to_and_update_power_up_dac_register_dac_d", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACE { set { __SetValueUInt(31, "value__write_to_and_update_power_up_dac_register_dac_e", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACF { set { __SetValueUInt(32, "value__write_to_and_update_power_up_dac_register_dac_f", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACG { set { __SetValueUInt(33, "value__write_to_and_update_power_up_dac_register_dac_g", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterDACH { set { __SetValueUInt(34, "value__write_to_and_update_power_up_dac_register_dac_h", value); } }
		public ushort WriteToAndUpdatePowerUpDACRegisterAllDACs { set { __SetValueUInt(35, "value__write_to_and_update_power_up_dac_register_all_dacs", value); } }
		/// <summary>
		/// Slot 36 trigger: it sends the message as primed by SetDefaultData, since no setter here
		/// writes to indexes 36 to 47.
		/// </summary>
		public void PowerDownDACA() { __TriggerValueEmpty(36); }
		public void PowerDownDACB() { __TriggerValueEmpty(37); }
		public void PowerDownDACC() { __TriggerValueEmpty(38); }
		public void PowerDownDACD() { __TriggerValueEmpty(39); }
		public void PowerDownDACE() { __TriggerValueEmpty(40); }
		public void PowerDownDACF() { __TriggerValueEmpty(41); }
		public void PowerDownDACG() { __TriggerValueEmpty(42); }
		public void PowerDownDACH() { __TriggerValueEmpty(43); }
		public void PowerDownAllDACs() { __TriggerValueEmpty(44); }
		public void PowerDownChipAllDACsAndReferences() { __TriggerValueEmpty(45); }
		public void SelectInternalReferencePowerUpReference() { __TriggerValueEmpty(46); }
		public void SelectExternalReferencePowerDownInternalReference() { __TriggerValueEmpty(47); }
		/// <summary>
		/// An unknown id throws, so a data file lacking any of the 48 ids prevents this object from
		/// being built at all.
		/// </summary>
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call) {
			int vgidx = value_groups.FindIndexById(id);
			if (vgidx == -1) { throw new System.Exception("This class has been created using an other version of the DORLENEX file."); }
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vgidx]);
			// Every call in __Init passes false, so each rx slot holds a separate message built
			// from the same value group.
			if (process_call == false) { m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vgidx]); }
			else { m_msgs_rx[idx] = m_msgs_tx[idx]; }
		}
		/// <summary>
		/// Fills slots 0 to 47 in the same order and with the same ids as Ltc263710's __Init.
		/// </summary>
		private void __Init() {
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			// These lengths set the loop bound in Flush, and they must cover the highest index
			// used by any public member, here 47.
			m_msgs_tx = new  DorlenexMasterMessageTx[48];
			m_msgs_rx = new  DorlenexMasterMessage[48];
			m_tx_flush_needed = new  bool[48];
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
			// A missing slot would make this loop fail with a null reference, so every index from
			// 0 to 47 must be assigned above.
			foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) {
				msg_tx.SetDefaultData();
			}
		}
		/// <summary>
		/// Immediate mode transfers now; deferred mode only flags the slot, so repeated writes
		/// before Flush collapse into one send.
		/// </summary>
		private void __TransferDataTx(int idx) {
			if (m_tx_auto_flush == true) { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
			else { m_tx_flush_needed[idx] = true; }
		}
		/// <summary>
		/// The stored value is always updated first, so a deferred slot still sends its most recent
		/// value when flushed.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value) {
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}
		/// <summary>
		/// Triggers store nothing, so a deferred trigger called twice still yields one send at
		/// Flush.
		/// </summary>
		private void __TriggerValueEmpty(int idx) {
			__TransferDataTx(idx);
		}
		/// <summary>
		/// Walks every slot from 0 to 47 and sends only the flagged ones, in ascending index order.
		/// </summary>
		public void Flush() {
			for (int idx = 0; idx < m_tx_flush_needed.Length; idx++) {
				if (m_tx_flush_needed[idx] == true) {
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					// Clearing after the transfer means a failed send stays flagged and is retried
					// on the next Flush.
					m_tx_flush_needed[idx] = false;
				}
			}
		}
		/// <summary>
		/// Toggling to false and back to true sends the batch collected in between, in index order.
		/// </summary>
		public bool AutoFlush {
			get { return m_tx_auto_flush; }
			set
			{
				m_tx_auto_flush = value;
				// Flush runs only on a switch to true; switching to false leaves pending flags
				// untouched.
				if (m_tx_auto_flush == true) { Flush(); }
			}
		}
	}
}
