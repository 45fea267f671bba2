/*
 * Keeps a row of controls, one slot per column of a TableColumnLayout, positioned inside a target
 * panel, and paints the grid lines into a bitmap used as the panel's background. Placing a
 * control, toggling the bottom line, a column layout change or a panel layout pass all run
 * ArrangeControls. ArrangeControls repositions every control and then redraws the background,
 * while a back color change only redraws.
 */
#region Namespaces
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion
namespace brabevex.I2cStudio  {

	/// <summary>
	/// Places the controls of one table row into the columns of a
	/// TableColumnLayout and draws the cell borders as background image.
	/// </summary>
	public class TableRowLayouter
	{
		private TableColumnLayout m_layout;
		private Control[] m_controls;
		private Control m_target_panel;
		private Bitmap m_bitmap;
		private Graphics m_graphics;
		private bool m_draw_bottom_line;
		private Pen m_border_pen = new Pen(Color.Gray);

		public TableRowLayouter(TableColumnLayout layout, Control target_panel)
		{
			m_target_panel = target_panel;
			m_layout = layout;
			// The slot count is fixed to the column count at construction; an index beyond it
			// throws IndexOutOfRangeException.
			m_controls = new Control[m_layout.Count];
			m_layout.ColumnLayoutChanged += new TableColumnLayout.ColumnLayoutChangedEvent(m_layout_ColumnLayoutChanged);
			DrawBackroundImage();
			m_target_panel.BackColorChanged += new EventHandler(m_target_panel_BackColorChanged);
			m_target_panel.Layout += new LayoutEventHandler(m_target_panel_Layout);
		}

		public bool DrawBottomLine
		{
			get
			{
				return m_draw_bottom_line;
			}
			set
			{
				m_draw_bottom_line = value;
				ArrangeControls();
			}
		}

		private void DrawBackroundImage()
		{
			// the bitmap only grows, it is recreated when the panel gets larger
			if (m_bitmap == null
				|| m_bitmap.Width < m_target_panel.Width
				|| m_bitmap.Height < m_target_panel.Height)
			{
				m_bitmap = new Bitmap(m_target_panel.Width, m_target_panel.Height);
				m_graphics = Graphics.FromImage(m_bitmap);
			}

			// Clearing with the panel's back color erases the previous lines, since the bitmap is
			// reused between redraws.
			m_graphics.Clear(m_target_panel.BackColor);

			int bottom = m_bitmap.Height - 1;
			int right = m_bitmap.Width - 1;

			m_graphics.DrawLine(m_border_pen, 0, 0, right, 0);
			if (m_draw_bottom_line)
			{
				m_graphics.DrawLine(m_border_pen, 0, bottom, right, bottom);
			}
			m_graphics.DrawLine(m_border_pen, 0, 0, 0, bottom);

			for (int column = 0; column < m_layout.Count; column++)
			{
				int border = m_layout.GetFrontBorderLocation(column);
				m_graphics.DrawLine(m_border_pen, border, 0, border, bottom - 1);
			}

			// reset first so that the panel repaints the changed image
			m_target_panel.BackgroundImage = null;
			m_target_panel.BackgroundImage = m_bitmap;
		}

		public Control this[int index]
		{
			get
			{
				return m_controls[index];
			}
			set
			{
				// The previous occupant of the slot is taken off the panel before the new control
				// is added, so a column never holds two controls.
				if (m_target_panel.Controls.Contains(m_controls[index]))
				{
					m_target_panel.Controls.Remove(m_controls[index]);
				}
				m_controls[index] = value;
				m_target_panel.Controls.Add(m_controls[index]);
				ArrangeControls();
				DrawBackroundImage();
			}
		}

		private void ArrangeControls()
		{
			for (int column = 0; column < m_controls.Length; column++)
			{
				Control control = m_controls[column];
				if (control == null)
				{
					continue;
				}

				control.Location = new Point(m_layout.GetXLocation(column), m_layout.CellPadding);
				control.Width = m_layout.GetWidth(column);

				// With a panel 24 high and a CellPadding of 2, the control is 20 high starting at
				// y 2. Without a bottom line it gets 21 and reaches y 22.
				int height = m_target_panel.Height - 2 * m_layout.CellPadding;
				if (!m_draw_bottom_line)
				{
					height += 1;
				}
				control.Height = height;
			}
			DrawBackroundImage();
		}

		private void m_layout_ColumnLayoutChanged(TableColumnLayout sender)
		{
			ArrangeControls();
		}

		private void m_target_panel_BackColorChanged(object sender, EventArgs e)
		{
			DrawBackroundImage();
		}

		private void m_target_panel_Layout(object sender, LayoutEventArgs e)
		{
			ArrangeControls();
		}
	}
}
