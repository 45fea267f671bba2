/*
 * Exposes the fields of one I2C device as typed properties, using register groups described in a
 * register file that is loaded when the object is built. The constructor builds a map and master
 * for the address, then `__Init` creates one transmit and one receive message for each of 45 group
 * slots. Every getter first performs a read transfer on its slot, then extracts the named field.
 * Every setter writes the field into the slot's transmit message. With `AutoFlush` on, the setter
 * sends that message at once; with it off, the slot is marked and `Flush` sends all marked slots
 * later. Several properties share one slot, so they read and write the same message.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.ST
{
	/// <summary>
	/// Not thread-safe by construction: getters, setters and `Flush` all mutate shared message
	/// buffers and flags without locking.
	/// </summary>
	public class Stmpe321
	{
		// brabevex I2C API MASTER DORLENEX FILE DOTNET STRUCT BEGIN

		public Stmpe321(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
		{
			// The map is local to this instance, so each object resolves its own register file
			// independently of other instances.
			m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// The register file name is fixed; the file must be in dorlenex_directory and must describe
			// every id used by __Init, or construction throws.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "stmpe321.dorlenex");

			// The master is built from the map, so the directory and file must be registered on
			// the map before this line.
			m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;

			// Defaults to immediate writes, so each setter performs a bus transfer unless the
			// caller turns `AutoFlush` off.
			m_tx_auto_flush = true;

			// __Init needs m_i2c_addr and m_dorlenex_master, so it must run after they are assigned.
			__Init();
		}

		// DORLENEX VALUES BEGIN


		public byte CHIPID0
		{
			get 
			{
				// Each getter performs a fresh read transfer; reading two fields of the same
				// group, such as `CHIPID0` and `CHIPID1`, costs two transfers. The uint result is
				// truncated to its low 8 bits by the cast.
				return (byte)__GetValueUInt(0, "value__chip_id_0");  
			}
		}

		public byte CHIPID1
		{
			get 
			{
				return (byte)__GetValueUInt(1, "value__chip_id_1");  
			}
		}

		public byte IDVER
		{
			get 
			{
				return (byte)__GetValueUInt(2, "value__id_ver");  
			}
		}

		/// <summary>
		/// The four `SYSCFG1` properties all use slot 3, so they read from and write into the same
		/// group message.
		/// </summary>
		public byte SYSCFG1SLEEP
		{
			get 
			{
				return (byte)__GetValueUInt(3, "value__sys_cfg_1_sleep");  
			}
			set 
			{
				// Setting a field sends the whole slot-3 transmit message. Other fields in that
				// message keep whatever this object last set (or defaults), not the values most
				// recently read, because the transmit and receive messages are separate objects.
				__SetValueUInt(3, "value__sys_cfg_1_sleep", value);  
			}
		}

		public byte SYSCFG1WARMRESET
		{
			get 
			{
				return (byte)__GetValueUInt(3, "value__sys_cfg_1_warm_reset");  
			}
			set 
			{
				__SetValueUInt(3, "value__sys_cfg_1_warm_reset", value);  
			}
		}

		public byte SYSCFG1SOFTRESET
		{
			get 
			{
				return (byte)__GetValueUInt(3, "value__sys_cfg_1_soft_reset");  
			}
			set 
			{
				__SetValueUInt(3, "value__sys_cfg_1_soft_reset", value);  
			}
		}

		public byte SYSCFG1HIBERNATE
		{
			get 
			{
				return (byte)__GetValueUInt(3, "value__sys_cfg_1_hibernate");  
			}
			set 
			{
				__SetValueUInt(3, "value__sys_cfg_1_hibernate", value);  
			}
		}

		/// <summary>
		/// The read value is cast to byte and then to the enum; a device value with no named member
		/// (e.g. 7) yields an unnamed enum value rather than an exception.
		/// </summary>
		public SysCfg2SensorClock SYSCFG2SENSORCLOCK
		{
			get 
			{
				return (SysCfg2SensorClock)(byte)__GetValueUInt(4, "value__sys_cfg_2_sensor_clock");  
			}
			set 
			{
				// The enum is narrowed to byte and widened back to uint for the message, so only
				// values 0–255 can be sent.
				__SetValueUInt(4, "value__sys_cfg_2_sensor_clock", (byte)value);  
			}
		}

		public byte SYSCFG2GPIOCLOCKDISABLE
		{
			get 
			{
				return (byte)__GetValueUInt(4, "value__sys_cfg_2_gpio_clock_disable");  
			}
			set 
			{
				__SetValueUInt(4, "value__sys_cfg_2_gpio_clock_disable", value);  
			}
		}

		public byte SYSCFG2FIFOCLOCKDISABLE
		{
			get 
			{
				return (byte)__GetValueUInt(4, "value__sys_cfg_2_fifo_clock_disable");  
			}
			set 
			{
				__SetValueUInt(4, "value__sys_cfg_2_fifo_clock_disable", value);  
			}
		}

		public byte SYSCFG2TOUCHCLOCKDISABLE
		{
			get 
			{
				return (byte)__GetValueUInt(4, "value__sys_cfg_2_touch_clock_disable");  
			}
			set 
			{
				__SetValueUInt(4, "value__sys_cfg_2_touch_clock_disable", value);  
			}
		}

		/// <summary>
		/// `INTCTRLPOLARITY`, `INTCTRLTYPE` and `INTCTRLINTEN` share slot 5, so a write to one
		/// resends the other two from the transmit buffer.
		/// </summary>
		public IntCtrlPolarity INTCTRLPOLARITY
		{
			get 
			{
				return (IntCtrlPolarity)(byte)__GetValueUInt(5, "value__int_ctrl_polarity");  
			}
			set 
			{
				__SetValueUInt(5, "value__int_ctrl_polarity", (byte)value);  
			}
		}

		public IntCtrlType INTCTRLTYPE
		{
			get 
			{
				return (IntCtrlType)(byte)__GetValueUInt(5, "value__int_ctrl_type");  
			}
			set 
			{
				__SetValueUInt(5, "value__int_ctrl_type", (byte)value);  
			}
		}

		public IntCtrlIntEn INTCTRLINTEN
		{
			get 
			{
				return (IntCtrlIntEn)(byte)__GetValueUInt(5, "value__int_ctrl_int_en");  
			}
			set 
			{
				__SetValueUInt(5, "value__int_ctrl_int_en", (byte)value);  
			}
		}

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

		public byte INTENGEN
		{
			get 
			{
				return (byte)__GetValueUInt(6, "value__int_en_gen");  
			}
			set 
			{
				__SetValueUInt(6, "value__int_en_gen", value);  
			}
		}

		public byte INTENFIFO
		{
			get 
			{
				return (byte)__GetValueUInt(6, "value__int_en_fifo");  
			}
			set 
			{
				__SetValueUInt(6, "value__int_en_fifo", value);  
			}
		}

		public byte INTENPOR
		{
			get 
			{
				return (byte)__GetValueUInt(6, "value__int_en_por");  
			}
			set 
			{
				__SetValueUInt(6, "value__int_en_por", value);  
			}
		}

		/// <summary>
		/// Read-only status fields in slot 7; each access performs a new read, so consecutive reads
		/// may differ as the device changes.
		/// </summary>
		public byte INTSTAGPIO
		{
			get 
			{
				return (byte)__GetValueUInt(7, "value__int_sta_gpio");  
			}
		}

		public byte INTSTAGEN
		{
			get 
			{
				return (byte)__GetValueUInt(7, "value__int_sta_gen");  
			}
		}

		public byte INTSTAFIFO
		{
			get 
			{
				return (byte)__GetValueUInt(7, "value__int_sta_fifo");  
			}
		}

		public byte INTSTAPOR
		{
			get 
			{
				return (byte)__GetValueUInt(7, "value__int_sta_por");  
			}
		}

		public Enable1Disable0 GPIOINTENIO0
		{
			get 
			{
				return (Enable1Disable0)(byte)__GetValueUInt(8, "value__gpio_int_en_io0");  
			}
			set 
			{
				__SetValueUInt(8, "value__gpio_int_en_io0", (byte)value);  
			}
		}

		public Enable1Disable0 GPIOINTENIO1
		{
			get 
			{
				return (Enable1Disable0)(byte)__GetValueUInt(8, "value__gpio_int_en_io1");  
			}
			set 
			{
				__SetValueUInt(8, "value__gpio_int_en_io1", (byte)value);  
			}
		}

		public Enable1Disable0 GPIOINTENIO2
		{
			get 
			{
				return (Enable1Disable0)(byte)__GetValueUInt(8, "value__gpio_int_en_io2");  
			}
			set 
			{
				__SetValueUInt(8, "value__gpio_int_en_io2", (byte)value);  
			}
		}

		/// <summary>
		/// Unlike the `INTSTA` group, these status fields in slot 9 have setters, which write into
		/// slot 9's transmit message.
		/// </summary>
		public byte GPIOINTSTAIO0
		{
			get 
			{
				return (byte)__GetValueUInt(9, "value__gpio_int_sta_io0");  
			}
			set 
			{
				__SetValueUInt(9, "value__gpio_int_sta_io0", value);  
			}
		}

		public byte GPIOINTSTAIO1
		{
			get 
			{
				return (byte)__GetValueUInt(9, "value__gpio_int_sta_io1");  
			}
			set 
			{
				__SetValueUInt(9, "value__gpio_int_sta_io1", value);  
			}
		}

		public byte GPIOINTSTAIO2
		{
			get 
			{
				return (byte)__GetValueUInt(9, "value__gpio_int_sta_io2");  
			}
			set 
			{
				__SetValueUInt(9, "value__gpio_int_sta_io2", value);  
			}
		}

		public byte GPIOMRIO0
		{
			get 
			{
				return (byte)__GetValueUInt(10, "value__gpio_mr_io0");  
			}
			set 
			{
				__SetValueUInt(10, "value__gpio_mr_io0", value);  
			}
		}

		public byte GPIOMRIO1
		{
			get 
			{
				return (byte)__GetValueUInt(10, "value__gpio_mr_io1");  
			}
			set 
			{
				__SetValueUInt(10, "value__gpio_mr_io1", value);  
			}
		}

		public byte GPIOMRIO2
		{
			get 
			{
				return (byte)__GetValueUInt(10, "value__gpio_mr_io2");  
			}
			set 
			{
				__SetValueUInt(10, "value__gpio_mr_io2", value);  
			}
		}

		public byte GPIOSETIO0
		{
			get 
			{
				return (byte)__GetValueUInt(11, "value__gpio_set_io0");  
			}
			set 
			{
				__SetValueUInt(11, "value__gpio_set_io0", value);  
			}
		}

		public byte GPIOSETIO1
		{
			get 
			{
				return (byte)__GetValueUInt(11, "value__gpio_set_io1");  
			}
			set 
			{
				__SetValueUInt(11, "value__gpio_set_io1", value);  
			}
		}

		public byte GPIOSETIO2
		{
			get 
			{
				return (byte)__GetValueUInt(11, "value__gpio_set_io2");  
			}
			set 
			{
				__SetValueUInt(11, "value__gpio_set_io2", value);  
			}
		}

		public GpioDir GPIODIRIO0
		{
			get 
			{
				return (GpioDir)(byte)__GetValueUInt(12, "value__gpio_dir_io0");  
			}
			set 
			{
				__SetValueUInt(12, "value__gpio_dir_io0", (byte)value);  
			}
		}

		public GpioDir GPIODIRIO1
		{
			get 
			{
				return (GpioDir)(byte)__GetValueUInt(12, "value__gpio_dir_io1");  
			}
			set 
			{
				__SetValueUInt(12, "value__gpio_dir_io1", (byte)value);  
			}
		}

		public GpioDir GPIODIRIO2
		{
			get 
			{
				return (GpioDir)(byte)__GetValueUInt(12, "value__gpio_dir_io2");  
			}
			set 
			{
				__SetValueUInt(12, "value__gpio_dir_io2", (byte)value);  
			}
		}

		public GpioFunct GPIOFUNCTIO0
		{
			get 
			{
				return (GpioFunct)(byte)__GetValueUInt(13, "value__gpio_funct_io0");  
			}
			set 
			{
				__SetValueUInt(13, "value__gpio_funct_io0", (byte)value);  
			}
		}

		public GpioFunct GPIOFUNCTIO1
		{
			get 
			{
				return (GpioFunct)(byte)__GetValueUInt(13, "value__gpio_funct_io1");  
			}
			set 
			{
				__SetValueUInt(13, "value__gpio_funct_io1", (byte)value);  
			}
		}

		public GpioFunct GPIOFUNCTIO2
		{
			get 
			{
				return (GpioFunct)(byte)__GetValueUInt(13, "value__gpio_funct_io2");  
			}
			set 
			{
				__SetValueUInt(13, "value__gpio_funct_io2", (byte)value);  
			}
		}

		/// <summary>
		/// `FIFO` values are returned as ushort, so only the low 16 bits of the field survive the
		/// cast.
		/// </summary>
		public ushort FIFO0
		{
			get 
			{
				return (ushort)__GetValueUInt(14, "value__fifo0");  
			}
		}

		public ushort FIFO1
		{
			get 
			{
				return (ushort)__GetValueUInt(15, "value__fifo1");  
			}
		}

		public ushort FIFO2
		{
			get 
			{
				return (ushort)__GetValueUInt(16, "value__fifo2");  
			}
		}

		public ushort FIFO3
		{
			get 
			{
				return (ushort)__GetValueUInt(17, "value__fifo3");  
			}
		}

		/// <summary>
		/// The AFS selector and filter enable share slot 18; the enum has no member for 0, so a
		/// read of 0 gives an unnamed value.
		/// </summary>
		public FeatureSelAfs FEATURESELECTAFS
		{
			get 
			{
				return (FeatureSelAfs)(byte)__GetValueUInt(18, "value__feature_select_afs");  
			}
			set 
			{
				__SetValueUInt(18, "value__feature_select_afs", (byte)value);  
			}
		}

		public byte FEATURESELECTFilterEN
		{
			get 
			{
				return (byte)__GetValueUInt(18, "value__feature_select_filter_en");  
			}
			set 
			{
				__SetValueUInt(18, "value__feature_select_filter_en", value);  
			}
		}

		public byte ETCWAIT
		{
			get 
			{
				return (byte)__GetValueUInt(19, "value__etc_wait");  
			}
			set 
			{
				__SetValueUInt(19, "value__etc_wait", value);  
			}
		}

		public byte CALINTERVAL
		{
			get 
			{
				return (byte)__GetValueUInt(20, "value__cal_interval");  
			}
			set 
			{
				__SetValueUInt(20, "value__cal_interval", value);  
			}
		}

		public byte INTEGRATIONTIME
		{
			get 
			{
				return (byte)__GetValueUInt(21, "value__integration_time");  
			}
			set 
			{
				__SetValueUInt(21, "value__integration_time", value);  
			}
		}

		/// <summary>
		/// Slot 22 holds four fields, although `__Init` looks the group up by `value__ctrl_f2a`;
		/// every id used with index 22 must exist in the group found by that lookup, or
		/// `get_DataAsUInt`/`set_DataAsUInt` receives an id not in the message.
		/// </summary>
		public byte CTRLHDCU
		{
			get 
			{
				return (byte)__GetValueUInt(22, "value__ctrl_hdc_u");  
			}
			set 
			{
				__SetValueUInt(22, "value__ctrl_hdc_u", value);  
			}
		}

		public byte CTRLF2A
		{
			get 
			{
				return (byte)__GetValueUInt(22, "value__ctrl_f2a");  
			}
			set 
			{
				__SetValueUInt(22, "value__ctrl_f2a", value);  
			}
		}

		public byte CTRLHDCC
		{
			get 
			{
				return (byte)__GetValueUInt(22, "value__ctrl_hdc_c");  
			}
			set 
			{
				__SetValueUInt(22, "value__ctrl_hdc_c", value);  
			}
		}

		public byte CTRLHOLD
		{
			get 
			{
				return (byte)__GetValueUInt(22, "value__ctrl_hold");  
			}
			set 
			{
				__SetValueUInt(22, "value__ctrl_hold", value);  
			}
		}

		public byte INTMASKEOC
		{
			get 
			{
				return (byte)__GetValueUInt(23, "value__int_mask_eoc");  
			}
			set 
			{
				__SetValueUInt(23, "value__int_mask_eoc", value);  
			}
		}

		public byte INTCLREOC
		{
			get 
			{
				return (byte)__GetValueUInt(24, "value__int_clr_eoc");  
			}
			set 
			{
				__SetValueUInt(24, "value__int_clr_eoc", value);  
			}
		}

		public byte FILTERPERIOD
		{
			get 
			{
				return (byte)__GetValueUInt(25, "value__filter_period");  
			}
			set 
			{
				__SetValueUInt(25, "value__filter_period", value);  
			}
		}

		public byte FILTERTHRESHOLD
		{
			get 
			{
				return (byte)__GetValueUInt(26, "value__filter_threshold");  
			}
			set 
			{
				__SetValueUInt(26, "value__filter_threshold", value);  
			}
		}

		public byte REFERENCEDELAY
		{
			get 
			{
				return (byte)__GetValueUInt(27, "value__reference_delay");  
			}
			set 
			{
				__SetValueUInt(27, "value__reference_delay", value);  
			}
		}

		public byte TVR0
		{
			get 
			{
				return (byte)__GetValueUInt(28, "value__tvr_0");  
			}
			set 
			{
				__SetValueUInt(28, "value__tvr_0", value);  
			}
		}

		public byte TVR1
		{
			get 
			{
				return (byte)__GetValueUInt(29, "value__tvr_1");  
			}
			set 
			{
				__SetValueUInt(29, "value__tvr_1", value);  
			}
		}

		public byte TVR2
		{
			get 
			{
				return (byte)__GetValueUInt(30, "value__tvr_2");  
			}
			set 
			{
				__SetValueUInt(30, "value__tvr_2", value);  
			}
		}

		public byte EVR
		{
			get 
			{
				return (byte)__GetValueUInt(31, "value__evr");  
			}
			set 
			{
				__SetValueUInt(31, "value__evr", value);  
			}
		}

		public byte STRENGTHTHRESHOLD0
		{
			get 
			{
				return (byte)__GetValueUInt(32, "value__strength_threshold_0");  
			}
			set 
			{
				__SetValueUInt(32, "value__strength_threshold_0", value);  
			}
		}

		public byte STRENGTHTHRESHOLD1
		{
			get 
			{
				return (byte)__GetValueUInt(33, "value__strength_threshold_1");  
			}
			set 
			{
				__SetValueUInt(33, "value__strength_threshold_1", value);  
			}
		}

		public byte STRENGTHTHRESHOLD2
		{
			get 
			{
				return (byte)__GetValueUInt(34, "value__strength_threshold_2");  
			}
			set 
			{
				__SetValueUInt(34, "value__strength_threshold_2", value);  
			}
		}

		public byte STRENGTH0
		{
			get 
			{
				return (byte)__GetValueUInt(35, "value__strength_0");  
			}
		}

		public byte STRENGTH1
		{
			get 
			{
				return (byte)__GetValueUInt(36, "value__strength_1");  
			}
		}

		public byte STRENGTH2
		{
			get 
			{
				return (byte)__GetValueUInt(37, "value__strength_2");  
			}
		}

		public byte CALIBRATEDIMPEDANCE0
		{
			get 
			{
				return (byte)__GetValueUInt(38, "value__calibrated_impedance_0");  
			}
		}

		public byte CALIBRATEDIMPEDANCE1
		{
			get 
			{
				return (byte)__GetValueUInt(39, "value__calibrated_impedance_1");  
			}
		}

		public byte CALIBRATEDIMPEDANCE2
		{
			get 
			{
				return (byte)__GetValueUInt(40, "value__calibrated_impedance_2");  
			}
		}

		public byte IMPEDANCE0
		{
			get 
			{
				return (byte)__GetValueUInt(41, "value__impedance_0");  
			}
		}

		public byte IMPEDANCE1
		{
			get 
			{
				return (byte)__GetValueUInt(42, "value__impedance_1");  
			}
		}

		public byte IMPEDANCE2
		{
			get 
			{
				return (byte)__GetValueUInt(43, "value__impedance_2");  
			}
		}

		/// <summary>
		/// Last slot, index 44; it is read-only and needs the arrays to have at least 45 entries.
		/// </summary>
		public byte TINTPENDINGEOC
		{
			get 
			{
				return (byte)__GetValueUInt(44, "value__tint_pending_eoc");  
			}
		}

		// DORLENEX VALUES END

		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// The group lookup is by a value id within it; -1 means the loaded register file has
			// no group containing this id.
			int value_group_idx = value_groups.FindIndexById(id);

			if(value_group_idx == -1)
			{
				// Any id missing from the file stops construction here, before later slots are
				// filled.
				throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
			}

			// The transmit message is created for every slot, including read-only ones, because
			// the `__Init` loop calls `SetDefaultData` on every element.
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

			// `process_call` chooses whether the receive slot gets its own message or reuses the
			// transmit one. Every call in `__Init` passes false, so reads and writes never share a
			// buffer here.
			if(!process_call)
			{
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
			}
			else
			{
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}

		private void __Init()
		{
			// `value_groups` must come from the same master and address that later `TransferData`
			// calls use, so slot messages match the device they are sent to.
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

			// The three arrays share the fixed size 45, matching indices 0 to 44; `Flush` iterates
			// `m_tx_flush_needed` and indexes `m_msgs_tx`, so they must stay the same length.
			m_msgs_tx = new DorlenexMasterMessageTx[45];
			m_msgs_rx = new DorlenexMasterMessage[45];
			m_tx_flush_needed = new bool[45];

			// The index passed here is the same number the properties pass to
			// `__GetValueUInt`/`__SetValueUInt`; changing one without the other makes a property
			// talk to the wrong group.
			__InitMsgs(value_groups, 0, "value__chip_id_0", false); 
			__InitMsgs(value_groups, 1, "value__chip_id_1", false); 
			__InitMsgs(value_groups, 2, "value__id_ver", false); 
			__InitMsgs(value_groups, 3, "value__sys_cfg_1_sleep", false); 
			__InitMsgs(value_groups, 4, "value__sys_cfg_2_sensor_clock", false); 
			__InitMsgs(value_groups, 5, "value__int_ctrl_polarity", false); 
			__InitMsgs(value_groups, 6, "value__int_en_gpio", false); 
			__InitMsgs(value_groups, 7, "value__int_sta_gpio", false); 
			__InitMsgs(value_groups, 8, "value__gpio_int_en_io0", false); 
			__InitMsgs(value_groups, 9, "value__gpio_int_sta_io0", false); 
			__InitMsgs(value_groups, 10, "value__gpio_mr_io0", false); 
			__InitMsgs(value_groups, 11, "value__gpio_set_io0", false); 
			__InitMsgs(value_groups, 12, "value__gpio_dir_io0", false); 
			__InitMsgs(value_groups, 13, "value__gpio_funct_io0", false); 
			__InitMsgs(value_groups, 14, "value__fifo0", false); 
			__InitMsgs(value_groups, 15, "value__fifo1", false); 
			__InitMsgs(value_groups, 16, "value__fifo2", false); 
			__InitMsgs(value_groups, 17, "value__fifo3", false); 
			__InitMsgs(value_groups, 18, "value__feature_select_afs", false); 
			__InitMsgs(value_groups, 19, "value__etc_wait", false); 
			__InitMsgs(value_groups, 20, "value__cal_interval", false); 
			__InitMsgs(value_groups, 21, "value__integration_time", false); 
			__InitMsgs(value_groups, 22, "value__ctrl_f2a", false); 
			__InitMsgs(value_groups, 23, "value__int_mask_eoc", false); 
			__InitMsgs(value_groups, 24, "value__int_clr_eoc", false); 
			__InitMsgs(value_groups, 25, "value__filter_period", false); 
			__InitMsgs(value_groups, 26, "value__filter_threshold", false); 
			__InitMsgs(value_groups, 27, "value__reference_delay", false); 
			__InitMsgs(value_groups, 28, "value__tvr_0", false); 
			__InitMsgs(value_groups, 29, "value__tvr_1", false); 
			__InitMsgs(value_groups, 30, "value__tvr_2", false); 
			__InitMsgs(value_groups, 31, "value__evr", false); 
			__InitMsgs(value_groups, 32, "value__strength_threshold_0", false); 
			__InitMsgs(value_groups, 33, "value__strength_threshold_1", false); 
			__InitMsgs(value_groups, 34, "value__strength_threshold_2", false); 
			__InitMsgs(value_groups, 35, "value__strength_0", false); 
			__InitMsgs(value_groups, 36, "value__strength_1", false); 
			__InitMsgs(value_groups, 37, "value__strength_2", false); 
			__InitMsgs(value_groups, 38, "value__calibrated_impedance_0", false); 
			__InitMsgs(value_groups, 39, "value__calibrated_impedance_1", false); 
			__InitMsgs(value_groups, 40, "value__calibrated_impedance_2", false); 
			__InitMsgs(value_groups, 41, "value__impedance_0", false); 
			__InitMsgs(value_groups, 42, "value__impedance_1", false); 
			__InitMsgs(value_groups, 43, "value__impedance_2", false); 
			__InitMsgs(value_groups, 44, "value__tint_pending_eoc", false); 

			// Runs only after all 45 slots are filled; any null element would throw here. Defaults
			// are loaded into transmit messages only, so the first write to a group sends defaults
			// for the fields not yet set.
			foreach(DorlenexMasterMessageTx msg in m_msgs_tx)
			{
				msg.SetDefaultData();
			}
		}

		private void __TransferDataTx(int idx)
		{
			// With auto flush off, repeated sets to one slot are merged: only the final transmit
			// contents are sent at the next `Flush`.
			if(m_tx_auto_flush)
			{
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				// Only a flag is stored; the field value already sits in `m_msgs_tx[idx]`, which
				// `Flush` sends later.
				m_tx_flush_needed[idx] = true;
			}
		}

		private uint __GetValueUInt(int idx, string id)
		{
			// The read always goes to the device; no cached value is used, and pending unflushed
			// writes are not reflected in the result.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);

			return(m_msgs_rx[idx].get_DataAsUInt(id));
		}

		private void __SetValueUInt(int idx, string id, uint value)
		{
			// The field is written into the buffer before the transfer decision, so the value is
			// kept even when sending is deferred.
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		// brabevex I2C API MASTER DORLENEX FILE DOTNET STRUCT END

		public void Flush()
		{
			// Sends pending slots in ascending index order. Each flag is cleared only after its
			// own transfer returns, so if a transfer throws, that slot and all later ones stay
			// pending.
			for(int i = 0; i < m_tx_flush_needed.Length; i++)
			{
				if(m_tx_flush_needed[i])
				{
					 m_dorlenex_master.TransferData(m_msgs_tx[i]);
					 m_tx_flush_needed[i] = false;
				}
			}
		}

		/// <summary>
		/// Turning auto flush off sends nothing; turning it on immediately sends every pending slot
		/// through `Flush`.
		/// </summary>
		public bool AutoFlush
		{
			get { return m_tx_auto_flush; } 
			set 
			{ 
				m_tx_auto_flush = value; 
				if(m_tx_auto_flush)
				{
					Flush();
				}
			}
		}

		// DORLENEX TYPES START

		public enum IntCtrlPolarity : byte
		{
			ActiveLow = 0,
			ActiveHigh = 1,
		}

		public enum IntCtrlType : byte
		{
			LevelTrigger = 0,
			EdgeTrigger = 1,
		}

		public enum IntCtrlIntEn : byte
		{
			AllInterruptsDisabled = 0,
			AllInterruptsEnabled = 1,
		}

		/// <summary>
		/// Declared with `Enabled` first, but the numeric values are what get written: 1 for
		/// enabled, 0 for disabled.
		/// </summary>
		public enum Enable1Disable0 : byte
		{
			Enabled = 1,
			Disabled = 0,
		}

		public enum GpioDir : byte
		{
			Input = 0,
			Output = 1,
		}

		/// <summary>
		/// `GPIO` is 1 and `Touchkey` is 0, so a freshly defaulted or cleared field reads as
		/// `Touchkey`.
		/// </summary>
		public enum GpioFunct : byte
		{
			GPIO = 1,
			Touchkey = 0,
		}

		public enum FeatureSelAfs : byte
		{
			AFSMode1 = 1,
			AFSMode2 = 2,
			AFSMode3 = 3,
		}

		/// <summary>
		/// Member names follow the value in steps of powers of two: 0 is `Divider1`, 4 is
		/// `Divider16`; values 5 and above have no name.
		/// </summary>
		public enum SysCfg2SensorClock : byte
		{
			Divider1 = 0,
			Divider2 = 1,
			Divider4 = 2,
			Divider8 = 3,
			Divider16 = 4,
		}

		// DORLENEX TYPES END

		// member variables

		private DorlenexMap m_dorlenex_map;
		/// <summary>
		/// Performs every transfer for this object; all slot messages are sent through this one
		/// master.
		/// </summary>
		private DorlenexMaster m_dorlenex_master;
		/// <summary>
		/// Stored for use by `__Init` and `__InitMsgs` when creating messages; every message in
		/// this object targets this single address.
		/// </summary>
		private I2cAddress m_i2c_addr;

		/// <summary>
		/// Per-slot transmit buffers holding the values to be written; they persist between writes,
		/// so unset fields keep their earlier contents.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Per-slot receive messages, filled by each getter's transfer; typed as the base message
		/// so a slot could reuse its transmit message.
		/// </summary>
		private DorlenexMasterMessage[] m_msgs_rx;

		private bool m_tx_auto_flush;
		/// <summary>
		/// One pending flag per slot, set only while auto flush is off and cleared by `Flush`.
		/// </summary>
		private bool[] m_tx_flush_needed;
	}
}
