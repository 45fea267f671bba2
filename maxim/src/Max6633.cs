/*
 * Decodes traced SMBus messages for a MAX 6633 temperature sensor into a RichTextBox. It exposes
 * one address range and two commands: a word-wide temperature register and a byte-wide
 * configuration register. InterpretData creates the shared formatter, then hands each command
 * message to the matching decoder.
 */
using System.Collections;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using SmbMessageParser = brabevex.I2cApi.DotNet.SmbMessageParser;
using static brabevex.I2cApi.DotNet.PlugInInterface;

	sealed class Max6633 {
		// data members
		//
		PlugInFormatter		m_formatter;


		public static brabevex.I2cApi.DotNet.PlugInInterface.Device DeviceDescription {
			get {
				// One range covers the sixteen addresses 0x40–0x4F.
				I2cAddressRange			range = new I2cAddressRange(	new I2cAddress( 0x40, false), 
																		new I2cAddress( 0x4f, false));
				ArrayList				ranges = new ArrayList();
				ranges.Add(range);
				
				return new brabevex.I2cApi.DotNet.PlugInInterface.Device(	"Maxim", 
																		"MAX 6633", 
																		"12-Bit Plus Sign Temperature Sensor",
																		ranges, 
																		brabevex.I2cApi.DotNet.PlugInInterface.DeviceType.DEVICE_TYPE_MONITOR_TEMPERATURE);
			}
		}


		public SmbMessageParser.Cmd2TypeMap SmbCommands() {
			// Command codes for MAX 6633
			SmbMessageParser.Cmd2TypeMap		cmdmap = new SmbMessageParser.Cmd2TypeMap();
			cmdmap.Add( 0x00, SmbMessageParser.MessageType.WORD, "Temperature");
			cmdmap.Add( 0x01, SmbMessageParser.MessageType.BYTE, "Configuration");

			return cmdmap;
		}

		void InterpretTemperatureReg(SmbTracerMessageReadWord msg, RichTextBox result) {
			// Clears the low three bits, then reads the word as signed 16-bit. 0x0C80 stays 3200,
			// and 0xFFF8 becomes -8.
			int		temperature = (short)(msg.data_word & 0xfff8);
			m_formatter.OutputRegisterName(msg);
			// Dividing by 8 undoes the three cleared bits, leaving 0.0625 °C per step. 3200 gives
			// "25.0000 °C" and -8 gives "-0.0625 °C".
			m_formatter.OutputValue((temperature * 0.0625 / 8).ToString("F4") + " °C", msg);
		}

		/// <summary>
		/// Fields are printed from bit 7 down: bits 6–7 reserved, bit 5, bit 4, bits 1–3 reserved,
		/// then bit 0.
		/// </summary>
		void InterpretConfigurationReg(SmbTracerMessageCmdByte	msg, RichTextBox result) {
			m_formatter.OutputRegisterName(msg);
			m_formatter.OutputValueAsBits(msg, 6, 7, "Reserved", null);
		
			string[]	choices = new string[]{"SMBus operation", "I2C compatibility"};
				m_formatter.OutputValueAsBits(msg, 5, 5, "SMB Timeout Disable", choices);
			choices = new string[] {"no. of faults: 1", "no. of faults: 4"};
				m_formatter.OutputValueAsBits(msg, 4, 4, "Fault Queue Enable", choices);
				m_formatter.OutputValueAsBits(msg, 1, 3, "Reserved", null);
			choices = new string[]{"normal operation", "shutdown"};
				m_formatter.OutputValueAsBits(msg, 0, 0, "Shutdown", choices);
		}

		public void InterpretData(SmbTracerMessage data, RichTextBox result) {
			// Every message is cast to a command message, so a message of another type throws
			// InvalidCastException; unknown codes print nothing.
			SmbTracerMessageCmd	cmd = (SmbTracerMessageCmd)data;
			m_formatter = new PlugInFormatter(result);
			
			switch(cmd.command) {
			case 0x00: // temperature
				InterpretTemperatureReg((SmbTracerMessageReadWord)cmd, result);
				break;
			case 0x01:
				InterpretConfigurationReg((SmbTracerMessageCmdByte)cmd, result);
				break;
			default:
				break;
			}
		}
	}
