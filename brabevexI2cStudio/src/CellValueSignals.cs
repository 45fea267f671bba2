/*
 * Turns a bus value into a two-line SDA/SCL waveform and back, and lays that waveform out as
 * rectangles for drawing. Each value keeps a list of BitCondition entries that each hold BusSignal
 * phases. CreateSignalsFromData builds those phases from the stored integer, and
 * SetBitConditionListFromByte and SetByteFromBitConditionList convert between a byte and its
 * per-bit conditions. For display, SetSignals(CellValue[]) merges the waveforms of several values
 * into one sequence. CalculateSignalGraphStartEnd then picks the signals and tick offset for a
 * time window. GetSignalGraphLines and GetScaleGraphLines turn that window into line rectangles
 * and labels, and SetTimeScalePosition maps clicks back to times.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The inherited integer (read with GetInt, written with Set, seen here as m_int) holds either
    /// a data byte or a negative marker code. The bit condition list holds the waveform built from
    /// it, or the waveform collected from other values.
    /// </summary>
    public class CellValueSignals : CellValue
    {
        /// <summary>
        /// Duration of one clock phase. CreateSignalsFromData multiplies it by 1000000 and
        /// truncates, so 0.5 gives 500000 time units per phase. A value of zero or less makes that
        /// method do nothing.
        /// </summary>
        protected double m_clock;
        /// <summary>
        /// Ordered conditions whose signals, concatenated, form this value's waveform. Init and
        /// SetSignals always leave at least one entry in it.
        /// </summary>
        protected List<BitCondition> m_bit_condition_list;

        /// <summary>
        /// First signal index of the visible window. CalculateSignalGraphStartEnd sets it to -1
        /// when no signal reaches the start time, and GetSignalGraphLines then draws nothing.
        /// </summary>
        public int StartTimeScaleIndex { get; set; }
        /// <summary>
        /// Last signal index taken into the visible window. Drawing may stop earlier, when a line
        /// reaches the right edge of AreaGraphic.
        /// </summary>
        public int EndTimeScaleIndex { get; set; }

        public double Clock { get { return m_clock; } set { m_clock = value; } }
        /// <summary>
        /// Kept out of the property grid and out of designer code serialization, so the waveform is
        /// only set through code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<BitCondition> BitConditionList { get { return m_bit_condition_list; } set { m_bit_condition_list = value; } }

        public CellValueSignals() { }

        /// <summary>
        /// Init runs first so that the list and indices exist. CopyObj then replaces them with deep
        /// copies of src's conditions.
        /// </summary>
        public CellValueSignals(CellValueSignals src) 
        { 
            Init();
            CopyObj(src); 
        }
        public CellValueSignals(int valueInt, System.UInt64 valueLong, double valueFloat) : base(valueInt, valueLong, valueFloat) { }
        public CellValueSignals(int valueInt, System.UInt64 valueLong, double valueFloat, System.UInt64 ratio, EValueFormat format)
            : base(valueInt, valueLong, valueFloat, ratio, format) { }

        public CellValueSignals(EValueFormat format): base(format) { }

        public CellValueSignals(System.UInt64 valueLong, EValueFormat format) : base(valueLong, format) { }
        public CellValueSignals(double valueLong, EValueFormat format) : base(valueLong, format) { }
        public CellValueSignals(int valueLong, EValueFormat format) : base(valueLong, format) { }
        /// <summary>
        /// Init gives the value its one empty condition before the integer is stored.
        /// </summary>
        public CellValueSignals(int valueInt)
        {
            Init();
            Set(valueInt);
        }

        /// <summary>
        /// Time units per pixel, found by integer division and never below 1. For example, a
        /// maximum scale of 1000 over a width of 300 gives 3. A zero width leaves the full maximum
        /// as the step.
        /// </summary>
        public void SetTimePixel()
        {
            UInt64 maxVal = GetMaxValueScaleFromIndex();
            if (AreaGraphic.Width>0) maxVal /= (UInt64)AreaGraphic.Width;
            TimePixel = Math.Max(maxVal, 1);
        }

        /// <summary>
        /// Renders one character per time unit. A space means both lines are low, an apostrophe
        /// means only SDA is high, a dot means only SCL is high, and a colon means both are high. A
        /// signal with SDA high, SCL low and Length 3 adds three apostrophes.
        /// </summary>
        public string GetSignalsString()
        {
            BusSignal[] signals = GetSignals();
            int count = signals.Length-1;
            string value = "";
            for (int i = 0; i <= count; i++)
            {
                string c = " ";
                if (signals[i].Sda) c = "'";
                if (signals[i].Scl) c = ".";
                if ((signals[i].Sda) && (signals[i].Scl)) c = ":";
                for (int j = 1; j <= (int)signals[i].Length; j++) value += c;
            }
            return value;
        }

        /// <summary>
        /// Fills graph_lines with a horizontal midline followed by one vertical tick per step.
        /// text_lines gets one leading label (the absolute start, or empty) and then one label per
        /// tick. The tick step is one tenth of the visible span. Its GetFloat moves the pixel
        /// position, while its GetULong moves the time label.
        /// </summary>
        public UInt64 GetScaleGraphLines(Rectangle available_area, bool with_start_time, List<Rectangle> graph_lines, List<string> text_lines)
        {
            graph_lines.Clear();
            text_lines.Clear();

            // Ticks start delta_y above the bottom of the area and reach up by the full area
            // height.
            int delta_y = available_area.Height / 10;
            Rectangle r = new Rectangle(); r.Y = available_area.Bottom - delta_y;

            string end_unit = "";
            double end_factor = 0.0;
            // Eleven ticks are drawn, at steps 0 to 10. A nonzero offset shifts them right and
            // drops one tick, so the shifted row still ends inside the area.
            int rest = 10;


            // The unit and factor are taken from the whole span, so every tick label shares one
            // unit. For example, all labels use the same prefix even when the first tick is small.
            CellValue endValue = GetObject(EndTimeScale - StartTimeScale);
            // When no TimePixel has been set, it is derived from the span and the available width
            // with integer division.
            if ((TimePixel == 0) && (available_area.Width > 0))
            {
                UInt64 time_pixel = (EndTimeScale - StartTimeScale);
                time_pixel /= (UInt64)available_area.Width;
                TimePixel = time_pixel;
            }
            CellValue endValue_scl_10 = GetObject(EndTimeScale - StartTimeScale, TimePixel); endValue_scl_10.Div(10);
            endValue.GetFloat3Digits(false, ref end_unit, ref end_factor);


            CellValue start = GetObject(0);

            // Without an absolute label, the first tick shows the next step multiple strictly
            // above StartTimeScale. With a start of 250 and a step of 100, this is (2+1)*100,
            // which is 300. A start of exactly 300 gives 400.
            if ((StartTimeScale > 0) && (endValue_scl_10.GetULong() > 0) && (!with_start_time))
            {
                UInt64 start_mod = StartTimeScale / endValue_scl_10.GetULong();
                start_mod += 1;
                start_mod *= endValue_scl_10.GetULong();
                start.Add(start_mod);
            }

            CellValue pos = GetObject(0, TimePixel); pos.Set((double)available_area.X);

            // OffsetPosScale comes from CalculateSignalGraphStartEnd. It is the time from the
            // window start to the next step boundary, converted here to pixels through TimePixel.
            CellValue offset = GetObject(OffsetPosScale, TimePixel);
            if (offset.GetULong() > 0)
            {
                pos.Add(offset);
                rest -= 1;
            }

            // The first graph line is always the horizontal midline, so tick rectangles start at
            // index 1.
            graph_lines.Add(new Rectangle(available_area.X, available_area.Y + available_area.Height / 2, available_area.Width, 0));
            // In this mode the leading label is the start rounded down to a step multiple, found
            // by integer division and then multiplication (250 with step 100 gives 200). The tick
            // labels become relative offsets with a plus sign.
            if (with_start_time)
            {
                if (StartTimeScale > 0)
                {
                    start.Add(endValue_scl_10);
                }
                CellValue start_value = GetObject(StartTimeScale);
                start_value.Div(endValue_scl_10);
                start_value.Mult(endValue_scl_10);
                string start_unit = ""; double start_factor = 0.0;
                string value = String.Format("{0:0}{1}s", start_value.GetFloat3Digits(false, ref  start_unit, ref start_factor), start_unit);
                text_lines.Add(value);
            }
            else text_lines.Add("");
            // Each pass places a tick at the current pixel position, then advances both the pixel
            // position and the time label by one step.
            for (int i = 0; i <= rest; i++)
            {
                r.X = (int)pos.GetFloat();
                graph_lines.Add(new Rectangle(r.X, r.Y, 0, -(available_area.Height)));
                string append = with_start_time ? "+" : "";
                // The time is divided by the span's factor and printed without decimals, followed
                // by the span's unit and "s".
                string value = String.Format("{0}{1:0}{2}s", append, start.GetFloat() / end_factor, end_unit);
                text_lines.Add(value);
                pos.Add(endValue_scl_10);
                start.Add(endValue_scl_10.GetULong());
            }
            return 0;
        }


        /// <summary>
        /// Draws SCL as a lower trace and SDA as an upper trace for the signals from
        /// StartTimeScaleIndex to EndTimeScaleIndex, placed side by side by their pixel lengths. It
        /// also widens each value's AreaGraphic over the signals that value owns and sets
        /// marked_rect to the searched or selected region. The window fields must already be set by
        /// CalculateSignalGraphStartEnd. The return value is the number of rectangles added.
        /// </summary>
        public int GetSignalGraphLines(List<Rectangle> graph_lines, CellValue[] all_Values, ref Rectangle marked_rect)
        {
            graph_lines.Clear();
            if (StartTimeScaleIndex < 0) return 0;

            // With height 100 and bottom 100, delta_y is 10 and delta_h is 35. The SCL baseline is
            // then at 90 and its high level at 55, the SDA baseline at 55 and its high level at
            // 20.
            int delta_y = AreaGraphic.Height / 10;
            int delta_h = (AreaGraphic.Height - delta_y * 3) / 2;
            //upper horizontal line
            int top_y = AreaGraphic.Bottom - delta_y - delta_h-delta_y;
            //lower horizontal line
            int bottom_y = AreaGraphic.Bottom - delta_y;

            Rectangle r = new Rectangle(); r.Y = bottom_y;
            Rectangle b = new Rectangle(); b.Y = top_y;
            bool start_found = false;
            // Starts both lines as low, so a first signal with a high level does not get an edge,
            // because edges are skipped at the start index.
            BusSignal last = new BusSignal(false,false,1);
            int last_cond = -1;
            int vi_count = all_Values.Length - 1;
            // Every value's area is reset to zero X and width over the full height. The loop below
            // then widens each one only over the signals that belong to it.
            for (int cnt = 0; cnt <= vi_count; cnt++)
            {
                all_Values[cnt].AreaGraphic = new Rectangle(0, AreaGraphic.Top, 0, AreaGraphic.Bottom - AreaGraphic.Top);
            }
            
            // sum holds the running pixel offset of all drawn signals. sum_save holds the offset
            // at which the current signal starts.
            CellValue sum = GetObject(0, TimePixel);
            CellValue sum_save = GetObject(0, TimePixel);
            CellValue calc = GetObject(0, TimePixel);
            // Time from the start of the first visible signal to the window start. The first
            // signal is shortened by this amount so that drawing begins at StartTimeScale.
            CellValue calc_start = GetObject(StartTimeScale - StartFirstSignalTime, TimePixel);
            BusSignal[] signals = GetSignals();

            if (signals == null) return 0;

            BusSignal firstAktSignal = new BusSignal(signals[StartTimeScaleIndex]);
          
            if (calc_start.GetULong() > 0)
            {
                firstAktSignal = new BusSignal(signals[StartTimeScaleIndex]);
                calc.Set(StartTimeScale-StartFirstSignalTime);
                firstAktSignal.Length -= calc_start.GetULong();
                // When even the shortened first signal is wider than the area in pixels, the
                // window is rebased to begin at StartTimeScale while keeping its duration.
                if (GetObject(firstAktSignal.Length, TimePixel).GetFloat() > AreaGraphic.Width)
                {
                    //to shift view by reducing duration
                    UInt64 displayDuration = EndTimeScale - StartFirstSignalTime;
                    StartFirstSignalTime = StartTimeScale;
                    EndTimeScale = StartFirstSignalTime + displayDuration;

                }
            }
            // An empty rectangle means no mark. Its X and Height are tested below to tell whether
            // the mark has been started.
            marked_rect = new Rectangle();
            for (int i = StartTimeScaleIndex; i <= EndTimeScaleIndex; i++)
            {
                // Only the first drawn signal uses the shortened copy. All others are drawn at
                // their full length.
                BusSignal akt = i == StartTimeScaleIndex ? firstAktSignal : signals[i];
                //the length of line is equal to the signal length
                calc.Set(akt.Length);
                //the old summa is saved
                sum_save.Set(sum);
                sum.Add(calc);

                //Scl:
                //horizontal line gets the old width stored in sum_save
                r.X = AreaGraphic.X + (int)sum_save.GetFloat();
                //high signal -> height not is 0, else low signal > height is 0: from bottom_y to bottom_y-delta_h
                r.Height = akt.Scl ? delta_h : 0;

                //width corresponds to the signal lenght in the actual signal
                r.Width = (int)calc.GetFloat();
                // A line that crosses the right edge is clipped to it. Setting i to the end index
                // makes this the last signal drawn.
                if ((r.X + r.Width) > (AreaGraphic.X + AreaGraphic.Width))
                {
                    r.Width = Math.Max((AreaGraphic.X + AreaGraphic.Width) - r.X, 0);
                    i = EndTimeScaleIndex;
                }
                // Called for every drawn index in order, because it carries last_cond and
                // start_found from one signal to the next. Only the first match sets the mark,
                // while X is still zero.
                if (CheckConditionInSignals(signals, i, ref last_cond, ref  start_found))
                {
                    if (marked_rect.X == 0)
                    {
                        marked_rect.Y = AreaGraphic.Top;
                        marked_rect.Height = AreaGraphic.Height;
                        marked_rect.X = r.X;
                        marked_rect.Width = r.Width;
                    }
                }
                // An explicit selection range (both indices zero or greater) grows the mark from
                // its first signal to the end of the current one. The mark is then clipped to the
                // right edge.
                if ((this.m_marked_signal_start_index >= 0) && (this.m_marked_signal_end_index >= 0))
                {
                    if ((i >= this.m_marked_signal_start_index) && (i <= this.m_marked_signal_end_index))
                    {
                        if (marked_rect.Height == 0)
                        {
                            marked_rect.Y = AreaGraphic.Top;
                            marked_rect.Height = AreaGraphic.Height;
                            marked_rect.X = r.X;
                            marked_rect.Width += r.Width;
                        }
                        if (r.X > marked_rect.X)
                        {
                             marked_rect.Width = r.X - marked_rect.X + r.Width;
                        }
                    }
                    if ((marked_rect.X + marked_rect.Width) > (AreaGraphic.X + AreaGraphic.Width))
                    {
                        marked_rect.Width = Math.Max((AreaGraphic.X + AreaGraphic.Width) - marked_rect.X, 0);
                    }
                }

                // A horizontal line sits at the baseline for low or delta_h above it for high. A
                // vertical edge of height delta_h is added only where the level differs from the
                // previous signal.
                graph_lines.Add(new Rectangle(r.X, r.Y - r.Height, r.Width, 0));
                if ((last.Scl != akt.Scl) && (i > StartTimeScaleIndex))
                    graph_lines.Add(new Rectangle(r.X, r.Y, 0, -delta_h));

                //Sda:

                //horizontal line gets the old width stored in sum_save
                b.X = AreaGraphic.X + (int)sum_save.GetFloat();
                //high signal -> height not is 0, else low signal > height is 0: from bottom_y to bottom_y-delta_h
                b.Height = akt.Sda ? delta_h : 0;

                b.Width = (int)calc.GetFloat();
                if ((b.X + b.Width) > (AreaGraphic.X + AreaGraphic.Width))
                {
                    b.Width = Math.Max((AreaGraphic.X + AreaGraphic.Width) - b.X, 0);
                    i = EndTimeScaleIndex;
                }
                graph_lines.Add(new Rectangle(b.X, b.Y - b.Height, b.Width, 0));
                if ((last.Sda != akt.Sda) && (i > StartTimeScaleIndex))
                    graph_lines.Add(new Rectangle(b.X, b.Y, 0, -delta_h));


                // Searching from the last value down finds the value with the highest
                // StartIndexSignals not above i, which is the value that owns signal i. Its area
                // is widened to cover the SDA line. Setting cnt to 0 makes the decrement end the
                // loop.
                for (int cnt = vi_count; cnt >= 0; cnt--)
                {
                    if (i >= all_Values[cnt].StartIndexSignals)
                    {
                        Rectangle sub_r = all_Values[cnt].AreaGraphic;
                        if ((sub_r.X == 0) || (sub_r.X > b.X))
                        {
                            sub_r.X = b.X;
                        }
                        if ((sub_r.Width == 0) || ((sub_r.X + sub_r.Width) < (b.X + b.Width)))
                        {

                            sub_r.Width = b.X + b.Width - sub_r.X;
                        }
                        all_Values[cnt].AreaGraphic = new Rectangle(sub_r.X, sub_r.Y, sub_r.Width, sub_r.Height);
                        cnt = 0;    //for stopping the loop
                    }
                }

                last.Sda = akt.Sda;
                last.Scl = akt.Scl;
            }

            return (graph_lines.Count);
        }
        /// <summary>
        /// Walks the cumulative signal times to find the signals that overlap the window from
        /// start_time to start_time plus the maximum scale. It stores their indices, the first
        /// signal's start time and the tick offset used by GetScaleGraphLines. It returns the start
        /// index, or -1 if no signal reaches start_time.
        /// </summary>
        public int CalculateSignalGraphStartEnd(UInt64 start_time)
        {
            BusSignal[] signals = GetSignals();
            int count = signals.Length - 1;
            //max_value_scale to see and estimate the available number of bits for displaying
            UInt64 max_value_scale = GetMaxValueScaleFromIndex();
            StartFirstSignalTime = start_time;
            UInt64 end_time = max_value_scale + start_time;
            StartTimeScaleIndex = -1;
            EndTimeScaleIndex = -1;

            // ElapsedSignalTime is the start time of signal i, and secondSignalTime is its end
            // time.
            UInt64 secondSignalTime = 0, ElapsedSignalTime = 0;
            for (int i = 0; i <= count; i++)
            {
                ElapsedSignalTime = secondSignalTime;
                secondSignalTime += signals[i].Length;
                // With lengths 4, 4 and 4 and a start_time of 6, signal 1 (which runs from 4 to 8)
                // becomes the start, and StartFirstSignalTime is 4. With a start_time of 4, signal
                // 0 matches because its end equals 4, and StartFirstSignalTime takes that end.
                if (secondSignalTime >= start_time)
                {
                    if (StartTimeScaleIndex == -1)
                    {
                        StartTimeScaleIndex = i;
                        if (secondSignalTime == start_time)
                        {
                            StartFirstSignalTime = secondSignalTime;
                        }
                        else
                        {
                            StartFirstSignalTime = ElapsedSignalTime;
                        }
                        end_time = max_value_scale + start_time; //end_time is set to maximum to display (axel) values
                    }
                    EndTimeScaleIndex = i; //this field stores the last index
                    EndTimeScale = Math.Min(end_time, ElapsedSignalTime); 
                    // The first signal that starts past end_time is still stored as
                    // EndTimeScaleIndex before the loop is forced to stop.
                    if (ElapsedSignalTime > end_time) i = count;
                }
            }

            //setting a marker to be able to start drawing at the right position
            OffsetPosScale = 0;
            CellValue value = GetObject(start_time);
            // The offset is the distance from start_time to the next tenth-of-scale boundary. With
            // a scale of 1000 the step is 100, so a start of 250 leaves 50 and the offset becomes
            // 50. A start on a boundary gives 0.
            CellValue max = GetObject(GetMaxValueScaleFromIndex()); max.Div(10);
            value.Mod(max);
            if (value.GetULong() > 0) OffsetPosScale = max.GetULong() - value.GetULong();
            StartTimeScale = start_time;

            // This replaces the value set in the loop, so the window end always equals the start
            // plus the full scale.
            EndTimeScale = StartTimeScale + max_value_scale;

            return StartTimeScaleIndex;
        }
        /// <summary>
        /// Sets one of three cursor times from a click. Slot 0 is independent, and slots 1 and 2
        /// act as a start/end pair. The time is TimePixel times the pixel distance from
        /// AreaGraphic.X, plus StartTimeScale. For example, TimePixel 3, area X 10 and a click at
        /// 40 give 90 plus StartTimeScale. Clicks at or left of the area leave the slot at 0.
        /// </summary>
        public void SetTimeScalePosition(Point pos, int index)
        {
            if ((index >= 0) && (index <= 2))
            {
                this.m_cursor_time_signal[index] = 0;
                if ((pos.X > 0) && (pos.Y > 0))
                {
                    pos.X = pos.X - AreaGraphic.X;
                    if (pos.X > 0)
                    {
                        CellValue value = GetObject(TimePixel);
                        value.Mult((UInt64)pos.X);
                        value.Add(StartTimeScale);
                        this.m_cursor_time_signal[index] = value.GetULong();
                        // Setting the start clears the end. An end at or before the start replaces
                        // the start and is cleared, so slot 2 only stays set when it is later than
                        // slot 1.
                        if (index == 1) this.m_cursor_time_signal[2] = 0;
                        if ((index == 2) && (this.m_cursor_time_signal[2] <= this.m_cursor_time_signal[1]))
                        {
                            this.m_cursor_time_signal[1] = this.m_cursor_time_signal[2];
                            this.m_cursor_time_signal[2] = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Total duration, as the sum that each condition reports for its own signals.
        /// </summary>
        public UInt64 GetSignalsTime()
        {
            UInt64 end_time = 0;
            int count = this.m_bit_condition_list.Count - 1;
            for (int i = 0; i <= count; i++)
            {
                end_time += this.m_bit_condition_list[i].GetSignalsTime();
            }
            return end_time;

        }
        /// <summary>
        /// Replaces all conditions with one condition that holds a copy of every given signal. For
        /// null or empty input, that one condition keeps the signals it was created with.
        /// </summary>
        public void SetSignals(BusSignal[] signals)
        {
            this.m_bit_condition_list = new List<BitCondition>();
            this.m_bit_condition_list.Add(new BitCondition());
            if (signals != null)
            {
                int count = signals.Length - 1;
                if (count >= 0)
                {
                    this.m_bit_condition_list[0].Signals = new BusSignal[count + 1];
                    for (int i = 0; i <= count; i++)
                    {
                        this.m_bit_condition_list[0].Signals[i] = new BusSignal(signals[i]);
                    }
     
                }
            }
        }

        /// <summary>
        /// Every entry must be a CellValueSignals, or the cast throws. Each value's
        /// StartIndexSignals is set to the count of signals before it, so counts of 27 and 36 give
        /// starts 0 and 27 in a 63-signal result. The merged sequence also becomes this value's
        /// single condition. The result is null when there are no signals.
        /// </summary>
        public BusSignal[] SetSignals(CellValue[] all_values)
        {
            BusSignal[] ret_value = null;
            int vi_count = all_values.Length - 1;
            if (vi_count >= 0)
            {
                int number_of_signals = 0;
                //collect all signals in both channels
                for (int cnt = 0; cnt <= vi_count; cnt++)
                {
                    CellValueSignals vs = (CellValueSignals)all_values[cnt];
                    all_values[cnt].StartIndexSignals = number_of_signals;
                    number_of_signals += vs.GetSignalsLength(-1);
                }
                if (number_of_signals > 0)
                {
                    ret_value = new BusSignal[number_of_signals];
                    int pos = 0;
                    for (int cnt = 0; cnt <= vi_count; cnt++)
                    {
                        ((CellValueSignals)all_values[cnt]).CopySignals(ret_value, ref pos);
                    }
                }
            }
            SetSignals(ret_value);
            return ret_value;
        }

        /// <summary>
        /// With no signals it returns one default signal rather than an empty array, so callers
        /// that read index 0 still find an element.
        /// </summary>
        public BusSignal[] GetSignals()
        {
            int pos = 0;
            int signals_length = GetSignalsLength(-1);
            BusSignal[] signals = new BusSignal[1]; signals[0] = new BusSignal();
            if (signals_length > 0)
            {
                signals = new BusSignal[signals_length];
                CopySignals(signals, ref pos);
            }
            return signals;
        }
        /// <summary>
        /// pos is shared by reference, so each condition writes right after the previous one.
        /// Callers that merge several values can keep one running pos.
        /// </summary>
        public void CopySignals(BusSignal[] signals, ref int pos)
        {
                if (signals != null)
                {
                    for (int j = this.m_bit_condition_list.Count - 1, i = 0; i <= j; i++)
                    {
                        this.m_bit_condition_list[i].CopySignals(signals, ref pos);
                    }
                }
        }
        /// <summary>
        /// -1, or any index outside the list, counts the signals of all conditions. A valid index
        /// counts conditions 0 through that index, inclusive. Conditions without a signal array add
        /// nothing.
        /// </summary>
        public int GetSignalsLength(int index_bit)
        {
            int signals_length = 0;
            int lastIndex = this.m_bit_condition_list.Count - 1;
            if ((index_bit >= 0) && (index_bit <=lastIndex))
            {
                lastIndex = index_bit;
            }
            for (int i = 0; i <= lastIndex; i++)
            {
                if (this.m_bit_condition_list[i].Signals != null)
                {
                    signals_length += this.m_bit_condition_list[i].Signals.Length;
                }
            }
            return signals_length;
        }

        //calculates the address from the first byte
        public int GetAddressFromByte(ref bool is_10bit, ref bool is_hs_mode, ref bool is_receive)
        {
            int addr = -1;
            is_10bit = false;
            is_hs_mode = false;
            is_receive = false;
            int act_value = GetInt();
            if ((act_value & 0x01) == 0x01) is_receive = true;
            if ((act_value & 0xf8) == 0xf0)
            {
                is_10bit = true;
                addr = (act_value & 0x06) << 7;
            }
            else
                if ((act_value & 0xf8) == 0xf8)
                {
                    is_hs_mode = true;
                    addr = 0;
                }
                else addr = act_value / 2;
            return addr;
        }

        /// <summary>
        /// The loop does not stop at a match, so this returns the last S condition at or after
        /// start_pos, or -1. CheckPCond does the same for P.
        /// </summary>
        public int CheckSCond(int start_pos)
        {
            int retValue = -1;
            int count = this.BitConditionList.Count - 1;
            for (int i = start_pos; i <= count; i++)
            {
                if (this.BitConditionList[i].CurrentBitCondition == BitCondition.EBitConditionType.S)
                {
                    retValue = i;
                }
            }
            return retValue;
        }

        public int CheckPCond(int start_pos)
        {
            int retValue = -1;
            int count = this.BitConditionList.Count - 1;
            for (int i = start_pos; i <= count; i++)
            {
                if (this.BitConditionList[i].CurrentBitCondition == BitCondition.EBitConditionType.P)
                {
                    retValue = i;
                }
            }
            return retValue;
        }
        /// <summary>
        /// Keeps only the low eight bits, writing the masked value back if it changed (0x1A5
        /// becomes 0xA5). It then builds eight conditions from the most significant bit down,
        /// marking set bits HIGH, and ends with a NACK. It always returns true.
        /// </summary>
        public bool SetBitConditionListFromByte()
        {
            int value = GetInt();
            if (value != (value & 0xFF))
            {
                value = value & 0xff;
                Set(value);
            }
            this.BitConditionList.Clear();
            for (int i = 7; i >= 0; i--)
            {
                BitCondition cond = new BitCondition();
                if (0 != (value & (1 << i)))
                {
                    cond.CurrentBitCondition = BitCondition.EBitConditionType.HIGH;
                }
                this.BitConditionList.Add(cond);
            }
            //add a NACK
            BitCondition cond1 = new BitCondition();
            cond1.CurrentBitCondition = BitCondition.EBitConditionType.NACK;
            this.BitConditionList.Add(cond1);

            return true;
        }

        /// <summary>
        /// The decoded byte is stored even when decoding fails, in which case -1 is stored and
        /// false is returned.
        /// </summary>
        public bool SetByteFromBitConditionList()
        {
            bool retValue = false;
            List<BitCondition> byte_cond_list = CreateByteFromBitsConditionList();
            int val = CheckByteConditionList(byte_cond_list);
            this.Set(val);
            if (val >= 0) retValue = true;
            return retValue;
        }

        /// <summary>
        /// Without conditions, this gives the byte in two hex digits, or "??" when the conditions
        /// do not form an accepted pattern. With conditions, it lists each group: S or P, or a byte
        /// followed by .NA or .NAI for its acknowledge type, so a start and a NACKed 0xA5 give "S
        /// A5.NA".
        /// </summary>
        public string GetByteCondText(bool with_cond)
        {
            List<BitCondition> byte_cond_list = CreateByteFromBitsConditionList();
            string retVal= "";
            if (!with_cond)
            {
                int val = CheckByteConditionList(byte_cond_list);
                if (val >= 0) retVal += String.Format("{0:X2} ", val);
                else retVal = "??";
            }
            else
            {
                int iLast = byte_cond_list.Count - 1;
                for (int i = 0; i <= iLast; i++)
                {
                    switch (byte_cond_list[i].CurrentBitCondition)
                    {
                        case BitCondition.EBitConditionType.S:
                            retVal += "S ";
                            break;
                        case BitCondition.EBitConditionType.P:
                            retVal += "P ";
                            break;
                        default:
                            if (byte_cond_list[i].ValidByteValue)
                            {
                                retVal += String.Format("{0:X2}", byte_cond_list[i].CurrentByteValue);
                                if (byte_cond_list[i].CurrentBitCondition == BitCondition.EBitConditionType.NACK)
                                {
                                    retVal += ".NA";
                                }
                                if (byte_cond_list[i].CurrentBitCondition == BitCondition.EBitConditionType.NACK_IGNORE)
                                {
                                    retVal += ".NAI";
                                }
                            }
                            else
                            {
                                retVal += "?? ";
                            }
                            break;
                    }
                }
            }
            retVal = retVal.Trim();
            return retVal;
        }

        /// <summary>
        /// Rebuilds the conditions from the stored integer, but only when a clock is set. Marker -2
        /// gives a three-phase S condition and marker -4 gives a seven-phase P condition, each
        /// phase one time unit long. Any other value gives nine bit slots of four phases each.
        /// </summary>
        public void CreateSignalsFromData()
        {
            BusSignal[] signals = new BusSignal[1];
            if (this.m_clock > 0)
            {
                this.BitConditionList.Clear();
                if (m_int == -2) //Start cond
                {
                    signals = new BusSignal[3];
                    signals[0] = new BusSignal(true, true, 1);
                    signals[1] = new BusSignal(false, true, 1);
                    signals[2] = new BusSignal(false, true, 1);
                    BitCondition bc = new BitCondition(BitCondition.EBitConditionType.S, signals);
                    this.m_bit_condition_list.Add(bc);
                    return;
                }

                if (m_int == -4) //restart cond
                {
                    signals = new BusSignal[7];
                    signals[0] = new BusSignal(true, true, 1);
                    signals[1] = new BusSignal(true,false, 1);
                    signals[2] = new BusSignal(true, true, 1);
                    signals[3] = new BusSignal(false, true, 1);
                    signals[4] = new BusSignal(false, false, 1);
                    signals[5] = new BusSignal(true, false, 1);
                    signals[6] = new BusSignal(true, true, 1);

                    BitCondition bc = new BitCondition(BitCondition.EBitConditionType.P, signals);
                    this.m_bit_condition_list.Add(bc);
                    return;
                }

                // Shifting left by one puts bit 7 at 0x100, which is the bit tested for the first
                // slot. Each slot shifts once more, so the byte is sent most significant bit
                // first. The ninth slot always finds 0 and becomes the NACK slot with SDA low.
                int bits_act = m_int << 1;
                bool first_bit = false; 
                for (int i = 0; i <= 8; i++)
                {
                    signals = new BusSignal[4];
                    double d = this.m_clock * 1000000;
                    UInt64 length = (UInt64)d;

                    // The first phase keeps the previous SDA level with SCL low. SDA then changes
                    // while SCL is still low, and SCL rises for the last two phases. For 0xA5 the
                    // slots carry 1, 0, 1, 0, 0, 1, 0, 1 and then 0.
                    signals[0] = new BusSignal(first_bit, false, length);
                    first_bit = (bits_act & 0x100) > 0;
                    signals[1] = new BusSignal(first_bit, false, length);
                    signals[2] = new BusSignal(first_bit, true, length);
                    signals[3] = new BusSignal(first_bit, true, length);

                    BitCondition bc = new BitCondition(i == 8 ? BitCondition.EBitConditionType.NACK : (first_bit ? BitCondition.EBitConditionType.HIGH : BitCondition.EBitConditionType.LOW), signals);
                    this.m_bit_condition_list.Add(bc);


                    bits_act = ((bits_act << 1) & 0x1ff);
                }
     
            }
        }
        /// <summary>
        /// Resets this class's fields, including a list with one empty condition, before the base
        /// part is reset.
        /// </summary>
        protected override void Init()
        {
            m_clock = 0;
            StartTimeScaleIndex= 0;
            EndTimeScaleIndex = 0;
            this.m_bit_condition_list = new List<BitCondition>();
            this.m_bit_condition_list.Add(new BitCondition());
            
            base.Init(); 
        }
        /// <summary>
        /// The base part is copied first. Each condition is copied with its own copy constructor,
        /// so source and copy share no condition objects. Any exception, such as a src that is not
        /// a CellValueSignals, is caught, leaving whatever was assigned before it.
        /// </summary>
        protected override void CopyObj(CellValue src)
        {
            base.CopyObj(src);
            try
            {
                CellValueSignals csrc = (CellValueSignals)src;
                this.m_clock = csrc.m_clock;
                this.StartTimeScaleIndex = csrc.StartTimeScaleIndex;
                this.EndTimeScaleIndex = csrc.EndTimeScaleIndex;
                this.m_bit_condition_list = new List<BitCondition>();
                int count = csrc.m_bit_condition_list.Count - 1;
                for (int i = 0; i <= count; i++)
                {
                    BitCondition cond = new BitCondition(csrc.m_bit_condition_list[i]);
                    this.m_bit_condition_list.Add(cond);
                }
            }
            catch
            {
            };
        }

        /// <summary>
        /// When only values are compared, the base comparison alone decides. Otherwise the lists
        /// must have the same length and match element by element. A cast failure is caught, so
        /// such a src is judged by the base comparison only.
        /// </summary>
        protected override bool CompareCopyTwoObjects(CellValue src, bool onlyValues)
        {
            if (!base.CompareCopyTwoObjects(src, onlyValues)) return false;
            try
            {
                CellValueSignals csrc = (CellValueSignals)src;
                if (!onlyValues)
                {
                    if (this.m_bit_condition_list.Count != csrc.m_bit_condition_list.Count) return false;
                    int count = csrc.m_bit_condition_list.Count - 1;
                    for (int i = 0; i <= count; i++)
                    {
                        if (!this.m_bit_condition_list[i].Compare(csrc.m_bit_condition_list[i])) return false;
                    }

                }
            }
            catch
            {
            }
            return true;
        }
        /// <summary>
        /// Classifies the transition into signal pos, then tests it against the search mode held in
        /// m_marked_signal_start_index (codes -2 to -8). It only acts when that field is below -1,
        /// which keeps it apart from the explicit range used by the caller. Neighbours outside the
        /// array are replaced by default signals.
        /// </summary>
        private bool CheckConditionInSignals(BusSignal[] signals, int pos, ref int last_cond, ref bool start_found)
        {

            bool ret_value = false;
            int count = signals.Length - 1;
            BusSignal last_signal = new BusSignal();
            if ((pos > 0) && (pos <= count))
            {
                last_signal = signals[pos - 1];
            }
            BusSignal sig = new BusSignal();
            if ((pos >= 0) && (pos <= count))
            {
                sig = signals[pos];
            }
            BusSignal next_signal = new BusSignal();
            if ((pos >= 0) && (pos < count))
            {
                next_signal = signals[pos + 1];
            }
            if (m_marked_signal_start_index < -1)
            {
                // With no new transition, the previous class is carried forward. This is how modes
                // -7 and -8 see a second SDA change that follows an earlier one while SCL stays
                // low.
                int akt_cond = last_cond;
                if ((last_signal.Scl) && (sig.Scl) && (last_signal.Sda) && (!sig.Sda))
                {
                    akt_cond = -2;//start cond
                }
                if ((last_signal.Scl) && (sig.Scl) && (!last_signal.Sda) && (sig.Sda))
                {
                    akt_cond = -4;//restart cond
                }
                if (!(last_signal.Scl) && (!sig.Scl))
                {
                    if ((!last_signal.Sda) && (sig.Sda) || (last_signal.Sda) && (!sig.Sda))
                    {
                        akt_cond = -9;//Sda changes, cond collect
                    }
                }
                // Looks ahead one signal. Mode -5 matches the signal just before an SDA fall with
                // SCL high, unless the current signal itself started that way.
                int next_cond = -1;
                if ((sig.Scl) && (next_signal.Scl) && (sig.Sda) && (!next_signal.Sda))
                {
                    next_cond = -2;
                }

                switch (m_marked_signal_start_index)
                {
                    case -2:  //find start cond
                        if (akt_cond == -2)
                        {
                            start_found = true;
                            ret_value = true;
                        }
                        break;
                    case -3:  //find start cond between start flags
                        if (akt_cond == -2)
                        {
                            if (start_found) ret_value = true;
                            start_found = true;
                        }
                        break;
                    case -4:  //find restart cond
                        if (akt_cond == -4)
                        {
                            ret_value = true;
                        }
                        break;
                    case -5: //find stop cond
                        if ((akt_cond != -2) && (next_cond == -2))
                        {
                            ret_value = true;
                        }
                        break;
                    case -6: //find data nack cond
                        if ((akt_cond != -2) && (akt_cond != -4) && (last_cond != -9) && (akt_cond == -9))
                        {
                            ret_value = true;
                        }
                        break;
                    case -7: //find data ack cond
                       if ((akt_cond != -2) && (akt_cond != -4) && (last_cond == -9) && (akt_cond == -9) && (!sig.Scl))
                        {
                            ret_value = true;
                        }
                        break;
                    case -8: //find data ack cond but not at bus collection
                       if ((akt_cond != -2) && (akt_cond != -4) && (last_cond == -9) && (akt_cond == -9) && (sig.Scl))
                        {
                            ret_value = true;
                        }
                        break;
                    default:
                        break;
                }
                // Stored for the next call, which must be for the next index with the same
                // references.
                last_cond = akt_cond;
            }
            return ret_value;
        }

        /// <summary>
        /// Splits the conditions into groups, each a lone S, a lone P or up to eight bits ended by
        /// an acknowledge. The group returned with the end flag is added too, so the list is never
        /// empty.
        /// </summary>
        private List<BitCondition> CreateByteFromBitsConditionList()
        {
            int current_pos = 0;
            BitCondition byte_cond = new BitCondition();
            List<BitCondition> byte_cond_list = new List<BitCondition>();

            bool end_condition = GetNextByteCondition(ref current_pos, ref byte_cond);
            while (!end_condition)
            {
                byte_cond_list.Add(byte_cond);
                end_condition = GetNextByteCondition(ref current_pos, ref byte_cond);
            }
            byte_cond_list.Add(byte_cond);
            return byte_cond_list;
        }


        /// <summary>
        /// Reads one group starting at current_pos and leaves current_pos at the next group. An S
        /// or P is taken only as the first element of a group. Found later, it ends the current
        /// group without being consumed, so the next call starts at it.
        /// </summary>
        private bool GetNextByteCondition(ref int current_pos, ref BitCondition byte_cond)
        {
            int bits = 0;
            bool end_flag = false;
            int retVal = 0;
                
            byte_cond = new BitCondition();
            byte_cond.CurrentByteValue = -1;
            int last = this.BitConditionList.Count - 1;
            // Empty list: this reports the end at once, with CurrentByteValue -1 and no valid
            // byte.
            if (last < 0) return true;
            for (; current_pos <= last; )
            {
                {
                    end_flag = (current_pos == last);
                    switch (this.BitConditionList[current_pos].CurrentBitCondition)
                    {
                        case BitCondition.EBitConditionType.S:
                            if (bits == 0)
                            {
                                byte_cond.CurrentBitCondition = BitCondition.EBitConditionType.S;
                                current_pos++;
                                return end_flag;
                            }
                            else 
                                return end_flag;
                        case BitCondition.EBitConditionType.P:
                            if (bits == 0)
                            {
                                byte_cond.CurrentBitCondition = BitCondition.EBitConditionType.P;
                                current_pos++;
                                return end_flag;
                            }
                            else 
                                return end_flag;
                        // Bits shift in most significant first, so HIGH, LOW, HIGH gives 0b101.
                        // Any other condition type still counts as a bit position but adds no bit.
                        case BitCondition.EBitConditionType.HIGH:
                            retVal <<= 1;
                            retVal |= 1;
                            break;
                        case BitCondition.EBitConditionType.LOW:
                            retVal <<= 1; 
                            break;
                        case BitCondition.EBitConditionType.NACK:
                            // The byte counts as valid only when exactly eight bit positions came
                            // before the acknowledge. A shorter run keeps -1 but still records the
                            // acknowledge type.
                            if (bits == 8)
                            {
                                byte_cond.CurrentByteValue = retVal;
                                byte_cond.ValidByteValue = true;
                            }
                            byte_cond.CurrentBitCondition = BitCondition.EBitConditionType.NACK;
                            current_pos++;
                            return end_flag;
                        case BitCondition.EBitConditionType.NACK_IGNORE:
                            if (bits == 8)
                            {
                                byte_cond.CurrentByteValue = retVal;
                                byte_cond.ValidByteValue = true;
                            }
                            byte_cond.CurrentBitCondition = BitCondition.EBitConditionType.NACK_IGNORE;
                            current_pos++;
                            return end_flag;
                        default:
                            break;
                    }
                    current_pos++;
                    bits++;
                }
            }
            if (current_pos > 0)
            {
                current_pos++;
            }
            return end_flag;
        }
        /// <summary>
        /// Accepts only a single acknowledged byte: alone, followed by P, preceded by S, or both
        /// preceded by S and followed by P. That byte must be valid, so S, A5 (NACK), P gives 0xA5.
        /// One group too many or too few gives -1.
        /// </summary>
        private int CheckByteConditionList(List<BitCondition> byte_cond_list)
        {
            int ret_val = -1;
            int last = byte_cond_list.Count - 1;
            if ((last >= 0) && (last <= 2))
            {
                switch (last)
                {
                    case 0:
                        if ((byte_cond_list[0].ValidByteValue == true) &&
                            ((byte_cond_list[0].CurrentBitCondition == BitCondition.EBitConditionType.NACK) || (byte_cond_list[0].CurrentBitCondition == BitCondition.EBitConditionType.NACK_IGNORE)))
                        {
                            ret_val = byte_cond_list[0].CurrentByteValue;
                        }
                        break;
                    case 1:
                        if ((byte_cond_list[0].ValidByteValue == true) &&
                            ((byte_cond_list[0].CurrentBitCondition == BitCondition.EBitConditionType.NACK) || (byte_cond_list[0].CurrentBitCondition == BitCondition.EBitConditionType.NACK_IGNORE)))
                        {
                            if (byte_cond_list[1].CurrentBitCondition == BitCondition.EBitConditionType.P)
                            {
                                ret_val = byte_cond_list[0].CurrentByteValue;
                            }
                        }
                        if ((byte_cond_list[0].CurrentBitCondition == BitCondition.EBitConditionType.S) && (byte_cond_list[1].ValidByteValue == true) &&
                            ((byte_cond_list[1].CurrentBitCondition == BitCondition.EBitConditionType.NACK) || (byte_cond_list[1].CurrentBitCondition == BitCondition.EBitConditionType.NACK_IGNORE)))
                        {
                            ret_val = byte_cond_list[1].CurrentByteValue;
                        }
                        break;
                    case 2:
                        if ((byte_cond_list[0].CurrentBitCondition == BitCondition.EBitConditionType.S) && (byte_cond_list[1].ValidByteValue == true))
                        {
                            if ((byte_cond_list[1].CurrentBitCondition == BitCondition.EBitConditionType.NACK) || (byte_cond_list[1].CurrentBitCondition == BitCondition.EBitConditionType.NACK_IGNORE))
                            {
                                if (byte_cond_list[2].CurrentBitCondition == BitCondition.EBitConditionType.P)
                                {
                                    ret_val = byte_cond_list[1].CurrentByteValue;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            return ret_val;
        }
        
        
        /// <summary>
        /// Plain unsigned helper used for time arithmetic and for unit formatting.
        /// </summary>
        private CellValue GetObject(UInt64 value)
        {
            return new CellValue(value, EValueFormat.ULONG_TEXT);
        }
        /// <summary>
        /// The new value takes its ValueRatio from the TimePixel property, and its GetFloat is used
        /// in this class as a pixel length for drawing.
        /// </summary>
        private CellValue GetObject(UInt64 value, UInt64 ValueRatio)
        {
            CellValue retValue = new CellValue(value, EValueFormat.ULONG_TEXT);
            retValue.ValueRatio = TimePixel;
            return retValue;
        }
    }
}
