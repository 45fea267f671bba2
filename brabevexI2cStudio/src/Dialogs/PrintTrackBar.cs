/*
 * Maps a ulong range onto the int range of a standard TrackBar. The base range runs from 0 to the
 * span (LargeMaximum minus LargeMinimum) when the span is below Int32.MaxValue. Otherwise it is
 * scaled to about Int32.MaxValue, and positions are converted with the same factor in both
 * directions.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio.Dialogs
{
	/// <summary>
	/// Summary description for PrintTrackBar.
	/// </summary>
	public class PrintTrackBar : TrackBar
	{
		public PrintTrackBar()
		{
		}

		private ulong m_value = 0;
		private ulong m_minimum=0;
		private ulong m_maximum = UInt64.MaxValue;

		public ulong LargeValue
		{
			get
			{
				// Integer division gives the number of ulong units per slider step when the span
				// is too large for int. For example, with minimum 100, maximum 200 and slider
				// position 30, the else branch returns 130.
				if( (m_maximum - m_minimum) / (UInt64)Int32.MaxValue > 0 )
				{
					m_value = ( (m_maximum-m_minimum)/(UInt64)Int32.MaxValue) * (ulong)base.Value + m_minimum;
				}
				else
				{
					m_value = (UInt64)base.Value + m_minimum;
				}
				return m_value ;
			}
			set
			{
				// The value is clamped to the range and stored as an offset from the minimum. With
				// minimum 100 and maximum 200, setting 250 clamps to 200 and moves the slider to
				// 100.
				if(value > m_maximum)
				{
					m_value = m_maximum;
				}
				else if(value < m_minimum)
				{
					m_value = m_minimum;
				}
				else
				{
					m_value = value;
				}
				if ( (m_maximum-m_minimum) < Int32.MaxValue )
				{
					base.Value = (int)(m_value - m_minimum);
				}
				else
				{
					base.Value = (int)((m_value-m_minimum) * ((double)Int32.MaxValue / (m_maximum - m_minimum)) );
				}
			}
		}

		public ulong LargeMinimum
		{
			get
			{
				return m_minimum;
			}
			set
			{
				if ( value > m_maximum )
				{
					m_minimum = m_maximum;
				}
				else
				{
					m_minimum = value;
				}
				// Reapplying LargeMaximum recomputes base.Maximum for the new span, since the
				// slider always starts at 0.
				base.Minimum = 0;
				LargeMaximum = m_maximum;
			}
		}
		
		public ulong LargeMaximum
		{
			get
			{
				return m_maximum;
			}
			set
			{
				// Clamping to the minimum keeps the span non-negative, so the ulong subtraction
				// below cannot wrap.
				if( value < m_minimum)
				{
					m_maximum = m_minimum;
				}
				else
				{
					m_maximum = value;
				}
				if( (m_maximum - m_minimum) < Int32.MaxValue )
				{
					base.Maximum = (int)(m_maximum - m_minimum);
				}
				else
				{
					base.Maximum = (int)((m_maximum - m_minimum) * ((double)Int32.MaxValue / (m_maximum - m_minimum)) );
				}
			}
		}
	}
}
