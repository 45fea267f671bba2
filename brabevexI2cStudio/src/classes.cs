/*
 * Builds the tick marks and labels of a trace's time ruler, and provides a panel that sizes its
 * child controls. GetTimeScale is the entry point: it takes the timestamp at pixel 0 and the panel
 * width, uses the TimeViewerConvertor to map between pixel coordinates and timestamps, and writes
 * a timebase string and a list of TimeItem objects into the shared TimeScaleList. Classic mode
 * picks a unit from the coarsest field that differs between the start and end of the view. NewMode
 * rounds a per-label interval to a fixed step. Either list is rebuilt only when the width changed,
 * UpdateScale was called or ManualUpdate is set. TimeViewerChannelPanel computes a minimum size
 * from its PictureBox and Button children and stretches its variable-width picture boxes to fill
 * the remaining width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// This class builds the timescale for the trace.
    /// </summary>
    public class TimeViewerTimeScaler
    {
        /// <summary>
        /// The unit of the classic ruler: the coarsest field whose value differs between the start
        /// and end of the visible range, listed coarse to fine. Month is the default when no field
        /// below it differs.
        /// </summary>
        private enum TSUnit
        {
            Month,
            Days,
            Hours,
            Minutes,
            Seconds,
            MilliSeconds,
            MicroSeconds,
            NanoSeconds
        }

        /// <summary>
        /// Maps between pixel coordinates (BigInteger) and timestamps, and supplies the Zoomfactor
        /// used by CalcTimeIntervall.
        /// </summary>
        private TimeViewerConvertor m_convertor;

        /// <summary>
        /// Output target shared with the caller: its TimeBase, TimeBaseTooltip and arrTimeItems are
        /// overwritten here.
        /// </summary>
        private TimeScaleList m_time_scale_list;

        /// <summary>
        /// Handed to every ParsedTimestamp, and used as the divisor that turns a timestamp count
        /// into time in CalcMinTimeIntervall.
        /// </summary>
        private uint m_hw_time_base = 0;

        /// <summary>
        /// Measured once in the constructor. Tick lines start just below a label row of this
        /// height.
        /// </summary>
        private int m_char_height = 0;

        /// <summary>
        /// Width seen by the last GetTimeScale call; any different width forces a rebuild of the
        /// item list.
        /// </summary>
        private int m_old_image_width = 0;

        /// <summary>
        /// Dirty flag: set by Init, UpdateScale or a width change, and cleared at the end of every
        /// GetTimeScale call that gets past the width check.
        /// </summary>
        private bool m_update_scale = false;

        /// <summary>
        /// The Constructor.
        /// </summary>
        /// <param name="time_scale_list">The timebase</param>
        /// <param name="convertor"></param>
        /// <param name="height">The height</param>
        /// <param name="hw_time_base">The Hardware Timebase</param>
        public TimeViewerTimeScaler(TimeScaleList time_scale_list, TimeViewerConvertor convertor, int height, uint hw_time_base)
        {
            // Init runs first because it resets Height, the hardware time base and the character
            // height to 0; the assignments below then overwrite those defaults with the
            // parameters.
            Init();

            m_time_scale_list = time_scale_list;
            m_convertor       = convertor;
            this.Height       = height;
            m_hw_time_base    = hw_time_base;
            // This measures the default Arial 9 pt font that Init has just set.
            m_char_height     = MeasureFont.Height(this.Font);
        }

        /// <summary>
        /// Restores all defaults. m_update_scale is set to true so that the first GetTimeScale call
        /// builds the item list.
        /// </summary>
        private void Init()
        {
            m_hw_time_base = 0;
            m_char_height = 0;
            m_old_image_width = 0;

            this.Height                 = 0;
            // Classic labels are spaced 100 px apart and NewMode labels 50 px apart.
            this.TimeScaleIntervall     = 100;
            this.NewModeTimeIntervall   = 50;
            this.FirstTracedTimeStamp   = 0x0;

            m_update_scale              = true;
            this.ManualUpdate           = false;
            this.AbsoluteTimeBase       = false;
            this.TimeMode               = TimeScaleMode.Classic;
            // The last argument is the GDI character set passed to the Font constructor.
            this.Font = new Font("Arial", 9, FontStyle.Regular,
                GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// Sets wether the next call to GetTimeScale should update the internal storage vector,
        /// even if the image width has not been changed.
        /// This call has to be used in case the traced timebase changed by changing the HWTimebase value.
        /// </summary>
        public bool ManualUpdate { get; set; }

        /// <summary>
        /// Gets or sets the timescale mode. Default mode is: TimeScaleMode.Classic
        /// </summary>
        public TimeScaleMode TimeMode { get; set; }

        /// <summary>
        /// Gets or sets the height of the panel.
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Gets the minimum height of the panel.
        /// </summary>
        public int MinHeight { get { return MeasureFont.Height(this.Font) + 8; } }

        /// <summary>
        /// This specifies wether the relative or the absolute time base should be drawn.
        /// The 'relative' timebase start at 0.
        /// 'absolute' timebase includes the first hardware timestamp
        /// </summary>
        public bool AbsoluteTimeBase { get; set; }

        /// <summary>
        /// Gets or sets the timestamp of the first traced byte.
        /// </summary>
        public ulong FirstTracedTimeStamp { get; set; }

        /// <summary>
        /// Sets the font.
        /// </summary>
        public Font Font { get; set; }

        /// <summary>
        /// Sets the time intervall for the classic mode.
        /// </summary>
        public int TimeScaleIntervall { get; set; }

        /// <summary>
        /// Sets the time intervall for the new mode. Default value is: 50 pixel.
        /// </summary>
        public int NewModeTimeIntervall { get; set; }

        /// <summary>
        /// Updates the internal vector and refreshes the timescale, in case the 
        /// image width parameter has been changed or if the 'm_update_scale' member
        /// is true. The 'm_update_scale' member is set by the public member
        /// UpdateScale().
        /// </summary>
        /// <param name="start_ts">The timestamp of the translated pixel x=0</param>
        /// <param name="image_width">The pixel width of the trace panel</param>
        public void GetTimeScale(UInt64 start_ts, int image_width)
        {
            // A width of zero or less returns without touching the list or the dirty flag, so the
            // next call with a valid width still rebuilds.
            if (image_width <= 0)
            {
                return;
            }

            // m_old_image_width starts at 0, so the first call with a positive width always marks
            // the scale dirty.
            if (image_width != m_old_image_width)
            {
                m_update_scale = true;
                m_old_image_width = image_width;
            }

            switch (TimeMode)
            {
                case TimeScaleMode.Classic:
                    // The end timestamp is derived by converting the start to a pixel coordinate,
                    // adding the width and converting back; for example, a start at coordinate
                    // 1000 with width 800 gives the timestamp at coordinate 1800.
                    BigInteger ts_coord_dwarf = m_convertor.TimeStamp2Coord(start_ts);
                    BigInteger image_width_b = new BigInteger(image_width);
                    UInt64 end_ts = m_convertor.Coord2TimeStamp(ts_coord_dwarf + image_width_b);

                    // The timebase string is rewritten on every call, even when the item list is
                    // not rebuilt.
                    TSUnit timestamp_unit = CalcClassicTimeBase(start_ts, end_ts);

                    if (m_update_scale || ManualUpdate)
                    {
                        // The old list object is emptied and the field is then pointed at a
                        // freshly built list.
                        m_time_scale_list.arrTimeItems.Clear();
                        m_time_scale_list.arrTimeItems = GenerateTimeScale(timestamp_unit, start_ts, end_ts, image_width);
                    }
                    break;

                case TimeScaleMode.NewMode:
                    // The timebase label follows start_ts on every call. CalcTimescale uses only
                    // the width, so its labels are offsets counted from the left edge.
                    CalcRoundedTimeBase(start_ts);

                    if (m_update_scale || ManualUpdate)
                    {
                        m_time_scale_list.arrTimeItems.Clear();
                        m_time_scale_list.arrTimeItems = CalcTimescale(image_width);
                    }
                    break;

                default:
                    break;
            }
            // Only the internal flag is cleared. ManualUpdate stays set, and keeps forcing a
            // rebuild on every call until the caller clears it.
            m_update_scale = false;
        }

        /// <summary>
        /// Update the internal vectors in the next call of 'GetTimeScale'.
        /// </summary>
        public void UpdateScale()
        {
            m_update_scale = true;
        }

        /// <summary>
        /// Calculates the timebase as a string and writes its value 
        /// into the global timebase string.
        /// </summary>
        /// <param name="start_ts">The timestamp of the translated pixel x=0</param>
        private void CalcTimeBase(UInt64 start_ts)
        {
            string time_base = "";
            string unit = "";

            // A view starting at or before the first traced byte is labelled "0 s". Subtracting
            // only when start_ts is larger keeps the ulong from wrapping.
            if (start_ts > FirstTracedTimeStamp)
            {
                ParsedTimestamp ptimestamp = new ParsedTimestamp(start_ts - FirstTracedTimeStamp, m_hw_time_base);

                if (ptimestamp.Days > 0)
                {
                    unit = "Days";
                    time_base = ptimestamp.Days.ToString();
                }

                // Each block below either extends the label once a unit has been chosen, or picks
                // its own unit while none has been chosen yet.
                if (unit != "")
                {
                    if (ptimestamp.MicroSeconds != 0 ||
                        ptimestamp.NanoSeconds != 0  ||
                        ptimestamp.MilliSeconds != 0 ||
                        ptimestamp.Seconds != 0      ||
                        ptimestamp.Minutes != 0      ||
                        ptimestamp.Hours != 0)
                    {
                        time_base += ":" + ptimestamp.Hours.ToString("00");
                    }
                }
                else if (ptimestamp.Hours > 0)
                {
                    unit = "h";
                    time_base = ptimestamp.Hours.ToString();
                }

                if (unit != "")
                {
                    if (ptimestamp.MicroSeconds != 0 ||
                        ptimestamp.NanoSeconds  != 0 ||
                        ptimestamp.MilliSeconds != 0 ||
                        ptimestamp.Seconds != 0      ||
                        ptimestamp.Minutes != 0)
                    {
                        time_base += ":" + ptimestamp.Minutes.ToString("000");
                    }
                }
                else if (ptimestamp.Minutes > 0)
                {
                    unit = "min";
                    time_base = ptimestamp.Minutes.ToString();
                }

                if (unit != "")
                {
                    if (ptimestamp.MicroSeconds != 0 ||
                        ptimestamp.NanoSeconds != 0  ||
                        ptimestamp.MilliSeconds != 0 ||
                        ptimestamp.Seconds != 0)
                    {
                        time_base += "," + ptimestamp.Seconds.ToString("000");
                    }
                }
                else if (ptimestamp.Seconds > 0)
                {
                    unit = "s";
                    time_base = ptimestamp.Seconds.ToString();
                }

                if (unit != "")
                {
                    if (ptimestamp.MicroSeconds != 0 ||
                        ptimestamp.NanoSeconds != 0 ||
                        ptimestamp.MilliSeconds != 0)
                    {
                        time_base += "." + ptimestamp.MilliSeconds.ToString("000");
                    }
                }
                else if (ptimestamp.MilliSeconds > 0)
                {
                    unit = "ms";
                    time_base = ptimestamp.MilliSeconds.ToString();
                }

                if (unit != "")
                {
                    if (ptimestamp.NanoSeconds != 0 ||
                        ptimestamp.MicroSeconds != 0)
                    {
                        time_base += "." + ptimestamp.MicroSeconds.ToString("000");
                    }
                }
                else if (ptimestamp.MicroSeconds > 0)
                {
                    unit = "µs";
                    time_base = ptimestamp.MicroSeconds.ToString();
                }

                if (unit != "")
                {
                    if (ptimestamp.NanoSeconds != 0)
                    {
                        // Nanoseconds are appended without zero padding, unlike the millisecond
                        // and microsecond parts.
                        time_base += "." + ptimestamp.NanoSeconds.ToString();
                    }
                }
                else if (ptimestamp.NanoSeconds > 0)
                {
                    unit = "ns";
                    time_base = ptimestamp.NanoSeconds.ToString();
                }

                time_base += " " + unit;
            }
            else
            {
                time_base = "0 s";
            }

            m_time_scale_list.TimeBase = time_base;
        }

        /// <summary>
        /// Calculates the timebase as a string and writes its value 
        /// into the global timebase string.
        /// </summary>
        /// <param name="start_ts">The timestamp of the translated pixel x=0</param>
        private void CalcRoundedTimeBase(ulong start_ts)
        {
            string time_base = null;
            string time_base_tooltip = null;
            ParsedTimestamp ptimestamp = null;

            if (start_ts > FirstTracedTimeStamp)
            {
                ptimestamp = new ParsedTimestamp(start_ts - FirstTracedTimeStamp, m_hw_time_base);
                time_base = ptimestamp.ToString();
                time_base = time_base.Replace("u", "µ");
                time_base = time_base.Trim();
                m_time_scale_list.TimeBase = time_base;
                time_base_tooltip = ptimestamp.ToStringComplete(ParsedTimestamp.TimeResolution.Microseconds);
                time_base_tooltip = time_base_tooltip.Replace("u", "µ");
                m_time_scale_list.TimeBaseTooltip = time_base_tooltip;
            }
            else if (start_ts < FirstTracedTimeStamp)
            {
                // When the view starts before the first traced byte, the difference is taken the
                // other way round so the ulong cannot underflow, and a "-" is prefixed to both
                // strings.
                UInt64 diff_ts = FirstTracedTimeStamp - start_ts;
                ptimestamp = new ParsedTimestamp(diff_ts, m_hw_time_base);
                time_base = ptimestamp.ToString();
                time_base = time_base.Replace("u", "µ");
                time_base = "-" + time_base.Trim();
                m_time_scale_list.TimeBase = time_base;
                time_base_tooltip = ptimestamp.ToStringComplete(ParsedTimestamp.TimeResolution.Microseconds);
                time_base_tooltip = "-" + time_base_tooltip.Replace("u", "µ");
                m_time_scale_list.TimeBaseTooltip = time_base_tooltip;
            }
            else
            {
                m_time_scale_list.TimeBase = "0 s";
                m_time_scale_list.TimeBaseTooltip = "0 s";
            }
        }

        /// <summary>
        /// Determines the unit of the classic timescale (days down to ns)
        /// and writes the timebase string of the start timestamp.
        /// </summary>
        /// <param name="start_ts">The timestamp of the translated pixel x=0</param>
        /// <param name="end_ts"></param>
        private TSUnit CalcClassicTimeBase(UInt64 start_ts, UInt64 end_ts)
        {
            // This value is overwritten in both branches below.
            ParsedTimestamp ptimestamp1 = new ParsedTimestamp((end_ts - start_ts), m_hw_time_base);
            ParsedTimestamp ptimestamp2;

            // Absolute mode parses the raw timestamps. Relative mode measures from
            // FirstTracedTimeStamp and clamps to 0 for timestamps before it.
            if(AbsoluteTimeBase == true)
            {
                ptimestamp1 = new ParsedTimestamp(start_ts, m_hw_time_base);
                ptimestamp2 = new ParsedTimestamp(end_ts, m_hw_time_base);
            }
            else
            {
                ptimestamp1 = new ParsedTimestamp((start_ts > FirstTracedTimeStamp ? start_ts - FirstTracedTimeStamp : 0), m_hw_time_base);
                ptimestamp2 = new ParsedTimestamp((end_ts > FirstTracedTimeStamp ? end_ts - FirstTracedTimeStamp : 0), m_hw_time_base);
            }

            // Month-resolution string used when only the days differ or when no field differs.
            string strongest_value = ptimestamp1.ToStringComplete(ParsedTimestamp.TimeResolution.Month);

            // Fields are compared one by one, so the chosen unit reflects where the digits change,
            // not the size of the span. For example, 0:59.9 to 1:00.1 differs in minutes and picks
            // Minutes. Each string is requested at the resolution two steps coarser than the
            // chosen unit.
            TSUnit timestamp_unit = TSUnit.Month;
            if (ptimestamp1.Days != ptimestamp2.Days)
            {
                timestamp_unit = TSUnit.Days;
            }
            else if (ptimestamp1.Hours != ptimestamp2.Hours)
            {
                timestamp_unit = TSUnit.Hours;
                strongest_value = ptimestamp1.ToStringComplete(ParsedTimestamp.TimeResolution.Month);
            }
            else if (ptimestamp1.Minutes != ptimestamp2.Minutes)
            {
                timestamp_unit = TSUnit.Minutes;
                strongest_value = ptimestamp1.ToStringComplete(ParsedTimestamp.TimeResolution.Days);
            }
            else if (ptimestamp1.Seconds != ptimestamp2.Seconds)
            {
                timestamp_unit = TSUnit.Seconds;
                strongest_value = ptimestamp1.ToStringComplete(ParsedTimestamp.TimeResolution.Hours);
            }
            else if (ptimestamp1.MilliSeconds != ptimestamp2.MilliSeconds)
            {
                timestamp_unit = TSUnit.MilliSeconds;
                strongest_value = ptimestamp1.ToStringComplete(ParsedTimestamp.TimeResolution.Minutes);
            }
            else if (ptimestamp1.MicroSeconds != ptimestamp2.MicroSeconds)
            {
                timestamp_unit = TSUnit.MicroSeconds;
                strongest_value = ptimestamp1.ToStringComplete(ParsedTimestamp.TimeResolution.Seconds);
            }
            else if (ptimestamp1.NanoSeconds != ptimestamp2.NanoSeconds)
            {
                timestamp_unit = TSUnit.NanoSeconds;
                strongest_value = ptimestamp1.ToStringComplete(ParsedTimestamp.TimeResolution.Milliseconds);
            }

            m_time_scale_list.TimeBase = strongest_value;

            return timestamp_unit;
        }

        /// <summary>
        /// Generates the time scale array from start to end.
        /// </summary>
        /// <param name="timestamp_unit">The timestamp unit</param>
        /// <param name="start_ts">The start coordinate</param>
        /// <param name="end_ts">The end coordinate</param>
        /// <param name="image_width">The width of the time scale = the width of the image</param>
        private List<TimeItem> GenerateTimeScale(TSUnit timestamp_unit, UInt64 start_ts, ulong end_ts, int image_width)
        {
            // X of the first label is 50 plus half the remainder of width/100; for example, width
            // 850 gives 50 + 25 = 75. Later labels follow every TimeScaleIntervall pixels.
            int end_text_boarder = 50 + (image_width % 100) / 2;                 // start of the first time value (x)
            int section_x;
            int text_pos = 2;
            int half_time_scale_intervall = TimeScaleIntervall / 2;   
            int section_width;
            int section_height = 0;
            ulong start_value = 0;
            ulong ts;

            ParsedTimestamp ptimestamp;

            List<TimeItem> lstTimeItem = new List<TimeItem>();
            double intervall_value = CalcTimeIntervall(start_ts, end_ts, image_width, 100);

            // Tick lines start one pixel below the label row.
            section_height = text_pos + m_char_height + 1;

            do
            {
                // The label's pixel is converted to a timestamp offset, which is then added to the
                // start: the raw start in absolute mode, or the start relative to the first traced
                // byte otherwise.
                start_value = m_convertor.Coord2TimeStamp(end_text_boarder);

                if(AbsoluteTimeBase == true)
                {
                    ts = start_ts + start_value;
                }
                else
                {
                    ts = start_ts - FirstTracedTimeStamp + start_value;
                }

                ptimestamp = new ParsedTimestamp(ts, m_hw_time_base);
                BigInteger bigint_x_pos = m_convertor.TimeStamp2Coord(ts);

                // Fields coarser than the chosen unit are zeroed so the label shows only the
                // changing part. The Days and Month units match no case and clear nothing.
                switch (timestamp_unit)
                {
                    case TSUnit.NanoSeconds: 
                        ptimestamp.MicroSeconds = 0;
                        ptimestamp.MilliSeconds = 0;
                        ptimestamp.Seconds = 0;
                        ptimestamp.Minutes = 0;
                        ptimestamp.Hours = 0;
                        ptimestamp.Days = 0;
                        break;

                    case TSUnit.MicroSeconds: 
                        ptimestamp.MilliSeconds = 0;
                        ptimestamp.Seconds = 0;
                        ptimestamp.Minutes = 0;
                        ptimestamp.Hours = 0;
                        ptimestamp.Days = 0;
                        break;
                    
                    case TSUnit.MilliSeconds: 
                        ptimestamp.Seconds = 0;
                        ptimestamp.Minutes = 0;
                        ptimestamp.Hours = 0;
                        ptimestamp.Days = 0;
                        break;
                    
                    case TSUnit.Seconds: 
                        ptimestamp.Minutes = 0;
                        ptimestamp.Hours = 0;
                        ptimestamp.Days = 0;
                        break;
                    
                    case TSUnit.Minutes: 
                        ptimestamp.Hours = 0;
                        ptimestamp.Days = 0;
                        break;

                    case TSUnit.Hours: 
                        ptimestamp.Days = 0;
                        break;
                }

                string strTime = ptimestamp.ToString().Trim();
                // Half the label width, used both to center the text and to stop when the label
                // would run past the right edge.
                section_width = MeasureFont.Width(this.Font, strTime) / 2;

                if ((end_text_boarder + section_width) > (int)image_width)
                {
                    break;
                }

                // Labelled tick: text centered on x, with a line from below the label row down to
                // the panel height.
                TimeScale ts_minor = new TimeScale();
                ts_minor.strTime = strTime;
                ts_minor.StringXCoord = end_text_boarder - section_width;
                ts_minor.StringYCoord = text_pos;
                ts_minor.X1Coord = end_text_boarder;
                ts_minor.X2Coord = end_text_boarder;
                ts_minor.Y1Coord = section_height;
                ts_minor.Y2Coord = this.Height;

                lstTimeItem.Add(ts_minor);

                // Unlabelled tick halfway to the next label, starting two pixels lower than the
                // labelled one.
                Scale ts_major = new Scale();
                section_x = end_text_boarder + half_time_scale_intervall;

                ts_major.X1Coord = section_x;
                ts_major.X2Coord = section_x;
                ts_major.Y1Coord = section_height + 2;
                ts_major.Y2Coord = this.Height;

                lstTimeItem.Add(ts_major);

                // The do-while body runs at least once, but the overflow check above ends the loop
                // before any label that would not fit.
                end_text_boarder += TimeScaleIntervall;
            } while (end_text_boarder < image_width);

            return lstTimeItem;
        }

        /// <summary>
        /// Calculate the timestamp intervall of the classic timescale.
        /// </summary>
        /// <param name="start_ts">The start timestamp</param>
        /// <param name="end_ts">The end timestamp</param>
        /// <param name="image_width">The pixel width of the timescale</param>
        /// <param name="pixel_width">The currently used value for the timescale intervall</param>
        private double CalcTimeIntervall(UInt64 start_ts, UInt64 end_ts, int image_width, double pixel_width)
        {
            double result = 0;
            int zoom_factor = 0;

            result = (double)((end_ts - start_ts)) / (double)image_width;
            result *= pixel_width;

            if (m_convertor.Zoomfactor < 0)
            {
                zoom_factor = m_convertor.Zoomfactor * -1;
            }
            else
            {
                zoom_factor = m_convertor.Zoomfactor;
            }

            for (int i = 0; i < zoom_factor; i++)
            {
                if (m_convertor.Zoomfactor < 0)
                {
                    result /= 2;
                }
                else
                {
                    result *= 2;
                }
            }

            return result;
        }

        /// <summary>
        /// Calculates the new timescale items.
        /// </summary>
        /// <param name="image_width">The width of the trace panel</param>
        private List<TimeItem> CalcTimescale(int image_width)
        {
            int section_width;
            int scale_value = 0;
            int time_value = 0;
            int text_pos = 2;
            int section_height = 0;
            
            double unit_tmp = 0;
            string unit_string = "0";

            string time_unit = "s";

            double new_x_pos = 0;
            double new_time_start_value = 0;

            List<TimeItem> lstTimeItem = new List<TimeItem>();

            BigInteger image_width_bi = new BigInteger(image_width);
            // The timestamp at the coordinate equal to the width is used as the number of
            // timestamps the panel spans.
            ulong full_difference_ts = m_convertor.Coord2TimeStamp(image_width_bi);

            // Number of label slots; for example, 800 / 50 = 16. NewModeTimeIntervall must be
            // nonzero here.
            UInt64 scales_available = (UInt64)image_width / (UInt64)NewModeTimeIntervall;

            // Time per pixel in the units produced by dividing by m_hw_time_base; unit_tmp below
            // treats it as seconds.
            double timestamps_per_pixel = CalcMinTimeIntervall(scales_available, full_difference_ts);

            // Time between two labels; for example, 50 px at 0.002 per px gives 0.1.
            unit_tmp = ((double)NewModeTimeIntervall) * timestamps_per_pixel;

            // when a big zoom is performed the per-pixel calculations might
            // become inaccurate, because the floating point value is downcast to an unsigned integer.
            // therefore, when the value is 0, we try to downcast in steps of milliseconds, microseconds, 
            // nanoseconds and picoseconds
            if ((uint)unit_tmp != 0)
            {
                // Whole-second spacings stay in seconds below 59, then switch to minutes below 59,
                // hours below 24 and otherwise days, each rounded to the nearest integer.
                if ((uint)unit_tmp < 59)
                {
                    time_value = (int)(unit_tmp + 0.5);
                }
                else if ((uint)(unit_tmp / 60.0) < 59)
                {
                    time_unit = "min";
                    time_value = (int)((unit_tmp / 60.0) + 0.5);
                }
                else if((uint)(unit_tmp / 3600.0) < 24)
                {
                    time_unit = "h";
                    time_value = (int)((unit_tmp / 3600.0) + 0.5);
                }
                else
                {
                    time_unit = "d";
                    time_value = (int)((unit_tmp / 86400.0) + 0.5);
                }
            }
            else if ((uint)(unit_tmp * 1000) != 0)
            {
                time_unit = "ms";
                time_value = (int)((unit_tmp * 1000) + 0.5);
            }
            else if ((uint)(unit_tmp * 1000 * 1000) != 0)
            {
                time_unit = "µs";
                time_value = (int)((unit_tmp * 1000 * 1000) + 0.5);
            }
            else if ((uint)(unit_tmp * 1000 * 1000 * 1000) != 0)
            {
                time_unit = "ns";
                time_value = (int)((unit_tmp * 1000 * 1000 * 1000) + 0.5);
            }
            else if ((uint)(unit_tmp * 1000 * 1000 * 1000 * 1000) != 0)
            {
                time_unit = "ps";
                time_value = (int)((unit_tmp * 1000 * 1000 * 1000 * 1000) + 0.5);
            }

            // A result of 1000 is one whole next-larger unit, so it becomes 1 of that unit. For s
            // and coarser units the interval becomes 1 and the unit stays the same.
            int new_time_intervall = CalcCorrectTimeIntervall(time_value);

            if (new_time_intervall == 1000)
            {
                new_time_intervall = 1;
                switch (time_unit)
                {
                    case "ps": time_unit = "ns"; break;
                    case "ns": time_unit = "µs"; break;
                    case "µs": time_unit = "ms"; break;
                    case "ms": time_unit = "s"; break;
                    default  : break;
                }
            }

            // Unlabelled ticks sit halfway between labels, so the first one is at half an
            // interval.
            double new_half_time_start_value = new_time_intervall / 2.0;

            // generate major and minor scaling elements
            do
            {
                // Pixel position of the next label, taken from its value in time_unit.
                new_x_pos = CalcTimePosition(time_unit, new_time_start_value, timestamps_per_pixel);

                if (new_x_pos > (double)image_width)
                {
                    break;
                }

                // The printed value counts up from 0 at the left edge, not from start_ts.
                unit_string = string.Format("{0} {1}", scale_value, time_unit);

                section_width = MeasureFont.Width(this.Font, unit_string) / 2;
                // A label whose right half would run past the panel edge ends the loop.
                if ((int)new_x_pos + section_width > (int)image_width)
                {
                    break;
                }

                TimeScale ts_minor = new TimeScale();
                ts_minor.strTime = unit_string;
                ts_minor.StringXCoord = (int)new_x_pos - section_width;                             // minus the half width for centering the timestamp strings
                ts_minor.StringYCoord = text_pos;
                ts_minor.X1Coord = (int)(new_x_pos + 0.5);                                          // x1 and x2 coordinate should have the same value!!
                ts_minor.X2Coord = (int)(new_x_pos + 0.5);
                ts_minor.Y1Coord = text_pos + m_char_height + 1;
                ts_minor.Y2Coord = Height;

                lstTimeItem.Add(ts_minor);

                // The position value and the printed value advance together by one interval.
                new_time_start_value += new_time_intervall;
                scale_value += new_time_intervall;
                new_x_pos = CalcTimePosition(time_unit, new_half_time_start_value, timestamps_per_pixel);

                if (new_x_pos > image_width)
                {
                    break;
                }

                // Unlabelled ticks start three pixels below the label row, while labelled ones
                // start one pixel below it.
                section_height = text_pos + m_char_height + 3;

                Scale ts_major = new Scale();
                ts_major.X1Coord = (int)(new_x_pos + 0.5);                                          // x1 and x2 coordinate should have the same value!!
                ts_major.X2Coord = (int)(new_x_pos + 0.5);
                ts_major.Y1Coord = section_height;
                ts_major.Y2Coord = this.Height;

                lstTimeItem.Add(ts_major);

                new_half_time_start_value += new_time_intervall;

            } while (new_x_pos < image_width);

            return lstTimeItem;
        }

        /// <summary>
        /// Rounds the value up to the next step of the timescale intervalls.
        /// </summary>
        /// <param name="time_value">The value to round</param>
        private int CalcCorrectTimeIntervall(int time_value)
        {
            int result = time_value;

            if (time_value > 2 && time_value < 5)
            {
                result = 5;
            }
            else if (time_value > 5 && time_value < 10)
            {
                result = 10;
            }
            else if (time_value > 10 && time_value < 15)
            {
                result = 15;
            }
            else if (time_value > 15 && time_value < 20)
            {
                result = 20;
            }
            else if (time_value > 20 && time_value < 25)
            {
                result = 25;
            }
            else if (time_value > 25 && time_value < 30)
            {
                result = 30;
            }
            else if (time_value > 30 && time_value < 40)
            {
                result = 40;
            }
            else if (time_value > 40 && time_value < 50)
            {
                result = 50;
            }
            else if (time_value > 50 && time_value < 75)
            {
                result = 75;
            }
            else if (time_value > 75 && time_value < 100)
            {
                result = 100;
            }
            else if (time_value > 100 && time_value < 150)
            {
                result = 150;
            }
            else if (time_value > 150 && time_value < 200)
            {
                result = 200;
            }
            else if (time_value > 200 && time_value < 250)
            {
                result = 250;
            }
            else if (time_value > 250 && time_value < 500)
            {
                result = 500;
            }
            else if (time_value > 500 && time_value < 750)
            {
                result = 750;
            }
            else if (time_value > 750 && time_value < 999)
            {
                result = 1000;
            }
            return result;
        }

        /// <summary>
        /// Calculates the relative x-position based on a starting position.
        /// </summary>
        /// <param name="unit_string">The timestamp unit (ps, ns, µs, ms or s)</param>
        /// <param name="new_time_start_value">The starting position of the timescale</param>
        /// <param name="timestamps_per_pixel">The time resolution per pixel</param>
        private double CalcTimePosition(string unit_string, double new_time_start_value, double timestamps_per_pixel)
        {
            double result = 0;
            switch (unit_string)
            {
                case "ps": result = (double)new_time_start_value / 1000000000000.0 / timestamps_per_pixel; break;
                case "ns": result = (double)new_time_start_value / 1000000000.0 / timestamps_per_pixel; break;
                case "µs": result = (double)new_time_start_value / 1000000.0 / timestamps_per_pixel; break;
                case "ms": result = (double)new_time_start_value / 1000.0 / timestamps_per_pixel; break;
                case "min": result = new_time_start_value * 60.0 / timestamps_per_pixel; break;
                case "h": result = new_time_start_value * 60 * 60.0 / timestamps_per_pixel; break;
                case "d": result = new_time_start_value * 60 * 60 * 24.0 / timestamps_per_pixel; break;
                default: result = (double)new_time_start_value / timestamps_per_pixel; break;
            }

            return result;
        }

        /// <summary>
        /// Calculate the minimum TS intervall.
        /// </summary>
        /// <param name="scale_count">The number of available scales in the image</param>
        /// <param name="difference_ts">The numer of TS's per NewModeTimeIntervall pixel</param>
        private double CalcMinTimeIntervall(ulong scale_count, ulong difference_ts)
        {
            double time = 1.0;
            double result = 1.0;
            BigInteger value = null;

            // When the span has fewer timestamps than there are label slots, the slot count is
            // used instead.
            if (difference_ts < scale_count)
            {
                time = (double)(scale_count / (double)m_hw_time_base);
                value = m_convertor.TimeStamp2Coord(scale_count);
            }
            else
            {
                time = (double)(difference_ts / (double)m_hw_time_base);
                value = m_convertor.TimeStamp2Coord(difference_ts);
            }

            result = time / value.LongValue();

            if (result <= 0)
            {
                result = 1;
            }

            return result;
        }
    }

    /// <summary>
    /// A modified panel which has its obligatory size calculated and which does
    /// detect if it needs to be resized (for the scrollbar).
    /// </summary>
    public class TimeViewerChannelPanel : Panel
    {
        /// <summary>
        /// Cached by GetMinimumSize. The StaticHeight branch of OnSizeChanged reads it before it is
        /// recomputed, so it holds the value from the previous call.
        /// </summary>
        private Size m_min_size;

        public TimeViewerChannelPanel()
        {
            m_min_size = new Size(0, 0);
            StaticHeight = false;
        }

        /// <summary>
        /// Defines if the control is allowed to resize itself vertically.
        /// </summary>
        public bool StaticHeight { get; set; }

        /// <summary>
        /// Calculates and returns the minimum size required by the controls in the panel.
        /// </summary>
        public System.Drawing.Size GetMinimumSize()
        {
            int overall_width = 0;
            int overall_height = 0;

            foreach (Control control in Controls)
            {
                PictureBox pb = control as PictureBox;

                if (pb != null)
                {
                    overall_width += pb.MinimumSize.Width;
                    if (overall_height < pb.MinimumSize.Height)
                    {
                        overall_height = pb.MinimumSize.Height;
                    }
                    // A PictureBox is counted once and not tested as a Button.
                    continue;
                }

                Button b = control as Button;
                if (b != null)
                {
                    overall_width += b.Width;
                }
            }
            m_min_size.Height = overall_height;
            m_min_size.Width = overall_width;

            return m_min_size;
        }

        /// <summary>
        /// Gets called if the control resizes itself (e.g. by using the 'Autosize' property of
        /// a contained PictureBox control). Adjusts the sizes of the contained controls.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            int overall_p1_width = 0;
            int overall_p2_width = 0;

            SuspendLayout();
            base.OnSizeChanged(e);

            // A panel at least as wide as its parent is narrowed to the parent width minus 48, and
            // the base handler is raised again for the new size.
            if (Parent != null && Width >= Parent.Width)
            {
                Width = Parent.Width - 48;
                base.OnSizeChanged(e);
            }

            // The right edge of the fixed-width picture boxes (minimum width equal to maximum
            // width) plus a button that is not at x 0 form the reserved width; when several match,
            // the last one found wins. For example, a fixed box at x 0 with width 120 and a button
            // of width 30 reserve 150 px.
            foreach (Control control in Controls)
            {
                PictureBox pb = control as PictureBox;

                if (pb != null)
                {
                    if ((pb.MinimumSize.Width) == (pb.MaximumSize.Width))
                    {
                        overall_p1_width = pb.Location.X + pb.Width;
                    }
                }
                else
                {
                    Button b = control as Button;
                    if (b != null)
                    {
                        if (b.Location.X > 0)
                        {
                            overall_p2_width = b.Width;
                        }
                    }
                }
            }
            overall_p1_width += overall_p2_width;

            // Each stretchable picture box is given the panel width minus the reserved width.
            foreach (Control control in Controls)
            {
                PictureBox pb = control as PictureBox;

                if (pb != null)
                {
                    if (pb.MinimumSize.Width != pb.MaximumSize.Width)
                    {
                        pb.Width = Width - overall_p1_width;
                    }
                }
            }

            // With StaticHeight, the height reverts to the minimum cached by the previous
            // GetMinimumSize call.
            if (StaticHeight)
            {
                Height = m_min_size.Height;
            }

            Size min_size = GetMinimumSize();

            // A panel shorter than its children's minimum grows to it and returns early, which
            // skips the per-box height pass below.
            if (Height < min_size.Height)
            {
                Height = min_size.Height;
                ResumeLayout();
                return;
            }

            // resize PictureBox
            foreach (Control control in Controls)
            {
                PictureBox pb = control as PictureBox;
                if (pb != null)
                {
                    if (Height < pb.MinimumSize.Height)
                    {
                        Height = pb.MinimumSize.Height;
                        pb.Height = pb.MinimumSize.Height;
                    }
                }
            }
            ResumeLayout();
        }
    }
}
