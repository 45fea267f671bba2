/*
 * Turns the test pin message list into the window-relative Transition list that the draw class
 * renders, and answers the queries behind the previous and next buttons. GetParsedSignalList
 * clears the shared output list and fetches the index ranges that TestpinNotDrawable reports for
 * the window. ParseMessages then walks the parser items from the window start and merges each such
 * range into one not-drawable item. ConvertToPixel shifts the absolute coordinates to window
 * pixels and clips them. The window's absolute start and end pixels live in fields that these
 * steps share.
 */
using System;
using System.Collections.Generic;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Manages the parser and drawing classes.
    /// </summary>
    public class TimeViewerTestPinManager
    {
        #region variables

        private TimeViewerTestPinParser m_testpin_parser;

        private TestpinNotDrawable m_testpin_notdrawable;

        private TimeViewerConvertor m_convertor;

        private InputTestpinsMessageList m_testpin_list;

        private List<TestpinListRange> m_notdrawable_index_list;

        /// <summary>
        /// Output list shared with the caller, held by reference; it is cleared and refilled on
        /// each GetParsedSignalList call.
        /// </summary>
        private List<Transition> m_drawable_testpin_list;

        /// <summary>
        /// Index of the message last returned by GetNextTestpinTS or GetPrevTestpinTS.
        /// </summary>
        private int m_current_jump_index;

        /// <summary>
        /// Window bounds in absolute pixels, where the end equals the start plus the image width.
        /// </summary>
        private BigInteger m_abs_start_pixels;

        private BigInteger m_abs_end_pixels;

        private BigInteger m_abs_difference;

        /// <summary>
        /// ANDed with each message's Status to isolate this pin's bits.
        /// </summary>
        private int m_testpin_number;

        #endregion

        #region constructors
        public TimeViewerTestPinManager(List<Transition> drawable_testpin_list,
                                    InputTestpinsMessageList testpin_list,
                                    TimeViewerConvertor convertor,
                                    int testpin_number)
        {
            m_drawable_testpin_list = drawable_testpin_list;
            m_testpin_list = testpin_list;
            m_convertor = convertor;
            m_current_jump_index = 0;
            m_testpin_number = testpin_number;

            m_testpin_parser = new TimeViewerTestPinParser(m_testpin_list, m_convertor, m_testpin_number);
            m_testpin_notdrawable = new TestpinNotDrawable(m_testpin_list, m_testpin_number, 200);
            m_notdrawable_index_list = new List<TestpinListRange>();

            m_abs_start_pixels = new BigInteger();
            m_abs_end_pixels = new BigInteger();
            m_abs_difference = new BigInteger();
        }
        #endregion

        #region public properties
        public int TestPinNumber
        {
            get { return m_testpin_number; }
            set
            {
                m_testpin_number = value;
                m_testpin_parser.TestpinNumber = value;
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// The main entry point for handling the complete list of testpins
        /// e.g. when refreshing the display.
        /// </summary>
        public int GetParsedSignalList(ulong start_ts, int image_width)
        {
            /* clear the old list */
            m_drawable_testpin_list.Clear();

            /* check if we have testpins */
            if (m_testpin_list.Count <= 0)
            {
                return 0;
            }

            /* calculate the default parsing procedure */
            m_abs_start_pixels = m_convertor.TimeStamp2Coord(start_ts);
            m_abs_difference = image_width;
            m_abs_end_pixels = m_abs_start_pixels + m_abs_difference;

            // The not-drawable ranges are refreshed only when the window end maps to a later
            // timestamp; otherwise the list from an earlier call is kept.
            ulong end_ts = m_convertor.Coord2TimeStamp(m_abs_end_pixels);

            /* are we still in the range of all available testpins? */
            if (end_ts > start_ts)
            {
                m_notdrawable_index_list = m_testpin_notdrawable.GetNotDrawable(start_ts, end_ts);
            }

            List<internalTransition> parsed_testpin_list = ParseMessages(start_ts, image_width);
            int prev_pixel = ConvertToPixel(parsed_testpin_list, start_ts, image_width);


            return prev_pixel;
        }

        /// <summary>
        /// Goes through the message list of testpin events and parses the
        /// list into pixel / transition lists.
        /// </summary>
        /// <param name="start_ts">Start timestamp</param>
        /// <param name="image_width">pixel width</param>
        private List<internalTransition> ParseMessages(ulong start_ts, int image_width)
        {
            BigInteger prev_pixel_abs = new BigInteger();
            BigInteger cur_pixel_abs;
            List<internalTransition> drawable_testpin_list = new List<internalTransition>();
            internalTransition newtrans, collected_trans, last_transition;
            internalTransition curtrans;
            bool have_next_notdrawable = true;
            int i = 0;
            int data_index;
            int next_index;
            int notdrawable_max;
            int notdrawable_count = 0;

            int messages_count = m_testpin_list.Count;

            // Recomputes the same window bounds that GetParsedSignalList set, so this method also
            // works on its own.
            m_abs_start_pixels = m_convertor.TimeStamp2Coord(start_ts);
            m_abs_difference = image_width;
            m_abs_end_pixels = m_abs_start_pixels + m_abs_difference;

            //find  the data_index based on the start_ts
            i = m_testpin_parser.GetIndexByTimestamp(start_ts);
            // Begins at the item before the one GetIndexByTimestamp returns, unless that is index
            // 0.
            if (i > 0) i = i - 1;

            notdrawable_max = m_notdrawable_index_list.Count;
            if (notdrawable_max <= 0)
            {
                have_next_notdrawable = false;
            }

            TestPinItemType last_type = TestPinItemType.intNotDrawable;
            do
            {
                // When i reaches the start of the next not-drawable range, the range collapses
                // into one item. For a range of 10 to 25 the item spans from X1 of item 9 to X2 of
                // item 24, and parsing resumes at 25.
                if (have_next_notdrawable)
                {
                    data_index = m_notdrawable_index_list[notdrawable_count].index_start;
                    if (i == data_index)
                    {
                        int next = m_notdrawable_index_list[notdrawable_count].index_stop;
                        newtrans = new internalTransition();
                        newtrans.Type = TestPinItemType.intNotDrawable;
                        curtrans = m_testpin_parser.GetItem(data_index - 1);
                        newtrans.X1Coord = curtrans.X1Coord;
                        curtrans = m_testpin_parser.GetItem(next - 1);
                        newtrans.X2Coord = curtrans.X2Coord;
                        drawable_testpin_list.Add(newtrans);  
                        // If the range ends at the last message, that message is stretched to the
                        // window end and the list is returned at once, which skips the final
                        // extension below.
                        if (next == messages_count - 1)
                        {
                            curtrans = m_testpin_parser.GetItem(next);
                            curtrans.X2Coord = m_abs_end_pixels;
                            drawable_testpin_list.Add(curtrans);
                            return drawable_testpin_list;
                        }

                        i = next;
                        notdrawable_count++;

                        prev_pixel_abs = newtrans.X2Coord;
                        last_type = TestPinItemType.intNotDrawable;

                        if (notdrawable_count >= notdrawable_max)
                        {
                            have_next_notdrawable = false;
                        }
                    }
                }
                curtrans = m_testpin_parser.GetItem(i);
                last_transition = curtrans;

                // An item is added only when its type differs from the type last added, so runs of
                // the same type collapse into their first item.
                if (last_transition.Type != last_type)
                {
                    if ((((curtrans.Type != TestPinItemType.intHighLow) ||
                        (last_type != TestPinItemType.intStartHigh)) &&
                        ((curtrans.Type != TestPinItemType.intLowHigh) ||
                        (last_type != TestPinItemType.intStartLow))) ||
                        (curtrans.Type != last_type))
                    {
                        drawable_testpin_list.Add(last_transition);
                        prev_pixel_abs = last_transition.X2Coord;
                        last_type = curtrans.Type;
                    }
                }
                // The parser returns the same index when no further transition exists, which ends
                // the loop.
                next_index = m_testpin_parser.GetNextTransistionIndex(i);
                // Measures the last added item's end from the window start; the loop continues
                // while this is inside the image width and messages remain.
                cur_pixel_abs = prev_pixel_abs - m_abs_start_pixels;
                if (next_index == i)
                {
                    break;
                }

                i = next_index;
            }
            while ((cur_pixel_abs.IntValue() < image_width) && (i < messages_count));
            
            // Stretches the last item one pixel past the window end so its level reaches the right
            // edge; this needs at least one item in the list.
            collected_trans = drawable_testpin_list[drawable_testpin_list.Count - 1];
            collected_trans.X2Coord = m_abs_end_pixels + 1;

            return drawable_testpin_list;
        }

        public void ZoomChanged()
        {
            m_testpin_notdrawable.TriggerZoomChanged();
        }

        /// <summary>
        /// After the temporary list of testpins was created
        /// this methods converts the list in a transition list with pixel values.
        /// </summary>
        private int ConvertToPixel(List<internalTransition> parsed_testpin_list, ulong start_ts, int image_width)
        {
            BigInteger start_pixel_abs;
            Transition trans;
            int prev_pixel = 0;

            /* absolute start pixel */
            start_pixel_abs = m_convertor.TimeStamp2Coord(start_ts);

            /* now convert all values and return the list */
            foreach (internalTransition intrans in parsed_testpin_list)
            {
                // Converts the absolute coordinates to ones relative to the window start.
                trans = intrans.AsTransition(start_pixel_abs);

                if (trans.X1Coord < 0) /* there was an overflow, put signal to image edge */
                {
                    // Using -2 keeps the left edge out of view: the draw methods skip vertical
                    // edges at x 0 or less.
                    trans.X1Coord = -2;
                }

                if (trans.X2Coord > image_width) /* there was an overflow, put signal to image edge */
                {
                    // For a width of 500 this gives 502, so the item ends beyond the edge and
                    // drawing stops after it.
                    trans.X2Coord = (int)image_width + 2;
                }

                // Items ending at or before x 0 are dropped, but their X1 still updates the
                // returned value.
                if (trans.X2Coord > 0)
                {
                    m_drawable_testpin_list.Add(trans);
                }
                prev_pixel = trans.X1Coord;
            }
            return prev_pixel;
        }

        public ulong GetNextTestpinTS(ulong timestamp)
        {
            if (m_testpin_list.Count <= 0) return timestamp;

            int index = m_testpin_parser.GetIndexByTimestamp(timestamp);
            InputTestpinsMessage message = m_testpin_list[index];

            // A timestamp that falls exactly on a message advances to the next transition;
            // otherwise the message at the found index is returned.
            if (timestamp == message.Timestamp)
            {
                if (index < m_testpin_list.Count)
                {
                    index = m_testpin_parser.GetNextTransistionIndex(index);
                }
                message = m_testpin_list[index];
            }
            timestamp = message.Timestamp;
            m_current_jump_index = index;
            return timestamp;
        }

        public ulong GetPrevTestpinTS(ulong current_timestamp)
        {
            if (m_testpin_list.Count <= 0) return current_timestamp;

            int index = m_testpin_parser.GetIndexByTimestamp(current_timestamp);
            InputTestpinsMessage message = m_testpin_list[index];

            // A timestamp after the found message jumps back to that message; one on or before it
            // steps to the previous transition.
            if (current_timestamp > message.Timestamp)
            {
                m_current_jump_index = index;
                return message.Timestamp;
            }
            else if (current_timestamp <= message.Timestamp)
            {
                index = m_testpin_parser.GetPreviousTransistionIndex(index);
                message = m_testpin_list[index];
                m_current_jump_index = index;
                return message.Timestamp;
            }
            else
            {
                m_current_jump_index = index;
                return current_timestamp;
            }
        }

        public bool NextTSTBlockAvaiable(ulong timestamp)
        {
            if (m_testpin_list.Count <= 0) return false;
            if (m_testpin_parser.GetIndexByTimestamp(timestamp) < m_testpin_list.Count)
                return true;
            else
                return false;
        }

        public bool PreviousTSTBlockAvaiable(ulong timestamp)
        {
            if (m_testpin_list.Count <= 0) return false;
            if (m_testpin_parser.GetIndexByTimestamp(timestamp) > 0)
                return true;
            else
                return false;

        }

        private int GetLastTestpinTransisiton()
        {
            int i = 0;
            if (m_testpin_list.Count <= 0) return i;

            // Masks the last message's Status and scans backward for the first message whose
            // masked value differs. It returns that index, or -1 when all values match or there is
            // only one message.
            byte tp = (byte)(m_testpin_list[m_testpin_list.Count - 1].Status & m_testpin_number);
            for (i = m_testpin_list.Count - 2; i >= 0; i--)
            {
                byte tp2 = (byte)(m_testpin_list[i].Status & m_testpin_number);
                if (tp != tp2)
                {
                    break;
                }
            }
            return i;
        }

        private int GetFirstTestpinTransisiton()
        {
            int i = 0;
            if (m_testpin_list.Count <= 0) return i;

            // Masks the first message's Status and returns the index of the first message that
            // differs, or Count when none does.
            byte tp = (byte)(m_testpin_list[0].Status & m_testpin_number);
            for (i = 0; i < m_testpin_list.Count; i++)
            {
                byte tp2 = (byte)(m_testpin_list[i].Status & m_testpin_number);
                if (tp != tp2)
                {
                    break;
                }
            }
            return i;
        }

        #endregion
    }
}
