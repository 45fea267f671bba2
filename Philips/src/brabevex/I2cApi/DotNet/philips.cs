/*
 * Lets the I2C tool decode bus traffic for a fixed set of Philips parts: an integer picks one
 * device, and the decoding is passed to a per-device helper object. The integer is an index into
 * the SupportedDevices list. Setting UsedDevice drops every helper and creates only the one that
 * index needs, so every later call works on that single helper. Parts 0 to 3 are decoded from raw
 * byte lists. Parts 4 to 11 are decoded from parsed SMBus messages and also supply a register map
 * (SmbCommands) for the parser.
 */
using System;
using System.Collections;
using Philips;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Holds one helper per device family, and at most one of them is non-null at a time. The other
	/// families' classes (Pcf8570, Pcf8574, Pca9544, Pca9534, Pca9535) are used here only through
	/// their descriptions, SmbCommands and InterpretData.
	/// </summary>
	public sealed class PlugIn : brabevex.I2cApi.DotNet.PlugInInterface
	{
		/// <summary>
		/// Each helper field is created only by the UsedDevice setter. One class covers several
		/// list entries, so Pcf8574 serves indices 1 and 2, Pca9534 serves 4 to 8 and Pca9535
		/// serves 9 and 10.
		/// </summary>
		private Pcf8570 m_pcf8570 = null;
		private Pcf8574 m_pcf8574 = null;
		private Pca9544 m_pca9544 = null;
		private Pca9534 m_pca9534 = null;
		private Pca9535 m_pca9535 = null;
		private Saa7118 m_saa7118 = null;

		/// <summary>
		/// Selecting index 0 here means a new plug-in already has a PCF8570 helper. InterpretData
		/// can therefore be called before any caller sets UsedDevice.
		/// </summary>
		public PlugIn() 
		{
			UsedDevice = 0;
		}

		/// <summary>
		/// Builds a new value on each get, reporting major 1, minor 1, build 0.
		/// </summary>
		public override VersionNumber Version
		{
			get
			{
				VersionNumber version = new VersionNumber();

				version.major = 1;
				version.minor = 1;
				version.build = 0;

				return version;
			}
		}

		/// <summary>
		/// Cached list behind SupportedDevices. Its position order is the numbering that UsedDevice
		/// and all the switch statements below depend on.
		/// </summary>
		private ArrayList m_devices = null;

		/// <summary>
		/// Built once on first access, then the same ArrayList instance is returned. A caller that
		/// adds, removes or reorders entries changes what later callers see, and breaks the
		/// index-to-device mapping. Inserting a device anywhere but the end shifts every later
		/// index, so each case label below would have to move with it. For example, the SAA 7118 is
		/// at position 11, which is why case 11 creates a Saa7118.
		/// </summary>
		public override System.Collections.ArrayList SupportedDevices
		{
			get
			{
				if(m_devices == null)
				{
					m_devices = new ArrayList();
					m_devices.Add(Pcf8570.DeviceDescription);
					m_devices.Add(Pcf8574.DeviceDescription_8574);
					m_devices.Add(Pcf8574.DeviceDescription_8574a);
					m_devices.Add(Pca9544.DeviceDescription);
					m_devices.Add(Pca9534.DeviceDescription_9534);
                    m_devices.Add(Pca9534.DeviceDescription_9554);
					m_devices.Add(Pca9534.DeviceDescription_9554a);
					m_devices.Add(Pca9534.DeviceDescription_9556);
					m_devices.Add(Pca9534.DeviceDescription_9557);
					m_devices.Add(Pca9535.DeviceDescription_9535);
					m_devices.Add(Pca9535.DeviceDescription_9555);
					m_devices.Add(Saa7118.DeviceDescription);
                }

				return m_devices;
			}
		}

		/// <summary>
		/// Last value given to UsedDevice. It is stored as given, with no range check.
		/// </summary>
		private int m_used_device = 0;

		/// <summary>
		/// Write-only, so callers can't read the selection back. The setter clears all helpers
		/// first, so no helper from an earlier selection outlives a change. A value outside 0 to 11
		/// is still stored but creates no helper. After that, SmbCommands returns null and both
		/// InterpretData overloads fall through without output.
		/// </summary>
		public override int UsedDevice
		{
			set
			{
					// invalidiate all device objects
				m_pcf8570 = null;
				m_pcf8574 = null;
				m_pca9544 = null;
				m_pca9534 = null;
				m_pca9535 = null;
				m_saa7118 = null;

				m_used_device = value;

				// Several list entries share one class, so selecting 5 (PCA9554) and selecting 4
				// (PCA9534) both end with a plain Pca9534. That helper is not told which variant
				// was picked.
				switch(value)
				{
					case 0: // PCF8570
						m_pcf8570 = new Pcf8570();
						break;

					case 1: // PCF8574 (m_devices[1])
					case 2: // PCF8574A (m_devices[2])
						m_pcf8574 = new Pcf8574();
						break;

					case 3: // PCA9544 (m_devices[3])
						m_pca9544 = new Pca9544();
						break;

					case 4: // PCA9534 (m_devices[4])
					case 5: // PCA9554 (m_devices[5])
					case 6: // PCA9554A (m_devices[6])
					case 7: // PCA9556 (m_devices[7])
					case 8: // PCA9557 (m_devices[8])
						m_pca9534 = new Pca9534();
						break;

					case 9: // PCA9535 (m_devices[9])
					case 10: // PCA9555 (m_devices[10])
						m_pca9535 = new Pca9535();
						break;

					case 11: // SAA 7118 (m_devices[11])
						m_saa7118 = new Saa7118();
						break;
				}
			}
	 	}

		/// <summary>
		/// Register map for the SMBus parser, available only for parts whose helpers decode parsed
		/// messages (indices 4 to 11). The call goes to whichever helper the last UsedDevice set
		/// created. That helper is always non-null for these indices, because the setter created
		/// it.
		/// </summary>
		public override SmbMessageParser.Cmd2TypeMap SmbCommands
		{
			get
			{
				switch(m_used_device)
				{
					case 4: // PCA9534
					case 5: // PCA9554
					case 6: // PCA9554A
					case 7: // PCA9556
					case 8: // PCA9557
						return m_pca9534.SmbCommands();

					case 9: // PCA9535
					case 10: // PCA9555
						return m_pca9535.SmbCommands();

					case 11: // SAA7118
						return m_saa7118.SmbCommands();
				}

				// Reached for indices 0 to 3 and for out-of-range selections. A null map tells the
				// caller the current device has no SMBus register table here.
				return null;
			}
		}

		/// <summary>
		/// Raw-data path, which covers only the byte-list parts (PCF8570, PCF8574/PCF8574A,
		/// PCA9544). For any other selection the call writes nothing to the text box. The same data
		/// given to the other overload would also be dropped, so callers must pick the overload
		/// that matches the selected device.
		/// </summary>
		public override void InterpretData(ArrayList data, System.Windows.Forms.RichTextBox result)
		{
			switch(m_used_device)
			{
				case 0: // PCF8570
					m_pcf8570.InterpretData(data, result);
					break;

				case 1: // PCF8574 (m_devices[1])
				case 2: // PCF8574A(m_devices[2])
					m_pcf8574.InterpretData(data, result);
					break;

				case 3: // PCA9544 (m_devices[3])
					m_pca9544.InterpretData(data, result);
					break;
			}
		}

		/// <summary>
		/// Parsed-message path for indices 4 to 11, the same set that SmbCommands serves.
		/// Selections 0 to 3 and out-of-range values produce no output here.
		/// </summary>
		public override void InterpretData(SmbTracerMessage data, System.Windows.Forms.RichTextBox result)
		{
			switch(m_used_device)
			{
				case 4: // PCA9534
				case 5: // PCA9554
				case 6: // PCA9554A
				case 7: // PCA9556
				case 8: // PCA9557
					m_pca9534.InterpretData(data, result);
					break;

				case 9: // PCA9535
				case 10: // PCA9555
					m_pca9535.InterpretData(data, result);
					break;

				case 11: // SAA7118
					m_saa7118.InterpretData(data, result);
					break;
			}
		}


	}

	/// <summary>
	/// Decodes SMBus traffic for the SAA 7118. It supplies the plug-in's device description, its
	/// register-address-to-name map and the per-message decoding. It keeps one formatter field,
	/// which InterpretData replaces on each call.
	/// </summary>
	internal sealed class Saa7118
	{
		/// <summary>
		/// Static, so SupportedDevices can list the device without creating a helper. A new Device
		/// and range list are built on each access.
		/// </summary>
		public static PlugInInterface.Device DeviceDescription
		{
			get
			{
				ArrayList ranges = new ArrayList();

				// The device answers on one address range running from 0x020 to 0x021. Both ends
				// are built with the same second argument, false.
				I2cAddressRange range = new I2cAddressRange(
					new I2cAddress(0x020, false),
					new I2cAddress(0x021, false)
					);

				ranges.Add(range);

				// Passes manufacturer, part name, description, the address ranges and a device
				// type. The part name "SAA 7118" is what the device list shows at index 11.
				return new PlugInInterface.Device
					(
						"Philips",
						"SAA 7118",
						"Multistandard video decoder with adaptive comb filter and component video input",
						ranges,
						PlugInInterface.DeviceType.DEVICE_TYPE_MISC
					);
			}
		}

		/// <summary>
		/// Builds a new map on every call, so the parser gets its own copy each time the plug-in's
		/// SmbCommands is read. Every entry is a single-byte register keyed by its address.
		/// Addresses that are skipped in the sequence, such as 0x1A to 0x1D, get no entry at all.
		/// </summary>
		public SmbMessageParser.Cmd2TypeMap SmbCommands()
		{
			// Register address is the key and the label is what the formatter prints. Labels may
			// repeat (for example, 0x0A and 0xA4 both read "Luminance Brightness Control") because
			// only the addresses have to differ.
			SmbMessageParser.Cmd2TypeMap commands = new SmbMessageParser.Cmd2TypeMap();

			commands.Add(0x00, SmbMessageParser.MessageType.BYTE, "Chip Version");
			commands.Add(0x01, SmbMessageParser.MessageType.BYTE, "Increment Delay");
			commands.Add(0x02, SmbMessageParser.MessageType.BYTE, "Analog Input Control 1");
			commands.Add(0x03, SmbMessageParser.MessageType.BYTE, "Analog Input Control 2");
			commands.Add(0x04, SmbMessageParser.MessageType.BYTE, "Analog Input Control 3");
			commands.Add(0x05, SmbMessageParser.MessageType.BYTE, "Analog Input Control 4");
			commands.Add(0x06, SmbMessageParser.MessageType.BYTE, "Horizontal Sync Start");
			commands.Add(0x07, SmbMessageParser.MessageType.BYTE, "Horizontal Sync Stop");
			commands.Add(0x08, SmbMessageParser.MessageType.BYTE, "Sync Control");
			commands.Add(0x09, SmbMessageParser.MessageType.BYTE, "Luminance Control");
			commands.Add(0x0A, SmbMessageParser.MessageType.BYTE, "Luminance Brightness Control");
			commands.Add(0x0B, SmbMessageParser.MessageType.BYTE, "Luminance Contrast Control");
			commands.Add(0x0C, SmbMessageParser.MessageType.BYTE, "Chrominance Saturation Control");
			commands.Add(0x0D, SmbMessageParser.MessageType.BYTE, "Chrominance Hue Control");
			commands.Add(0x0E, SmbMessageParser.MessageType.BYTE, "Chrominance Control 1");
			commands.Add(0x0F, SmbMessageParser.MessageType.BYTE, "Chrominance Gain Control");
			commands.Add(0x10, SmbMessageParser.MessageType.BYTE, "Chrominance Control 2");
			commands.Add(0x11, SmbMessageParser.MessageType.BYTE, "Mode/Delay Control");
			commands.Add(0x12, SmbMessageParser.MessageType.BYTE, "RT Signal Control");
			commands.Add(0x13, SmbMessageParser.MessageType.BYTE, "RT/X Port Output Control");
			commands.Add(0x14, SmbMessageParser.MessageType.BYTE, "Analog/ADC/Compatibility Control");
			commands.Add(0x15, SmbMessageParser.MessageType.BYTE, "VGATE Start, FID Change");
			commands.Add(0x16, SmbMessageParser.MessageType.BYTE, "VGATE Stop");
			commands.Add(0x17, SmbMessageParser.MessageType.BYTE, "Miscellaneous, VGATE Configuration And MSBs");
			commands.Add(0x18, SmbMessageParser.MessageType.BYTE, "Raw Data Gain Control");
			commands.Add(0x19, SmbMessageParser.MessageType.BYTE, "Raw Data Offset Control");

			// Status bytes of the video decoder. InterpretData treats these, with 0x00 and 0x60 to
			// 0x62, as read-byte messages rather than command-byte messages.
			commands.Add(0x1E, SmbMessageParser.MessageType.BYTE, "Status Byte 1 Video Decoder");
			commands.Add(0x1F, SmbMessageParser.MessageType.BYTE, "Status Byte 2 Video Decoder");

			commands.Add(0x23, SmbMessageParser.MessageType.BYTE, "Analog Input Control 5");
			commands.Add(0x24, SmbMessageParser.MessageType.BYTE, "Analog Input Control 6");
			commands.Add(0x25, SmbMessageParser.MessageType.BYTE, "Analog Input Control 7");
			commands.Add(0x29, SmbMessageParser.MessageType.BYTE, "Component Delay");
			commands.Add(0x2A, SmbMessageParser.MessageType.BYTE, "Component Brightness Control");
			commands.Add(0x2B, SmbMessageParser.MessageType.BYTE, "Component Contrast Control");
			commands.Add(0x2C, SmbMessageParser.MessageType.BYTE, "Component Saturation Control");
			commands.Add(0x2D, SmbMessageParser.MessageType.BYTE, "Interrupt Mask 1");
			commands.Add(0x2E, SmbMessageParser.MessageType.BYTE, "Interrupt Mask 2");
			commands.Add(0x2F, SmbMessageParser.MessageType.BYTE, "Interrupt Mask 3");
			commands.Add(0x30, SmbMessageParser.MessageType.BYTE, "Audio Master Clock Cycles Per Field [7..0]");
			commands.Add(0x31, SmbMessageParser.MessageType.BYTE, "Audio Master Clock Cycles Per Field [15..8]");
			commands.Add(0x32, SmbMessageParser.MessageType.BYTE, "Audio Master Clock Cycles Per Field [17..16]");
			commands.Add(0x34, SmbMessageParser.MessageType.BYTE, "Audio Master Clock Nominal Increment [7..0]");
			commands.Add(0x35, SmbMessageParser.MessageType.BYTE, "Audio Master Clock Nominal Increment [15..8]");
			commands.Add(0x36, SmbMessageParser.MessageType.BYTE, "Audio Master Clock Nominal Increment [21..16]");
			commands.Add(0x38, SmbMessageParser.MessageType.BYTE, "Clock Ratio AMXCLK To ASCLK");
			commands.Add(0x39, SmbMessageParser.MessageType.BYTE, "Clock Ratio ASCLK To ALRCLK");
			commands.Add(0x3A, SmbMessageParser.MessageType.BYTE, "Audio Clock Generator Basic Setup");
			// LCR2 to LCR24 fill the consecutive addresses 0x41 to 0x57, one byte each.
			commands.Add(0x40, SmbMessageParser.MessageType.BYTE, "Slicer Control 1");
			commands.Add(0x41, SmbMessageParser.MessageType.BYTE, "LCR2");
			commands.Add(0x42, SmbMessageParser.MessageType.BYTE, "LCR3");
			commands.Add(0x43, SmbMessageParser.MessageType.BYTE, "LCR4");
			commands.Add(0x44, SmbMessageParser.MessageType.BYTE, "LCR5");
			commands.Add(0x45, SmbMessageParser.MessageType.BYTE, "LCR6");
			commands.Add(0x46, SmbMessageParser.MessageType.BYTE, "LCR7");
			commands.Add(0x47, SmbMessageParser.MessageType.BYTE, "LCR8");
			commands.Add(0x48, SmbMessageParser.MessageType.BYTE, "LCR9");
			commands.Add(0x49, SmbMessageParser.MessageType.BYTE, "LCR10");
			commands.Add(0x4A, SmbMessageParser.MessageType.BYTE, "LCR11");
			commands.Add(0x4B, SmbMessageParser.MessageType.BYTE, "LCR12");
			commands.Add(0x4C, SmbMessageParser.MessageType.BYTE, "LCR13");
			commands.Add(0x4D, SmbMessageParser.MessageType.BYTE, "LCR14");
			commands.Add(0x4E, SmbMessageParser.MessageType.BYTE, "LCR15");
			commands.Add(0x4F, SmbMessageParser.MessageType.BYTE, "LCR16");
			commands.Add(0x50, SmbMessageParser.MessageType.BYTE, "LCR17");
			commands.Add(0x51, SmbMessageParser.MessageType.BYTE, "LCR18");
			commands.Add(0x52, SmbMessageParser.MessageType.BYTE, "LCR19");
			commands.Add(0x53, SmbMessageParser.MessageType.BYTE, "LCR20");
			commands.Add(0x54, SmbMessageParser.MessageType.BYTE, "LCR21");
			commands.Add(0x55, SmbMessageParser.MessageType.BYTE, "LCR22");
			commands.Add(0x56, SmbMessageParser.MessageType.BYTE, "LCR23");
			commands.Add(0x57, SmbMessageParser.MessageType.BYTE, "LCR24");
			commands.Add(0x58, SmbMessageParser.MessageType.BYTE, "Programmable Framing Code");
			commands.Add(0x59, SmbMessageParser.MessageType.BYTE, "Horizontal Offset For Slicer");
			commands.Add(0x5A, SmbMessageParser.MessageType.BYTE, "Vertical Offset For Slicer");
			commands.Add(0x5B, SmbMessageParser.MessageType.BYTE, "Field Offset And MSBs For Horizontal And Vertical Offset");
			commands.Add(0x5D, SmbMessageParser.MessageType.BYTE, "Header And Data Identification (DID) Code Control");
			commands.Add(0x5E, SmbMessageParser.MessageType.BYTE, "Sliced Data Identification (SDID) Code");
			commands.Add(0x60, SmbMessageParser.MessageType.BYTE, "Slicer Status Byte 0");
			commands.Add(0x61, SmbMessageParser.MessageType.BYTE, "Slicer Status Byte 1");
			commands.Add(0x62, SmbMessageParser.MessageType.BYTE, "Slicer Status Byte 2");
			commands.Add(0x80, SmbMessageParser.MessageType.BYTE, "Global Control 1");
			commands.Add(0x83, SmbMessageParser.MessageType.BYTE, "X Port I/O Enable And Output Clock Phase Control");
			commands.Add(0x84, SmbMessageParser.MessageType.BYTE, "I Port Signal Definitions");
			commands.Add(0x85, SmbMessageParser.MessageType.BYTE, "I Port Signal Polarities");
			commands.Add(0x86, SmbMessageParser.MessageType.BYTE, "I Port FIFO Flag Control And Arbitration");
			commands.Add(0x87, SmbMessageParser.MessageType.BYTE, "I Port I/O Enable, Output Clock And Gated Clock Phase Control");
			commands.Add(0x88, SmbMessageParser.MessageType.BYTE, "Power Save/ADC Port Control");

			// Registers from 0x90 to 0xBF form one bank of scaler settings. The bank from 0xC0
			// lays out mostly the same names 0x30 higher; for example, 0x94 and 0xC4 are both
			// "Horizontal Input Window Start (LSB)".
			commands.Add(0x8F, SmbMessageParser.MessageType.BYTE, "Status Information Scaler Part");
			commands.Add(0x90, SmbMessageParser.MessageType.BYTE, "Task Handling Control");
			commands.Add(0x91, SmbMessageParser.MessageType.BYTE, "X Port Formats And Configuration");
			commands.Add(0x92, SmbMessageParser.MessageType.BYTE, "X Port Input Reference Signal Definition");
			commands.Add(0x93, SmbMessageParser.MessageType.BYTE, "I Port Output Formats And Configuration");
			commands.Add(0x94, SmbMessageParser.MessageType.BYTE, "Horizontal Input Window Start (LSB)");
			commands.Add(0x95, SmbMessageParser.MessageType.BYTE, "Horizontal Input Window Start (MSB)");
			commands.Add(0x96, SmbMessageParser.MessageType.BYTE, "Horizontal Input Window Length (LSB)");
			commands.Add(0x97, SmbMessageParser.MessageType.BYTE, "Horizontal Input Window Length (MSB)");
			commands.Add(0x98, SmbMessageParser.MessageType.BYTE, "Vertical Input Window Start (LSB)");
			commands.Add(0x99, SmbMessageParser.MessageType.BYTE, "Vertical Input Window Start (MSB)");
			commands.Add(0x9A, SmbMessageParser.MessageType.BYTE, "Vertical Input Window Length (LSB)");
			commands.Add(0x9B, SmbMessageParser.MessageType.BYTE, "Vertical Input Window Length (MSB)");
			commands.Add(0x9C, SmbMessageParser.MessageType.BYTE, "Horizontal Output Window Length (LSB)");
			commands.Add(0x9D, SmbMessageParser.MessageType.BYTE, "Horizontal Output Window Length (MSB)");
			commands.Add(0x9E, SmbMessageParser.MessageType.BYTE, "Vertical Output Window Length (LSB)");
			commands.Add(0x9F, SmbMessageParser.MessageType.BYTE, "Vertical Output Window Length (MSB)");
			commands.Add(0xA0, SmbMessageParser.MessageType.BYTE, "Horizontal Prescaling");
			commands.Add(0xA1, SmbMessageParser.MessageType.BYTE, "Accumulation Length");
			commands.Add(0xA2, SmbMessageParser.MessageType.BYTE, "Prescaler DC Gain And FIR Prefilter Control");
			commands.Add(0xA4, SmbMessageParser.MessageType.BYTE, "Luminance Brightness Control");
			commands.Add(0xA5, SmbMessageParser.MessageType.BYTE, "Luminance Contrast Control");
			commands.Add(0xA6, SmbMessageParser.MessageType.BYTE, "Chrominance Saturation Control");
			commands.Add(0xA8, SmbMessageParser.MessageType.BYTE, "Horizontal Luminance Scaling Increment (LSB)");
			commands.Add(0xA9, SmbMessageParser.MessageType.BYTE, "Horizontal Luminance Scaling Increment (MSB)");
			commands.Add(0xAA, SmbMessageParser.MessageType.BYTE, "Horizontal Luminance Phase Offset");
			commands.Add(0xAC, SmbMessageParser.MessageType.BYTE, "Horizontal Chrominance Scaling Increment (LSB)");
			commands.Add(0xAD, SmbMessageParser.MessageType.BYTE, "Horizontal Chrominance Scaling Increment (MSB)");
			commands.Add(0xAE, SmbMessageParser.MessageType.BYTE, "Horizontal Chrominance Phase Offset");
			commands.Add(0xB0, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Scaling Increment (LSB)");
			commands.Add(0xB1, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Scaling Increment (MSB)");
			commands.Add(0xB2, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Scaling Increment (LSB)");
			commands.Add(0xB3, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Scaling Increment (MSB)");
			commands.Add(0xB4, SmbMessageParser.MessageType.BYTE, "Vertical Scaling Mode Control");
			commands.Add(0xB8, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Phase Offset '00'");
			commands.Add(0xB9, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Phase Offset '01'");
			commands.Add(0xBA, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Phase Offset '10'");
			commands.Add(0xBB, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Phase Offset '11'");
			commands.Add(0xBC, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Phase Offset '00'");
			commands.Add(0xBD, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Phase Offset '01'");
			commands.Add(0xBE, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Phase Offset '10'");
			commands.Add(0xBF, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Phase Offset '11'");

			// Second bank. It mirrors the first at an offset of 0x30 (0x90 to 0xC0, 0xBF to 0xEF),
			// apart from slightly different labels at 0xC2 and 0xC3.
			commands.Add(0xC0, SmbMessageParser.MessageType.BYTE, "Task Handling Control");
			commands.Add(0xC1, SmbMessageParser.MessageType.BYTE, "X Port Formats And Configuration");
			commands.Add(0xC2, SmbMessageParser.MessageType.BYTE, "Input Reference Signal Definition");
			commands.Add(0xC3, SmbMessageParser.MessageType.BYTE, "I Port Formats And Configuration");
			commands.Add(0xC4, SmbMessageParser.MessageType.BYTE, "Horizontal Input Window Start (LSB)");
			commands.Add(0xC5, SmbMessageParser.MessageType.BYTE, "Horizontal Input Window Start (MSB)");
			commands.Add(0xC6, SmbMessageParser.MessageType.BYTE, "Horizontal Input Window Length (LSB)");
			commands.Add(0xC7, SmbMessageParser.MessageType.BYTE, "Horizontal Input Window Length (MSB)");
			commands.Add(0xC8, SmbMessageParser.MessageType.BYTE, "Vertical Input Window Start (LSB)");
			commands.Add(0xC9, SmbMessageParser.MessageType.BYTE, "Vertical Input Window Start (MSB)");
			commands.Add(0xCA, SmbMessageParser.MessageType.BYTE, "Vertical Input Window Length (LSB)");
			commands.Add(0xCB, SmbMessageParser.MessageType.BYTE, "Vertical Input Window Length (MSB)");
			commands.Add(0xCC, SmbMessageParser.MessageType.BYTE, "Horizontal Output Window Length (LSB)");
			commands.Add(0xCD, SmbMessageParser.MessageType.BYTE, "Horizontal Output Window Length (MSB)");
			commands.Add(0xCE, SmbMessageParser.MessageType.BYTE, "Vertical Output Window Length (LSB)");
			commands.Add(0xCF, SmbMessageParser.MessageType.BYTE, "Vertical Output Window Length (MSB)");
			commands.Add(0xD0, SmbMessageParser.MessageType.BYTE, "Horizontal Prescaling");
			commands.Add(0xD1, SmbMessageParser.MessageType.BYTE, "Accumulation Length");
			commands.Add(0xD2, SmbMessageParser.MessageType.BYTE, "Prescaler DC Gain And FIR Prefilter Control");
			commands.Add(0xD4, SmbMessageParser.MessageType.BYTE, "Luminance Brightness Control");
			commands.Add(0xD5, SmbMessageParser.MessageType.BYTE, "Luminance Contrast Control");
			commands.Add(0xD6, SmbMessageParser.MessageType.BYTE, "Chrominance Saturation Control");
			commands.Add(0xD8, SmbMessageParser.MessageType.BYTE, "Horizontal Luminance Scaling Increment (LSB)");
			commands.Add(0xD9, SmbMessageParser.MessageType.BYTE, "Horizontal Luminance Scaling Increment (MSB)");
			commands.Add(0xDA, SmbMessageParser.MessageType.BYTE, "Horizontal Luminance Phase Offset");
			commands.Add(0xDC, SmbMessageParser.MessageType.BYTE, "Horizontal Chrominance Scaling Increment (LSB)");
			commands.Add(0xDD, SmbMessageParser.MessageType.BYTE, "Horizontal Chrominance Scaling Increment (MSB)");
			commands.Add(0xDE, SmbMessageParser.MessageType.BYTE, "Horizontal Chrominance Phase Offset");
			commands.Add(0xE0, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Scaling Increment (LSB)");
			commands.Add(0xE1, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Scaling Increment (MSB)");
			commands.Add(0xE2, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Scaling Increment (LSB)");
			commands.Add(0xE3, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Scaling Increment (MSB)");
			commands.Add(0xE4, SmbMessageParser.MessageType.BYTE, "Vertical Scaling Mode Control");
			commands.Add(0xE8, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Phase Offset '00'");
			commands.Add(0xE9, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Phase Offset '01'");
			commands.Add(0xEA, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Phase Offset '10'");
			commands.Add(0xEB, SmbMessageParser.MessageType.BYTE, "Vertical Chrominance Phase Offset '11'");
			commands.Add(0xEC, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Phase Offset '00'");
			commands.Add(0xED, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Phase Offset '01'");
			commands.Add(0xEE, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Phase Offset '10'");
			commands.Add(0xEF, SmbMessageParser.MessageType.BYTE, "Vertical Luminance Phase Offset '11'");

			// Map holds every address listed above, so registers missing from it are simply the
			// skipped addresses.
			return commands;
		}

		/// <summary>
		/// Created again at the start of each InterpretData call and bound to that call's text box.
		/// InterpretReg depends on InterpretData having set it first.
		/// </summary>
		PlugInFormatter m_formatter = null;

		/// <summary>
		/// Writes the register name and then its value, in that order, through the current
		/// formatter. The empty string goes to OutputValue as its first argument. The result
		/// parameter isn't used, because the formatter already holds the text box.
		/// </summary>
		void InterpretReg(SmbTracerMessageCmdByte msg, System.Windows.Forms.RichTextBox result)
		{
			m_formatter.OutputRegisterName(msg);
			m_formatter.OutputValue("", msg);
		}

		/// <summary>
		/// The message is cast to SmbTracerMessageCmd without a check. Any other kind of
		/// SmbTracerMessage throws InvalidCastException before anything is written.
		/// </summary>
		public void InterpretData(SmbTracerMessage data, System.Windows.Forms.RichTextBox result)
		{
			SmbTracerMessageCmd parsed = (SmbTracerMessageCmd)data;

			// A fresh formatter per call means output from one message always goes to the text box
			// passed in with that message.
			m_formatter = new PlugInFormatter(result);
			// The command byte picks the cast: 0x00, 0x1E, 0x1F and 0x60 to 0x62 are expected as
			// SmbTracerMessageReadByte, and every other address as SmbTracerMessageCmdByte.
			switch(parsed.command)
			{
				case 0x00:
				case 0x1E:
				case 0x1F:
				case 0x60:
				case 0x61:
				case 0x62:
					// This compiles because a read-byte message converts to the command-byte type
					// InterpretReg takes. If the traced message for one of these addresses isn't a
					// read-byte message, the cast throws InvalidCastException.
					InterpretReg((SmbTracerMessageReadByte)parsed, result);
					break;

				default:
					// Covers every other address, listed or not. A message that isn't a
					// command-byte message throws InvalidCastException here, so register addresses
					// that can arrive as some other message kind need their own case above.
					InterpretReg((SmbTracerMessageCmdByte)parsed, result);
					break;
			};
		}
	}
}
