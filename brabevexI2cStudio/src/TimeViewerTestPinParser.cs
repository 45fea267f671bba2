/*
 * Walks a list of test-pin messages, sorted by timestamp as the binary search requires, and turns
 * it into drawable segments for one test pin. GetNextTransistionIndex and
 * GetPreviousTransistionIndex step from an index to the nearest index whose pin state differs, and
 * they skip entries that have no status. GetIndexByTimestamp maps a time to an index. GetItem
 * combines these to classify one segment and to convert its start and end timestamps to
 * x-coordinates through the shared convertor.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class TimeViewerTestPinParser
    {
        /// <summary>
        /// Passed to GetStatus to choose which pin's state is read from each message.
        /// </summary>
        public int TestpinNumber
        { get; set; }
        private InputTestpinsMessageList m_testpin_list;
        TimeViewerConvertor m_convertor;

        public TimeViewerTestPinParser(InputTestpinsMessageList testpin_list, TimeViewerConvertor convertor, int testpin_number)
        {
            TestpinNumber = testpin_number;
            m_testpin_list = testpin_list;
            m_convertor = convertor;
        }

        public int GetNextTransistionIndex(int index)
        {
            // At the last item, or on an empty list, there is no later transition, so the index
            // comes back unchanged and GetItem then builds a zero-width segment.
            if (index >= m_testpin_list.Count - 1)
            {
                return index;
            }
            bool current_state, next_state;
            InputTestpinsMessage current_testpin_item = m_testpin_list[index];

            // An item without status starts a run that is skipped: the result is the next item
            // that has status, or wherever the scan stops once index reaches Count-2, so it never
            // passes the last item.
            if (current_testpin_item.StatusAvailable == false)
            {
                // search for first item with timemessages
                do
                {
                    index++;
                    current_testpin_item = m_testpin_list[index];
                    next_state = current_testpin_item.GetStatus(TestpinNumber);
                } while ((current_testpin_item.StatusAvailable == false) && (index < ((m_testpin_list.Count) - 2)));
                return index;
            }

            current_state = current_testpin_item.GetStatus(TestpinNumber);
            // Example with states L,L,H,H from index 0: index 1 matches, index 2 differs, so 2 is
            // returned; if the state never changes the last index is returned.
            do
            {
                index++;

                current_testpin_item = m_testpin_list[index];
                next_state = current_testpin_item.GetStatus(TestpinNumber);
            } while ((next_state == current_state) && (index < m_testpin_list.Count - 1));
            return index;
        }

        public int GetPreviousTransistionIndex(int index)
        {
            // At index 0 (or a negative index) nothing precedes, so the index is returned as it
            // is.
            if (index <= 0)
            {
                return index;
            }
            bool current_state, next_state;
            InputTestpinsMessage current_testpin_item = m_testpin_list[index];

            if (current_testpin_item.StatusAvailable == false)
            {
                // search for first item with timemessages
                do
                {
                    index--;
                    current_testpin_item = m_testpin_list[index];
                    next_state = current_testpin_item.GetStatus(TestpinNumber);
                } while ((current_testpin_item.StatusAvailable == false) && (index > 0));

                return index;
            }

            current_state = current_testpin_item.GetStatus(TestpinNumber);
            // Returns the first earlier item whose state differs, which is the last item of the
            // preceding run rather than the start of the current run: states L,H,H from index 2
            // give 0.
            do
            {
                index--;
                current_testpin_item = m_testpin_list[index];
                next_state = current_testpin_item.GetStatus(TestpinNumber);
            } while ((next_state == current_state) && (index > 0));
            return index;
        }

        public int GetIndexByTimestamp(ulong timestamp)
        {
            // A negative search result is taken as the bitwise complement of the insertion point.
            // A timestamp past the end is clamped to the last item, and an empty list yields -1.
            int index = m_testpin_list.BinarySearch(timestamp);
            if (index < 0)
            {
                index = ~index;
            }
            if (index >= m_testpin_list.Count)
            {
                index = m_testpin_list.Count - 1;
            }
            return index;
        }

        
        public internalTransition GetItem(int index)
        {
            InputTestpinsMessage current_testpin_item;
            // Items without status become an area, index 0 a start at the current level, the last
            // index a stop, and any other item a rising edge (state high) or a falling edge (state
            // low).
            internalTransition next_item = new internalTransition();

            current_testpin_item = m_testpin_list[index];
            bool current_state = current_testpin_item.GetStatus(TestpinNumber);
            if (current_testpin_item.StatusAvailable == false)
            {
                next_item.Type = TestPinItemType.intArea;
            }
            else
                if (index == 0)
                {
                    if (current_state == true)
                    {
                        next_item.Type = TestPinItemType.intStartHigh;
                    }
                    else
                    {
                        next_item.Type = TestPinItemType.intStartLow;
                    }
                }
                else
                    if (index == ((m_testpin_list.Count) - 1))
                    {
                        next_item.Type = TestPinItemType.intStop;
                    }
                    else
                        if (current_state == true)
                        {
                            next_item.Type = TestPinItemType.intLowHigh;
                        }
                        else
                        {
                            next_item.Type = TestPinItemType.intHighLow;
                        }
            next_item.X1Coord = m_convertor.TimeStamp2Coord(current_testpin_item.Timestamp);

            // The segment ends at the next state change, or at the next item with status, so X2 is
            // that item's coordinate; for the last item X1 and X2 are the same.
            int new_index = GetNextTransistionIndex(index);

            current_testpin_item = m_testpin_list[new_index];

            next_item.X2Coord = m_convertor.TimeStamp2Coord(current_testpin_item.Timestamp);
            return next_item;
        }
    }
}
