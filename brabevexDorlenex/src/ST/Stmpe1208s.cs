/*
 * Wraps one touch-sensing device at a fixed I2C address as typed properties, each backed by one
 * field of a message built from a DORLENEX file that the constructor loads from a given directory.
 * The constructor registers that file for the address on a map and builds the master from the map.
 * It then calls __Init, which looks up 97 value groups by id and creates a tx message and an rx
 * message for each slot, throwing if any id is missing. Getters run a transfer on the slot's rx
 * message and read one field from it. Setters write one field into the slot's tx message and
 * either send it at once or, with AutoFlush off, mark the slot for a later Flush; the
 * parameterless action methods send a slot's tx message without writing any field.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.ST
{
	/// <summary>
	/// This class implements the DORLENEX for the STMPE1208S
	/// </summary>
	public class Stmpe1208s
	{
		#region Public ENUM Declarations

		/// <summary>
		/// For every enum here, the numbers are what the setters cast to byte and write. A getter
		/// casts whatever number comes back, so a value with no name in the enum still comes
		/// through with all its bits.
		/// </summary>
		public enum Ctrl1HoldC : byte
		{
			AutoCalibrationEnabled = 0,
			AutoCalibrationDisabled = 1,
		}

		/// <summary>
		/// Written into the CTRL1 message at slot 36 together with the other CTRL1 fields.
		/// </summary>
		public enum Ctrl1Ndiv : byte
		{
			SystemClock80 = 0,
			SystemClock160 = 1,
		}

		/// <summary>
		/// Four values, 0 to 3, written as the pdiv field of the shared CTRL1 message at slot 36.
		/// </summary>
		public enum Ctrl1Pdiv : byte
		{
			Value_1600 = 0,
			Value_800 = 1,
			Value_400 = 2,
			Value_200 = 3,
		}

		/// <summary>
		/// Written into the CTRL2 message at slot 37 together with the regd, scd and int_pol
		/// fields.
		/// </summary>
		public enum Ctrl2BeepEn : byte
		{
			BeepOutputDisabled = 0,
			BeepOutputEnabled = 1,
		}

		public enum Ctrl2IntPol : byte
		{
			RisingEdge = 0,
			FallingEdge = 1,
		}

		public enum Ctrl2Regd : byte
		{
			InternalRegulatorEnabled = 0,
			InternalRegulatorDisabled = 1,
		}

		public enum Ctrl2Scd : byte
		{
			SensorClockEnabled = 0,
			SensorClockDisabled = 1,
		}

		/// <summary>
		/// Enabled is 1 and Disabled is 0. The declaration order does not matter, because only the
		/// numeric value is written.
		/// </summary>
		public enum EnableDisable : byte
		{
			Enabled = 1,
			Disabled = 0,
		}

		public enum ExtIntPol : byte
		{
			PositiveEdge = 0,
			NegativeEdge = 1,
		}

		/// <summary>
		/// Input is 1 and Output is 0, so a GpioDir property written with Input stores 1 in its
		/// direction field.
		/// </summary>
		public enum GpioDir : byte
		{
			Input = 1,
			Output = 0,
		}

		/// <summary>
		/// Read-only result type for STATUSIDLE, which has its own slot (83); reading it always
		/// performs a fresh transfer.
		/// </summary>
		public enum Status : byte
		{
			Idle = 1,
			NotIdle = 0,
		}

		/// <summary>
		/// Read-only result type for the twelve TOUCHBYTE properties, where 1 reads as Touched and
		/// 0 as NotTouched.
		/// </summary>
		public enum Touch : byte
		{
			Touched = 1,
			NotTouched = 0,
		}

		/// <summary>
		/// Used as the type of many whole-byte properties such as thresholds, impedances and
		/// periods. A setter writes (byte)value, so (Uint8)40 stores 40, and a read of 40 casts
		/// back to (Uint8)40 even though only 0 and 1 have names.
		/// </summary>
		public enum Uint8 : byte
		{
			Clear = 1,
			Unmodified = 0,
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="board">The board.</param>
		/// <param name="i2c_addr">The i2c address.</param>
		/// <param name="dorlenex_directory">The DORLENEX directory containing the DORLENEX file.</param>
		public Stmpe1208s(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			// The map must have its directory and file set before DorlenexMaster is built from it,
			// because __Init reads value groups from the master for this address.
			m_dorlenex_map = new DorlenexMap();
			// Adds the caller's directory to the map's search list. The file name on the next line
			// is fixed, so two instances can differ only in directory and address.
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// Keys the file by i2c_addr. __Init later asks the master for the value groups of this
			// same address, so the address passed here and the one stored below must be the same
			// value.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "stmpe1208s.dorlenex");
			// Built only after the map knows its directory and file, because the master is given
			// this map.
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			// Every message created in __InitMsgs is bound to this address, so it has to be stored
			// before __Init runs.
			m_i2c_addr = i2c_addr;
			m_tx_auto_flush = true;  // default, can be changed by property AutoFlush that is put after the Constructor
			// Runs last, since it needs the master and the address set above. It throws if the DORLENEX
			// file does not match the ids listed there.
			__Init();
		}

		#endregion

		#region variables

		#region get or set connection objects

		/// <summary>
		/// Kept for the object's lifetime; the master built from it does the transfers for every
		/// property.
		/// </summary>
		private I2cApi.DotNet.DorlenexMap m_dorlenex_map;
		private I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
		private I2cAddress m_i2c_addr;

		#endregion

		#region stuff to get or set

		/// <summary>
		/// Indexed 0 to 96 by slot. Each entry is the message that setters fill and that sends
		/// write. Several properties share one entry; for example, slot 30 holds all eight
		/// GPIOSTALIO fields, so writing any of them sends the whole message.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Same slot indexing as m_msgs_tx. It is typed as the base message class so an entry can
		/// hold either a separate rx message or the tx object itself. Every call in __Init passes
		/// false, so each entry is a separate rx object.
		/// </summary>
		private DorlenexMasterMessage[] m_msgs_rx;

		#endregion

		#region Auto-/Manual-Flush of Tx messages

		/// <summary>
		/// Auto-Flush (=Send) Tx messages. Default = true.
		/// </summary>
		public bool AutoFlush
		{
			// Reflects only the mode. Slots already marked in m_tx_flush_needed stay marked until
			// Flush runs.
			get { return m_tx_auto_flush; }
			// Turning this on sends everything marked while it was off, in ascending slot order.
			// Turning it off sends nothing; later sets and actions then wait for Flush or for
			// AutoFlush to be turned back on.
			set { m_tx_auto_flush = value; if (m_tx_auto_flush) Flush(); }
		}

		/// <summary>
		/// Read by __TransferDataTx on every set and action to choose between sending now and
		/// marking the slot.
		/// </summary>
		private bool m_tx_auto_flush;
		/// <summary>
		/// One flag per slot, 97 in all. A flag is set only while AutoFlush is off and cleared by
		/// Flush after that slot's transfer returns. Repeated writes to one slot while off
		/// therefore collapse into a single later transfer that carries the latest field values.
		/// </summary>
		private bool[] m_tx_flush_needed;

		#endregion

		#endregion

		#region DORLENEX value properties (get and set methods)

		#region Get/Set-Properties

		/// <summary>
		/// Slot 0 carries four fields in one message. A getter transfers the whole rx message and
		/// picks its own field, so reading all four costs four transfers. A setter writes only its
		/// field, but the send also carries the other three fields as last set on this instance or
		/// as left by SetDefaultData.
		/// </summary>
		public EnableDisable FEATURESELAFS3 { get { return (EnableDisable)__GetValueUInt(0, "value__feature_sel_afs3"); } set { __SetValueUInt(0, "value__feature_sel_afs3", (byte)value); } }
		public EnableDisable FEATURESELAFS2 { get { return (EnableDisable)__GetValueUInt(0, "value__feature_sel_afs2"); } set { __SetValueUInt(0, "value__feature_sel_afs2", (byte)value); } }
		public EnableDisable FEATURESELAFS1 { get { return (EnableDisable)__GetValueUInt(0, "value__feature_sel_afs1"); } set { __SetValueUInt(0, "value__feature_sel_afs1", (byte)value); } }
		public EnableDisable FEATURESELFILTEREN { get { return (EnableDisable)__GetValueUInt(0, "value__feature_sel_filter_en"); } set { __SetValueUInt(0, "value__feature_sel_filter_en", (byte)value); } }
		/// <summary>
		/// TVR0 to TVR11 each have their own slot, 1 to 12. A set on one of them sends only that
		/// register's message, and a get reads only that one.
		/// </summary>
		public byte TVR0 { get { return (byte)__GetValueUInt(1, "value__tvr_0"); } set { __SetValueUInt(1, "value__tvr_0", value); } }
		public byte TVR1 { get { return (byte)__GetValueUInt(2, "value__tvr_1"); } set { __SetValueUInt(2, "value__tvr_1", value); } }
		public byte TVR2 { get { return (byte)__GetValueUInt(3, "value__tvr_2"); } set { __SetValueUInt(3, "value__tvr_2", value); } }
		public byte TVR3 { get { return (byte)__GetValueUInt(4, "value__tvr_3"); } set { __SetValueUInt(4, "value__tvr_3", value); } }
		public byte TVR4 { get { return (byte)__GetValueUInt(5, "value__tvr_4"); } set { __SetValueUInt(5, "value__tvr_4", value); } }
		public byte TVR5 { get { return (byte)__GetValueUInt(6, "value__tvr_5"); } set { __SetValueUInt(6, "value__tvr_5", value); } }
		public byte TVR6 { get { return (byte)__GetValueUInt(7, "value__tvr_6"); } set { __SetValueUInt(7, "value__tvr_6", value); } }
		public byte TVR7 { get { return (byte)__GetValueUInt(8, "value__tvr_7"); } set { __SetValueUInt(8, "value__tvr_7", value); } }
		public byte TVR8 { get { return (byte)__GetValueUInt(9, "value__tvr_8"); } set { __SetValueUInt(9, "value__tvr_8", value); } }
		public byte TVR9 { get { return (byte)__GetValueUInt(10, "value__tvr_9"); } set { __SetValueUInt(10, "value__tvr_9", value); } }
		public byte TVR10 { get { return (byte)__GetValueUInt(11, "value__tvr_10"); } set { __SetValueUInt(11, "value__tvr_10", value); } }
		public byte TVR11 { get { return (byte)__GetValueUInt(12, "value__tvr_11"); } set { __SetValueUInt(12, "value__tvr_11", value); } }
		/// <summary>
		/// EVR has its own slot, 13, so writing it sends no other field.
		/// </summary>
		public byte EVR { get { return (byte)__GetValueUInt(13, "value__evr"); } set { __SetValueUInt(13, "value__evr", value); } }
		/// <summary>
		/// ETCWAIT, REFERENCEDELAY and the twelve STRENGTHTHRES properties each have their own slot
		/// (14 to 27), so each set is one independent transfer of one value.
		/// </summary>
		public Uint8 ETCWAIT { get { return (Uint8)__GetValueUInt(14, "value__etc_wait"); } set { __SetValueUInt(14, "value__etc_wait", (byte)value); } }
		public byte REFERENCEDELAY { get { return (byte)__GetValueUInt(15, "value__reference_delay"); } set { __SetValueUInt(15, "value__reference_delay", value); } }
		public Uint8 STRENGTHTHRES0 { get { return (Uint8)__GetValueUInt(16, "value__strength_thres_0"); } set { __SetValueUInt(16, "value__strength_thres_0", (byte)value); } }
		public Uint8 STRENGTHTHRES1 { get { return (Uint8)__GetValueUInt(17, "value__strength_thres_1"); } set { __SetValueUInt(17, "value__strength_thres_1", (byte)value); } }
		public Uint8 STRENGTHTHRES2 { get { return (Uint8)__GetValueUInt(18, "value__strength_thres_2"); } set { __SetValueUInt(18, "value__strength_thres_2", (byte)value); } }
		public Uint8 STRENGTHTHRES3 { get { return (Uint8)__GetValueUInt(19, "value__strength_thres_3"); } set { __SetValueUInt(19, "value__strength_thres_3", (byte)value); } }
		public Uint8 STRENGTHTHRES4 { get { return (Uint8)__GetValueUInt(20, "value__strength_thres_4"); } set { __SetValueUInt(20, "value__strength_thres_4", (byte)value); } }
		public Uint8 STRENGTHTHRES5 { get { return (Uint8)__GetValueUInt(21, "value__strength_thres_5"); } set { __SetValueUInt(21, "value__strength_thres_5", (byte)value); } }
		public Uint8 STRENGTHTHRES6 { get { return (Uint8)__GetValueUInt(22, "value__strength_thres_6"); } set { __SetValueUInt(22, "value__strength_thres_6", (byte)value); } }
		public Uint8 STRENGTHTHRES7 { get { return (Uint8)__GetValueUInt(23, "value__strength_thres_7"); } set { __SetValueUInt(23, "value__strength_thres_7", (byte)value); } }
		public Uint8 STRENGTHTHRES8 { get { return (Uint8)__GetValueUInt(24, "value__strength_thres_8"); } set { __SetValueUInt(24, "value__strength_thres_8", (byte)value); } }
		public Uint8 STRENGTHTHRES9 { get { return (Uint8)__GetValueUInt(25, "value__strength_thres_9"); } set { __SetValueUInt(25, "value__strength_thres_9", (byte)value); } }
		public Uint8 STRENGTHTHRES10 { get { return (Uint8)__GetValueUInt(26, "value__strength_thres_10"); } set { __SetValueUInt(26, "value__strength_thres_10", (byte)value); } }
		public Uint8 STRENGTHTHRES11 { get { return (Uint8)__GetValueUInt(27, "value__strength_thres_11"); } set { __SetValueUInt(27, "value__strength_thres_11", (byte)value); } }
		/// <summary>
		/// INTEGRATIONTIME and IDLETIME have their own slots, 28 and 29.
		/// </summary>
		public Uint8 INTEGRATIONTIME { get { return (Uint8)__GetValueUInt(28, "value__integration_time"); } set { __SetValueUInt(28, "value__integration_time", (byte)value); } }
		public Uint8 IDLETIME { get { return (Uint8)__GetValueUInt(29, "value__idle_time"); } set { __SetValueUInt(29, "value__idle_time", (byte)value); } }
		/// <summary>
		/// IO0 to IO7 share slot 30 and IO8 to IO11 share slot 31. For example, with AutoFlush off,
		/// setting GPIOSTALIO0 and then GPIOSTALIO3 marks slot 30 once, and Flush sends one
		/// transfer holding both new values.
		/// </summary>
		public byte GPIOSTALIO0 { get { return (byte)__GetValueUInt(30, "value__gpio_sta_l_io0"); } set { __SetValueUInt(30, "value__gpio_sta_l_io0", value); } }
		public byte GPIOSTALIO1 { get { return (byte)__GetValueUInt(30, "value__gpio_sta_l_io1"); } set { __SetValueUInt(30, "value__gpio_sta_l_io1", value); } }
		public byte GPIOSTALIO2 { get { return (byte)__GetValueUInt(30, "value__gpio_sta_l_io2"); } set { __SetValueUInt(30, "value__gpio_sta_l_io2", value); } }
		public byte GPIOSTALIO3 { get { return (byte)__GetValueUInt(30, "value__gpio_sta_l_io3"); } set { __SetValueUInt(30, "value__gpio_sta_l_io3", value); } }
		public byte GPIOSTALIO4 { get { return (byte)__GetValueUInt(30, "value__gpio_sta_l_io4"); } set { __SetValueUInt(30, "value__gpio_sta_l_io4", value); } }
		public byte GPIOSTALIO5 { get { return (byte)__GetValueUInt(30, "value__gpio_sta_l_io5"); } set { __SetValueUInt(30, "value__gpio_sta_l_io5", value); } }
		public byte GPIOSTALIO6 { get { return (byte)__GetValueUInt(30, "value__gpio_sta_l_io6"); } set { __SetValueUInt(30, "value__gpio_sta_l_io6", value); } }
		public byte GPIOSTALIO7 { get { return (byte)__GetValueUInt(30, "value__gpio_sta_l_io7"); } set { __SetValueUInt(30, "value__gpio_sta_l_io7", value); } }
		public byte GPIOSTAHIO8 { get { return (byte)__GetValueUInt(31, "value__gpio_sta_h_io8"); } set { __SetValueUInt(31, "value__gpio_sta_h_io8", value); } }
		public byte GPIOSTAHIO9 { get { return (byte)__GetValueUInt(31, "value__gpio_sta_h_io9"); } set { __SetValueUInt(31, "value__gpio_sta_h_io9", value); } }
		public byte GPIOSTAHIO10 { get { return (byte)__GetValueUInt(31, "value__gpio_sta_h_io10"); } set { __SetValueUInt(31, "value__gpio_sta_h_io10", value); } }
		public byte GPIOSTAHIO11 { get { return (byte)__GetValueUInt(31, "value__gpio_sta_h_io11"); } set { __SetValueUInt(31, "value__gpio_sta_h_io11", value); } }
		/// <summary>
		/// Same split as the status fields: slot 32 for IO0 to IO7 and slot 33 for IO8 to IO11.
		/// </summary>
		public byte GPIOCFGLIO0 { get { return (byte)__GetValueUInt(32, "value__gpio_cfg_l_io0"); } set { __SetValueUInt(32, "value__gpio_cfg_l_io0", value); } }
		public byte GPIOCFGLIO1 { get { return (byte)__GetValueUInt(32, "value__gpio_cfg_l_io1"); } set { __SetValueUInt(32, "value__gpio_cfg_l_io1", value); } }
		public byte GPIOCFGLIO2 { get { return (byte)__GetValueUInt(32, "value__gpio_cfg_l_io2"); } set { __SetValueUInt(32, "value__gpio_cfg_l_io2", value); } }
		public byte GPIOCFGLIO3 { get { return (byte)__GetValueUInt(32, "value__gpio_cfg_l_io3"); } set { __SetValueUInt(32, "value__gpio_cfg_l_io3", value); } }
		public byte GPIOCFGLIO4 { get { return (byte)__GetValueUInt(32, "value__gpio_cfg_l_io4"); } set { __SetValueUInt(32, "value__gpio_cfg_l_io4", value); } }
		public byte GPIOCFGLIO5 { get { return (byte)__GetValueUInt(32, "value__gpio_cfg_l_io5"); } set { __SetValueUInt(32, "value__gpio_cfg_l_io5", value); } }
		public byte GPIOCFGLIO6 { get { return (byte)__GetValueUInt(32, "value__gpio_cfg_l_io6"); } set { __SetValueUInt(32, "value__gpio_cfg_l_io6", value); } }
		public byte GPIOCFGLIO7 { get { return (byte)__GetValueUInt(32, "value__gpio_cfg_l_io7"); } set { __SetValueUInt(32, "value__gpio_cfg_l_io7", value); } }
		public byte GPIOCFGHIO8 { get { return (byte)__GetValueUInt(33, "value__gpio_cfg_h_io8"); } set { __SetValueUInt(33, "value__gpio_cfg_h_io8", value); } }
		public byte GPIOCFGHIO9 { get { return (byte)__GetValueUInt(33, "value__gpio_cfg_h_io9"); } set { __SetValueUInt(33, "value__gpio_cfg_h_io9", value); } }
		public byte GPIOCFGHIO10 { get { return (byte)__GetValueUInt(33, "value__gpio_cfg_h_io10"); } set { __SetValueUInt(33, "value__gpio_cfg_h_io10", value); } }
		public byte GPIOCFGHIO11 { get { return (byte)__GetValueUInt(33, "value__gpio_cfg_h_io11"); } set { __SetValueUInt(33, "value__gpio_cfg_h_io11", value); } }
		/// <summary>
		/// Slot 34 holds the direction fields for IO0 to IO7. Slot 35 holds IO8 to IO11, and
		/// setting one of those sends the other three as held in the tx message.
		/// </summary>
		public GpioDir GPIODIRLIO0 { get { return (GpioDir)__GetValueUInt(34, "value__gpio_dir_l_io0"); } set { __SetValueUInt(34, "value__gpio_dir_l_io0", (byte)value); } }
		public GpioDir GPIODIRLIO1 { get { return (GpioDir)__GetValueUInt(34, "value__gpio_dir_l_io1"); } set { __SetValueUInt(34, "value__gpio_dir_l_io1", (byte)value); } }
		public GpioDir GPIODIRLIO2 { get { return (GpioDir)__GetValueUInt(34, "value__gpio_dir_l_io2"); } set { __SetValueUInt(34, "value__gpio_dir_l_io2", (byte)value); } }
		public GpioDir GPIODIRLIO3 { get { return (GpioDir)__GetValueUInt(34, "value__gpio_dir_l_io3"); } set { __SetValueUInt(34, "value__gpio_dir_l_io3", (byte)value); } }
		public GpioDir GPIODIRLIO4 { get { return (GpioDir)__GetValueUInt(34, "value__gpio_dir_l_io4"); } set { __SetValueUInt(34, "value__gpio_dir_l_io4", (byte)value); } }
		public GpioDir GPIODIRLIO5 { get { return (GpioDir)__GetValueUInt(34, "value__gpio_dir_l_io5"); } set { __SetValueUInt(34, "value__gpio_dir_l_io5", (byte)value); } }
		public GpioDir GPIODIRLIO6 { get { return (GpioDir)__GetValueUInt(34, "value__gpio_dir_l_io6"); } set { __SetValueUInt(34, "value__gpio_dir_l_io6", (byte)value); } }
		public GpioDir GPIODIRLIO7 { get { return (GpioDir)__GetValueUInt(34, "value__gpio_dir_l_io7"); } set { __SetValueUInt(34, "value__gpio_dir_l_io7", (byte)value); } }
		public EnableDisable GPIODIRHIO8 { get { return (EnableDisable)__GetValueUInt(35, "value__gpio_dir_h_io8"); } set { __SetValueUInt(35, "value__gpio_dir_h_io8", (byte)value); } }
		public GpioDir GPIODIRHIO9 { get { return (GpioDir)__GetValueUInt(35, "value__gpio_dir_h_io9"); } set { __SetValueUInt(35, "value__gpio_dir_h_io9", (byte)value); } }
		public GpioDir GPIODIRHIO10 { get { return (GpioDir)__GetValueUInt(35, "value__gpio_dir_h_io10"); } set { __SetValueUInt(35, "value__gpio_dir_h_io10", (byte)value); } }
		public GpioDir GPIODIRHIO11 { get { return (GpioDir)__GetValueUInt(35, "value__gpio_dir_h_io11"); } set { __SetValueUInt(35, "value__gpio_dir_h_io11", (byte)value); } }
		/// <summary>
		/// Slot 36 holds six CTRL1 fields. With AutoFlush on, setting CTRL1PDIV sends the whole
		/// message, including F2A, NDIV, HDCU, HDCC and HOLDC as currently held in the tx message,
		/// not as last read from the device.
		/// </summary>
		public byte CTRL1F2A { get { return (byte)__GetValueUInt(36, "value__ctrl_1_f2a"); } set { __SetValueUInt(36, "value__ctrl_1_f2a", value); } }
		public Ctrl1Pdiv CTRL1PDIV { get { return (Ctrl1Pdiv)__GetValueUInt(36, "value__ctrl_1_pdiv"); } set { __SetValueUInt(36, "value__ctrl_1_pdiv", (byte)value); } }
		public Ctrl1Ndiv CTRL1NDIV { get { return (Ctrl1Ndiv)__GetValueUInt(36, "value__ctrl_1_ndiv"); } set { __SetValueUInt(36, "value__ctrl_1_ndiv", (byte)value); } }
		public byte CTRL1HDCU { get { return (byte)__GetValueUInt(36, "value__ctrl_1_hdc_u"); } set { __SetValueUInt(36, "value__ctrl_1_hdc_u", value); } }
		public byte CTRL1HDCC { get { return (byte)__GetValueUInt(36, "value__ctrl_1_hdc_c"); } set { __SetValueUInt(36, "value__ctrl_1_hdc_c", value); } }
		public Ctrl1HoldC CTRL1HOLDC { get { return (Ctrl1HoldC)__GetValueUInt(36, "value__ctrl_1_hold_c"); } set { __SetValueUInt(36, "value__ctrl_1_hold_c", (byte)value); } }
		/// <summary>
		/// Slot 37 holds the four CTRL2 fields, with the same whole-message send on every set.
		/// </summary>
		public Ctrl2Regd CTRL2REGD { get { return (Ctrl2Regd)__GetValueUInt(37, "value__ctrl_2_regd"); } set { __SetValueUInt(37, "value__ctrl_2_regd", (byte)value); } }
		public Ctrl2Scd CTRL2SCD { get { return (Ctrl2Scd)__GetValueUInt(37, "value__ctrl_2_scd"); } set { __SetValueUInt(37, "value__ctrl_2_scd", (byte)value); } }
		public Ctrl2BeepEn CTRL2BEEPEN { get { return (Ctrl2BeepEn)__GetValueUInt(37, "value__ctrl_2_beep_en"); } set { __SetValueUInt(37, "value__ctrl_2_beep_en", (byte)value); } }
		public Ctrl2IntPol CTRL2INTPOL { get { return (Ctrl2IntPol)__GetValueUInt(37, "value__ctrl_2_int_pol"); } set { __SetValueUInt(37, "value__ctrl_2_int_pol", (byte)value); } }
		/// <summary>
		/// The five mask fields share slot 38, which __Init looks up by the eoc id. Every field is
		/// still read and written by its own id within that group.
		/// </summary>
		public byte INTMASKEOC { get { return (byte)__GetValueUInt(38, "value__int_mask_eoc"); } set { __SetValueUInt(38, "value__int_mask_eoc", value); } }
		public byte INTMASKEINT { get { return (byte)__GetValueUInt(38, "value__int_mask_eint"); } set { __SetValueUInt(38, "value__int_mask_eint", value); } }
		public byte INTMASKI2A { get { return (byte)__GetValueUInt(38, "value__int_mask_i2a"); } set { __SetValueUInt(38, "value__int_mask_i2a", value); } }
		public byte INTMASKA2I { get { return (byte)__GetValueUInt(38, "value__int_mask_a2i"); } set { __SetValueUInt(38, "value__int_mask_a2i", value); } }
		public byte INTMASKTouch { get { return (byte)__GetValueUInt(38, "value__int_mask_touch"); } set { __SetValueUInt(38, "value__int_mask_touch", value); } }
		/// <summary>
		/// The five clear fields share slot 39. Writing one of them sends all five as held in the
		/// tx message, so a field set earlier on this instance goes out again too.
		/// </summary>
		public byte INTCLREOC { get { return (byte)__GetValueUInt(39, "value__int_clr_eoc"); } set { __SetValueUInt(39, "value__int_clr_eoc", value); } }
		public byte INTCLREINT { get { return (byte)__GetValueUInt(39, "value__int_clr_eint"); } set { __SetValueUInt(39, "value__int_clr_eint", value); } }
		public byte INTCLRI2A { get { return (byte)__GetValueUInt(39, "value__int_clr_i2a"); } set { __SetValueUInt(39, "value__int_clr_i2a", value); } }
		public byte INTCLRA2I { get { return (byte)__GetValueUInt(39, "value__int_clr_a2i"); } set { __SetValueUInt(39, "value__int_clr_a2i", value); } }
		public byte INTCLRTouch { get { return (byte)__GetValueUInt(39, "value__int_clr_touch"); } set { __SetValueUInt(39, "value__int_clr_touch", value); } }
		/// <summary>
		/// BEEPPERIOD, BEEPFREQUENCY and CALINTERVAL each have their own slot, 40 to 42.
		/// </summary>
		public Uint8 BEEPPERIOD { get { return (Uint8)__GetValueUInt(40, "value__beep_period"); } set { __SetValueUInt(40, "value__beep_period", (byte)value); } }
		public Uint8 BEEPFREQUENCY { get { return (Uint8)__GetValueUInt(41, "value__beep_frequency"); } set { __SetValueUInt(41, "value__beep_frequency", (byte)value); } }
		public Uint8 CALINTERVAL { get { return (Uint8)__GetValueUInt(42, "value__cal_interval"); } set { __SetValueUInt(42, "value__cal_interval", (byte)value); } }
		/// <summary>
		/// The eight interrupt-enable fields for IO0 to IO7 share slot 43.
		/// </summary>
		public EnableDisable EXTINTENIO0 { get { return (EnableDisable)__GetValueUInt(43, "value__ext_int_en_io0"); } set { __SetValueUInt(43, "value__ext_int_en_io0", (byte)value); } }
		public EnableDisable EXTINTENIO1 { get { return (EnableDisable)__GetValueUInt(43, "value__ext_int_en_io1"); } set { __SetValueUInt(43, "value__ext_int_en_io1", (byte)value); } }
		public EnableDisable EXTINTENIO2 { get { return (EnableDisable)__GetValueUInt(43, "value__ext_int_en_io2"); } set { __SetValueUInt(43, "value__ext_int_en_io2", (byte)value); } }
		public EnableDisable EXTINTENIO3 { get { return (EnableDisable)__GetValueUInt(43, "value__ext_int_en_io3"); } set { __SetValueUInt(43, "value__ext_int_en_io3", (byte)value); } }
		public EnableDisable EXTINTENIO4 { get { return (EnableDisable)__GetValueUInt(43, "value__ext_int_en_io4"); } set { __SetValueUInt(43, "value__ext_int_en_io4", (byte)value); } }
		public EnableDisable EXTINTENIO5 { get { return (EnableDisable)__GetValueUInt(43, "value__ext_int_en_io5"); } set { __SetValueUInt(43, "value__ext_int_en_io5", (byte)value); } }
		public EnableDisable EXTINTENIO6 { get { return (EnableDisable)__GetValueUInt(43, "value__ext_int_en_io6"); } set { __SetValueUInt(43, "value__ext_int_en_io6", (byte)value); } }
		public EnableDisable EXTINTENIO7 { get { return (EnableDisable)__GetValueUInt(43, "value__ext_int_en_io7"); } set { __SetValueUInt(43, "value__ext_int_en_io7", (byte)value); } }
		/// <summary>
		/// The eight polarity fields share slot 44, looked up by the io0 id in __Init.
		/// </summary>
		public ExtIntPol EXTINTPOLIO0 { get { return (ExtIntPol)__GetValueUInt(44, "value__ext_int_pol_io0"); } set { __SetValueUInt(44, "value__ext_int_pol_io0", (byte)value); } }
		public ExtIntPol EXTINTPOLIO1 { get { return (ExtIntPol)__GetValueUInt(44, "value__ext_int_pol_io1"); } set { __SetValueUInt(44, "value__ext_int_pol_io1", (byte)value); } }
		public ExtIntPol EXTINTPOLIO2 { get { return (ExtIntPol)__GetValueUInt(44, "value__ext_int_pol_io2"); } set { __SetValueUInt(44, "value__ext_int_pol_io2", (byte)value); } }
		public ExtIntPol EXTINTPOLIO3 { get { return (ExtIntPol)__GetValueUInt(44, "value__ext_int_pol_io3"); } set { __SetValueUInt(44, "value__ext_int_pol_io3", (byte)value); } }
		public ExtIntPol EXTINTPOLIO4 { get { return (ExtIntPol)__GetValueUInt(44, "value__ext_int_pol_io4"); } set { __SetValueUInt(44, "value__ext_int_pol_io4", (byte)value); } }
		public ExtIntPol EXTINTPOLIO5 { get { return (ExtIntPol)__GetValueUInt(44, "value__ext_int_pol_io5"); } set { __SetValueUInt(44, "value__ext_int_pol_io5", (byte)value); } }
		public ExtIntPol EXTINTPOLIO6 { get { return (ExtIntPol)__GetValueUInt(44, "value__ext_int_pol_io6"); } set { __SetValueUInt(44, "value__ext_int_pol_io6", (byte)value); } }
		public ExtIntPol EXTINTPOLIO7 { get { return (ExtIntPol)__GetValueUInt(44, "value__ext_int_pol_io7"); } set { __SetValueUInt(44, "value__ext_int_pol_io7", (byte)value); } }
		/// <summary>
		/// FILTERPERIOD and FILTERTHRESHOLD are the last writable slots, 45 and 46.
		/// </summary>
		public Uint8 FILTERPERIOD { get { return (Uint8)__GetValueUInt(45, "value__filter_period"); } set { __SetValueUInt(45, "value__filter_period", (byte)value); } }
		public Uint8 FILTERTHRESHOLD { get { return (Uint8)__GetValueUInt(46, "value__filter_threshold"); } set { __SetValueUInt(46, "value__filter_threshold", (byte)value); } }

		#endregion

		#region Get-Properties only

		/// <summary>
		/// No property writes slots 47 to 88; their tx messages only receive SetDefaultData in
		/// __Init. Each getter here makes its own transfer, so values read one after another come
		/// from separate transfers.
		/// </summary>
		public Uint8 STRENGTH0 { get { return (Uint8)__GetValueUInt(47, "value__strength_0"); } }
		public Uint8 STRENGTH1 { get { return (Uint8)__GetValueUInt(48, "value__strength_1"); } }
		public Uint8 STRENGTH2 { get { return (Uint8)__GetValueUInt(49, "value__strength_2"); } }
		public Uint8 STRENGTH3 { get { return (Uint8)__GetValueUInt(50, "value__strength_3"); } }
		public Uint8 STRENGTH4 { get { return (Uint8)__GetValueUInt(51, "value__strength_4"); } }
		public Uint8 STRENGTH5 { get { return (Uint8)__GetValueUInt(52, "value__strength_5"); } }
		public Uint8 STRENGTH6 { get { return (Uint8)__GetValueUInt(53, "value__strength_6"); } }
		public Uint8 STRENGTH7 { get { return (Uint8)__GetValueUInt(54, "value__strength_7"); } }
		public Uint8 STRENGTH8 { get { return (Uint8)__GetValueUInt(55, "value__strength_8"); } }
		public Uint8 STRENGTH9 { get { return (Uint8)__GetValueUInt(56, "value__strength_9"); } }
		public Uint8 STRENGTH10 { get { return (Uint8)__GetValueUInt(57, "value__strength_10"); } }
		public Uint8 STRENGTH11 { get { return (Uint8)__GetValueUInt(58, "value__strength_11"); } }
		/// <summary>
		/// Slots 59 to 70 each hold one calibrated impedance value, read as a full byte through the
		/// Uint8 cast.
		/// </summary>
		public Uint8 CALIBRATEDIMPEDANCE0 { get { return (Uint8)__GetValueUInt(59, "value__calibrated_impedance_0"); } }
		public Uint8 CALIBRATEDIMPEDANCE1 { get { return (Uint8)__GetValueUInt(60, "value__calibrated_impedance_1"); } }
		public Uint8 CALIBRATEDIMPEDANCE2 { get { return (Uint8)__GetValueUInt(61, "value__calibrated_impedance_2"); } }
		public Uint8 CALIBRATEDIMPEDANCE3 { get { return (Uint8)__GetValueUInt(62, "value__calibrated_impedance_3"); } }
		public Uint8 CALIBRATEDIMPEDANCE4 { get { return (Uint8)__GetValueUInt(63, "value__calibrated_impedance_4"); } }
		public Uint8 CALIBRATEDIMPEDANCE5 { get { return (Uint8)__GetValueUInt(64, "value__calibrated_impedance_5"); } }
		public Uint8 CALIBRATEDIMPEDANCE6 { get { return (Uint8)__GetValueUInt(65, "value__calibrated_impedance_6"); } }
		public Uint8 CALIBRATEDIMPEDANCE7 { get { return (Uint8)__GetValueUInt(66, "value__calibrated_impedance_7"); } }
		public Uint8 CALIBRATEDIMPEDANCE8 { get { return (Uint8)__GetValueUInt(67, "value__calibrated_impedance_8"); } }
		public Uint8 CALIBRATEDIMPEDANCE9 { get { return (Uint8)__GetValueUInt(68, "value__calibrated_impedance_9"); } }
		public Uint8 CALIBRATEDIMPEDANCE10 { get { return (Uint8)__GetValueUInt(69, "value__calibrated_impedance_10"); } }
		public Uint8 CALIBRATEDIMPEDANCE11 { get { return (Uint8)__GetValueUInt(70, "value__calibrated_impedance_11"); } }
		/// <summary>
		/// Slots 71 to 82 each hold one impedance value.
		/// </summary>
		public Uint8 IMPEDANCE0 { get { return (Uint8)__GetValueUInt(71, "value__impedance_0"); } }
		public Uint8 IMPEDANCE1 { get { return (Uint8)__GetValueUInt(72, "value__impedance_1"); } }
		public Uint8 IMPEDANCE2 { get { return (Uint8)__GetValueUInt(73, "value__impedance_2"); } }
		public Uint8 IMPEDANCE3 { get { return (Uint8)__GetValueUInt(74, "value__impedance_3"); } }
		public Uint8 IMPEDANCE4 { get { return (Uint8)__GetValueUInt(75, "value__impedance_4"); } }
		public Uint8 IMPEDANCE5 { get { return (Uint8)__GetValueUInt(76, "value__impedance_5"); } }
		public Uint8 IMPEDANCE6 { get { return (Uint8)__GetValueUInt(77, "value__impedance_6"); } }
		public Uint8 IMPEDANCE7 { get { return (Uint8)__GetValueUInt(78, "value__impedance_7"); } }
		public Uint8 IMPEDANCE8 { get { return (Uint8)__GetValueUInt(79, "value__impedance_8"); } }
		public Uint8 IMPEDANCE9 { get { return (Uint8)__GetValueUInt(80, "value__impedance_9"); } }
		public Uint8 IMPEDANCE10 { get { return (Uint8)__GetValueUInt(81, "value__impedance_10"); } }
		public Uint8 IMPEDANCE11 { get { return (Uint8)__GetValueUInt(82, "value__impedance_11"); } }
		public Status STATUSIDLE { get { return (Status)__GetValueUInt(83, "value__status_idle"); } }
		/// <summary>
		/// Channels 0 to 7 share slot 84 and channels 8 to 11 share slot 85. Reading all twelve
		/// still makes twelve transfers, because every getter transfers before it reads its field.
		/// </summary>
		public Touch TOUCHBYTELCH0 { get { return (Touch)__GetValueUInt(84, "value__touch_byte_l_ch0"); } }
		public Touch TOUCHBYTELCH1 { get { return (Touch)__GetValueUInt(84, "value__touch_byte_l_ch1"); } }
		public Touch TOUCHBYTELCH2 { get { return (Touch)__GetValueUInt(84, "value__touch_byte_l_ch2"); } }
		public Touch TOUCHBYTELCH3 { get { return (Touch)__GetValueUInt(84, "value__touch_byte_l_ch3"); } }
		public Touch TOUCHBYTELCH4 { get { return (Touch)__GetValueUInt(84, "value__touch_byte_l_ch4"); } }
		public Touch TOUCHBYTELCH5 { get { return (Touch)__GetValueUInt(84, "value__touch_byte_l_ch5"); } }
		public Touch TOUCHBYTELCH6 { get { return (Touch)__GetValueUInt(84, "value__touch_byte_l_ch6"); } }
		public Touch TOUCHBYTELCH7 { get { return (Touch)__GetValueUInt(84, "value__touch_byte_l_ch7"); } }
		public Touch TOUCHBYTEHCH8 { get { return (Touch)__GetValueUInt(85, "value__touch_byte_h_ch8"); } }
		public Touch TOUCHBYTEHCH9 { get { return (Touch)__GetValueUInt(85, "value__touch_byte_h_ch9"); } }
		public Touch TOUCHBYTEHCH10 { get { return (Touch)__GetValueUInt(85, "value__touch_byte_h_ch10"); } }
		public Touch TOUCHBYTEHCH11 { get { return (Touch)__GetValueUInt(85, "value__touch_byte_h_ch11"); } }
		/// <summary>
		/// The four pending fields share slot 86, looked up by the eoc id in __Init.
		/// </summary>
		public byte INTPENDINGA21 { get { return (byte)__GetValueUInt(86, "value__int_pending_a21"); } }
		public byte INTPENDINGEOC { get { return (byte)__GetValueUInt(86, "value__int_pending_eoc"); } }
		public byte INTPENDINGI2A { get { return (byte)__GetValueUInt(86, "value__int_pending_i2a"); } }
		public byte INTPENDINGTouch { get { return (byte)__GetValueUInt(86, "value__int_pending_touch"); } }
		/// <summary>
		/// Input levels: IO0 to IO7 come from slot 87 and IO8 to IO11 from slot 88.
		/// </summary>
		public byte GPIOINLIO0 { get { return (byte)__GetValueUInt(87, "value__gpio_in_l_io0"); } }
		public byte GPIOINLIO1 { get { return (byte)__GetValueUInt(87, "value__gpio_in_l_io1"); } }
		public byte GPIOINLIO2 { get { return (byte)__GetValueUInt(87, "value__gpio_in_l_io2"); } }
		public byte GPIOINLIO3 { get { return (byte)__GetValueUInt(87, "value__gpio_in_l_io3"); } }
		public byte GPIOINLIO4 { get { return (byte)__GetValueUInt(87, "value__gpio_in_l_io4"); } }
		public byte GPIOINLIO5 { get { return (byte)__GetValueUInt(87, "value__gpio_in_l_io5"); } }
		public byte GPIOINLIO6 { get { return (byte)__GetValueUInt(87, "value__gpio_in_l_io6"); } }
		public byte GPIOINLIO7 { get { return (byte)__GetValueUInt(87, "value__gpio_in_l_io7"); } }
		public byte GPIOINHIO8 { get { return (byte)__GetValueUInt(88, "value__gpio_in_h_io8"); } }
		public byte GPIOINHIO9 { get { return (byte)__GetValueUInt(88, "value__gpio_in_h_io9"); } }
		public byte GPIOINHIO10 { get { return (byte)__GetValueUInt(88, "value__gpio_in_h_io10"); } }
		public byte GPIOINHIO11 { get { return (byte)__GetValueUInt(88, "value__gpio_in_h_io11"); } }

		#endregion

		#region Method Properties (set only)

		/// <summary>
		/// Each action sends its slot's tx message as SetDefaultData left it, since no field is
		/// ever written on slots 89 to 96. With AutoFlush off, the action happens only at Flush, in
		/// slot order. For example, calling WarmReset (96) and then setting TVR0 (1) sends TVR0
		/// first, and calling the same action twice sends it once.
		/// </summary>
		public void CLKSRCINTERNAL() { __TriggerValueEmpty(89); }				// clk src internal
		public void CLKSRCEXTERNAL() { __TriggerValueEmpty(90); }				// clk src external
		public void BIASOFF() { __TriggerValueEmpty(91); }				// bias off
		public void BIASON() { __TriggerValueEmpty(92); }				// bias on
		public void WakeUp() { __TriggerValueEmpty(93); }				// wake up
		public void EnterSleep() { __TriggerValueEmpty(94); }				// enter sleep
		public void ColdReset() { __TriggerValueEmpty(95); }				// cold reset
		public void WarmReset() { __TriggerValueEmpty(96); }				// warm reset
		#endregion

		#endregion

		#region Functions

		#region Functions - Init

		/// <summary>
		/// Creates the messages with their messages buffers.
		/// </summary>
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// A result of -1 means the loaded DORLENEX file has no group with this id, so construction
			// stops here rather than failing on first use.
			int index = value_groups.FindIndexById(id);
			// FindIndexById returns -1 when the loaded file has no group with this id.
			// Construction then stops with an exception instead of leaving a null slot.
			if (index == -1)
			{
				throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
			}
			// Messages are bound to the address given to the constructor. That address must match
			// the one the DORLENEX file was registered for on the map.
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
			// With false, the slot gets a separate rx message for reads. With true, reads and
			// writes would share the tx object, which is why m_msgs_rx uses the base type.
			if (process_call == false)
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);
			else
				m_msgs_rx[idx] = m_msgs_tx[idx]; // to save memory
		}

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		private void __Init()
		{
			// Fetched once for the address stored by the constructor, and shared by all 97 lookups
			// below.
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			// The size 97 covers slots 0 to 96, the highest index any property or action uses.
			// Every slot must be filled below before the loop at the end runs.
			m_msgs_tx = new DorlenexMasterMessageTx[97];
			m_msgs_rx = new DorlenexMasterMessage[97];
			m_tx_flush_needed = new bool[97];
			// The id passed is the one looked up. For a shared slot it names only one field; for
			// example, slot 30 is found by the io0 id, while GPIOSTALIO1 and the rest read their
			// own ids from the same group.
			__InitMsgs(value_groups, 0, "value__feature_sel_afs3", false);
			__InitMsgs(value_groups, 1, "value__tvr_0", false);
			__InitMsgs(value_groups, 2, "value__tvr_1", false);
			__InitMsgs(value_groups, 3, "value__tvr_2", false);
			__InitMsgs(value_groups, 4, "value__tvr_3", false);
			__InitMsgs(value_groups, 5, "value__tvr_4", false);
			__InitMsgs(value_groups, 6, "value__tvr_5", false);
			__InitMsgs(value_groups, 7, "value__tvr_6", false);
			__InitMsgs(value_groups, 8, "value__tvr_7", false);
			__InitMsgs(value_groups, 9, "value__tvr_8", false);
			__InitMsgs(value_groups, 10, "value__tvr_9", false);
			__InitMsgs(value_groups, 11, "value__tvr_10", false);
			__InitMsgs(value_groups, 12, "value__tvr_11", false);
			__InitMsgs(value_groups, 13, "value__evr", false);
			__InitMsgs(value_groups, 14, "value__etc_wait", false);
			__InitMsgs(value_groups, 15, "value__reference_delay", false);
			__InitMsgs(value_groups, 16, "value__strength_thres_0", false);
			__InitMsgs(value_groups, 17, "value__strength_thres_1", false);
			__InitMsgs(value_groups, 18, "value__strength_thres_2", false);
			__InitMsgs(value_groups, 19, "value__strength_thres_3", false);
			__InitMsgs(value_groups, 20, "value__strength_thres_4", false);
			__InitMsgs(value_groups, 21, "value__strength_thres_5", false);
			__InitMsgs(value_groups, 22, "value__strength_thres_6", false);
			__InitMsgs(value_groups, 23, "value__strength_thres_7", false);
			__InitMsgs(value_groups, 24, "value__strength_thres_8", false);
			__InitMsgs(value_groups, 25, "value__strength_thres_9", false);
			__InitMsgs(value_groups, 26, "value__strength_thres_10", false);
			__InitMsgs(value_groups, 27, "value__strength_thres_11", false);
			__InitMsgs(value_groups, 28, "value__integration_time", false);
			__InitMsgs(value_groups, 29, "value__idle_time", false);
			__InitMsgs(value_groups, 30, "value__gpio_sta_l_io0", false);
			__InitMsgs(value_groups, 31, "value__gpio_sta_h_io8", false);
			__InitMsgs(value_groups, 32, "value__gpio_cfg_l_io0", false);
			__InitMsgs(value_groups, 33, "value__gpio_cfg_h_io8", false);
			__InitMsgs(value_groups, 34, "value__gpio_dir_l_io0", false);
			__InitMsgs(value_groups, 35, "value__gpio_dir_h_io8", false);
			__InitMsgs(value_groups, 36, "value__ctrl_1_f2a", false);
			__InitMsgs(value_groups, 37, "value__ctrl_2_regd", false);
			__InitMsgs(value_groups, 38, "value__int_mask_eoc", false);
			__InitMsgs(value_groups, 39, "value__int_clr_eoc", false);
			__InitMsgs(value_groups, 40, "value__beep_period", false);
			__InitMsgs(value_groups, 41, "value__beep_frequency", false);
			__InitMsgs(value_groups, 42, "value__cal_interval", false);
			__InitMsgs(value_groups, 43, "value__ext_int_en_io0", false);
			__InitMsgs(value_groups, 44, "value__ext_int_pol_io0", false);
			__InitMsgs(value_groups, 45, "value__filter_period", false);
			__InitMsgs(value_groups, 46, "value__filter_threshold", false);
			// From here to slot 88 the groups are only read by properties, but each still gets
			// both a tx and an rx message.
			__InitMsgs(value_groups, 47, "value__strength_0", false);
			__InitMsgs(value_groups, 48, "value__strength_1", false);
			__InitMsgs(value_groups, 49, "value__strength_2", false);
			__InitMsgs(value_groups, 50, "value__strength_3", false);
			__InitMsgs(value_groups, 51, "value__strength_4", false);
			__InitMsgs(value_groups, 52, "value__strength_5", false);
			__InitMsgs(value_groups, 53, "value__strength_6", false);
			__InitMsgs(value_groups, 54, "value__strength_7", false);
			__InitMsgs(value_groups, 55, "value__strength_8", false);
			__InitMsgs(value_groups, 56, "value__strength_9", false);
			__InitMsgs(value_groups, 57, "value__strength_10", false);
			__InitMsgs(value_groups, 58, "value__strength_11", false);
			__InitMsgs(value_groups, 59, "value__calibrated_impedance_0", false);
			__InitMsgs(value_groups, 60, "value__calibrated_impedance_1", false);
			__InitMsgs(value_groups, 61, "value__calibrated_impedance_2", false);
			__InitMsgs(value_groups, 62, "value__calibrated_impedance_3", false);
			__InitMsgs(value_groups, 63, "value__calibrated_impedance_4", false);
			__InitMsgs(value_groups, 64, "value__calibrated_impedance_5", false);
			__InitMsgs(value_groups, 65, "value__calibrated_impedance_6", false);
			__InitMsgs(value_groups, 66, "value__calibrated_impedance_7", false);
			__InitMsgs(value_groups, 67, "value__calibrated_impedance_8", false);
			__InitMsgs(value_groups, 68, "value__calibrated_impedance_9", false);
			__InitMsgs(value_groups, 69, "value__calibrated_impedance_10", false);
			__InitMsgs(value_groups, 70, "value__calibrated_impedance_11", false);
			__InitMsgs(value_groups, 71, "value__impedance_0", false);
			__InitMsgs(value_groups, 72, "value__impedance_1", false);
			__InitMsgs(value_groups, 73, "value__impedance_2", false);
			__InitMsgs(value_groups, 74, "value__impedance_3", false);
			__InitMsgs(value_groups, 75, "value__impedance_4", false);
			__InitMsgs(value_groups, 76, "value__impedance_5", false);
			__InitMsgs(value_groups, 77, "value__impedance_6", false);
			__InitMsgs(value_groups, 78, "value__impedance_7", false);
			__InitMsgs(value_groups, 79, "value__impedance_8", false);
			__InitMsgs(value_groups, 80, "value__impedance_9", false);
			__InitMsgs(value_groups, 81, "value__impedance_10", false);
			__InitMsgs(value_groups, 82, "value__impedance_11", false);
			__InitMsgs(value_groups, 83, "value__status_idle", false);
			__InitMsgs(value_groups, 84, "value__touch_byte_l_ch0", false);
			__InitMsgs(value_groups, 85, "value__touch_byte_h_ch8", false);
			__InitMsgs(value_groups, 86, "value__int_pending_eoc", false);
			__InitMsgs(value_groups, 87, "value__gpio_in_l_io0", false);
			__InitMsgs(value_groups, 88, "value__gpio_in_h_io8", false);
			// The action slots 89 to 96 match the numbers passed to __TriggerValueEmpty by the
			// parameterless methods.
			__InitMsgs(value_groups, 89, "value__clk_src_internal", false);
			__InitMsgs(value_groups, 90, "value__clk_src_external", false);
			__InitMsgs(value_groups, 91, "value__bias_off", false);
			__InitMsgs(value_groups, 92, "value__bias_on", false);
			__InitMsgs(value_groups, 93, "value__wake_up", false);
			__InitMsgs(value_groups, 94, "value__enter_sleep", false);
			__InitMsgs(value_groups, 95, "value__cold_reset", false);
			__InitMsgs(value_groups, 96, "value__warm_reset", false);
			// Reached only if every lookup succeeded, so every entry is non-null here. Only tx
			// messages get default data; that data is what unset fields of a shared slot and every
			// action slot carry when sent.
			foreach (DorlenexMasterMessageTx message in m_msgs_tx)
				message.SetDefaultData();
		}

		/// <summary>
		/// Transfers sending data (expects valid m_msgs_tx[idx])
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			// Decides per call: send this slot now, or only mark it. Marking never sends, so
			// nothing reaches the device until Flush runs or AutoFlush is set back to true.
			if (m_tx_auto_flush == true)
			{
				// commit tx message to device
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				// simply remember that a flush is necessary later on
				m_tx_flush_needed[idx] = true;
			}
		}

		#endregion

		#region Functions - Communication

		/// <summary>
		/// Get value of the specified type uint at index idx (and the specified message id)
		/// </summary>
		private UInt32 __GetValueUInt(Int32 idx, String id)
		{
			// Transfers on every get, whatever AutoFlush is set to. The rx message is a separate
			// object from the tx message, so a value set but not yet flushed is not what this
			// returns unless the device already holds it.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			// The id picks one field inside the group, which lets several properties share one
			// slot.
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}

		/// <summary>
		/// Set value of the specified type uint at index idx (and the specified message id)
		/// </summary>
		private void __SetValueUInt(Int32 idx, String id, UInt32 value)
		{
			// Changes only the named field. The other fields of a shared slot keep what the tx
			// message already held.
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		/// <summary>
		/// Trigger value of the specified type empty at index idx
		/// </summary>
		private void __TriggerValueEmpty(Int32 idx)
		{
			// No field is written, so the message goes out with its default data.
			__TransferDataTx(idx);
		}

		/// <summary>
		/// Commit all messages which were not sent due AutoFlush.
		/// </summary>
		public void Flush()
		{
			// Walks all 97 slots in ascending order, so the send order follows slot numbers, not
			// the order of the original calls.
			for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
			{
				if (m_tx_flush_needed[idx])
				{
					// If this transfer throws, the flag for this slot and for every later slot
					// stays set. Slots already sent have been cleared, so the next Flush resumes
					// from the slot that failed.
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					// Cleared only after the transfer returns, so a slot is marked done only once
					// it has actually been sent.
					m_tx_flush_needed[idx] = false;
				}
			}
		}

		#endregion

		#endregion
	}
}
