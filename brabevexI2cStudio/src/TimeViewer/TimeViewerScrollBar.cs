/*
 * Maps a horizontal scroll bar onto the timestamp range covered by the tracer messages, ADC
 * samples and test pin messages, and tracks the visible window as a start and stop range in
 * timestamps. The scroll bar value is an offset from the padded data start. Its large change is
 * the number of timestamps that fit in the bar's pixel width at the convertor's current zoom.
 * TriggerUpdate recomputes the data range, pushes it into the convertor and the bar, and keeps the
 * centre of the view in place. Scroll bar changes update the window and raise Scroll. Busy is true
 * while either of these runs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.TimeViewer
{
    public class TimeViewerScrollBar
    {
        /// <summary>
        /// Clone gives callers of Value their own copy, so editing the returned range does not move
        /// the stored window.
        /// </summary>
        public class Range : ICloneable
        {
            public ulong start;   // in Timestamps
            public ulong stop;    // in Timestamps

            public Range()
            {
                start = 0;
                stop = 0;
            }

            public Range(ulong _start, ulong _stop)
            {
                start = _start;
                stop = _stop;
            }

            public object Clone()
            {
                Range my_range = new Range();
                my_range.start = start;
                my_range.stop = stop;

                return my_range;
            }
        }

        /////////////////////////////////////////////
        ///////////////////////////////////////////// 

        // timestamp offset left and right of messages
        private ulong m_timestamp_offset = 50;


        /// <summary>
        /// The constructor sets this convertor's image width to the scroll bar's width, so
        /// Coord2TimeStamp of the bar width yields the visible span.
        /// </summary>
        private TimeViewerConvertor m_tv_convertor;
        /// <summary>
        /// Wraps the Forms scroll bar so that positions and sizes can be held as ulong timestamp
        /// offsets.
        /// </summary>
        private HScrollBar64 m_scroll_bar;
        private System.Windows.Forms.HScrollBar m_hscroll_bar;
        private TracerMessageList m_tracer_msgs;
        private AdcDataList m_adc_list;
        private InputTestpinsMessageList m_testpin_list;
        private bool m_busy = false;

        private ulong m_nom_zoomfactor;
        private int m_scroll_bar_width;
        /// <summary>
        /// Holds the visible window in absolute timestamps, that is, the scroll bar value plus
        /// m_data_start_ts.
        /// </summary>
        private Range m_value;

        /// <summary>
        /// Padded data range; both are 0 when there is no data.
        /// </summary>
        ulong m_data_start_ts;
        ulong m_data_stop_ts;

        // event
        public event System.EventHandler Scroll;

        /////////////////////////////////////////////
        // construction of destruction
        public TimeViewerScrollBar(TracerMessageList tracer_msgs, AdcDataList adc_list, InputTestpinsMessageList testpin_list, System.Windows.Forms.HScrollBar scroll_bar, TimeViewerConvertor convertor)
        {
            m_tracer_msgs = tracer_msgs;
            m_adc_list = adc_list;
            m_testpin_list = testpin_list;

            m_scroll_bar = new HScrollBar64(scroll_bar);
            m_hscroll_bar = scroll_bar;
            m_scroll_bar.ValueChanged += new System.EventHandler(ScrollBarChangedCallback);

            m_scroll_bar_width = scroll_bar.Width;

            m_tv_convertor = convertor;
            m_tv_convertor.ImageWidth = scroll_bar.Width;
            m_nom_zoomfactor = GetNomMaxZoomFactor();

            m_value = new Range();
            m_value.start = 0;
            m_value.stop = 0;
        }


        private ulong MathMin(ulong a, ulong b)
        {
            if (a < b)
                return a;
            return b;
        }

        private ulong MathMax(ulong a, ulong b)
        {
            if (a > b)
                return a;
            return b;
        }

        /// <summary>
        /// Equals max_in - max_out; for example, 10 and -5 give 10 + 4 + 1 = 15.
        /// </summary>
        private ulong GetNomMaxZoomFactor()
        {
            int max_in = m_tv_convertor.GetMaximumZoomIn();
            int max_out = m_tv_convertor.GetMaximumZoomOut();
            int retval = max_in + (-(max_out + 1)) + 1;
            return (ulong)retval;
        }

        /// <summary>
        /// Counts zoom steps from the maximum zoom-out, which counts as 0; with a maximum zoom-out
        /// of -5 and a zoom factor of 2, the result is 7.
        /// </summary>
        private ulong GetNomZoomFactor()
        {
            ulong nom_zoomfactor;

            if (m_tv_convertor.Zoomfactor >= 0)
                nom_zoomfactor = (ulong) (-(m_tv_convertor.GetMaximumZoomOut() + 1) + 1 + m_tv_convertor.Zoomfactor);
            else
                nom_zoomfactor = (ulong) (-(m_tv_convertor.GetMaximumZoomOut() + 1) + 1 + m_tv_convertor.Zoomfactor);

            return nom_zoomfactor;
        }

        // calculate the current range of all data
        private void CalculateStartStop()
        {
            int tmp_start_index, tmp_stop_index;
            ulong tmp_start_ts1, tmp_start_ts2;
            ulong tmp_stop_ts1, tmp_stop_ts2;

            ulong tmp_start_ts3;
            ulong tmp_stop_ts3;

            TracerMessage tmsg = null;
            InputTestpinsMessage testpin_msg = null;

            lock (m_tracer_msgs)
            {
                tmp_start_index = m_tracer_msgs.FirstElementIndex;
                tmp_stop_index = m_tracer_msgs.LastElementIndex;

                // MaxValue and 0 act as neutral start and stop values, so an empty source does not
                // affect the min and max below.
                tmp_start_ts1 = ulong.MaxValue;
                tmp_stop_ts1 = 0;

                tmp_start_ts2 = ulong.MaxValue;
                tmp_stop_ts2 = 0;

                if (m_tracer_msgs.Count > 0)
                {
                    tmsg = m_tracer_msgs[tmp_start_index];
                    tmp_start_ts1 = tmsg.timestamp;
                    tmsg = m_tracer_msgs[tmp_stop_index];
                    tmp_stop_ts1 = tmsg.timestamp;
                }
            }

            lock (m_adc_list)
            {
                if (m_adc_list.Count > 0)
                {
                    // Takes the first sample's start and the last sample's stop as the ADC extent.
                    tmp_start_ts2 = ((AdcData)m_adc_list[0]).timestamp_start;
                    tmp_stop_ts2 = ((AdcData)m_adc_list[m_adc_list.Count - 1]).timestamp_stop;
                }

                m_data_start_ts = MathMin(tmp_start_ts1, tmp_start_ts2);
                m_data_stop_ts = MathMax(tmp_stop_ts1, tmp_stop_ts2);
            }

            // testpins
            lock (m_testpin_list)
            {
                if (m_testpin_list.Count > 0)
                {
                    ArrayList testpins_at_timestamp = m_testpin_list[0];
                    if (testpins_at_timestamp.Count > 0)
                    {
                        testpin_msg = (InputTestpinsMessage)testpins_at_timestamp[0];
                        tmp_start_ts3 = testpin_msg.timestamp;

                        // The last test pin group may be empty; then the last entry of the last
                        // group that is not empty is used (group 0 is not empty).
                        testpins_at_timestamp = m_testpin_list[m_testpin_list.LastElementIndex];
                        if (testpins_at_timestamp.Count > 0)
                        {
                            testpin_msg = (InputTestpinsMessage)testpins_at_timestamp[testpins_at_timestamp.Count - 1];
                        }
                        else
                        {
                            int last_group = m_testpin_list.LastElementIndex;
                            // Group 0 was found non-empty above, so this backward search stops at
                            // index 0 at the latest.
                            while (m_testpin_list[last_group].Count == 0)
                                last_group--;
                            testpin_msg = (InputTestpinsMessage)m_testpin_list[last_group][m_testpin_list[last_group].Count - 1];
                        }

                        tmp_stop_ts3 = testpin_msg.timestamp;

                        m_data_start_ts = MathMin(m_data_start_ts, tmp_start_ts3);
                        m_data_stop_ts = MathMax(m_data_stop_ts, tmp_stop_ts3);
                    }
                }
            }

            // Pads both ends by the offset and clamps the start at 0; with an offset of 50, data
            // from 1000 to 2000 becomes 950 to 2050, and a start of 30 becomes 0.
            if (m_data_start_ts < m_timestamp_offset)
                m_data_start_ts = 0;
            else
                m_data_start_ts = m_data_start_ts - m_timestamp_offset;

            m_data_stop_ts = m_data_stop_ts + m_timestamp_offset;

            // With no data at all, the start is MaxValue - 50 and the stop is 50 after padding, so
            // both are reset to 0.
            if (m_data_start_ts >= m_data_stop_ts)
            {
                m_data_start_ts = 0;
                m_data_stop_ts = 0;
            }

            m_tv_convertor.StartTimeStamp = m_data_start_ts;
            m_tv_convertor.LastTimeStamp = m_data_stop_ts;
        }

        // get the new max size of messagelist
        // set this and the scrollbars to new values
        public void TriggerUpdate() 
        {
            // Busy stays set while the bar is reconfigured below.
            m_busy = true;

            // Centre of the current window; a window from 1000 to 1400 gives 1200.
            ulong old_mid =  m_value.start + (m_value.stop - m_value.start) / 2;

            CalculateStartStop();

            // setter maximum value
            m_scroll_bar.Maximum = m_data_stop_ts - m_data_start_ts;

            // smallchange
            ulong smallchange_zoomfactor = (ulong) (1 << (int)GetNomZoomFactor());
            // Scales the small step to the zoom level; a Maximum of 10000 at zoom step 3 gives
            // 10000 / 2 / 8 / 2 = 312, and the step is never below 1.
            ulong smallchange = MathMax((m_scroll_bar.Maximum / 2) / smallchange_zoomfactor / 2, 1);
            m_scroll_bar.SmallChange = smallchange;

            // largechange   
            ulong tmp_largechange = m_tv_convertor.Coord2TimeStamp(m_hscroll_bar.Width);
            // The visible span is at least 1 timestamp and is capped at Maximum, so Maximum -
            // LargeChange does not go below zero later.
            if (tmp_largechange == 0)
                tmp_largechange = 1;
            m_scroll_bar.LargeChange = MathMin(tmp_largechange, m_scroll_bar.Maximum);

            // value
            ulong max_value;

            // Largest value that still keeps the window's end within Maximum.
            if (m_scroll_bar.Maximum > m_scroll_bar.LargeChange)
                max_value = m_scroll_bar.Maximum - m_scroll_bar.LargeChange;
            else
                max_value = 0;

            m_value.start = old_mid - m_scroll_bar.LargeChange / 2;

            // The first test catches a centre too close to zero, where the subtraction above
            // wrapped. Otherwise, with a centre of 1200, a span of 400 and a data start of 950,
            // the value becomes 50.
            if (old_mid < (m_scroll_bar.LargeChange / 2) || m_value.start < m_data_start_ts)
                m_scroll_bar.Value = 0;
            else
                m_scroll_bar.Value = MathMin(old_mid - m_data_start_ts - m_scroll_bar.LargeChange / 2, max_value);

            // The window is rebuilt from the value the bar actually holds, so it reflects any
            // clamping; the example gives 1000 to 1400.
            m_value.start = m_scroll_bar.Value + m_data_start_ts;
            m_value.stop = m_value.start + m_scroll_bar.LargeChange;
            
            m_busy = false;
        }

        /// <summary>
        /// Raised through the wrapper's ValueChanged; it keeps the window width at LargeChange and
        /// raises Scroll with null arguments.
        /// </summary>
        private void ScrollBarChangedCallback(object sender, System.EventArgs e)
        {
            m_busy = true;

            m_value.start = m_scroll_bar.Value + m_data_start_ts;
            m_value.stop = m_value.start + m_scroll_bar.LargeChange;

            if (Scroll != null)
                Scroll(this, null);

            m_busy = false;
        }
        /////////////////////////////////////////////
        // getter and setter
        #region Get/Set

        public ulong TimestampOffset { get { return m_timestamp_offset; } set { m_timestamp_offset = value; TriggerUpdate(); } }
        public int MaximumZoomFactor { get { return m_tv_convertor.GetMaximumZoomIn(); } }
        public int MinimumZoomFactor { get { return m_tv_convertor.GetMaximumZoomOut(); } }

        public Range Value
        {
            get
            {
                Range tmp_range = (Range)m_value.Clone();
                return tmp_range;
            }

            // Only value.start is used; a start before the data start scrolls to the beginning,
            // and the window width stays LargeChange.
            set
            {
                m_busy = true;

                // value
                if (value.start < m_data_start_ts)
                {
                    m_scroll_bar.Value = 0;
                }
                else
                {
                    // Clamps so the window ends at Maximum; with a Maximum of 10000 and a span of
                    // 400, an offset of 9800 is set to 9600.
                    if ((value.start - m_data_start_ts) > (m_scroll_bar.Maximum - m_scroll_bar.LargeChange))
                        m_scroll_bar.Value = m_scroll_bar.Maximum - m_scroll_bar.LargeChange;
                    else
                        m_scroll_bar.Value = value.start - m_data_start_ts;
                }

                m_busy = false;
            }
        }


        public Range ScrollBarRange { get { return new Range(m_data_start_ts, m_data_stop_ts); } }

        /// <summary>
        /// Latest window start in absolute timestamps, or the data start when the whole range fits
        /// in the view.
        /// </summary>
        public ulong MaximumValue
        {
            get
            {
                if (m_scroll_bar.Maximum < m_scroll_bar.LargeChange)
                    return m_data_start_ts;
                else
                    return m_scroll_bar.Maximum - m_scroll_bar.LargeChange + m_data_start_ts;
            }
        }

        public Range ValueAndZoomFactor
        {
            set
            {
                m_busy = true;
                // Unlike the Value setter, this neither clamps the position nor checks for a start
                // before the data start.
                m_scroll_bar.Value = value.start - m_data_start_ts;
                m_busy = false;
            }
        }

        public ulong GetStartTimeStamp { get { return m_data_start_ts; } }
        public ulong GetEndTimeStamp { get { return m_data_stop_ts; } }

        public bool Busy { get { return m_busy; } }
        #endregion
    }
}
