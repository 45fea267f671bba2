/*
 * Caches, for one testpin signal, which index ranges of a TimeViewerTestPinList change state too
 * densely to draw at the current zoom. GetNotDrawable turns a timestamp window into index bounds.
 * UpdateParsedRange then classifies only the indexes not yet covered by m_parsed_range, and
 * CreateNotDrawableList cuts the matching pieces out of m_not_drawable. Both caches hold sorted,
 * inclusive index ranges that InsertElementIntoList merges when they touch. Both are valid for one
 * zoom level only, so TriggerZoomChanged must be called whenever the time span per pixel changes.
 */
using System;
using System.Collections;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.TimeViewer
{
	

	/// <summary>
	/// Inclusive range of list indexes: both index_start and index_stop belong to it, so [3..3]
	/// holds one index.
	/// </summary>
	class TestpinListRange : System.ICloneable
	{
		public	int		index_start;
		public	int		index_stop;

		/// <summary>
		/// Returns a separate object, so callers can clip the copy without altering a cached range.
		/// </summary>
		public Object Clone()
		{
			TestpinListRange temp = new TestpinListRange();

			temp.index_start = index_start;
			temp.index_stop = index_stop;

			return temp;
		}

		public bool IsElementOf( int index )
		{
			if( index >= index_start && index <= index_stop )
				return true;
			else
				return false;
		}
	}

	class TestpinNotDrawable
	{
		/// <summary>
		/// Number of slots the window is divided into; the window length divided by it gives the
		/// average time per item that a run must exceed on one side to count as drawable.
		/// </summary>
		uint	m_max_number_elements;

		TimeViewerTestPinList m_testpins_list;

		/// <summary>
		/// Not-drawable ranges and already examined ranges; both are sorted by index_start, and
		/// touching neighbours are merged on insert.
		/// </summary>
		ArrayList m_not_drawable;
		ArrayList m_parsed_range;

		/// <summary>
		/// Bit mask applied to each item's status to isolate this testpin.
		/// </summary>
		byte m_testpin_number = 0;

		public TestpinNotDrawable( TimeViewerTestPinList testpins_list, byte testpin_number, uint max_number_elements )
		{
			m_parsed_range = new ArrayList();
			m_not_drawable = new ArrayList();
			m_testpins_list = testpins_list;
			m_testpin_number = testpin_number;
			m_max_number_elements = max_number_elements;
		}

		/// <summary>
		/// Both caches depend on min_delta_ts, which is derived from the window length, so a new
		/// zoom makes every earlier classification stale.
		/// </summary>
		public	void	TriggerZoomChanged()
		{
			m_parsed_range.Clear();
			m_not_drawable.Clear();

		}
		/// <summary>
		/// Requires ts_stop &gt; ts_start. Example: window 0..2000 with 200 elements gives
		/// min_delta_ts 10, so a run whose items are on average at most 10 ticks apart on both
		/// sides is not drawable.
		/// </summary>
		public ArrayList GetNotDrawable( ulong ts_start, ulong ts_stop )
		{
		
			if( ts_stop < ts_start + 1 )
				throw new ArgumentOutOfRangeException();

			bool retry; 
			int index_start, index_stop;
			ulong min_delta_ts = ( ts_stop - ts_start )/ m_max_number_elements; 		

			// An exception during the update (for example, when the list grows while it is being
			// read) leads to recomputing the indices and trying again. If the list size did not
			// change during the attempt, the exception is passed on to the caller.
			do
			{
				int count_before = m_testpins_list.Count;
				index_start = m_testpins_list.Get_IndexByTimestamp( ts_start );
				index_stop = m_testpins_list.Get_IndexByTimestamp( ts_stop );

				try
				{
					UpdateParsedRange( index_start, index_stop, min_delta_ts );
					// Success sets retry to true, which ends the loop; here the flag means no
					// further attempt is needed.
					retry = true;
				}
				catch (System.Exception)
				{
					if( m_testpins_list.Count == count_before )
						throw;
					// The list grew during the attempt, so the indexes computed above may be
					// stale; loop and recompute them.
					retry = false;
				}

			}while( !retry );


			return CreateNotDrawableList( index_start, index_stop );
		}

		/// <summary>
		/// Returns the first part of index_start..index_stop not yet in m_parsed_range, or null
		/// when one cached range covers index_start through index_stop. Example: cached [0..9] and
		/// [20..29], request 5..25: 5 lies in [0..9], so start becomes 10, i moves on to [20..29],
		/// and stop becomes min(25, 19) = 19, giving [10..19].
		/// </summary>
		private TestpinListRange GetRangeToBeParsed( int index_start, int index_stop )
		{
		
			int current_start = 0, current_stop = 0;
			int i;
			TestpinListRange return_range = new TestpinListRange();
			
			//No Entry
			if( m_parsed_range.Count == 0 )
			{
				return_range.index_start = index_start;
				return_range.index_stop = index_stop;

				return return_range;
			}


			current_stop = ((TestpinListRange)m_parsed_range[m_parsed_range.Count -1]).index_stop;

			// No cached range reaches index_start, so the whole request is unparsed.
			if( index_start > current_stop )
			{
				return_range.index_start = index_start;
				return_range.index_stop = index_stop;

				return return_range;
			}

			for( i = 0; i < m_parsed_range.Count ; i++ )
			{
		
				current_start = ((TestpinListRange)m_parsed_range[i]).index_start;
				current_stop = ((TestpinListRange)m_parsed_range[i]).index_stop;

				// index_start lies in a gap before range i, so the result ends just before range i
				// starts.
				if( current_start > index_start )
				{
					return_range.index_start = index_start;
					break;
				}

				if( ((TestpinListRange)m_parsed_range[i]).IsElementOf( index_start ) )
				{
					// Start right after the cached range; i++ makes the following cached range
					// bound the stop.
					return_range.index_start = current_stop + 1;
					i++;
					if( current_stop >= index_stop )
						return null;
					else
						break;
				}
	
			}//for

			if( i >= m_parsed_range.Count )
				return_range.index_stop = index_stop;
			else
			{
				current_start = ((TestpinListRange)m_parsed_range[i]).index_start;
				return_range.index_stop = Math.Min( index_stop, current_start -1);

			}
						
			return return_range;
		}

		/// <summary>
		/// Keeps the list sorted and merges the new range with a neighbour it touches (stop + 1 ==
		/// start). Overlaps are not merged. Example: list [0..4],[10..14] and new [5..9]: [0..4]
		/// touches it before and [10..14] after, so the list becomes the single range [0..14].
		/// </summary>
		private void InsertElementIntoList( ArrayList list, TestpinListRange new_range )
		{
			if( list.Count == 0 )
			{
				list.Add( new_range );
				return;
			}


			int i ,stored_start, stored_stop;
			bool pre_is_border = false;

			for( i = 0 ; i<list.Count ; i++ )
			{
				stored_start = ((TestpinListRange)list[i]).index_start;
				stored_stop = ((TestpinListRange)list[i]).index_stop;

				if( stored_stop + 1  == new_range.index_start )
				{
					pre_is_border = true;	
					break;
				}

				if( stored_start > new_range.index_start )//wenn index rein wird, index-1 , da automat. danach wieter
				{//item im speicherliste gefunden
					// Steps back to the predecessor; this is -1 when the new range precedes every
					// entry, so the insert below lands at position 0.
					i--;
					break;
				}//if

				
			}//for

			// No entry starts after the new range, so the last entry is the predecessor.
			if( i == list.Count )
				i--;

			bool post_is_border = false;
			if( i+1 < list.Count )
			{
				stored_start = ((TestpinListRange)list[i+1]).index_start;
				if(  new_range.index_stop + 1 == stored_start )
				{
					post_is_border = true;
				}
			}

			if( !pre_is_border )
			{
				if( post_is_border )
				{
					((TestpinListRange)list[i+1]).index_start = new_range.index_start;
					return;
				}
				else
				{
					list.Insert( i+1, new_range );
					return;
				}
			}
			else
			{
				if( post_is_border )
				{
					((TestpinListRange)list[i]).index_stop = ((TestpinListRange)list[i+1]).index_stop;
					list.RemoveAt( i + 1 );
					return;
				}
				else
				{
					((TestpinListRange)list[i]).index_stop = new_range.index_stop;
					return;
				}
			}

			
		}//InsertElementIntoList

		/// <summary>
		/// Walks each unparsed part of the request run by run, where a run is a stretch of items
		/// with the same masked status. A run is drawable when its average time per item, toward
		/// the next run or toward the previous run, exceeds min_delta_ts. Consecutive non-drawable
		/// runs are gathered into one range for m_not_drawable. The outer loop ends when a run
		/// reaches the end of the list, or when GetRangeToBeParsed finds nothing left.
		/// </summary>
		private void UpdateParsedRange( int index_start, int index_stop, ulong min_delta_ts )
		{
			TestpinListRange parse_range = new TestpinListRange();
			TestpinListRange temp_range = new TestpinListRange();
			ArrayList temp_list = new ArrayList();
			InputTestpinsMessage item, item_next=null, item_preview = null;

			int i, temp_list_index, max_index, min_index;
			bool inserted;
			bool status_back = false, last_item = false;
			bool change_border_status1, change_border_status3;

			int tst_size;
			int lower_border_index = 0, upper_border_index;

			RemoveOldRanges();


			//parsed list
			lower_border_index = 0;

			upper_border_index = m_testpins_list.Count -1;

			tst_size = m_testpins_list.Count;
			do
			{
				parse_range = GetRangeToBeParsed( index_start, index_stop );
				if( parse_range == null )
					return;

				// change_border_status3 holds the previous run's classification and
				// change_border_status1 the current one; true means drawable.
				change_border_status3 = true;
				change_border_status1 = true;
					
				temp_range.index_start = -1;

				for( i = parse_range.index_start ; i <= parse_range.index_stop ; )
				{
					item = m_testpins_list.Get_Item( i );
					byte current_testpin_status = (byte)(item.status & m_testpin_number);

					// max_index becomes the first index after i with a different status, or
					// upper_border_index + 1 when the run reaches the list end.
					for( max_index = i+1 ; max_index <= upper_border_index ; max_index++ )
					{
						item_next = m_testpins_list.Get_Item( max_index );
						byte next_testpin_status = (byte)(item_next.status & m_testpin_number);

						if( next_testpin_status != current_testpin_status )
							break;
						
					}

					if( max_index > upper_border_index )
						last_item = true;
					else
						last_item = false;

					
					// temp_list_index becomes the last index before i with a different status, or
					// -1 when there is none.
					for( temp_list_index = i-1 ; temp_list_index >= lower_border_index ; temp_list_index-- )
					{
						item_preview = m_testpins_list.Get_Item( temp_list_index );
						byte next_testpin_status = (byte)(item_preview.status & m_testpin_number);

						if( next_testpin_status != current_testpin_status )
							break;
						
					}

					// With lower_border_index 0, this is true only for the first run of the list,
					// which is always treated as drawable.
					if( temp_list_index +1 == lower_border_index )
						status_back = true;
					else
						status_back = false;
			

					if( status_back )
					{
						change_border_status1 = true;
					}
						
					else if( !last_item )
					{

						// Average ticks per item forward and backward. Example: item at 100 with
						// the next change at index i+4 and timestamp 140 gives 10; with
						// min_delta_ts 10 this side does not make the run drawable.
						ulong time_delta_iprew = (item_next.timestamp - item.timestamp)/ (ulong)( max_index - i);
						ulong time_delta_is = (item.timestamp -item_preview.timestamp )/ (ulong)( i - temp_list_index);
						if( time_delta_iprew > min_delta_ts || time_delta_is > min_delta_ts )
						{
							change_border_status1 = true;
						}
						else
							change_border_status1 = false;
					}
						
					
					// A change from drawable to not drawable opens a range at i; a change back
					// closes it at i - 1.
					if( !last_item )
					{
						if( change_border_status3 && !change_border_status1 )
							temp_range.index_start = i;
						else if( !change_border_status3 && change_border_status1 )
						{
							temp_range.index_stop = i - 1 ;
							temp_list.Add( temp_range );
							temp_range = new TestpinListRange();
							temp_range.index_start = -1;

						}
					}
					else
					{
						// This run reaches the list end, so the previous classification is kept.
						// If that was not drawable, parse_range ends before i, which leaves index
						// i onward unparsed for a later call.
						if( !change_border_status3 )
						{
							parse_range.index_stop = i-1;
							break;
						}
					}

					change_border_status3 = change_border_status1;
					
					// Advances to the last item of the run, or by one for a single-item run.
					// Example: run i..i+2 gives max_index i+3, a step of 2 to i+2, then a step of
					// 1 to i+3.
					i += Math.Max( max_index - i -1 , 1 );

				}//for

				// Closes a not-drawable range that is still open when the part ends.
				if( temp_range.index_start != -1)
				{
					temp_range.index_stop = i-1;
					temp_list.Add ( temp_range );
					temp_range = new TestpinListRange();
				}

				for( min_index = 0; min_index < temp_list.Count ; min_index++ )
				{
					InsertElementIntoList( m_not_drawable, (TestpinListRange) temp_list[ min_index]);
				}
			
				temp_list.Clear();

				// A part that the break above cut down to nothing is not recorded as parsed.
				if( parse_range.index_stop >= parse_range.index_start )
					InsertElementIntoList( m_parsed_range, parse_range);

			}while( !last_item );
    	}

		/// <summary>
		/// An empty list invalidates every cached index, so both caches are dropped; otherwise
		/// leading ranges ending before start_index are counted and removed.
		/// </summary>
		private void RemoveOldRanges()
		{
			if( m_testpins_list.Count == 0 )
			{
				m_not_drawable.Clear();
				m_parsed_range.Clear();
				return;
			}

			int i;
			int start_index = 0;
			int remove_elements = 0;

			for( i = 0 ; i < m_not_drawable.Count ; i++ )
			{
				if( start_index > ((TestpinListRange)m_not_drawable[i]).index_stop )
					remove_elements++;

				if( ((TestpinListRange)m_not_drawable[i]).index_start > start_index )
					break;
			}

			if( remove_elements > 0 )
				m_not_drawable.RemoveRange( 0, remove_elements );

			remove_elements = 0;
			for( i = 0 ; i < m_parsed_range.Count ; i++ )
			{
				if( start_index > ((TestpinListRange)m_parsed_range[i]).index_stop )
					remove_elements++;

				if( ((TestpinListRange)m_parsed_range[i]).index_start > start_index )
					break;
			}

			if( remove_elements > 0 )
				m_parsed_range.RemoveRange( 0, remove_elements );
		}

		/// <summary>
		/// Clones the cached not-drawable ranges that touch index_start..index_stop and clips the
		/// first and last of them to these bounds. Example: cache [3..8],[15..20] and request 5..17
		/// return [5..8] and [15..17]. If no range reaches index_start, i equals Count and the
		/// result is empty.
		/// </summary>
		private ArrayList CreateNotDrawableList( int index_start, int index_stop )
		{
		
			ArrayList return_list = new ArrayList();

			int i, j, current_index, nv_start_index, nv_stop_index;

			
			for( i = 0 ; i < m_not_drawable.Count ; i++ )
			{
				nv_start_index = ((TestpinListRange) m_not_drawable[i]).index_start;
				nv_stop_index = ((TestpinListRange) m_not_drawable[i]).index_stop;

				if(	((TestpinListRange)m_not_drawable[i]).IsElementOf( index_start ) || nv_start_index > index_start )
					break;
									
			}
			
			for( j = i ; j < m_not_drawable.Count ; j++ )
			{
				nv_start_index = ((TestpinListRange) m_not_drawable[j]).index_start;
				nv_stop_index = ((TestpinListRange) m_not_drawable[j]).index_stop;

				if(	((TestpinListRange)m_not_drawable[j]).IsElementOf( index_stop ) )
				{
					break;
				}
				else if( nv_stop_index > index_stop )
				{
					// Range j starts after index_stop, so it is excluded.
					j--;
					break;
				}
					
			}

			if( j == m_not_drawable.Count )
				j--;

			for(current_index = i; current_index <= j ; current_index++ )
			{
				return_list.Add( ((TestpinListRange)m_not_drawable[current_index]).Clone() );
			}

			if( return_list.Count > 0 )
			{
				((TestpinListRange)return_list[0]).index_start = Math.Max(((TestpinListRange)return_list[0]).index_start, index_start);
				((TestpinListRange)return_list[return_list.Count -1]).index_stop = Math.Min(((TestpinListRange)return_list[return_list.Count -1]).index_stop, index_stop);
			}
			return return_list;
		}

	}
}
