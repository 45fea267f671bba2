/*
 * A user control for entering a time as hours, minutes, seconds, milliseconds, microseconds and
 * nanoseconds, kept in step with a tick count (m_timestamp) counted in units of 1/m_timebase
 * second. Setters write the tick count, and TimestampToGui splits it into the six text boxes. Each
 * box's TextChanged runs TextChangedHandler, which clamps that box's value into its m_time_* field
 * and rebuilds the tick count through TimestampFromGui. The tick count is held within
 * TimestampMinimum and TimestampMaximum, and OnTimestampChanged raises TimestampChanged only when
 * the count differs from the last value reported.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
  public partial class TimestampInput : UserControl
  {
    /// <summary>
    /// The fields are set before InitializeComponent because giving each box its initial "0" text
    /// raises TextChangedHandler, which already reads m_timebase and the limits.
    /// m_timestamp_last_event starts equal to m_timestamp, so startup raises no TimestampChanged.
    /// </summary>
    public TimestampInput()
    {
      // TimestampFromGui multiplies seconds by this, so 1,000,000 makes one tick a microsecond.
      m_timebase = 1000000;
      m_timestamp = 0;
      m_timestamp_min = ulong.MinValue;
      m_timestamp_max = ulong.MaxValue;
      m_timestamp_last_event = m_timestamp;

      InitializeComponent();
    }

    #region Properties

    /// <summary>
    /// Row 0 of m_tlp_main holds the unit labels above the boxes. Hiding gives that row zero height
    /// rather than removing the labels.
    /// </summary>
    public bool ShowUnits
    {
      set
      {
        if (value == true)
        {
          // show units
          m_tlp_main.RowStyles[0] = new RowStyle(SizeType.AutoSize);
        }
        else
        {
          // hide units
          m_tlp_main.RowStyles[0] = new RowStyle(SizeType.Absolute, 0f);
        }
      }
      get
      {
        // Only AutoSize counts as shown, so any other row style reads as hidden.
        return (m_tlp_main.RowStyles[0].SizeType == SizeType.AutoSize);
      }
    }

    /// <summary>
    /// Even columns 0 to 10 hold the six boxes and odd columns 1 to 9 hold the colon separators.
    /// Each resolution keeps a leading run of columns AutoSize and collapses the rest to zero
    /// width; column 11 is never changed. Hidden boxes keep their values and still count in the
    /// timestamp. A value outside the enum leaves the layout unchanged.
    /// </summary>
    public Resolution TimeResolution
    {
      set
      {
        switch (value)
        {
          case Resolution.H:
            m_tlp_main.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize); // h
            m_tlp_main.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[4] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[5] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[6] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[7] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[8] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[9] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[10] = new ColumnStyle(SizeType.Absolute, 0f);
            break;

          case Resolution.H_MIN:
            m_tlp_main.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize); // h
            m_tlp_main.ColumnStyles[1] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[2] = new ColumnStyle(SizeType.AutoSize); // min
            m_tlp_main.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[4] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[5] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[6] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[7] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[8] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[9] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[10] = new ColumnStyle(SizeType.Absolute, 0f);
            break;

          case Resolution.H_MIN_S:
            m_tlp_main.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize); // h
            m_tlp_main.ColumnStyles[1] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[2] = new ColumnStyle(SizeType.AutoSize); // min
            m_tlp_main.ColumnStyles[3] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[4] = new ColumnStyle(SizeType.AutoSize); // s
            m_tlp_main.ColumnStyles[5] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[6] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[7] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[8] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[9] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[10] = new ColumnStyle(SizeType.Absolute, 0f);
            break;

          case Resolution.H_MIN_S_MS:
            m_tlp_main.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize); // h
            m_tlp_main.ColumnStyles[1] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[2] = new ColumnStyle(SizeType.AutoSize); // min
            m_tlp_main.ColumnStyles[3] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[4] = new ColumnStyle(SizeType.AutoSize); // s
            m_tlp_main.ColumnStyles[5] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[6] = new ColumnStyle(SizeType.AutoSize); // ms
            m_tlp_main.ColumnStyles[7] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[8] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[9] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[10] = new ColumnStyle(SizeType.Absolute, 0f);
            break;
            
          case Resolution.H_MIN_S_MS_US:
            m_tlp_main.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize); // h
            m_tlp_main.ColumnStyles[1] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[2] = new ColumnStyle(SizeType.AutoSize); // min
            m_tlp_main.ColumnStyles[3] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[4] = new ColumnStyle(SizeType.AutoSize); // s
            m_tlp_main.ColumnStyles[5] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[6] = new ColumnStyle(SizeType.AutoSize); // ms
            m_tlp_main.ColumnStyles[7] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[8] = new ColumnStyle(SizeType.AutoSize); // us
            m_tlp_main.ColumnStyles[9] = new ColumnStyle(SizeType.Absolute, 0f);
            m_tlp_main.ColumnStyles[10] = new ColumnStyle(SizeType.Absolute, 0f);
            break;

          case Resolution.H_MIN_S_MS_US_NS:
            m_tlp_main.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize); // h
            m_tlp_main.ColumnStyles[1] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[2] = new ColumnStyle(SizeType.AutoSize); // min
            m_tlp_main.ColumnStyles[3] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[4] = new ColumnStyle(SizeType.AutoSize); // s
            m_tlp_main.ColumnStyles[5] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[6] = new ColumnStyle(SizeType.AutoSize); // ms
            m_tlp_main.ColumnStyles[7] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[8] = new ColumnStyle(SizeType.AutoSize); // us
            m_tlp_main.ColumnStyles[9] = new ColumnStyle(SizeType.AutoSize);
            m_tlp_main.ColumnStyles[10] = new ColumnStyle(SizeType.AutoSize); // ns
            break;
        }
      }
      get
      {
        // Returns at the first collapsed separator column. For example, columns 1 and 3 AutoSize
        // with column 5 Absolute gives H_MIN_S. Only the separators are checked, so the answer
        // reflects layouts made by the setter.
        if (m_tlp_main.ColumnStyles[1].SizeType == SizeType.Absolute)
          return Resolution.H;
        if (m_tlp_main.ColumnStyles[3].SizeType == SizeType.Absolute)
          return Resolution.H_MIN;
        if (m_tlp_main.ColumnStyles[5].SizeType == SizeType.Absolute)
          return Resolution.H_MIN_S;
        if (m_tlp_main.ColumnStyles[7].SizeType == SizeType.Absolute)
          return Resolution.H_MIN_S_MS;
        if (m_tlp_main.ColumnStyles[9].SizeType == SizeType.Absolute)
          return Resolution.H_MIN_S_MS_US;

        return Resolution.H_MIN_S_MS_US_NS;
      }
    }

    /// <summary>
    /// Each member adds the next smaller unit, in the same left-to-right order as the boxes and the
    /// setter's cases.
    /// </summary>
    public enum Resolution
    {
      H,
      H_MIN,
      H_MIN_S,
      H_MIN_S_MS,
      H_MIN_S_MS_US,
      H_MIN_S_MS_US_NS
    }

    public uint Timebase
    {
      set
      {
        // Changing the timebase keeps the tick count and redraws it, so the shown time changes.
        // For example, 1,500 ticks read as 1.5 ms at 1,000,000 and as 1.5 s at 1,000. Each box
        // write in TimestampToGui raises TextChangedHandler, which rebuilds m_timestamp from the
        // boxes under the new timebase.
        m_timebase = value;
        TimestampToGui();
        OnTimestampChanged();
      }
      get
      {
        return m_timebase;
      }
    }

    public ulong Timestamp
    {
      set
      {
        // Unlike the TimestampMinimum and TimestampMaximum setters, which clamp, this setter
        // throws for an out-of-range value before any state is touched.
        if (value < TimestampMinimum)
          throw new Exception("Timestamp cannot be smaller than TimestampMinimum.");
        if (value > TimestampMaximum)
          throw new Exception("Timestamp cannot be larger than TimestampMaximum.");

        m_timestamp = value;
        TimestampToGui();
        OnTimestampChanged();
      }
      get
      {
        return m_timestamp;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ulong TimeAsNanoseconds
    {
      set
      {
        // Splits the total by successive division and remainder: 3,723,004,005,006 ns gives 1 h, 2
        // min, 3 s, 4 ms, 5 µs and 6 ns. Only the boxes are written here. Their TextChanged
        // handlers update the m_time_* fields and the tick count, and they clamp hours above 999.
        ulong t = value;
        ulong n_h = t / (3600UL * 1000 * 1000 * 1000);
        t %= (3600UL * 1000 * 1000 * 1000);
        ulong n_min = t / (60UL * 1000 * 1000 * 1000);
        t %= (60UL * 1000 * 1000 * 1000);
        ulong n_s = t / (1000UL * 1000 * 1000);
        t %= (1000UL * 1000 * 1000);
        ulong n_ms = t / (1000UL * 1000);
        t %= (1000UL * 1000);
        ulong n_us = t / (1000UL);
        t %= 1000UL;
        ulong n_ns = t;

        m_txt_h.Text = n_h.ToString();
        m_txt_min.Text = n_min.ToString();
        m_txt_s.Text = n_s.ToString();
        m_txt_ms.Text = n_ms.ToString();
        m_txt_us.Text = n_us.ToString();
        m_txt_ns.Text = n_ns.ToString();
      }
      get
      {
        // Sums the clamped m_time_* fields, not the box texts, so a box still showing an
        // out-of-range entry counts at its clamped value.
        return (m_time_ns + m_time_us * 1000UL + m_time_ms * 1000UL * 1000 + m_time_s * 1000UL * 1000 * 1000 + m_time_min * 60UL * 1000 * 1000 * 1000 + m_time_h * 60UL * 60 * 1000 * 1000 * 1000);
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeSpan TimeAsTimeSpan
    {
      set
      {
        if (value.Ticks < 0)
          throw new ArgumentException("Cannot set this property to a negative TimeSpan value.");

        // A TimeSpan tick is 100 ns, hence the factor of 100.
        TimeAsNanoseconds = (ulong)(value.Ticks * 100);
      }
      get
      {
        // Integer division drops anything below 100 ns, so 1,250 ns becomes 12 ticks, which is
        // 1,200 ns.
        return new TimeSpan((long)(TimeAsNanoseconds / 100));
      }
    }

    public ulong TimestampMinimum
    {
      set
      {
        // Raising the minimum above the maximum drags the maximum along, which keeps min ≤ max.
        // The current tick count is then pulled up if it now lies below the minimum.
        if (value > m_timestamp_max)
          m_timestamp_max = value;
        m_timestamp_min = value;

        if (m_timestamp < m_timestamp_min)
        {
          m_timestamp = m_timestamp_min;
          TimestampToGui();
          OnTimestampChanged();
        }
      }
      get
      {
        return m_timestamp_min;
      }
    }

    public ulong TimestampMaximum
    {
      set
      {
        // Mirrors TimestampMinimum: lowering the maximum below the minimum drags the minimum down,
        // and a tick count above the new maximum is pulled down to it.
        if (value < m_timestamp_min)
          m_timestamp_min = value;
        m_timestamp_max = value;

        if (m_timestamp > m_timestamp_max)
        {
          m_timestamp = m_timestamp_max;
          TimestampToGui();
          OnTimestampChanged();
        }
      }
      get
      {
        return m_timestamp_max;
      }
    }

    #endregion

    #region Helper functions

    /// <summary>
    /// ParsedTimestamp splits m_timestamp by m_timebase into days and smaller parts. Days are
    /// folded into hours, so one day and three hours shows 27 in the hour box.
    /// </summary>
    private void TimestampToGui()
    {
      // calculate timestamp into a hh:mm:ss:ms:us:ns
      ParsedTimestamp time_parsed = new ParsedTimestamp(m_timestamp, m_timebase);

      // print time values into gui
      uint hours = (uint)(time_parsed.Hours + (time_parsed.Days * 24));
      // Each assignment raises TextChangedHandler for that box, which clamps the value (hours to
      // 999) and recomputes m_timestamp before the next box is written.
      m_txt_h.Text = hours.ToString();
      m_txt_min.Text = time_parsed.Minutes.ToString();
      m_txt_s.Text = time_parsed.Seconds.ToString();
      m_txt_ms.Text = time_parsed.MilliSeconds.ToString();
      m_txt_us.Text = time_parsed.MicroSeconds.ToString();
      m_txt_ns.Text = time_parsed.NanoSeconds.ToString();
    }

    /// <summary>
    /// With the default timebase of 1,000,000, the entry 1 s 2 ms 3 µs 400 ns is 1.0020034 s.
    /// Multiplied by 1,000,000 that is 1,002,003.4, which rounds to 1,002,003 ticks.
    /// </summary>
    private void TimestampFromGui()
    {
      // calculate timestamp in seconds
      double timestamp_seconds = 0;
      // m_time_h * 3600 stays within uint range because TextChangedHandler clamps hours to 999.
      timestamp_seconds = m_time_h * 60 * 60;
      timestamp_seconds += m_time_min * 60;
      timestamp_seconds += m_time_s;
      timestamp_seconds += (((ulong)m_time_ms))/1000.0;
      timestamp_seconds += (((ulong)m_time_us)) / 1000000.0;
      timestamp_seconds += ((ulong)m_time_ns) / 1000000000.0;

      // round to nearest timebase tick
      m_timestamp = (ulong)(Math.Round(timestamp_seconds * m_timebase));
      // Out-of-range results are clamped, not rejected, so typed values beyond the limits snap to
      // the nearest limit.
      if (m_timestamp > m_timestamp_max)
        m_timestamp = m_timestamp_max;
      else if (m_timestamp < m_timestamp_min)
        m_timestamp = m_timestamp_min;
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// Only the field and the tick count are updated; the box keeps its raw text. Typing 75 in
    /// minutes stores 59, while 75 stays visible until LeaveHandler rewrites the box.
    /// </summary>
    private void TextChangedHandler(object sender, EventArgs e)
    {
      uint time_value;
      TextBox textbox = (sender as TextBox);
      uint maximum_time_value;

      if (textbox == null)
        return;

      // Text that fails to parse, such as an empty box, non-digits, a minus sign or a number
      // beyond uint, throws inside the try and leaves this at 0.
      time_value = 0;

      // Hours and the three sub-second boxes accept up to 999; minutes and seconds accept up to
      // 59.
      if (sender == m_txt_ms || sender == m_txt_us || sender == m_txt_ns)
        maximum_time_value = 999;
      else if (sender == m_txt_h)
        maximum_time_value = 999;
      else
        maximum_time_value = 59;

      // try to parse user input
      try { time_value = Convert.ToUInt32(textbox.Text); }
      catch {}

      // sanitize user input
      if (time_value > maximum_time_value)
        time_value = maximum_time_value;
      else if (time_value < 0)
        time_value = 0;

      // assign time value to appropriate variable
      if (sender == m_txt_h)
        m_time_h = time_value;
      else if (sender == m_txt_min)
        m_time_min = time_value;
      else if (sender == m_txt_s)
        m_time_s = time_value;
      else if (sender == m_txt_ms)
        m_time_ms = time_value;
      else if (sender == m_txt_us)
        m_time_us = time_value;
      else if (sender == m_txt_ns)
        m_time_ns = time_value;

      // calculate time stamp
      TimestampFromGui();
      // Runs on every text change, but subscribers hear only those changes that alter the tick
      // count.
      OnTimestampChanged();

      return;
    }

    /// <summary>
    /// Writes the clamped fields back into all six boxes. Each write that changes a box's text
    /// raises TextChangedHandler again, which recomputes the same values.
    /// </summary>
    private void LeaveHandler(object sender, EventArgs e)
    {
      // if user left time boxes while editing, sanitize the stored time
      m_txt_h.Text = m_time_h.ToString();
      m_txt_min.Text = m_time_min.ToString();
      m_txt_s.Text = m_time_s.ToString();
      m_txt_ms.Text = m_time_ms.ToString();
      m_txt_us.Text = m_time_us.ToString();
      m_txt_ns.Text = m_time_ns.ToString();

      OnTimestampChanged();
    }

    #endregion

    // variables
    private uint m_timebase;
    /// <summary>
    /// The current time as a tick count in units of 1/m_timebase second.
    /// </summary>
    private ulong m_timestamp;
    private ulong m_timestamp_min;
    private ulong m_timestamp_max;
    /// <summary>
    /// The tick count last reported through TimestampChanged, which OnTimestampChanged uses to
    /// suppress repeats.
    /// </summary>
    private ulong m_timestamp_last_event;
    /// <summary>
    /// Per-box values after clamping by TextChangedHandler. TimeAsNanoseconds and TimestampFromGui
    /// read these fields, not the box texts.
    /// </summary>
    private uint m_time_h;
    private uint m_time_min;
    private uint m_time_s;
    private uint m_time_ms;
    private uint m_time_us;
    private uint m_time_ns;

    #region Events

    /// <summary>
    /// Raised synchronously from setters and box edits, and only when the tick count differs from
    /// the last value reported.
    /// </summary>
    public event System.EventHandler TimestampChanged;

    // event handling
    private void OnTimestampChanged()
    {
      // only throw event if timestamp actually has changed
      if (m_timestamp == m_timestamp_last_event)
        return;

      // Updated before subscribers run, so a handler that sets the same value again raises no
      // second event.
      m_timestamp_last_event = m_timestamp;

      if (TimestampChanged != null)
        TimestampChanged(this, System.EventArgs.Empty);
    }

    #endregion
  }
}
