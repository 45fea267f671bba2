/*
 * Exposes the per-pin settings of an I2C device as typed properties. Each property is bound to one
 * named field in one of twelve value groups that a DorlenexMaster resolves for the device address.
 * The constructor builds the map and master, then __Init looks up each group and creates a tx and
 * an rx message for it. Every getter transfers the group's rx message and extracts its field.
 * Every setter writes the field into the group's tx message and either sends it at once or, with
 * AutoFlush off, marks it for a later Flush.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
	using System;
	using brabevex.I2cApi.DotNet;

	/// <summary>
	/// Each instance owns its own DorlenexMaster and twelve message pairs; it is usable only after
	/// the constructor's __Init call has filled every array slot.
	/// </summary>
	public class Pcal6408a
	{
		/// <summary>
		/// Direction values for the ConfigurationC* fields of group 3; setters cast the member to
		/// byte before handing it on as a uint.
		/// </summary>
		public enum TypeConfiguration : byte
		{
			Output = 0b0,
			Input  = 0b1
		}
		/// <summary>
		/// Latch values for group 6; casting a read value back to this enum gives an unnamed member
		/// if the field holds anything other than 0 or 1.
		/// </summary>
		public enum TypeInputLatch : byte
		{
			NotLatched = 0b0,
			Latched = 0b1
		}
		/// <summary>
		/// Mask values for group 9; note that 0 is Enabled and 1 is Disabled, so a field value of 1
		/// reads back as Disabled.
		/// </summary>
		public enum TypeInterruptMask : byte
		{
			Enabled = 0b0,
			Disabled = 0b1
		}
		/// <summary>
		/// Values returned by the read-only InterruptStatusS* getters of group 10.
		/// </summary>
		public enum TypeInterruptStatus : byte
		{
			NotSource = 0b0,
			Source = 0b1
		}
		/// <summary>
		/// Two-bit codes 0 to 3 for the OutputDriveStrengthCC* fields; for example, Value_075x is
		/// 0b10, which reaches set_DataAsUInt as 2u.
		/// </summary>
		public enum TypeOutputDriveStrength : byte
		{
			Value_025x = 0b0,
			Value_05x = 0b1,
			Value_075x = 0b10,
			Value_10x = 0b11
		}
		/// <summary>
		/// Values for group 11's single OutputPortConfigurationODEN field.
		/// </summary>
		public enum TypeOutputPortConfiguration : byte
		{
			PushPull = 0b0,
			OpenDrain = 0b1
		}
		/// <summary>
		/// Values for the polarity fields of group 2.
		/// </summary>
		public enum TypePolarityInversion : byte
		{
			NotInverted = 0b0,
			Inverted = 0b1
		}
		/// <summary>
		/// Values for the enable fields of group 7.
		/// </summary>
		public enum TypePullUpPullDownEnable : byte
		{
			Disabled = 0b0,
			Enabled = 0b1
		}
		/// <summary>
		/// Values for the selection fields of group 8.
		/// </summary>
		public enum TypePullUpPullDownSelection : byte
		{
			Value_100KΩPullDown = 0b0,
			Value_100KΩPullUp = 0b1
		}

		/// <summary>
		/// Map passed to the master; the constructor fills it with one search directory and the
		/// file bound to m_i2c_addr.
		/// </summary>
		DorlenexMap              m_dorlenex_map;
		/// <summary>
		/// Performs every bus transfer and supplies the value groups for the address.
		/// </summary>
		DorlenexMaster           m_dorlenex_master;
		/// <summary>
		/// Address used both to fetch the value groups and to build every message.
		/// </summary>
		I2cAddress          m_i2c_addr;
		/// <summary>
		/// One tx message per group index 0 to 11; it holds the field values that setters write and
		/// that transfers send.
		/// </summary>
		DorlenexMasterMessageTx  []m_msgs_tx;
		/// <summary>
		/// One rx message per group index. It is typed as the base DorlenexMasterMessage so a slot
		/// can also hold the tx message when __InitMsgs gets process_call true.
		/// </summary>
		DorlenexMasterMessage    []m_msgs_rx;
		/// <summary>
		/// When true, setters send at once; when false, they only mark m_tx_flush_needed.
		/// </summary>
		bool                m_tx_auto_flush;
		/// <summary>
		/// Pending-send flag per group index, set by __TransferDataTx while AutoFlush is off and
		/// cleared by Flush.
		/// </summary>
		bool                []m_tx_flush_needed;
		/// <summary>
		/// Order matters here. m_i2c_addr is assigned before __Init because __InitMsgs builds every
		/// message with it. m_tx_auto_flush starts true, so setters send immediately. A group id
		/// missing from the map file makes __Init throw from here.
		/// </summary>
		public Pcal6408a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// Binds the fixed file name to this address; the master later resolves the groups
			// through the same address.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcal6408a.dorlenex");
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			m_tx_auto_flush = true;
			__Init();
		}
		/// <summary>
		/// Every input getter performs its own read transfer of group 0, so reading all eight
		/// inputs costs eight transfers and the bits can come from different moments. The (byte)
		/// cast keeps the low 8 bits of the returned uint.
		/// </summary>
		public byte InputPortI7
		{
			get
			{
				return (byte)__GetValueUInt(0, "value__input_port_i7");
			}
		}
		public byte InputPortI6
		{
			get
			{
				return (byte)__GetValueUInt(0, "value__input_port_i6");
			}
		}
		public byte InputPortI5
		{
			get
			{
				return (byte)__GetValueUInt(0, "value__input_port_i5");
			}
		}
		public byte InputPortI4
		{
			get
			{
				return (byte)__GetValueUInt(0, "value__input_port_i4");
			}
		}
		public byte InputPortI3
		{
			get
			{
				return (byte)__GetValueUInt(0, "value__input_port_i3");
			}
		}
		public byte InputPortI2
		{
			get
			{
				return (byte)__GetValueUInt(0, "value__input_port_i2");
			}
		}
		public byte InputPortI1
		{
			get
			{
				return (byte)__GetValueUInt(0, "value__input_port_i1");
			}
		}
		public byte InputPortI0
		{
			get
			{
				return (byte)__GetValueUInt(0, "value__input_port_i0");
			}
		}
		/// <summary>
		/// The group 1 setter writes into m_msgs_tx[1], but the getter reads through m_msgs_rx[1].
		/// With AutoFlush off, a value that is set but not yet flushed sits only in the tx message,
		/// and the getter returns whatever the rx transfer brings back.
		/// </summary>
		public byte OutputPortO7
		{
			set
			{
				// The byte value is stored into a one-bit field. How any value other than 0 or 1
				// is truncated depends on set_DataAsUInt.
				__SetValueUInt(1, "value__output_port_o7", value);
			}
			get
			{
				return (byte)__GetValueUInt(1, "value__output_port_o7");
			}
		}
		public byte OutputPortO6
		{
			set
			{
				__SetValueUInt(1, "value__output_port_o6", value);
			}
			get
			{
				return (byte)__GetValueUInt(1, "value__output_port_o6");
			}
		}
		public byte OutputPortO5
		{
			set
			{
				__SetValueUInt(1, "value__output_port_o5", value);
			}
			get
			{
				return (byte)__GetValueUInt(1, "value__output_port_o5");
			}
		}
		public byte OutputPortO4
		{
			set
			{
				__SetValueUInt(1, "value__output_port_o4", value);
			}
			get
			{
				return (byte)__GetValueUInt(1, "value__output_port_o4");
			}
		}
		public byte OutputPortO3
		{
			set
			{
				__SetValueUInt(1, "value__output_port_o3", value);
			}
			get
			{
				return (byte)__GetValueUInt(1, "value__output_port_o3");
			}
		}
		public byte OutputPortO2
		{
			set
			{
				__SetValueUInt(1, "value__output_port_o2", value);
			}
			get
			{
				return (byte)__GetValueUInt(1, "value__output_port_o2");
			}
		}
		public byte OutputPortO1
		{
			set
			{
				__SetValueUInt(1, "value__output_port_o1", value);
			}
			get
			{
				return (byte)__GetValueUInt(1, "value__output_port_o1");
			}
		}
		public byte OutputPortO0
		{
			set
			{
				__SetValueUInt(1, "value__output_port_o0", value);
			}
			get
			{
				return (byte)__GetValueUInt(1, "value__output_port_o0");
			}
		}
		/// <summary>
		/// The enum is cast to byte and then widened to uint for set_DataAsUInt; for example,
		/// Inverted becomes 1u.
		/// </summary>
		public TypePolarityInversion PolarityInversionN7
		{
			set
			{
				__SetValueUInt(2, "value__polarity_inversion_n7", (byte)value);
			}
			get
			{
				// The double cast turns the uint field value into a byte and then into the enum;
				// no range check is made.
				return (TypePolarityInversion)(byte)__GetValueUInt(2, "value__polarity_inversion_n7");
			}
		}
		public TypePolarityInversion PolarityInversionN6
		{
			set
			{
				__SetValueUInt(2, "value__polarity_inversion_n6", (byte)value);
			}
			get
			{
				return (TypePolarityInversion)(byte)__GetValueUInt(2, "value__polarity_inversion_n6");
			}
		}
		public TypePolarityInversion PolarityInversionN5
		{
			set
			{
				__SetValueUInt(2, "value__polarity_inversion_n5", (byte)value);
			}
			get
			{
				return (TypePolarityInversion)(byte)__GetValueUInt(2, "value__polarity_inversion_n5");
			}
		}
		public TypePolarityInversion PolarityInversionN4
		{
			set
			{
				__SetValueUInt(2, "value__polarity_inversion_n4", (byte)value);
			}
			get
			{
				return (TypePolarityInversion)(byte)__GetValueUInt(2, "value__polarity_inversion_n4");
			}
		}
		public TypePolarityInversion PolarityInversionN3
		{
			set
			{
				__SetValueUInt(2, "value__polarity_inversion_n3", (byte)value);
			}
			get
			{
				return (TypePolarityInversion)(byte)__GetValueUInt(2, "value__polarity_inversion_n3");
			}
		}
		public TypePolarityInversion PolarityInversionN2
		{
			set
			{
				__SetValueUInt(2, "value__polarity_inversion_n2", (byte)value);
			}
			get
			{
				return (TypePolarityInversion)(byte)__GetValueUInt(2, "value__polarity_inversion_n2");
			}
		}
		public TypePolarityInversion PolarityInversionN1
		{
			set
			{
				__SetValueUInt(2, "value__polarity_inversion_n1", (byte)value);
			}
			get
			{
				return (TypePolarityInversion)(byte)__GetValueUInt(2, "value__polarity_inversion_n1");
			}
		}
		public TypePolarityInversion PolarityInversionN0
		{
			set
			{
				__SetValueUInt(2, "value__polarity_inversion_n0", (byte)value);
			}
			get
			{
				return (TypePolarityInversion)(byte)__GetValueUInt(2, "value__polarity_inversion_n0");
			}
		}
		/// <summary>
		/// Direction fields of group 3. With AutoFlush on, each assignment is a separate transfer
		/// of m_msgs_tx[3], so setting eight pins sends eight times.
		/// </summary>
		public TypeConfiguration ConfigurationC7
		{
			set
			{
				__SetValueUInt(3, "value__configuration_c7", (byte)value);
			}
			get
			{
				return (TypeConfiguration)(byte)__GetValueUInt(3, "value__configuration_c7");
			}
		}
		public TypeConfiguration ConfigurationC6
		{
			set
			{
				__SetValueUInt(3, "value__configuration_c6", (byte)value);
			}
			get
			{
				return (TypeConfiguration)(byte)__GetValueUInt(3, "value__configuration_c6");
			}
		}
		public TypeConfiguration ConfigurationC5
		{
			set
			{
				__SetValueUInt(3, "value__configuration_c5", (byte)value);
			}
			get
			{
				return (TypeConfiguration)(byte)__GetValueUInt(3, "value__configuration_c5");
			}
		}
		public TypeConfiguration ConfigurationC4
		{
			set
			{
				__SetValueUInt(3, "value__configuration_c4", (byte)value);
			}
			get
			{
				return (TypeConfiguration)(byte)__GetValueUInt(3, "value__configuration_c4");
			}
		}
		public TypeConfiguration ConfigurationC3
		{
			set
			{
				__SetValueUInt(3, "value__configuration_c3", (byte)value);
			}
			get
			{
				return (TypeConfiguration)(byte)__GetValueUInt(3, "value__configuration_c3");
			}
		}
		public TypeConfiguration ConfigurationC2
		{
			set
			{
				__SetValueUInt(3, "value__configuration_c2", (byte)value);
			}
			get
			{
				return (TypeConfiguration)(byte)__GetValueUInt(3, "value__configuration_c2");
			}
		}
		public TypeConfiguration ConfigurationC1
		{
			set
			{
				__SetValueUInt(3, "value__configuration_c1", (byte)value);
			}
			get
			{
				return (TypeConfiguration)(byte)__GetValueUInt(3, "value__configuration_c1");
			}
		}
		public TypeConfiguration ConfigurationC0
		{
			set
			{
				__SetValueUInt(3, "value__configuration_c0", (byte)value);
			}
			get
			{
				return (TypeConfiguration)(byte)__GetValueUInt(3, "value__configuration_c0");
			}
		}
		/// <summary>
		/// Drive strengths are split across two groups: CC0 to CC3 are in group 4 and CC4 to CC7 in
		/// group 5. Setting CC2 and CC5 therefore sends or marks two different messages.
		/// </summary>
		public TypeOutputDriveStrength OutputDriveStrengthCC3
		{
			set
			{
				__SetValueUInt(4, "value__output_drive_strength_cc3", (byte)value);
			}
			get
			{
				return (TypeOutputDriveStrength)(byte)__GetValueUInt(4, "value__output_drive_strength_cc3");
			}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC2
		{
			set
			{
				__SetValueUInt(4, "value__output_drive_strength_cc2", (byte)value);
			}
			get
			{
				return (TypeOutputDriveStrength)(byte)__GetValueUInt(4, "value__output_drive_strength_cc2");
			}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC1
		{
			set
			{
				__SetValueUInt(4, "value__output_drive_strength_cc1", (byte)value);
			}
			get
			{
				return (TypeOutputDriveStrength)(byte)__GetValueUInt(4, "value__output_drive_strength_cc1");
			}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC0
		{
			set
			{
				__SetValueUInt(4, "value__output_drive_strength_cc0", (byte)value);
			}
			get
			{
				return (TypeOutputDriveStrength)(byte)__GetValueUInt(4, "value__output_drive_strength_cc0");
			}
		}
		/// <summary>
		/// First of the group 5 drive-strength fields; __Init finds this group through the id
		/// value__output_drive_strength_cc7, not through cc4.
		/// </summary>
		public TypeOutputDriveStrength OutputDriveStrengthCC7
		{
			set
			{
				__SetValueUInt(5, "value__output_drive_strength_cc7", (byte)value);
			}
			get
			{
				return (TypeOutputDriveStrength)(byte)__GetValueUInt(5, "value__output_drive_strength_cc7");
			}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC6
		{
			set
			{
				__SetValueUInt(5, "value__output_drive_strength_cc6", (byte)value);
			}
			get
			{
				return (TypeOutputDriveStrength)(byte)__GetValueUInt(5, "value__output_drive_strength_cc6");
			}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC5
		{
			set
			{
				__SetValueUInt(5, "value__output_drive_strength_cc5", (byte)value);
			}
			get
			{
				return (TypeOutputDriveStrength)(byte)__GetValueUInt(5, "value__output_drive_strength_cc5");
			}
		}
		public TypeOutputDriveStrength OutputDriveStrengthCC4
		{
			set
			{
				__SetValueUInt(5, "value__output_drive_strength_cc4", (byte)value);
			}
			get
			{
				return (TypeOutputDriveStrength)(byte)__GetValueUInt(5, "value__output_drive_strength_cc4");
			}
		}
		/// <summary>
		/// Latch fields of group 6, each read and written through that group's messages.
		/// </summary>
		public TypeInputLatch InputLatchL7
		{
			set
			{
				__SetValueUInt(6, "value__input_latch_l7", (byte)value);
			}
			get
			{
				return (TypeInputLatch)(byte)__GetValueUInt(6, "value__input_latch_l7");
			}
		}
		public TypeInputLatch InputLatchL6
		{
			set
			{
				__SetValueUInt(6, "value__input_latch_l6", (byte)value);
			}
			get
			{
				return (TypeInputLatch)(byte)__GetValueUInt(6, "value__input_latch_l6");
			}
		}
		public TypeInputLatch InputLatchL5
		{
			set
			{
				__SetValueUInt(6, "value__input_latch_l5", (byte)value);
			}
			get
			{
				return (TypeInputLatch)(byte)__GetValueUInt(6, "value__input_latch_l5");
			}
		}
		public TypeInputLatch InputLatchL4
		{
			set
			{
				__SetValueUInt(6, "value__input_latch_l4", (byte)value);
			}
			get
			{
				return (TypeInputLatch)(byte)__GetValueUInt(6, "value__input_latch_l4");
			}
		}
		public TypeInputLatch InputLatchL3
		{
			set
			{
				__SetValueUInt(6, "value__input_latch_l3", (byte)value);
			}
			get
			{
				return (TypeInputLatch)(byte)__GetValueUInt(6, "value__input_latch_l3");
			}
		}
		public TypeInputLatch InputLatchL2
		{
			set
			{
				__SetValueUInt(6, "value__input_latch_l2", (byte)value);
			}
			get
			{
				return (TypeInputLatch)(byte)__GetValueUInt(6, "value__input_latch_l2");
			}
		}
		public TypeInputLatch InputLatchL1
		{
			set
			{
				__SetValueUInt(6, "value__input_latch_l1", (byte)value);
			}
			get
			{
				return (TypeInputLatch)(byte)__GetValueUInt(6, "value__input_latch_l1");
			}
		}
		public TypeInputLatch InputLatchL0
		{
			set
			{
				__SetValueUInt(6, "value__input_latch_l0", (byte)value);
			}
			get
			{
				return (TypeInputLatch)(byte)__GetValueUInt(6, "value__input_latch_l0");
			}
		}
		/// <summary>
		/// Enable fields of group 7.
		/// </summary>
		public TypePullUpPullDownEnable PullUpPullDownEnablePE7
		{
			set
			{
				__SetValueUInt(7, "value__pulluppulldown_enable_pe7", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownEnable)(byte)__GetValueUInt(7, "value__pulluppulldown_enable_pe7");
			}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE6
		{
			set
			{
				__SetValueUInt(7, "value__pulluppulldown_enable_pe6", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownEnable)(byte)__GetValueUInt(7, "value__pulluppulldown_enable_pe6");
			}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE5
		{
			set
			{
				__SetValueUInt(7, "value__pulluppulldown_enable_pe5", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownEnable)(byte)__GetValueUInt(7, "value__pulluppulldown_enable_pe5");
			}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE4
		{
			set
			{
				__SetValueUInt(7, "value__pulluppulldown_enable_pe4", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownEnable)(byte)__GetValueUInt(7, "value__pulluppulldown_enable_pe4");
			}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE3
		{
			set
			{
				__SetValueUInt(7, "value__pulluppulldown_enable_pe3", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownEnable)(byte)__GetValueUInt(7, "value__pulluppulldown_enable_pe3");
			}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE2
		{
			set
			{
				__SetValueUInt(7, "value__pulluppulldown_enable_pe2", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownEnable)(byte)__GetValueUInt(7, "value__pulluppulldown_enable_pe2");
			}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE1
		{
			set
			{
				__SetValueUInt(7, "value__pulluppulldown_enable_pe1", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownEnable)(byte)__GetValueUInt(7, "value__pulluppulldown_enable_pe1");
			}
		}
		public TypePullUpPullDownEnable PullUpPullDownEnablePE0
		{
			set
			{
				__SetValueUInt(7, "value__pulluppulldown_enable_pe0", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownEnable)(byte)__GetValueUInt(7, "value__pulluppulldown_enable_pe0");
			}
		}
		/// <summary>
		/// Selection fields of group 8.
		/// </summary>
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD7
		{
			set
			{
				__SetValueUInt(8, "value__pulluppulldown_selection_pud7", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownSelection)(byte)__GetValueUInt(8, "value__pulluppulldown_selection_pud7");
			}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD6
		{
			set
			{
				__SetValueUInt(8, "value__pulluppulldown_selection_pud6", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownSelection)(byte)__GetValueUInt(8, "value__pulluppulldown_selection_pud6");
			}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD5
		{
			set
			{
				__SetValueUInt(8, "value__pulluppulldown_selection_pud5", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownSelection)(byte)__GetValueUInt(8, "value__pulluppulldown_selection_pud5");
			}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD4
		{
			set
			{
				__SetValueUInt(8, "value__pulluppulldown_selection_pud4", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownSelection)(byte)__GetValueUInt(8, "value__pulluppulldown_selection_pud4");
			}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD3
		{
			set
			{
				__SetValueUInt(8, "value__pulluppulldown_selection_pud3", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownSelection)(byte)__GetValueUInt(8, "value__pulluppulldown_selection_pud3");
			}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD2
		{
			set
			{
				__SetValueUInt(8, "value__pulluppulldown_selection_pud2", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownSelection)(byte)__GetValueUInt(8, "value__pulluppulldown_selection_pud2");
			}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD1
		{
			set
			{
				__SetValueUInt(8, "value__pulluppulldown_selection_pud1", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownSelection)(byte)__GetValueUInt(8, "value__pulluppulldown_selection_pud1");
			}
		}
		public TypePullUpPullDownSelection PullUpPullDownSelectionPUD0
		{
			set
			{
				__SetValueUInt(8, "value__pulluppulldown_selection_pud0", (byte)value);
			}
			get
			{
				return (TypePullUpPullDownSelection)(byte)__GetValueUInt(8, "value__pulluppulldown_selection_pud0");
			}
		}
		/// <summary>
		/// Mask fields of group 9.
		/// </summary>
		public TypeInterruptMask InterruptMaskM7
		{
			set
			{
				__SetValueUInt(9, "value__interrupt_mask_m7", (byte)value);
			}
			get
			{
				return (TypeInterruptMask)(byte)__GetValueUInt(9, "value__interrupt_mask_m7");
			}
		}
		public TypeInterruptMask InterruptMaskM6
		{
			set
			{
				__SetValueUInt(9, "value__interrupt_mask_m6", (byte)value);
			}
			get
			{
				return (TypeInterruptMask)(byte)__GetValueUInt(9, "value__interrupt_mask_m6");
			}
		}
		public TypeInterruptMask InterruptMaskM5
		{
			set
			{
				__SetValueUInt(9, "value__interrupt_mask_m5", (byte)value);
			}
			get
			{
				return (TypeInterruptMask)(byte)__GetValueUInt(9, "value__interrupt_mask_m5");
			}
		}
		public TypeInterruptMask InterruptMaskM4
		{
			set
			{
				__SetValueUInt(9, "value__interrupt_mask_m4", (byte)value);
			}
			get
			{
				return (TypeInterruptMask)(byte)__GetValueUInt(9, "value__interrupt_mask_m4");
			}
		}
		public TypeInterruptMask InterruptMaskM3
		{
			set
			{
				__SetValueUInt(9, "value__interrupt_mask_m3", (byte)value);
			}
			get
			{
				return (TypeInterruptMask)(byte)__GetValueUInt(9, "value__interrupt_mask_m3");
			}
		}
		public TypeInterruptMask InterruptMaskM2
		{
			set
			{
				__SetValueUInt(9, "value__interrupt_mask_m2", (byte)value);
			}
			get
			{
				return (TypeInterruptMask)(byte)__GetValueUInt(9, "value__interrupt_mask_m2");
			}
		}
		public TypeInterruptMask InterruptMaskM1
		{
			set
			{
				__SetValueUInt(9, "value__interrupt_mask_m1", (byte)value);
			}
			get
			{
				return (TypeInterruptMask)(byte)__GetValueUInt(9, "value__interrupt_mask_m1");
			}
		}
		public TypeInterruptMask InterruptMaskM0
		{
			set
			{
				__SetValueUInt(9, "value__interrupt_mask_m0", (byte)value);
			}
			get
			{
				return (TypeInterruptMask)(byte)__GetValueUInt(9, "value__interrupt_mask_m0");
			}
		}
		/// <summary>
		/// Group 10 has only getters, yet __Init still creates and defaults a tx message for it.
		/// Flush never sends it, because no setter ever sets its flag.
		/// </summary>
		public TypeInterruptStatus InterruptStatusS7
		{
			get
			{
				return (TypeInterruptStatus)(byte)__GetValueUInt(10, "value__interrupt_status_s7");
			}
		}
		public TypeInterruptStatus InterruptStatusS6
		{
			get
			{
				return (TypeInterruptStatus)(byte)__GetValueUInt(10, "value__interrupt_status_s6");
			}
		}
		public TypeInterruptStatus InterruptStatusS5
		{
			get
			{
				return (TypeInterruptStatus)(byte)__GetValueUInt(10, "value__interrupt_status_s5");
			}
		}
		public TypeInterruptStatus InterruptStatusS4
		{
			get
			{
				return (TypeInterruptStatus)(byte)__GetValueUInt(10, "value__interrupt_status_s4");
			}
		}
		public TypeInterruptStatus InterruptStatusS3
		{
			get
			{
				return (TypeInterruptStatus)(byte)__GetValueUInt(10, "value__interrupt_status_s3");
			}
		}
		public TypeInterruptStatus InterruptStatusS2
		{
			get
			{
				return (TypeInterruptStatus)(byte)__GetValueUInt(10, "value__interrupt_status_s2");
			}
		}
		public TypeInterruptStatus InterruptStatusS1
		{
			get
			{
				return (TypeInterruptStatus)(byte)__GetValueUInt(10, "value__interrupt_status_s1");
			}
		}
		public TypeInterruptStatus InterruptStatusS0
		{
			get
			{
				return (TypeInterruptStatus)(byte)__GetValueUInt(10, "value__interrupt_status_s0");
			}
		}
		/// <summary>
		/// Single field of group 11, read and written through messages at index 11.
		/// </summary>
		public TypeOutputPortConfiguration OutputPortConfigurationODEN
		{
			set
			{
				__SetValueUInt(11, "value__output_port_configuration_oden", (byte)value);
			}
			get
			{
				return (TypeOutputPortConfiguration)(byte)__GetValueUInt(11, "value__output_port_configuration_oden");
			}
		}

		/// <summary>
		/// Finds the value group containing id and stores its messages at idx. Only one field id
		/// per group is looked up here; the other fields used with the same idx are fetched from
		/// that group by name at access time. A result of -1 throws and stops construction. With
		/// process_call true, the rx slot shares the tx object; every call here passes false.
		/// </summary>
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int vg_index = value_groups.FindIndexById(id);
			if(vg_index == -1)
			{
				throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
			}
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_index]);
			if(!process_call)
			{
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_index]);
			}
			else
			{
				// This assignment compiles because m_msgs_rx holds the base message type.
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}
		/// <summary>
		/// Fetches the groups for the address once, sizes the three arrays to 12 and fills indices
		/// 0 to 11. These indices must match the first argument of every property, and adding a
		/// group needs both a larger array size and a new call.
		/// </summary>
		private void __Init()
		{
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			m_msgs_tx = new DorlenexMasterMessageTx[12];
			m_msgs_rx = new DorlenexMasterMessage[12];
			m_tx_flush_needed = new bool[12];
			__InitMsgs(value_groups,  0, "value__input_port_i7", false);
			__InitMsgs(value_groups,  1, "value__output_port_o7", false);
			__InitMsgs(value_groups,  2, "value__polarity_inversion_n7", false);
			__InitMsgs(value_groups,  3, "value__configuration_c7", false);
			__InitMsgs(value_groups,  4, "value__output_drive_strength_cc3", false);
			__InitMsgs(value_groups,  5, "value__output_drive_strength_cc7", false);
			__InitMsgs(value_groups,  6, "value__input_latch_l7", false);
			__InitMsgs(value_groups,  7, "value__pulluppulldown_enable_pe7", false);
			__InitMsgs(value_groups,  8, "value__pulluppulldown_selection_pud7", false);
			__InitMsgs(value_groups,  9, "value__interrupt_mask_m7", false);
			__InitMsgs(value_groups, 10, "value__interrupt_status_s7", false);
			__InitMsgs(value_groups, 11, "value__output_port_configuration_oden", false);
			// Runs after all twelve __InitMsgs calls, so no slot is null. No TransferData call is
			// made here; until a setter writes a field, the other fields in that group's tx
			// message carry the default data.
			foreach(DorlenexMasterMessageTx mot in m_msgs_tx)
			{
				mot.SetDefaultData();
			}
		}

		/// <summary>
		/// With AutoFlush on, the group is sent now; otherwise it is only flagged, so repeated sets
		/// to one group collapse into a single send. For example, with AutoFlush false,
		/// OutputPortO7 = 1 and then OutputPortO0 = 1 both edit m_msgs_tx[1] and set flag 1, and
		/// Flush then sends group 1 once.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if(m_tx_auto_flush)
			{
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				m_tx_flush_needed[idx] = true;
			}
		}
		/// <summary>
		/// Always transfers first, whatever AutoFlush is, so every read reaches the bus; the value
		/// then comes from the rx message just transferred.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}
		/// <summary>
		/// The field is written before the transfer decision, so even a deferred set changes the tx
		/// message at once.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}
		/// <summary>
		/// Sends flagged groups in index order 0 to 11, not in the order they were set; for
		/// example, setting an interrupt mask (9) and then a direction (3) sends group 3 first.
		/// Each flag is cleared only after its transfer returns, so if TransferData throws, that
		/// group and the later ones stay pending.
		/// </summary>
		public void Flush()
		{
			for(int idx = 0; idx < m_tx_flush_needed.Length; idx++)
			{
				if(m_tx_flush_needed[idx])
				{
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					m_tx_flush_needed[idx] = false;
				}
			}
		}
		/// <summary>
		/// Turning this on flushes pending groups at once; turning it off only stops immediate
		/// sends. Setting true while it is already true calls Flush, which finds no flags, because
		/// flags are set only while AutoFlush is off.
		/// </summary>
		public bool AutoFlush
		{
			get
			{
				return m_tx_auto_flush;
			}
			set
			{
				m_tx_auto_flush = value;
				if(m_tx_auto_flush)
				{
					Flush();
				}
			}
		}
	}
}
