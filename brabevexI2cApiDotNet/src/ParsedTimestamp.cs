using System;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// A time span in timer ticks, split into days, hours, minutes, seconds, milli-, micro- and
	/// nanoseconds. The timebase is the timer frequency in ticks per second.
	/// </summary>
	public sealed class ParsedTimestamp
	{
		/// <summary>
		/// Smallest unit ToStringComplete writes.
		/// </summary>
		public enum time_resolution
		{
			months,
			days,
			hours,
			minutes,
			seconds,
			milli_seconds,
			micro_seconds,
			nanoseconds
		}

		public ParsedTimestamp(ulong ticks, uint timebase)
		{
			m_ticks = ticks;
			m_timebase = timebase;
			// decimal keeps ticks * 10^9 exact for every ulong tick count
			decimal ns = (timebase == 0) ? 0 : Math.Floor((decimal)ticks * 1000000000m / timebase);
			NanoSeconds = (int)(ns % 1000m);		ns = Math.Floor(ns / 1000m);
			MicroSeconds = (int)(ns % 1000m);		ns = Math.Floor(ns / 1000m);
			MilliSeconds = (int)(ns % 1000m);		ns = Math.Floor(ns / 1000m);
			Seconds = (int)(ns % 60m);				ns = Math.Floor(ns / 60m);
			Minutes = (int)(ns % 60m);				ns = Math.Floor(ns / 60m);
			Hours = (int)(ns % 24m);
			Days = (int)Math.Floor(ns / 24m);
		}

		public int Days { get; set; }
		public int Hours { get; set; }
		public int Minutes { get; set; }
		public int Seconds { get; set; }
		public int MilliSeconds { get; set; }
		public int MicroSeconds { get; set; }
		public int NanoSeconds { get; set; }

		/// <summary>
		/// The span in its largest unit with three decimals of the next one, e.g. "1.250 ms",
		/// "12.000 us" or "350 ns"; spans of a minute and more as "1 min 2.005 s".
		/// </summary>
		public override string ToString()
		{
			if(Days != 0 || Hours != 0 || Minutes != 0)
				return ToStringComplete(time_resolution.milli_seconds);
			if(Seconds != 0)
				return Seconds + "." + MilliSeconds.ToString("000") + " s";
			if(MilliSeconds != 0)
				return MilliSeconds + "." + MicroSeconds.ToString("000") + " ms";
			if(MicroSeconds != 0)
				return MicroSeconds + "." + NanoSeconds.ToString("000") + " us";
			return NanoSeconds + " ns";
		}

		/// <summary>
		/// Every unit down to resolution, e.g. "1 d 2 h 3 min 4 s 5 ms"; zero units above the
		/// first nonzero one are left out, "0 s" when nothing is left.
		/// </summary>
		public string ToStringComplete(time_resolution resolution)
		{
			int[] parts = { Days, Hours, Minutes, Seconds, MilliSeconds, MicroSeconds, NanoSeconds };
			string[] units = { "d", "h", "min", "s", "ms", "us", "ns" };
			string s = "";
			for(int i = 0; i < parts.Length && i + 1 <= (int)resolution; i++)
			{
				if(s == "" && parts[i] == 0)
					continue;
				s += (s == "" ? "" : " ") + parts[i] + " " + units[i];
			}
			return (s == "") ? "0 s" : s;
		}

		/// <summary>
		/// The frequency whose period is this span, e.g. "100.000 kHz"; empty for a span of zero.
		/// </summary>
		public string ToStringFrequency()
		{
			if(m_ticks == 0 || m_timebase == 0)
				return "";
			double hz = (double)m_timebase / m_ticks;
			if(hz >= 1e6)
				return (hz / 1e6).ToString("0.000") + " MHz";
			if(hz >= 1e3)
				return (hz / 1e3).ToString("0.000") + " kHz";
			return hz.ToString("0.000") + " Hz";
		}

		private ulong m_ticks;
		private uint m_timebase;
	}
}
