/*
 * Presents a list of test pin message sublists as one flat index range, where every sublist except
 * the last is followed by one extra slot that stands for the gap after it. Count builds and caches
 * the flat total, Get_Item and Get_ListPosition map a flat index back to a sublist and item, and
 * both return the last item of a sublist for its gap slot. Get_NextIndex, Get_PreviousIndex and
 * Get_IndexByTimestamp navigate by flat index and rely on m_count, so Count must be read after the
 * list changes. Get_PositionByTimestamp searches by timestamp directly in sublist and item terms.
 * Several methods store their result in the shared m_item and m_list_pos fields.
 */
using System;
using System.Collections;
using brabevex.I2cApi.DotNet;
namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Simple position class returns position of timestamp in the list
	/// When the timestamp is not in the list:
	///		the list before or after the gap is returned and 
	///		the index before or after the test pin is returned
	/// </summary>
	public class ListPosition : ICloneable
	{
		/// <summary>
		/// Index of the sublist inside the message list, and index of the item inside that sublist.
		/// </summary>
		public int tst_list_index;
		public int tst_index;

		public ListPosition()
		{
			tst_list_index = 0;
			tst_index = 0;
		}
		public ListPosition(int _tst_list_index, int _tst_index)
		{
			tst_list_index = _tst_list_index;
			tst_index = _tst_index;
		}
        
		public object Clone()
		{
			ListPosition Clone = new ListPosition();
			Clone.tst_list_index = tst_list_index;
			Clone.tst_index = tst_index;
			return Clone;
		}
        
	}

    /// <summary>
    /// Flat layout example: sublists of 3 and 2 items give flat indices 0 to 2 for the first, 3 for
    /// the gap, and 4 to 5 for the second.
    /// </summary>
    public class TimeViewerTestPinList
    {
        private InputTestpinsMessageList m_testpin_list = null;
        private InputTestpinsMessage m_item = null;

        // index count 
        private int         m_count = 0;

        // last item in gottem all list info
        private int         m_list_count = 0;
        /// <summary>
        /// Size of the last sublist when Count was last computed; it is part of the cache key with
        /// m_list_count.
        /// </summary>
        private int         m_item_count = 0;

		/// <summary>
		/// Reused by every Get_ListPosition call, so a caller must Clone the result to keep it past
		/// the next call.
		/// </summary>
		private ListPosition m_list_pos = null;
        private byte        m_testpin_number = 1;

        public TimeViewerTestPinList(InputTestpinsMessageList testpin_list)
        {
            m_testpin_list = testpin_list;
            m_item = new InputTestpinsMessage();
            m_list_pos = new ListPosition();
        }

        /// <summary>
        /// Sums each sublist's size plus one gap slot and subtracts the slot after the last
        /// sublist; for sublists of 3 and 2 this gives 4 + 3 - 1 = 6.
        /// </summary>
        public int Count 
        {
            get 
            {
                if(m_testpin_list.Count <= 0)
                    return 0;
                // The cached total is reused while the number of sublists and the size of the last
                // one are unchanged; changes confined to earlier sublists are not detected.
                if(m_testpin_list.Count == m_list_count)
                {
					ArrayList sublist = m_testpin_list[m_testpin_list.Count - 1];
                    if(sublist.Count == m_item_count)
                        return m_count;
                }
                m_list_count = m_testpin_list.Count;
				ArrayList list = m_testpin_list[m_testpin_list.Count - 1];
                m_item_count = list.Count;
                m_count = 0;

                for(int i = 0; i < m_testpin_list.Count; i++) 
                {
					ArrayList sublist = m_testpin_list[i];
                    m_count += sublist.Count + 1;
                }
                m_count -= 1;
                return m_count;
            }
        }

        public byte TestPinNumber 
        {
            get { return m_testpin_number; }
            set { m_testpin_number = value; }
        }

        public InputTestpinsMessage Get_Item(int index)
        {
            int new_index = index;
            int max_new_index = index;
			int i;
			ArrayList sublist;
            // With a single sublist there are no gap slots, and an index past the end is clamped
            // to the last item.
            if(m_testpin_list.Count == 1) 
            {
                sublist = m_testpin_list[0];
                if(index > sublist.Count - 1)
                    index = sublist.Count - 1;
                return (InputTestpinsMessage)(sublist[index]);
            }
            else
            {
				sublist = m_testpin_list[0];
				for(i = 0; i < m_testpin_list.Count; i++)
				{
					sublist = m_testpin_list[i];
					// Subtracts each sublist's size until the index falls inside one; for sublists
					// of 3 and 2, index 4 leaves 1 after the first list, 0 after its gap, and item
					// 0 of the second.
					new_index = new_index - sublist.Count;
					if(new_index < 0)
						break;
					max_new_index = max_new_index - sublist.Count;
					// Accounts for the gap slot; if the index lands exactly on it, a new object
					// with the last item's timestamp and status is returned, as the existing
					// comment explains.
					new_index = new_index - 1;
					if(new_index < 0)
					{
						// get last item on sub-list a copy 
						// because we must not return items back,
						// but we must indicate the gap underneath		
						InputTestpinsMessage last = (InputTestpinsMessage)sublist[sublist.Count - 1];
						m_item = new InputTestpinsMessage { timestamp = last.timestamp, status = last.status };
									
						return m_item;
					}
					max_new_index = max_new_index - 1;
				}
                // get last item again although a copy is to dangerous for perfomance reasons
				ArrayList list = sublist;
                // Returns the stored item object itself rather than a copy.
                m_item = (InputTestpinsMessage)list[max_new_index]; 
                return m_item;
            }
        }

		/// <summary>
		/// Uses the same walk as Get_Item but reports the sublist and item indices, mapping a gap
		/// slot to the last item of the sublist before it; it has no single-sublist clamp.
		/// </summary>
		public ListPosition Get_ListPosition(int index)
		{
			int new_index = index;
			int max_new_index = index;		
			int i = 0;
			ArrayList sublist = m_testpin_list[0];
			for(i = 0; i < m_testpin_list.Count; i++)
			{
				sublist = m_testpin_list[i];
				new_index = new_index - sublist.Count;
				if(new_index < 0)
					break;
				max_new_index = max_new_index - sublist.Count;
				new_index = new_index - 1;
				if(new_index < 0)
				{									
					m_list_pos.tst_list_index = i;
					m_list_pos.tst_index = sublist.Count - 1;
					return m_list_pos;
				}
				max_new_index = max_new_index - 1;
			}
			// get last item again although a copy is to dangerous for perfomance reasons
			ArrayList list = sublist;
			m_item = (InputTestpinsMessage)list[max_new_index]; 
			m_list_pos.tst_list_index = i;
			m_list_pos.tst_index = max_new_index;
			return m_list_pos;
		}

        /// <summary>
        /// Steps forward from index until the pin bit differs from the start, a sublist's first or
        /// last item is reached, or the end is hit.
        /// </summary>
        public int Get_NextIndex(int index)
        {
            ListPosition list_pos = new ListPosition();
            m_item = Get_Item(index);
            // m_testpin_number is used as a bit mask on status, so only that bit decides whether
            // the level has changed.
            byte my_status = (byte)(m_item.status & m_testpin_number);

            do
            {
                index++;
                // Compares against the cached m_count, which holds the flat total only after Count
                // has been read.
                if(index == m_count)
                {
                    index -= 1;
                    break;
                }
                m_item = Get_Item(index);
                list_pos = Get_ListPosition(index);
				ArrayList list = m_testpin_list[list_pos.tst_list_index];
                // Stops at a sublist's first or last item so navigation lands on each side of a
                // gap.
                if(list_pos.tst_index == list.Count - 1|| list_pos.tst_index == 0)
                    break;
                byte new_status = (byte)(m_item.status & m_testpin_number);
                if(new_status != my_status)
                    break;
            } while(true);
            return index;
        }

        /// <summary>
        /// Mirrors Get_NextIndex backward; indices 0 and 1 return 0 at once, and stepping stops at
        /// index 0.
        /// </summary>
        public int Get_PreviousIndex(int index)
        {
            ListPosition list_pos = new ListPosition();
            if (index <= 1)
                return 0;
            m_item = Get_Item(index);
            list_pos = Get_ListPosition(index);
            byte my_status = (byte)(m_item.status & m_testpin_number);

            do
            {
                index--;
                if(index == 0)
                    break;
                m_item = Get_Item(index);
                list_pos = Get_ListPosition(index);
				ArrayList list = m_testpin_list[list_pos.tst_list_index];
                if(list_pos.tst_index == list.Count - 1|| list_pos.tst_index == 0)
                    break;
                byte new_status = (byte)(m_item.status & m_testpin_number);
                if(new_status != my_status)
                    break;
            } while(true);
            return index;
        }

        /// <summary>
        /// Binary search over flat indices by timestamp, bounded by the cached m_count; gap slots
        /// carry the previous item's timestamp, so they fit the ordering.
        /// </summary>
        public int Get_IndexByTimestamp(ulong timestamp)
        {
            int min_index = 0; //first index
            int max_index = m_count - 1;  //last index
            int found_index;

            while(true) 
            {
                // When the range is narrowed to two neighbors, the lower one is returned, which is
                // the item at or just before the timestamp unless an exact match ended the search
                // earlier.
                if((max_index - min_index) <= 1)
                {
                    found_index = min_index;
                    break;
                }
                int new_index =  min_index + (max_index - min_index)/2;
                m_item = Get_Item(new_index);
                found_index = new_index;
                if(new_index == max_index)
                    break; 
                if(m_item.timestamp < timestamp)
                    min_index = new_index;
                else if(m_item.timestamp > timestamp)
                    max_index = new_index;
                else
                    break;
            }
            return found_index;
        }

        public InputTestpinsMessage Get_PositionItem(ListPosition list_pos)
        {
            ArrayList list = m_testpin_list[list_pos.tst_list_index];
            return (InputTestpinsMessage)(list[list_pos.tst_index]);
        }

        /// <summary>
        /// Returns a new ListPosition each call, unlike Get_ListPosition.
        /// </summary>
        public ListPosition Get_PositionByTimestamp(ulong timestamp)
        {
            ListPosition position = new ListPosition();

            ArrayList list = m_testpin_list[0];
			int i = 0;
            for(i = 0; i < m_testpin_list.Count; i++)
            {
                list = m_testpin_list[i];
                m_item = (InputTestpinsMessage)(list[list.Count - 1]);
                // The first sublist whose last timestamp is at or after the target either contains
                // the timestamp or follows the gap where it falls.
                if(timestamp <= m_item.timestamp)
                {
                    m_item = (InputTestpinsMessage)(list[0]);
                    if(timestamp >= m_item.timestamp)
                        break;
                    // A timestamp inside a gap maps to the last item of the sublist before it; one
                    // before all data maps to position (0,0).
                    if(i > 0)
                    {
                        position.tst_list_index = i-1;
                        list = m_testpin_list[position.tst_list_index];
                        position.tst_index = list.Count-1;
                    }
                    else
                    {
                        position.tst_list_index = 0;
                        position.tst_index = 0;
                    }
                    return position;
                }
            }
            // A timestamp after all data leaves i equal to the sublist count, so it is pulled back
            // to the last sublist, and the binary search there ends near that sublist's last item.
            if(i == m_testpin_list.Count)
                i -= 1;
            position.tst_list_index = i;

            int min_index = 0; //first index
            int max_index = list.Count - 1;  //last index
            int found_index;

            while(true) 
            {
                if((max_index - min_index) <= 1)
                {
                    found_index = min_index;
                    break;
                }
			    int new_index =  min_index + (max_index - min_index)/2;
                m_item = (InputTestpinsMessage)(list[new_index]); 
                found_index = new_index;
                if(new_index == max_index)
                    break; 
                if(m_item.timestamp < timestamp)
                    min_index = new_index;
                else if(m_item.timestamp > timestamp)
                    max_index = new_index;
                else
                    break;
            }
            position.tst_index = found_index;
            return position;
        }
    } // end class TimeViewerTestpinList
} // end namespace
