using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Gives a horizontal scroll bar a 64-bit range (timestamps): Maximum, LargeChange,
	/// SmallChange and Value are ulong and are mapped onto the int range of the wrapped bar.
	/// </summary>
	public class HScrollBar64
	{
		private readonly HScrollBar m_bar;
		private ulong m_maximum;
		private ulong m_large_change = 1;
		private ulong m_small_change = 1;
		private ulong m_value;
		private ulong m_scale = 1;
		private bool m_setting;

		public event EventHandler ValueChanged;

		public HScrollBar64(HScrollBar bar)
		{
			m_bar = bar;
			m_bar.Minimum = 0;
			m_bar.ValueChanged += new EventHandler(m_bar_ValueChanged);
		}

		public ulong Maximum
		{
			get { return m_maximum; }
			set
			{
				m_maximum = value;
				// one step of the bar covers m_scale timestamps
				m_scale = (value / int.MaxValue) + 1;
				Update();
			}
		}

		public ulong LargeChange
		{
			get { return m_large_change; }
			set
			{
				m_large_change = value;
				Update();
			}
		}

		public ulong SmallChange
		{
			get { return m_small_change; }
			set
			{
				m_small_change = value;
				Update();
			}
		}

		public ulong Value
		{
			get { return m_value; }
			set
			{
				if (value == m_value)
					return;
				m_value = value;
				Update();
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		private void Update()
		{
			m_setting = true;
			try
			{
				m_bar.Maximum = (int)(m_maximum / m_scale);
				m_bar.LargeChange = (int)Math.Max(1, m_large_change / m_scale);
				m_bar.SmallChange = (int)Math.Max(1, m_small_change / m_scale);
				m_bar.Value = (int)Math.Min((ulong)m_bar.Maximum, m_value / m_scale);
			}
			finally
			{
				m_setting = false;
			}
		}

		private void m_bar_ValueChanged(object sender, EventArgs e)
		{
			if (m_setting)
				return;
			// moved by the user: the last position of the bar is the last full page
			ulong last = (m_maximum > m_large_change) ? m_maximum - m_large_change : 0;
			m_value = Math.Min((ulong)m_bar.Value * m_scale, last);
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
	}
}
