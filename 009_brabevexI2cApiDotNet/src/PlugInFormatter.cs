using System.Resources;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable 1591
#pragma warning disable 1573

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class PlugInFormatter
	{
		public PlugInFormatter(RichTextBox result)
		{
			m_result = result;
			m_std_font = result.Font;
			m_bold_font = new Font(m_std_font, FontStyle.Bold);
		}

		public void OutputValueAsBits(
			SmbTracerMessageCmdWord msg, byte bit_start, byte bit_stop, string name)
		{
			OutputValueAsBits(msg, bit_start, bit_stop, name, null);
		}

		public void OutputValueAsBits(
			SmbTracerMessageCmdByte msg, byte bit_start, byte bit_stop, string name)
		{
			OutputValueAsBits(msg, bit_start, bit_stop, name, null);
		}

		private string Byte2BitString(byte data, byte bit_start, byte bit_stop)
		{
			string str            = "";
			int    bit_counter    = (int)bit_stop;
			int    bit_end_marker = (int)(bit_start-1);

			while(bit_counter > bit_end_marker)
			{
				if(!(0 == ((1<<bit_counter) & data)))
					str += "1";
				else
					str += "0";

				bit_counter--;
			}

			return str;
		}

		private string Word2BitString(ushort data, byte bit_start, byte bit_stop)
		{
			string str            = "";
			int    bit_counter    = (int)bit_stop;
			int    bit_end_marker = (int)(bit_start-1);

			while(bit_counter > bit_end_marker)
			{
				if(!(0 == ((1<<bit_counter) & data)))
					str += "1";
				else
					str += "0";

				bit_counter--;
			}

			return str;
		}

		private RichTextBox m_result;
		private Font        m_std_font;
		private Font        m_bold_font;
	};
};
#pragma warning restore 1591
#pragma warning restore 1573
