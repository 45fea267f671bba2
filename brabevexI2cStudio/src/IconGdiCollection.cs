/*
 * Draws small labelled status icons, such as OK, TX, RX and I2C protocol error, onto a
 * caller-supplied Graphics using GDI+. The constructor builds one font, one black pen and a set of
 * fill brushes, optionally converted to grey shades, and several icons share the same brush
 * object. Each public Draw method picks a brush and a label and calls DrawIcon or DrawIconLarge.
 * Those pass a fixed size to DrawIconBackend, which fills and outlines a rounded rectangle and
 * centers the label inside it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Summary description for IconGdiCollection.
	/// </summary>
	public class IconGdiCollection
	{
		Font m_font;
		Brush m_brush_black;
		Pen m_pen_black;
		Brush m_brush_ok;
		Brush m_brush_nack;
		Brush m_brush_nack_addr;
		Brush m_brush_tx;
		Brush m_brush_rx;
		Brush m_brush_s;
		Brush m_brush_p;
		Brush m_brush_sp;
		Brush m_brush_ls;
		Brush m_brush_hs;
		Brush m_brush_7bit;
		Brush m_brush_10bit;
		Brush m_brush_i2c_protocol_error;
		Brush m_brush_smb_power_off;
		Brush m_brush_smb_power_on;

		/// <summary>
		/// Must stay equal to the 16 by 12 size that DrawIcon hard-codes, so callers laying out
		/// icons match what is actually drawn.
		/// </summary>
		private static Size m_normal_icon_size = new Size(16, 12);

		public static Size NormalIconSize
		{
			get
			{
				return m_normal_icon_size;
			}
		}
		/// <summary>
		/// When black_white is true, every brush built through CreateColor becomes a grey shade,
		/// while the white start brush and the black pen stay as they are.
		/// </summary>
		public IconGdiCollection(bool black_white)
		{
			m_font			  = new Font("Times New Roman", 6f);
			m_brush_black  = new SolidBrush(Color.Black);
			m_pen_black    = new Pen(m_brush_black);

			m_brush_ok               = new SolidBrush(CreateColor(0x99, 0xff, 0x99, black_white));
			m_brush_nack             = new SolidBrush(CreateColor(0xff, 0x98, 0x98, black_white));
			// This field aliases the same brush object as the NACK brush, as the protocol error
			// and both SMB power fields do further down, so all these icons share one fill.
			m_brush_nack_addr        = m_brush_nack;
			m_brush_tx               = new SolidBrush(CreateColor(0x99, 0x99, 0xff, black_white));
			m_brush_rx               = new SolidBrush(CreateColor(0xcb, 0xcb, 0xff, black_white));
			m_brush_s                = new SolidBrush(Color.White);
			m_brush_p                = m_brush_s;
			m_brush_sp               = m_brush_s;
			m_brush_ls               = new SolidBrush(CreateColor(0xf2, 0xc1, 0xf1, black_white));
			m_brush_hs               = new SolidBrush(CreateColor(0xef, 0x8f, 0xee, black_white));
			m_brush_7bit             = new SolidBrush(CreateColor(0xff, 0xff, 0xb2, black_white));
			m_brush_10bit            = new SolidBrush(CreateColor(0xff, 0xff, 0x7f, black_white));
			m_brush_i2c_protocol_error = m_brush_nack;
			m_brush_smb_power_off         = m_brush_nack;
			m_brush_smb_power_on          = m_brush_nack;
		}

		/// <summary>
		/// Grey is a weighted sum truncated by the int cast; for example 0x99, 0xff, 0x99 gives
		/// 0.33*153 + 0.59*255 + 0.11*153 = 217.77, which becomes 217.
		/// </summary>
		private Color CreateColor(int red, int green, int blue, bool black_white)
		{
			if(black_white == false)
			{
				return Color.FromArgb(red, green, blue);
			}
			else
			{
				int grey   = (int)(0.33 * red + 0.59 * green + 0.11 * blue);
				return Color.FromArgb(grey, grey, grey);
			}
		}
		/// <summary>
		///   Creates round rectangle
		/// </summary>
		/// <param name="x">parameter  x </param>
		/// <param name="y">parameter  y </param>
		/// <param name="width">parameter width </param>
		/// <param name="height">parameter height </param>
		/// <param name="radius">parameter radius</param>
		public GraphicsPath CreateRoundedRectangle(float x,
								 float y,
								 float width,
								 float height,
								 float radius)
		{
			// Builds the outline clockwise from the top edge, adding each straight edge and then
			// the arc of the next corner, with start angles 270, 0, 90 and 180 each sweeping 90
			// degrees; CloseFigure then joins the end back to the start.
			GraphicsPath r = new GraphicsPath();
			r.AddLine(x + radius, y, x + width - radius, y);
			r.AddArc(x + width - radius, y, radius, radius, 270, 90);
			r.AddLine(x + width, y + radius, x + width, y + height - radius);
			r.AddArc(x + width - radius, y + height - radius, radius, radius, 0, 90);
			r.AddLine(x + width - radius, y + height, x + radius, y + height);
			r.AddArc(x, y + height - radius, radius, radius, 90, 90);
			r.AddLine(x, y + height - radius, x, y + radius);
			r.AddArc(x, y, radius, radius, 180, 90);
			r.CloseFigure();
			return r;
		}

		private void DrawIconBackend(Graphics g, float x, float y, float width, float height, Brush brush_back, string str)
		{
			// Corner radius is fixed at 2 for both icon sizes.
			GraphicsPath path = CreateRoundedRectangle(x, y, width, height, 2);
			g.FillPath(brush_back, path);
			g.DrawPath(m_pen_black,  path);

			// draw symbol centered (roughly)
			SizeF size = g.MeasureString(str, m_font);
			// Centers the measured text; for example, a 16-wide icon holding text measured 10 wide
			// draws it at x + 3.
			float x_centered = x + (width  - size.Width)  / 2;
			float y_centered = y + (height - size.Height) / 2;
			g.DrawString(str, m_font, m_brush_black, x_centered, y_centered);
		}

		/// <summary>
		/// Produces a 16 by 12 icon whose size matches NormalIconSize.
		/// </summary>
		private void DrawIcon(Graphics g, float x, float y, Brush brush_back, string str)
		{
			// shrink width and height if you change this
			DrawIconBackend(g, x, y, 16, 12, brush_back, str);
		}

		/// <summary>
		/// Uses an 88-wide box so that longer labels such as "I2C Protocol Error" fit on one line.
		/// </summary>
		private void DrawIconLarge(Graphics g, float x, float y, Brush brush_back, string str)
		{
			// shrink icon width if you change this
			DrawIconBackend(g, x, y, 88,  12, brush_back, str);
		}

		public void DrawOk(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_ok, "OK");
		}

		public void DrawErr(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_nack_addr, "Err");
		}

		public void DrawNack(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_nack, "A");
			// Draws an overbar across the label, 1.5 units below the top edge and spanning from x
			// + 3 to x + 13 inside the 16-wide icon; the NACK-address and PEC error icons draw the
			// same bar.
			g.DrawLine(m_pen_black, x+3, y+1.5f, x+13, y+1.5f);
		}

		/// <summary>
		/// Byte value overlay is drawn on top of this lowered NACK icon
		/// </summary>
		public void DrawNackAddr(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_nack_addr, "00");
			g.DrawLine(m_pen_black, x+3, y+1.5f, x+13, y+1.5f);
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
			// The trailing space shifts the centered "S" left, and the leading space in DrawStop
			// shifts "P" right, so the two icons read as the halves of "SP".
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

		public void Draw8Bit(Graphics g, float x, float y)
		{
			// Reuses the 7-bit brush, so the 8-bit icon differs from the 7-bit one only by its
			// label.
			DrawIcon(g, x, y, m_brush_7bit, "8");
		}

		public void Draw10Bit(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_10bit, "10");
		}

		public void DrawPecOk(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_ok, "PEC");
		}

		public void DrawPecError(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_nack_addr, "PEC");
			g.DrawLine(m_pen_black, x+3, y+1.5f, x+13, y+1.5f);
		}

		public void DrawRangeOk(Graphics g, float x, float y)
		{
			DrawIcon(g, x, y, m_brush_ok, "<>");
		}

		public void DrawOutOfRange(Graphics g, float x, float y)
		{
			// Gets the NACK fill through the protocol error alias, which sets it apart from the
			// green DrawRangeOk icon that uses the same "<>" label.
			DrawIcon(g, x, y, m_brush_i2c_protocol_error, "<>");
		}

		public void DrawI2cProtocolError(Graphics g, float x, float y)
		{
			DrawIconLarge(g, x, y, m_brush_i2c_protocol_error, "I2C Protocol Error");
		}

		public void DrawSmbPowerOff(Graphics g, float x, float y)
		{
			// The power off and power on icons share the NACK brush, so only their text tells them
			// apart.
			DrawIconLarge(g, x, y, m_brush_smb_power_off, "SMB Power Off");
		}

		public void DrawSmbPowerOn(Graphics g, float x, float y)
		{
			DrawIconLarge(g, x, y, m_brush_smb_power_on, "SMB Power On");
		}
	}
}
