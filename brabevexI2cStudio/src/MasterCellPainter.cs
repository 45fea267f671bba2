using System.Drawing ;
using System.Windows.Forms ;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Summary description for MasterCellPainter.
	/// </summary>
	public abstract class MasterCellPainter
	{
		// the two rectangles defining the area of content within the cell in a list
		private Rectangle  m_logical_cell_area 		;
		private Rectangle  m_logical_content_area 	;

		// redefine painter into constructor until cell area is defined
		public MasterCellPainter ()
		{
		}

		// create a copy (deep copy for data !) of this object		
		public abstract MasterCellPainter CreateDataClone () ;
			
		// determine if there is any content before the given page_break_location in the cell painter
		public bool NoContentBeforePageBreak ( DrawingContext context )
		{
			// Returns false for breaks outside the cell, true when the break is at or above the
			// content top, and otherwise leaves the answer to the subclass.
			int page_break_location = context.Format.GetFirstPageBreak ( m_logical_cell_area.Y, m_logical_cell_area.Height );
			if ( page_break_location < m_logical_cell_area.Y ) 
			{
				// page break above cell !
				return false ;
			}
			else if ( page_break_location > m_logical_cell_area.Bottom ) 
			{
				// page break below cell !
				return false ;
			}
			else if ( page_break_location <= m_logical_content_area.Y ) 
			{
				// page break above content, content is position be end of cell
				return true ;
			}
			else
			{
				// look at normal content areas
				return IsPageBreakBeforeFirstLine ( context, page_break_location ) ;
			}
		}
		protected abstract bool IsPageBreakBeforeFirstLine ( DrawingContext context, int page_break_location ) ;


		// get the three costs

		// Maximum: no dropout, i.e. each string has its own line
		public int GetMaximalCellWidth ( DrawingContext context )
		{
			// Padding is added on both sides, e.g. content 80 with padding 4 gives 88.
			return GetMaximalContentWidth ( context ) + 2 * context.Format.CellPadding ;
		}
		protected abstract int GetMaximalContentWidth ( DrawingContext context ) ;

		// Minimum - maximal dropout, i.e. smallest wide, only the biggest string is printed
		public int GetMinimalCellWidth ( DrawingContext context )
		{
			return GetMinimalContentWidth ( context ) + 2 * context.Format.CellPadding ;
		}
		protected abstract int GetMinimalContentWidth ( DrawingContext context ) ;

		// get the needed height when the given width are used to dispplay the string
		public int GetNeededCellHeight ( DrawingContext context, int cell_width )
		{
			// Padding comes off the width before measuring and goes back on the height, e.g. width
			// 100 with padding 4 measures the content at 92.
			return GetNeededContentHeight ( context, cell_width - 2 * context.Format.CellPadding ) + 2 * context.Format.CellPadding ;
		}
		protected abstract int GetNeededContentHeight ( DrawingContext context, int cell_width ) ;


		// get a rect containing the logical columns + rows content area
		public Rectangle LogicalCellContentArea ( MasterResultListFormat format ) 
		{
			// Content area is the cell shrunk by the padding on every side; with padding larger
			// than half the cell the size goes negative.
			return new Rectangle ( m_logical_cell_area.X + format.CellPadding, 
				m_logical_cell_area.Y + format.CellPadding, 
				m_logical_cell_area.Width - 2 * format.CellPadding,
				m_logical_cell_area.Height - 2 * format.CellPadding ) ;
		}


		// members to notice a painter that its area has been changed
		public delegate void	PainterLayoutChangedEvent	( ) ;
		public event PainterLayoutChangedEvent PainterLayoutChanged ;

		public Rectangle	LogicalCellArea	
		{
			get 
			{
				return m_logical_cell_area ;
			}
			// The event fires only when at least one of X, Y, Width or Height differs, so
			// assigning an equal rectangle has no effect.
			set 
			{
				// check if new value is different from the old ones
				bool changed = false ;
				if ( value.X != m_logical_cell_area.X				)	changed = true ;
				else if ( value.Y != m_logical_cell_area.Y			)	changed = true ;
				else if ( value.Width != m_logical_cell_area.Width	)	changed = true ;
				else if ( value.Height != m_logical_cell_area.Height)	changed = true ;

				if ( changed ) 
				{
					// update it
					m_logical_cell_area = value ;

					// signal the change
					if ( PainterLayoutChanged != null ) 
					{
						PainterLayoutChanged ( ) ;
					}
				}
			}
		}

		// Draw the box itself
		public void DrawBoxes ( DrawingContext context ) 
		{
			// Draws within LogicalCellArea, so that property must be set before this is called.
			DrawBg (context) ;
		}
		protected abstract void DrawBg 
			( DrawingContext context ) ;

		// get the last height of this box (that is the optimal page break) which is before 
		// end_of_page
		public abstract int GetPreferredPageBreakLocation ( DrawingContext context, int end_of_page ) ;
	}
}
