using System;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Summary description for MasterCellSingleBoxPainter.
	/// </summary>
	public class MasterCellSingleBoxPainter : MasterCellPainter
	{
		// temporary boxes for sygnalling errors  ...
		private MasterSingleLineStringBox		m_error_message_box =null ;

		// ... or the normal content
		private MasterDrawingBox				m_normal_content_box =null ;

		// get the box to display
		private MasterDrawingBox				m_box 
		{
			// An empty error text means the normal content is shown; any non-empty text replaces
			// that content in measuring, page breaks and drawing.
			get
			{
				if (m_error_message_box.Text.Length == 0)
				{
					return m_normal_content_box;
				}
				else
				{
					return m_error_message_box;
				}
			}
		}

		// create a copy (deep copy for data !) of this object		
		public override MasterCellPainter CreateDataClone ()
		{
			// The content box is cloned; the error text is copied as a string into the new
			// painter's own error box.
			MasterDrawingBox			box = m_normal_content_box.CreateDataClone () ;
			MasterCellSingleBoxPainter	painter = new MasterCellSingleBoxPainter (box) ;

			painter.ErrorMessage = this.ErrorMessage ;
			return painter ;
		}

		// set an error message of the display
		public string ErrorMessage 
		{
			get 
			{
				return m_error_message_box.Text ;
			}
			set 
			{
				// Null is stored as empty, which switches the painter back to the normal content.
				if ( value == null ) 
				{
					value = "" ;
				}

				if ( ! value.Equals ( m_error_message_box.Text ) ) 
				{
					m_error_message_box.Text = value ;
				}
			}
		}

		// make painter (only box must be known and set for layout item)
		public MasterCellSingleBoxPainter ( MasterDrawingBox box )
		{
			m_normal_content_box	= box ;
			m_error_message_box		= new MasterSingleLineStringBox ("") ;
			// The error box starts empty, so a new painter shows its content box.
			m_error_message_box.Text = "" ;
		}

		// determine if there is any content before the given page_break_location in the cell painter
		protected override bool IsPageBreakBeforeFirstLine ( DrawingContext context, int page_break_location )
		{
			// Box methods work in content-relative coordinates, so the absolute break position is
			// shifted by the content top.
			return m_box.AnyContentBeforePageBreak ( context, page_break_location - LogicalCellContentArea(context.Format).Y ) ;
		}

		// get access to normal stuff
		public MasterDrawingBox Box 
		{
			get
			{
				return m_box ;
			}
		}


		// cost functions delegated  to member
		protected override int GetMaximalContentWidth ( DrawingContext context )
		{
			return m_box.GetMaxWidth (context) ;
		}
		protected override int GetMinimalContentWidth ( DrawingContext context )
		{
			return m_box.GetMinWidth (context) ;
		}
		protected override int GetNeededContentHeight ( DrawingContext context, int cell_width ) 
		{
			// Passes the content top as y, so page breaks are located at the cell's current place;
			// LogicalCellArea must be set before measuring.
			return m_box.GetBoxHeight ( context, cell_width, LogicalCellContentArea(context.Format).Y ) ;
		}

		// Draw the boxes itself
		protected override void DrawBg ( DrawingContext context )
		{
			m_box.DrawBox ( context, LogicalCellContentArea(context.Format));
		}

		// get the last height of this box (that is the optimal page break) which is before 
		// end_of_page
		public override int GetPreferredPageBreakLocation ( DrawingContext context, int end_of_page )
		{
			throw new Exception() ;
		}
	}
}
