using System.Drawing ;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Summary description for MasterSingleLineStringBox.
	/// </summary>
	public class MasterSingleLineStringBox : MasterDrawingBox
	{
		private FormattedString			m_formatted_string		;
		
		public 	MasterSingleLineStringBox	(string name) 	:

			base				(name)

		{
			// the result configurator for the formatted string member
			m_formatted_string = new FormattedString () ;
			m_formatted_string.Text = "";
		}

		/// create a duplicate
		public override MasterDrawingBox CreateDataClone()
		{
			MasterSingleLineStringBox box = new MasterSingleLineStringBox ( this.Name ) ;
		
			box.Text = this.Text;
			return box;
		}


		// get/set Text
		public string Text
		{
			get
			{
				return m_formatted_string.Text ;
			}
			set
			{
				if ( value != null )
				{
					m_formatted_string.Text = value ;
				}
				else
				{
					m_formatted_string.Text = "";
				}
			}
		}


		// get the costs to draw this field (normal width)
		protected override int GetMaxWidth_BG ( DrawingContext context ) 
		{
			// Width is a fixed per-character cost, e.g. 8 pixels wide and 12 characters gives 96;
			// min and max are equal because the text is not broken for width.
			return context.FontSize.Width * m_formatted_string.Text.Length ;
		}

		protected override int GetMinWidth_BG ( DrawingContext context )
		{
			return context.FontSize.Width * m_formatted_string.Text.Length ;
		}


		public override bool AnyContentBeforePageBreak ( DrawingContext context, int page_break_location )
		{
			// A break at or above the box top, or at or below one line height, leaves no partly
			// cut line; only a break inside the first line reports content.
			if ( page_break_location <= 0 ) 
			{
				return false ;
			}
			else if ( page_break_location < context.FontSize.Height ) 
			{
				return true ;
			}
			else
			{
				return false ;
			}
		}


		// get the height to draw this field
		protected override int GetBoxHeight_BG ( DrawingContext context, int width, int y ) 
		{
			// fit the strings into the given target width
			m_formatted_string.CharsPerLine = width / context.FontSize.Width ;

			// get height of all lines
			int result = context.FontSize.Height * m_formatted_string.Count ;

			// row data will be printed on more than one page ?
			int next_break = context.Format.GetFirstPageBreak ( y, result ) ;
			// Off screen, a break inside the box pushes the text down to the break, so the gap
			// above it is added, e.g. y 500, break 520 adds 20.
			if ( context.TargetDevice != TargetDevice.Window && next_break > y && next_break < y+result ) 
			{
				result += next_break-y ;
			}

			// Same shift rule as Draw, so the measured height matches where the lines land.
			return result ;
		}

		// draw the box
		protected override void Draw ( DrawingContext context, Rectangle logical_area )
		{
			// Floating content that starts above the clip is redrawn from the clip top, but only
			// when all lines fit before the box bottom; otherwise nothing is drawn.
			if ( context.Format.FloatingContent 
				&& ( context.Clip.Y > logical_area.Y ) ) 
			{
				if ( context.Clip.Y + m_formatted_string.Count * context.FontSize.Height >= logical_area.Y+logical_area.Height ) 
				{
					return ;
				}

				// draw to the floating area, the top of floating area is bigger 
				// then the top of the clipping area (callipers must be drawed
				// from the beginning of the floating area !
				// and the clipping area will be able to hold the hole content

				for ( int line_number = 0; line_number < m_formatted_string.Count; line_number++ )
				{
					context.DrawFloatString ( m_formatted_string[line_number], logical_area.X, context.Clip.Y + (context.FontSize.Height * line_number ));
				}
				return ;				
			}

			int draw_at_y_coord = logical_area.Y ;
			
			// get the height of the string
			int total_height = context.FontSize.Height * m_formatted_string.Count ;
			int end_y = draw_at_y_coord + total_height ;

			// row data will be printed on more than one page ?
			if ( context.TargetDevice != TargetDevice.Window ) 
			{
				int next_break = context.Format.GetFirstPageBreak ( draw_at_y_coord, total_height ) ;
				// Same break rule as GetBoxHeight_BG; moving the start here without adding the gap
				// there would overrun the cell.
				if ( next_break > draw_at_y_coord && next_break < end_y )
				{
					draw_at_y_coord = next_break ;
				}
			}

			for ( int line_number = 0; line_number < m_formatted_string.Count; line_number++ )
			{
				context.DrawString ( m_formatted_string[line_number], logical_area.X, draw_at_y_coord + (context.FontSize.Height * line_number ));
			}
		}

		// determine if only a part of the box can be drawn
		protected override bool CanDraw ( DrawingContext context, Rectangle logical_area ) 
		{
			// can always draw
			return true ;
		}
	}
}
