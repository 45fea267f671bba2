/*
 * Exposes a device at one I2C address as byte- or enum-typed properties, one per named field of a
 * description file, with the fields grouped into 23 value groups numbered 0 to 22. The constructor
 * loads the description, and __Init builds a transmit message and a receive message for each
 * group, finding each group by one of its field ids. Every getter runs a bus transfer on its
 * group's receive message and then extracts its own field. Every setter writes its field into the
 * group's transmit message, then either sends that message at once or, when AutoFlush is off,
 * marks the group so that Flush sends it later. Reads fill separate receive objects, so the
 * transmit messages are the only record of the values written.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex
{
namespace Dorlenex
{
namespace OBSARIASemiconductors
{
	/// <summary>
	/// An instance keeps state between calls: one transmit message per group that holds every value
	/// written so far, and one pending flag per group. Each property is bound to a fixed group
	/// index, and the private helpers use that index directly into these arrays.
	/// </summary>
	public class Pcal6416a
	{
		/// <summary>
		/// Each enum below names the raw codes of one kind of per-pin or per-port field. The
		/// setters pass these codes through __SetValueUInt, and the getters cast them back from
		/// __GetValueUInt. Casting a read code that no member names gives an unnamed enum value,
		/// not an exception.
		/// </summary>
		public enum TypeConfiguration : byte
		{
			/// <summary>
			/// Code 0 is Output and code 1 is Input, for whichever of ConfigurationC00 to
			/// ConfigurationC17 carries it.
			/// </summary>
			Output = 0x00,
			Input = 0x01,
		}
		/// <summary>
		/// The InputLatch properties of groups 12 and 13 use these two codes.
		/// </summary>
		public enum TypeInputLatch : byte
		{
			NotLatched = 0x00,
			Latched = 0x01,
		}
		/// <summary>
		/// The sense is inverted: Enabled writes code 0 and Disabled writes code 1, so a cleared
		/// field is the enabled state.
		/// </summary>
		public enum TypeInterruptMask : byte
		{
			Enabled = 0x00,
			Disabled = 0x01,
		}
		/// <summary>
		/// This enum is only read back, through the InterruptStatus properties, and none of them
		/// has a setter.
		/// </summary>
		public enum TypeInterruptStatus : byte
		{
			NotSource = 0x00,
			Source = 0x01,
		}
		/// <summary>
		/// The four members cover codes 0 through 3. Each OutputDriveStrength property reads and
		/// writes one of them.
		/// </summary>
		public enum TypeOutputDriveStrength : byte
		{
			Value_025x = 0x00,
			Value_05x = 0x01,
			Value_075x = 0x02,
			Value_10x = 0x03,
		}
		/// <summary>
		/// The two OutputPortConfiguration properties of group 22 use these codes, 0 and 1.
		/// </summary>
		public enum TypeOutputPortConfiguration : byte
		{
			PushPull = 0x00,
			OpenDrain = 0x01,
		}
		/// <summary>
		/// Code 0 is NotInverted and code 1 is Inverted, used by the PolarityInversion properties
		/// of groups 4 and 5.
		/// </summary>
		public enum TypePolarityInversion : byte
		{
			NotInverted = 0x00,
			Inverted = 0x01,
		}
		/// <summary>
		/// Code 0 is Disabled and code 1 is Enabled. This is the opposite sense from
		/// TypeInterruptMask, so the two enums must not be swapped.
		/// </summary>
		public enum TypePullUpPullDownEnable : byte
		{
			Disabled = 0x00,
			Enabled = 0x01,
		}
		/// <summary>
		/// Code 0 is the pull-down member and code 1 the pull-up member, used by groups 16 and 17.
		/// </summary>
		public enum TypePullUpPullDownSelection : byte
		{
			Value_100KΩPullDown = 0x00,
			Value_100KΩPullUp = 0x01,
		}
		/// <summary>
		/// The description file name is fixed; it is looked up in dorlenex_directory and mapped to
		/// i2c_addr, and the register layout is read from it. Writes start in auto-flush mode.
		/// </summary>
		public Pcal6416a(
			brabevex.I2cApi.DotNet.Board board,
			brabevex.I2cApi.DotNet.I2cAddress i2c_addr,
			string dorlenex_directory)
		{
			// The map has to be fully set up before the master is created on the next lines. The
			// master receives the map at construction, and __Init later asks it for this address's
			// value groups.
			m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcal6416a.dorlenex");
			m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
			// The address is stored before __Init runs, because __InitMsgs creates every message
			// for m_i2c_addr.
			m_i2c_addr = i2c_addr;
			// Auto-flush is on before any setter can run. In this mode each property set is sent
			// immediately, and m_tx_flush_needed stays all false.
			m_tx_auto_flush = true;
			// __Init prepares messages but sends nothing. After construction the transmit messages
			// hold only default data, and the device keeps whatever state it already had.
			__Init();
		}
		/// <summary>
		/// Group 0 is read-only. Each get does its own transfer of group 0's receive message and
		/// extracts one field. Reading all eight pins from I07 to I00 therefore costs eight
		/// transfers, and those reads may see different device states.
		/// </summary>
		public byte InputPortI07 {
			get {return __GetValueUInt(0, "value__input_port_i07");}
		}
		public byte InputPortI06 {
			get {return __GetValueUInt(0, "value__input_port_i06");}
		}
		public byte InputPortI05 {
			get {return __GetValueUInt(0, "value__input_port_i05");}
		}
		public byte InputPortI04 {
			get {return __GetValueUInt(0, "value__input_port_i04");}
		}
		public byte InputPortI03 {
			get {return __GetValueUInt(0, "value__input_port_i03");}
		}
		public byte InputPortI02 {
			get {return __GetValueUInt(0, "value__input_port_i02");}
		}
		public byte InputPortI01 {
			get {return __GetValueUInt(0, "value__input_port_i01");}
		}
		public byte InputPortI00 {
			get {return __GetValueUInt(0, "value__input_port_i00");}
		}
		/// <summary>
		/// Group 1 holds I17 to I10. As with group 0, there is no setter, so no code path ever
		/// marks group 1 for Flush.
		/// </summary>
		public byte InputPortI17 {
			get {return __GetValueUInt(1, "value__input_port_i17");}
		}
		public byte InputPortI16 {
			get {return __GetValueUInt(1, "value__input_port_i16");}
		}
		public byte InputPortI15 {
			get {return __GetValueUInt(1, "value__input_port_i15");}
		}
		public byte InputPortI14 {
			get {return __GetValueUInt(1, "value__input_port_i14");}
		}
		public byte InputPortI13 {
			get {return __GetValueUInt(1, "value__input_port_i13");}
		}
		public byte InputPortI12 {
			get {return __GetValueUInt(1, "value__input_port_i12");}
		}
		public byte InputPortI11 {
			get {return __GetValueUInt(1, "value__input_port_i11");}
		}
		public byte InputPortI10 {
			get {return __GetValueUInt(1, "value__input_port_i10");}
		}
		/// <summary>
		/// Group 2 is writable. A set stores the field in group 2's transmit message, so a later
		/// set of O06 goes out with O07's last set value (or its default) beside it, not with what
		/// the device reports. A get reads the device through the separate receive message, so
		/// while AutoFlush is off it returns the device value, not the pending set.
		/// </summary>
		public byte OutputPortO07 {
			get {return __GetValueUInt(2, "value__output_port_o07");}
			set {__SetValueUInt(2, "value__output_port_o07", value);}
		}
		public byte OutputPortO06 {
			get {return __GetValueUInt(2, "value__output_port_o06");}
			set {__SetValueUInt(2, "value__output_port_o06", value);}
		}
		public byte OutputPortO05 {
			get {return __GetValueUInt(2, "value__output_port_o05");}
			set {__SetValueUInt(2, "value__output_port_o05", value);}
		}
		public byte OutputPortO04 {
			get {return __GetValueUInt(2, "value__output_port_o04");}
			set {__SetValueUInt(2, "value__output_port_o04", value);}
		}
		public byte OutputPortO03 {
			get {return __GetValueUInt(2, "value__output_port_o03");}
			set {__SetValueUInt(2, "value__output_port_o03", value);}
		}
		public byte OutputPortO02 {
			get {return __GetValueUInt(2, "value__output_port_o02");}
			set {__SetValueUInt(2, "value__output_port_o02", value);}
		}
		public byte OutputPortO01 {
			get {return __GetValueUInt(2, "value__output_port_o01");}
			set {__SetValueUInt(2, "value__output_port_o01", value);}
		}
		public byte OutputPortO00 {
			get {return __GetValueUInt(2, "value__output_port_o00");}
			set {__SetValueUInt(2, "value__output_port_o00", value);}
		}
		/// <summary>
		/// Group 3 holds O17 to O10 and behaves like group 2. While AutoFlush is off, sets to
		/// several of its pins are merged in message 3 and sent as one transfer at Flush.
		/// </summary>
		public byte OutputPortO17 {
			get {return __GetValueUInt(3, "value__output_port_o17");}
			set {__SetValueUInt(3, "value__output_port_o17", value);}
		}
		public byte OutputPortO16 {
			get {return __GetValueUInt(3, "value__output_port_o16");}
			set {__SetValueUInt(3, "value__output_port_o16", value);}
		}
		public byte OutputPortO15 {
			get {return __GetValueUInt(3, "value__output_port_o15");}
			set {__SetValueUInt(3, "value__output_port_o15", value);}
		}
		public byte OutputPortO14 {
			get {return __GetValueUInt(3, "value__output_port_o14");}
			set {__SetValueUInt(3, "value__output_port_o14", value);}
		}
		public byte OutputPortO13 {
			get {return __GetValueUInt(3, "value__output_port_o13");}
			set {__SetValueUInt(3, "value__output_port_o13", value);}
		}
		public byte OutputPortO12 {
			get {return __GetValueUInt(3, "value__output_port_o12");}
			set {__SetValueUInt(3, "value__output_port_o12", value);}
		}
		public byte OutputPortO11 {
			get {return __GetValueUInt(3, "value__output_port_o11");}
			set {__SetValueUInt(3, "value__output_port_o11", value);}
		}
		public byte OutputPortO10 {
			get {return __GetValueUInt(3, "value__output_port_o10");}
			set {__SetValueUInt(3, "value__output_port_o10", value);}
		}
		/// <summary>
		/// Group 4 covers N07 to N00. Each property casts the byte to TypePolarityInversion and
		/// back, and that enum names only codes 0 and 1.
		/// </summary>
		public TypePolarityInversion PolarityInversionN07 {
			get {return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n07");}
			set {__SetValueUInt(4, "value__polarity_inversion_n07", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN06 {
			get {return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n06");}
			set {__SetValueUInt(4, "value__polarity_inversion_n06", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN05 {
			get {return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n05");}
			set {__SetValueUInt(4, "value__polarity_inversion_n05", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN04 {
			get {return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n04");}
			set {__SetValueUInt(4, "value__polarity_inversion_n04", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN03 {
			get {return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n03");}
			set {__SetValueUInt(4, "value__polarity_inversion_n03", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN02 {
			get {return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n02");}
			set {__SetValueUInt(4, "value__polarity_inversion_n02", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN01 {
			get {return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n01");}
			set {__SetValueUInt(4, "value__polarity_inversion_n01", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN00 {
			get {return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n00");}
			set {__SetValueUInt(4, "value__polarity_inversion_n00", (byte)value);}
		}
		/// <summary>
		/// Group 5 covers N17 to N10. __Init finds this group by value__polarity_inversion_n17, its
		/// first listed id.
		/// </summary>
		public TypePolarityInversion PolarityInversionN17 {
			get {return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n17");}
			set {__SetValueUInt(5, "value__polarity_inversion_n17", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN16 {
			get {return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n16");}
			set {__SetValueUInt(5, "value__polarity_inversion_n16", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN15 {
			get {return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n15");}
			set {__SetValueUInt(5, "value__polarity_inversion_n15", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN14 {
			get {return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n14");}
			set {__SetValueUInt(5, "value__polarity_inversion_n14", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN13 {
			get {return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n13");}
			set {__SetValueUInt(5, "value__polarity_inversion_n13", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN12 {
			get {return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n12");}
			set {__SetValueUInt(5, "value__polarity_inversion_n12", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN11 {
			get {return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n11");}
			set {__SetValueUInt(5, "value__polarity_inversion_n11", (byte)value);}
		}
		public TypePolarityInversion PolarityInversionN10 {
			get {return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n10");}
			set {__SetValueUInt(5, "value__polarity_inversion_n10", (byte)value);}
		}
		/// <summary>
		/// Group 6 covers C07 to C00. For example, setting ConfigurationC03 to Input stores code 1
		/// under value__configuration_c03 in message 6. With AutoFlush on, it then sends message 6
		/// at once, carrying the cached values of the other seven pins.
		/// </summary>
		public TypeConfiguration ConfigurationC07 {
			get {return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c07");}
			set {__SetValueUInt(6, "value__configuration_c07", (byte)value);}
		}
		public TypeConfiguration ConfigurationC06 {
			get {return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c06");}
			set {__SetValueUInt(6, "value__configuration_c06", (byte)value);}
		}
		public TypeConfiguration ConfigurationC05 {
			get {return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c05");}
			set {__SetValueUInt(6, "value__configuration_c05", (byte)value);}
		}
		public TypeConfiguration ConfigurationC04 {
			get {return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c04");}
			set {__SetValueUInt(6, "value__configuration_c04", (byte)value);}
		}
		public TypeConfiguration ConfigurationC03 {
			get {return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c03");}
			set {__SetValueUInt(6, "value__configuration_c03", (byte)value);}
		}
		public TypeConfiguration ConfigurationC02 {
			get {return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c02");}
			set {__SetValueUInt(6, "value__configuration_c02", (byte)value);}
		}
		public TypeConfiguration ConfigurationC01 {
			get {return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c01");}
			set {__SetValueUInt(6, "value__configuration_c01", (byte)value);}
		}
		public TypeConfiguration ConfigurationC00 {
			get {return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c00");}
			set {__SetValueUInt(6, "value__configuration_c00", (byte)value);}
		}
		/// <summary>
		/// Group 7 covers C17 to C10 and works the same way as group 6 with index 7.
		/// </summary>
		public TypeConfiguration ConfigurationC17 {
			get {return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c17");}
			set {__SetValueUInt(7, "value__configuration_c17", (byte)value);}
		}
		public TypeConfiguration ConfigurationC16 {
			get {return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c16");}
			set {__SetValueUInt(7, "value__configuration_c16", (byte)value);}
		}
		public TypeConfiguration ConfigurationC15 {
			get {return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c15");}
			set {__SetValueUInt(7, "value__configuration_c15", (byte)value);}
		}
		public TypeConfiguration ConfigurationC14 {
			get {return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c14");}
			set {__SetValueUInt(7, "value__configuration_c14", (byte)value);}
		}
		public TypeConfiguration ConfigurationC13 {
			get {return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c13");}
			set {__SetValueUInt(7, "value__configuration_c13", (byte)value);}
		}
		public TypeConfiguration ConfigurationC12 {
			get {return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c12");}
			set {__SetValueUInt(7, "value__configuration_c12", (byte)value);}
		}
		public TypeConfiguration ConfigurationC11 {
			get {return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c11");}
			set {__SetValueUInt(7, "value__configuration_c11", (byte)value);}
		}
		public TypeConfiguration ConfigurationC10 {
			get {return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c10");}
			set {__SetValueUInt(7, "value__configuration_c10", (byte)value);}
		}
		/// <summary>
		/// The drive-strength fields are spread over four groups, each holding four fields instead
		/// of eight. Group 8 holds CC03 to CC00, group 9 holds CC07 to CC04, group 10 holds CC13 to
		/// CC10, and group 11 holds CC17 to CC14.
		/// </summary>
		public TypeOutputDriveStrength OutputDriveStrengthCC03 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(8, "value__output_drive_strength_cc03");}
			set {__SetValueUInt(8, "value__output_drive_strength_cc03", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC02 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(8, "value__output_drive_strength_cc02");}
			set {__SetValueUInt(8, "value__output_drive_strength_cc02", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC01 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(8, "value__output_drive_strength_cc01");}
			set {__SetValueUInt(8, "value__output_drive_strength_cc01", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC00 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(8, "value__output_drive_strength_cc00");}
			set {__SetValueUInt(8, "value__output_drive_strength_cc00", (byte)value);}
		}
		/// <summary>
		/// __Init finds group 9 by value__output_drive_strength_cc07. Setting CC05 sends message 9
		/// and leaves messages 8, 10 and 11 untouched.
		/// </summary>
		public TypeOutputDriveStrength OutputDriveStrengthCC07 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(9, "value__output_drive_strength_cc07");}
			set {__SetValueUInt(9, "value__output_drive_strength_cc07", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC06 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(9, "value__output_drive_strength_cc06");}
			set {__SetValueUInt(9, "value__output_drive_strength_cc06", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC05 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(9, "value__output_drive_strength_cc05");}
			set {__SetValueUInt(9, "value__output_drive_strength_cc05", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC04 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(9, "value__output_drive_strength_cc04");}
			set {__SetValueUInt(9, "value__output_drive_strength_cc04", (byte)value);}
		}
		/// <summary>
		/// Group 10 starts at CC13, the id __Init uses to find it.
		/// </summary>
		public TypeOutputDriveStrength OutputDriveStrengthCC13 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(10, "value__output_drive_strength_cc13");}
			set {__SetValueUInt(10, "value__output_drive_strength_cc13", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC12 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(10, "value__output_drive_strength_cc12");}
			set {__SetValueUInt(10, "value__output_drive_strength_cc12", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC11 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(10, "value__output_drive_strength_cc11");}
			set {__SetValueUInt(10, "value__output_drive_strength_cc11", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC10 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(10, "value__output_drive_strength_cc10");}
			set {__SetValueUInt(10, "value__output_drive_strength_cc10", (byte)value);}
		}
		/// <summary>
		/// Group 11 starts at CC17, the id __Init uses to find it.
		/// </summary>
		public TypeOutputDriveStrength OutputDriveStrengthCC17 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(11, "value__output_drive_strength_cc17");}
			set {__SetValueUInt(11, "value__output_drive_strength_cc17", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC16 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(11, "value__output_drive_strength_cc16");}
			set {__SetValueUInt(11, "value__output_drive_strength_cc16", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC15 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(11, "value__output_drive_strength_cc15");}
			set {__SetValueUInt(11, "value__output_drive_strength_cc15", (byte)value);}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC14 {
			get {return (TypeOutputDriveStrength)__GetValueUInt(11, "value__output_drive_strength_cc14");}
			set {__SetValueUInt(11, "value__output_drive_strength_cc14", (byte)value);}
		}
		/// <summary>
		/// Group 12 covers L07 to L00. A get always reads the device, so it does not echo a value
		/// that was set while AutoFlush was off and not yet flushed.
		/// </summary>
		public TypeInputLatch InputLatchL07 {
			get {return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l07");}
			set {__SetValueUInt(12, "value__input_latch_l07", (byte)value);}
		}
		public TypeInputLatch InputLatchL06 {
			get {return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l06");}
			set {__SetValueUInt(12, "value__input_latch_l06", (byte)value);}
		}
		public TypeInputLatch InputLatchL05 {
			get {return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l05");}
			set {__SetValueUInt(12, "value__input_latch_l05", (byte)value);}
		}
		public TypeInputLatch InputLatchL04 {
			get {return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l04");}
			set {__SetValueUInt(12, "value__input_latch_l04", (byte)value);}
		}
		public TypeInputLatch InputLatchL03 {
			get {return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l03");}
			set {__SetValueUInt(12, "value__input_latch_l03", (byte)value);}
		}
		public TypeInputLatch InputLatchL02 {
			get {return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l02");}
			set {__SetValueUInt(12, "value__input_latch_l02", (byte)value);}
		}
		public TypeInputLatch InputLatchL01 {
			get {return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l01");}
			set {__SetValueUInt(12, "value__input_latch_l01", (byte)value);}
		}
		public TypeInputLatch InputLatchL00 {
			get {return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l00");}
			set {__SetValueUInt(12, "value__input_latch_l00", (byte)value);}
		}
		/// <summary>
		/// Group 13 covers L17 to L10 and uses index 13.
		/// </summary>
		public TypeInputLatch InputLatchL17 {
			get {return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l17");}
			set {__SetValueUInt(13, "value__input_latch_l17", (byte)value);}
		}
		public TypeInputLatch InputLatchL16 {
			get {return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l16");}
			set {__SetValueUInt(13, "value__input_latch_l16", (byte)value);}
		}
		public TypeInputLatch InputLatchL15 {
			get {return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l15");}
			set {__SetValueUInt(13, "value__input_latch_l15", (byte)value);}
		}
		public TypeInputLatch InputLatchL14 {
			get {return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l14");}
			set {__SetValueUInt(13, "value__input_latch_l14", (byte)value);}
		}
		public TypeInputLatch InputLatchL13 {
			get {return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l13");}
			set {__SetValueUInt(13, "value__input_latch_l13", (byte)value);}
		}
		public TypeInputLatch InputLatchL12 {
			get {return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l12");}
			set {__SetValueUInt(13, "value__input_latch_l12", (byte)value);}
		}
		public TypeInputLatch InputLatchL11 {
			get {return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l11");}
			set {__SetValueUInt(13, "value__input_latch_l11", (byte)value);}
		}
		public TypeInputLatch InputLatchL10 {
			get {return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l10");}
			set {__SetValueUInt(13, "value__input_latch_l10", (byte)value);}
		}
		/// <summary>
		/// Group 14 covers PE07 to PE00. Because of the TypePullUpPullDownEnable codes, setting
		/// Enabled writes 1 into message 14.
		/// </summary>
		public TypePullUpPullDownEnable PullUpPullDownEnablePE07 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe07");}
			set {__SetValueUInt(14, "value__pulluppulldown_enable_pe07", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE06 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe06");}
			set {__SetValueUInt(14, "value__pulluppulldown_enable_pe06", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE05 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe05");}
			set {__SetValueUInt(14, "value__pulluppulldown_enable_pe05", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE04 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe04");}
			set {__SetValueUInt(14, "value__pulluppulldown_enable_pe04", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE03 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe03");}
			set {__SetValueUInt(14, "value__pulluppulldown_enable_pe03", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE02 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe02");}
			set {__SetValueUInt(14, "value__pulluppulldown_enable_pe02", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE01 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe01");}
			set {__SetValueUInt(14, "value__pulluppulldown_enable_pe01", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE00 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe00");}
			set {__SetValueUInt(14, "value__pulluppulldown_enable_pe00", (byte)value);}
		}
		/// <summary>
		/// Group 15 covers PE17 to PE10 and uses index 15.
		/// </summary>
		public TypePullUpPullDownEnable PullUpPullDownEnablePE17 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe17");}
			set {__SetValueUInt(15, "value__pulluppulldown_enable_pe17", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE16 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe16");}
			set {__SetValueUInt(15, "value__pulluppulldown_enable_pe16", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE15 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe15");}
			set {__SetValueUInt(15, "value__pulluppulldown_enable_pe15", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE14 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe14");}
			set {__SetValueUInt(15, "value__pulluppulldown_enable_pe14", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE13 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe13");}
			set {__SetValueUInt(15, "value__pulluppulldown_enable_pe13", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE12 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe12");}
			set {__SetValueUInt(15, "value__pulluppulldown_enable_pe12", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE11 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe11");}
			set {__SetValueUInt(15, "value__pulluppulldown_enable_pe11", (byte)value);}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE10 {
			get {return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe10");}
			set {__SetValueUInt(15, "value__pulluppulldown_enable_pe10", (byte)value);}
		}
		/// <summary>
		/// Group 16 covers PUD07 to PUD00. Setting the pull-up member writes code 1, and the
		/// pull-down member writes code 0.
		/// </summary>
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD07 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud07");}
			set {__SetValueUInt(16, "value__pulluppulldown_selection_pud07", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD06 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud06");}
			set {__SetValueUInt(16, "value__pulluppulldown_selection_pud06", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD05 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud05");}
			set {__SetValueUInt(16, "value__pulluppulldown_selection_pud05", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD04 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud04");}
			set {__SetValueUInt(16, "value__pulluppulldown_selection_pud04", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD03 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud03");}
			set {__SetValueUInt(16, "value__pulluppulldown_selection_pud03", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD02 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud02");}
			set {__SetValueUInt(16, "value__pulluppulldown_selection_pud02", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD01 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud01");}
			set {__SetValueUInt(16, "value__pulluppulldown_selection_pud01", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD00 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud00");}
			set {__SetValueUInt(16, "value__pulluppulldown_selection_pud00", (byte)value);}
		}
		/// <summary>
		/// Group 17 covers PUD17 to PUD10 and uses index 17.
		/// </summary>
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD17 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud17");}
			set {__SetValueUInt(17, "value__pulluppulldown_selection_pud17", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD16 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud16");}
			set {__SetValueUInt(17, "value__pulluppulldown_selection_pud16", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD15 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud15");}
			set {__SetValueUInt(17, "value__pulluppulldown_selection_pud15", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD14 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud14");}
			set {__SetValueUInt(17, "value__pulluppulldown_selection_pud14", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD13 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud13");}
			set {__SetValueUInt(17, "value__pulluppulldown_selection_pud13", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD12 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud12");}
			set {__SetValueUInt(17, "value__pulluppulldown_selection_pud12", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD11 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud11");}
			set {__SetValueUInt(17, "value__pulluppulldown_selection_pud11", (byte)value);}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD10 {
			get {return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud10");}
			set {__SetValueUInt(17, "value__pulluppulldown_selection_pud10", (byte)value);}
		}
		/// <summary>
		/// Group 18 covers M07 to M00. Setting M07 to Enabled writes code 0, because
		/// TypeInterruptMask is inverted.
		/// </summary>
		public TypeInterruptMask InterruptMaskM07 {
			get {return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m07");}
			set {__SetValueUInt(18, "value__interrupt_mask_m07", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM06 {
			get {return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m06");}
			set {__SetValueUInt(18, "value__interrupt_mask_m06", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM05 {
			get {return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m05");}
			set {__SetValueUInt(18, "value__interrupt_mask_m05", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM04 {
			get {return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m04");}
			set {__SetValueUInt(18, "value__interrupt_mask_m04", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM03 {
			get {return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m03");}
			set {__SetValueUInt(18, "value__interrupt_mask_m03", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM02 {
			get {return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m02");}
			set {__SetValueUInt(18, "value__interrupt_mask_m02", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM01 {
			get {return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m01");}
			set {__SetValueUInt(18, "value__interrupt_mask_m01", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM00 {
			get {return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m00");}
			set {__SetValueUInt(18, "value__interrupt_mask_m00", (byte)value);}
		}
		/// <summary>
		/// Group 19 covers M17 to M10 and uses index 19.
		/// </summary>
		public TypeInterruptMask InterruptMaskM17 {
			get {return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m17");}
			set {__SetValueUInt(19, "value__interrupt_mask_m17", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM16 {
			get {return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m16");}
			set {__SetValueUInt(19, "value__interrupt_mask_m16", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM15 {
			get {return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m15");}
			set {__SetValueUInt(19, "value__interrupt_mask_m15", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM14 {
			get {return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m14");}
			set {__SetValueUInt(19, "value__interrupt_mask_m14", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM13 {
			get {return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m13");}
			set {__SetValueUInt(19, "value__interrupt_mask_m13", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM12 {
			get {return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m12");}
			set {__SetValueUInt(19, "value__interrupt_mask_m12", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM11 {
			get {return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m11");}
			set {__SetValueUInt(19, "value__interrupt_mask_m11", (byte)value);}
		}
		public TypeInterruptMask InterruptMaskM10 {
			get {return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m10");}
			set {__SetValueUInt(19, "value__interrupt_mask_m10", (byte)value);}
		}
		/// <summary>
		/// Groups 20 and 21 are read-only, like the input groups. Each get triggers a transfer of
		/// the status group before the field is extracted.
		/// </summary>
		public TypeInterruptStatus InterruptStatusS07 {
			get {return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s07");}
		}
		public TypeInterruptStatus InterruptStatusS06 {
			get {return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s06");}
		}
		public TypeInterruptStatus InterruptStatusS05 {
			get {return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s05");}
		}
		public TypeInterruptStatus InterruptStatusS04 {
			get {return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s04");}
		}
		public TypeInterruptStatus InterruptStatusS03 {
			get {return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s03");}
		}
		public TypeInterruptStatus InterruptStatusS02 {
			get {return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s02");}
		}
		public TypeInterruptStatus InterruptStatusS01 {
			get {return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s01");}
		}
		public TypeInterruptStatus InterruptStatusS00 {
			get {return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s00");}
		}
		/// <summary>
		/// Group 21 covers S17 to S10. Its transmit message gets defaults in __Init, but no
		/// property ever sets or sends it.
		/// </summary>
		public TypeInterruptStatus InterruptStatusS17 {
			get {return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s17");}
		}
		public TypeInterruptStatus InterruptStatusS16 {
			get {return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s16");}
		}
		public TypeInterruptStatus InterruptStatusS15 {
			get {return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s15");}
		}
		public TypeInterruptStatus InterruptStatusS14 {
			get {return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s14");}
		}
		public TypeInterruptStatus InterruptStatusS13 {
			get {return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s13");}
		}
		public TypeInterruptStatus InterruptStatusS12 {
			get {return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s12");}
		}
		public TypeInterruptStatus InterruptStatusS11 {
			get {return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s11");}
		}
		public TypeInterruptStatus InterruptStatusS10 {
			get {return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s10");}
		}
		/// <summary>
		/// Group 22 carries only two fields, ODEN1 and ODEN0, and __Init finds it by
		/// value__output_port_configuration_oden1. Both fields live in message 22, so setting
		/// either one transfers the message with whatever the transmit copy holds for the other.
		/// </summary>
		public TypeOutputPortConfiguration OutputPortConfigurationODEN1 {
			get {return (TypeOutputPortConfiguration)__GetValueUInt(22, "value__output_port_configuration_oden1");}
			set {__SetValueUInt(22, "value__output_port_configuration_oden1", (byte)value);}
		}
		public TypeOutputPortConfiguration OutputPortConfigurationODEN0 {
			get {return (TypeOutputPortConfiguration)__GetValueUInt(22, "value__output_port_configuration_oden0");}
			set {__SetValueUInt(22, "value__output_port_configuration_oden0", (byte)value);}
		}
		/// <summary>
		/// Finds the value group that contains id, then creates the transmit and receive messages
		/// for slot idx at m_i2c_addr. When process_call is true, one object serves both
		/// directions. This is why the receive array is typed as the base message. Every call in
		/// __Init passes false, so each group gets two separate objects.
		/// </summary>
		void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			var idx_vg = value_groups.FindIndexById(id);
			// An index of -1 means the loaded description has no such id. Construction then stops
			// with this exception, and no object is returned.
			if (idx_vg == -1) throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
			m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_vg]);
			// With separate objects, reads never change the transmit copy, and sets never change
			// what a later get returns until the device is read again.
			if (process_call) m_msgs_rx[idx] = m_msgs_tx[idx]; else m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_vg]);
		}
		void __Init()
		{
			// The fixed count of 23 below must equal the number of __InitMsgs calls and the
			// highest property index plus one, because properties index these arrays directly.
			var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			// All three arrays are allocated before any __InitMsgs call, since those calls write
			// into them by index.
			m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[23];
			m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[23];
			m_tx_flush_needed = new bool[23];
			// Each group is found by its first listed field id. The index passed here is the
			// number every property of that group uses, so the index and the id on each line must
			// stay in step with those properties.
			__InitMsgs(value_groups, 0, "value__input_port_i07", false);
			__InitMsgs(value_groups, 1, "value__input_port_i17", false);
			__InitMsgs(value_groups, 2, "value__output_port_o07", false);
			__InitMsgs(value_groups, 3, "value__output_port_o17", false);
			__InitMsgs(value_groups, 4, "value__polarity_inversion_n07", false);
			__InitMsgs(value_groups, 5, "value__polarity_inversion_n17", false);
			__InitMsgs(value_groups, 6, "value__configuration_c07", false);
			__InitMsgs(value_groups, 7, "value__configuration_c17", false);
			__InitMsgs(value_groups, 8, "value__output_drive_strength_cc03", false);
			__InitMsgs(value_groups, 9, "value__output_drive_strength_cc07", false);
			__InitMsgs(value_groups, 10, "value__output_drive_strength_cc13", false);
			__InitMsgs(value_groups, 11, "value__output_drive_strength_cc17", false);
			__InitMsgs(value_groups, 12, "value__input_latch_l07", false);
			__InitMsgs(value_groups, 13, "value__input_latch_l17", false);
			__InitMsgs(value_groups, 14, "value__pulluppulldown_enable_pe07", false);
			__InitMsgs(value_groups, 15, "value__pulluppulldown_enable_pe17", false);
			__InitMsgs(value_groups, 16, "value__pulluppulldown_selection_pud07", false);
			__InitMsgs(value_groups, 17, "value__pulluppulldown_selection_pud17", false);
			__InitMsgs(value_groups, 18, "value__interrupt_mask_m07", false);
			__InitMsgs(value_groups, 19, "value__interrupt_mask_m17", false);
			__InitMsgs(value_groups, 20, "value__interrupt_status_s07", false);
			__InitMsgs(value_groups, 21, "value__interrupt_status_s17", false);
			__InitMsgs(value_groups, 22, "value__output_port_configuration_oden1", false);
			// Defaults are loaded into the transmit messages only, after all 23 slots are filled,
			// and nothing is transferred here. Receive messages get no defaults, because every get
			// transfers before it extracts a field.
			foreach (var m in m_msgs_tx) m.SetDefaultData();
		}
		/// <summary>
		/// Sends group idx's transmit message immediately, or records that it is pending. Several
		/// deferred sets to one group only set the same flag again, so Flush later sends that group
		/// once with all of their values merged.
		/// </summary>
		void __TransferDataTx(int idx)
		{
			if (m_tx_auto_flush) m_dorlenex_master.TransferData(m_msgs_tx[idx]); else m_tx_flush_needed[idx] = true;
		}
		/// <summary>
		/// Transfers the receive message first, so every getter reflects the device at the moment
		/// of the call rather than a cached value. get_DataAsUInt returns a uint, and the cast
		/// keeps only its low eight bits.
		/// </summary>
		byte __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return (byte)(m_msgs_rx[idx].get_DataAsUInt(id));
		}
		/// <summary>
		/// The value arrives as a uint because callers widen a byte or an enum code. The field is
		/// updated in the transmit message before the send decision, so with AutoFlush off it waits
		/// there until Flush.
		/// </summary>
		void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}
		/// <summary>
		/// Walks groups 0 to 22 in index order, sends each marked transmit message and clears its
		/// flag afterwards. If a transfer throws, that group and every later one keep their flags,
		/// so a repeated Flush sends them again. Only groups 2 to 19 and 22 can be marked, since
		/// only their properties have setters.
		/// </summary>
		public void Flush()
		{
			for (var idx = 0; idx < m_tx_flush_needed.Length; ++idx)
			{
				if (m_tx_flush_needed[idx]) m_dorlenex_master.TransferData(m_msgs_tx[idx]);
				m_tx_flush_needed[idx] = false;
			}
		}
		/// <summary>
		/// Turning this on sends everything marked while it was off, in Flush's index order.
		/// Turning it off only stops immediate sends and discards nothing. Example: with it off,
		/// set O00 and then C00, then set it true; message 2 is sent first, then message 6.
		/// </summary>
		public bool AutoFlush
		{
			get {return m_tx_auto_flush;}
			set {m_tx_auto_flush = value; if (m_tx_auto_flush) Flush();}
		}
		/// <summary>
		/// Holds the description lookup that the constructor passes to the master. It is kept for
		/// the object's lifetime.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
		/// <summary>
		/// Performs every transfer, for both the getters and the setters and Flush.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
		/// <summary>
		/// Every message in both arrays is created for this address.
		/// </summary>
		private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
		/// <summary>
		/// Slot i holds group i's outgoing message. It carries every value written through that
		/// group's setters, plus defaults for fields that were never set.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// The base type lets a slot hold the transmit object itself when process_call is true.
		/// Here each slot holds its own receive message.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
		/// <summary>
		/// When true, each set is sent immediately. When false, sets are only marked in
		/// m_tx_flush_needed.
		/// </summary>
		private bool m_tx_auto_flush;
		/// <summary>
		/// One flag per group. A flag is true when a set has been stored in the transmit message
		/// but not yet sent.
		/// </summary>
		private bool[] m_tx_flush_needed;
	}
}
}
}
