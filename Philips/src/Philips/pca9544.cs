/*
 * Describes a 4-channel I2C multiplexer at 0x70..0x77 and decodes traffic to its single control
 * register. InterpretData sets the fonts and walks the list of transfers. For each non-empty one
 * it decodes a write as a channel selection and a read as four interrupt flags. Each decoded line
 * ends with the raw byte in hex.
 */
using System;
using System.Collections;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using System.Windows.Forms;
using System.Drawing;

namespace Philips
{
	sealed class Pca9544
	{
		public static Device DeviceDescription
		{
			get
			{
				I2cAddressRange		addr_range =
					new I2cAddressRange(new I2cAddress(0x70,false),
										new I2cAddress(0x77,false));

				ArrayList	addrs = new ArrayList();

				addrs.Add(addr_range);

				return new Device(
					"Philips",
					"PCA 9544",
					"4-channel I2C multiplexer with interrupt logic",
					addrs,
					DeviceType.DEVICE_TYPE_IO);
			}
		}

		private Font			m_std_font;
		private Font			m_bold_font;
		
		private void InterpretControlTx(byte data, RichTextBox result)
		{
			result.SelectionFont = m_bold_font;

			result.SelectedText = "Writing \"Control\" Register\n";

			result.SelectionFont = m_std_font;

			// Only the low three bits count: 0..3 (bit 2 clear) select nothing, and 4..7 select
			// channel value minus 4, e.g. 0x05 gives "Channel 1 enabled".
			switch(data & 0x07)
			{
				case	0x00 :
				case	0x01 :
				case	0x02 :
				case	0x03 :

					result.SelectedText = "  No channel selected";
					break;

				case	0x04 :

					result.SelectedText = "  Channel 0 enabled";
					break;

				case	0x05 :

					result.SelectedText = "  Channel 1 enabled";
					break;

				case	0x06 :

					result.SelectedText = "  Channel 2 enabled";
					break;

				case	0x07 :

					result.SelectedText = "  Channel 3 enabled";
					break;
			}

			result.SelectedText = " (0x" + data.ToString("X2") + ")" + "\n\n";
		}

		private void InterpretControlRx(byte data, RichTextBox result)
		{
			result.SelectionFont = m_bold_font;

			result.SelectedText = "Reading \"Control\" Register\n";

			result.SelectionFont = m_std_font;

			for(int i = 0; i < 4; i++)
			{
				result.SelectedText = "  Interrupt on channel " + i + ": ";
				// Channel i's interrupt flag is bit i+4, e.g. 0x30 reports channels 0 and 1 as
				// true.
				if((data & (1 << (i+4))) == 0)
					result.SelectedText = "false";
				else
					result.SelectedText = "true";

				// Omits the newline after channel 3 so that the hex suffix ends up on the last
				// flag line.
				if(i != 4 - 1)
					result.SelectedText = "\n";
			}

			result.SelectedText = " (0x" + data.ToString("X2") + ")" + "\n\n";
		}

		private void InterpretData(ParsedTraceData msg, RichTextBox result)
		{
			if(msg.data.Count < 1)
				return;

			// A write is decoded from its last byte and a read from its first; empty transfers are
			// skipped above.
			if(msg.data_direction == ParsedTraceData.DataDirection.DIRECTION_TX)
				InterpretControlTx(msg.data[msg.data.Count-1],result);
			else
				InterpretControlRx(msg.data[0],result);
		}

		public void InterpretData(ArrayList data, RichTextBox result)
		{
			m_std_font = result.Font;
			m_bold_font = new Font(m_std_font,FontStyle.Bold);

			for(int i = 0; i < data.Count; i++)
				InterpretData((ParsedTraceData)data[i],result);
		}
	}
}
