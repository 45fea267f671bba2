/*
 * Wraps a DrawingContext and forwards only four drawing calls, the font size and the vertical
 * extent of its clip rectangle, so code given the proxy can draw but cannot reach the rest of the
 * context.
 */
#region Namespaces
using System.Drawing;
#endregion
namespace brabevex.I2cStudio  {
	/// <summary>
	/// Gives restricted access to a DrawingContext.
	/// </summary>
	public class DrawingContextProxy
	{
		private DrawingContext m_context;

		public DrawingContextProxy(DrawingContext context)
		{
			m_context = context;
		}

		public void DrawString(string s, int X, int Y, Rectangle clip)
		{
			m_context.DrawString(s, X, Y, clip);
		}

		public void DrawFloatString(string s, int X, int Y, Rectangle clip)
		{
			m_context.DrawFloatString(s, X, Y, clip);
		}

		public void DrawBorderLine(int x1, int y1, int x2, int y2)
		{
			m_context.DrawBorderLine(x1, y1, x2, y2);
		}

		public void DrawImage(Image img, int x, int y, Rectangle clip)
		{
			m_context.DrawImage(img, x, y, clip);
		}

		public Size FontSize
		{
			get
			{
				return m_context.FontSize;
			}
		}

		/// <summary>
		/// VisibleStart and VisibleLength give the clip's vertical range: a clip with Y 40 and
		/// Height 200 makes pixels 40 to 239 visible.
		/// </summary>
		public int VisibleStart
		{
			get
			{
				return m_context.Clip.Y;
			}
		}

		public int VisibleLength
		{
			get
			{
				return m_context.Clip.Height;
			}
		}
	}
}
