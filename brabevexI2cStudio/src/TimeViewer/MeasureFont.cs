using System;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Measures texts of a font in pixels, as the time viewer lays out its labels and message
	/// boxes (the message data uses a fixed-width font, so Width(font) is the width of one character).
	/// </summary>
	public class MeasureFont
	{
		/// <summary>
		/// Width of one character of the font.
		/// </summary>
		public int Width(Font font)
		{
			return Width(font, "0");
		}

		/// <summary>
		/// Width of the text in the font, without padding.
		/// </summary>
		public int Width(Font font, string text)
		{
			return TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.NoPadding).Width;
		}

		/// <summary>
		/// Line height of the font.
		/// </summary>
		public int Height(Font font)
		{
			return font.Height;
		}

		/// <summary>
		/// Height of the text in the font, without padding.
		/// </summary>
		public int Height(Font font, string text)
		{
			return TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.NoPadding).Height;
		}
	}
}
