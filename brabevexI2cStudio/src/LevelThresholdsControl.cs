/*
 * Draws a fixed sample waveform over axes and shades the bands beyond the low and high thresholds.
 * LowLevel and HighLevel are clamped to 0..100 and kept in the order low <= high, and each change
 * repaints the control. Pens and brushes depend on Enabled and are reselected whenever it changes.
 * A minimum size of 100x50 is enforced both on resize and in the preferred size.
 */
#region Using

using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace brabevex.I2cStudio
{
	/// <summary>
	/// A <see cref="Control"/> derived custom control that shows
	/// an analog waveform as well as the currently selected level
	/// thresholds of the signal.
	/// </summary>
	public class LevelThresholdsControl : Control
	{
        /// <summary>
        /// Stock Pens and Brushes objects are assigned here, so this control does not own them and
        /// Dispose does not release them.
        /// </summary>
        Pen m_pen_border;
        Pen m_pen_axis;
        Pen m_pen_signal;
        Brush m_brush_background;
        Brush m_brush_level_areas;
		/// <summary>
		/// Kept within 0..100 and no greater than m_high_level by the property setters.
		/// </summary>
		int m_low_level; // percent
		int m_high_level; // percent
		System.ComponentModel.IContainer components;

		#region Constructor, properties and child functions
		public LevelThresholdsControl()
		{
			InitPensBrushes();
			// init values
			m_high_level = 70;
			m_low_level = 30;
			InitializeComponent();
			this.DoubleBuffered = true;
		}

		public int LowLevel
		{
			get
			{
				return m_low_level;
			}
			set
			{
				// Example: with the high level at 70, setting 85 stores 85 and pushes the high
				// level up to 85; setting -5 stores 0.
				if (value == m_low_level) { return; }
				if (value < 0)
				{ m_low_level = 0; }
				else if (value > 100)
				{ m_low_level = 100; }
				else
				{ m_low_level = value; }
				if (m_low_level > m_high_level) { m_high_level = m_low_level; }
				this.Invalidate();
			}
		}

		public int HighLevel
		{
			get
			{
				return m_high_level;
			}
			set
			{
				// Example: with the low level at 30, setting 20 stores 20 and pulls the low level
				// down to 20.
				if (value == m_high_level) { return; }
				if (value < 0)
				{ m_high_level = 0; }
				else if (value > 100)
				{ m_high_level = 100; }
				else
				{ m_high_level = value; }
				if (m_high_level < m_low_level) { m_low_level = m_high_level; }
				this.Invalidate();
			}
		}

		#endregion

		private void InitPensBrushes()
		{
			if (this.Enabled)
			{
				m_pen_border = Pens.Black;
				m_pen_axis = Pens.Black;
				m_pen_signal = Pens.Red;
				m_brush_background = Brushes.White;
                m_brush_level_areas = Brushes.Lavender;
			}
			else
			{
                m_pen_border = SystemPens.ControlDarkDark;
                m_pen_axis = SystemPens.ControlDark;
                m_pen_signal = SystemPens.ControlDark;
				m_brush_background = SystemBrushes.Control;
                // A null brush is acceptable because DrawLevels returns before filling anything
                // when the control is disabled.
                m_brush_level_areas = null;
			}
		}

		#region Painting child functions
		private void DrawAxes(Graphics g)
		{
			// baseline
			g.DrawLine(m_pen_axis, 5, Height - 10, Width - 10, Height - 10);
			// y axis
			g.DrawLine(m_pen_axis, 10, 5, 10, Height - 5);
		}

		/// <summary>
		/// Repeats a low flat of 20 px, a rising quarter arc of 20 px, a high flat of 10 px and a
		/// falling quarter arc of 10 px, between y = Height-11 and y = 16. It stops before any
		/// piece would pass Width-22. Example at width 100 (limit 78): the low flat spans 10..30,
		/// the rising arc 30..50, the high flat 50..60 and the falling arc 60..70; the next low
		/// flat would end at 90, so drawing stops.
		/// </summary>
		private void DrawSignal(Graphics g)
		{
			int xhpos_start = 10;
			int xhlen = 20;
			int yh_low = Height - 11;
			int yh_high = 16;
			while(true) {
				if (xhpos_start+xhlen > Width - 22) { break; }
				g.DrawLine(m_pen_signal, new Point(xhpos_start, yh_low), new Point(xhpos_start+xhlen, yh_low));
				xhpos_start += xhlen;

				if (xhpos_start+xhlen > Width - 22) { break; }
				g.DrawArc(m_pen_signal, xhpos_start+0, yh_high+0, xhlen*2, (yh_low-yh_high)*2, 180, 90);
				xhpos_start += xhlen;

				if (xhpos_start+xhlen/2 > Width - 22) { break; }
				g.DrawLine(m_pen_signal, new Point(xhpos_start, yh_high), new Point(xhpos_start+xhlen/2, yh_high));
				xhpos_start += xhlen/2;

				if (xhpos_start+xhlen/2 > Width - 22) { break; }
				g.DrawArc(m_pen_signal, xhpos_start+0, yh_high-(yh_low-yh_high), xhlen, (yh_low-yh_high)*2, 90, 90);
				xhpos_start += xhlen/2;
			}
		}

		private void DrawLevels(Graphics g)
		{
			// h is the plot height between y = 16 and Height-11. Example at Height 127 with h =
			// 100: a high level of 70 gives a top band of 30 px (drawn 31 px tall) and a low level
			// of 30 gives a bottom band of 30 px.
			int h = Height - 16 - 11;
			int h_low = (int) Math.Floor(h*(100-m_high_level)/100.0);
			int h_high = (int) Math.Floor(h*m_low_level/100.0);
			if (!this.Enabled) { return; }
			g.FillRectangle(m_brush_level_areas, 11, 16, Width - 10 - 22, h_low+1);
			g.FillRectangle(m_brush_level_areas, 11, Height - 11 - h_high+1, Width - 10 - 22, h_high);
		}
		#endregion

		#region Overrides

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			InitPensBrushes();
			this.Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Assigning Height or Width here raises another resize, which then passes the checks
			// unchanged.
			if (Height < 50) { Height = 50; }
			if (Width < 100) { Width = 100; }
			this.Invalidate();
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			Size preferredSize = default(Size);
			if (proposedSize.Height < 50)
			{ preferredSize.Height = 50;	}
			else
			{ preferredSize.Height = proposedSize.Height; }
			if (proposedSize.Width < 100)
			{ preferredSize.Width = 100;	}
			else
			{ preferredSize.Width = proposedSize.Width; }
			return preferredSize;
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			pe.Graphics.FillRectangle(m_brush_background, pe.ClipRectangle);
			pe.Graphics.DrawRectangle(m_pen_border,
				pe.ClipRectangle.X,
				pe.ClipRectangle.Y,
				pe.ClipRectangle.Width - 1,
				pe.ClipRectangle.Height - 1);
			DrawAxes(pe.Graphics);
			// The bands are drawn before the signal so the waveform stays visible on top of them.
			DrawLevels(pe.Graphics);
			DrawSignal(pe.Graphics);
			base.OnPaint(pe);
		}
		#endregion

		#region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
