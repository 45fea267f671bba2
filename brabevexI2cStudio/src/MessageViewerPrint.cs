/*
 * Prints a range of parsed I2C tracer messages as a paged table: a shaded header row, optional
 * fixed-width text columns, a row of flag icons, and hex data bytes that wrap across lines and
 * pages. The constructor holds the message list's mutex while it clamps the message range,
 * measures one character cell of a monospace font and turns the enabled columns into character
 * offsets. PrintPage is called once per page. When a page fills, it stores the resume point in
 * m_msg_start and m_msg_byte_pos and sets HasMorePages, so one instance must serve the pages in
 * order. Every position is a count of character columns and lines, scaled by the measured cell
 * size.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections;
using System.Drawing.Drawing2D;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public class MessageViewerPrint
	{
		// member variables

		private RectangleF m_data_margin;
		/// <summary>
		/// Entry k is the starting character column of table column k, and entry 7 is where the
		/// data bytes begin. Equal neighbouring entries mean column k is hidden. For example, with
		/// only flags and message numbers enabled and 150 messages, the entries are 0, 13, 18, 18,
		/// 18, 18, 18, 18.
		/// </summary>
		private int[] m_column_start;
		private ParsedTracerMessageList m_parsed_msgs;
		/// <summary>
		/// Index of the next message to print; it moves forward between pages.
		/// </summary>
		private int m_msg_start;
		private int m_msg_stop;
		/// <summary>
		/// Index of the first data byte still to print for message m_msg_start; it is nonzero only
		/// while that message's data is split across a page break.
		/// </summary>
		private int m_msg_byte_pos;
		/// <summary>
		/// Current line on the page, counted in cell heights from the top of the data margin.
		/// </summary>
		private int m_current_line;

		private FormattedTraceData m_formatted;

		private Font m_item_font;
		private Font m_item_font_bold;
		private Font m_header_font;
		/// <summary>
		/// Width is the width of one character and height is the height of one line; all layout
		/// math scales by these two values.
		/// </summary>
		private SizeF m_item_font_size;

		private Brush m_head_brush;
		private Brush m_black_brush;
		private Pen m_black_pen;

		private int m_lines_per_page;
		private int m_chars_per_line;

		/// <summary>
		/// Created on the first page, because its colour mode depends on that page's settings.
		/// </summary>
		private IconGdiCollection m_icons;

		public MessageViewerPrint(Hashtable param , 
			ParsedTracerMessageList parsed_msgs , HardwareInfo hwinfo)
		{
			m_parsed_msgs = parsed_msgs;

			// The list is locked so that Count and the formatter see a stable list while the
			// layout is computed.
			m_parsed_msgs.MutexEnter();
			
			m_formatted = new FormattedTraceData( parsed_msgs , hwinfo );

			// Clamps the range to the list; if stop ends up below start, PrintPage prints only the
			// header.
			m_msg_start = Math.Max( 0 , (int)param["start_msg"] );
			m_msg_stop = Math.Min( (int)param["stop_msg"] , 
				m_parsed_msgs.Count - 1);
			m_msg_byte_pos = 0;
			
			m_current_line = 0;

			m_item_font = new Font( "Lucida Console" , 9 );
			m_item_font_bold = new Font( m_item_font , FontStyle.Bold );
			m_header_font = new Font( "Arial" , 9 );

			MeasureFont();

			m_head_brush = new SolidBrush( Color.FromArgb( 208 , 208 , 208 ) );
			m_black_brush = new SolidBrush( Color.Black );
			m_black_pen = new Pen( m_black_brush );

			m_column_start = new int[8];

			m_column_start[0] = 0;

			// Each start equals the previous start, plus that column's width in characters when
			// the column is enabled.
			m_column_start[1] = m_column_start[0];
			if ( (bool)param["flags"] )
				m_column_start[1] += 13;

			m_column_start[2] = m_column_start[1];
			if ( (bool)param["message_no"] )
				m_column_start[2] += parsed_msgs.Count.ToString().Length + 2;

			m_column_start[3] = m_column_start[2];
			if ( (bool)param["i2c_address"] )
				m_column_start[3] += 7;

			m_column_start[4] = m_column_start[3];
			if ( (bool)param["length"] )
				m_column_start[4] += 9;

			m_column_start[5] = m_column_start[4];
			if ( (bool)param["abs_time"] )
				m_column_start[5] += 11;

			m_column_start[6] = m_column_start[5];
			if ( (bool)param["idle_time"] )
				m_column_start[6] += 11;

			m_column_start[7] = m_column_start[6];
			if ( (bool)param["msg_time"] )
				m_column_start[7] += 11;

			m_data_margin = (RectangleF)param["data_margin"];
			// Trims one unit at the top and one at the bottom.
			m_data_margin.Y += 1;
			m_data_margin.Height -= 2;

			CalculateNoLinesChars();

			m_parsed_msgs.MutexExit();
		}

		private void MeasureFont()
		{
			// The temporary Label's window handle gives a screen Graphics, so the cell size uses
			// screen metrics, not printer metrics.
			Label ctrl = new Label();
			Graphics g = Graphics.FromHwnd( ctrl.Handle );

			// font size estimate
			m_item_font_size = g.MeasureString( "XXXXXXXXXX" , m_item_font );
			// Ten characters are measured and the width is divided by ten to get an average width
			// for one character.
			m_item_font_size.Width /= 10;
		}

		private void CalculateNoLinesChars()
		{
			// Truncates to whole cells, e.g. a height of 1000 with 12-unit lines gives 83 lines.
			m_lines_per_page = (int)( m_data_margin.Height / 
				m_item_font_size.Height ) ; 
			m_chars_per_line = (int)( m_data_margin.Width / 
				m_item_font_size.Width );
		}

		private void DrawHeadItem( Graphics g , int pos , string str )
		{
			// Hidden columns get no header box; the data column (7) is always drawn and runs to
			// the right edge of the margin.
			if ( pos < 7 && m_column_start[pos] == m_column_start[pos+1] )
				return;

			float x = m_data_margin.Left + 
				m_column_start[pos] * m_item_font_size.Width;
			float y = m_data_margin.Top + 5;
			float w;
			if ( pos < 7 )
				w = ( m_column_start[pos+1] - m_column_start[pos] ) * 
					m_item_font_size.Width;
			else
				w = m_data_margin.Width - m_column_start[pos] * 
					m_item_font_size.Width;
			float h = m_item_font_size.Height + 3;

			g.FillRectangle( m_head_brush , x , y , w , h );
			g.DrawRectangle( m_black_pen , x , y , w , h );
			g.DrawString( str , m_header_font , m_black_brush , x + 1 , y + 1 );
		}

		private void DrawItemString( Graphics g , 
			string str , float x , float y )
		{
			g.DrawString( str , m_item_font , m_black_brush , 
				m_data_margin.Left + x * m_item_font_size.Width , 
				m_data_margin.Top + y * m_item_font_size.Height );
		}

		private void DrawItemStringBold( Graphics g , 
			string str , float x , float y )
		{
			g.DrawString( str , m_item_font_bold , m_black_brush , 
				m_data_margin.Left + x * m_item_font_size.Width , 
				m_data_margin.Top + y * m_item_font_size.Height );
		}

		private void DrawItemTimeString( Graphics g , 
			string str , float x , float y )
		{
			// replace 'u' with real micro char
			string sub_str = str.Replace( 'u' , 'µ' );

			// align '.' or ':'
			int dec_pos = sub_str.IndexOfAny( new char[] { '.' , ':' } );
			// Left-pads the string so that the first '.' or ':' sits at character 3, e.g. "12.5
			// ms" gets one space. When neither character occurs, IndexOfAny gives -1, so the
			// padding is four spaces.
			if ( dec_pos < 3 )
			{
				dec_pos = 3 - dec_pos;
				sub_str = new string( ' ' , dec_pos ) + sub_str;
			}

			DrawItemString( g , sub_str , x , y );
		}

		private void Flags2Image( Graphics g , ParsedTraceData data , 
			float x , float y )
		{
			// Icons sit in fixed slots 17.2 units apart: address status, direction, start/stop,
			// speed, and address width. A value with no case leaves its slot empty.
			switch( data.i2c_address_status )
			{
			case ParsedTraceData.I2cAddressStatus.NACK:
			case ParsedTraceData.I2cAddressStatus.NACKSecondByte:
				m_icons.DrawNackAddr( g , x , y );
				break;
			case ParsedTraceData.I2cAddressStatus.ACK:
				// An acknowledged address still shows the NACK icon when any data byte was not
				// acknowledged.
				if ( data.nack_pos.Count == 0 )
					m_icons.DrawOk( g , x , y );
				else
					m_icons.DrawNack( g , x , y );
				break;
			}

			switch( data.data_direction )
			{
			case ParsedTraceData.DataDirection.MasterToSlave:
				m_icons.DrawTx( g , x + 17.2f , y );
				break;
			case ParsedTraceData.DataDirection.SlaveToMaster:
				m_icons.DrawRx( g , x + 17.2f , y );
				break;
			}

			if ( data.start_cond && data.stop_cond )
				m_icons.DrawStartStop( g , x + 34.4f , y );
			else if ( data.start_cond )
				m_icons.DrawStart( g , x + 34.4f , y );
			else if ( data.stop_cond )
				m_icons.DrawStop( g , x + 34.4f , y );

			switch( data.speed )
			{
			case ParsedTraceData.BusSpeed.Low:
				m_icons.DrawLowSpeed( g , x + 51.6f , y );
				break;
			case ParsedTraceData.BusSpeed.High:
				m_icons.DrawHighSpeed( g , x + 51.6f , y );
				break;
			}

			// The 7-bit or 10-bit icon appears only when the address status is known.
			if ( data.i2c_address_status != ParsedTraceData.I2cAddressStatus.Unknown )
			{
				if ( data.i2c_address.IsTenBitAddress == false )
					m_icons.Draw7Bit( g , x + 68.8f , y );
				else
					m_icons.Draw10Bit( g , x + 68.8f , y );
			}
		}

		private void Flags2Image( Graphics g , ParsedTraceDataError data , 
			float x , float y )
		{
			switch( data.error_type )
			{
			case ParsedTraceDataError.ErrorType.I2cBusSmbDataLow:
				m_icons.DrawI2cProtocolError( g , x , y );
				break;
			case ParsedTraceDataError.ErrorType.PowerSmbClkOn:
				m_icons.DrawSmbPowerOn( g , x , y );
				break;
			case ParsedTraceDataError.ErrorType.PowerSmbClkOff:
				m_icons.DrawSmbPowerOff( g , x , y );
				break;
			}
		}

		private void DrawFlags( Graphics g , int pos )
		{
			// An entry is either a data message or an error entry; for any other type, nothing is
			// drawn.
			ParsedTraceData sub_data = m_parsed_msgs[pos] as ParsedTraceData;

			if ( sub_data != null )
			{
				Flags2Image( g , sub_data , 
					m_data_margin.Left + m_column_start[0] * m_item_font_size.Width , 
					m_data_margin.Top + m_current_line * m_item_font_size.Height );

				return;
			}

			ParsedTraceDataError sub_data_err =
				m_parsed_msgs[pos] as ParsedTraceDataError;

			if ( sub_data_err != null )
			{
				Flags2Image( g , sub_data_err , 
					m_data_margin.Left + m_column_start[0] * m_item_font_size.Width , 
					m_data_margin.Top + m_current_line * m_item_font_size.Height );

				return;
			}

		}

		private void DrawMsgNumber( Graphics g , int pos )
		{
			if ( m_column_start[1] == m_column_start[2] )
				return;

			string str = m_formatted.GetMessageNo( pos );
			DrawItemString( g , str , m_column_start[1] , m_current_line );
		}

		private void DrawI2cAddress( Graphics g , int pos )
		{
			if ( m_column_start[2] == m_column_start[3] )
				return;

			string str = m_formatted.GetI2cAddress( pos );
			// Asterisks in the formatted address are dropped before printing.
			str = str.Replace( "*" , "" );
			DrawItemString( g , str , m_column_start[2] , m_current_line );
		}

		private void DrawLength( Graphics g , int pos )
		{
			if ( m_column_start[3] == m_column_start[4] )
				return;

			string str = m_formatted.GetLength( pos );
			DrawItemString( g , str , m_column_start[3] , m_current_line );
		}

		private void DrawAbsTime( Graphics g , int pos )
		{
			if ( m_column_start[4] == m_column_start[5] )
				return;

			string str = m_formatted.GetAbsTime( pos , 0 );
			DrawItemTimeString( g , str , m_column_start[4] , m_current_line );
		}

		private void DrawIdleTime( Graphics g , int pos )
		{
			if ( m_column_start[5] == m_column_start[6] )
				return;

			string str = m_formatted.GetIdleTime( pos );
			DrawItemTimeString( g , str , m_column_start[5] , m_current_line );
		}

		private void DrawMsgTime( Graphics g , int pos )
		{
			if ( m_column_start[6] == m_column_start[7] )
				return;

			string str = m_formatted.GetMsgTime( pos );
			DrawItemTimeString( g , str , m_column_start[6] , m_current_line );
		}

		private void DrawData( Graphics g , int pos )
		{
			ParsedTraceData data =
				m_parsed_msgs[pos] as ParsedTraceData;

			if ( data == null )
				return;

			// calculate how many bytes data of a row
			int bytes_per_row = ( m_chars_per_line - m_column_start[7] ) / 3;

			int nack_no = 0;
			float x;

			for ( int i = m_msg_byte_pos ;
				i < data.data.Count ; i++ )
			{
				// The column comes from the byte index modulo the row size, so bytes resumed on a
				// new page keep the same row positions they would have had.
				x = m_column_start[7] + 3 * ( i % bytes_per_row );
				// Bytes listed in nack_pos are drawn in bold; the list is matched in ascending
				// order as i increases.
				if ( nack_no < data.nack_pos.Count && 
					i == (int)data.nack_pos[nack_no] )
				{
					DrawItemStringBold( g , data.data[i].ToString( "X2" ) , (int)x , m_current_line );
					nack_no ++ ;
				}
				else
					DrawItemString( g , data.data[i].ToString( "X2" ) ,
						(int)x , m_current_line );

				// After the last byte of a full row, the line advances. If the page is then full,
				// the next byte index is saved and the method returns without resetting it.
				if ( i % bytes_per_row == bytes_per_row-1 )
				{
					m_current_line ++;

					if ( m_current_line >= m_lines_per_page )
					{
						m_msg_byte_pos = i + 1;
						return;
					}
				}

				if ( i+1 == data.data.Count )
					break;
			}

			// Moves past a partly filled row. If the last byte also completed a row, this leaves
			// one empty line after the message, and a message with no bytes still takes one line.
			m_current_line ++;

			m_msg_byte_pos = 0;
		}

		public void PrintPage( PrintPageEventArgs event_args )
		{
			// The list stays locked for the whole page.
			m_parsed_msgs.MutexEnter();

			Graphics g = event_args.Graphics;
			g.InterpolationMode = InterpolationMode.NearestNeighbor;

			// The icon set is built with the monochrome option when the page does not print in
			// colour.
			if ( m_icons == null )
			{
				m_icons = new IconGdiCollection( 
					event_args.PageSettings.Color == false );
			}

			// header
			DrawHeadItem( g , 0 , "Flags" );
			DrawHeadItem( g , 1 , "No." );
			DrawHeadItem( g , 2 , "Addr." );
			DrawHeadItem( g , 3 , "Length" );
			DrawHeadItem( g , 4 , "Abs. Time" );
			DrawHeadItem( g , 5 , "Idle Time" );
			DrawHeadItem( g , 6 , "Msg. Time" );
			DrawHeadItem( g , 7 , "Data" );

			m_current_line += 2;
			
			event_args.HasMorePages = false;

			for ( int i = m_msg_start ;
				i <= m_msg_stop ; i++ )
			{
				// The text and icon columns are drawn only for the first part of a message; a
				// continuation on a new page shows only its remaining data bytes.
				if ( m_msg_byte_pos == 0 )
				{
					DrawFlags( g , i );
					DrawMsgNumber( g , i );
					DrawI2cAddress( g , i );
					DrawLength( g , i );
					DrawAbsTime( g , i );
					DrawIdleTime( g , i );
					DrawMsgTime( g , i );
				}
				
				DrawData( g , i );

				if ( m_current_line >= m_lines_per_page )
				{
					// a finished message continues with the next one
					m_msg_start = ( m_msg_byte_pos == 0 ) ? i + 1 : i;
					m_current_line = 0;

					event_args.HasMorePages = true;
					break;
				}
			}

			m_parsed_msgs.MutexExit();
		}

	}
}
