/*
 * Describes two 8-bit I/O expander parts to the plugin host and prints traced transfers to them as
 * raw byte dumps in a RichTextBox. The public InterpretData takes the box's font as the plain
 * font, derives a bold one from it, and passes each ParsedTraceData in the list to the private
 * overload. That overload prints a bold header chosen by the transfer direction, then one binary
 * and hex line per byte. No pin meaning is decoded beyond the raw bits.
 */
using System;
using System.Collections;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using System.Windows.Forms;
using System.Drawing;

namespace Philips
{
	
	sealed class Pcf8574
	{
		/// <summary>
		/// Builds a new Device on each get, with a single address range from 0x20 through 0x27.
		/// </summary>
		public static Device DeviceDescription_8574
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
					"PCF 8574",
					"8-bit I/O expander",
					addrs,
					DeviceType.DEVICE_TYPE_IO);
			}
		}

		/// <summary>
		/// Same shape as the part above, but with the address range 0x38 through 0x3f.
		/// </summary>
		public static Device DeviceDescription_8574a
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
					"PCF 8574 A",
					"8-bit I/O expander",
					addrs,
					DeviceType.DEVICE_TYPE_MISC);
			}
		}

		private Font		m_std_font;
		private Font		m_bold_font;

		/// <summary>
		/// Empty transfers print nothing at all, not even the header; TX is shown as an output
		/// write and any other direction as an input read.
		/// </summary>
		private void InterpretData(ParsedTraceData msg, RichTextBox result)
		{
			if(msg.data.Count < 1)
				return;

			result.SelectionFont = m_bold_font;
			
			if(msg.data_direction == ParsedTraceData.DataDirection.DIRECTION_TX)
				result.SelectedText = "Writing Output Pins (P0..P7)\n";
			else
				result.SelectedText = "Reading Input Pins (P0..P7)\n";
			
			result.SelectionFont = m_std_font;

			for(int i = 0; i < msg.data.Count; i++)
			{
				byte	data = msg.data[i];

				// Prints each byte as 8 zero-padded binary digits plus hex, e.g. 0x05 gives "
				// 00000101 (0x05)" followed by a blank line.
				result.SelectedText =
					"  " + Convert.ToString(data,2).PadLeft(8,'0') +
					" (0x" + data.ToString("X2") + ")\n\n";
			}
		}
		
		public void InterpretData(ArrayList data, RichTextBox result)
		{
			// Fonts are refreshed from the box on every call; the private overload depends on them
			// being set here first.
			m_std_font = result.Font;
			m_bold_font = new Font(m_std_font,FontStyle.Bold);

			// Each element is cast directly, so an element that is not a ParsedTraceData throws
			// InvalidCastException.
			for(int i = 0; i < data.Count; i++)
				InterpretData((ParsedTraceData)data[i],result);
		}
	}

}
