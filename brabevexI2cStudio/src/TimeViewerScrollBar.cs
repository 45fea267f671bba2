/*
 * Maps a horizontal scroll bar onto a window of timestamps over tracer messages, ADC data and test
 * pin messages. TriggerUpdate has CalculateStartStop find the overall time span from the three
 * locked lists, pad it and pass it to the convertor. It then sizes the scroll bar so that its
 * value counts time units from the span start and its large change equals the time the visible
 * width covers. The visible window is kept in m_value as start/stop timestamps and is rebuilt in
 * ScrollBarChangedCallback, which raises Scroll. Busy is true while any of these updates run.
 */
using System;
using System.Windows.Forms;
 
namespace brabevex.I2cStudio
{
    public class TimeViewerScrollBar
    {
        /// <summary>
        /// A start/stop timestamp pair; Clone returns a new instance with the same two values.
        /// </summary>
        public class Range : ICloneable
        {
            public ulong start;
            public ulong stop;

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

            public Object Clone()
            {
                return new Range() {start = this.start, stop = this.stop};
            }
        }


        /// <summary>
        /// Half the total padding added around the data span; setting it recomputes the span with
        /// the padding split evenly.
        /// </summary>
        public ulong TimestampOffset
        {
            get { return m_timestamp_offset; }
            set
            {
                m_timestamp_offset = value;
                TriggerUpdate(0.5);
            }
        }

        public int MaximumZoomFactor
        {
            get { return m_tv_convertor.GetMaximumZoomIn(); }
        }

        public int MinimumZoomFactor
        {
            get { return m_tv_convertor.GetMaximumZoomOut(); }
        }
        
        /// <summary>
        /// The getter returns a copy, so callers cannot change m_value through it. The setter only
        /// moves the scroll bar, clamped to [0, Maximum - LargeChange]; value.stop is not read.
        /// </summary>
        public Range Value
        {
            get { return (Range)m_value.Clone(); }
            set
            {
                Busy = true;

                // Example with span start 900, Maximum 5000 and LargeChange 1000: start 1000 gives
                // 100, start 4500 gives 3600, and start 5200 gives 4300, which is clamped to 4000.
                if (value.start < this.GetStartTimeStamp)
                {
                    m_scroll_bar.Value = 0;
                }
                else if((value.start - this.GetStartTimeStamp) > m_scroll_bar.Maximum - m_scroll_bar.LargeChange)
                {
                    m_scroll_bar.Value = m_scroll_bar.Maximum - m_scroll_bar.LargeChange;
                }
                else
                {
                    m_scroll_bar.Value = value.start - this.GetStartTimeStamp;
                }

                Busy = false;
            }
        }

        public Range ScrollBarRange
        {
            get { return new Range(this.GetStartTimeStamp, this.GetEndTimeStamp); }
        }
        /// <summary>
        /// The largest timestamp the window start can reach; the check keeps the unsigned
        /// subtraction from wrapping when the span is shorter than one page.
        /// </summary>
        public ulong MaximumValue
        {
            get 
            {
                if (m_scroll_bar.Maximum < m_scroll_bar.LargeChange)
                {
                    return this.GetStartTimeStamp;
                }
                return ((m_scroll_bar.Maximum - m_scroll_bar.LargeChange) + this.GetStartTimeStamp); 
                
            }
        }

        /// <summary>
        /// Unlike Value, this sets the offset from the span start without any clamping.
        /// </summary>
        public Range ValueAndZoomFactor
        {
            set
            {
                Busy = true;
                m_scroll_bar.Value = (value.start - this.GetStartTimeStamp);             
                Busy = false;
            }
        }


        /// <summary>
        /// Both are written only by CalculateStartStop and mirror what it hands to the convertor.
        /// </summary>
        public ulong GetStartTimeStamp { get; private set; }
        public ulong GetEndTimeStamp { get; private set; }
        public bool Busy { get; private set; }


        public event EventHandler Scroll;
        private TimeViewerConvertor m_tv_convertor;
        private HScrollBar m_hscroll_bar;
        private HScrollBar64 m_scroll_bar;
        private brabevex.I2cApi.DotNet.TracerMessageList m_tracer_msgs;
        private brabevex.I2cApi.DotNet.AdcDataList m_adc_list;
        private brabevex.I2cApi.DotNet.InputTestpinsMessageList m_testpin_list;
        private ulong m_nom_zoomfactor;
        private int m_scroll_bar_width;
        private ulong m_timestamp_offset;
        private Range m_value;
        
        
        /// <summary>
        /// The convertor's image width is set to the scroll bar's pixel width, and the padding
        /// starts at 50. The span stays unset until TriggerUpdate runs.
        /// </summary>
        public TimeViewerScrollBar(brabevex.I2cApi.DotNet.TracerMessageList tracer_msgs, brabevex.I2cApi.DotNet.AdcDataList adc_list, brabevex.I2cApi.DotNet.InputTestpinsMessageList testpin_list, HScrollBar scroll_bar, TimeViewerConvertor convertor)
        {
            m_tracer_msgs = tracer_msgs;
            m_adc_list = adc_list;
            m_testpin_list = testpin_list;
            m_scroll_bar = new HScrollBar64(scroll_bar);
            m_hscroll_bar = scroll_bar;
            m_scroll_bar.ValueChanged += new System.EventHandler(this.ScrollBarChangedCallback);
            m_scroll_bar_width = scroll_bar.Width;
            m_tv_convertor = convertor;
            m_tv_convertor.ImageWidth = scroll_bar.Width;
            m_nom_zoomfactor = this.GetNomMaxZoomFactor();
            m_timestamp_offset = 50;
            m_value = new Range();
            m_value.start = 0;
            m_value.stop = 0;
            this.Busy = false;
        }

        
        /// <summary>
        /// Trace with a maximum zoom-in of 10 and a maximum zoom-out of -5: max_neg = -(-5+1) = 4,
        /// giving 10 + 4 + 1 = 15.
        /// </summary>
        private ulong GetNomMaxZoomFactor()
        {
            Int64 max_pos = m_tv_convertor.GetMaximumZoomIn();
            ulong max_neg = (ulong) (-(m_tv_convertor.GetMaximumZoomOut()+1));
            return (ulong)max_pos + max_neg + 1;
        }

        /// <summary>
        /// Shifts the signed zoom factor so that the maximum zoom-out becomes 0; with a maximum
        /// zoom-out of -5 and zoom 2 this gives 4 + 1 + 2 = 7.
        /// </summary>
        private ulong GetNomZoomFactor()
        {
            Int64 nominal_zoomfactor = m_tv_convertor.Zoomfactor;
            ulong nom = (ulong) (-(m_tv_convertor.GetMaximumZoomOut()+1) + 1 + m_tv_convertor.Zoomfactor);
            return nom;
        }

        /// <summary>
        /// Each list is locked only while its first and last timestamps are read, so the lists are
        /// taken to be in time order. An empty list yields MaxValue/0, which leaves the min/max
        /// untouched.
        /// </summary>
        private void CalculateStartStop(double shift=0.5)
        {
            
            ulong tracer_low, tracer_high;
            lock (m_tracer_msgs)
            {
                if (m_tracer_msgs.Count > 0)
                {
                    var first_index = m_tracer_msgs.FirstElementIndex;
                    var last_index = m_tracer_msgs.LastElementIndex;
                    tracer_low =  m_tracer_msgs[first_index].Timestamp;
                    tracer_high =  m_tracer_msgs[last_index].Timestamp;
                }
                else
                {
                    tracer_low = UInt64.MaxValue;
                    tracer_high = 0;
                }
            }

            ulong adc_low, adc_high;
            lock (m_adc_list)
            {
                if (m_adc_list.Count > 0)
                {

                    // ADC entries cover intervals, so the start of the first entry and the stop of
                    // the last entry are used.
                    adc_low = m_adc_list.get_TimestampStart(0);
                    adc_high = m_adc_list.get_TimestampStop(m_adc_list.Count-1); 
                }
                else
                {
                    adc_low = UInt64.MaxValue;
                    adc_high = 0;
                }
            }

            this.GetStartTimeStamp = Math.Min(tracer_low, adc_low);
            this.GetEndTimeStamp = Math.Max(tracer_high, adc_high);
            ulong testpin_low, testpin_high;
            lock (m_testpin_list)
            {
                if (m_testpin_list.Count > 0)
                {

                    testpin_low = m_testpin_list[0].Timestamp;
                    testpin_high = m_testpin_list[m_testpin_list.Count - 1].Timestamp;
                }
                else
                {
                    testpin_low = UInt64.MaxValue;
                    testpin_high = 0;
                }
            }
            this.GetStartTimeStamp = Math.Min(this.GetStartTimeStamp, testpin_low);
            this.GetEndTimeStamp = Math.Max(this.GetEndTimeStamp, testpin_high);



            // Of the padding 2*offset, the shift fraction goes before the start and the rest after
            // the end; offset 50 with shift 0.25 gives 25 before and 75 after. The start is
            // clamped at 0 instead of underflowing.
            ulong delta = 2 * m_timestamp_offset;
            ulong t_shift = (ulong)(delta * shift);
            ulong t_offset = delta-t_shift;

            if (this.GetStartTimeStamp < t_shift)
            {
                this.GetStartTimeStamp = 0;
            }
            else
            {
                this.GetStartTimeStamp = this.GetStartTimeStamp - t_shift;
            }
            
            this.GetEndTimeStamp = this.GetEndTimeStamp + t_offset;
            // When all lists are empty, the start is near MaxValue and the end equals t_offset, so
            // the span collapses to 0..0.
            if (this.GetStartTimeStamp >= this.GetEndTimeStamp)
            {
                this.GetStartTimeStamp = 0;
                this.GetEndTimeStamp = 0;
            }
            m_tv_convertor.StartTimeStamp = this.GetStartTimeStamp;
            m_tv_convertor.LastTimeStamp = this.GetEndTimeStamp;

            return;

        }

        /// <summary>
        /// Lets the caller choose the padding split, which the TimestampOffset setter fixes at 0.5.
        /// </summary>
        public void SetTimestampOffsetShift(ulong offset, double shift=0.5)
        {
            m_timestamp_offset = offset;
            this.TriggerUpdate(shift);
        }

        
        
        /// <summary>
        /// mid_stamp is the point at the given fraction of the current window, taken before the
        /// span changes. The new window is then centred on it: window 1000–2000 with shift 0.5
        /// gives 1500, and a new LargeChange of 400 starts the window at 1300.
        /// </summary>
        public void TriggerUpdate(double shift = 0.5)
        {
            Busy = true;
            if (shift < 0)
            {
                shift = 0;
            }
            if (shift > 1)
            {
                shift = 1;
            }
            ulong mid_stamp = m_value.start + (ulong)(shift*(m_value.stop - m_value.start));

            CalculateStartStop(shift);


            m_scroll_bar.Maximum = this.GetEndTimeStamp - this.GetStartTimeStamp;
            // SmallChange is Maximum / 4 / 2^level, at least 1. For example, Maximum 8000 at level
            // 3 gives 4000 / 8 / 2 = 250.
            ulong one_dot_width = (ulong)(1 << (int)this.GetNomZoomFactor());
            //make sure that we have more resolution over the TimeViewerScrollBar than there are pixels in the image
            ulong temp = Math.Max(( m_scroll_bar.Maximum / 2 )/ one_dot_width / 2, 1);
            m_scroll_bar.SmallChange = temp;
                     
            // The page size is the time the scroll bar's pixel width covers, at least 1 and at
            // most the whole span.
            temp = (m_tv_convertor.Coord2TimeStamp(m_hscroll_bar.Width));
	        if (temp == 0) { temp = 1;}

            m_scroll_bar.LargeChange = Math.Min(temp, m_scroll_bar.Maximum);

                      
            // The guard keeps the last valid position from wrapping below zero when the page
            // covers the whole span.
            ulong max_pos;
            if (m_scroll_bar.Maximum > m_scroll_bar.LargeChange)
            {
                max_pos = m_scroll_bar.Maximum - m_scroll_bar.LargeChange;
            }
            else
            {
                max_pos = 0;
            }

            m_value.start = mid_stamp - (m_scroll_bar.LargeChange / 2);
            // mid_stamp below half a page would make the unsigned start wrap, so that case is
            // checked alongside a start before the span; both pin the bar to 0.
            if ((mid_stamp < (m_scroll_bar.LargeChange / 2)) || (m_value.start < this.GetStartTimeStamp))
            {
                m_scroll_bar.Value = 0;
            }
            else
            {                
                m_scroll_bar.Value = Math.Min(mid_stamp - this.GetStartTimeStamp - (m_scroll_bar.LargeChange / 2),max_pos);
            }
            // The window is rebuilt from the actual scroll position, so it reflects any clamping
            // above.
            m_value.start = m_scroll_bar.Value + this.GetStartTimeStamp;
            m_value.stop = m_value.start + m_scroll_bar.LargeChange;

            
            Busy = false;
        }

        /// <summary>
        /// Converts the scroll offset back to timestamps, then raises Scroll with null event args.
        /// </summary>
        private void ScrollBarChangedCallback(object sender, EventArgs e)
        {
            Busy = true;
            m_value.start = (m_scroll_bar.Value + this.GetStartTimeStamp);
            m_value.stop = m_value.start + m_scroll_bar.LargeChange;
            if (Scroll != null)
            {
                Scroll(this, null);
            }
            Busy = false;
        }

    }
}
