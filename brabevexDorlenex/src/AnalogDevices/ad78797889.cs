/*
 * Exposes a chip's registers, as described by a register description file, as typed properties
 * that read from and write to the chip over I2C. The constructor loads that file into a map,
 * builds a master on the board, and __Init creates a transmit message and a receive message for
 * each of fourteen value groups, numbered 0 to 13. Every getter goes through __GetValueUInt, which
 * transfers the group's receive message and pulls out one named field. Every setter goes through
 * __SetValueUInt, which edits the group's transmit message and then sends it at once or marks it
 * for Flush, depending on AutoFlush. Many properties share one group index, so they share one pair
 * of messages.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices {
	public class Ad78797889 {
		/// <summary>
		/// The register description file must be in dorlenex_directory. AutoFlush starts on, so each
		/// setter writes to the chip at once until it is turned off.
		/// </summary>
		public Ad78797889(Board board, I2cAddress i2c_addr, string dorlenex_directory) {
			// The map must list the directory and bind the file to the address before the master
			// is built from it, because the master takes the finished map.
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "ad7879_7889.dorlenex");
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			// This must be set before __Init runs, because __InitMsgs builds every message with
			// m_i2c_addr.
			m_i2c_addr = i2c_addr;
			// AutoFlush starts on without a call to Flush, because nothing can be pending yet:
			// __Init only loads default data into the transmit messages.
			m_tx_auto_flush = true;
			__Init();
		}

		/// <summary>
		/// Enum members are the raw field codes. A getter casts whatever number the chip returns,
		/// so a code with no name gives an unnamed enum value rather than an error.
		/// </summary>
		public enum Control1DisablePenirq : byte {
			PENIRQEnabled = 0,
			PENIRQDisabledINTEnabled = 1
		}

		public Control1DisablePenirq ControlDisablePENIRQ {
			// Index 0 is the group that __Init finds by this field's id. ControlCHNLADD,
			// ControlADCMODE, ControlACQ and ControlTMR pass the same index, so they all read and
			// write group 0's messages. Each get makes a fresh transfer.
			get { return (Control1DisablePenirq)__GetValueUInt(0, "value__control_disable_penirq"); }
			// The setter sends the group 0 transmit message, so the other fields of this group go
			// out as that message holds them: defaults from SetDefaultData, or values stored by
			// earlier setters. Reads never update it, because receive and transmit messages are
			// separate objects here.
			set { __SetValueUInt(0, "value__control_disable_penirq", (byte)value); }
		}

		public enum Control1ChnlAdd : byte {
			Reserved = 0,
			TemperatureMeasurement = 1,
			VBATInput = 2,
			AUXInput = 3,
			YZ2Input = 4,
			XZ1Input = 5,
			YInput = 6,
			XInput = 7
		}

		public Control1ChnlAdd ControlCHNLADD {
			get { return (Control1ChnlAdd)__GetValueUInt(0, "value__control_chnl_add"); }
			set { __SetValueUInt(0, "value__control_chnl_add", (byte)value); }
		}
		public enum Control1AdcMode : byte {
			NoConversion = 0,
			SingleConversion = 1,
			ConversionSequenceSlaveMode = 2,
			ConversionSequenceMasterMode = 3
		}

		public Control1AdcMode ControlADCMODE {
			get { return (Control1AdcMode)__GetValueUInt(0, "value__control_adc_mode"); }
			set { __SetValueUInt(0, "value__control_adc_mode", (byte)value); }
		}

		public enum Control1Acq : byte {
			Value_4ClockPeriods2Us = 0,
			Value_8ClockPeriods4Us = 1,
			Value_16ClockPeriods8Us = 2,
			Value_32ClockPeriods16Us = 3
		}

		public Control1Acq ControlACQ {
			get { return (Control1Acq)__GetValueUInt(0, "value__control_acq"); }
			set { __SetValueUInt(0, "value__control_acq", (byte)value); }
		}
		/// <summary>
		/// Every byte from 0 to 255 has a member name. The getter's cast from uint keeps only the
		/// low 8 bits in an unchecked context, so every read of ControlTMR maps to a named member.
		/// </summary>
		public enum Control1Tmr : byte {
			OneTimeOnly = 0,
			Value_550 = 1,
			Value_585 = 2,
			Value_620 = 3,
			Value_655 = 4,
			Value_690 = 5,
			Value_725 = 6,
			Value_760 = 7,
			Value_795 = 8,
			Value_830 = 9,
			Value_865 = 10,
			Value_900 = 11,
			Value_935 = 12,
			Value_970 = 13,
			Value_1005 = 14,
			Value_1040 = 15,
			Value_1075 = 16,
			Value_1110 = 17,
			Value_1145 = 18,
			Value_1180 = 19,
			Value_1215 = 20,
			Value_1250 = 21,
			Value_1285 = 22,
			Value_1320 = 23,
			Value_1355 = 24,
			Value_1390 = 25,
			Value_1425 = 26,
			Value_1460 = 27,
			Value_1495 = 28,
			Value_1530 = 29,
			Value_1565 = 30,
			Value_1600 = 31,
			Value_1635 = 32,
			Value_1670 = 33,
			Value_1705 = 34,
			Value_1740 = 35,
			Value_1775 = 36,
			Value_1810 = 37,
			Value_1845 = 38,
			Value_1880 = 39,
			Value_1915 = 40,
			Value_1950 = 41,
			Value_1985 = 42,
			Value_2020 = 43,
			Value_2055 = 44,
			Value_2090 = 45,
			Value_2125 = 46,
			Value_2160 = 47,
			Value_2195 = 48,
			Value_2230 = 49,
			Value_2265 = 50,
			Value_2300 = 51,
			Value_2335 = 52,
			Value_2370 = 53,
			Value_2405 = 54,
			Value_2440 = 55,
			Value_2475 = 56,
			Value_2510 = 57,
			Value_2545 = 58,
			Value_2580 = 59,
			Value_2615 = 60,
			Value_2650 = 61,
			Value_2685 = 62,
			Value_2720 = 63,
			Value_2755 = 64,
			Value_2790 = 65,
			Value_2825 = 66,
			Value_2860 = 67,
			Value_2895 = 68,
			Value_2930 = 69,
			Value_2965 = 70,
			Value_3000 = 71,
			Value_3035 = 72,
			Value_3070 = 73,
			Value_3105 = 74,
			Value_3140 = 75,
			Value_3175 = 76,
			Value_3210 = 77,
			Value_3245 = 78,
			Value_3280 = 79,
			Value_3315 = 80,
			Value_3350 = 81,
			Value_3385 = 82,
			Value_3420 = 83,
			Value_3455 = 84,
			Value_3490 = 85,
			Value_3525 = 86,
			Value_3560 = 87,
			Value_3595 = 88,
			Value_3630 = 89,
			Value_3665 = 90,
			Value_3700 = 91,
			Value_3735 = 92,
			Value_3770 = 93,
			Value_3805 = 94,
			Value_3840 = 95,
			Value_3875 = 96,
			Value_3910 = 97,
			Value_3945 = 98,
			Value_3980 = 99,
			Value_4015 = 100,
			Value_4050 = 101,
			Value_4085 = 102,
			Value_4120 = 103,
			Value_4155 = 104,
			Value_4190 = 105,
			Value_4225 = 106,
			Value_4260 = 107,
			Value_4295 = 108,
			Value_4330 = 109,
			Value_4365 = 110,
			Value_4400 = 111,
			Value_4435 = 112,
			Value_4470 = 113,
			Value_4505 = 114,
			Value_4540 = 115,
			Value_4575 = 116,
			Value_4610 = 117,
			Value_4645 = 118,
			Value_4680 = 119,
			Value_4715 = 120,
			Value_4750 = 121,
			Value_4785 = 122,
			Value_4820 = 123,
			Value_4855 = 124,
			Value_4890 = 125,
			Value_4925 = 126,
			Value_4960 = 127,
			Value_4995 = 128,
			Value_5030 = 129,
			Value_5065 = 130,
			Value_5100 = 131,
			Value_5135 = 132,
			Value_5170 = 133,
			Value_5205 = 134,
			Value_5240 = 135,
			Value_5275 = 136,
			Value_5310 = 137,
			Value_5345 = 138,
			Value_5380 = 139,
			Value_5415 = 140,
			Value_5450 = 141,
			Value_5485 = 142,
			Value_5520 = 143,
			Value_5555 = 144,
			Value_5590 = 145,
			Value_5625 = 146,
			Value_5660 = 147,
			Value_5695 = 148,
			Value_5730 = 149,
			Value_5765 = 150,
			Value_5800 = 151,
			Value_5835 = 152,
			Value_5870 = 153,
			Value_5905 = 154,
			Value_5940 = 155,
			Value_5975 = 156,
			Value_6010 = 157,
			Value_6045 = 158,
			Value_6080 = 159,
			Value_6115 = 160,
			Value_6150 = 161,
			Value_6185 = 162,
			Value_6220 = 163,
			Value_6255 = 164,
			Value_6290 = 165,
			Value_6325 = 166,
			Value_6360 = 167,
			Value_6395 = 168,
			Value_6430 = 169,
			Value_6465 = 170,
			Value_6500 = 171,
			Value_6535 = 172,
			Value_6570 = 173,
			Value_6605 = 174,
			Value_6640 = 175,
			Value_6675 = 176,
			Value_6710 = 177,
			Value_6745 = 178,
			Value_6780 = 179,
			Value_6815 = 180,
			Value_6850 = 181,
			Value_6885 = 182,
			Value_6920 = 183,
			Value_6955 = 184,
			Value_6990 = 185,
			Value_7025 = 186,
			Value_7060 = 187,
			Value_7095 = 188,
			Value_7130 = 189,
			Value_7165 = 190,
			Value_7200 = 191,
			Value_7235 = 192,
			Value_7270 = 193,
			Value_7305 = 194,
			Value_7340 = 195,
			Value_7375 = 196,
			Value_7410 = 197,
			Value_7445 = 198,
			Value_7480 = 199,
			Value_7515 = 200,
			Value_7550 = 201,
			Value_7585 = 202,
			Value_7620 = 203,
			Value_7655 = 204,
			Value_7690 = 205,
			Value_7725 = 206,
			Value_7760 = 207,
			Value_7795 = 208,
			Value_7830 = 209,
			Value_7865 = 210,
			Value_7900 = 211,
			Value_7935 = 212,
			Value_7970 = 213,
			Value_8005 = 214,
			Value_8040 = 215,
			Value_8075 = 216,
			Value_8110 = 217,
			Value_8145 = 218,
			Value_8180 = 219,
			Value_8215 = 220,
			Value_8250 = 221,
			Value_8285 = 222,
			Value_8320 = 223,
			Value_8355 = 224,
			Value_8390 = 225,
			Value_8425 = 226,
			Value_8460 = 227,
			Value_8495 = 228,
			Value_8530 = 229,
			Value_8565 = 230,
			Value_8600 = 231,
			Value_8635 = 232,
			Value_8670 = 233,
			Value_8705 = 234,
			Value_8740 = 235,
			Value_8775 = 236,
			Value_8810 = 237,
			Value_8845 = 238,
			Value_8880 = 239,
			Value_8915 = 240,
			Value_8950 = 241,
			Value_8985 = 242,
			Value_9020 = 243,
			Value_9055 = 244,
			Value_9090 = 245,
			Value_9125 = 246,
			Value_9160 = 247,
			Value_9195 = 248,
			Value_9230 = 249,
			Value_9265 = 250,
			Value_9300 = 251,
			Value_9335 = 252,
			Value_9370 = 253,
			Value_9405 = 254,
			Value_9440 = 255
		}

		public Control1Tmr ControlTMR {
			get { return (Control1Tmr)__GetValueUInt(0, "value__control_tmr"); }
			set { __SetValueUInt(0, "value__control_tmr", (byte)value); }
		}

		public enum Control2Pm : byte {
			FullShutdown = 0,
			PoweredDownDependOnADCMode = 1,
			PoweredUpContinuously = 2
		}

		/// <summary>
		/// Index 1 is the group shared by ControlPM, ControlGPIOEN, ControlGPIODAT, ControlGPIODIR,
		/// ControlGPIOPOL, ControlSERDFR, ControlAVG, ControlMED, ControlSWRST and ControlFCD.
		/// </summary>
		public Control2Pm ControlPM {
			get { return (Control2Pm)__GetValueUInt(1, "value__control_pm"); }
			set { __SetValueUInt(1, "value__control_pm", (byte)value); }
		}

		public enum Control2GpioEn : byte {
			AUXVBATChannelActive = 0,
			GPIOEnabledOnAUXVBATGPIOPin = 1
		}

		public Control2GpioEn ControlGPIOEN {
			get { return (Control2GpioEn)__GetValueUInt(1, "value__control_gpio_en"); }
			set { __SetValueUInt(1, "value__control_gpio_en", (byte)value); }
		}

		/// <summary>
		/// This is a raw byte with no enum. The setter widens it to uint, and the getter keeps the
		/// low 8 bits of what the field holds.
		/// </summary>
		public byte ControlGPIODAT {
			get { return (byte)__GetValueUInt(1, "value__control_gpio_dat"); }
			set { __SetValueUInt(1, "value__control_gpio_dat", value); }
		}
		public enum Control2GpioDir : byte {
			Output = 0,
			Input = 1
		}

		public Control2GpioDir ControlGPIODIR {
			get { return (Control2GpioDir)__GetValueUInt(1, "value__control_gpio_dir"); }
			set { __SetValueUInt(1, "value__control_gpio_dir", (byte)value); }
		}

		public enum Control2GpioPol : byte {
			ActiveLow = 0,
			ActiveHigh = 1
		}

		public Control2GpioPol ControlGPIOPOL {
			get { return (Control2GpioPol)__GetValueUInt(1, "value__control_gpio_pol"); }
			set { __SetValueUInt(1, "value__control_gpio_pol", (byte)value); }
		}

		public enum Control2SerDfr : byte {
			Ratiometric = 0,
			Normal = 1
		}

		public Control2SerDfr ControlSERDFR {
			get { return (Control2SerDfr)__GetValueUInt(1, "value__control_serdfr"); }
			set { __SetValueUInt(1, "value__control_serdfr", (byte)value); }
		}
		public enum Control2Avg : byte {
			Value_2MiddleValuesAveraged = 0,
			Value_4MiddleValuesAveraged = 1,
			Value_8MiddleValuesAveraged = 2,
			Value_16MiddleValuesAveraged = 3
		}

		public Control2Avg ControlAVG {
			get { return (Control2Avg)__GetValueUInt(1, "value__control_avg"); }
			set { __SetValueUInt(1, "value__control_avg", (byte)value); }
		}

		public enum Control2Med : byte {
			Disabled = 0,
			Value_4 = 1,
			Value_8 = 2,
			Value_16 = 3
		}

		public Control2Med ControlMED {
			get { return (Control2Med)__GetValueUInt(1, "value__control_med"); }
			set { __SetValueUInt(1, "value__control_med", (byte)value); }
		}

		public enum Control2SwRst : byte {
			Default = 0,
			Reset = 1
		}

		/// <summary>
		/// Writing Reset leaves Reset stored in the group 1 transmit message. A later setter for
		/// any group 1 field therefore sends Reset again unless this is first set back to Default.
		/// </summary>
		public Control2SwRst ControlSWRST {
			get { return (Control2SwRst)__GetValueUInt(1, "value__control_swrst"); }
			set { __SetValueUInt(1, "value__control_swrst", (byte)value); }
		}
		public enum Control2Fcd : byte {
			Value_128 = 0,
			Value_256 = 1,
			Value_384 = 2,
			Value_512 = 3,
			Value_640 = 4,
			Value_768 = 5,
			Value_896 = 6,
			Value_1024 = 7,
			Value_1152 = 8,
			Value_1280 = 9,
			Value_1536 = 10,
			Value_1792 = 11,
			Value_2048 = 12,
			Value_2560 = 13,
			Value_3584 = 14,
			Value_4096 = 15
		}

		public Control2Fcd ControlFCD {
			get { return (Control2Fcd)__GetValueUInt(1, "value__control_fcd"); }
			set { __SetValueUInt(1, "value__control_fcd", (byte)value); }
		}
		/// <summary>
		/// Seven properties in group 2 share this enum: TEMPMASK, AUXVBATMASK, GPIOALERT,
		/// AUXVBATLOW, AUXVBATHIGH, TEMPLOW and TEMPHIGH.
		/// </summary>
		public enum Control3Mask : byte {
			AllowedToCauseInterrupt = 0,
			NotAllowedToCauseInterrupt = 1
		}

		public Control3Mask ControlTEMPMASK {
			get { return (Control3Mask)__GetValueUInt(2, "value__control_temp_mask"); }
			set { __SetValueUInt(2, "value__control_temp_mask", (byte)value); }
		}

		public Control3Mask ControlAUXVBATMASK {
			get { return (Control3Mask)__GetValueUInt(2, "value__control_auxvbat_mask"); }
			set { __SetValueUInt(2, "value__control_auxvbat_mask", (byte)value); }
		}

		public enum Control3IntMode : byte {
			DAV = 0,
			INT = 1
		}

		public Control3IntMode ControlINTMODE {
			get { return (Control3IntMode)__GetValueUInt(2, "value__control_int_mode"); }
			set { __SetValueUInt(2, "value__control_int_mode", (byte)value); }
		}

		public Control3Mask ControlGPIOALERT {
			get { return (Control3Mask)__GetValueUInt(2, "value__control_gpio_alert"); }
			set { __SetValueUInt(2, "value__control_gpio_alert", (byte)value); }
		}

		public Control3Mask ControlAUXVBATLOW {
			get { return (Control3Mask)__GetValueUInt(2, "value__control_auxvbat_low"); }
			set { __SetValueUInt(2, "value__control_auxvbat_low", (byte)value); }
		}

		public Control3Mask ControlAUXVBATHIGH {
			get { return (Control3Mask)__GetValueUInt(2, "value__control_auxvbat_high"); }
			set { __SetValueUInt(2, "value__control_auxvbat_high", (byte)value); }
		}

		public Control3Mask ControlTEMPLOW {
			get { return (Control3Mask)__GetValueUInt(2, "value__control_temp_low"); }
			set { __SetValueUInt(2, "value__control_temp_low", (byte)value); }
		}

		public Control3Mask ControlTEMPHIGH {
			get { return (Control3Mask)__GetValueUInt(2, "value__control_temp_high"); }
			set { __SetValueUInt(2, "value__control_temp_high", (byte)value); }
		}
		public enum Control3Sequencer : byte {
			NotIncluded = 0,
			Included = 1
		}

		/// <summary>
		/// The sequencer flags also live in group 2. With AutoFlush off, setting X, Y and Z1 marks
		/// index 2 once, and Flush sends them together in a single transfer.
		/// </summary>
		public Control3Sequencer ControlX {
			get { return (Control3Sequencer)__GetValueUInt(2, "value__control_x"); }
			set { __SetValueUInt(2, "value__control_x", (byte)value); }
		}

		public Control3Sequencer ControlY {
			get { return (Control3Sequencer)__GetValueUInt(2, "value__control_y"); }
			set { __SetValueUInt(2, "value__control_y", (byte)value); }
		}

		public Control3Sequencer ControlZ1 {
			get { return (Control3Sequencer)__GetValueUInt(2, "value__control_z1"); }
			set { __SetValueUInt(2, "value__control_z1", (byte)value); }
		}

		public Control3Sequencer ControlZ2 {
			get { return (Control3Sequencer)__GetValueUInt(2, "value__control_z2"); }
			set { __SetValueUInt(2, "value__control_z2", (byte)value); }
		}

		public Control3Sequencer ControlAUX {
			get { return (Control3Sequencer)__GetValueUInt(2, "value__control_aux"); }
			set { __SetValueUInt(2, "value__control_aux", (byte)value); }
		}

		public Control3Sequencer ControlVBAT {
			get { return (Control3Sequencer)__GetValueUInt(2, "value__control_vbat"); }
			set { __SetValueUInt(2, "value__control_vbat", (byte)value); }
		}

		public Control3Sequencer ControlTEMP {
			get { return (Control3Sequencer)__GetValueUInt(2, "value__control_temp"); }
			set { __SetValueUInt(2, "value__control_temp", (byte)value); }
		}

		/// <summary>
		/// Indices 3 to 6 each have a group of their own holding one 16-bit limit. The setter
		/// widens the ushort to uint, and the getter keeps the low 16 bits.
		/// </summary>
		public ushort AUXVBATHighLimit {
			get { return (ushort)__GetValueUInt(3, "value__auxvbat_high_limit"); }
			set { __SetValueUInt(3, "value__auxvbat_high_limit", value); }
		}

		public ushort AUXVBATLowLimit {
			get { return (ushort)__GetValueUInt(4, "value__auxvbat_low_limit"); }
			set { __SetValueUInt(4, "value__auxvbat_low_limit", value); }
		}

		public ushort TEMPHighLimit {
			get { return (ushort)__GetValueUInt(5, "value__temp_high_limit"); }
			set { __SetValueUInt(5, "value__temp_high_limit", value); }
		}

		public ushort TEMPLowLimit {
			get { return (ushort)__GetValueUInt(6, "value__temp_low_limit"); }
			set { __SetValueUInt(6, "value__temp_low_limit", value); }
		}

		/// <summary>
		/// These are read-only results at indices 7 to 12. Each get makes its own transfer, so two
		/// reads in a row may return different values.
		/// </summary>
		public ushort X {
			get { return (ushort)__GetValueUInt(7, "value__x"); }
		}

		public ushort Y {
			get { return (ushort)__GetValueUInt(8, "value__y"); }
		}

		public ushort XZ1 {
			get { return (ushort)__GetValueUInt(9, "value__x_z1"); }
		}

		public ushort YZ2 {
			get { return (ushort)__GetValueUInt(10, "value__y_z2"); }
		}

		public ushort AUXVBAT {
			get { return (ushort)__GetValueUInt(11, "value__auxvbat"); }
		}

		public ushort TEMP {
			get { return (ushort)__GetValueUInt(12, "value__temp"); }
		}

		/// <summary>
		/// Revision and DeviceID share index 13, but each get makes its own transfer. Reading both
		/// costs two transfers, and the two values come from separate reads.
		/// </summary>
		public byte Revision {
			get { return (byte)__GetValueUInt(13, "value__revision"); }
		}

		public byte DeviceID {
			get { return (byte)__GetValueUInt(13, "value__device_id"); }
		}

		/// <summary>
		/// Fills slot idx of the message arrays with messages for the value group whose id matches.
		/// The properties rely on this slot number, so the idx passed here must match the one their
		/// getters and setters pass.
		/// </summary>
		void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call) {
			int value_group_idx = value_groups.FindIndexById(id);
			// FindIndexById returns -1 when no group for this address has the id. Construction
			// then fails here instead of leaving a null slot that would fail on first access.
			if (value_group_idx == -1) { throw new Exception("This class has been created using an other version of the DORLENEX file."); }
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
			// When process_call is true, the receive slot points at the transmit message, so reads
			// and writes share one buffer. Every call in __Init passes false, which gives separate
			// objects.
			if (!process_call) {
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
			} else {
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}

		/// <summary>
		/// Adding a group means growing all three arrays beyond 14 and adding an __InitMsgs call
		/// whose index matches the one its properties pass.
		/// </summary>
		void __Init() {
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			m_msgs_tx = new DorlenexMasterMessageTx[14];
			// The receive array uses the base message type so that one slot can hold either a
			// receive message or, when process_call is true, the transmit message itself.
			m_msgs_rx = new DorlenexMasterMessage[14];
			m_tx_flush_needed = new bool[14];
			__InitMsgs(value_groups, 0, "value__control_disable_penirq", false);
			__InitMsgs(value_groups, 1, "value__control_pm", false);
			__InitMsgs(value_groups, 2, "value__control_temp_mask", false);
			__InitMsgs(value_groups, 3, "value__auxvbat_high_limit", false);
			__InitMsgs(value_groups, 4, "value__auxvbat_low_limit", false);
			__InitMsgs(value_groups, 5, "value__temp_high_limit", false);
			__InitMsgs(value_groups, 6, "value__temp_low_limit", false);
			__InitMsgs(value_groups, 7, "value__x", false);
			__InitMsgs(value_groups, 8, "value__y", false);
			__InitMsgs(value_groups, 9, "value__x_z1", false);
			__InitMsgs(value_groups, 10, "value__y_z2", false);
			__InitMsgs(value_groups, 11, "value__auxvbat", false);
			__InitMsgs(value_groups, 12, "value__temp", false);
			__InitMsgs(value_groups, 13, "value__revision", false);
			// Loads default data into every transmit message before any setter runs, so the first
			// set in a group sends defaults for that group's other fields. No TransferData call is
			// made here.
			foreach(DorlenexMasterMessageTx msg in m_msgs_tx) { msg.SetDefaultData(); }
		}

		/// <summary>
		/// With AutoFlush off, repeated sets to one index only raise its flag again. For example,
		/// setting ControlPM and then ControlAVG leaves m_tx_flush_needed[1] true, and Flush sends
		/// index 1 once with both changes.
		/// </summary>
		void __TransferDataTx(int idx) {
			if (m_tx_auto_flush) {
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			} else {
				m_tx_flush_needed[idx] = true;
			}
		}

		/// <summary>
		/// Every call makes a bus transfer before extracting the field, and nothing is cached. A
		/// get after an unflushed set returns what the chip reports, not the value just stored in
		/// the transmit message.
		/// </summary>
		uint __GetValueUInt(int idx, string id) {
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}

		/// <summary>
		/// The value is stored in the transmit message before any transfer, so a deferred write
		/// sends the latest value. A second set of the same field before Flush overwrites the
		/// first, which is never sent.
		/// </summary>
		void __SetValueUInt(int idx, string id, uint value) {
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		/// <summary>
		/// Sends pending groups in ascending index order. Each flag is cleared only after its
		/// transfer returns, so if TransferData throws, that index and all later flagged ones stay
		/// pending and the exception propagates. A later Flush retries them.
		/// </summary>
		public void Flush() {
			for(int idx = 0; idx < m_tx_flush_needed.Length; idx++) {
				if (m_tx_flush_needed[idx]) {
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					m_tx_flush_needed[idx] = false;
				}
			}
		}

		public bool AutoFlush {
			get {
				return m_tx_auto_flush;
			}
			// The flag is set before Flush runs, so turning AutoFlush on sends every pending
			// write. If that Flush throws, AutoFlush stays on and the unsent groups remain
			// flagged. Turning AutoFlush off sends nothing.
			set {
				m_tx_auto_flush = value;
				if (m_tx_auto_flush) { Flush(); }
			}
		}



		DorlenexMap m_dorlenex_map;
		DorlenexMaster m_dorlenex_master;
		I2cAddress m_i2c_addr;
		/// <summary>
		/// The three arrays run in parallel, indexed by group number 0 to 13, and are sized
		/// together in __Init.
		/// </summary>
		DorlenexMasterMessageTx[] m_msgs_tx;
		DorlenexMasterMessage[] m_msgs_rx;
		bool m_tx_auto_flush;
		/// <summary>
		/// Each entry is true when a set to that group was deferred because AutoFlush was off.
		/// Flush clears it after sending.
		/// </summary>
		bool[] m_tx_flush_needed;
	}
}
