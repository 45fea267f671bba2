/*
 * Appends decoded SMBus trace output to a RichTextBox: bold command headings, values with their
 * PEC status, and bit-field lines. The byte and word overloads of OutputValueAsBits cut a field
 * out of the message data. They pass both the field's bit string and its numeric value to
 * OutputBits, which can name the value from an optional table. Every line goes through OutputText,
 * which appends at the end of the box.
 */
using System.Resources;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable 1591
#pragma warning disable 1573

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class PlugInFormatter
	{
		/// <summary>
		/// Both fonts are fixed at construction from the box's font at that moment; later font
		/// changes on the box do not reach them.
		/// </summary>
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

		/// Writes the command name and code in bold, e.g. "Temperature (0x00)".
		public void OutputRegisterName(SmbTracerMessageCmd msg)
		{
			// A message without a command name falls back to "Command"; the code is printed as two
			// upper-case hex digits, e.g. 0x0A.
			string name = (msg.command_name != null) ? msg.command_name : "Command";
			OutputText(m_bold_font, name + " (0x" + msg.command.ToString("X2") + ")\n");
		}

		/// Writes a decoded value, followed by the PEC status of the message if it has a PEC.
		public void OutputValue(string value, SmbTracerMessage msg)
		{
			string pec = "";
			// PEC_NOT_AVAILABLE matches no case and adds no suffix.
			switch(msg.pec)
			{
				case SmbTracerMessage.Pec.PEC_OK:             pec = " (PEC OK)"; break;
				case SmbTracerMessage.Pec.PEC_NACK:           pec = " (PEC NACK)"; break;
				case SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR: pec = " (PEC error)"; break;
			}
			OutputText(m_std_font, "  " + value + pec + "\n");
		}

		public void OutputValueAsBits(
			SmbTracerMessageCmdByte msg, byte bit_start, byte bit_stop, string name, string[] values)
		{
			// The field value is the data shifted right by bit_start and masked to bit_stop -
			// bit_start + 1 bits; e.g. data_byte 0x60 with bits 6..5 gives (0x60 >> 5) & 3 = 3,
			// with bit string "11".
			OutputBits(Byte2BitString(msg.data_byte, bit_start, bit_stop),
				(msg.data_byte >> bit_start) & ((1 << (bit_stop - bit_start + 1)) - 1), bit_start, bit_stop, name, values);
		}

		public void OutputValueAsBits(
			SmbTracerMessageCmdWord msg, byte bit_start, byte bit_stop, string name, string[] values)
		{
			OutputBits(Word2BitString(msg.data_word, bit_start, bit_stop),
				(msg.data_word >> bit_start) & ((1 << (bit_stop - bit_start + 1)) - 1), bit_start, bit_stop, name, values);
		}

		/// One bit (or field) with a text for the value 0 and one for the value 1.
		public void OutputValueAsBits(
			SmbTracerMessageCmdByte msg, byte bit_start, byte bit_stop, string name, string value_0, string value_1)
		{
			// With only two names, values 0 and 1 are named; a wider field with a larger value
			// prints its bits only, because OutputBits checks field against values.Length.
			OutputValueAsBits(msg, bit_start, bit_stop, name, new string[] {value_0, value_1});
		}

		public void OutputValueAsBits(
			SmbTracerMessageCmdWord msg, byte bit_start, byte bit_stop, string name, string value_0, string value_1)
		{
			OutputValueAsBits(msg, bit_start, bit_stop, name, new string[] {value_0, value_1});
		}

		/// Writes e.g. "  Bit 6-5 Converter Resolution: 11 = 12 bits"; values[field] names the
		/// field value, without values only the bits are written.
		private void OutputBits(string bits, int field, byte bit_start, byte bit_stop, string name, string[] values)
		{
			string line = "  Bit " + ((bit_start == bit_stop) ? bit_start.ToString() : bit_stop + "-" + bit_start)
				+ " " + name + ": " + bits;
			if(values != null && field < values.Length && values[field] != null)
				line += " = " + values[field];
			OutputText(m_std_font, line + "\n");
		}

		private void OutputText(Font font, string text)
		{
			// Placing an empty selection at the end and setting SelectionFont before SelectedText
			// gives the inserted text that font, while existing text keeps its own.
			m_result.SelectionStart = m_result.TextLength;
			m_result.SelectionLength = 0;
			m_result.SelectionFont = font;
			m_result.SelectedText = text;
		}

		/// <summary>
		/// Walks from bit_stop down to bit_start, most significant bit first; bit_start 0 gives an
		/// end marker of -1, so bit 0 is included.
		/// </summary>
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

		/// <summary>
		/// Same walk as Byte2BitString, over a 16-bit word.
		/// </summary>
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
