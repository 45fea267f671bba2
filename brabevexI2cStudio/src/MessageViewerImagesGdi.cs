/*
 * Draws status icons directly with GDI+ rather than from bitmaps. Each public Draw method passes a
 * fill brush and a short label to DrawIcon or DrawIconLarge. Those trace a rounded rectangle at
 * the given point, fill it, outline it in black and center the label in a small font. The
 * constructor creates the brushes, pen and font once, and all calls share them; several fields
 * point at the same brush object. The constructor's flag turns each computed colour into a gray
 * with three equal channels. The white start/stop brush and the black text and outline are not
 * affected by the flag.
 */
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public	class MessageViewerImagesGdi
	{
		/// <summary>
		/// A 6-point font used for every label.
		/// </summary>
		private Font m_font;
		private Brush m_brush_black;
		private Brush m_brush_ok;
		private Brush m_brush_nack;
		private Brush m_brush_nack_addr;
		private Brush m_brush_tx;
		private Brush m_brush_rx;
		private Brush m_brush_s;
		private Brush m_brush_p;
		private Brush m_brush_sp;
		private Brush m_brush_ls;
		private Brush m_brush_hs;
		private Brush m_brush_7bit;
		private Brush m_brush_10bit;
		private Brush m_brush_i2c_protocol_error;
		private Brush m_brush_smb_power_off;
		private Brush m_brush_smb_power_on;

		/// <summary>
		/// Outlines every icon; it is built from the black brush.
		/// </summary>
		private Pen m_pen_black;

		/// <summary>
		/// When black_white is true, CreateColor maps each tinted colour to a gray. The nack brush
		/// is reused for the address nack and all three large icons, so changing that one brush
		/// changes all of them.
		/// </summary>
		public MessageViewerImagesGdi(bool black_white)
		{
			m_font = new Font("Times New Roman", 6);
			m_brush_black = new SolidBrush(Color.Black);
			m_pen_black = new Pen(m_brush_black);
			m_brush_ok = new SolidBrush(CreateColor(153, 255, 153, black_white));
			m_brush_nack = new SolidBrush(CreateColor(255, 152, 152, black_white));
			m_brush_nack_addr = m_brush_nack;
			m_brush_tx = new SolidBrush(CreateColor(153, 153, 255, black_white));
			m_brush_rx = new SolidBrush(CreateColor(203, 203, 255, black_white));
			m_brush_s = new SolidBrush(Color.White);
			// Stop and start-stop share the start brush, so all three fill white.
			m_brush_p = m_brush_s;
			m_brush_sp = m_brush_s;
			m_brush_ls = new SolidBrush(CreateColor(242, 193, 241, black_white));
			m_brush_hs = new SolidBrush(CreateColor(239, 143, 238, black_white));
			m_brush_7bit = new SolidBrush(CreateColor(255, 255, 178, black_white));
			m_brush_10bit = new SolidBrush(CreateColor(255, 255, 127, black_white));
			m_brush_i2c_protocol_error = m_brush_nack;
			m_brush_smb_power_off = m_brush_nack;
			m_brush_smb_power_on = m_brush_nack;
		}

		/// <summary>
		/// Weights red, green and blue by 0.33, 0.59 and 0.11 and truncates the sum. For example,
		/// 153,255,153 gives 50.49 + 150.45 + 16.83 = 217.77, so the gray is 217. The brightest
		/// colour passed here, 255,255,178, gives 254.18, which becomes 254.
		/// </summary>
		private Color CreateColor(int red, int green, int blue, bool black_white)
		{
			if (!black_white)
				return(Color.FromArgb(red, green, blue));
			else
			{
				int gray_scale = (int) (0.33 * red + 0.59 * green + 0.11 * blue);
				return(Color.FromArgb(gray_scale, gray_scale, gray_scale));
			}
		}

		/// <summary>
		/// Builds the outline clockwise, starting on the top edge. Each straight side stops radius
		/// short of its corners. Each corner arc sits in a box radius wide and high, starting at
		/// 270 degrees for the top-right corner and going round in 90-degree steps. GraphicsPath
		/// joins each added segment to the one before it, and CloseFigure links the last arc back
		/// to the first line.
		/// </summary>
		public System.Drawing.Drawing2D.GraphicsPath CreateRoundedRectangle(float x, float y, float width, float height, float radius)
		{
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

			path.AddLine(x + radius, y, x + width - radius, y);
			path.AddArc(x + width - radius, y, radius, radius, 270, 90);
			path.AddLine(x + width, y + radius, x + width, y + height - radius);
			path.AddArc(x + width - radius, y + height - radius, radius, radius, 0, 90);
			path.AddLine(x + width - radius, y + height, x + radius, y + height);
			path.AddArc(x, y + height - radius, radius, radius, 90, 90);
			path.AddLine(x, y + height - radius, x, y + radius);
			path.AddArc(x, y, radius, radius, 180, 90);
			path.CloseFigure();

			return(path);
		}

		private	void DrawIconBackend(Graphics g, float x, float y, float width, float height, Brush brush_back, string str)
		{
			// Uses a fixed corner radius of 2. The path is filled before it is drawn, so the black
			// border lies on top of the fill.
			System.Drawing.Drawing2D.GraphicsPath path = CreateRoundedRectangle(x, y, width, height, 2.0f);
			g.FillPath(brush_back, path);
			g.DrawPath(m_pen_black, path);
			// Centers the label inside the box. For example, a label 10 wide in a 16-wide icon
			// starts at x + 3; a label taller than 12 gets a negative offset and starts above y.
			SizeF str_size = g.MeasureString(str, m_font);
			float str_x = x + (width - str_size.Width) / 2;
			float str_y = y + (height - str_size.Height) / 2;
			g.DrawString(str, m_font, m_brush_black, str_x, str_y);
		}

		private	void DrawIcon(Graphics g, float x, float y, Brush brush_back, string str)
		{
			// Standard icons are 16 by 12.
			DrawIconBackend(g, x, y, 16.0f, 12.0f,  brush_back, str);
		}

		private	void DrawIconLarge(Graphics g, float x, float y, Brush brush_back, string str)
		{
			// Large icons are 88 by 12, wide enough to fit the longer error and power labels.
			DrawIconBackend(g, x, y, 88.0f, 12.0f, brush_back, str);
		}

		public void DrawOk(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_ok, "OK");
		}

		public void DrawNack(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_nack, "A");
			// Draws a horizontal bar across the top of the icon, from x + 3 to x + 13 at y + 1.5,
			// over the label.
			g.DrawLine(m_pen_black, x + 3, y + 1.5f, x + 13, y + 1.5f);
		}

		public void DrawNackAddr(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_nack_addr, "00");
			// Draws the same top bar as DrawNack, over the "00" label.
			g.DrawLine(m_pen_black, x + 3, y + 1.5f, x + 13, y + 1.5f);
		}

		public void DrawTx(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_tx, "TX");
		}

		public void DrawRx(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_rx, "RX");
		}

		public void DrawStart(Graphics g, float x, float y)
		{
			// The trailing space in "S " shifts the centered letter left; the leading space in "
			// P" below shifts it right.
			DrawIcon(g, x, y, m_brush_s, "S ");
		}

		public void DrawStop(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_p, " P");
		}

		public void DrawStartStop(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_sp, "SP");
		}

		public void DrawLowSpeed(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_ls, "LS");
		}

		public void DrawHighSpeed(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_hs, "HS");
		}

		public void Draw7Bit(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_7bit, "7");
		}

		public void Draw10Bit(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_10bit, "10");
		}

		public void DrawI2cProtocolError(Graphics g, float x, float y)
		{
			DrawIconLarge(g, x, y, m_brush_i2c_protocol_error, "I2C Protocol Error");
		}

		public void DrawSmbPowerOff(Graphics g, float x, float y)
		{
			DrawIconLarge(g, x, y, m_brush_smb_power_off, "SMB Power Off");
		}

		public void DrawSmbPowerOn(Graphics g, float x, float y)
		{
			DrawIconLarge(g, x, y, m_brush_smb_power_on, "SMB Power On");
		}
	}
}
