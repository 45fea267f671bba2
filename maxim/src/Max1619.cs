/*
 * Decodes traced SMBus messages for a MAX 1619 temperature sensor into text in a RichTextBox.
 * DeviceDescription and SmbCommands describe the device and its byte-wide command codes.
 * InterpretData, the entry point, creates the shared m_formatter for the target box. It sends
 * one-byte send messages to InterpretSendByte and command messages to a decoder chosen by command
 * code. Every decoder writes through m_formatter, so it must run only after InterpretData has set
 * the field.
 */
using System.Collections;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using SmbMessageParser = brabevex.I2cApi.DotNet.SmbMessageParser;
using static brabevex.I2cApi.DotNet.PlugInInterface;

	sealed class Max1619{
		// data members
		//
		private PlugInFormatter			m_formatter;

		/// <summary>
		/// Built anew on each access. Its three ranges cover 0–3, 8–119 and 124–127, which leaves
		/// out 4–7 and 120–123.
		/// </summary>
		public static Device DeviceDescription {
			get {
				ArrayList				ranges = new ArrayList();
				ranges.Add(new I2cAddressRange(new I2cAddress(0, false), new I2cAddress(3, false)));
				ranges.Add(new I2cAddressRange(new I2cAddress(8, false), new I2cAddress(119, false)));
				ranges.Add(new I2cAddressRange(new I2cAddress(124, false), new I2cAddress(127, false)));

				return new Device("Maxim", "MAX 1619", 
										"Remote/Local Temperature Sensor with Dual-Alarm Output",
										ranges, DeviceType.DEVICE_TYPE_MONITOR_TEMPERATURE);
			}
		}

		/// <summary>
		/// Maps each code to a one-byte message and a display name. The remote T_MAX and T_HYST
		/// registers have separate read codes (0x10/0x11) and write codes (0x12/0x13) under the
		/// same names. 0xFD is the only code listed only as a write without a matching read.
		/// </summary>
		public SmbMessageParser.Cmd2TypeMap SmbCommands() {
			// Command codes for MAX 1619
			SmbMessageParser.Cmd2TypeMap			cmdmap = new SmbMessageParser.Cmd2TypeMap();
			cmdmap.Add( 0x00, SmbMessageParser.MessageType.BYTE, "Local Temperature");
			cmdmap.Add( 0x01, SmbMessageParser.MessageType.BYTE, "Remote Temperature");
			cmdmap.Add( 0x02, SmbMessageParser.MessageType.BYTE, "Status");
			cmdmap.Add( 0x03, SmbMessageParser.MessageType.BYTE, "Configuration");
			cmdmap.Add( 0x04, SmbMessageParser.MessageType.BYTE, "Conversion Rate");
			cmdmap.Add( 0x07, SmbMessageParser.MessageType.BYTE, "Remote T_HIGH Limit");
			cmdmap.Add( 0x08, SmbMessageParser.MessageType.BYTE, "Remote T_LOW Limit");
			cmdmap.Add( 0x09, SmbMessageParser.MessageType.BYTE, "Configuration");
			cmdmap.Add( 0x0a, SmbMessageParser.MessageType.BYTE, "Conversion Rate");
			cmdmap.Add( 0x0d, SmbMessageParser.MessageType.BYTE, "Remote T_HIGH Limit");
			cmdmap.Add( 0x0e, SmbMessageParser.MessageType.BYTE, "Remote T_LOW Limit");			
			cmdmap.Add( 0x10, SmbMessageParser.MessageType.BYTE, "Remote T_MAX");
			cmdmap.Add( 0x11, SmbMessageParser.MessageType.BYTE, "Remote T_HYST");
			cmdmap.Add( 0x12, SmbMessageParser.MessageType.BYTE, "Remote T_MAX");
			cmdmap.Add( 0x13, SmbMessageParser.MessageType.BYTE, "Remote T_HYST");
			cmdmap.Add( 0xfd, SmbMessageParser.MessageType.BYTE, "Address");
			cmdmap.Add( 0xfe, SmbMessageParser.MessageType.BYTE, "Manufacturer ID Code");
			cmdmap.Add( 0xff, SmbMessageParser.MessageType.BYTE, "Device ID Code");

			return cmdmap;
		}


		/// <summary>
		/// Writes directly to the box rather than through m_formatter. Only 0x0F and 0xFC produce
		/// text; other values print nothing.
		/// </summary>
		void InterpretSendByte(SmbTracerMessageSendByte msg, RichTextBox result) {
			switch (msg.data_byte) {
			case 0x0f:	// One Shot
				result.SelectedText = "One-Shot (0x0f)\n"; 
				break;
			case 0xfc:	// write POR 
				result.SelectedText = "Writing POR (0xfc)\n"; 
				break; 
			default: 
				break; 
			}
		}

		/// <summary>
		/// Used for the live readings, the remote limits and T_MAX/T_HYST alike. The byte is read
		/// as a signed whole-degree value: 0x50 gives "80 °C" and 0xF6 gives "-10 °C".
		/// </summary>
		void InterpretTemperatureReg(SmbTracerMessageCmdByte msg, RichTextBox result) {
			sbyte	temperature = (sbyte)msg.data_byte;
			m_formatter.OutputRegisterName(msg);
			m_formatter.OutputValue(temperature.ToString() + " °C", msg);

		}

		/// <summary>
		/// Bits 5–6 and bit 0 are reserved here. Bit 1 is the OVER flag shown as false/true, and
		/// the other named bits list text for a 0 bit then a 1 bit.
		/// </summary>
		void InterpretStatusReg(SmbTracerMessageReadByte msg, RichTextBox result) {
			string[]	choices;

			m_formatter.OutputRegisterName(msg);
			choices = new string[]{"ADC: idle", "ADC: busy" };
				m_formatter.OutputValueAsBits(msg, 7, 7, "BUSY", choices);
				m_formatter.OutputValueAsBits(msg, 5, 6, "Reserved", null);
			choices = new string[]{"remote high-temperature alarm: not activated", "remote high-temperature alarm: activated" };
				m_formatter.OutputValueAsBits(msg, 4, 4, "RHIGH", choices);
			choices = new string[]{"remote low-temperature alarm: not activated", "remote low-temperature alarm: activated" };
				m_formatter.OutputValueAsBits(msg, 3, 3, "RLOW", choices);
			choices = new string[]{"remote-diode: ok", "remote-diode: fault" };
				m_formatter.OutputValueAsBits(msg, 2, 2, "OPEN", choices);
			choices = new string[]{"false", "true" };
				m_formatter.OutputValueAsBits(msg, 1, 1, "OVER", choices);
				m_formatter.OutputValueAsBits(msg, 0, 0, "Reserved", null);
		}

		/// <summary>
		/// Decodes six single-bit fields from bit 7 down to bit 2; bits 0–1 are printed as one
		/// reserved field without choices.
		/// </summary>
		void InterpretConfigurationReg(SmbTracerMessageCmdByte msg, RichTextBox result) {
			string[]		choices;

			m_formatter.OutputRegisterName(msg);
			choices = new string[]{"ALERT interrupts: not masked", "ALERT interrupts: masked" };
				m_formatter.OutputValueAsBits(msg, 7, 7, "MASK", choices);
			choices = new string[]{"one-shot or timer mode", "standby mode" };
				m_formatter.OutputValueAsBits(msg, 6, 6, "RUN/STOP", choices);
			choices = new string[]{"OVERT polarity: active low", "OVERT polarity: active high" };
				m_formatter.OutputValueAsBits(msg, 5, 5, "POL", choices);
			choices = new string[]{"not locked", "locked" };
				m_formatter.OutputValueAsBits(msg, 4, 4, "PROT", choices);
			choices = new string[]{"reduce diode current by 5 µA: true", "reduce diode current by 5 µA: false" };
				m_formatter.OutputValueAsBits(msg, 3, 3, "ID1", choices);
			choices = new string[]{"reduce diode current by 2.5 µA: true", "reduce diode current by 2.5 µA: false" };
				m_formatter.OutputValueAsBits(msg, 2, 2, "ID2", choices);
				m_formatter.OutputValueAsBits(msg, 0, 1, "Reserved", null);
		}

		/// <summary>
		/// The rate doubles with each code from 0.0625 Hz, so code 0x07 gives 0.0625·2⁷ = 8 Hz.
		/// Codes from 0x08 to 0xFF all print "reserved".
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
		/// Shows the register name with an empty description, leaving the raw byte to the
		/// formatter.
		/// </summary>
		void InterpretByteReg(SmbTracerMessageCmdByte msg, RichTextBox result) {
			m_formatter.OutputRegisterName(msg);
			m_formatter.OutputValue("", msg);
		}

		/// <summary>
		/// The formatter is created first because every helper below writes through it.
		/// </summary>
		public void InterpretData(SmbTracerMessage data, RichTextBox result) {
			m_formatter = new PlugInFormatter(result);
			
			SmbTracerMessageSendByte	send = data as SmbTracerMessageSendByte;

			if (send != null) {
				InterpretSendByte(send, result);
			}	// SmbTracerMessageCmdByte+
			else {
				// A message that is neither send-byte nor command type throws InvalidCastException
				// on this cast.
				SmbTracerMessageCmd	cmd = (SmbTracerMessageCmd)data;
			
				switch(cmd.command) {
				case 0x00: // Local Temperature
				case 0x01: // Remote Temperature
					// Read codes cast to SmbTracerMessageReadByte and write codes to
					// SmbTracerMessageWriteByte, so a message of the other kind under a code would
					// throw.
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
			
				case 0x07: // Remote T_HIGH Limit
				case 0x08: // Remote T_LOW Limit
					InterpretTemperatureReg((SmbTracerMessageReadByte)cmd, result);				
					break;

				case 0x09: // Configuration
					InterpretConfigurationReg((SmbTracerMessageWriteByte)cmd, result);
					break;
				case 0x0a: // Conversion Rate
					InterpretConversionRateReg((SmbTracerMessageWriteByte)cmd, result);
					break;

				case 0x0d: // Remote T_HIGH Limit
				case 0x0e: // Remote T_LOW Limit
					InterpretTemperatureReg((SmbTracerMessageWriteByte)cmd, result);				
					break;

				// The T_MAX and T_HYST read pair uses the same signed-degree decoding as the
				// limits.
				case 0x10: // Remote T_MAX
				case 0x11: // Remote T_HYST
					InterpretTemperatureReg((SmbTracerMessageReadByte)cmd, result);				
					break;

				case 0x12: // Remote T_MAX
				case 0x13: // Remote T_HYST
					InterpretTemperatureReg((SmbTracerMessageWriteByte)cmd, result);				
					break;

				// The address register is listed only as a write, so it is cast to the write-byte
				// message.
				case 0xfd: // Address
					InterpretByteReg((SmbTracerMessageWriteByte)cmd, result);
					break;
				case 0xfe: // Manufacturer ID Code
				case 0xff: // Device ID Code
					InterpretByteReg((SmbTracerMessageReadByte)cmd, result);
					break;

				// Codes outside SmbCommands, such as 0x05 or 0x0B, print nothing.
				default:
					break;
				}
			}
		}
	}
