/*
 * Edits a time-based find rule as a pair of byte time spans (t_min, t_max), optionally shown with
 * a pair of bit frequencies that are kept in step with them. Frequency and time are inverse: the
 * f_min box drives and mirrors the t_max input, and the f_max box drives and mirrors the t_min
 * input, converted through the timebase and 9 bit times per byte. Every edit path ends in
 * CheckTimeInput, which raises FindRuleAvailableEvent, and in ConfigurationChanged, which marks
 * the snapshot stale and raises FindRuleChanged. The Configuration property rebuilds its storage
 * lazily from the controls, or restores the controls from a storage that is passed in. Conversions
 * use the value last given to TimeBase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;


namespace brabevex.I2cStudio
{
    public partial class FindRuleInputTime : UserControl
    {
        #region private fields

        /// <summary>
        /// Dirty flag, true when the controls have changed since the last snapshot, so the
        /// Configuration getter rebuilds it. It starts true and is cleared by GetConfiguration and
        /// SetConfiguration.
        /// </summary>
        private bool m_configuration_changed;
        private ConfigurationStorage m_configuration;
        private Range m_frequency_range;
        /// <summary>
        /// Stored in the configuration under "frequency_unit" and restored from it, defaulting to
        /// KHZ.
        /// </summary>
        private FindRuleBase.FreqUnit m_frequency_unit;
        private TimeRange m_time_range;
        private System.Version m_version;
        /// <summary>
        /// Copy of the value given to TimeBase: the factor CalcByteFreq and CalcTimestamp use to
        /// turn tick counts into frequencies and back.
        /// </summary>
        private uint m_timebase;
        /// <summary>
        /// An I2C byte occupies 9 bit times on the bus (8 data bits plus the acknowledge bit), so
        /// byte times and bit frequencies differ by this factor.
        /// </summary>
        private const int BIT_PER_BYTE = 9;

        /// <summary>
        /// Set only around the Timestamp assignments in the frequency Leave handlers, so the
        /// TimestampChanged handlers do not write a recalculated frequency over the text just
        /// typed.
        /// </summary>
        private bool m_timestamp_update = false;
        /// <summary>
        /// Text of each frequency box when it got focus. The Leave handlers compare against it so
        /// they can skip recomputing the time span when the text is the same.
        /// </summary>
        private String m_fmin_enter_value = String.Empty;
        private String m_fmax_enter_value = String.Empty;

        #endregion

        #region events

        /// <summary>
        /// This event occurs when the status of the user input changes to available or not available.
        /// </summary>
        public event EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;
        /// <summary>
        /// Raised by ConfigurationChanged after edits that pass through the Leave or
        /// TimestampChanged handlers; assigning Configuration does not raise it.
        /// </summary>
        public event EventHandler FindRuleChanged;

        #endregion

        #region constructor

        public FindRuleInputTime()
        {
            InitializeComponent();

            RuleHeader = new FindRuleHeader();
            RuleType = FindRuleBase.FindRuleType.TIME;

            m_frequency_range = new Range();
            m_frequency_unit = FindRuleBase.FreqUnit.KHZ;
            m_time_range = new TimeRange();

            // Version 1.0 labels this control's storage and is also the version of the default
            // nested storages that SetConfiguration creates for missing keys.
            m_version = new System.Version(1, 0);
            m_configuration = new ConfigurationStorage("FindRuleInputTime", m_version);

            // Starts dirty so the first read of Configuration builds a snapshot from the controls
            // instead of returning the empty storage.
            m_configuration_changed = true;
        }

        #endregion
        #region properties
        #region public

        /// <summary>
        /// Pass-through to the caption of the time group box.
        /// </summary>
        public string ByteTimeGroupBoxHeader
        {
            get
            {
                return m_grp_time.Text;
            }
            set
            {
                m_grp_time.Text = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConfigurationStorage Configuration
        {
            // Rebuilds the snapshot only when an edit has marked it stale; otherwise it returns
            // the stored object as is.
            get
            {
                if (m_configuration_changed)
                {
                    GetConfiguration();
                }
                return m_configuration;
            }
            set
            {
                // Restores every control from the storage and adopts it; a null storage is
                // ignored.
                SetConfiguration(value);
            }
        }

        public string FrequencyGroupBoxHeader
        {
            get
            {
                return m_grp_frequency.Text;
            }
            set
            {
                m_grp_frequency.Text = value;
            }
        }

        /// <summary>
        /// Sets the value of the timebase attribute.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public uint TimeBase
        {
            // Write-only. It updates both timestamp inputs and the local copy together, so the
            // displayed times and the frequency conversions share one timebase.
            set
            {
                m_timebase = value;
                m_user_timestamp_input_max.Timebase = value;
                m_user_timestamp_input_min.Timebase = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FindRuleHeader RuleHeader { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FindRuleBase.FindRuleType RuleType { get; set; }

        /// <summary>
        /// Shows or hides the frequency group. The same visibility decides whether GetConfiguration
        /// stores the frequency boxes, and it is saved as "use_frequency".
        /// </summary>
        public bool UseFrequencyMode
        {
            get { return m_grp_frequency.Visible; }
            set { m_grp_frequency.Visible = value; }
        }

        #endregion

        #endregion

        #region private methodts

        /// <summary>
        /// Bit frequency for a byte time, timebase / (timestamp / 9), computed in double so the
        /// division by 9 is not truncated. With timebase 1000000 and 22 ticks: 22/9 = 2.444, and
        /// 1000000/2.444 = 409090.909, shown as "409090.91".
        /// </summary>
        private string CalcByteFreq(UInt64 timestamp)
        {
            return (m_timebase/(timestamp/(double)BIT_PER_BYTE)).ToString("F2");
        }

        /// <summary>
        /// Inverse of CalcByteFreq. Callers never pass 0, because they substitute ulong.MaxValue
        /// for that case. They never pass a negative value either, because ParseFrequencyString
        /// keeps only digits and the decimal separator.
        /// </summary>
        private UInt64 CalcTimestamp(double frequency)
        {
            // The byte time is truncated to whole ticks only after the multiplication. With a
            // timebase of 1000000 and 400000 Hz, 22.5 ticks become 22, which CalcByteFreq shows
            // as 409090.91.
            return (UInt64)(m_timebase * (double)BIT_PER_BYTE / frequency);
        }

        private bool CheckFrequencyRange()
        {
            bool user_input_available = false;

            if ((m_txt_frequency_max.Text != string.Empty) && 
                (m_txt_frequency_min.Text != string.Empty))
            {
                int value_max = Convert.ToInt32(m_txt_frequency_max.Text);
                int value_min = Convert.ToInt32(m_txt_frequency_min.Text);
                if (value_max > value_min)
                {
                    user_input_available = false;
                }
                else
                {
                    if (value_max <= value_min)
                    {
                        user_input_available = true;
                    }
                }
            }
            else
            {
                user_input_available = false;
            }

            return user_input_available;
        }

        /// <summary>
        /// Checks if the entered time range is valid.
        /// </summary>
        private void CheckTimeInput()
        {
            bool user_input_available = false;

            UInt64 value_user_min = m_user_timestamp_input_min.Timestamp;
            UInt64 value_user_max = m_user_timestamp_input_max.Timestamp;
            
            // check for empty string
            double value_min = 0;
            double value_max = 0;
            if (m_txt_frequency_min.Text != string.Empty)
            {
                value_min = Convert.ToDouble(m_txt_frequency_min.Text);
            }

            if (m_txt_frequency_max.Text != string.Empty)
            {
                value_max = Convert.ToDouble(m_txt_frequency_max.Text);
            }

            // check for empty fields
            if ((m_user_timestamp_input_min.Timestamp == 0) && (m_user_timestamp_input_max.Timestamp == 0))
            {
                // Both inputs at zero count as nothing entered, so the rule is reported as
                // unavailable.
                OnFindRuleAvailable(user_input_available);
                return;
            }

            // the time range must define an non lasted timestamp range
            if (value_user_min > value_user_max)
            {
                user_input_available = false;
            }
            else
            {
                if (value_user_min <= value_user_max)
                {
                    user_input_available = true;
                }

            }


            // The rule is reported available exactly when t_min <= t_max and not both are zero.
            // For example, t_min 0 and t_max 22 reports true; t_min 30 and t_max 22 reports false.
            OnFindRuleAvailable(user_input_available);
        }

        /// <summary>
        /// Only marks the snapshot stale and notifies listeners; the snapshot itself is rebuilt on
        /// the next read of Configuration.
        /// </summary>
        private void ConfigurationChanged()
        {
            m_configuration_changed = true;
            if (FindRuleChanged != null)
            {
                FindRuleChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Gets a configuration snapshot of the FindRuleInput user control.
        /// </summary>
        /// <returns>The configuration snapshot of the FindRuleInput user control.</returns>
        private ConfigurationStorage GetConfiguration()
        {
            // frequency range
            Range frequency_range = new Range();
            // Frequencies are stored only in frequency mode; otherwise an empty Range is saved.
            if (m_grp_frequency.Visible)
            {
                if (m_txt_frequency_max.Text != string.Empty)
                {
                    // The f_max box goes to RangeMin and the f_min box to RangeMax.
                    // SetConfiguration reverses exactly this mapping, so both must change
                    // together. The int cast drops fractions, so "409090.91" is stored as 409090.
                    frequency_range.RangeMin = (int)(Double.Parse(m_txt_frequency_max.Text));
                }

                if (m_txt_frequency_min.Text != string.Empty)
                {
                    frequency_range.RangeMax = (int)(Double.Parse(m_txt_frequency_min.Text));
                }
            }

            // time range
            TimeRange time_range = new TimeRange();
            // Both raw ticks and nanoseconds are stored, but SetConfiguration restores only the
            // nanosecond values.
            time_range.TimestampMax = m_user_timestamp_input_max.Timestamp;
            time_range.TimestampMin = m_user_timestamp_input_min.Timestamp;
            time_range.TimeValueMax = m_user_timestamp_input_max.TimeAsNanoseconds;
            time_range.TimeValueMin = m_user_timestamp_input_min.TimeAsNanoseconds;

            // set the configuration values
            m_configuration.Values["rule_type"] = RuleType;
            // These keys must match the ones read in SetConfiguration. Writing into the existing
            // storage keeps the same object that callers received earlier.
            m_configuration.Values["rule_header"] = RuleHeader.Configuration;
            m_configuration.Values["frequency_range"] = frequency_range.Configuration;
            m_configuration.Values["frequency_unit"] = m_frequency_unit;
            m_configuration.Values["time_range"] = time_range.Configuration;
            m_configuration.Values["use_frequency"] = m_grp_frequency.Visible;

            m_configuration_changed = false;

            return m_configuration;
        }

        /// <summary>
        /// Normalizes typed frequency text to plain Hz. It removes spaces and takes the leading run
        /// of digits and current-culture decimal separators as the number. Only the first character
        /// after that number picks the scale, and case matters: µ or u is micro, m is milli, H is
        /// hertz, k is kilo, M is mega; any other character leaves the digits unchanged. With "."
        /// as the separator, "1.5 m" gives 0.0015, formatted "0.00150" and trimmed to "0.0015";
        /// "2k" gives "2000"; a bare "400" gives "400.00".
        /// </summary>
        private string ParseFrequencyString(string frequency)
        {
            string possible_str = "0123456789" + Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            frequency = frequency.Replace(" ", "");
            string digits = string.Empty;
            int i = 0;

            //Get the digit
            for (; i < frequency.Length; i++)
            {
                if (possible_str.IndexOf(frequency[i]) == -1)
                    break;

                digits += frequency[i];

            }

            // Text with no leading number, such as "kHz", is treated as 0, so "kHz" ends up as
            // "0".
            if (digits == string.Empty)
                digits = "0";

            //Get the unit
            string s_result = string.Empty;
            double factor = 1;
            double result = 0;
            // i stops at the first character that is not part of the number, so "kHz" and "k" both
            // select kilo.
            if (i < frequency.Length)
            {
                switch (frequency[i])
                {
                    case 'µ':
                    case 'u':
                        factor = 0.000001;
                        result = Convert.ToDouble(digits) * factor;
                        s_result = result.ToString("F8").TrimEnd('0');
                        break;

                    case 'm':
                        factor = 0.001;
                        result = Convert.ToDouble(digits) * factor;
                        s_result = result.ToString("F5").TrimEnd('0');
                        break;

                    case 'H':
                        result = Convert.ToDouble(digits);
                        s_result = result.ToString("F2").TrimEnd('0');
                        break;

                    case 'k':
                        factor = 1000;
                        result = Convert.ToDouble(digits) * factor;
                        s_result = result.ToString();
                        break;

                    case 'M':
                        factor = 1000000;
                        result = Convert.ToDouble(digits) * factor;
                        s_result = result.ToString();
                        break;

                    default:
                        s_result = digits;
                        break;
                }
            }
            else
            {
                result = Double.Parse(digits);
                s_result = result.ToString("F2");
            }
            if (s_result == string.Empty)
                s_result = "0";
            return s_result;
        }

        /// <summary>
        /// Sets a configuration snapshot of the FindRuleInput user control.
        /// </summary>
        /// <param name="configuration">Stores a configuration snapshot of the FindRuleInput user control.</param>
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            // A null storage leaves every control and the current snapshot unchanged.
            if (configuration == null)
            {
                return;
            }

            // set find rule type
            RuleType = configuration.GetValueWithDefault<FindRuleBase.FindRuleType>("rule_type", FindRuleBase.FindRuleType.TIME);
            
            // set find rule header
            RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("rule_header",
                                                                                               new ConfigurationStorage(
                                                                                                   "FindRuleHeader",
                                                                                                   m_version));

            // set the frequency range
            Range frequency_range =
                new Range();
            // Each missing key falls back to a default: an empty nested storage, KHZ, or a hidden
            // frequency group.
            frequency_range.Configuration =
                configuration.GetValueWithDefault<ConfigurationStorage>("frequency_range",
                                                                        new ConfigurationStorage("Range",
                                                                                                 m_version));
            // Mirrors GetConfiguration: RangeMax fills the f_min box and RangeMin fills the f_max
            // box.
            m_txt_frequency_min.Text = frequency_range.RangeMax.ToString();
            m_txt_frequency_max.Text = frequency_range.RangeMin.ToString();

            // set the frequency unit
            m_frequency_unit = configuration.GetValueWithDefault<FindRuleBase.FreqUnit>("frequency_unit", FindRuleBase.FreqUnit.KHZ);

            // set the time range
            TimeRange time_range = new TimeRange();
            time_range.Configuration =
                configuration.GetValueWithDefault<ConfigurationStorage>("time_range", new ConfigurationStorage("TimeRange", m_version));
            // Only the nanosecond values are applied; the raw tick values that are also stored are
            // not read back.
            m_user_timestamp_input_max.TimeAsNanoseconds = time_range.TimeValueMax;
            m_user_timestamp_input_min.TimeAsNanoseconds = time_range.TimeValueMin;

            // set the frequency mode
            m_grp_frequency.Visible = configuration.GetValueWithDefault<bool>("use_frequency", false);

            // The passed storage becomes this control's own, so later snapshots write into that
            // same object. It counts as up to date until the next edit.
            m_configuration = configuration;
            m_configuration_changed = false;

            // check the user inputs
            CheckTimeInput();
        }

        /// <summary>
        /// Informs one or multiple subscribers that the status of the user input changed.
        /// </summary>
        /// <param name="find_rule_available">Gives the status of the user input.</param>
        protected void OnFindRuleAvailable(bool find_rule_available)
        {
            // Raised only when there are subscribers, with new args built for each call.
            if (FindRuleAvailableEvent != null)
            {
                FindRuleInputDialog.FindRuleAvailableEventArgs args = new FindRuleInputDialog.FindRuleAvailableEventArgs();

                args.FindRuleAvailable = find_rule_available;

                FindRuleAvailableEvent(this, args);
            }
        }


        #endregion

        #region event handler

        /// <summary>
        /// Leaving the whole control re-validates and marks the snapshot stale, even if nothing was
        /// edited.
        /// </summary>
        private void FindRuleInputTime_Leave(object sender, EventArgs e)
        {
            CheckTimeInput();
            ConfigurationChanged();
        }

        private void FindRuleInputTime_Load(object sender, EventArgs e)
        {
            // Reports the initial availability when the control loads, so a host sees
            // "unavailable" while both times are zero.
            CheckTimeInput();
        }

        private void m_txt_frequency_max_Enter(object sender, EventArgs e)
        {            
            // Remember the value that is entered in the frequency field. 
            // If the value is unchanged the time range fields dont have to be updated.
            m_fmax_enter_value = m_txt_frequency_max.Text;
        }

        private void m_txt_frequency_min_Enter(object sender, EventArgs e)
        {
            // Remember the value that is entered in the frequency field. 
            // If the value is unchanged the time range fields dont have to be updated.
            m_fmin_enter_value = m_txt_frequency_min.Text;
        }


        /// <summary>
        /// A low bit frequency means a long byte time, so this box drives the t_max input.
        /// </summary>
        private void m_txt_frequency_min_Leave(object sender, EventArgs e)
        {   
            if (m_txt_frequency_min.Text != String.Empty)
            {
                // an input of "0" means an infinite time span
                if (m_txt_frequency_min.Text == "0")
                {
                    // The literal "0" sets t_max to ulong.MaxValue without being normalized. The
                    // flag stops the TimestampChanged handler from overwriting the box.
                    m_timestamp_update = true;
                    m_user_timestamp_input_max.Timestamp = ulong.MaxValue;
                    m_timestamp_update = false;
                }
                else
                {
                    // The normalized text is written back into the box. The check below compares
                    // it with the text as it was on Enter. So entering and then leaving "400"
                    // still recomputes, because it becomes "400.00"; leaving "400.00" unchanged
                    // does not.
                    m_txt_frequency_min.Text = ParseFrequencyString(m_txt_frequency_min.Text);
                    if (m_txt_frequency_min.Text != String.Empty)
                    {
                        double value_max = Convert.ToDouble(m_txt_frequency_min.Text);
                        if (m_txt_frequency_min.Text != m_fmin_enter_value)
                        {
                            m_timestamp_update = true;
                            // A normalized value of 0, for example from "0.0" or "kHz", also maps
                            // to ulong.MaxValue, which keeps CalcTimestamp away from a zero
                            // divisor.
                            m_user_timestamp_input_max.Timestamp = (value_max == 0) ? ulong.MaxValue : CalcTimestamp(value_max);
                            m_timestamp_update = false;
                        }
                    }
                }
            }

            //Check if the user input is available
            CheckTimeInput();
            ConfigurationChanged();
        }

        /// <summary>
        /// Allows at most one decimal separator: a second one is removed and the caret steps back
        /// over it. Typing "." after "1.2" gives "1.2." and then "1.2" again, with the caret at 3.
        /// Setting Text raises this handler once more, and that time it finds a single separator.
        /// </summary>
        private void m_txt_frequency_min_TextChanged(object sender, EventArgs e)
        {
            int pos = m_txt_frequency_min.SelectionStart;
            string nds = Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int first_comma = m_txt_frequency_min.Text.IndexOf(nds);
            if (first_comma >= 0)
            {
                int second_comma = m_txt_frequency_min.Text.IndexOf(nds, first_comma + 1);
                if (second_comma != -1)
                {
                    m_txt_frequency_min.Text = m_txt_frequency_min.Text.Remove(second_comma, 1);
                    m_txt_frequency_min.SelectionStart = pos - 1;
                }
            }
        }

        /// <summary>
        /// Same steps as the f_min Leave handler, mirrored: a high bit frequency means a short byte
        /// time, so this box drives the t_min input.
        /// </summary>
        private void m_txt_frequency_max_Leave(object sender, EventArgs e)
        {
            if (m_txt_frequency_max.Text != String.Empty)
            {
                // an input of "0" means an infinite time span
                if (m_txt_frequency_max.Text == "0")
                {
                    m_timestamp_update = true;
                    m_user_timestamp_input_min.Timestamp = ulong.MaxValue;
                    m_timestamp_update = false;
                }
                else
                {
                    m_txt_frequency_max.Text = ParseFrequencyString(m_txt_frequency_max.Text);
                    if (m_txt_frequency_max.Text != String.Empty)
                    {
                        double value_max = Convert.ToDouble(m_txt_frequency_max.Text);
                        if (m_txt_frequency_max.Text != m_fmax_enter_value)
                        {
                            m_timestamp_update = true;
                            m_user_timestamp_input_min.Timestamp = (value_max == 0) ? ulong.MaxValue : CalcTimestamp(value_max);
                            m_timestamp_update = false;
                        }
                    }
                }
            }
            //Check if the user input is available
            CheckTimeInput();
            ConfigurationChanged();
        }

        /// <summary>
        /// Same single-separator rule as the f_min box.
        /// </summary>
        private void m_txt_frequency_max_TextChanged(object sender, EventArgs e)
        {
            int pos = m_txt_frequency_max.SelectionStart;
            string nds = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int first_comma = m_txt_frequency_max.Text.IndexOf(nds);
            if (first_comma >= 0)
            {
                int second_comma = m_txt_frequency_max.Text.IndexOf(nds, first_comma + 1);
                if (second_comma != -1)
                {
                    m_txt_frequency_max.Text = m_txt_frequency_max.Text.Remove(second_comma, 1);
                    m_txt_frequency_max.SelectionStart = pos - 1;
                }
            }
        }

        /// <summary>
        /// A t_max change made by the user rewrites the f_min box from the tick count. During a
        /// frequency Leave, the flag skips this so the typed value is not replaced by its truncated
        /// round trip (400000 would become 409090.91).
        /// </summary>
        private void m_user_timestamp_input_max_TimestampChanged(object sender, EventArgs e)
        {
            if (!m_timestamp_update)
                m_txt_frequency_min.Text = CalcByteFreq(m_user_timestamp_input_max.Timestamp);
            
            CheckTimeInput();
            ConfigurationChanged();
        }

        /// <summary>
        /// Mirror of the t_max handler: a t_min change rewrites the f_max box unless a frequency
        /// Leave set it.
        /// </summary>
        private void m_user_timestamp_input_min_TimestampChanged(object sender, EventArgs e)
        {
            if(!m_timestamp_update)
                m_txt_frequency_max.Text = CalcByteFreq(m_user_timestamp_input_min.Timestamp);

            CheckTimeInput();
            ConfigurationChanged();
        }

        #endregion
    }
}
