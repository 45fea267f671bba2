/*
 * Decodes traced SMBus messages for a MAX 1617 A temperature sensor into readable text in a
 * RichTextBox. DeviceDescription and SmbCommands describe the device and its command codes.
 * InterpretData is the entry point for each message. It makes a fresh formatter, then sends single
 * send-byte messages to InterpretSendByte and every other message to a per-register decoder chosen
 * by command code. All the decoders write through the shared m_formatter, so they work only after
 * InterpretData has set it.
 */
using System.Collections;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using SmbMessageParser = brabevex.I2cApi.DotNet.SmbMessageParser;
using static brabevex.I2cApi.DotNet.PlugInInterface;

	sealed class Max1617a{
		// data members
		//
		private PlugInFormatter	m_formatter;

		/// <summary>
		/// Builds a new description on each access. It lists three ranges of three addresses each:
		/// 24–26, 41–43 and 76–78.
		/// </summary>
		public static Device DeviceDescription {
			get{
				I2cAddressRange			range;
				ArrayList				ranges = new ArrayList();
	
			range = new I2cAddressRange(new I2cAddress( 24, false), new I2cAddress( 26, false));
				ranges.Add(range);
			range = new I2cAddressRange(new I2cAddress( 41, false), new I2cAddress( 43, false));
				ranges.Add(range);
			range = new I2cAddressRange(new I2cAddress( 76, false), new I2cAddress( 78, false));
				ranges.Add(range);

			return new Device(	"Maxim", 
								"MAX 1617 A", 
								"Remote/Local Temperature Sensor",
								ranges,
								DeviceType.DEVICE_TYPE_MONITOR_TEMPERATURE);
			}
		}

		/// <summary>
		/// Pairs each command code with a one-byte message type and a display name. The read codes
		/// are 0x00–0x08 and the write codes are 0x09–0x0E; a register's read and write codes share
		/// one name.
		/// </summary>
		public SmbMessageParser.Cmd2TypeMap SmbCommands() {
			// Command codes for MAX 1617 A
			SmbMessageParser.Cmd2TypeMap		cmdmap = new SmbMessageParser.Cmd2TypeMap();
			cmdmap.Add( 0x00, SmbMessageParser.MessageType.BYTE, "Local Temperature");
			cmdmap.Add( 0x01, SmbMessageParser.MessageType.BYTE, "Remote Temperature");
			cmdmap.Add( 0x02, SmbMessageParser.MessageType.BYTE, "Status");
			cmdmap.Add( 0x03, SmbMessageParser.MessageType.BYTE, "Configuration");
			cmdmap.Add( 0x04, SmbMessageParser.MessageType.BYTE, "Conversion Rate");
			cmdmap.Add( 0x05, SmbMessageParser.MessageType.BYTE, "Local T_HIGH Limit");
			cmdmap.Add( 0x06, SmbMessageParser.MessageType.BYTE, "Local T_LOW Limit");
			cmdmap.Add( 0x07, SmbMessageParser.MessageType.BYTE, "Remote T_HIGH Limit");
			cmdmap.Add( 0x08, SmbMessageParser.MessageType.BYTE, "Remote T_LOW Limit");
			cmdmap.Add( 0x09, SmbMessageParser.MessageType.BYTE, "Configuration");
			cmdmap.Add( 0x0A, SmbMessageParser.MessageType.BYTE, "Conversion Rate");
			cmdmap.Add( 0x0B, SmbMessageParser.MessageType.BYTE, "Local T_HIGH Limit");
			cmdmap.Add( 0x0C, SmbMessageParser.MessageType.BYTE, "Local T_LOW Limit");
			cmdmap.Add( 0x0D, SmbMessageParser.MessageType.BYTE, "Remote T_HIGH Limit");
			cmdmap.Add( 0x0E, SmbMessageParser.MessageType.BYTE, "Remote T_LOW Limit");
			// The two identification registers are read-only bytes at the top of the command
			// space.
			cmdmap.Add( 0xFE, SmbMessageParser.MessageType.BYTE, "Manufacturer ID Code");
			cmdmap.Add( 0xFF, SmbMessageParser.MessageType.BYTE, "Device ID Code");

			return cmdmap;
		}

		/// <summary>
		/// Writes straight into the text box instead of through m_formatter; assigning SelectedText
		/// inserts at the caret.
		/// </summary>
		void InterpretSendByte( SmbTracerMessageSendByte msg, RichTextBox result) {
			switch (msg.data_byte) {
			case 0x0f:	// One Shot
				result.SelectedText = "One-Shot (0x0f)\n"; 
				break;
			case 0xfc:	// write POR 
				result.SelectedText = "Writing POR (0xfc)\n"; 
				break; 
			// Any other send-byte value produces no output at all.
			default: 
				break; 
			}
		}


		/// <summary>
		/// Shared by the live temperature readings and all limit registers, both read and write,
		/// since each is one signed byte in whole degrees.
		/// </summary>
		void InterpretTemperatureReg(SmbTracerMessageCmdByte msg, RichTextBox result) {
			// The byte is reinterpreted as two's complement: 0x19 prints "25 °C" and 0xE7 prints
			// "-25 °C".
			sbyte temperature = (sbyte)msg.data_byte;	
			m_formatter.OutputRegisterName(msg);
			m_formatter.OutputValue(temperature.ToString() + " °C", msg);
		}


		/// <summary>
		/// Prints each flag from bit 7 down to bit 2 as its own field, with the choices text listed
		/// for a 0 bit then a 1 bit.
		/// </summary>
		void InterpretStatusReg(SmbTracerMessageReadByte msg, RichTextBox result) {
			string[]	choices;

			m_formatter.OutputRegisterName(msg);
			choices = new string[]{"ADC: idle", "ADC: busy" };
				m_formatter.OutputValueAsBits(msg, 7, 7, "BUSY", choices);
			choices = new string[]{"local high-temperature alarm: not activated", "local high-temperature alarm: activated" };
				m_formatter.OutputValueAsBits(msg, 6, 6, "LHIGH", choices);
			choices = new string[]{"local low-temperature alarm: not activated", "local low-temperature alarm: activated" };
				m_formatter.OutputValueAsBits(msg, 5, 5, "LLOW", choices);
			choices = new string[]{"remote high-temperature alarm: not activated", "remote high-temperature alarm: activated" };
				m_formatter.OutputValueAsBits(msg, 4, 4, "RHIGH", choices);
			choices = new string[]{"remote low-temperature alarm: not activated", "remote low-temperature alarm: activated" };
				m_formatter.OutputValueAsBits(msg, 3, 3, "RLOW", choices);
			choices = new string[]{"remote-diode: ok", "remote-diode: fault" };
				m_formatter.OutputValueAsBits(msg, 2, 2, "OPEN", choices);
				// Bits 0–1 carry no meaning here, so no choices are passed.
				m_formatter.OutputValueAsBits(msg, 0, 1, "Reserved", null);
		}

		/// <summary>
		/// Decodes bits 7 and 6 only; bits 0–5 are shown as one reserved field.
		/// </summary>
		void InterpretConfigurationReg(SmbTracerMessageCmdByte msg, RichTextBox result) {
			string[]		choices;

			m_formatter.OutputRegisterName(msg);
			choices = new string[]{"ALERT interrupts: not masked", "ALERT interrupts: masked" };
				m_formatter.OutputValueAsBits(msg, 7, 7, "MASK", choices);
			choices = new string[]{"one-shot or timer mode", "standby mode" };
				m_formatter.OutputValueAsBits(msg, 6, 6, "RUN/STOP", choices);
				m_formatter.OutputValueAsBits(msg, 0, 5, "Reserved", null);
		}

		/// <summary>
		/// Each code doubles the rate starting from 0.0625 Hz, so code n gives 0.0625·2ⁿ Hz; for
		/// example 0x04 gives 1 Hz.
		/// </summary>
		void InterpretConversionRateReg(SmbTracerMessageCmdByte msg, RichTextBox result) {
			m_formatter.OutputRegisterName(msg);
			switch (msg.data_byte) {
			case 0x00:
				m_formatter.OutputValue("0.0625 Hz", msg);
				break;
			case 0x01:
				m_formatter.OutputValue("0.125 Hz", msg);
				break;
			case 0x02:
				m_formatter.OutputValue("0.25 Hz", msg);
				break;
			case 0x03:
				m_formatter.OutputValue("0.5 Hz", msg);
				break;
			case 0x04:
				m_formatter.OutputValue("1 Hz", msg);
				break;
			case 0x05:
				m_formatter.OutputValue("2 Hz", msg);
				break;
			case 0x06:
				m_formatter.OutputValue("4 Hz", msg);
				break;
			case 0x07:
				m_formatter.OutputValue("8 Hz", msg);
				break;
			default: // 0x08 - 0xff
				m_formatter.OutputValue("reserved", msg);
				break;
			}
		}

		/// <summary>
		/// Passes an empty description, so only the register name and what the formatter shows for
		/// the raw byte appear.
		/// </summary>
		void InterpretByteReg(SmbTracerMessageCmdByte msg, RichTextBox result) {
			m_formatter.OutputRegisterName(msg);
			m_formatter.OutputValue("", msg);
		}

		/// <summary>
		/// The formatter must be created before any helper runs, because the helpers use it.
		/// </summary>
		public void InterpretData(SmbTracerMessage data, RichTextBox result) {
			m_formatter = new PlugInFormatter(result);
			SmbTracerMessageSendByte	send = data as SmbTracerMessageSendByte;

			if (send != null) {
				InterpretSendByte(send, result);
			}	// SmbTracerMessageCmdByte+
			else {
				// Anything that is not a send-byte message is cast to SmbTracerMessageCmd; any
				// other type throws InvalidCastException here.
				SmbTracerMessageCmd	cmd = (SmbTracerMessageCmd)data;
			
				switch(cmd.command) {
				case 0x00: // Local Temperature
				case 0x01: // Remote Temperature
					// Read codes are cast to SmbTracerMessageReadByte, so a message of a different
					// kind under these codes would throw.
					InterpretTemperatureReg((SmbTracerMessageReadByte)cmd, result);				
					break;
				case 0x02: // Status
					InterpretStatusReg((SmbTracerMessageReadByte)cmd, result);
					break;
				case 0x03: // Configuration
					InterpretConfigurationReg((SmbTracerMessageReadByte)cmd, result);
					break;
				case 0x04: // Conversion Rate
					InterpretConversionRateReg((SmbTracerMessageReadByte)cmd, result);
					break;
			
				case 0x05: // Local T_HIGH Limit
				case 0x06: // Local T_LOW Limit
				case 0x07: // Remote T_HIGH Limit
				case 0x08: // Remote T_LOW Limit
					InterpretTemperatureReg((SmbTracerMessageReadByte)cmd, result);				
					break;

				// Write codes 0x09–0x0E mirror read codes 0x03–0x08 and are cast to
				// SmbTracerMessageWriteByte.
				case 0x09: // Configuration
					InterpretConfigurationReg((SmbTracerMessageWriteByte)cmd, result);
					break;
				case 0x0a: // Conversion Rate
					InterpretConversionRateReg((SmbTracerMessageWriteByte)cmd, result);
					break;

				case 0x0b: // Local T_HIGH Limit
				case 0x0c: // Local T_LOW Limit
				case 0x0d: // Remote T_HIGH Limit
				case 0x0e: // Remote T_LOW Limit
					InterpretTemperatureReg((SmbTracerMessageWriteByte)cmd, result);				
					break;

				case 0xfe: // Manufacturer ID Code
				case 0xff: // Device ID Code
					InterpretByteReg((SmbTracerMessageReadByte)cmd, result);
					break;

				// Commands missing from SmbCommands produce no output.
				default:
					break;
				}
			}
		}
	}
