/*
 * Describes five 8-bit I/O port parts that share one register layout, and decodes register
 * accesses from parsed command-based messages into per-pin text in a RichTextBox. SmbCommands
 * declares four one-byte registers, 0 through 3. InterpretData reads the command byte of each
 * message, casts the message to its byte-carrying type, and dispatches to one routine per
 * register. Each routine first calls OutputRegisterName for a bold "Reading" or "Writing" header,
 * then switches back to the plain font and lists bits 7 down to 0. The two font fields are set
 * only in InterpretData, so the private routines must not run before it.
 */
using System;
using System.Collections;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using System.Windows.Forms;
using System.Drawing;

namespace Philips
{
	
	sealed class Pca9534
	{
		private Font		m_std_font;
		private Font		m_bold_font;
		

		/// <summary>
		/// Each description property builds a new Device with one address range; the 9534 and 9554
		/// share 0x20..0x27.
		/// </summary>
		public static Device DeviceDescription_9534
		{
			get
			{
				I2cAddressRange		addr_range =
					new I2cAddressRange(new I2cAddress(0x20,false),
										new I2cAddress(0x27,false));

				ArrayList	addrs = new ArrayList();
				
				addrs.Add(addr_range);

				return new Device(
					"Philips",
					"PCA 9534",
					"8-bit low power I/O port with interrupt",
					addrs,
					DeviceType.DEVICE_TYPE_IO);
			}
		}

		public static Device DeviceDescription_9554
		{
			get
			{
				I2cAddressRange		addr_range =
					new I2cAddressRange(new I2cAddress(0x20,false),
										new I2cAddress(0x27,false));

				ArrayList	addrs = new ArrayList();
				
				addrs.Add(addr_range);

				return new Device(
					"Philips",
					"PCA 9554",
					"8-bit I/O port with interrupt",
					addrs,
					DeviceType.DEVICE_TYPE_MISC);
			}
		}

		/// <summary>
		/// The A variant moves the range to 0x38..0x3f; the 9556 and 9557 below both use
		/// 0x18..0x1f.
		/// </summary>
		public static Device DeviceDescription_9554a
		{
			get
			{
				I2cAddressRange		addr_range =
					new I2cAddressRange(new I2cAddress(0x38,false),
										new I2cAddress(0x3f,false));

				ArrayList	addrs = new ArrayList();
				
				addrs.Add(addr_range);

				return new Device(
					"Philips",
					"PCA 9554 A",
					"8-bit I/O port with interrupt",
					addrs,
					DeviceType.DEVICE_TYPE_MISC);
			}
		}

		public static Device DeviceDescription_9556
		{
			get
			{
				I2cAddressRange		addr_range =
					new I2cAddressRange(new I2cAddress(0x18,false),
										new I2cAddress(0x1f,false));

				ArrayList	addrs = new ArrayList();
				
				addrs.Add(addr_range);

				return new Device(
					"Philips",
					"PCA 9556",
					"Octal registered interface",
					addrs,
					DeviceType.DEVICE_TYPE_MISC);
			}
		}

		public static Device DeviceDescription_9557
		{
			get
			{
				I2cAddressRange		addr_range =
					new I2cAddressRange(new I2cAddress(0x18,false),
										new I2cAddress(0x1f,false));

				ArrayList	addrs = new ArrayList();
				
				addrs.Add(addr_range);

				return new Device(
					"Philips",
					"PCA 9557",
					"8-bit I/O port with reset",
					addrs,
					DeviceType.DEVICE_TYPE_MISC);
			}
		}
		
		/// <summary>
		/// Maps each command byte 0..3 to a one-byte register and a display name; the InterpretData
		/// switch below handles the same four codes.
		/// </summary>
		public SmbMessageParser.Cmd2TypeMap SmbCommands()
		{
			SmbMessageParser.Cmd2TypeMap	cmds = new SmbMessageParser.Cmd2TypeMap();
			
			cmds.Add(0,
				SmbMessageParser.MessageType.BYTE,
				"Input Port");

			cmds.Add(1,
				SmbMessageParser.MessageType.BYTE,
				"Output Port");

			cmds.Add(2,
				SmbMessageParser.MessageType.BYTE,
				"Polarity Inversion");

			cmds.Add(3,
				SmbMessageParser.MessageType.BYTE,
				"Configuration");

			return cmds;
		}

		
		/// <summary>
		/// Leaves the bold font selected, so callers must switch back to the plain font; a message
		/// type that matches neither group gets no direction word, only the quoted name and hex
		/// command, e.g. "\"Configuration\" (0x03)".
		/// </summary>
		private void OutputRegisterName(SmbTracerMessageCmd msg,
			RichTextBox result)
		{
			result.SelectionFont = m_bold_font;

			switch(msg.Type)
			{
				case SmbTracerMessage.MessageType.READ_BYTE	:
				case SmbTracerMessage.MessageType.READ_WORD		:

					case SmbTracerMessage.MessageType.BLOCK_READ	:

					result.SelectedText = "Reading ";
					break;

				case SmbTracerMessage.MessageType.WRITE_BYTE	:
				case SmbTracerMessage.MessageType.WRITE_WORD	:

					case SmbTracerMessage.MessageType.BLOCK_WRITE	:

					result.SelectedText = "Writing ";
					break;
			}

			result.SelectedText = "\"" + msg.command_name + "\" ("+"0x" + msg.command.ToString("X2") + ")" + "\n";
		}
		
		/// <summary>
		/// Input port values arrive as read-byte messages; each pin line shows the raw bit, so data
		/// 0x81 shows 1 for pins 7 and 0 and 0 elsewhere.
		/// </summary>
		private void InterpretInputPortReg(SmbTracerMessageReadByte msg,
			RichTextBox result)
		{
			OutputRegisterName(msg,result);

			result.SelectionFont = m_std_font;
			
			// Counts down so that the most significant pin is printed first.
			for(int i = 8 - 1; i >= 0; --i)
				result.SelectedText = "  Input Pin " + i + ": " + ((msg.data_byte >> i) & 1) + "\n";
			
			result.SelectedText = "\n";
		}
		
		private void InterpretOutputPortReg(SmbTracerMessageCmdByte msg,
			RichTextBox result)
		{
			OutputRegisterName(msg,result);

			result.SelectionFont = m_std_font;

			for(int i = 8 - 1; i >= 0; --i)
				result.SelectedText = "  Output Pin " + i + ": " + ((msg.data_byte >> i) & 1) + "\n";

			result.SelectedText = "\n";
		}
	
		/// <summary>
		/// A set bit is labelled inverted and a clear bit normal, e.g. 0x01 marks only pin 0 as
		/// inverted.
		/// </summary>
		private void InterpretPolarityInversionReg(SmbTracerMessageCmdByte msg,
			RichTextBox result)
		{
			OutputRegisterName(msg,result);

			result.SelectionFont = m_std_font;
			
			for(int i = 8 - 1; i >= 0; --i)
			{
				result.SelectedText = "  Polarity Pin " + i +": ";
				
				if((msg.data_byte & (1 << i)) == 0)
					result.SelectedText = "normal (0)\n";
				else
					result.SelectedText = "inverted (1)\n";
			}

			result.SelectedText = "\n";
		}

		/// <summary>
		/// A set bit is labelled input and a clear bit output, e.g. 0xF0 gives pins 7..4 input and
		/// 3..0 output.
		/// </summary>
		private void InterpretConfigurationReg(SmbTracerMessageCmdByte msg,
			RichTextBox result)
		{
			OutputRegisterName(msg,result);

			result.SelectionFont = m_std_font;
			
			for(int i = 8 - 1; i >= 0; --i)
			{
				result.SelectedText = "  Direction Pin " + i +": ";
				
				if((msg.data_byte & (1 << i)) == 0)
					result.SelectedText = "output (0)\n";
				else
					result.SelectedText = "input (1)\n";
			}

			result.SelectedText = "\n";
		}
		
		/// <summary>
		/// The cast throws if data is not a command message; commands outside 0..3 fall through the
		/// switch and print nothing.
		/// </summary>
		public void InterpretData(SmbTracerMessage data, RichTextBox result)
		{
			SmbTracerMessageCmd	msg = (SmbTracerMessageCmd)data;

			m_std_font = result.Font;
			m_bold_font = new Font(m_std_font,FontStyle.Bold);

			// Register 0 is cast to the read-byte type and registers 1..3 to the command-byte
			// type; a message whose runtime type does not match throws InvalidCastException.
			switch(msg.command)
			{
				case 0x00 :

					InterpretInputPortReg(
						(SmbTracerMessageReadByte)msg,result);
					break;
				
				case 0x01 :

					InterpretOutputPortReg(
						(SmbTracerMessageCmdByte)msg,result);
					break;

				case 0x02 :

					InterpretPolarityInversionReg(
						(SmbTracerMessageCmdByte)msg,result);
					break;

				case 0x03 :

					InterpretConfigurationReg(
						(SmbTracerMessageCmdByte)msg,result);
					break;
			}
		}
	}

}
