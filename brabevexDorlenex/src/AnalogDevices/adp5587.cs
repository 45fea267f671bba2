/*
 * Gives typed get and set access to each field of one device's 47 register groups over I2C, using
 * a register description file found at run time. The constructor registers that file for the
 * device address and builds a master. __Init then pairs each group index with a transmit message,
 * seeded with file defaults, and a separate receive message. Each getter reads its whole group
 * from the bus and extracts one field. Each setter patches one field in the cached transmit image
 * and either sends the whole image at once or marks the group for Flush, which AutoFlush governs.
 */
namespace brabevex.Dorlenex.AnalogDevices
{
	/// <summary>
	/// Typed access to each register field of one device at one I2C address. Each field property
	/// maps to a register group index (0 to 46) and a field id from the description file. Getters
	/// always read from the bus. Setters write immediately, or are buffered until Flush when
	/// AutoFlush is false.
	/// </summary>
	public class Adp5587
	{
		/// <summary>
		/// Created fresh in the constructor and given the directory and file binding for this
		/// address. The master below is built on it, so the file's group layout reaches __Init
		/// through that master.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMap        m_dorlenex_map;
		/// <summary>
		/// Carries out every bus transfer in the class: the per-field reads in __GetValueUInt,
		/// immediate writes in __TransferDataTx and deferred writes in Flush. It is built from the
		/// caller's board and this object's map.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMaster     m_dorlenex_master;
		/// <summary>
		/// The one device address this object serves. Every message built in __InitMsgs carries it,
		/// so all 47 groups target the same device.
		/// </summary>
		private brabevex.I2cApi.DotNet.I2cAddress    m_i2c_addr;
		
		/// <summary>
		/// Per-group transmit buffers, indexed like the property group numbers. Each holds the full
		/// register image that is sent on write.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Per-group receive messages, same indexing. An entry would be the transmit message itself
		/// only when __InitMsgs is called with process_call true.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessage[]   m_msgs_rx;
		
		/// <summary>
		/// True sends each setter's register at once, and false defers it to Flush. Only the
		/// constructor and the AutoFlush setter assign it, and __TransferDataTx checks it on every
		/// write.
		/// </summary>
		private bool      m_tx_auto_flush;
		/// <summary>
		/// One mark per register group, set by deferred writes and cleared by Flush.
		/// </summary>
		private bool[]    m_tx_flush_needed;
		
		/// <summary>
		/// Like every enum here it is byte-backed. Getters cast the uint field value to it, which
		/// in the default unchecked context keeps the low 8 bits. Setters widen it back with
		/// (uint), so any byte value, named or not, reaches the transmit buffer.
		/// </summary>
		public enum TypeCfgAutoInc : byte
		{
			I2CAutoIncrementOn  = 1,
			I2CAutoIncrementOff = 0,
		}
		
		/// <summary>
		/// Used by ConfigurationGPIIEN in group 1. The sense is direct: 1 enables and 0 disables,
		/// unlike TypeCfgGpiemCfg.
		/// </summary>
		public enum TypeCfgGpiIen : byte
		{
			GPIInterruptEnabled  = 1,
			GPIInterruptDisabled = 0,
		}
		
		/// <summary>
		/// 1 means events are not tracked, so the sense is reversed compared with the enable-style
		/// enums.
		/// </summary>
		public enum TypeCfgGpiemCfg : byte
		{
			GPIEventsNotTracked = 1,
			GPIEventsTracked    = 0,
		}
		
		/// <summary>
		/// Used by ConfigurationINTCFG in group 1. The enum only names the two bit values; the
		/// class itself does no timing.
		/// </summary>
		public enum TypeCfgIntCfg : byte
		{
			ProcessorInterruptDeassertedFor275us = 1,
			ProcessorInterruptRemainsAsserted    = 0,
		}
		
		/// <summary>
		/// Used by ConfigurationKLCKIM in group 1, where 1 is named enabled and 0 disabled.
		/// </summary>
		public enum TypeCfgKLckM : byte
		{
			KeypadLockEnabled  = 1,
			KeypadLockDisabled = 0,
		}
		
		/// <summary>
		/// Used by ConfigurationKEIEN in group 1, with 1 enabling and 0 disabling.
		/// </summary>
		public enum TypeCfgKeIen : byte
		{
			KeyEventsInterruptEnabled  = 1,
			KeyEventsInterruptDisabled = 0,
		}
		
		/// <summary>
		/// Used by ConfigurationOVRFLOWIEN in group 1.
		/// </summary>
		public enum TypeCfgOvrFlowIen : byte
		{
			OverflowInterruptEnabled  = 1,
			OverflowInterruptDisabled = 0,
		}
		
		/// <summary>
		/// Used by ConfigurationOVRFLOWM in group 1.
		/// </summary>
		public enum TypeCfgOvrFlowM : byte
		{
			OverflowModeOn  = 1,
			OverflowModeOff = 0,
		}
		
		/// <summary>
		/// Used by the GPIEventMode properties in groups 32 to 34, one value per pin. Here 1 means
		/// the pin is part of the event FIFO.
		/// </summary>
		public enum TypeGpiEmReg : byte
		{
			GPINotPartOfEventFIFO = 0,
			GPIPartOfEventFIFO    = 1,
		}
		
		/// <summary>
		/// Used by the GPIODataDirection properties in groups 35 to 37, with 0 for input and 1 for
		/// output.
		/// </summary>
		public enum TypeGpioDir : byte
		{
			Input  = 0,
			Output = 1,
		}
		
		/// <summary>
		/// Used by the GPIOLevelDetect properties in groups 38 to 40.
		/// </summary>
		public enum TypeGpioIntLvl : byte
		{
			Low  = 0,
			High = 1,
		}
		
		/// <summary>
		/// Note the inverted encoding: 0 means the pull is enabled and 1 means disabled. This
		/// matches the register name GPIOPullDisable.
		/// </summary>
		public enum TypeGpioPull : byte
		{
			PullEnabled  = 0,
			PullDisabled = 1,
		}
		
		/// <summary>
		/// Used by InterruptStatusGPIINT in group 2, where 1 reads as detected.
		/// </summary>
		public enum TypeIntStatGpiInt : byte
		{
			GPIInterruptDetected    = 1,
			GPIInterruptNotDetected = 0,
		}
		
		/// <summary>
		/// Used by InterruptStatusKLCKINT in group 2.
		/// </summary>
		public enum TypeIntStatKLckInt : byte
		{
			KeylockInterruptDetected    = 1,
			KeylockInterruptNotDetected = 0,
		}
		
		/// <summary>
		/// Used by InterruptStatusKEINT in group 2.
		/// </summary>
		public enum TypeIntStatKeInt : byte
		{
			KeyEventsInterruptDetected    = 1,
			KeyEventsInterruptNotDetected = 0,
		}
		
		/// <summary>
		/// Used by InterruptStatusOVRFLOWINT in group 2.
		/// </summary>
		public enum TypeIntStatOvrFlowInt : byte
		{
			OverflowInterruptDetected    = 1,
			OverflowInterruptNotDetected = 0,
		}
		
		/// <summary>
		/// Shared by the ten KeyEvent Status properties, one per group from 4 to 13, with 1 for
		/// pressed and 0 for released.
		/// </summary>
		public enum TypeKeyEventStatus : byte
		{
			Released = 0,
			Pressed  = 1,
		}
		
		/// <summary>
		/// Used by KeylockEventCounterKLCKEN in group 3.
		/// </summary>
		public enum TypeKeyLckEcStatKLckEn : byte
		{
			LockFeatureDisabled = 0,
			LockFeatureEnabled  = 1,
		}
		
		/// <summary>
		/// Only 0 and 3 are named. The field holds two bits, so a read can also produce 1 or 2.
		/// Those cast to unnamed enum values and do not throw.
		/// </summary>
		public enum TypeKeyLckEcStatLck2Lck1 : byte
		{
			KeypadLockStatusUnlocked = 0,
			/// <summary>
			/// 3 is the two-bit field with both bits set.
			/// </summary>
			KeypadLockStatusLocked   = 3,
		}
		
		/// <summary>
		/// Shared by the KeypadOrGPIOSelection properties in groups 29 to 31, with 0 for GPIO and 1
		/// for the key matrix.
		/// </summary>
		public enum TypeKpGpio : byte
		{
			GPIO     = 0,
			KPMatrix = 1,
		}
		
		/// <summary>
		/// Only Disabled (0) is named. Any other timer value read from the device still casts, and
		/// it shows as an unnamed numeric enum value.
		/// </summary>
		public enum TypeKpLckTmrKimt : byte
		{
			Disabled = 0,
		}
		
		/// <summary>
		/// Used by KeypadLockInterruptMaskTimer in group 14. As with TypeKpLckTmrKimt, only 0 is
		/// named, so other timer values appear as unnamed enum values.
		/// </summary>
		public enum TypeKpLckTmrKllt : byte
		{
			Disabled = 0,
		}
		
		/// <summary>
		/// 0 means Enabled and 1 means Disabled, the opposite of most enums here.
		/// </summary>
		public enum TypeUnlock : byte
		{
			Enabled  = 0,
			Disabled = 1,
		}
		
		/// <summary>
		/// The description file name is fixed. It is looked up in dorlenex_directory and bound to
		/// i2c_addr only, so a second instance at another address needs its own Adp5587 object.
		/// Construction already talks to the file, and it throws if any expected group id is
		/// missing.
		/// </summary>
		public Adp5587(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
		{
			// A new map for each instance, so the directory and file binding below are made on
			// this object's own map.
			m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
			// Adds the caller's directory to the map's search directories before the file name is
			// bound to the address.
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// Binds the fixed file name to this one address on the map. A different address gets
			// no file through this call.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp5587.dorlenex");
			// The master keeps the board and this map. It must exist before __Init, which asks it
			// for the value groups of the address.
			m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
			// Must be assigned before __Init, because __Init passes m_i2c_addr to GetValueGroups
			// and __InitMsgs builds every message with it.
			m_i2c_addr = i2c_addr;
			// Must be set before __Init so that nothing set during initialisation is buffered.
			// __Init itself only seeds buffers and does not call the setters.
			m_tx_auto_flush = true;
			// Runs last, once map, master and address are in place. If __InitMsgs throws for a
			// missing group id, the constructor throws too and no object reaches the caller.
			__Init();
		}
		
		/// <summary>
		/// Group 0. The get cast to byte truncates bits above 8 if the file defines a wider field.
		/// </summary>
		public byte DeviceIDDeviceID
		{
			get
			{
				// Reads group 0 on every call and returns the field's raw number with no enum
				// mapping.
				return (byte)__GetValueUInt(0, "value__device_id_device_id");
			}
			set
			{
				// Group 0 also holds DeviceIDMFGID, so this write resends that field with whatever
				// the transmit buffer holds for it.
				__SetValueUInt(0, "value__device_id_device_id", value);
			}
		}
		
		public byte DeviceIDMFGID
		{
			get
			{
				// A separate read of group 0, independent of any earlier DeviceIDDeviceID get.
				return (byte)__GetValueUInt(0, "value__device_id_mfg_id");
			}
			set
			{
				// Widening byte to uint loses nothing, so values 0 to 255 reach set_DataAsUInt
				// unchanged.
				__SetValueUInt(0, "value__device_id_mfg_id", value);
			}
		}
		
		/// <summary>
		/// All configuration properties share group 1. Each set sends the whole configuration
		/// register with the other fields taken from the transmit buffer, not from the device.
		/// </summary>
		public TypeCfgAutoInc ConfigurationAUTOINC
		{
			get
			{
				// The raw bit is cast to the enum: 1 gives I2CAutoIncrementOn and 0 gives
				// I2CAutoIncrementOff.
				return (TypeCfgAutoInc)__GetValueUInt(1, "value__configuration_auto_inc");
			}
			set
			{
				// (uint) keeps any byte-valued enum, so for example (TypeCfgAutoInc)5 is sent as
				// 5; only 0 and 1 are named.
				__SetValueUInt(1, "value__configuration_auto_inc", (uint)value);
			}
		}
		
		public TypeCfgGpiemCfg ConfigurationGPIEMCFG
		{
			get
			{
				// A read of 1 returns GPIEventsNotTracked. Compare against the named members
				// rather than treating the result as an on flag.
				return (TypeCfgGpiemCfg)__GetValueUInt(1, "value__configuration_gpiem_cfg");
			}
			set
			{
				// The other seven configuration fields in this transfer come from the transmit
				// buffer, not from the device.
				__SetValueUInt(1, "value__configuration_gpiem_cfg", (uint)value);
			}
		}
		
		public TypeCfgOvrFlowM ConfigurationOVRFLOWM
		{
			get
			{
				return (TypeCfgOvrFlowM)__GetValueUInt(1, "value__configuration_ovr_flow_m");
			}
			set
			{
				// Example: with AutoFlush off, setting this to OverflowModeOn marks group 1. A
				// later ConfigurationKEIEN set patches the same buffer, so Flush sends a single
				// group 1 transfer holding both new values plus the defaults of the other six
				// fields.
				__SetValueUInt(1, "value__configuration_ovr_flow_m", (uint)value);
			}
		}
		
		public TypeCfgIntCfg ConfigurationINTCFG
		{
			get
			{
				return (TypeCfgIntCfg)__GetValueUInt(1, "value__configuration_int_cfg");
			}
			set
			{
				__SetValueUInt(1, "value__configuration_int_cfg", (uint)value);
			}
		}
		
		public TypeCfgOvrFlowIen ConfigurationOVRFLOWIEN
		{
			get
			{
				return (TypeCfgOvrFlowIen)__GetValueUInt(1, "value__configuration_ovr_flow_ien");
			}
			set
			{
				// With AutoFlush on, each of the eight configuration setters sends the full group
				// 1 image, so setting three of them costs three transfers.
				__SetValueUInt(1, "value__configuration_ovr_flow_ien", (uint)value);
			}
		}
		
		public TypeCfgKLckM ConfigurationKLCKIM
		{
			get
			{
				// The property name and its enum type differ (KLCKIM and TypeCfgKLckM); both refer
				// to the same field id in group 1.
				return (TypeCfgKLckM)__GetValueUInt(1, "value__configuration_k_lck_im");
			}
			set
			{
				__SetValueUInt(1, "value__configuration_k_lck_im", (uint)value);
			}
		}
		
		public TypeCfgGpiIen ConfigurationGPIIEN
		{
			get
			{
				return (TypeCfgGpiIen)__GetValueUInt(1, "value__configuration_gpi_ien");
			}
			set
			{
				// The value passes through set_DataAsUInt for field gpi_ien only; the other bits
				// of group 1 follow the buffer.
				__SetValueUInt(1, "value__configuration_gpi_ien", (uint)value);
			}
		}
		
		public TypeCfgKeIen ConfigurationKEIEN
		{
			get
			{
				return (TypeCfgKeIen)__GetValueUInt(1, "value__configuration_ke_ien");
			}
			set
			{
				__SetValueUInt(1, "value__configuration_ke_ien", (uint)value);
			}
		}
		
		/// <summary>
		/// Interrupt status fields share group 2. A set writes the given value together with the
		/// cached values of the other three status fields.
		/// </summary>
		public TypeIntStatOvrFlowInt InterruptStatusOVRFLOWINT
		{
			get
			{
				// Each of the four status getters reads group 2 on its own. Checking all four
				// flags takes four reads, and a flag can change between them.
				return (TypeIntStatOvrFlowInt)__GetValueUInt(2, "value__interrupt_status_ovr_flow_int");
			}
			set
			{
				// The other three flags in this transfer come from the transmit buffer. A
				// preceding get fills only the separate receive message, so it does not update
				// them.
				__SetValueUInt(2, "value__interrupt_status_ovr_flow_int", (uint)value);
			}
		}
		
		public TypeIntStatKLckInt InterruptStatusKLCKINT
		{
			get
			{
				return (TypeIntStatKLckInt)__GetValueUInt(2, "value__interrupt_status_k_lck_int");
			}
			set
			{
				__SetValueUInt(2, "value__interrupt_status_k_lck_int", (uint)value);
			}
		}
		
		public TypeIntStatGpiInt InterruptStatusGPIINT
		{
			get
			{
				return (TypeIntStatGpiInt)__GetValueUInt(2, "value__interrupt_status_gpi_int");
			}
			set
			{
				__SetValueUInt(2, "value__interrupt_status_gpi_int", (uint)value);
			}
		}
		
		public TypeIntStatKeInt InterruptStatusKEINT
		{
			get
			{
				return (TypeIntStatKeInt)__GetValueUInt(2, "value__interrupt_status_ke_int");
			}
			set
			{
				__SetValueUInt(2, "value__interrupt_status_ke_int", (uint)value);
			}
		}
		
		public TypeKeyLckEcStatKLckEn KeylockEventCounterKLCKEN
		{
			get
			{
				// Reads group 3, which also holds LCK2LCK1 and KEC.
				return (TypeKeyLckEcStatKLckEn)__GetValueUInt(3, "value__keylock__event_counter_k_lck_en");
			}
			set
			{
				// Resends group 3 with KEC taken from its last value set through
				// KeylockEventCounterKEC or, before that, the file default.
				__SetValueUInt(3, "value__keylock__event_counter_k_lck_en", (uint)value);
			}
		}
		
		/// <summary>
		/// Read-only. There is no setter, so this field is only ever written as part of its
		/// register when another field of group 3 is set. It then carries the cached transmit
		/// value.
		/// </summary>
		public TypeKeyLckEcStatLck2Lck1 KeylockEventCounterLCK2LCK1
		{
			get
			{
				// A switch over the two named members needs a default branch, because raw values 1
				// and 2 also come back from this cast.
				return (TypeKeyLckEcStatLck2Lck1)__GetValueUInt(3, "value__keylock__event_counter_lck2_lck1");
			}
		}
		
		public byte KeylockEventCounterKEC
		{
			get
			{
				// (byte) keeps the low 8 bits, so a field of 8 bits or fewer passes unchanged.
				return (byte)__GetValueUInt(3, "value__keylock__event_counter_kec");
			}
			set
			{
				// Sends group 3 with KLCKEN and LCK2LCK1 from the transmit buffer.
				__SetValueUInt(3, "value__keylock__event_counter_kec", value);
			}
		}
		
		/// <summary>
		/// The key event slots A to J map to groups 4 to 13, one group per letter, with the key
		/// number and status in the same register.
		/// </summary>
		public byte KeyEventAKeyNumber
		{
			get
			{
				// Slot A is group 4, and each later letter adds one, so J is 4 + 9 = 13.
				return (byte)__GetValueUInt(4, "value__key_event_a_key_number");
			}
			set
			{
				// Resends group 4 with KeyEventAStatus as held in the transmit buffer.
				__SetValueUInt(4, "value__key_event_a_key_number", value);
			}
		}
		
		public TypeKeyEventStatus KeyEventAStatus
		{
			get
			{
				// Key number and status sit in one group, yet the class has no single read
				// returning both. A matching pair needs two gets, each doing its own transfer.
				return (TypeKeyEventStatus)__GetValueUInt(4, "value__key_event_a_status");
			}
			set
			{
				__SetValueUInt(4, "value__key_event_a_status", (uint)value);
			}
		}
		
		public byte KeyEventBKeyNumber
		{
			get
			{
				return (byte)__GetValueUInt(5, "value__key_event_b_key_number");
			}
			set
			{
				__SetValueUInt(5, "value__key_event_b_key_number", value);
			}
		}
		
		public TypeKeyEventStatus KeyEventBStatus
		{
			get
			{
				return (TypeKeyEventStatus)__GetValueUInt(5, "value__key_event_b_status");
			}
			set
			{
				__SetValueUInt(5, "value__key_event_b_status", (uint)value);
			}
		}
		
		public byte KeyEventCKeyNumber
		{
			get
			{
				return (byte)__GetValueUInt(6, "value__key_event_c_key_number");
			}
			set
			{
				__SetValueUInt(6, "value__key_event_c_key_number", value);
			}
		}
		
		public TypeKeyEventStatus KeyEventCStatus
		{
			get
			{
				return (TypeKeyEventStatus)__GetValueUInt(6, "value__key_event_c_status");
			}
			set
			{
				__SetValueUInt(6, "value__key_event_c_status", (uint)value);
			}
		}
		
		public byte KeyEventDKeyNumber
		{
			get
			{
				// D is the fourth letter, so its group is 4 + 3 = 7.
				return (byte)__GetValueUInt(7, "value__key_event_d_key_number");
			}
			set
			{
				__SetValueUInt(7, "value__key_event_d_key_number", value);
			}
		}
		
		public TypeKeyEventStatus KeyEventDStatus
		{
			get
			{
				return (TypeKeyEventStatus)__GetValueUInt(7, "value__key_event_d_status");
			}
			set
			{
				__SetValueUInt(7, "value__key_event_d_status", (uint)value);
			}
		}
		
		public byte KeyEventEKeyNumber
		{
			get
			{
				return (byte)__GetValueUInt(8, "value__key_event_e_key_number");
			}
			set
			{
				__SetValueUInt(8, "value__key_event_e_key_number", value);
			}
		}
		
		public TypeKeyEventStatus KeyEventEStatus
		{
			get
			{
				return (TypeKeyEventStatus)__GetValueUInt(8, "value__key_event_e_status");
			}
			set
			{
				__SetValueUInt(8, "value__key_event_e_status", (uint)value);
			}
		}
		
		public byte KeyEventFKeyNumber
		{
			get
			{
				return (byte)__GetValueUInt(9, "value__key_event_f_key_number");
			}
			set
			{
				__SetValueUInt(9, "value__key_event_f_key_number", value);
			}
		}
		
		public TypeKeyEventStatus KeyEventFStatus
		{
			get
			{
				return (TypeKeyEventStatus)__GetValueUInt(9, "value__key_event_f_status");
			}
			set
			{
				__SetValueUInt(9, "value__key_event_f_status", (uint)value);
			}
		}
		
		public byte KeyEventGKeyNumber
		{
			get
			{
				// G is the seventh letter, so its group is 4 + 6 = 10.
				return (byte)__GetValueUInt(10, "value__key_event_g_key_number");
			}
			set
			{
				__SetValueUInt(10, "value__key_event_g_key_number", value);
			}
		}
		
		public TypeKeyEventStatus KeyEventGStatus
		{
			get
			{
				return (TypeKeyEventStatus)__GetValueUInt(10, "value__key_event_g_status");
			}
			set
			{
				__SetValueUInt(10, "value__key_event_g_status", (uint)value);
			}
		}
		
		public byte KeyEventHKeyNumber
		{
			get
			{
				return (byte)__GetValueUInt(11, "value__key_event_h_key_number");
			}
			set
			{
				__SetValueUInt(11, "value__key_event_h_key_number", value);
			}
		}
		
		public TypeKeyEventStatus KeyEventHStatus
		{
			get
			{
				return (TypeKeyEventStatus)__GetValueUInt(11, "value__key_event_h_status");
			}
			set
			{
				__SetValueUInt(11, "value__key_event_h_status", (uint)value);
			}
		}
		
		public byte KeyEventIKeyNumber
		{
			get
			{
				return (byte)__GetValueUInt(12, "value__key_event_i_key_number");
			}
			set
			{
				__SetValueUInt(12, "value__key_event_i_key_number", value);
			}
		}
		
		public TypeKeyEventStatus KeyEventIStatus
		{
			get
			{
				return (TypeKeyEventStatus)__GetValueUInt(12, "value__key_event_i_status");
			}
			set
			{
				__SetValueUInt(12, "value__key_event_i_status", (uint)value);
			}
		}
		
		public byte KeyEventJKeyNumber
		{
			get
			{
				// J is the last slot, group 13.
				return (byte)__GetValueUInt(13, "value__key_event_j_key_number");
			}
			set
			{
				__SetValueUInt(13, "value__key_event_j_key_number", value);
			}
		}
		
		public TypeKeyEventStatus KeyEventJStatus
		{
			get
			{
				return (TypeKeyEventStatus)__GetValueUInt(13, "value__key_event_j_status");
			}
			set
			{
				__SetValueUInt(13, "value__key_event_j_status", (uint)value);
			}
		}
		
		/// <summary>
		/// This field and KeypadLockInterruptMaskTimer share group 14, so writing one resends the
		/// cached value of the other.
		/// </summary>
		public TypeKpLckTmrKimt KeypadUnlock1TimerToKeypadUnlock2Timer
		{
			get
			{
				// Reads group 14 and casts the raw timer field. Only 0 maps to the named Disabled
				// member.
				return (TypeKpLckTmrKimt)__GetValueUInt(14, "value__keypad_unlock_1_timer_to_keypad_unlock_2_timer");
			}
			set
			{
				// (uint) passes a raw timer value cast to the enum through unchanged, for example
				// (TypeKpLckTmrKimt)3 sends 3.
				__SetValueUInt(14, "value__keypad_unlock_1_timer_to_keypad_unlock_2_timer", (uint)value);
			}
		}
		
		public TypeKpLckTmrKllt KeypadLockInterruptMaskTimer
		{
			get
			{
				return (TypeKpLckTmrKllt)__GetValueUInt(14, "value__keypad_lock_interrupt_mask_timer");
			}
			set
			{
				// Writes group 14 with KeypadUnlock1TimerToKeypadUnlock2Timer taken from the
				// transmit buffer.
				__SetValueUInt(14, "value__keypad_lock_interrupt_mask_timer", (uint)value);
			}
		}
		
		public TypeUnlock UnlockKey1
		{
			get
			{
				// Each unlock key has its own group, 15 and 16, so setting one never resends the
				// other.
				return (TypeUnlock)__GetValueUInt(15, "value__unlock_key_1");
			}
			set
			{
				__SetValueUInt(15, "value__unlock_key_1", (uint)value);
			}
		}
		
		public TypeUnlock UnlockKey2
		{
			get
			{
				// Group 16 holds only this field among the properties shown, so its setter resends
				// no other property's data.
				return (TypeUnlock)__GetValueUInt(16, "value__unlock_key_2");
			}
			set
			{
				__SetValueUInt(16, "value__unlock_key_2", (uint)value);
			}
		}
		
		/// <summary>
		/// GPIO banks use three groups per function: R7 to R0 in the first, C7 to C0 in the second,
		/// and C9/C8 in the third. This family uses groups 17 to 19.
		/// </summary>
		public byte GPIOInterruptStatus1R7
		{
			get
			{
				// Returned as byte rather than an enum, so the caller sees the raw field value for
				// pin R7.
				return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r7");
			}
			set
			{
				// Sends all eight R pin fields of group 17, with the seven untouched pins taken
				// from the transmit buffer.
				__SetValueUInt(17, "value__gpio_interrupt_status_1_r7", value);
			}
		}
		
		public byte GPIOInterruptStatus1R6
		{
			get
			{
				return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r6");
			}
			set
			{
				__SetValueUInt(17, "value__gpio_interrupt_status_1_r6", value);
			}
		}
		
		public byte GPIOInterruptStatus1R5
		{
			get
			{
				return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r5");
			}
			set
			{
				__SetValueUInt(17, "value__gpio_interrupt_status_1_r5", value);
			}
		}
		
		public byte GPIOInterruptStatus1R4
		{
			get
			{
				return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r4");
			}
			set
			{
				__SetValueUInt(17, "value__gpio_interrupt_status_1_r4", value);
			}
		}
		
		public byte GPIOInterruptStatus1R3
		{
			get
			{
				return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r3");
			}
			set
			{
				__SetValueUInt(17, "value__gpio_interrupt_status_1_r3", value);
			}
		}
		
		public byte GPIOInterruptStatus1R2
		{
			get
			{
				return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r2");
			}
			set
			{
				__SetValueUInt(17, "value__gpio_interrupt_status_1_r2", value);
			}
		}
		
		public byte GPIOInterruptStatus1R1
		{
			get
			{
				return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r1");
			}
			set
			{
				__SetValueUInt(17, "value__gpio_interrupt_status_1_r1", value);
			}
		}
		
		public byte GPIOInterruptStatus1R0
		{
			get
			{
				return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r0");
			}
			set
			{
				__SetValueUInt(17, "value__gpio_interrupt_status_1_r0", value);
			}
		}
		
		public byte GPIOInterruptStatus2C7
		{
			get
			{
				// First field of group 18, the C7 to C0 bank. __Init locates this group through
				// c7.
				return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c7");
			}
			set
			{
				__SetValueUInt(18, "value__gpio_interrupt_status_2_c7", value);
			}
		}
		
		public byte GPIOInterruptStatus2C6
		{
			get
			{
				return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c6");
			}
			set
			{
				__SetValueUInt(18, "value__gpio_interrupt_status_2_c6", value);
			}
		}
		
		public byte GPIOInterruptStatus2C5
		{
			get
			{
				return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c5");
			}
			set
			{
				__SetValueUInt(18, "value__gpio_interrupt_status_2_c5", value);
			}
		}
		
		public byte GPIOInterruptStatus2C4
		{
			get
			{
				return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c4");
			}
			set
			{
				__SetValueUInt(18, "value__gpio_interrupt_status_2_c4", value);
			}
		}
		
		public byte GPIOInterruptStatus2C3
		{
			get
			{
				return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c3");
			}
			set
			{
				__SetValueUInt(18, "value__gpio_interrupt_status_2_c3", value);
			}
		}
		
		public byte GPIOInterruptStatus2C2
		{
			get
			{
				return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c2");
			}
			set
			{
				__SetValueUInt(18, "value__gpio_interrupt_status_2_c2", value);
			}
		}
		
		public byte GPIOInterruptStatus2C1
		{
			get
			{
				return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c1");
			}
			set
			{
				__SetValueUInt(18, "value__gpio_interrupt_status_2_c1", value);
			}
		}
		
		public byte GPIOInterruptStatus2C0
		{
			get
			{
				return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c0");
			}
			set
			{
				__SetValueUInt(18, "value__gpio_interrupt_status_2_c0", value);
			}
		}
		
		public byte GPIOInterruptStatus3C9
		{
			get
			{
				// __Init locates group 19 through the c9 id, so both C9 and C8 properties must
				// keep index 19.
				return (byte)__GetValueUInt(19, "value__gpio_interrupt_status_3_c9");
			}
			set
			{
				__SetValueUInt(19, "value__gpio_interrupt_status_3_c9", value);
			}
		}
		
		public byte GPIOInterruptStatus3C8
		{
			get
			{
				return (byte)__GetValueUInt(19, "value__gpio_interrupt_status_3_c8");
			}
			set
			{
				__SetValueUInt(19, "value__gpio_interrupt_status_3_c8", value);
			}
		}
		
		/// <summary>
		/// Data status uses groups 20 to 22. A get reflects the pin state at the moment of the
		/// read.
		/// </summary>
		public byte GPIODataStatus1R7
		{
			get
			{
				// Reads group 20 at the moment of the call, so consecutive pin reads can reflect
				// different moments.
				return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r7");
			}
			set
			{
				// Like every other setter, it patches the transmit buffer of group 20 and then
				// sends it or marks it.
				__SetValueUInt(20, "value__gpio_data_status_1_r7", value);
			}
		}
		
		public byte GPIODataStatus1R6
		{
			get
			{
				return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r6");
			}
			set
			{
				__SetValueUInt(20, "value__gpio_data_status_1_r6", value);
			}
		}
		
		public byte GPIODataStatus1R5
		{
			get
			{
				return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r5");
			}
			set
			{
				__SetValueUInt(20, "value__gpio_data_status_1_r5", value);
			}
		}
		
		public byte GPIODataStatus1R4
		{
			get
			{
				return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r4");
			}
			set
			{
				__SetValueUInt(20, "value__gpio_data_status_1_r4", value);
			}
		}
		
		public byte GPIODataStatus1R3
		{
			get
			{
				return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r3");
			}
			set
			{
				__SetValueUInt(20, "value__gpio_data_status_1_r3", value);
			}
		}
		
		public byte GPIODataStatus1R2
		{
			get
			{
				return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r2");
			}
			set
			{
				__SetValueUInt(20, "value__gpio_data_status_1_r2", value);
			}
		}
		
		public byte GPIODataStatus1R1
		{
			get
			{
				return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r1");
			}
			set
			{
				__SetValueUInt(20, "value__gpio_data_status_1_r1", value);
			}
		}
		
		public byte GPIODataStatus1R0
		{
			get
			{
				return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r0");
			}
			set
			{
				__SetValueUInt(20, "value__gpio_data_status_1_r0", value);
			}
		}
		
		public byte GPIODataStatus2C7
		{
			get
			{
				return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c7");
			}
			set
			{
				__SetValueUInt(21, "value__gpio_data_status_2_c7", value);
			}
		}
		
		public byte GPIODataStatus2C6
		{
			get
			{
				return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c6");
			}
			set
			{
				__SetValueUInt(21, "value__gpio_data_status_2_c6", value);
			}
		}
		
		public byte GPIODataStatus2C5
		{
			get
			{
				return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c5");
			}
			set
			{
				__SetValueUInt(21, "value__gpio_data_status_2_c5", value);
			}
		}
		
		public byte GPIODataStatus2C4
		{
			get
			{
				return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c4");
			}
			set
			{
				__SetValueUInt(21, "value__gpio_data_status_2_c4", value);
			}
		}
		
		public byte GPIODataStatus2C3
		{
			get
			{
				return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c3");
			}
			set
			{
				__SetValueUInt(21, "value__gpio_data_status_2_c3", value);
			}
		}
		
		public byte GPIODataStatus2C2
		{
			get
			{
				return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c2");
			}
			set
			{
				__SetValueUInt(21, "value__gpio_data_status_2_c2", value);
			}
		}
		
		public byte GPIODataStatus2C1
		{
			get
			{
				return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c1");
			}
			set
			{
				__SetValueUInt(21, "value__gpio_data_status_2_c1", value);
			}
		}
		
		public byte GPIODataStatus2C0
		{
			get
			{
				return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c0");
			}
			set
			{
				__SetValueUInt(21, "value__gpio_data_status_2_c0", value);
			}
		}
		
		public byte GPIODataStatus3C9
		{
			get
			{
				// Group 22 is the third data status bank, holding C9 and C8.
				return (byte)__GetValueUInt(22, "value__gpio_data_status_3_c9");
			}
			set
			{
				__SetValueUInt(22, "value__gpio_data_status_3_c9", value);
			}
		}
		
		public byte GPIODataStatus3C8
		{
			get
			{
				return (byte)__GetValueUInt(22, "value__gpio_data_status_3_c8");
			}
			set
			{
				__SetValueUInt(22, "value__gpio_data_status_3_c8", value);
			}
		}
		
		/// <summary>
		/// Data out uses groups 23 to 25. Setting one pin resends all pins of its bank from the
		/// transmit buffer, so other output pins take their cached values, not necessarily what the
		/// device currently drives.
		/// </summary>
		public byte GPIODataOut1R7
		{
			get
			{
				// Reads the device into the receive message, so it shows the register's current
				// content. This can differ from the transmit buffer the setters build on.
				return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r7");
			}
			set
			{
				// Example: with AutoFlush on, setting GPIODataOut1R7 to 1 and then GPIODataOut1R6
				// to 1 sends group 23 twice. The second transfer carries R7 = 1 from the buffer
				// along with R6 = 1.
				__SetValueUInt(23, "value__gpio_data_out_1_r7", value);
			}
		}
		
		public byte GPIODataOut1R6
		{
			get
			{
				return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r6");
			}
			set
			{
				__SetValueUInt(23, "value__gpio_data_out_1_r6", value);
			}
		}
		
		public byte GPIODataOut1R5
		{
			get
			{
				return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r5");
			}
			set
			{
				__SetValueUInt(23, "value__gpio_data_out_1_r5", value);
			}
		}
		
		public byte GPIODataOut1R4
		{
			get
			{
				return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r4");
			}
			set
			{
				__SetValueUInt(23, "value__gpio_data_out_1_r4", value);
			}
		}
		
		public byte GPIODataOut1R3
		{
			get
			{
				return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r3");
			}
			set
			{
				__SetValueUInt(23, "value__gpio_data_out_1_r3", value);
			}
		}
		
		public byte GPIODataOut1R2
		{
			get
			{
				return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r2");
			}
			set
			{
				__SetValueUInt(23, "value__gpio_data_out_1_r2", value);
			}
		}
		
		public byte GPIODataOut1R1
		{
			get
			{
				return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r1");
			}
			set
			{
				__SetValueUInt(23, "value__gpio_data_out_1_r1", value);
			}
		}
		
		public byte GPIODataOut1R0
		{
			get
			{
				return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r0");
			}
			set
			{
				// R0 is the last field of group 23; the R bank spans eight properties from R7 down
				// to R0.
				__SetValueUInt(23, "value__gpio_data_out_1_r0", value);
			}
		}
		
		public byte GPIODataOut2C7
		{
			get
			{
				return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c7");
			}
			set
			{
				__SetValueUInt(24, "value__gpio_data_out_2_c7", value);
			}
		}
		
		public byte GPIODataOut2C6
		{
			get
			{
				return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c6");
			}
			set
			{
				__SetValueUInt(24, "value__gpio_data_out_2_c6", value);
			}
		}
		
		public byte GPIODataOut2C5
		{
			get
			{
				return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c5");
			}
			set
			{
				__SetValueUInt(24, "value__gpio_data_out_2_c5", value);
			}
		}
		
		public byte GPIODataOut2C4
		{
			get
			{
				return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c4");
			}
			set
			{
				__SetValueUInt(24, "value__gpio_data_out_2_c4", value);
			}
		}
		
		public byte GPIODataOut2C3
		{
			get
			{
				return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c3");
			}
			set
			{
				__SetValueUInt(24, "value__gpio_data_out_2_c3", value);
			}
		}
		
		public byte GPIODataOut2C2
		{
			get
			{
				return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c2");
			}
			set
			{
				__SetValueUInt(24, "value__gpio_data_out_2_c2", value);
			}
		}
		
		public byte GPIODataOut2C1
		{
			get
			{
				return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c1");
			}
			set
			{
				__SetValueUInt(24, "value__gpio_data_out_2_c1", value);
			}
		}
		
		public byte GPIODataOut2C0
		{
			get
			{
				return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c0");
			}
			set
			{
				__SetValueUInt(24, "value__gpio_data_out_2_c0", value);
			}
		}
		
		public byte GPIODataOut3C9
		{
			get
			{
				return (byte)__GetValueUInt(25, "value__gpio_data_out_3_c9");
			}
			set
			{
				// Group 25 holds only C9 and C8, so setting one resends the other from the buffer.
				__SetValueUInt(25, "value__gpio_data_out_3_c9", value);
			}
		}
		
		public byte GPIODataOut3C8
		{
			get
			{
				return (byte)__GetValueUInt(25, "value__gpio_data_out_3_c8");
			}
			set
			{
				__SetValueUInt(25, "value__gpio_data_out_3_c8", value);
			}
		}
		
		/// <summary>
		/// Interrupt enable uses groups 26 to 28.
		/// </summary>
		public byte GPIOInterruptEnable1R7
		{
			get
			{
				// Reads group 26, the R bank of interrupt enables.
				return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r7");
			}
			set
			{
				// The other seven R enables in this transfer follow the transmit buffer.
				__SetValueUInt(26, "value__gpio_interrupt_enable_1_r7", value);
			}
		}
		
		public byte GPIOInterruptEnable1R6
		{
			get
			{
				return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r6");
			}
			set
			{
				__SetValueUInt(26, "value__gpio_interrupt_enable_1_r6", value);
			}
		}
		
		public byte GPIOInterruptEnable1R5
		{
			get
			{
				return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r5");
			}
			set
			{
				__SetValueUInt(26, "value__gpio_interrupt_enable_1_r5", value);
			}
		}
		
		public byte GPIOInterruptEnable1R4
		{
			get
			{
				return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r4");
			}
			set
			{
				__SetValueUInt(26, "value__gpio_interrupt_enable_1_r4", value);
			}
		}
		
		public byte GPIOInterruptEnable1R3
		{
			get
			{
				return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r3");
			}
			set
			{
				__SetValueUInt(26, "value__gpio_interrupt_enable_1_r3", value);
			}
		}
		
		public byte GPIOInterruptEnable1R2
		{
			get
			{
				return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r2");
			}
			set
			{
				__SetValueUInt(26, "value__gpio_interrupt_enable_1_r2", value);
			}
		}
		
		public byte GPIOInterruptEnable1R1
		{
			get
			{
				return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r1");
			}
			set
			{
				__SetValueUInt(26, "value__gpio_interrupt_enable_1_r1", value);
			}
		}
		
		public byte GPIOInterruptEnable1R0
		{
			get
			{
				return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r0");
			}
			set
			{
				__SetValueUInt(26, "value__gpio_interrupt_enable_1_r0", value);
			}
		}
		
		public byte GPIOInterruptEnable2C7
		{
			get
			{
				return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c7");
			}
			set
			{
				__SetValueUInt(27, "value__gpio_interrupt_enable_2_c7", value);
			}
		}
		
		public byte GPIOInterruptEnable2C6
		{
			get
			{
				return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c6");
			}
			set
			{
				__SetValueUInt(27, "value__gpio_interrupt_enable_2_c6", value);
			}
		}
		
		public byte GPIOInterruptEnable2C5
		{
			get
			{
				return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c5");
			}
			set
			{
				__SetValueUInt(27, "value__gpio_interrupt_enable_2_c5", value);
			}
		}
		
		public byte GPIOInterruptEnable2C4
		{
			get
			{
				return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c4");
			}
			set
			{
				__SetValueUInt(27, "value__gpio_interrupt_enable_2_c4", value);
			}
		}
		
		public byte GPIOInterruptEnable2C3
		{
			get
			{
				return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c3");
			}
			set
			{
				__SetValueUInt(27, "value__gpio_interrupt_enable_2_c3", value);
			}
		}
		
		public byte GPIOInterruptEnable2C2
		{
			get
			{
				return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c2");
			}
			set
			{
				__SetValueUInt(27, "value__gpio_interrupt_enable_2_c2", value);
			}
		}
		
		public byte GPIOInterruptEnable2C1
		{
			get
			{
				return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c1");
			}
			set
			{
				__SetValueUInt(27, "value__gpio_interrupt_enable_2_c1", value);
			}
		}
		
		public byte GPIOInterruptEnable2C0
		{
			get
			{
				return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c0");
			}
			set
			{
				__SetValueUInt(27, "value__gpio_interrupt_enable_2_c0", value);
			}
		}
		
		public byte GPIOInterruptEnable3C9
		{
			get
			{
				return (byte)__GetValueUInt(28, "value__gpio_interrupt_enable_3_c9");
			}
			set
			{
				// Group 28 is the C9/C8 bank of interrupt enables.
				__SetValueUInt(28, "value__gpio_interrupt_enable_3_c9", value);
			}
		}
		
		public byte GPIOInterruptEnable3C8
		{
			get
			{
				return (byte)__GetValueUInt(28, "value__gpio_interrupt_enable_3_c8");
			}
			set
			{
				__SetValueUInt(28, "value__gpio_interrupt_enable_3_c8", value);
			}
		}
		
		/// <summary>
		/// Keypad or GPIO selection uses groups 29 to 31. Since the setter resends the whole bank,
		/// pins not touched since construction are written with the file defaults.
		/// </summary>
		public TypeKpGpio KeypadOrGPIOSelection1R7
		{
			get
			{
				// 0 maps to GPIO and 1 to KPMatrix. Any other raw value returns an unnamed
				// TypeKpGpio.
				return (TypeKpGpio)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r7");
			}
			set
			{
				// (uint) gives 0 for GPIO and 1 for KPMatrix, written into field r7 of group 29.
				__SetValueUInt(29, "value__keypad_or_gpio_selection_1_r7", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection1R6
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r6");
			}
			set
			{
				__SetValueUInt(29, "value__keypad_or_gpio_selection_1_r6", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection1R5
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r5");
			}
			set
			{
				__SetValueUInt(29, "value__keypad_or_gpio_selection_1_r5", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection1R4
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r4");
			}
			set
			{
				__SetValueUInt(29, "value__keypad_or_gpio_selection_1_r4", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection1R3
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r3");
			}
			set
			{
				__SetValueUInt(29, "value__keypad_or_gpio_selection_1_r3", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection1R2
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r2");
			}
			set
			{
				__SetValueUInt(29, "value__keypad_or_gpio_selection_1_r2", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection1R1
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r1");
			}
			set
			{
				__SetValueUInt(29, "value__keypad_or_gpio_selection_1_r1", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection1R0
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r0");
			}
			set
			{
				__SetValueUInt(29, "value__keypad_or_gpio_selection_1_r0", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection2C7
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c7");
			}
			set
			{
				__SetValueUInt(30, "value__keypad_or_gpio_selection_2_c7", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection2C6
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c6");
			}
			set
			{
				__SetValueUInt(30, "value__keypad_or_gpio_selection_2_c6", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection2C5
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c5");
			}
			set
			{
				__SetValueUInt(30, "value__keypad_or_gpio_selection_2_c5", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection2C4
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c4");
			}
			set
			{
				__SetValueUInt(30, "value__keypad_or_gpio_selection_2_c4", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection2C3
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c3");
			}
			set
			{
				__SetValueUInt(30, "value__keypad_or_gpio_selection_2_c3", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection2C2
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c2");
			}
			set
			{
				__SetValueUInt(30, "value__keypad_or_gpio_selection_2_c2", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection2C1
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c1");
			}
			set
			{
				__SetValueUInt(30, "value__keypad_or_gpio_selection_2_c1", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection2C0
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c0");
			}
			set
			{
				__SetValueUInt(30, "value__keypad_or_gpio_selection_2_c0", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection3C9
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(31, "value__keypad_or_gpio_selection_3_c9");
			}
			set
			{
				// Group 31 carries the C9 and C8 selections; C9 is the id __Init uses to find it.
				__SetValueUInt(31, "value__keypad_or_gpio_selection_3_c9", (uint)value);
			}
		}
		
		public TypeKpGpio KeypadOrGPIOSelection3C8
		{
			get
			{
				return (TypeKpGpio)__GetValueUInt(31, "value__keypad_or_gpio_selection_3_c8");
			}
			set
			{
				__SetValueUInt(31, "value__keypad_or_gpio_selection_3_c8", (uint)value);
			}
		}
		
		/// <summary>
		/// GPI event mode uses groups 32 to 34.
		/// </summary>
		public TypeGpiEmReg GPIEventMode1R7
		{
			get
			{
				// Reads group 32 and maps the bit: 1 gives GPIPartOfEventFIFO.
				return (TypeGpiEmReg)__GetValueUInt(32, "value__gpi_event_mode_1_r7");
			}
			set
			{
				// Sends group 32 with the other seven R pins' event mode from the transmit buffer.
				__SetValueUInt(32, "value__gpi_event_mode_1_r7", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode1R6
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(32, "value__gpi_event_mode_1_r6");
			}
			set
			{
				__SetValueUInt(32, "value__gpi_event_mode_1_r6", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode1R5
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(32, "value__gpi_event_mode_1_r5");
			}
			set
			{
				__SetValueUInt(32, "value__gpi_event_mode_1_r5", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode1R4
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(32, "value__gpi_event_mode_1_r4");
			}
			set
			{
				__SetValueUInt(32, "value__gpi_event_mode_1_r4", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode1R3
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(32, "value__gpi_event_mode_1_r3");
			}
			set
			{
				__SetValueUInt(32, "value__gpi_event_mode_1_r3", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode1R2
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(32, "value__gpi_event_mode_1_r2");
			}
			set
			{
				__SetValueUInt(32, "value__gpi_event_mode_1_r2", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode1R1
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(32, "value__gpi_event_mode_1_r1");
			}
			set
			{
				__SetValueUInt(32, "value__gpi_event_mode_1_r1", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode1R0
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(32, "value__gpi_event_mode_1_r0");
			}
			set
			{
				__SetValueUInt(32, "value__gpi_event_mode_1_r0", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode2C7
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(33, "value__gpi_event_mode_2_c7");
			}
			set
			{
				__SetValueUInt(33, "value__gpi_event_mode_2_c7", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode2C6
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(33, "value__gpi_event_mode_2_c6");
			}
			set
			{
				__SetValueUInt(33, "value__gpi_event_mode_2_c6", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode2C5
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(33, "value__gpi_event_mode_2_c5");
			}
			set
			{
				__SetValueUInt(33, "value__gpi_event_mode_2_c5", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode2C4
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(33, "value__gpi_event_mode_2_c4");
			}
			set
			{
				__SetValueUInt(33, "value__gpi_event_mode_2_c4", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode2C3
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(33, "value__gpi_event_mode_2_c3");
			}
			set
			{
				__SetValueUInt(33, "value__gpi_event_mode_2_c3", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode2C2
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(33, "value__gpi_event_mode_2_c2");
			}
			set
			{
				__SetValueUInt(33, "value__gpi_event_mode_2_c2", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode2C1
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(33, "value__gpi_event_mode_2_c1");
			}
			set
			{
				__SetValueUInt(33, "value__gpi_event_mode_2_c1", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode2C0
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(33, "value__gpi_event_mode_2_c0");
			}
			set
			{
				__SetValueUInt(33, "value__gpi_event_mode_2_c0", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode3C9
		{
			get
			{
				// Group 34 is the C9/C8 bank of event modes.
				return (TypeGpiEmReg)__GetValueUInt(34, "value__gpi_event_mode_3_c9");
			}
			set
			{
				__SetValueUInt(34, "value__gpi_event_mode_3_c9", (uint)value);
			}
		}
		
		public TypeGpiEmReg GPIEventMode3C8
		{
			get
			{
				return (TypeGpiEmReg)__GetValueUInt(34, "value__gpi_event_mode_3_c8");
			}
			set
			{
				__SetValueUInt(34, "value__gpi_event_mode_3_c8", (uint)value);
			}
		}
		
		/// <summary>
		/// Data direction uses groups 35 to 37. When ordering matters, setting direction and output
		/// level is subject to Flush's ascending index order: data out (23 to 25) is sent before
		/// direction (35 to 37).
		/// </summary>
		public TypeGpioDir GPIODataDirection1R7
		{
			get
			{
				// The read shows the direction the device holds now, not any value buffered by a
				// setter while AutoFlush is off.
				return (TypeGpioDir)__GetValueUInt(35, "value__gpio_data_direction_1_r7");
			}
			set
			{
				// Example: with AutoFlush off, setting GPIODataDirection1R0 to Output and then
				// GPIODataOut1R0 to 1 marks groups 35 and 23. Flush sends 23 first and 35 second,
				// regardless of call order.
				__SetValueUInt(35, "value__gpio_data_direction_1_r7", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection1R6
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(35, "value__gpio_data_direction_1_r6");
			}
			set
			{
				__SetValueUInt(35, "value__gpio_data_direction_1_r6", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection1R5
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(35, "value__gpio_data_direction_1_r5");
			}
			set
			{
				__SetValueUInt(35, "value__gpio_data_direction_1_r5", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection1R4
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(35, "value__gpio_data_direction_1_r4");
			}
			set
			{
				__SetValueUInt(35, "value__gpio_data_direction_1_r4", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection1R3
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(35, "value__gpio_data_direction_1_r3");
			}
			set
			{
				__SetValueUInt(35, "value__gpio_data_direction_1_r3", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection1R2
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(35, "value__gpio_data_direction_1_r2");
			}
			set
			{
				__SetValueUInt(35, "value__gpio_data_direction_1_r2", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection1R1
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(35, "value__gpio_data_direction_1_r1");
			}
			set
			{
				__SetValueUInt(35, "value__gpio_data_direction_1_r1", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection1R0
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(35, "value__gpio_data_direction_1_r0");
			}
			set
			{
				__SetValueUInt(35, "value__gpio_data_direction_1_r0", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection2C7
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(36, "value__gpio_data_direction_2_c7");
			}
			set
			{
				__SetValueUInt(36, "value__gpio_data_direction_2_c7", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection2C6
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(36, "value__gpio_data_direction_2_c6");
			}
			set
			{
				__SetValueUInt(36, "value__gpio_data_direction_2_c6", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection2C5
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(36, "value__gpio_data_direction_2_c5");
			}
			set
			{
				__SetValueUInt(36, "value__gpio_data_direction_2_c5", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection2C4
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(36, "value__gpio_data_direction_2_c4");
			}
			set
			{
				__SetValueUInt(36, "value__gpio_data_direction_2_c4", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection2C3
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(36, "value__gpio_data_direction_2_c3");
			}
			set
			{
				__SetValueUInt(36, "value__gpio_data_direction_2_c3", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection2C2
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(36, "value__gpio_data_direction_2_c2");
			}
			set
			{
				__SetValueUInt(36, "value__gpio_data_direction_2_c2", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection2C1
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(36, "value__gpio_data_direction_2_c1");
			}
			set
			{
				__SetValueUInt(36, "value__gpio_data_direction_2_c1", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection2C0
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(36, "value__gpio_data_direction_2_c0");
			}
			set
			{
				__SetValueUInt(36, "value__gpio_data_direction_2_c0", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection3C9
		{
			get
			{
				// Group 37 is the C9/C8 bank of directions.
				return (TypeGpioDir)__GetValueUInt(37, "value__gpio_data_direction_3_c9");
			}
			set
			{
				__SetValueUInt(37, "value__gpio_data_direction_3_c9", (uint)value);
			}
		}
		
		public TypeGpioDir GPIODataDirection3C8
		{
			get
			{
				return (TypeGpioDir)__GetValueUInt(37, "value__gpio_data_direction_3_c8");
			}
			set
			{
				__SetValueUInt(37, "value__gpio_data_direction_3_c8", (uint)value);
			}
		}
		
		/// <summary>
		/// Level detect uses groups 38 to 40.
		/// </summary>
		public TypeGpioIntLvl GPIOLevelDetect1R7
		{
			get
			{
				// 0 maps to Low and 1 to High for pin R7 in group 38.
				return (TypeGpioIntLvl)__GetValueUInt(38, "value__gpio_level_detect_1_r7");
			}
			set
			{
				// The remaining R pins' levels in this transfer come from the transmit buffer.
				__SetValueUInt(38, "value__gpio_level_detect_1_r7", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect1R6
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(38, "value__gpio_level_detect_1_r6");
			}
			set
			{
				__SetValueUInt(38, "value__gpio_level_detect_1_r6", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect1R5
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(38, "value__gpio_level_detect_1_r5");
			}
			set
			{
				__SetValueUInt(38, "value__gpio_level_detect_1_r5", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect1R4
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(38, "value__gpio_level_detect_1_r4");
			}
			set
			{
				__SetValueUInt(38, "value__gpio_level_detect_1_r4", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect1R3
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(38, "value__gpio_level_detect_1_r3");
			}
			set
			{
				__SetValueUInt(38, "value__gpio_level_detect_1_r3", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect1R2
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(38, "value__gpio_level_detect_1_r2");
			}
			set
			{
				__SetValueUInt(38, "value__gpio_level_detect_1_r2", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect1R1
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(38, "value__gpio_level_detect_1_r1");
			}
			set
			{
				__SetValueUInt(38, "value__gpio_level_detect_1_r1", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect1R0
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(38, "value__gpio_level_detect_1_r0");
			}
			set
			{
				__SetValueUInt(38, "value__gpio_level_detect_1_r0", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect2C7
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(39, "value__gpio_level_detect_2_c7");
			}
			set
			{
				__SetValueUInt(39, "value__gpio_level_detect_2_c7", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect2C6
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(39, "value__gpio_level_detect_2_c6");
			}
			set
			{
				__SetValueUInt(39, "value__gpio_level_detect_2_c6", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect2C5
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(39, "value__gpio_level_detect_2_c5");
			}
			set
			{
				__SetValueUInt(39, "value__gpio_level_detect_2_c5", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect2C4
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(39, "value__gpio_level_detect_2_c4");
			}
			set
			{
				__SetValueUInt(39, "value__gpio_level_detect_2_c4", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect2C3
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(39, "value__gpio_level_detect_2_c3");
			}
			set
			{
				__SetValueUInt(39, "value__gpio_level_detect_2_c3", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect2C2
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(39, "value__gpio_level_detect_2_c2");
			}
			set
			{
				__SetValueUInt(39, "value__gpio_level_detect_2_c2", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect2C1
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(39, "value__gpio_level_detect_2_c1");
			}
			set
			{
				__SetValueUInt(39, "value__gpio_level_detect_2_c1", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect2C0
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(39, "value__gpio_level_detect_2_c0");
			}
			set
			{
				__SetValueUInt(39, "value__gpio_level_detect_2_c0", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect3C9
		{
			get
			{
				// Group 40 holds the C9/C8 level settings.
				return (TypeGpioIntLvl)__GetValueUInt(40, "value__gpio_level_detect_3_c9");
			}
			set
			{
				__SetValueUInt(40, "value__gpio_level_detect_3_c9", (uint)value);
			}
		}
		
		public TypeGpioIntLvl GPIOLevelDetect3C8
		{
			get
			{
				return (TypeGpioIntLvl)__GetValueUInt(40, "value__gpio_level_detect_3_c8");
			}
			set
			{
				__SetValueUInt(40, "value__gpio_level_detect_3_c8", (uint)value);
			}
		}
		
		/// <summary>
		/// Debounce disable uses groups 41 to 43.
		/// </summary>
		public byte DebounceDisable1R7
		{
			get
			{
				// Returns the raw byte for pin R7 of group 41; no enum names the values.
				return (byte)__GetValueUInt(41, "value__debounce_disable_1_r7");
			}
			set
			{
				// Sends all R pin fields of group 41, with untouched pins taken from the buffer.
				__SetValueUInt(41, "value__debounce_disable_1_r7", value);
			}
		}
		
		public byte DebounceDisable1R6
		{
			get
			{
				return (byte)__GetValueUInt(41, "value__debounce_disable_1_r6");
			}
			set
			{
				__SetValueUInt(41, "value__debounce_disable_1_r6", value);
			}
		}
		
		public byte DebounceDisable1R5
		{
			get
			{
				return (byte)__GetValueUInt(41, "value__debounce_disable_1_r5");
			}
			set
			{
				__SetValueUInt(41, "value__debounce_disable_1_r5", value);
			}
		}
		
		public byte DebounceDisable1R4
		{
			get
			{
				return (byte)__GetValueUInt(41, "value__debounce_disable_1_r4");
			}
			set
			{
				__SetValueUInt(41, "value__debounce_disable_1_r4", value);
			}
		}
		
		public byte DebounceDisable1R3
		{
			get
			{
				return (byte)__GetValueUInt(41, "value__debounce_disable_1_r3");
			}
			set
			{
				__SetValueUInt(41, "value__debounce_disable_1_r3", value);
			}
		}
		
		public byte DebounceDisable1R2
		{
			get
			{
				return (byte)__GetValueUInt(41, "value__debounce_disable_1_r2");
			}
			set
			{
				__SetValueUInt(41, "value__debounce_disable_1_r2", value);
			}
		}
		
		public byte DebounceDisable1R1
		{
			get
			{
				return (byte)__GetValueUInt(41, "value__debounce_disable_1_r1");
			}
			set
			{
				__SetValueUInt(41, "value__debounce_disable_1_r1", value);
			}
		}
		
		public byte DebounceDisable1R0
		{
			get
			{
				return (byte)__GetValueUInt(41, "value__debounce_disable_1_r0");
			}
			set
			{
				__SetValueUInt(41, "value__debounce_disable_1_r0", value);
			}
		}
		
		public byte DebounceDisable2C7
		{
			get
			{
				return (byte)__GetValueUInt(42, "value__debounce_disable_2_c7");
			}
			set
			{
				__SetValueUInt(42, "value__debounce_disable_2_c7", value);
			}
		}
		
		public byte DebounceDisable2C6
		{
			get
			{
				return (byte)__GetValueUInt(42, "value__debounce_disable_2_c6");
			}
			set
			{
				__SetValueUInt(42, "value__debounce_disable_2_c6", value);
			}
		}
		
		public byte DebounceDisable2C5
		{
			get
			{
				return (byte)__GetValueUInt(42, "value__debounce_disable_2_c5");
			}
			set
			{
				__SetValueUInt(42, "value__debounce_disable_2_c5", value);
			}
		}
		
		public byte DebounceDisable2C4
		{
			get
			{
				return (byte)__GetValueUInt(42, "value__debounce_disable_2_c4");
			}
			set
			{
				__SetValueUInt(42, "value__debounce_disable_2_c4", value);
			}
		}
		
		public byte DebounceDisable2C3
		{
			get
			{
				return (byte)__GetValueUInt(42, "value__debounce_disable_2_c3");
			}
			set
			{
				__SetValueUInt(42, "value__debounce_disable_2_c3", value);
			}
		}
		
		public byte DebounceDisable2C2
		{
			get
			{
				return (byte)__GetValueUInt(42, "value__debounce_disable_2_c2");
			}
			set
			{
				__SetValueUInt(42, "value__debounce_disable_2_c2", value);
			}
		}
		
		public byte DebounceDisable2C1
		{
			get
			{
				return (byte)__GetValueUInt(42, "value__debounce_disable_2_c1");
			}
			set
			{
				__SetValueUInt(42, "value__debounce_disable_2_c1", value);
			}
		}
		
		public byte DebounceDisable2C0
		{
			get
			{
				return (byte)__GetValueUInt(42, "value__debounce_disable_2_c0");
			}
			set
			{
				__SetValueUInt(42, "value__debounce_disable_2_c0", value);
			}
		}
		
		public byte DebounceDisable3C9
		{
			get
			{
				// Group 43 is the C9/C8 bank of debounce settings.
				return (byte)__GetValueUInt(43, "value__debounce_disable_3_c9");
			}
			set
			{
				__SetValueUInt(43, "value__debounce_disable_3_c9", value);
			}
		}
		
		public byte DebounceDisable3C8
		{
			get
			{
				return (byte)__GetValueUInt(43, "value__debounce_disable_3_c8");
			}
			set
			{
				__SetValueUInt(43, "value__debounce_disable_3_c8", value);
			}
		}
		
		/// <summary>
		/// Pull disable uses groups 44 to 46, the last slots allocated in __Init.
		/// </summary>
		public TypeGpioPull GPIOPullDisable1R7
		{
			get
			{
				// A read of 0 returns PullEnabled, so a zero field means the pull is on.
				return (TypeGpioPull)__GetValueUInt(44, "value__gpio_pull_disable_1_r7");
			}
			set
			{
				// Example: GPIOPullDisable1R7 = PullDisabled writes 1 into field r7 of group 44,
				// with R6 to R0 from the buffer.
				__SetValueUInt(44, "value__gpio_pull_disable_1_r7", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable1R6
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(44, "value__gpio_pull_disable_1_r6");
			}
			set
			{
				__SetValueUInt(44, "value__gpio_pull_disable_1_r6", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable1R5
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(44, "value__gpio_pull_disable_1_r5");
			}
			set
			{
				__SetValueUInt(44, "value__gpio_pull_disable_1_r5", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable1R4
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(44, "value__gpio_pull_disable_1_r4");
			}
			set
			{
				__SetValueUInt(44, "value__gpio_pull_disable_1_r4", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable1R3
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(44, "value__gpio_pull_disable_1_r3");
			}
			set
			{
				__SetValueUInt(44, "value__gpio_pull_disable_1_r3", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable1R2
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(44, "value__gpio_pull_disable_1_r2");
			}
			set
			{
				__SetValueUInt(44, "value__gpio_pull_disable_1_r2", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable1R1
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(44, "value__gpio_pull_disable_1_r1");
			}
			set
			{
				__SetValueUInt(44, "value__gpio_pull_disable_1_r1", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable1R0
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(44, "value__gpio_pull_disable_1_r0");
			}
			set
			{
				__SetValueUInt(44, "value__gpio_pull_disable_1_r0", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable2C7
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(45, "value__gpio_pull_disable_2_c7");
			}
			set
			{
				__SetValueUInt(45, "value__gpio_pull_disable_2_c7", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable2C6
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(45, "value__gpio_pull_disable_2_c6");
			}
			set
			{
				__SetValueUInt(45, "value__gpio_pull_disable_2_c6", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable2C5
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(45, "value__gpio_pull_disable_2_c5");
			}
			set
			{
				__SetValueUInt(45, "value__gpio_pull_disable_2_c5", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable2C4
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(45, "value__gpio_pull_disable_2_c4");
			}
			set
			{
				__SetValueUInt(45, "value__gpio_pull_disable_2_c4", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable2C3
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(45, "value__gpio_pull_disable_2_c3");
			}
			set
			{
				__SetValueUInt(45, "value__gpio_pull_disable_2_c3", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable2C2
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(45, "value__gpio_pull_disable_2_c2");
			}
			set
			{
				__SetValueUInt(45, "value__gpio_pull_disable_2_c2", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable2C1
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(45, "value__gpio_pull_disable_2_c1");
			}
			set
			{
				__SetValueUInt(45, "value__gpio_pull_disable_2_c1", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable2C0
		{
			get
			{
				return (TypeGpioPull)__GetValueUInt(45, "value__gpio_pull_disable_2_c0");
			}
			set
			{
				__SetValueUInt(45, "value__gpio_pull_disable_2_c0", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable3C9
		{
			get
			{
				// Group 46 is the last group index the properties use.
				return (TypeGpioPull)__GetValueUInt(46, "value__gpio_pull_disable_3_c9");
			}
			set
			{
				__SetValueUInt(46, "value__gpio_pull_disable_3_c9", (uint)value);
			}
		}
		
		public TypeGpioPull GPIOPullDisable3C8
		{
			get
			{
				// Another read of group 46, independent of the C9 read.
				return (TypeGpioPull)__GetValueUInt(46, "value__gpio_pull_disable_3_c8");
			}
			set
			{
				__SetValueUInt(46, "value__gpio_pull_disable_3_c8", (uint)value);
			}
		}
		
		/// <summary>
		/// Binds slot idx of both message arrays to the register group that contains field id. The
		/// idx used here must match the index that the properties pass to __GetValueUInt and
		/// __SetValueUInt for every field of that group, or reads and writes hit the wrong
		/// register.
		/// </summary>
		private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// index is a position in value_groups and serves only to fetch the group; the slot the
			// properties use is idx.
			int index = value_groups.FindIndexById(id);
			// If the description file has no group with this id, construction fails here instead
			// of on the first property access.
			if (index == -1)
				throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
			
			// Replaces any earlier entry at idx, so calling this twice with one idx keeps only the
			// last group. Its field layout, and so every id valid in set_DataAsUInt for this slot,
			// comes from the file.
			m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
			
			// With process_call, receive and transmit share one message object, so a read
			// overwrites the buffer that later writes build on. Every call in __Init passes false,
			// so each group has a separate receive message and reads never disturb pending write
			// data.
			if (process_call)
				m_msgs_rx[idx] = m_msgs_tx[idx];
			else
				m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);
		}
		
		/// <summary>
		/// Builds one transmit and one receive message per register group, 47 in all (indices 0 to
		/// 46). The three arrays must have the same length, and every index from 0 to 46 must be
		/// filled below. Otherwise Flush or a property hits a null entry.
		/// </summary>
		private void __Init()
		{
			// The groups come from the description file that the constructor registered for
			// m_i2c_addr. This call must therefore follow SetDorlenexFile and the DorlenexMaster
			// construction.
			brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			
			// Allocate message array
			m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[47];
			// Typed as the base DorlenexMasterMessage so an entry can be either a
			// DorlenexMasterMessageRx or, with process_call, the transmit message itself. Adding a
			// group means growing all three arrays past 47, since the properties hardcode indices
			// 0 to 46.
			m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[47];
			// Starts all false, so nothing is pending until a setter runs with AutoFlush off.
			m_tx_flush_needed = new bool[47];
			
			// The id passed for each slot is the first field the file lists in that group. Any
			// field of the group would locate the same message. Multi-field registers are named
			// after their first field, for example r7 or c7/c9 for the GPIO banks.
			__InitMsgs(value_groups, 0, "value__device_id_device_id", false);
			// Slot 1 serves all eight Configuration properties, so each of them must pass index 1.
			__InitMsgs(value_groups, 1, "value__configuration_auto_inc", false);
			// Slot 2 serves the four InterruptStatus properties.
			__InitMsgs(value_groups, 2, "value__interrupt_status_ovr_flow_int", false);
			// Slot 3 serves KLCKEN, the read-only LCK2LCK1 and KEC.
			__InitMsgs(value_groups, 3, "value__keylock__event_counter_k_lck_en", false);
			// Slots 4 to 13 follow the letters A to J in order, one group per key event.
			__InitMsgs(value_groups, 4, "value__key_event_a_key_number", false);
			__InitMsgs(value_groups, 5, "value__key_event_b_key_number", false);
			__InitMsgs(value_groups, 6, "value__key_event_c_key_number", false);
			__InitMsgs(value_groups, 7, "value__key_event_d_key_number", false);
			__InitMsgs(value_groups, 8, "value__key_event_e_key_number", false);
			__InitMsgs(value_groups, 9, "value__key_event_f_key_number", false);
			__InitMsgs(value_groups, 10, "value__key_event_g_key_number", false);
			__InitMsgs(value_groups, 11, "value__key_event_h_key_number", false);
			__InitMsgs(value_groups, 12, "value__key_event_i_key_number", false);
			__InitMsgs(value_groups, 13, "value__key_event_j_key_number", false);
			// Slot 14 is found by the unlock timer id, and KeypadLockInterruptMaskTimer shares it.
			__InitMsgs(value_groups, 14, "value__keypad_unlock_1_timer_to_keypad_unlock_2_timer", false);
			// Slots 15 and 16 are separate groups, one per unlock key.
			__InitMsgs(value_groups, 15, "value__unlock_key_1", false);
			__InitMsgs(value_groups, 16, "value__unlock_key_2", false);
			// From here each GPIO function takes three consecutive slots, so function n starts at
			// 17 + 3n. Data out is n = 2, giving 17 + 6 = 23, and pull disable is n = 9, giving
			// 44.
			__InitMsgs(value_groups, 17, "value__gpio_interrupt_status_1_r7", false);
			__InitMsgs(value_groups, 18, "value__gpio_interrupt_status_2_c7", false);
			// Each third bank is found by its c9 id, so the file needs a c9 field in that group
			// for construction to succeed.
			__InitMsgs(value_groups, 19, "value__gpio_interrupt_status_3_c9", false);
			__InitMsgs(value_groups, 20, "value__gpio_data_status_1_r7", false);
			__InitMsgs(value_groups, 21, "value__gpio_data_status_2_c7", false);
			__InitMsgs(value_groups, 22, "value__gpio_data_status_3_c9", false);
			__InitMsgs(value_groups, 23, "value__gpio_data_out_1_r7", false);
			__InitMsgs(value_groups, 24, "value__gpio_data_out_2_c7", false);
			__InitMsgs(value_groups, 25, "value__gpio_data_out_3_c9", false);
			__InitMsgs(value_groups, 26, "value__gpio_interrupt_enable_1_r7", false);
			__InitMsgs(value_groups, 27, "value__gpio_interrupt_enable_2_c7", false);
			__InitMsgs(value_groups, 28, "value__gpio_interrupt_enable_3_c9", false);
			__InitMsgs(value_groups, 29, "value__keypad_or_gpio_selection_1_r7", false);
			__InitMsgs(value_groups, 30, "value__keypad_or_gpio_selection_2_c7", false);
			__InitMsgs(value_groups, 31, "value__keypad_or_gpio_selection_3_c9", false);
			__InitMsgs(value_groups, 32, "value__gpi_event_mode_1_r7", false);
			__InitMsgs(value_groups, 33, "value__gpi_event_mode_2_c7", false);
			__InitMsgs(value_groups, 34, "value__gpi_event_mode_3_c9", false);
			__InitMsgs(value_groups, 35, "value__gpio_data_direction_1_r7", false);
			__InitMsgs(value_groups, 36, "value__gpio_data_direction_2_c7", false);
			__InitMsgs(value_groups, 37, "value__gpio_data_direction_3_c9", false);
			__InitMsgs(value_groups, 38, "value__gpio_level_detect_1_r7", false);
			__InitMsgs(value_groups, 39, "value__gpio_level_detect_2_c7", false);
			__InitMsgs(value_groups, 40, "value__gpio_level_detect_3_c9", false);
			__InitMsgs(value_groups, 41, "value__debounce_disable_1_r7", false);
			__InitMsgs(value_groups, 42, "value__debounce_disable_2_c7", false);
			__InitMsgs(value_groups, 43, "value__debounce_disable_3_c9", false);
			__InitMsgs(value_groups, 44, "value__gpio_pull_disable_1_r7", false);
			__InitMsgs(value_groups, 45, "value__gpio_pull_disable_2_c7", false);
			// Slot 46 is the last, so no entry of the 47-element arrays stays null and the loop
			// below touches each one.
			__InitMsgs(value_groups, 46, "value__gpio_pull_disable_3_c9", false);
			
			// Seeds only the transmit buffers with the file's default data. This is the baseline
			// that later single-field writes merge into. The receive buffers hold nothing useful
			// until their first read.
			foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
				msg.SetDefaultData();
		}
		
		/// <summary>
		/// With AutoFlush on, the register is written at once. With it off, the group is only
		/// marked, so several field writes to one register collapse into a single transfer carrying
		/// the latest values.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			// The flag is read on every call, so a change to AutoFlush applies from the next
			// setter on.
			if (m_tx_auto_flush)
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			else
				m_tx_flush_needed[idx] = true;
		}
		
		/// <summary>
		/// Returns one field of group idx as read from the device just now. Writes that are still
		/// pending when AutoFlush is off are not reflected, because the receive message is separate
		/// from the transmit buffer.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			// Every getter performs its own bus read of the whole register group before extracting
			// one field. Reading two fields of the same register costs two transfers, and the
			// fields may come from different moments if the device changes in between.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			// Extracts from the receive message just filled. The result is a uint that each
			// property narrows with its own cast.
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}
		
		/// <summary>
		/// Stores value into field id of group idx and then sends or defers the whole register.
		/// Values wider than the field are not checked here. How they are handled depends on
		/// set_DataAsUInt.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			// Only the named field changes in the transmit buffer. The other fields of the same
			// register keep whatever this buffer last held: the defaults set in __Init, or earlier
			// writes through this object. They are not refreshed from the device, so the next
			// transfer writes those cached values back over the whole register.
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			// Runs after the buffer update, so both an immediate transfer and a later Flush send
			// the value just set. If TransferData throws with AutoFlush on, the group stays
			// unmarked, and the new value goes out with the next write to that group.
			__TransferDataTx(idx);
		}
		
		/// <summary>
		/// Sends every marked group once, in ascending index order (register group order), not in
		/// the order the setters were called. If a sequence depends on one register being written
		/// before another, call Flush between those writes or keep AutoFlush on.
		/// </summary>
		public void Flush()
		{
			// The bound comes from m_tx_flush_needed, which __Init sizes like the message arrays.
			// With no marks set, the loop sends nothing.
			for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
			{
				// A group set several times while deferred is sent once with its latest buffer,
				// because the mark is a flag, not a count.
				if (m_tx_flush_needed[idx])
				{
					// The mark is cleared only after TransferData returns. If it throws, this
					// group and all later ones stay marked, and the next Flush retries them.
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					m_tx_flush_needed[idx] = false;
				}
			}
		}
		
		/// <summary>
		/// Defaults to true, set in the constructor. Turning it off buffers writes. Turning it back
		/// on immediately sends everything buffered.
		/// </summary>
		public bool AutoFlush
		{
			get
			{
				// Reports the mode only. With false, groups may still be marked and unsent.
				return m_tx_auto_flush;
			}
			// Setting false sends nothing and keeps existing marks, so pending groups wait for
			// Flush or for AutoFlush to be set true again.
			set
			{
				// The flag is set before Flush so that nothing written during or after this call
				// is buffered again.
				m_tx_auto_flush = value;
				// Setting true when already true still runs Flush. That is harmless, because with
				// nothing marked it sends nothing.
				if (m_tx_auto_flush)
					Flush();
			}
		}	
	}
}
