/*
 * Lays out printable result rows across pages. ArrangePrintItems must run first, since it sets the
 * column widths, row width and page height that the overrides read. It then stacks each row grid
 * below the previous one and pushes short rows that cross a page boundary onto the next page.
 * Finally it adds gaps before subrows through CalculatePainterBreaks.
 */
using System.Collections.Generic;
using System.Drawing;

namespace brabevex.I2cStudio
{
	public class MasterResultListFormatPrinter : MasterResultListFormat
	{
		private int m_row_width;
		private int[] m_recommended_col_width;
		private int m_page_height;
		private bool m_hide_page_breaks;

		protected override int RecommendedColumnWidth(int index)
		{
			return m_recommended_col_width[index];
		}

		public override int RowWidth
		{
			get
			{
				return m_row_width;
			}
		}

		public override int CellPadding
		{
			get
			{
				return 1;
			}
		}

		//Returns the first break at or after the given record.
		//Assumes that a particular record cannot cross a break.
		public override int GetFirstPageBreak(int y, int height)
		{
			if (m_hide_page_breaks)
			{
				// While breaks are hidden, this value puts the next break past every row, so the
				// layout pass in CalculatePainterBreaks sees one unbroken page.
				return int.MaxValue - 2;
			}
			if (height > m_page_height)
			{
				height = m_page_height;
			}
			// With page height 100, y 150 and height 30 both ends fall on page 1, so the result is
			// 200; y 180 ends on page 2 and also gives 200.
			int pos_page = (y / m_page_height);
			int end_page = ((y + height) / m_page_height);
			if (pos_page == end_page)
			{
				return (end_page + 1) * m_page_height;
			}
			else
			{
				return (end_page) * m_page_height;
			}
		}

		public int ArrangePrintItems(Size font_size, List<MasterCellPainterGrid> item_list, int row_width, 
				DrawingContext context, int page_height)
		{
			m_page_height = page_height;
			m_recommended_col_width = new int[Properties.GetColumnCount()];
			for (int i = 0; i < m_recommended_col_width.Length; i++)
				m_recommended_col_width[i] = (font_size.Width * Properties.GetColumn(i).Name.Length) + 5;
			m_row_width = row_width;
			CalculateColumnFormat(context, item_list);

			//Position the item results
			int current_position = 0;
			for (int irecord = 0; irecord < item_list.Count; irecord++)
			{
				MasterCellPainterGrid painters = item_list[irecord];
				//Position at the correct y
				int item_y = painters.GetRowLayout(context, true).Y;
				painters.MovePainters(current_position - item_y);
				int page_start = painters.GetRowLayout(context, true).Y / m_page_height;
				int page_end = painters.GetRowLayout(context, true).Bottom / m_page_height;
				//Move the painter to the next page if required
				if (page_start != page_end)
				{
					// Only rows shorter than a third of a page move, so taller rows stay split
					// across the boundary.
					if (painters.GetRowLayout(context, true).Height < (m_page_height / 3))
					{
						item_y = (page_start + 1) * m_page_height;
						painters.MovePainters(item_y - painters.GetRowLayout(context, true).Y);
					}
				}
				//Calculate page breaks
				CalculatePainterBreaks(context, painters);
				//Reposition pagebreaks
				while (CalculateRowLayout(context, painters))
				{
				}
				current_position = painters.GetRowLayout(context, true).Bottom;
			}
			return current_position;
		}

		private void CalculatePainterBreaks(DrawingContext context, MasterCellPainterGrid painters)
		{
			// Lays the row out once with breaks hidden, so subrow locations start unbroken before
			// gaps are added.
			m_hide_page_breaks = true;
			CalculateRowLayout(context, painters);
			m_hide_page_breaks = false;
			//Reposition pagebreaks
			int max_subrow_count = painters.MaxSubRowCount;
			int extra_space_below = 0;
			for (int i = 0; i < max_subrow_count; i++)
			{
				int sub_row_loc = painters.GetSubRowLocation(i);
				// Each subrow keeps all gaps added above it, so 20 required before subrow 2 also
				// shifts every later subrow by 20.
				painters.SetSubRowLocation(i, sub_row_loc + extra_space_below);
				int req_space = painters.RequiredSpaceBeforeSubrow(context, i);
				if (req_space != 0)
				{
					extra_space_below = extra_space_below + req_space;
					painters.SetSubRowLocation(i, sub_row_loc + extra_space_below);
				}
			}

		}


	}
}
