/*
 * For one test pin, finds the index ranges of the message list where state changes lie too close
 * together in time to draw at the current zoom, and caches the result. GetNotDrawable turns a time
 * window into an index window and a minimum time per element. It then lets UpdateParsedRange scan
 * only the parts of the window not yet in m_parsed_range, and returns the matching ranges cut from
 * m_not_drawable. Both caches are sorted lists of inclusive index ranges that
 * InsertElementIntoList keeps merged. Results depend on the window span, so TriggerZoomChanged
 * must be called to drop the caches whenever that span changes.
 */
using System;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// An inclusive range of list indices, so [3..3] holds exactly one index.
    /// </summary>
    class TestpinListRange : ICloneable
    {
        public int index_start;
        public int index_stop;

        public object Clone()
        {
            TestpinListRange new_range = new TestpinListRange();
            new_range.index_start = this.index_start;
            new_range.index_stop = this.index_stop;
            return new_range;
        }

        /// <summary>
        /// Both ends count as inside.
        /// </summary>
        public bool IsElementOf(int index)
        {
            if ((index >= this.index_start) && (index <= this.index_stop))
            {
                return true;
            }
            return false;
        }
    }

    class TestpinNotDrawable
    {
        int m_testpin_number;
        InputTestpinsMessageList m_testpins_list;
        /// <summary>
        /// Ranges judged too dense to draw, sorted by start, with adjacent ranges merged.
        /// </summary>
        List<TestpinListRange> m_not_drawable;
        /// <summary>
        /// Ranges already scanned, kept sorted and merged the same way; GetRangeToBeParsed uses
        /// them so that work is not repeated.
        /// </summary>
        List<TestpinListRange> m_parsed_range;
        /// <summary>
        /// Divisor that turns the window span into the minimum time per element.
        /// </summary>
        uint m_max_number_elements;

        public TestpinNotDrawable(InputTestpinsMessageList testpins_list, int testpin_number, uint max_number_elements)
        {
            m_testpin_number = testpin_number;
            m_testpins_list = testpins_list;
            m_max_number_elements = max_number_elements;
            m_parsed_range = new List<TestpinListRange>();
            m_not_drawable = new List<TestpinListRange>();
        }

        /// <summary>
        /// Cached verdicts were made against a threshold taken from the old span, so both lists are
        /// emptied and everything is scanned again on the next call.
        /// </summary>
        public void TriggerZoomChanged()
        {
            m_parsed_range.Clear();
            m_not_drawable.Clear();
        }

        public List<TestpinListRange> GetNotDrawable(ulong ts_start, ulong ts_stop)
        {
            // The window must span at least one time unit.
            if (ts_stop < (ts_start + 1))
            {
                throw new System.ArgumentOutOfRangeException();
            }
            int index_start, index_stop;
            bool ready;

            // Minimum average time between messages that still counts as drawable: a span of 10000
            // with 500 elements gives 20. A zero element count makes this integer division throw.
            ulong delta_ts = (ts_stop - ts_start) / m_max_number_elements;
            
            // update if necessary
            do
            {
                // The start index is moved one item before the window and the stop index one item
                // after, so the runs that cross the window edges are scanned too; on an empty list
                // both end up as -1.
                index_start = m_testpins_list.BinarySearch(ts_start);
                if (index_start < 0)
                {
                    index_start = ~index_start;
                }
                if (index_start >= m_testpins_list.Count)
                {
                    index_start = m_testpins_list.Count - 1;
                }
                if (index_start > 0)
                {
                    index_start--;
                }


                index_stop = m_testpins_list.BinarySearch(ts_stop);
                if (index_stop < 0)
                {
                    index_stop = ~index_stop;
                }
                if (index_stop >= m_testpins_list.Count)
                {
                    index_stop = m_testpins_list.Count - 1;
                }
                if (index_stop < (m_testpins_list.Count - 1))
                {
                    index_stop++;
                }

                // Any failure while scanning is rethrown as ArgumentOutOfRangeException without
                // the original exception; on success, ready ends the loop after one pass.
                try
                {
                    UpdateParsedRange(index_start, index_stop, delta_ts);
                    ready = true;
                }
                catch (Exception)
                {
                    throw new System.ArgumentOutOfRangeException();
                }

            } while (ready == false);

            return CreateNotDrawableList(index_start, index_stop);
        }

        /// <summary>
        /// Returns the first part of [index_start..index_stop] not yet covered by m_parsed_range,
        /// or null when the rest of the window is covered. Example: with [0..9] and [20..29]
        /// already parsed, the request [5..25] gives [10..19].
        /// </summary>
        TestpinListRange GetRangeToBeParsed(int index_start, int index_stop)
        {
            int range_start;
            int range_stop = 0;
            TestpinListRange range = new TestpinListRange();

            // check for empty list
            if (m_parsed_range.Count == 0)
            {
                range.index_start = index_start;
                range.index_stop = index_stop;
                return range;
            }
            // check if new range is behind last parsed porition
            range_stop = m_parsed_range[m_parsed_range.Count - 1].index_stop;
            // A window that starts after the last parsed range is scanned whole.
            if (index_start > range_stop)
            {
                range.index_start = index_start;
                range.index_stop = index_stop;

                return range;
            }

            // start and stop is in an area which is already parsed, now find windows which is not parsed
            int i = 0;
            for (; i < m_parsed_range.Count; i++)
            {
                range_start = m_parsed_range[i].index_start;
                range_stop = m_parsed_range[i].index_stop;

                // A parsed range starting after index_start means the gap begins at index_start,
                // and i stays on that range as the gap's upper bound.
                if (range_start > index_start)
                {
                    range.index_start = index_start;
                    break;
                }
                // If index_start is already parsed, the gap starts right after that range; if that
                // range also reaches index_stop, nothing is left, hence null.
                if (m_parsed_range[i].IsElementOf(index_start))
                {
                    range.index_start = range_stop + 1;
                    i++;

                    if (range_stop < index_stop)
                    {
                        break;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            // The gap ends at index_stop, or one index before the next parsed range if that comes
            // first.
            if (i >= m_parsed_range.Count)
            {
                range.index_stop = index_stop;
            }
            else
            {
                range_start = m_parsed_range[i].index_start;
                range.index_stop = Math.Min(index_stop, range_start - 1);
            }
            return range;
        }

        /// <summary>
        /// Inserts obj in start order and joins it to a neighbour whose end or start is exactly
        /// adjacent (stop + 1 == start); overlapping ranges are not joined. Example:
        /// [0..4],[10..14] plus [5..9] becomes [0..14].
        /// </summary>
        void InsertElementIntoList(List<TestpinListRange> list, TestpinListRange obj)
        {
            if (list.Count == 0)
            {
                list.Add(obj);
                return;
            }
            int range_start;
            bool lower_merge = false;
            bool upper_merge = false;

            int i = 0;
            // Finds either a range ending just before obj (a lower merge at i) or the first range
            // starting after obj, in which case i steps back to its predecessor and can become -1.
            for (; i < list.Count; i++)
            {
                range_start = list[i].index_start;
                if ((list[i].index_stop + 1) == obj.index_start)
                {
                    lower_merge = true;
                    break;
                }

                if (range_start > obj.index_start)
                {
                    i--;
                    break;
                }
            }
            // No later range was found, so obj belongs after the last one.
            if (i == list.Count)
            {
                i--;
            }

            // The range that follows position i is checked for touching obj's end.
            if (i + 1 < list.Count)
            {
                range_start = list[i + 1].index_start;
                if (obj.index_stop + 1 == range_start)
                {
                    upper_merge = true;
                }
            }

            if (lower_merge == false)
            {
                if (upper_merge == false)
                {
                    list.Insert(i + 1, obj);
                    return;
                }
                else
                {
                    list[i + 1].index_start = obj.index_start;
                    return;
                }
            }
            else
            {
                if (upper_merge == false)
                {
                    list[i].index_stop = obj.index_stop;
                    return;
                }
                else
                {
                    // merge everything together
                    list[i].index_stop = list[i + 1].index_stop;
                    list.RemoveAt(i + 1);
                }
            }
        }

        /// <summary>
        /// Scans the unparsed parts of the window one run at a time and records which runs are too
        /// dense. A run is a stretch of messages whose status, masked with m_testpin_number, stays
        /// the same. The undrawable ranges found and each scanned range are merged into the two
        /// caches.
        /// </summary>
        void UpdateParsedRange(int index_start, int index_stop, ulong min_delta_ts)
        {

            TestpinListRange parse_range;
            TestpinListRange undrawable_range = new TestpinListRange();
            List<TestpinListRange> tmp_list = new List<TestpinListRange>();

            InputTestpinsMessage cur_message = null;
            InputTestpinsMessage upper_message = null;
            InputTestpinsMessage lower_message = null;

            bool same_state_upper = false;
            bool same_state_lower = false;
            bool is_current_state_p1;
            bool is_current_state_p2;
            int upper_end_idx;
            int lower_start_idx;
            int i;

            // remove operations which are outside of the range
            RemoveOldRanges();
            int absolute_start = 0;
            int absolute_stop = m_testpins_list.Count - 1;
            if (m_testpins_list.Count == 0)
            {
                return;
            }

            // Repeats for each unparsed gap until GetRangeToBeParsed returns null or the last run
            // examined reaches the end of the list.
            do
            {
                parse_range = GetRangeToBeParsed(index_start, index_stop);
                if (parse_range == null)
                {
                    return;
                }

                // p1 tells whether the previous run was drawable and p2 whether the current one
                // is; scanning begins as if the preceding run were drawable, and -1 marks that no
                // undrawable range is open.
                is_current_state_p1 = true;
                is_current_state_p2 = true;
                undrawable_range.index_start = -1;

                i = parse_range.index_start;
                while (i <= parse_range.index_stop)
                {
                    cur_message = m_testpins_list[i];

                    byte m_it_status = (byte)(cur_message.Status & m_testpin_number);

                    // upper_end_idx becomes the first later index with a different status, or
                    // Count when the run reaches the end of the list.
                    for (upper_end_idx = i + 1; upper_end_idx <= absolute_stop; upper_end_idx++)
                    {
                        upper_message = m_testpins_list[upper_end_idx];
                        if (((byte)(upper_message.Status & m_testpin_number)) != m_it_status)
                        {
                            break;
                        }
                    }
                    if (upper_end_idx > absolute_stop)
                    {
                        same_state_upper = true;
                    }
                    else
                    {
                        same_state_upper = false;
                    }

                    // lower_start_idx becomes the last earlier index with a different status, or
                    // -1 when the run reaches index 0.
                    for (lower_start_idx = i - 1; lower_start_idx >= absolute_start; lower_start_idx--)
                    {
                        lower_message = m_testpins_list[lower_start_idx];
                        if (((byte)(lower_message.Status & m_testpin_number)) != m_it_status)
                        {
                            break;
                        }
                    }
                    if ((lower_start_idx + 1) == absolute_start)
                    {
                        same_state_lower = true;
                    }
                    else
                    {
                        same_state_lower = false;
                    }

                    // check if areas are different
                    if (same_state_lower == true)
                    {
                        is_current_state_p2 = true;
                    }
                    else if (same_state_upper == false)
                    {
                        if ((((upper_message.Timestamp - cur_message.Timestamp) / (ulong)(upper_end_idx - i)) > min_delta_ts) ||
                            (((cur_message.Timestamp - lower_message.Timestamp) / (ulong)(i - lower_start_idx)) > min_delta_ts))
                        {
                            is_current_state_p2 = true;
                        }
                        else
                        {
                            is_current_state_p2 = false;
                        }
                    }

                    // A change from drawable to undrawable opens a range at i, and a change back
                    // closes it at i-1 and stores it.
                    if (same_state_upper == false)
                    {
                        if (is_current_state_p1 == true && is_current_state_p2 == false)
                        {
                            undrawable_range.index_start = i;
                        }
                        else if (is_current_state_p1 == false)
                        {
                            if (is_current_state_p2 == true)
                            {
                                undrawable_range.index_stop = i - 1;
                                tmp_list.Add(undrawable_range);
                                undrawable_range = new TestpinListRange();
                                undrawable_range.index_start = -1;
                            }
                        }
                    }
                    else if (is_current_state_p1 == false)
                    {
                        parse_range.index_stop = i - 1;
                        break;
                    }

                    is_current_state_p1 = is_current_state_p2;
                    // Jumps to the last index of the current run, or moves one step when already
                    // there. With statuses A,A,A,B,B, i goes from 0 to 2 and then from 2 to 3.
                    i += Math.Max(upper_end_idx - i - 1, 1);
                }

                // An undrawable range still open at the end is closed just before i, the first
                // index not scanned.
                if (undrawable_range.index_start != -1)
                {
                    undrawable_range.index_stop = i - 1;
                    tmp_list.Add(undrawable_range);
                    undrawable_range = new TestpinListRange();
                }
                for (int j = 0; j < tmp_list.Count; j++)
                {
                    InsertElementIntoList(m_not_drawable, tmp_list[j]);
                }
                tmp_list.Clear();

                // After the cut above the range can be empty, and an empty range is not recorded.
                if (parse_range.index_stop >= parse_range.index_start)
                {
                    InsertElementIntoList(m_parsed_range, parse_range);
                }
            } while (same_state_upper == false);
        }

        /// <summary>
        /// Drops leading ranges in both caches that end before absolute_start, scanning only until
        /// a range starts after it; when the message list is empty both caches are cleared.
        /// </summary>
        void RemoveOldRanges()
        {
            if (m_testpins_list.Count == 0)
            {
                // no elements in testpin list
                m_not_drawable.Clear();
                m_parsed_range.Clear();
                return;
            }
            int absolute_start = 0;
            int range_stop;
            int remove_idx = 0;

            // remove not_drawables
            int i = 0;
            for (; i < m_not_drawable.Count; i++)
            {
                range_stop = m_not_drawable[i].index_stop;
                if (absolute_start > range_stop)
                {
                    remove_idx++;
                }
                if (m_not_drawable[i].index_start > absolute_start)
                {
                    break;
                }
            }
            if (remove_idx > 0)
            {
                m_not_drawable.RemoveRange(0, remove_idx);
            }


            remove_idx = 0;
            i = 0;
            for (; i < m_parsed_range.Count; i++)
            {
                range_stop = m_parsed_range[i].index_stop;
                if (absolute_start > range_stop)
                {
                    remove_idx++;
                }
                if (m_parsed_range[i].index_start > absolute_start)
                {
                    break;
                }
            }
            if (remove_idx > 0)
            {
                m_parsed_range.RemoveRange(0, remove_idx);
            }
        }

        /// <summary>
        /// Copies the cached undrawable ranges that overlap [index_start..index_stop] and clips the
        /// first and last copy to the window, so the clipping never changes the cache. Example: a
        /// cache of [3..5],[8..12],[20..25] with window [4..10] gives [4..5],[8..10].
        /// </summary>
        List<TestpinListRange> CreateNotDrawableList(int index_start, int index_stop)
        {
            List<TestpinListRange> range = new List<TestpinListRange>();
            int i = 0;
            int index_end;
            int index_begin, temp;
            // The first loop finds the first range that holds index_start or starts after it.
            for (; i < m_not_drawable.Count; i++)
            {
                index_end = m_not_drawable[i].index_start;
                temp = m_not_drawable[i].index_stop;
                if (m_not_drawable[i].IsElementOf(index_start))
                {
                    break;
                }
                if (index_end > index_start)
                {
                    break;
                }
            }
            index_begin = i;
            // The second loop stops on the range holding index_stop, or steps back from the first
            // range ending beyond index_stop, since that range then lies wholly after the window.
            for (; i < m_not_drawable.Count; i++)
            {
                index_end = m_not_drawable[i].index_start;
                temp = m_not_drawable[i].index_stop;
                if (m_not_drawable[i].IsElementOf(index_stop))
                {
                    break;
                }
                if (temp > index_stop)
                {
                    i--;
                    break;
                }
            }
            // Running off the end leaves i on the last range; if index_begin has passed i, nothing
            // is copied.
            if (i == m_not_drawable.Count)
            {
                i--;
            }
            int j = index_begin;
            for (; j <= i; j++)
            {
                range.Add((TestpinListRange)m_not_drawable[j].Clone());
            }
            if (range.Count > 0)
            {
                range[0].index_start = Math.Max(range[0].index_start, index_start);
                range[range.Count - 1].index_stop = Math.Min(range[range.Count - 1].index_stop, index_stop);
            }
            return range;
        }
    }
}
