/*
 * Exposes the fields of a device at one I2C address as typed C# properties, each backed by a named
 * value in a description file loaded through DorlenexMap. The constructor registers that file,
 * builds a DorlenexMaster from the map, and then __Init looks up 47 value groups by id. For each
 * group it creates a transmit message and a receive message, stored in slots 0 to 46. Every getter
 * transfers its slot's receive message and reads one named field from it. Every setter writes one
 * named field into the slot's transmit message, then either transfers it at once or marks it
 * pending until Flush runs or AutoFlush is set back to true.
 */
using System;
using brabevex.I2cApi.DotNet;
using System.Diagnostics.CodeAnalysis;

namespace brabevex.Dorlenex.ST
{
	/// <summary>
	/// Each property pairs a hardcoded slot index with a field id. The index picks the message and
	/// the id picks the field inside it, so several properties share one slot and its two messages.
	/// </summary>
	public class Stmpe610
	{		
		/// <summary>
		/// Holds the directory list and the description file name for the address. The master is
		/// built from it and is later asked for the value groups of m_i2c_addr.
		/// </summary>
		private DorlenexMap									m_dorlenex_map;
		/// <summary>
		/// Every transfer in this class goes through this object's TransferData, for both reads and
		/// writes.
		/// </summary>
		private DorlenexMaster								m_dorlenex_master;
		/// <summary>
		/// Used both to select the description file and to build each message.
		/// </summary>
		private I2cAddress 								m_i2c_addr;
		/// <summary>
		/// One transmit message per slot, filled by __Init. Setters change fields here, and getters
		/// never read from it.
		/// </summary>
		private DorlenexMasterMessageTx[]					m_msgs_tx;
		/// <summary>
		/// One receive message per slot. It is typed as the base message class so a slot can hold
		/// either a separate DorlenexMasterMessageRx or, for a process call, the same object as its
		/// transmit slot.
		/// </summary>
		private DorlenexMasterMessage[]						m_msgs_rx;
		/// <summary>
		/// When true, each setter transfers at once. It starts true, so writes go out one by one
		/// until a caller turns it off.
		/// </summary>
		private bool									m_tx_auto_flush = true;
		/// <summary>
		/// Parallel to m_msgs_tx: entry i is true when slot i has changes that have not been
		/// transferred. Entries are set only while AutoFlush is false and are cleared by Flush.
		/// </summary>
		private bool[]									m_tx_flush_needed;

		/// <summary>
		/// If any of the 47 ids is missing from the description file, __Init throws and the
		/// constructor throws with it, so the caller gets no partly built object. The board is used
		/// only to build the master.
		/// </summary>
		public Stmpe610(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			// Create some global variables
			m_dorlenex_map					= new DorlenexMap();
			
			// Set the location where the dorlenex files for this particular device are
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// The description file name is fixed, so dorlenex_directory must hold "stmpe610.dorlenex" for
			// the value group lookups in __Init to succeed.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "stmpe610.dorlenex");
			
			// Create global objects we will use for the API
			m_dorlenex_master				= new DorlenexMaster(board, m_dorlenex_map);
			// Must be assigned before __Init, which passes it to GetValueGroups and to every
			// message constructor.
			m_i2c_addr					= i2c_addr;

			// Create per-register messages
			__Init();
		}

		/// <summary>
		/// Fills slot idx in both arrays from the value group with the given id. process_call
		/// decides whether reads and writes share one message object; every call in __Init passes
		/// false, so each slot gets two separate objects.
		/// </summary>
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups,
									int idx, string id,	bool process_call)
		{
			// FindIndexById returns -1 when no group has this id; any other result is used as an
			// index into value_groups.
			int found_idx = value_groups.FindIndexById(id);
			if (found_idx == -1)
			{
				// A missing id means the loaded file lacks an id that this class hardcodes.
				// Throwing here also keeps null entries out of m_msgs_tx, which the default-value
				// loop in __Init walks with no null check.
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}

			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[found_idx]);
			if (process_call == false)
			{
				// A separate receive object means that what a getter reads lands in a different
				// message from the one setters build up.
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[found_idx]);
			}
			else
			{
				// With process_call true, a slot's reads and writes share one object, so a
				// getter's transfer and a setter's changes act on the same message.
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}

		/// <summary>
		/// Builds the slots in a fixed order, and the slot numbers here are the indices the
		/// properties below hardcode. For example, slot 31 serves TSCCTRLTSCSTA, TSCCTRLTRACK,
		/// TSCCTRLOPMOD and TSCCTRLEN. Adding a slot means changing the array sizes, adding an
		/// __InitMsgs call and adding the property together.
		/// </summary>
		private void __Init()
		{
			// Create messages
			DorlenexMaster.ValueGroups vgs = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			// The length 47 covers indices 0 through 46. A higher index passed to __InitMsgs would
			// throw IndexOutOfRangeException.
			m_msgs_tx	= new DorlenexMasterMessageTx[47];
			m_msgs_rx	= new DorlenexMasterMessage[47];
			m_tx_flush_needed	= new bool[47];
			
			// Each slot is found by one field id. Properties that use other fields of the same
			// slot, such as value__sys_ctrl1_hibernate at slot 2, rely on that field being in the
			// same value group.
			__InitMsgs(vgs, 0, "value__chip_id", false);
			__InitMsgs(vgs, 1, "value__id_ver", false);
			__InitMsgs(vgs, 2, "value__sys_ctrl1_soft_reset", false);
			__InitMsgs(vgs, 3, "value__sys_ctrl2_gpio_off", false);
			__InitMsgs(vgs, 4, "value__spi_cfg_auto_incr", false);
			__InitMsgs(vgs, 5, "value__int_ctrl_int_polarity", false);
			__InitMsgs(vgs, 6, "value__int_en_gpio", false);
			__InitMsgs(vgs, 7, "value__int_en_fifo_th", false);
			__InitMsgs(vgs, 8, "value__int_sta_gpio", false);
			__InitMsgs(vgs, 9, "value__gpio_int_sta", false);
			__InitMsgs(vgs, 10, "value__adc_int_en", false);
			__InitMsgs(vgs, 11, "value__adc_int_sta", false);
			__InitMsgs(vgs, 12, "value__gpio_set_pin", false);
			__InitMsgs(vgs, 13, "value__gpio_clr_pin", false);
			__InitMsgs(vgs, 14, "value__gpio_mp_sta", false);
			__InitMsgs(vgs, 15, "value__gpio_dir", false);
			__InitMsgs(vgs, 16, "value__gpio_ed_sta", false);
			__InitMsgs(vgs, 17, "value__gpio_re", false);
			__InitMsgs(vgs, 18, "value__gpio_fe", false);
			__InitMsgs(vgs, 19, "value__gpio_alt_funct", false);
			__InitMsgs(vgs, 20, "value__adc_ctrl1_sample_time", false);
			__InitMsgs(vgs, 21, "value__adc_ctrl2_adc_freq", false);
			__InitMsgs(vgs, 22, "value__adc_capt", false);
			__InitMsgs(vgs, 23, "value__adc_data_ch0", false);
			__InitMsgs(vgs, 24, "value__adc_data_ch1", false);
			__InitMsgs(vgs, 25, "value__adc_data_ch2", false);
			__InitMsgs(vgs, 26, "value__adc_data_ch3", false);
			__InitMsgs(vgs, 27, "value__adc_data_ch4", false);
			__InitMsgs(vgs, 28, "value__adc_data_ch5", false);
			__InitMsgs(vgs, 29, "value__adc_data_ch6", false);
			__InitMsgs(vgs, 30, "value__adc_data_ch7", false);
			__InitMsgs(vgs, 31, "value__tsc_ctrl_tsc_sta", false);
			__InitMsgs(vgs, 32, "value__tsc_cfg_ave_ctrl", false);
			__InitMsgs(vgs, 33, "value__wdw_tr_x", false);
			__InitMsgs(vgs, 34, "value__wdw_tr_y", false);
			__InitMsgs(vgs, 35, "value__wdw_bl_x", false);
			__InitMsgs(vgs, 36, "value__wdw_bl_y", false);
			__InitMsgs(vgs, 37, "value__fifo_th", false);
			__InitMsgs(vgs, 38, "value__fifo_ctrl_sta_fifo_oflow", false);
			__InitMsgs(vgs, 39, "value__fifo_size", false);
			__InitMsgs(vgs, 40, "value__tsc_data_x", false);
			__InitMsgs(vgs, 41, "value__tsc_data_y", false);
			__InitMsgs(vgs, 42, "value__tsc_data_z", false);
			__InitMsgs(vgs, 43, "value__tsc_data", false);
			__InitMsgs(vgs, 44, "value__tsc_fraction_z", false);
			__InitMsgs(vgs, 45, "value__tsc_i_drive", false);
			__InitMsgs(vgs, 46, "value__tsc_shield_x", false);
			
			// Set default values		
			foreach (DorlenexMasterMessageTx m in m_msgs_tx)
			{
				// Gives every transmit message its default field values; receive messages get none
				// because getters transfer before reading. This loop makes no TransferData call.
				m.SetDefaultData();
			}
		}

		/// <summary>
		/// Central write path for the setters. With AutoFlush off, only the flag is set, so ten
		/// setter calls on slot 31 lead to a single transfer of slot 31 at the next Flush, carrying
		/// the latest values.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if (m_tx_auto_flush == true)
			{
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				m_tx_flush_needed[idx] = true;
			}
		}

		/// <summary>
		/// Every getter reads fresh: the slot's receive message is transferred before the named
		/// field is taken from it, so reading two fields of slot 6 costs two transfers. Reads do
		/// not send queued writes first.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}

		/// <summary>
		/// Changes one field of the slot's transmit message. The other fields keep the defaults
		/// from __Init or earlier set values, because getters update only the receive message.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}
		
		// Flush TX messages in queue
		public void Flush()
		{
			// Walks the slots in index order, so queued writes go out by slot number rather than
			// in the order they were set. Setting FIFOTH (slot 37) and then INTENGPIO (slot 6)
			// sends slot 6 first.
			for (int i = 0; i < m_tx_flush_needed.Length; i++)
			{
				if (m_tx_flush_needed[i] == true)
				{
					// A flag is cleared only after its transfer returns. If TransferData throws,
					// that slot and every later flagged slot stay queued for the next Flush.
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					m_tx_flush_needed[i] = false;
				}
			}
		}
		
		/// <summary>
		/// Switching to true sends everything queued. Switching to false sends nothing and only
		/// routes later setters to the queue.
		/// </summary>
		public bool AutoFlush
		{
			get
			{
				return m_tx_auto_flush;
			}

			set
			{
				// The field is updated before Flush is called. If Flush throws, AutoFlush is
				// already true, and the leftover flags wait until Flush is called again.
				m_tx_auto_flush = value;
				if (m_tx_auto_flush == true)
				{
					this.Flush();
				}
			}
		}

				// Chip Identifier
		public ushort CHIPID
		{
			get
			{
				// Has no setter, so slot 0's transmit message is never transferred. The cast keeps
				// the low 16 bits of the uint.
				return (ushort)__GetValueUInt(0, "value__chip_id");
			}
		}
		// ID & Version
		public byte IDVER
		{
			get
			{
				// In the default unchecked context the byte cast keeps the low 8 bits; for
				// example, 0x1A3 becomes 0xA3.
				return (byte)__GetValueUInt(1, "value__id_ver");
			}
		}
		// SYS_CTRL1
		public byte SYSCTRL1SOFTRESET
		{
			get
			{
				return (byte)__GetValueUInt(2, "value__sys_ctrl1_soft_reset");
			}
			set
			{
				// The byte widens to uint, so any value from 0 to 255 is stored; there is no check
				// against the field's width here.
				__SetValueUInt(2, "value__sys_ctrl1_soft_reset", value);
			}
		}
		public byte SYSCTRL1HIBERNATE
		{
			get
			{
				// Shares slot 2 with SYSCTRL1SOFTRESET, so setting either one transfers the same
				// transmit message.
				return (byte)__GetValueUInt(2, "value__sys_ctrl1_hibernate");
			}
			set
			{
				__SetValueUInt(2, "value__sys_ctrl1_hibernate", value);
			}
		}
		// SYS_CTRL2
		public byte SYSCTRL2GPIOOFF
		{
			get
			{
				return (byte)__GetValueUInt(3, "value__sys_ctrl2_gpio_off");
			}
			set
			{
				__SetValueUInt(3, "value__sys_ctrl2_gpio_off", value);
			}
		}
		public byte SYSCTRL2TSCOFF
		{
			get
			{
				return (byte)__GetValueUInt(3, "value__sys_ctrl2_tsc_off");
			}
			set
			{
				__SetValueUInt(3, "value__sys_ctrl2_tsc_off", value);
			}
		}
		public byte SYSCTRL2ADCOFF
		{
			get
			{
				return (byte)__GetValueUInt(3, "value__sys_ctrl2_adc_off");
			}
			set
			{
				__SetValueUInt(3, "value__sys_ctrl2_adc_off", value);
			}
		}
		// SPI_CFG
		public byte SPICFGAUTOINCR
		{
			get
			{
				return (byte)__GetValueUInt(4, "value__spi_cfg_auto_incr");
			}
			set
			{
				__SetValueUInt(4, "value__spi_cfg_auto_incr", value);
			}
		}
		public byte SPICFGSPICLKMOD1
		{
			get
			{
				return (byte)__GetValueUInt(4, "value__spi_cfg_spi_clk_mod1");
			}
			set
			{
				__SetValueUInt(4, "value__spi_cfg_spi_clk_mod1", value);
			}
		}
		public byte SPICFGSPICLKMOD0
		{
			get
			{
				return (byte)__GetValueUInt(4, "value__spi_cfg_spi_clk_mod0");
			}
			set
			{
				__SetValueUInt(4, "value__spi_cfg_spi_clk_mod0", value);
			}
		}
		// INT_CTRL
		public enum IntCtrlPolarity : byte
		{
			/// <summary>
			/// Member values are the raw field values that are read and written.
			/// </summary>
			ActiveHighRisingEdge	= 1,
			ActiveLowFallingEdge	= 0
		}
		public IntCtrlPolarity INTCTRLINTPOLARITY
		{
			get
			{
				// Casting a byte to an enum does not check membership, so a raw 2 yields an
				// IntCtrlPolarity value with no named member.
				return (IntCtrlPolarity)((byte)__GetValueUInt(5, "value__int_ctrl_int_polarity"));
			}
			set
			{
				// The enum converts to byte and then widens to uint for __SetValueUInt.
				__SetValueUInt(5, "value__int_ctrl_int_polarity", (byte)value);
			}
		}
		public enum IntCtrlType : byte
		{
			EdgeInterrupt	= 1,
			LevelInterrupt	= 0
		}
		public IntCtrlType INTCTRLINTTYPE
		{
			get
			{
				return (IntCtrlType)((byte)__GetValueUInt(5, "value__int_ctrl_int_type"));
			}
			set
			{
				__SetValueUInt(5, "value__int_ctrl_int_type", (byte)value);
			}
		}
		public enum IntCtrlGlobalInt : byte
		{
			GlobalInterrupt		= 1,
			StopsAllInterrupts	= 0
		}
		public IntCtrlGlobalInt INTCTRLGLOBALINT
		{
			get
			{
				return (IntCtrlGlobalInt)((byte)__GetValueUInt(5, "value__int_ctrl_global_int"));
			}
			set
			{
				__SetValueUInt(5, "value__int_ctrl_global_int", (byte)value);
			}
		}
		// INT_EN
		public byte INTENGPIO
		{
			get
			{
				return (byte)__GetValueUInt(6, "value__int_en_gpio");
			}
			set
			{
				__SetValueUInt(6, "value__int_en_gpio", value);
			}
		}
		public byte INTENADC
		{
			get
			{
				return (byte)__GetValueUInt(6, "value__int_en_adc");
			}
			set
			{
				__SetValueUInt(6, "value__int_en_adc", value);
			}
		}
		public byte INTENFIFOEMPTY
		{
			get
			{
				return (byte)__GetValueUInt(6, "value__int_en_fifo_empty");
			}
			set
			{
				__SetValueUInt(6, "value__int_en_fifo_empty", value);
			}
		}
		public byte INTENFIFOFULL
		{
			get
			{
				return (byte)__GetValueUInt(6, "value__int_en_fifo_full");
			}
			set
			{
				__SetValueUInt(6, "value__int_en_fifo_full", value);
			}
		}
		public byte INTENFIFOOFLOW
		{
			get
			{
				return (byte)__GetValueUInt(6, "value__int_en_fifo_oflow");
			}
			set
			{
				__SetValueUInt(6, "value__int_en_fifo_oflow", value);
			}
		}
		// GPIO_INT_EN
		public byte GPIOINTEN
		{
			get
			{
				return (byte)__GetValueUInt(6, "value__gpio_int_en");
			}
			set
			{
				__SetValueUInt(6, "value__gpio_int_en", value);
			}
		}
		// INT_EN
		public byte INTENFIFOTH
		{
			get
			{
				// Slot 7 is a separate message from slot 6, so INTENFIFOTH and INTENTOUCHDET
				// transfer apart from the INT_EN properties above.
				return (byte)__GetValueUInt(7, "value__int_en_fifo_th");
			}
			set
			{
				__SetValueUInt(7, "value__int_en_fifo_th", value);
			}
		}
		public byte INTENTOUCHDET
		{
			get
			{
				return (byte)__GetValueUInt(7, "value__int_en_touch_det");
			}
			set
			{
				__SetValueUInt(7, "value__int_en_touch_det", value);
			}
		}
		// INT_STA
		public byte INTSTAGPIO
		{
			get
			{
				// The status properties have getters only, so their slots never set a flush flag.
				return (byte)__GetValueUInt(8, "value__int_sta_gpio");
			}
		}
		public byte INTSTAADC
		{
			get
			{
				return (byte)__GetValueUInt(8, "value__int_sta_adc");
			}
		}
		public byte INTSTAFIFOEMPTY
		{
			get
			{
				return (byte)__GetValueUInt(8, "value__int_sta_fifo_empty");
			}
		}
		public byte INTSTAFIFOFULL
		{
			get
			{
				return (byte)__GetValueUInt(8, "value__int_sta_fifo_full");
			}
		}
		public byte INTSTAFIFOOFLOW
		{
			get
			{
				return (byte)__GetValueUInt(8, "value__int_sta_fifo_oflow");
			}
		}
		public byte INTSTAFIFOTH
		{
			get
			{
				return (byte)__GetValueUInt(8, "value__int_sta_fifo_th");
			}
		}
		public byte INTSTATOUCHDET
		{
			get
			{
				return (byte)__GetValueUInt(8, "value__int_sta_touch_det");
			}
		}
		// GPIO_INT_STA
		public byte GPIOINTSTA
		{
			get
			{
				return (byte)__GetValueUInt(9, "value__gpio_int_sta");
			}
		}
		// ADC_INT_EN
		public byte ADCINTEN
		{
			get
			{
				return (byte)__GetValueUInt(10, "value__adc_int_en");
			}
			set
			{
				__SetValueUInt(10, "value__adc_int_en", value);
			}
		}
		// ADC_INT_STA
		public byte ADCINTSTA
		{
			get
			{
				return (byte)__GetValueUInt(11, "value__adc_int_sta");
			}
		}
		// GPIO_SET_PIN
		public byte GPIOSETPIN
		{
			get
			{
				return (byte)__GetValueUInt(12, "value__gpio_set_pin");
			}
			set
			{
				__SetValueUInt(12, "value__gpio_set_pin", value);
			}
		}
		// GPIO_CLR_PIN
		public byte GPIOCLRPIN
		{
			get
			{
				return (byte)__GetValueUInt(13, "value__gpio_clr_pin");
			}
			set
			{
				__SetValueUInt(13, "value__gpio_clr_pin", value);
			}
		}
		// GPIO_MP_STA
		public byte GPIOMPSTA
		{
			get
			{
				return (byte)__GetValueUInt(14, "value__gpio_mp_sta");
			}
			set
			{
				__SetValueUInt(14, "value__gpio_mp_sta", value);
			}
		}
		// GPIO_DIR
		public byte GPIODIR
		{
			get
			{
				return (byte)__GetValueUInt(15, "value__gpio_dir");
			}
			set
			{
				__SetValueUInt(15, "value__gpio_dir", value);
			}
		}
		// GPIO_ED_STA
		public byte GPIOEDSTA
		{
			get
			{
				return (byte)__GetValueUInt(16, "value__gpio_ed_sta");
			}
			set
			{
				__SetValueUInt(16, "value__gpio_ed_sta", value);
			}
		}
		// GPIO_RE
		public byte GPIORE
		{
			get
			{
				return (byte)__GetValueUInt(17, "value__gpio_re");
			}
			set
			{
				__SetValueUInt(17, "value__gpio_re", value);
			}
		}
		// GPIO_FE
		public byte GPIOFE
		{
			get
			{
				return (byte)__GetValueUInt(18, "value__gpio_fe");
			}
			set
			{
				__SetValueUInt(18, "value__gpio_fe", value);
			}
		}
		// GPIO_ALT_FUNCT
		public byte GPIOALTFUNCT
		{
			get
			{
				return (byte)__GetValueUInt(19, "value__gpio_alt_funct");
			}
			set
			{
				__SetValueUInt(19, "value__gpio_alt_funct", value);
			}
		}
		// ADC_CTRL1
		public enum AdcCtrl1SampleTime : byte
		{
			Value_36	= 0,
			Value_44	= 1,
			Value_56	= 2,
			Value_64	= 3,
			Value_80	= 4,
			Value_96	= 5,
			Value_124	= 6,
			/// <summary>
			/// Including Reserved gives every raw value from 0 through 7 a named member.
			/// </summary>
			Reserved	= 7
		}
		public AdcCtrl1SampleTime ADCCTRL1SAMPLETIME
		{
			get
			{
				return (AdcCtrl1SampleTime)((byte)__GetValueUInt(20, "value__adc_ctrl1_sample_time"));
			}
			set
			{
				__SetValueUInt(20, "value__adc_ctrl1_sample_time", (byte)value);
			}
		}
		public enum AdcCtrl1Mod12b : byte
		{
			Value_12	= 1,
			Value_10	= 0
		}
		public AdcCtrl1Mod12b ADCCTRL1MOD12B
		{
			get
			{
				return (AdcCtrl1Mod12b)((byte)__GetValueUInt(20, "value__adc_ctrl1_mod_12b"));
			}
			set
			{
				__SetValueUInt(20, "value__adc_ctrl1_mod_12b", (byte)value);
			}
		}
		public enum AdcCtrl1RefSel : byte
		{
			ExternalReference	= 1,
			InternalReference	= 0
		}
		public AdcCtrl1RefSel ADCCTRL1REFSEL
		{
			get
			{
				return (AdcCtrl1RefSel)((byte)__GetValueUInt(20, "value__adc_ctrl1_ref_sel"));
			}
			set
			{
				__SetValueUInt(20, "value__adc_ctrl1_ref_sel", (byte)value);
			}
		}
		// ADC_CTRL2
		public enum AdcCtrl2AdcFreq : byte
		{
			Value_1_625	= 0,
			Value_3_25	= 1,
			/// <summary>
			/// Only the raw values 0 to 2 are named; a raw 3 reads back as an unnamed value.
			/// </summary>
			Value_6_5	= 2
		}
		public AdcCtrl2AdcFreq ADCCTRL2ADCFREQ
		{
			get
			{
				return (AdcCtrl2AdcFreq)((byte)__GetValueUInt(21, "value__adc_ctrl2_adc_freq"));
			}
			set
			{
				__SetValueUInt(21, "value__adc_ctrl2_adc_freq", (byte)value);
			}
		}
		// ADC_CAPT
		public byte ADCCAPT
		{
			get
			{
				return (byte)__GetValueUInt(22, "value__adc_capt");
			}
			set
			{
				__SetValueUInt(22, "value__adc_capt", value);
			}
		}
		// ADC_DATA_CH%i
		public ushort ADCDATACH0
		{
			get
			{
				return (ushort)__GetValueUInt(23, "value__adc_data_ch0");
			}
		}
		public ushort ADCDATACH1
		{
			get
			{
				return (ushort)__GetValueUInt(24, "value__adc_data_ch1");
			}
		}
		public ushort ADCDATACH2
		{
			get
			{
				return (ushort)__GetValueUInt(25, "value__adc_data_ch2");
			}
		}
		public ushort ADCDATACH3
		{
			get
			{
				return (ushort)__GetValueUInt(26, "value__adc_data_ch3");
			}
		}
		public ushort ADCDATACH4
		{
			get
			{
				return (ushort)__GetValueUInt(27, "value__adc_data_ch4");
			}
		}
		public ushort ADCDATACH5
		{
			get
			{
				return (ushort)__GetValueUInt(28, "value__adc_data_ch5");
			}
		}
		public ushort ADCDATACH6
		{
			get
			{
				return (ushort)__GetValueUInt(29, "value__adc_data_ch6");
			}
		}
		public ushort ADCDATACH7
		{
			get
			{
				return (ushort)__GetValueUInt(30, "value__adc_data_ch7");
			}
		}
		// TSC_CTRL
		public enum TscCtrlSta : byte
		{
			Detected	= 1,
			NotDetected	= 0
		}
		public TscCtrlSta TSCCTRLTSCSTA
		{
			get
			{
				return (TscCtrlSta)((byte)__GetValueUInt(31, "value__tsc_ctrl_tsc_sta"));
			}
			set
			{
				__SetValueUInt(31, "value__tsc_ctrl_tsc_sta", (byte)value);
			}
		}
		public enum TscCtrlTrack : byte
		{
			NoWindowTracking	= 0,
			Value_4				= 1,
			Value_8				= 2,
			Value_16			= 3,
			Value_32			= 4,
			Value_64			= 5,
			Value_92			= 6,
			Value_127			= 7
		}
		public TscCtrlTrack TSCCTRLTRACK
		{
			get
			{
				return (TscCtrlTrack)((byte)__GetValueUInt(31, "value__tsc_ctrl_track"));
			}
			set
			{
				__SetValueUInt(31, "value__tsc_ctrl_track", (byte)value);
			}
		}
		public enum TscCtrlOpMod : byte
		{
			XYZ			= 0,
			XY			= 1,
			X			= 2,
			Y			= 3,
			Z			= 4,
			/// <summary>
			/// Raw values 6 and 7 read back as unnamed TscCtrlOpMod values.
			/// </summary>
			Reserved	= 5
		}
		public TscCtrlOpMod TSCCTRLOPMOD
		{
			get
			{
				return (TscCtrlOpMod)((byte)__GetValueUInt(31, "value__tsc_ctrl_op_mod"));
			}
			set
			{
				__SetValueUInt(31, "value__tsc_ctrl_op_mod", (byte)value);
			}
		}
		public byte TSCCTRLEN
		{
			get
			{
				return (byte)__GetValueUInt(31, "value__tsc_ctrl_en");
			}
			set
			{
				__SetValueUInt(31, "value__tsc_ctrl_en", value);
			}
		}
		// TSC_CFG
		public enum TscCfgAveCtrl : byte
		{
			Value_1	= 0,
			Value_2	= 1,
			Value_4	= 2,
			Value_8	= 3
		}
		public TscCfgAveCtrl TSCCFGAVECTRL
		{
			get
			{
				return (TscCfgAveCtrl)((byte)__GetValueUInt(32, "value__tsc_cfg_ave_ctrl"));
			}
			set
			{
				__SetValueUInt(32, "value__tsc_cfg_ave_ctrl", (byte)value);
			}
		}
		public enum TscCfgTouchDetDelay : byte
		{
			Value_10Us		= 0,
			Value_50Us		= 1,
			Value_100Us		= 2,
			Value_500Us		= 3,
			Value_1Ms		= 4,
			Value_5Ms		= 5,
			Value_10Ms		= 6,
			Value_50Ms		= 7
		}
		public TscCfgTouchDetDelay TSCCFGTOUCHDETDELAY
		{
			get
			{
				return (TscCfgTouchDetDelay)((byte)__GetValueUInt(32, "value__tsc_cfg_touch_det_delay"));
			}
			set
			{
				__SetValueUInt(32, "value__tsc_cfg_touch_det_delay", (byte)value);
			}
		}
		public enum TscCfgSettling : byte
		{
			Value_10Us		= 0,
			Value_100Us		= 1,
			Value_500Us		= 2,
			Value_1Ms		= 3,
			Value_5Ms		= 4,
			Value_10Ms		= 5,
			Value_50Ms		= 6,
			Value_100Ms		= 7
		}
		public TscCfgSettling TSCCFGSETTLING
		{
			get
			{
				return (TscCfgSettling)((byte)__GetValueUInt(32, "value__tsc_cfg_settling"));
			}
			set
			{
				__SetValueUInt(32, "value__tsc_cfg_settling", (byte)value);
			}
		}
		// WDW_TR_X
		public ushort WDWTRX
		{
			get
			{
				return (ushort)__GetValueUInt(33, "value__wdw_tr_x");
			}
			set
			{
				// The ushort widens to uint; the getter's cast keeps the low 16 bits on the way
				// back.
				__SetValueUInt(33, "value__wdw_tr_x", value);
			}
		}
		// WDW_TR_Y
		public ushort WDWTRY
		{
			get
			{
				return (ushort)__GetValueUInt(34, "value__wdw_tr_y");
			}
			set
			{
				__SetValueUInt(34, "value__wdw_tr_y", value);
			}
		}
		// WDW_BL_X
		public ushort WDWBLX
		{
			get
			{
				return (ushort)__GetValueUInt(35, "value__wdw_bl_x");
			}
			set
			{
				__SetValueUInt(35, "value__wdw_bl_x", value);
			}
		}
		// WDW_BL_Y
		public ushort WDWBLY
		{
			get
			{
				return (ushort)__GetValueUInt(36, "value__wdw_bl_y");
			}
			set
			{
				__SetValueUInt(36, "value__wdw_bl_y", value);
			}
		}
		// FIFO_TH
		public byte FIFOTH
		{
			get
			{
				return (byte)__GetValueUInt(37, "value__fifo_th");
			}
			set
			{
				__SetValueUInt(37, "value__fifo_th", value);
			}
		}
		// FIFO_CTRL_STA
		public byte FIFOCTRLSTAFIFORESET
		{
			get
			{
				// This field is in message 38 with the other FIFO_CTRL_STA fields.
				return (byte)__GetValueUInt(38, "value__fifo_ctrl_sta_fifo_reset");
			}
			set
			{
				__SetValueUInt(38, "value__fifo_ctrl_sta_fifo_reset", value);
			}
		}
		public byte FIFOCTRLSTAFIFOOFLOW
		{
			get
			{
				return (byte)__GetValueUInt(38, "value__fifo_ctrl_sta_fifo_oflow");
			}
			set
			{
				__SetValueUInt(38, "value__fifo_ctrl_sta_fifo_oflow", value);
			}
		}
		public byte FIFOCTRLSTAFIFOFULL
		{
			get
			{
				return (byte)__GetValueUInt(38, "value__fifo_ctrl_sta_fifo_full");
			}
			set
			{
				__SetValueUInt(38, "value__fifo_ctrl_sta_fifo_full", value);
			}
		}
		public byte FIFOCTRLSTAFIFOEMPTY
		{
			get
			{
				return (byte)__GetValueUInt(38, "value__fifo_ctrl_sta_fifo_empty");
			}
			set
			{
				__SetValueUInt(38, "value__fifo_ctrl_sta_fifo_empty", value);
			}
		}
		public byte FIFOCTRLSTAFIFOTHTRIG
		{
			get
			{
				return (byte)__GetValueUInt(38, "value__fifo_ctrl_sta_fifo_th_trig");
			}
			set
			{
				__SetValueUInt(38, "value__fifo_ctrl_sta_fifo_th_trig", value);
			}
		}
		// FIFO_SIZE
		public byte FIFOSIZE
		{
			get
			{
				return (byte)__GetValueUInt(39, "value__fifo_size");
			}
		}
		// TSC_DATA_X
		public ushort TSCDATAX
		{
			get
			{
				return (ushort)__GetValueUInt(40, "value__tsc_data_x");
			}
		}
		// TSC_DATA_Y
		public ushort TSCDATAY
		{
			get
			{
				return (ushort)__GetValueUInt(41, "value__tsc_data_y");
			}
		}
		// TSC_DATA_Z
		public byte TSCDATAZ
		{
			get
			{
				return (byte)__GetValueUInt(42, "value__tsc_data_z");
			}
		}
		// TSC_DATA
		public uint TSCDATA
		{
			get
			{
				// The only property that returns the full uint without a narrowing cast.
				return __GetValueUInt(43, "value__tsc_data");
			}
		}
		// TSC_FRACTION_Z
		public byte TSCFRACTIONZ
		{
			get
			{
				return (byte)__GetValueUInt(44, "value__tsc_fraction_z");
			}
		}
		// TSC_I_DRIVE
		public enum TscIDrive : byte
		{
			Value_20MATypical35MAMax	= 0,
			Value_50MATypical80MAMax	= 1
		}
		public TscIDrive TSCIDRIVE
		{
			get
			{
				return (TscIDrive)((byte)__GetValueUInt(45, "value__tsc_i_drive"));
			}
			set
			{
				__SetValueUInt(45, "value__tsc_i_drive", (byte)value);
			}
		}
		// TSC_SHIELD_X
		public byte TSCSHIELDX
		{
			get
			{
				// TSCSHIELDX, TSCSHIELDX__1, TSCSHIELDY and TSCSHIELDY__1 all use slot 46 and
				// differ only in the field id.
				return (byte)__GetValueUInt(46, "value__tsc_shield_x");
			}
			set
			{
				__SetValueUInt(46, "value__tsc_shield_x", value);
			}
		}
		// TSC_SHIELD_X
		public byte TSCSHIELDX__1
		{
			get
			{
				// Reads and writes the field with id value__1261529273 in slot 46, which shares
				// its messages with TSCSHIELDX.
				return (byte)__GetValueUInt(46, "value__1261529273");
			}
			set
			{
				__SetValueUInt(46, "value__1261529273", value);
			}
		}
		// TSC_SHIELD_Y
		public byte TSCSHIELDY
		{
			get
			{
				return (byte)__GetValueUInt(46, "value__tsc_shield_y");
			}
			set
			{
				__SetValueUInt(46, "value__tsc_shield_y", value);
			}
		}
		// TSC_SHIELD_Y
		public byte TSCSHIELDY__1
		{
			get
			{
				// Uses the field id value__850472163 in slot 46. Like the other slot-46 setters,
				// it goes through the same transmit message and flush flag.
				return (byte)__GetValueUInt(46, "value__850472163");
			}
			set
			{
				__SetValueUInt(46, "value__850472163", value);
			}
		}
	}
}
