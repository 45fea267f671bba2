using System;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// An inclusive range of message indices; a single message has index_start == index_stop.
    /// </summary>
    class TracerMessageListRange : ICloneable
    {
        public int index_start;
        public int index_stop;

        public object Clone()
        {
            TracerMessageListRange tmlr = new TracerMessageListRange();
            tmlr.index_start = index_start;
            tmlr.index_stop = index_stop;
            return tmlr;
        }

        public bool IsElementOf (int index)
        {
            if (index >= index_start && index <= index_stop)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Class that contains a list of piece of TracerMessageList that are not drawable.
    /// A TracerMessageList is not drawble when the distance between two subsequent messages is less than three pixels.
    /// E.g: in timing diagram, if two subsequent rectangles are distant less than three pixels they are drawn considering three pixels.
    /// </summary>
    class TracerMessageNotDrawable
    {

        /// <summary>
        /// TracerMessageList that is parsed
        /// </summary>
        private TracerMessageList m_tracer_message_list;
        

        /// <summary>
        /// List containing NonDrawable ranges
        /// </summary>
        private List<TracerMessageListRange> m_not_drawable;

        /// <summary>
        /// List containing Parsed Ranges
        /// </summary>
        private List<TracerMessageListRange> m_parsed_range;

        /// <summary>
        /// Maximim number of elements that can be drawn consecutively on canvas.
        /// </summary>
        private uint m_max_number_elements;
        

        /// <summary>
        /// Initialize the object with the list pass as parameter and with the maximum number of elements that can be drawn consecutively on canvas
        /// </summary>
        /// <param name="list"></param>
        /// <param name="max_number_elements"></param>
        public TracerMessageNotDrawable(TracerMessageList list, uint max_number_elements)
        {
            m_parsed_range = new List<TracerMessageListRange>();
            m_not_drawable = new List<TracerMessageListRange>();
            // The list is shared with its owner, not copied; GetNotDrawable locks on it.
            m_tracer_message_list = list;
            m_max_number_elements = max_number_elements;
        }

        /// <summary>
        /// Call this function when the zoom is modified: destroy the list of range meke available the whole list for analize.
        /// </summary>
        public void TriggerZoomChanged()
        {
            // Cached results depend on min_delta_ts, which comes from the visible span. The cache
            // does not store that value, so both lists must be emptied when the span changes.
            m_parsed_range.Clear();
            m_not_drawable.Clear();
        }

        /// <summary>
        /// Returns the Range that hasnt been parsed yet (if there is any) from index_start to index_stop.
        /// If there isnt any, returns null.
        /// It looks for ranges that have not ben parsed - splitting the range passed if necessary.
        /// Use this function to get back a range to be parsed
        /// </summary>
        /// <param name="index_start"></param>
        /// <param name="index_stop"></param>
        /// <returns></returns>
        private TracerMessageListRange GetRangeToBeParsed(int index_start, int index_stop)
        {
            // Needs m_parsed_range sorted by index_start, with no overlapping or touching ranges.
            // Returns the first unparsed piece at or after index_start, ending before the next
            // parsed range. For example, parsed [0..9] and [20..29] with a request of 5..25 gives
            // 10..19.
            TracerMessageListRange tmlr_to_be_parsed = new TracerMessageListRange();
            int tmp_index;
            int index_to_chek = 0;

            if(m_parsed_range.Count == 0)
            {
                tmlr_to_be_parsed.index_start = index_start;
                tmlr_to_be_parsed.index_stop = index_stop;
                return tmlr_to_be_parsed;
            }

            /* Check for trivial cases */
            index_to_chek  = m_parsed_range[m_parsed_range.Count-1].index_stop;
            // The request begins after every parsed range, so all of it is still unparsed.
            if( index_start > index_to_chek )
            {
                tmlr_to_be_parsed.index_start = index_start;
                tmlr_to_be_parsed.index_stop = index_stop;
                return tmlr_to_be_parsed;
            }

            int i = 0;
            
            while(i < m_parsed_range.Count)
            {
                tmp_index  = m_parsed_range[i].index_start;
                index_to_chek = m_parsed_range[i].index_stop;
                if (tmp_index > index_start)
                {
                    tmlr_to_be_parsed.index_start = index_start;
                    break;
                }
                if( m_parsed_range[i].IsElementOf(index_start))
                {
                    tmlr_to_be_parsed.index_start = index_to_chek + 1;
                    i++;
                    if( index_to_chek < index_stop )
                    {
                        break;
                    }
                    else
                    {
                        // index_start falls in a parsed range that reaches index_stop, so nothing
                        // is left.
                        return null;
                    }
                }
                i++;
            }
            /* Verify if I stopped because there aren't element */
            if (i >= m_parsed_range.Count)
            {
                /* Stuff to be parsed at the end of the list */
                tmlr_to_be_parsed.index_stop = index_stop;
            }
            else
            {
                /* Stop to the last element to be parsed */
                tmp_index = m_parsed_range[i].index_start;
                tmlr_to_be_parsed.index_stop = Math.Min( index_stop, tmp_index-1);
            }

            return tmlr_to_be_parsed;
        }


        /// <summary>
        /// This function insert element sorting the list by index_start
        /// </summary>
        /// <param name="list"></param>
        /// <param name="new_range"></param>
        private void InsertElementIntoList (List<TracerMessageListRange> list, TracerMessageListRange new_range)
        {
            // Keeps the list sorted by index_start and joins new_range with a neighbour that ends just
            // before it or starts just after it. Needs new_range not to overlap any stored range. new_range
            // itself may be stored, so the caller must not reuse it.
            if (list.Count == 0)
            {
                list.Add(new_range);
                return;
            }
            int i = 0, stored_start;
            bool index_start_closed = false;
            bool index_stop_closed = false;


            while (i < list.Count)
            {
                stored_start = list[i].index_start;
                if (list[i].index_stop + 1 == new_range.index_start)
                {
                    index_start_closed = true;
                    break;
                }
                if (stored_start > new_range.index_start)
                {
                    // new_range belongs before list[i], so i becomes the range it follows. This is -1
                    // when new_range precedes them all, and then Insert(0) and list[0] are used.
                    i = i - 1;
                    break;
                }
                i++;
            }


            if (i == list.Count)
            {
                i--;
            }

            // Check if the ranges can be merged
            if ( (i + 1 < list.Count)  )
            {
                stored_start = list[i + 1].index_start;
                if (new_range.index_stop + 1 == stored_start)
                {
                    index_stop_closed = true;
                }
            }

            // Insert branch
            if (index_start_closed == false)
            {
                if (index_stop_closed == false)
                {
                    list.Insert(i+1, new_range);
                }
                else
                {
                    list[i + 1].index_start = new_range.index_start;
                }
            }
            else
            {
                if (index_stop_closed == false)
                {
                    list[i].index_stop = new_range.index_stop;
                }
                else
                {
                    // new_range fills the gap exactly: for example, [0..9] + [10..19] + [20..29] becomes
                    // [0..29].
                    list[i].index_stop = list[i + 1].index_stop;
                    list.RemoveAt(i + 1);
                }

            }

        }
        

        /// <summary>
        /// This function parse the range passed as parameter - if it can parse it.
        /// If some chunks in the range are not parsed they are globbled.
        /// </summary>
        /// <param name="index_start"></param>
        /// <param name="index_stop"></param>
        /// <param name="min_delta_ts"></param>
        private void UpdateParsedRange(int index_start, int index_stop, ulong min_delta_ts)
        {
            TracerMessageListRange range_to_be_parsed = null;
            TracerMessageListRange range_not_drawable = new TracerMessageListRange();
            List<TracerMessageListRange> list = new List<TracerMessageListRange>();

            TracerMessage curr_tracer_message;
            TracerMessage next_tracer_message = null;
            TracerMessage prev_tracer_message = null;

            RemoveOldRanges(); // Remove old stuff

            int i, j, k, FirstElementIndex, LastElementIndex;
            bool prev_index_not_drawable, my_index_not_drawable;
            my_index_not_drawable = false;
            bool sequence_ended = false;
            bool prev_seq_ended = false;
            FirstElementIndex = m_tracer_message_list.FirstElementIndex;
            LastElementIndex = m_tracer_message_list.LastElementIndex;

            int count;
            count = m_tracer_message_list.Count;

            /* Loop until the whole list has been checked */
            do
            {
                /* Select the chunck to be analized  - if not further chuck is returned, return from the function*/
                range_to_be_parsed = GetRangeToBeParsed(index_start, index_stop);
                // Ends when every index in the request is already parsed, or, through the loop
                // condition, once the end of the valid timestamps has been reached.
                if (range_to_be_parsed == null) { return; }

                /* Parse the chunck */
                my_index_not_drawable = true;
                prev_index_not_drawable = true;

                /* Set the remove messages as not */
                range_not_drawable.index_start = -1;

                for (i = range_to_be_parsed.index_start; i <= range_to_be_parsed.index_stop; i++)
                {

                    /* Find previous and next */
                    curr_tracer_message = m_tracer_message_list[i];

                    /* Find the first next index with valid timestamp */
                    for (j = i + 1; j <= LastElementIndex; j++)
                    {
                        next_tracer_message = m_tracer_message_list[j];
                        // UInt64.MaxValue marks a message with no timestamp; such messages are
                        // skipped when looking for neighbours.
                        if (next_tracer_message.timestamp != System.UInt64.MaxValue)
                        {
                            break;
                        }
                    }

                    // With no valid timestamp after i, this element cannot be judged yet. If a run
                    // is open, the chunk is cut to end at i - 1 and the rest is left unparsed, to
                    // be checked on a later call.
                    if (j > LastElementIndex) // End of the sequence
                    {
                        sequence_ended = true;
                    }
                    else
                    {
                        sequence_ended = false;
                    }

                    /* Find the first previous index with valid timestamp */
                    for (k = i - 1; k >= FirstElementIndex; k--)
                    {
                        prev_tracer_message = m_tracer_message_list[k];
                        if (prev_tracer_message.timestamp != System.UInt64.MaxValue)
                        {
                            break;
                        }
                    }

                    // If no earlier valid timestamp exists down to FirstElementIndex, k ends one
                    // below it and the element is treated as widely spaced.
                    if (k + 1 == FirstElementIndex) // Firt element of sequence - search done in ranges previosly analized
                    {
                        prev_seq_ended = true;
                    }
                    else
                    {
                        prev_seq_ended = false;
                    }


                    /* If this element is not drawable -> look at the previous */
                    if (prev_seq_ended)
                    {
                        my_index_not_drawable = true;
                    }
                    else
                    {
                        if (!sequence_ended)
                        {
                            /* Take in consideration special case in which the callback is at the same timestamp (busy)
                             * and in this case the next indexed callabck must be taken: e.g START-BUSY-RECEIVED-BUSY*/
                            if (curr_tracer_message.timestamp == System.UInt64.MaxValue)
                            {
                                // A message with no timestamp is judged on the gap between its
                                // valid neighbours, spread over every position between them. For
                                // example, prev at 100 (k = 4) and next at 130 (j = 7) give 30 / 3
                                // = 10.
                                if ((next_tracer_message.timestamp - prev_tracer_message.timestamp) / (ulong)(j - k) > min_delta_ts)
                                {
                                    my_index_not_drawable = true;
                                }
                                else
                                {
                                    my_index_not_drawable = false;
                                }
                            }
                            else
                            {
                                // Each gap is divided by the number of positions it spans, so
                                // messages without a timestamp share the gap of their valid
                                // neighbours. For example, curr at 100 and next valid at 160 two
                                // positions on gives 60 / 2 = 30. The flag is true when either
                                // averaged gap is larger than min_delta_ts.
                                if (((next_tracer_message.timestamp - curr_tracer_message.timestamp) / (ulong)(j - i) > min_delta_ts)
                                    || ((curr_tracer_message.timestamp - prev_tracer_message.timestamp) / (ulong)(i - k) > min_delta_ts))
                                {
                                    my_index_not_drawable = true;
                                }
                                else
                                {
                                    my_index_not_drawable = false;
                                }
                            }
                        }
                    }
                    if (!sequence_ended)
                    {
                        // A run is recorded only while the flag is false, i.e. both averaged gaps
                        // are at most min_delta_ts. A run opens on the first false after a true.
                        // Each chunk begins as if the previous element were true, so a run
                        // crossing a chunk boundary is saved as two adjacent ranges, which
                        // InsertElementIntoList joins.
                        if (prev_index_not_drawable && !my_index_not_drawable)
                        {
                            range_not_drawable.index_start = i;
                        }
                        else if (!prev_index_not_drawable)
                        {
                            if (my_index_not_drawable == true)
                            {
                                range_not_drawable.index_stop = i - 1;
                                /* Save the range - this is done becaues: next prev_index_not_drawable fault will be in the same iteration (e.g.. 1 1 0 0 1) */
                                list.Add(range_not_drawable);
                                // The saved range is held by reference in the list, so a fresh
                                // object is taken for the next run.
                                range_not_drawable = new TracerMessageListRange();
                                range_not_drawable.index_start = -1;
                            }
                        }
                    }
                    else if( !prev_index_not_drawable )
                    {
                        /* Case : . . . . x x x ( sequence_ended = true ) 1  */
                        range_to_be_parsed.index_stop = i-1; 
                        break;
                    }
                    
                    /* Move previous */
                    prev_index_not_drawable = my_index_not_drawable;


                } // end for

                /* If the last element of the parsed range is not drawable - adjust the range */
                if (range_not_drawable.index_start != -1)
                {
                    // Whether the loop finished or broke, i - 1 is the last index that belongs to
                    // the chunk.
                    range_not_drawable.index_stop = i - 1;
                    list.Add(range_not_drawable);
                }
                foreach( TracerMessageListRange range in list )
                {
                    InsertElementIntoList(m_not_drawable,range);
                }
                list.Clear();

                /* Update the parsed range */
                if (range_to_be_parsed.index_stop >= range_to_be_parsed.index_start)
                {
                    // A chunk cut down to nothing (stop = start - 1) is not recorded as parsed.
                    InsertElementIntoList(m_parsed_range, range_to_be_parsed);
                }
            }
            while (sequence_ended == false);

        }

        /// <summary>
        /// Removes the Ranges that are no longer on the TracerMessageList
        /// </summary>
        private void RemoveOldRanges()
        {
            /* At least I have to check the first element to be removed */
            if (m_tracer_message_list.Count == 0)
            {
                // An empty message list leaves nothing that the stored ranges could refer to.
                m_not_drawable.Clear();
                m_parsed_range.Clear();
                return;
            }

            int first_index = m_tracer_message_list.FirstElementIndex;
            int remove_count = 0;
            int i = 0;
            for (i = 0 ; i < m_not_drawable.Count; i++ )
            {
                // Drops leading ranges that end before the oldest index still in the list. A range
                // straddling that index is kept whole.
                if (first_index > m_not_drawable[i].index_stop)
                {
                    remove_count++;
                }
                // The ranges are sorted, so none after this one can end before first_index.
                if( m_not_drawable[i].index_start > first_index ) 
                {
                    break;
                }
            }
            if (remove_count > 0)
            {
                m_not_drawable.RemoveRange(0, remove_count);
            }

            remove_count = 0;
            i = 0;


            for(i = 0; i < m_parsed_range.Count; i++ )
            {
                if( first_index > m_parsed_range[i].index_stop)
                {
                    remove_count++;
                }
                if( m_parsed_range[i].index_start > first_index )
                {
                    break;
                }
            }
            if (remove_count > 0)
            {
                m_parsed_range.RemoveRange(0, remove_count);
            }
        }

        /// <summary>
        /// Creates a list that contains non drawable messages in the range specified
        /// </summary>
        /// <param name="index_start"></param>
        /// <param name="index_stop"></param>
        /// <returns></returns>
        private List<TracerMessageListRange> CreateNotDrawableList(int index_start, int index_stop)
        {
            List<TracerMessageListRange> not_drawable_list = new List<TracerMessageListRange>();
            int i , tmp_index_start, tmp_index_stop, not_drawable_index_start;

            /* Find the first element to be drawn*/
            for (i = 0; i < m_not_drawable.Count; i++)
            {
                tmp_index_start = m_not_drawable[i].index_start;
                tmp_index_stop = m_not_drawable[i].index_stop;
                // The first range either contains index_start or is the first one that starts
                // after it.
                if (m_not_drawable[i].IsElementOf(index_start) || tmp_index_start > index_start)
                {
                    break;
                }
            }

            not_drawable_index_start = i;

            for (; i < m_not_drawable.Count; i++)
            {
                tmp_index_start = m_not_drawable[i].index_start;
                tmp_index_stop = m_not_drawable[i].index_stop;
                if (m_not_drawable[i].IsElementOf(index_stop))
                {
                    break;
                }
                if (tmp_index_stop > index_stop)
                {
                    // This range starts after index_stop, so the previous one is the last that
                    // applies.
                    i--;
                    break;
                }
            }

            if (i == m_not_drawable.Count)
            {
                // No range reaches index_stop, so every range from the first match onward is
                // taken.
                i--;
            }


            for (int j = not_drawable_index_start; j <= i; j++)
            {
                // Copies are returned, so the caller can change them without altering the cache.
                // Only the first and last are clipped to the request.
                not_drawable_list.Add((TracerMessageListRange)m_not_drawable[j].Clone());
            }

            if (not_drawable_list.Count > 0)
            {
                not_drawable_list[0].index_start = Math.Max(not_drawable_list[0].index_start, index_start);
                not_drawable_list[not_drawable_list.Count - 1].index_stop = Math.Min(not_drawable_list[not_drawable_list.Count - 1].index_stop, index_stop);
            }
            return not_drawable_list;
        }

        /// <summary>
        /// Returns the list of non drawable elements between ts_start and ts_stop
        /// </summary>
        /// <param name="ts_start"></param>
        /// <param name="ts_stop"></param>
        /// <returns></returns>
        public List<TracerMessageListRange> GetNotDrawable(ulong ts_start, ulong ts_stop)
        {
            if (ts_stop < ts_start + 1) { throw new ArgumentOutOfRangeException(); }
            // A crowding threshold in timestamp units. For example, a span of 1000 with 100
            // elements gives 10. A zero m_max_number_elements throws DivideByZeroException.
            ulong min_delta_ts = (ts_stop - ts_start) / m_max_number_elements;

            int index_start, index_stop;


            lock (m_tracer_message_list)
            {
                bool bRetry;

                // bRetry is true once the update succeeds. After an out-of-range exception, the
                // indices are looked up again from the list's current state.
                do
                {
                    index_start = m_tracer_message_list.get_IndexByTimestamp(ts_start);
                    index_stop = m_tracer_message_list.get_IndexByTimestamp(ts_stop);

                    try
                    {
                        UpdateParsedRange(index_start, index_stop, min_delta_ts);
                        bRetry = true;
                    }
                    catch (ExceptionTracerMessageListOutOfRange)
                    {
                        bRetry = false;
                    }
                }
                while (!bRetry);

            }

            // Reads only the cached ranges, not the message list.
            return CreateNotDrawableList(index_start, index_stop);
        }
    }

}
