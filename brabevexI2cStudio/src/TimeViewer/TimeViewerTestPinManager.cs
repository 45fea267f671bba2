/*
 * Produces the drawable pixel segments of one testpin signal for a view window, and answers
 * navigation queries between testpin events. GetParsedSignalList clears the caller's list and
 * converts the window start and image width into a stop timestamp. It asks TestpinNotDrawable for
 * ranges too dense to draw, builds transition items through ParseMessages and
 * TimeViewerTestPinParser, and ConvertToPixel appends them in window-relative pixels. ZoomChanged
 * must be called when the time scale changes so that the not-drawable cache is rebuilt. The jump
 * methods move between item timestamps and record the reached index in m_current_jump_index.
 */
using System;
using System.Collections;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.TimeViewer
{
	public class TimeViewerTestPinManager
	{
		TimeViewerTestPinParser m_testpin_parser;
		TimeViewerTestPinList m_testpin_virtual_list;
		TestpinNotDrawable m_testpin_notdrawable;
		TimeViewerConvertor m_convertor;
		/// <summary>
		/// Raw message blocks indexed by ListPosition.tst_list_index; its Count is the emptiness
		/// check used before virtual-list lookups.
		/// </summary>
		InputTestpinsMessageList m_testpin_list;
		/// <summary>
		/// Not-drawable index ranges for the current window, replaced whenever GetParsedSignalList
		/// sees a window of positive length.
		/// </summary>
		ArrayList m_notdrawable_index_list;
		/// <summary>
		/// List owned by the caller; every GetParsedSignalList call clears and refills it.
		/// </summary>
		ArrayList m_drawable_testpin_list;
		/// <summary>
		/// Absolute pixel coordinates of the window edges, where end = start + image width.
		/// </summary>
		BigInteger m_abs_start_pixels;
		BigInteger m_abs_end_pixels;
		BigInteger m_abs_difference;
		int m_current_jump_index = 0;
		/// <summary>
		/// Bit mask selecting this testpin from each message's status.
		/// </summary>
		byte m_testpin_number = 1;

		public TimeViewerTestPinManager( ArrayList drawable_testpin_list, InputTestpinsMessageList testpin_list, 
			TimeViewerConvertor convertor, byte testpin_number)
		{
			m_drawable_testpin_list = drawable_testpin_list;
			m_testpin_number = testpin_number;
			m_testpin_list = testpin_list;
			m_testpin_virtual_list = new TimeViewerTestPinList( testpin_list );
			m_testpin_virtual_list.TestPinNumber = testpin_number;
			m_testpin_parser = new TimeViewerTestPinParser( testpin_list, convertor, testpin_number );
			// Dividing the window into 200 slots makes a run drawable only when its items are on
			// average more than window/200 ticks apart on at least one side.
			m_testpin_notdrawable = new TestpinNotDrawable( m_testpin_virtual_list, testpin_number, 200 );
			m_convertor = convertor;
			m_notdrawable_index_list = new ArrayList();
			m_abs_start_pixels = new BigInteger();
			m_abs_end_pixels = new BigInteger();
			m_abs_difference = new BigInteger();
		}

		public byte TestPinNumber
		{
			get
			{
				return m_testpin_number;
			}
			// Updates the mask of this object's virtual list; the parser and the not-drawable
			// cache keep the number passed to the constructor.
			set
			{
				m_testpin_virtual_list.TestPinNumber = value;
				m_testpin_number = value;
			}
		}

		/// <summary>
		/// Returns the value from ConvertToPixel, or 0 when there is no data. Example: start pixel
		/// 1000 and width 800 give end pixel 1800, which is converted back to stop_ts for the
		/// not-drawable query.
		/// </summary>
		public int GetParsedSignalList( ulong start_ts, int image_width)
		{
		
			ulong stop_ts;
			ArrayList parsed_valid_list = new ArrayList();
			

			m_drawable_testpin_list.Clear();

			if( m_testpin_virtual_list.Count <= 0 )
				return 0;

			m_testpin_virtual_list.Get_IndexByTimestamp( start_ts );

			m_abs_start_pixels = m_convertor.TimeStamp2Coord( start_ts );
			m_abs_difference = image_width;
			m_abs_end_pixels = m_abs_start_pixels + m_abs_difference; 
			stop_ts = m_convertor.Coord2TimeStamp( m_abs_end_pixels );
		
			// A zero-length window would make GetNotDrawable throw, so in that case the ranges
			// from the previous call are kept.
			if( stop_ts > start_ts )
				m_notdrawable_index_list = m_testpin_notdrawable.GetNotDrawable( start_ts, stop_ts );
			

			parsed_valid_list = ParseMessages( start_ts,image_width);

			return ConvertToPixel( parsed_valid_list, start_ts, image_width);

		}

		/// <summary>
		/// Collects transition items from the index of start_ts until the last added item ends at
		/// least image_width pixels right of the window start, or until the list runs out. Each
		/// not-drawable range becomes a single intNotDrawable item. Any exception is logged, and
		/// the items gathered so far are returned.
		/// </summary>
		private ArrayList ParseMessages( ulong start_ts, int image_width)
		{
			
			BigInteger last_x_coord = new BigInteger();
			BigInteger current_delta = new BigInteger();
			ArrayList parsed_validlist = new ArrayList();
			
			TestPinItemType item_type = TestPinItemType.StartHigh;
			

			internalTransition item ;
		
			bool has_notdrawable = true;

			int list_index = 0;
			int	next_index = 0;
			int current_notdrawable_index ;
			int tst_size = m_testpin_virtual_list.Count;
			int notdrawable_list_index=0;
			

			try
			{

				m_abs_start_pixels = m_convertor.TimeStamp2Coord( start_ts );

				m_abs_difference = image_width;
				m_abs_end_pixels = m_abs_start_pixels + m_abs_difference;

				list_index = m_testpin_virtual_list.Get_IndexByTimestamp( start_ts);

				current_notdrawable_index = m_notdrawable_index_list.Count;
 
				if( current_notdrawable_index <= 0 )
					has_notdrawable = false;

				item_type = TestPinItemType.intNotDrawable;

				do
				{
						if( has_notdrawable )
						{
							int next_drwbl_start_index = ((TestpinListRange) m_notdrawable_index_list[notdrawable_list_index]).index_start;

							// When the walk reaches the next not-drawable range, one item spans
							// from the X1 of the item before the range's first index to the X2 of
							// the item before its last index.
							if( list_index == next_drwbl_start_index )
							{
							
								internalTransition new_item = new internalTransition();
								int next_drwbl_stop_index = ((TestpinListRange) m_notdrawable_index_list[notdrawable_list_index]).index_stop;

								item = m_testpin_parser.GetItem( next_drwbl_start_index - 1 );
								new_item.X1Coord = item.X1Coord;
								item = m_testpin_parser.GetItem( next_drwbl_stop_index - 1 );
								new_item.X2Coord = item.X2Coord;

								new_item.Type = TestPinItemType.intNotDrawable;

								parsed_validlist.Add( new_item );

								// The range ends at the last list index, so the final item is
								// stretched to the window's right edge and parsing stops.
								if( next_drwbl_stop_index == tst_size - 1 )
								{
									item = item = m_testpin_parser.GetItem( next_drwbl_stop_index );
									item.X2Coord = m_abs_end_pixels;
									parsed_validlist.Add( item );
									return parsed_validlist;
								}
								else
								{
									// Resumes at the range's last index, which the general path
									// below then handles.
									list_index = next_drwbl_stop_index;
									notdrawable_list_index++;
									last_x_coord = new_item.X2Coord;
									item_type = TestPinItemType.intNotDrawable;
									if ( notdrawable_list_index >= current_notdrawable_index )
										has_notdrawable = false;
								}

								
							}

						}

						//List der NotDrawables schon gebraucht oder gab am Anfang keine
						item = m_testpin_parser.GetItem( list_index );
						internalTransition item_t = item;

						// Adds the item only when its type differs from the last added type, so a
						// run of equal types keeps only its first item.
						if( item_t.Type != item_type )
						{
							if(	!((item.Type == TestPinItemType.intHighLow && item_type == TestPinItemType.intStartHigh) ||
								( item.Type == TestPinItemType.intLowHigh && item_type == TestPinItemType.intStartLow )) ||
								item.Type != item_type )
							{
								parsed_validlist.Add( item_t );
								last_x_coord = item_t.X2Coord;
								item_type = item.Type;
							}
						}

						// Jumps ahead to Get_NextIndex when it lies at least two past the current
						// index; otherwise steps by one.
						next_index = m_testpin_virtual_list.Get_NextIndex( list_index);

							
						list_index++;
						if( next_index >= (list_index +1) )
							list_index = next_index;

						current_delta = last_x_coord - m_abs_start_pixels;
				
				}while( current_delta.IntValue() < image_width && list_index < tst_size);

				//make arraylist continuing to the end of pixels
				item = (internalTransition)parsed_validlist[parsed_validlist.Count -1];
				// Extends the last segment one pixel past the window end so the line reaches the
				// right edge.
				item.X2Coord = m_abs_end_pixels+1;

			}
			catch(Exception e)
			{
					ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
			} 


			return parsed_validlist;

		}
		
		public	void	ZoomChanged()
		{
			m_testpin_notdrawable.TriggerZoomChanged();
		}
		/// <summary>
		/// Converts items to window-relative pixels with AsTransition. Ends outside the image are
		/// clamped to -2 and image_width + 2, and items ending at or left of pixel 0 are dropped.
		/// Returns the clamped X1 of the last converted item, or 0 for an empty list.
		/// </summary>
		private int ConvertToPixel(ArrayList parsed_testpin_list, ulong start_ts, int image_width)
		{

			BigInteger system_time_value = new BigInteger();
			ArrayList pixel_testpin_list = new ArrayList();
			internalTransition item;
			int last_x2_pixel = 0 ;

			system_time_value = m_convertor.TimeStamp2Coord( start_ts );
		
			for( int i = 0; i < parsed_testpin_list.Count;i++)
			{

				item = (internalTransition)parsed_testpin_list[i];
				Transition pixel_item = new Transition();

				pixel_item = item.AsTransition( system_time_value );

				if( pixel_item.X1Coord < 0 )
					pixel_item.X1Coord = -2;

				if( pixel_item.X2Coord > image_width )
					pixel_item.X2Coord = image_width+2;

				//wenn endpixel <= 0 gibt es keine erstellung
				if( pixel_item.X2Coord > 0 )
					m_drawable_testpin_list.Add( pixel_item );
				last_x2_pixel = pixel_item.X1Coord;

			}

			return last_x2_pixel;
		}

		/// <summary>
		/// Returns the timestamp of the item after the one found for timestamp. When timestamp
		/// already equals that item's, one more item is taken so that repeated calls advance. An
		/// empty list returns timestamp unchanged.
		/// </summary>
		public ulong GetNextTestpinTS( ulong timestamp )
		{
			if( m_testpin_list.Count <= 0 )
				return timestamp;

			int virtual_list_index;
			int next_virtual_list_index;
			InputTestpinsMessage next_position;

			virtual_list_index = m_testpin_virtual_list.Get_IndexByTimestamp( timestamp );
			int tst_size = m_testpin_virtual_list.Count;
			next_virtual_list_index = m_testpin_virtual_list.Get_NextIndex( virtual_list_index );

			next_position = m_testpin_virtual_list.Get_Item( next_virtual_list_index );

			if( timestamp == next_position.timestamp )
			{
				next_virtual_list_index = next_virtual_list_index + 1;
				next_position = m_testpin_virtual_list.Get_Item( next_virtual_list_index );
			}

			timestamp = next_position.timestamp
				;

			m_current_jump_index = next_virtual_list_index;
			return timestamp;
		}


		/// <summary>
		/// ListPosition locates the found item within its block. If timestamp lies after that item:
		/// at the first or last item of a block the search stays on it. At the second-to-last it
		/// stays when the status differs from the block's last item, and otherwise takes the
		/// previous index plus one. Anywhere else it takes the previous index. An equal timestamp
		/// steps to the previous index; an earlier timestamp keeps the found item and sets jump
		/// index 0.
		/// </summary>
		public ulong GetPrevTestpinTS( ulong timestamp )
		{
			if( m_testpin_list.Count <= 0 )
				return timestamp;

			int virtual_list_index = 0;
			int next_virtual_list_index = 0;
			InputTestpinsMessage position;
			ListPosition list_position = new ListPosition();

			virtual_list_index = m_testpin_virtual_list.Get_IndexByTimestamp( timestamp );
			list_position = m_testpin_virtual_list.Get_PositionByTimestamp( timestamp );

			position = m_testpin_virtual_list.Get_PositionItem( list_position );
			if( timestamp > position.timestamp )
			{
				ArrayList temp_tst_list = m_testpin_list[list_position.tst_list_index];

				if( list_position.tst_index == 0 || 
					list_position.tst_index == temp_tst_list.Count -1) 
					next_virtual_list_index = virtual_list_index;
				else if( list_position.tst_index == temp_tst_list.Count -2 )
				{
					position = m_testpin_virtual_list.Get_PositionItem( list_position );
					int virtual_status1 = position.status & m_testpin_number;
					list_position.tst_index = temp_tst_list.Count - 1;
					position = m_testpin_virtual_list.Get_PositionItem( list_position );
					int virtual_status2 = position.status & m_testpin_number;

					if(virtual_status1 != virtual_status2 )
						next_virtual_list_index = virtual_list_index;
					else
					{
						next_virtual_list_index = m_testpin_virtual_list.Get_PreviousIndex( virtual_list_index );
						//immer einen wert weiter damit der graph wirklich ganz links ist
						if( next_virtual_list_index != 0 )
							next_virtual_list_index = next_virtual_list_index +1 ;

						position = m_testpin_virtual_list.Get_Item( next_virtual_list_index );
					}

				}
				else
				{
					next_virtual_list_index = m_testpin_virtual_list.Get_PreviousIndex( virtual_list_index );
					position = m_testpin_virtual_list.Get_Item( next_virtual_list_index );
				}

			}
			else if( timestamp == position.timestamp )
			{
				next_virtual_list_index = m_testpin_virtual_list.Get_PreviousIndex( virtual_list_index );
				position = m_testpin_virtual_list.Get_Item( next_virtual_list_index );
			}

			timestamp = position.timestamp;
			m_current_jump_index = next_virtual_list_index;
			return timestamp;
		}

		/// <summary>
		/// True when timestamp maps to an index inside the virtual list.
		/// </summary>
		public bool NextTSTBlockAvaiable( ulong timestamp )
		{
			if( m_testpin_list.Count <= 0 )
				return false;

			int current_index;

			current_index = m_testpin_virtual_list.Get_IndexByTimestamp( timestamp );

			if( current_index < m_testpin_virtual_list.Count )
				return true;

			return false;
			

		}

		/// <summary>
		/// True when timestamp maps to an index after the first one.
		/// </summary>
		public bool PreviousTSTBlockAvaiable( ulong timestamp )
		{
			if( m_testpin_list.Count <= 0 )
				return false;

			int current_index;

			current_index = m_testpin_virtual_list.Get_IndexByTimestamp( timestamp );

			if( current_index  > 0 )
				return true;

			return false;
		}

		/// <summary>
		/// Scans backwards for the last item whose masked status differs from the final item's;
		/// returns -1 when all items match and 0 when m_testpin_list is empty.
		/// </summary>
		private int GetLastTestpinTransisiton()
		{
			int last_transition_index = 0;
			byte current_testpin_status, next_testpin_status;

			if( m_testpin_list.Count <= 0 )
				return last_transition_index;

			int tst_size = m_testpin_virtual_list.Count;
			InputTestpinsMessage item;
						
			item = m_testpin_virtual_list.Get_Item( tst_size - 1 );
			current_testpin_status = (byte)(item.status & m_testpin_number);
			last_transition_index = tst_size - 1;
			for (; last_transition_index >= 0 ;last_transition_index--)
			{
				item = m_testpin_virtual_list.Get_Item( last_transition_index );
				next_testpin_status = (byte)(item.status & m_testpin_number);

				if( current_testpin_status != next_testpin_status )
					break;
			}

			return last_transition_index;
		}

		/// <summary>
		/// Scans forward for the first item whose masked status differs from item 0's; returns the
		/// list size when all items match and 0 when m_testpin_list is empty.
		/// </summary>
		private int GetFirstTestpinTransisiton()
		{
			int first_transition_index = 0;
			byte current_testpin_status, next_testpin_status;
			
			if( m_testpin_list.Count <= 0 )
				return first_transition_index;
			
			int tst_size = m_testpin_virtual_list.Count;
			InputTestpinsMessage item;

			item = m_testpin_virtual_list.Get_Item( 0 );
			current_testpin_status = (byte)(item.status & m_testpin_number);
			first_transition_index = 0;
			for (; first_transition_index < tst_size ;first_transition_index++)
			{
				item = m_testpin_virtual_list.Get_Item( first_transition_index );
				next_testpin_status = (byte)(item.status & m_testpin_number);

				if( current_testpin_status != next_testpin_status )
					break;
			}

			return first_transition_index;
		}
	}
}
