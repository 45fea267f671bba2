/*
 * A DataGrid subclass that keeps both scroll bars hidden and disabled, selects the clicked row on
 * a cell mouse-down, can select a row by sending a synthetic left click to its row header, and
 * rebinds its data source whenever its size changes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using ErrorHandler;

namespace brabevex.I2cStudio
{
	internal class brabevexDataGrid : System.Windows.Forms.DataGrid
	{
		public brabevexDataGrid()
		{
			this.VertScrollBar.Visible = false;
			this.HorizScrollBar.Visible = false;
			
			this.VertScrollBar.Enabled = false;
			this.HorizScrollBar.Enabled = false;

			// Each handler sets the property back to false whenever it changes, so the bars stay
			// hidden and disabled.
			this.VertScrollBar.VisibleChanged += new System.EventHandler(this.Hide_VScrollBar);
			this.VertScrollBar.EnabledChanged += new System.EventHandler(this.Disable_VScrollBar);
			this.HorizScrollBar.VisibleChanged +=new System.EventHandler(this.Hide_HScrollBar);
			this.HorizScrollBar.EnabledChanged +=new System.EventHandler(this.Disable_HScrollBar);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Point p = new Point(e.X, e.Y);
			// The hit test runs before the base handler, using the click point in grid
			// coordinates.
			DataGrid.HitTestInfo hti = this.HitTest(p);
			base.OnMouseDown (e);

			if (hti.Type  == HitTestType.Cell)
			{
				// select and update current row on mousedown event
				this.Select(hti.Row);
				this.CurrentRowIndex =hti.Row;
				this.Update();
			}
		}

		private void Hide_VScrollBar (object sender, EventArgs e)
		{
			this.VertScrollBar.Visible = false;
		}
		private void Disable_VScrollBar (object sender, EventArgs e)
		{
			this.VertScrollBar.Enabled = false;
		}
		private void Hide_HScrollBar (object sender, EventArgs e)
		{
			this.HorizScrollBar.Visible =false;
		}
		private void Disable_HScrollBar (object sender, EventArgs e)
		{
			this.HorizScrollBar.Enabled =false;
		}

		public void ClickRowHeader(int row)
		{
			// Send mouse events to row header to change selected row
			Rectangle cell_bound = this.GetCellBounds(row,0);
			// A point 4 pixels left of column 0 and 4 below its top falls in the row header; for
			// Left 40 and Top 20 it is (36, 24).
			int lParam = MakeLong(cell_bound.Left - 4, cell_bound.Top + 4);
			Win32.SendMessage((int)this.Handle, (int)Win32.WM_LBUTTONDOWN, 0, lParam);
			Win32.SendMessage((int)this.Handle, (int)Win32.WM_LBUTTONUP, 0, lParam);
		}

		/// <summary>
		/// Packs x into the low 16 bits and y into the high 16 bits, so (36, 24) gives (24 &lt;&lt;
		/// 16) | 36 = 1572900.
		/// </summary>
		private static int MakeLong(int LoWord, int HiWord)
		{
			// Make a lParam
			return HiWord << 16 | LoWord & 0xFFFF;
		}
		protected override void OnSizeChanged(EventArgs e)
		{
			// Resizing DataGrid
			object tmp = this.DataSource;
			// The grid detaches and reattaches its data source around a repaint request before the
			// base resize handling runs.
			this.DataSource = null;
			this.Invalidate();
			this.DataSource = tmp;

			base.OnSizeChanged (e);
		}
	}
}
