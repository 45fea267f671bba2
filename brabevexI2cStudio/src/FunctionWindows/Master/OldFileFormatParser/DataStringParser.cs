using System;
using System.Text;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
	// The DataStringParser is responsible for converting standard
	// text strings sent to the DataString property to a byte array
	// of information which can be sent to the 'data' array of an
	// i2c packet.
	//
	internal class DataStringParser
	{
		/// <summary>
		/// Quoted text becomes two-digit hex bytes, each followed by a space, and the quotes
		/// themselves are dropped; "AB" gives "41 42 ". An unclosed quote runs to the end of the
		/// string.
		/// </summary>
		private static string AsciiToHexadecimal(string str)
		{
			StringBuilder new_str = new StringBuilder();
			bool in_ascii_sub_string = false;
			byte[] bytes;

			foreach (char c in str)
			{
				if (c == '"')
				{
					in_ascii_sub_string = !in_ascii_sub_string;
				}
				else if (in_ascii_sub_string == false)
				{
					new_str.Append(c);
				}
				else
				{
					// The char 'c' is a character in a ASCII string...
					bytes = Encoding.ASCII.GetBytes(new char[] { c });
					new_str.AppendFormat("{0:X2} ", bytes[0]);
				}
			}

			return (new_str.ToString());
		}

		/// <summary>
		/// Every '#' gets a space before it, so "10#20" splits into "10" and "#20".
		/// </summary>
		public static byte[] DataStringToByteArray(string str)
		{
			string[] tokens;
			int sets;

			// Replace all the [a "text"] strings with hex data...
			str = AsciiToHexadecimal(str);

			// Cut it up into separate tokens...

			// Give special treatment to the '#' prefix, making sure
			// it is separated by a space...
			str = str.Replace("#", " #");

			// Strip off any space from beginning or end...
			str = str.Trim();

			// Eliminate double spaces...
			while (str.Contains("  ") == true)
			{
				str = str.Replace("  ", " ");
			}

			// An empty string gets an empty array, because splitting "" would give one empty
			// token.
			if (str.Length > 0)
			{
				tokens = str.Split(new char[] { ' ' });
			}
			else
			{
				tokens = new string[0];
			}

			// Convert these tokens to hex bytes...
			sets = tokens.GetLength(0);
			byte[] data_array = new byte[sets];
			for (int i = 0; i < sets; ++i)
			{
				str = tokens[i];
				// Tokens are hex unless '#'-prefixed; a value over 255 or a bad digit throws.
				if (str.StartsWith("#") == false)
				{
					// Convert them to hex...
					data_array[i] = Convert.ToByte(str, 16);
				}
				else
				{
					// Convert these to decimal...
					str = str.Substring(1);
					data_array[i] = Convert.ToByte(str, 10);
				}
			}

			return (data_array);
		}
	}
}
