/*
 * Describes a 256-byte RAM at 0x50..0x57 and decodes traced reads and writes into hex dumps, while
 * following the device's address pointer across the list. A write's first byte loads the pointer,
 * and any further bytes are shown as data written, each one advancing it. Reads carry on from
 * wherever the pointer was left. InterpretData resets the pointer to unknown (-1) for each list.
 * The first NACK position in a transfer ends that transfer's output with "Error".
 */
using System;
using System.Collections;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using System.Windows.Forms;
using System.Drawing;

namespace Philips
{
	
	sealed class Pcf8570
	{
		public static Device DeviceDescription
		{
			get
			{
				I2cAddressRange		addr_range =
					new I2cAddressRange(new I2cAddress(0x50,false),
										new I2cAddress(0x57,false));
				
				ArrayList	addrs = new ArrayList();
				
				addrs.Add(addr_range);
				
				return new Device(
					"Philips",
					"PCF 8570",
					"RAM with 256 bytes",
					addrs,
					DeviceType.DEVICE_TYPE_MEMORY_EEPROM);
			}
		}

		private Font			m_std_font;
		private Font			m_bold_font;
		
		/// <summary>
		/// -1 means unknown; otherwise it holds 0..255, and reaching 256 wraps it to 0.
		/// </summary>
		private int				m_addr_pnt;
		
		private void InterpretDataTx(ParsedTraceData data, RichTextBox result)
		{
			bool	prnt_header = false;

			if(data.data.Count < 1)
				return;
			
			// The pointer is updated before the NACK check, so it takes the first byte even when
			// that byte is reported as an error.
			m_addr_pnt = data.data[0];
			
			// A NACK at index 0 means the pointer byte itself failed, so only "Error" is printed.
			if(data.nack_pos.Count > 0 && (int)data.nack_pos[0] == 0)
			{
				result.SelectionFont = m_bold_font;
				result.SelectedText = "Error\n\n";
				
				return;
			}
			
			result.SelectionFont = m_bold_font;
			
			result.SelectedText = "Address Pointer Changed\n";
			
			result.SelectionFont = m_std_font;
			
			result.SelectedText = m_addr_pnt.ToString("X2");
			
			for(int i = 1; i < data.data.Count; i++)
			{
				// Only the first NACK position is checked; the NACKed data byte is not printed and
				// is not counted in the pointer.
				if(data.nack_pos.Count > 0 && i == (int)data.nack_pos[0])
				{
					result.SelectionFont = m_bold_font;
					result.SelectedText = "\n\nError\n\n";
					return;
				}
				
				if(!prnt_header)
				{
					result.SelectionFont = m_bold_font;
					result.SelectedText = "\n\nData Written\n";
					result.SelectionFont = m_std_font;
					prnt_header = true;
				}
				
				result.SelectedText = data.data[i].ToString("X2") + " ";
				m_addr_pnt++;
				
				// Wraps past the last cell, e.g. pointer 0xFE with three data bytes goes FE, FF,
				// then 256 which becomes 0, and the header is reprinted before the third byte.
				if(m_addr_pnt == 256)
				{
					result.SelectionFont = m_bold_font;
					result.SelectedText = "\n\nAddress Pointer Overflow";
					result.SelectionFont = m_std_font;
					m_addr_pnt = 0;
					prnt_header = false;
				}
			}
			
			result.SelectedText = "\n\n";
		}
		
		
		private void InterpretDataRx(ParsedTraceData data, RichTextBox result)
		{
			bool	prnt_header = false;

			if(data.data.Count == 0)
				return;
			
			
			for(int i = 0; i < data.data.Count; i++)
			{
				if(!prnt_header)
				{
					result.SelectionFont = m_bold_font;
					
					// After an overflow the header is reprinted with blank lines before it; at the
					// first byte there is nothing to separate.
					if(i != 0)
						result.SelectedText = "\n\nData Read\n";
					else
						result.SelectedText = "Data Read\n";
					
					result.SelectionFont = m_std_font;
					prnt_header = true;
				}

				result.SelectedText = data.data[i].ToString("X2") + " ";
				
				// An unknown pointer (-1) is left unchanged, so reads with no earlier write never
				// report an overflow.
				if(m_addr_pnt != -1)
					m_addr_pnt++;
				
				if(m_addr_pnt == 256)
				{
					result.SelectionFont = m_bold_font;
					result.SelectedText = "\n\nAddress Pointer Overflow";
					result.SelectionFont = m_std_font;
					m_addr_pnt = 0;
					prnt_header = false;
				}

				// Unlike writes, the NACKed byte is printed and counted in the pointer before
				// "Error" ends the transfer.
				if(data.nack_pos.Count > 0 && i == (int)data.nack_pos[0])
				{
					result.SelectionFont = m_bold_font;
					result.SelectedText = "\n\nError\n\n";
					return;
				}
			}

			result.SelectedText = "\n\n";
		}

		public void InterpretData(ArrayList data, RichTextBox result)
		{
			m_std_font = result.Font;
			m_bold_font = new Font(m_std_font,FontStyle.Bold);
			
			// The pointer starts unknown for each list, so no state is carried over from earlier
			// calls.
			m_addr_pnt = -1;
			
			for(int i = 0; i < data.Count; i++)
			{
				// The first element that is not a ParsedTraceData stops the whole remaining list;
				// directions other than TX and RX are skipped.
				ParsedTraceData	msg = data[i] as ParsedTraceData;

				if(msg == null)
					return;

				if(msg.data_direction == ParsedTraceData.DataDirection.DIRECTION_TX)
					InterpretDataTx(msg,result);
				else if(msg.data_direction == ParsedTraceData.DataDirection.DIRECTION_RX)
					InterpretDataRx(msg,result);
			}
		}
	}
}
