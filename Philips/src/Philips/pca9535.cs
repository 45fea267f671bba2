/*
 * Describes two 16-bit I/O port parts and decodes their register accesses into per-pin text in a
 * RichTextBox. The 16 pins form two 8-bit ports, so each register kind exists twice: the even
 * command is port 0 and the next odd command is port 1. InterpretData sends each command pair to
 * one routine, and that routine tells the ports apart from the command byte. Pins are labelled
 * "port.bit", e.g. "Input Pin 1.3". As in the 8-bit decoder, InterpretData sets the shared font
 * fields before any helper uses them.
 */
using System;
using System.Collections;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using System.Windows.Forms;
using System.Drawing;


namespace Philips
{
	
	sealed class Pca9535
	{

		/// <summary>
		/// Both parts use the same address range, 0x20..0x27, and differ only in their name,
		/// description and device type.
		/// </summary>
		public static Device DeviceDescription_9535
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
					"PCA 9535",
					"16-bit low power I/O port with interrupt",
					addrs,
					DeviceType.DEVICE_TYPE_IO);
			}
		}
	
		public static Device DeviceDescription_9555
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
					"PCA 9555",
					"16-bit I/O port with interrupt",
					addrs,
					DeviceType.DEVICE_TYPE_MISC);
			}
		}

		/// <summary>
		/// Eight one-byte registers in pairs: 0/1 input, 2/3 output, 4/5 polarity, 6/7
		/// configuration, each pair being port 0 then port 1.
		/// </summary>
		public SmbMessageParser.Cmd2TypeMap SmbCommands()
		{
			SmbMessageParser.Cmd2TypeMap	cmds = new SmbMessageParser.Cmd2TypeMap();
			
			cmds.Add(0,
				SmbMessageParser.MessageType.BYTE,
				"Input Port 0");

			cmds.Add(1,
				SmbMessageParser.MessageType.BYTE,
				"Input Port 1");

			cmds.Add(2,
				SmbMessageParser.MessageType.BYTE,
				"Output Port 0");

			cmds.Add(3,
				SmbMessageParser.MessageType.BYTE,
				"Output Port 1");

			cmds.Add(4,
				SmbMessageParser.MessageType.BYTE,
				"Polarity Inversion Port 0");

			cmds.Add(5,
				SmbMessageParser.MessageType.BYTE,
				"Polarity Inversion Port 1");

			cmds.Add(6,
				SmbMessageParser.MessageType.BYTE,
				"Configuration 0");

			cmds.Add(7,
				SmbMessageParser.MessageType.BYTE,
				"Configuration 1");

			return cmds;
		}

		
		private Font	m_std_font;
		private Font	m_bold_font;

		/// <summary>
		/// Prints in bold and leaves the bold font selected; callers switch back to the plain font
		/// before printing any pin lines.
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
		
		private void InterpretInputPortReg(SmbTracerMessageReadByte msg,
			RichTextBox result)
		{
			OutputRegisterName(msg,result);

			result.SelectionFont = m_std_font;

			for(int i = 8 - 1; i >= 0; --i)
			{
				result.SelectedText = "  Input Pin ";

				
				// Only commands 0x00 and 0x01 reach this routine, so anything other than 0x00 is
				// port 1; data 0x04 on command 0x01 prints "Input Pin 1.2: 1".
				if(msg.command == 0x00)
					result.SelectedText = "0.";
				else
					result.SelectedText = "1.";
				
				
				result.SelectedText = i + ": " + ((msg.data_byte >> i) & 1) + "\n";
			}

			result.SelectedText = "\n";
		}
		
		private void InterpretOutputPortReg(SmbTracerMessageCmdByte msg,
			RichTextBox result)
		{
			OutputRegisterName(msg,result);

			result.SelectionFont = m_std_font;
			
			for(int i = 8 - 1; i >= 0; --i)
			{
				result.SelectedText = "  Output Pin ";

				
				// Command 0x02 is port 0 and 0x03, the only other command dispatched here, is port
				// 1.
				if(msg.command == 0x02)
					result.SelectedText = "0.";
				else
					result.SelectedText = "1.";
				
				
				result.SelectedText = i +": " + ((msg.data_byte >> i) & 1) + "\n";
			}

			result.SelectedText = "\n";
		}
	
		private void InterpretPolarityInversionReg(SmbTracerMessageCmdByte msg,
			RichTextBox result)
		{
			OutputRegisterName(msg,result);

			result.SelectionFont = m_std_font;
			
			for(int i = 8 - 1; i >= 0; --i)
			{
				result.SelectedText = "  Polarity Pin ";

				
				// Command 0x04 is port 0 and 0x05 is port 1; a set bit prints inverted.
				if(msg.command == 0x04)
					result.SelectedText = "0.";
				else
					result.SelectedText = "1.";
				
				
				result.SelectedText = i + ": ";
				
				if((msg.data_byte & (1 << i)) == 0)
					result.SelectedText = "normal (0)\n";
				else
					result.SelectedText = "inverted (1)\n";
			}

			result.SelectedText = "\n";
		}

		private void InterpretConfigurationReg(SmbTracerMessageCmdByte msg,
			RichTextBox result)
		{
			OutputRegisterName(msg,result);

			result.SelectionFont = m_std_font;
			
			for(int i = 8 - 1; i >= 0; --i)
			{
				result.SelectedText = "  Direction Pin ";

				
				// Command 0x06 is port 0 and 0x07 is port 1; a set bit prints input and a clear
				// bit output.
				if(msg.command == 0x06)
					result.SelectedText = "0.";
				else
					result.SelectedText = "1.";
				

				result.SelectedText = i + ": ";
				
				if((msg.data_byte & (1 << i)) == 0)
					result.SelectedText = "output (0)\n";
				else
					result.SelectedText = "input (1)\n";
			}

			result.SelectedText = "\n";
		}
		
		/// <summary>
		/// Throws if data is not a command message; commands above 0x07 print nothing.
		/// </summary>
		public void InterpretData(SmbTracerMessage data, RichTextBox result)
		{
			SmbTracerMessageCmd	msg = (SmbTracerMessageCmd)data;

			m_std_font = result.Font;
			m_bold_font = new Font(m_std_font,FontStyle.Bold);

			// Paired cases fall through to the same routine, which then picks the port label from
			// msg.command.
			switch(msg.command)
			{
				case 0x00 :
				case 0x01 :

					InterpretInputPortReg(
						(SmbTracerMessageReadByte)msg,result);
					break;
				
				case 0x02 :
				case 0x03 :

					InterpretOutputPortReg(
						(SmbTracerMessageCmdByte)msg,result);
					break;

				case 0x04 :
				case 0x05 :

					InterpretPolarityInversionReg(
						(SmbTracerMessageCmdByte)msg,result);
					break;

				case 0x06 :
				case 0x07 :

					InterpretConfigurationReg(
						(SmbTracerMessageCmdByte)msg,result);
					break;
			}
		}
	}

}
