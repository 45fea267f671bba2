/*
 * Extends the WinForms TrackBar to a 64-bit range: LargeMinimum, LargeMaximum and LargeValue hold
 * ulong values. The base control keeps Minimum at 0 and a Maximum equal to the span, held near
 * 0x7FFFFFFF when the span is larger. Writing LargeValue clamps it into the range and converts it
 * to a base position, and reading it converts the base position back.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Summary description for PrintTrackBar.
    /// </summary>
    public class PrintTrackBar : System.Windows.Forms.TrackBar
    {
        private System.ComponentModel.IContainer components=null;

        public PrintTrackBar()
        {

        }
        private ulong m_minimum = 0;
        private ulong m_maximum = 0xFFFFFFFFFFFFFFFF;
        private ulong m_value = 0;
        /// <summary>
        /// Converts the thumb position back with an integer step of span divided by 0x7FFFFFFF.
        /// Example: a span of 4294967294 gives step 2, so base position 10 returns the minimum plus
        /// 20; a span below 0x7FFFFFFF gives step 0, and the position is added unchanged.
        /// </summary>
        private ulong CheckLargeValueOut(){
            if ((m_maximum - m_minimum)/0x7FFFFFFFU > 0)
                 m_value = ((m_maximum - m_minimum)/0x7FFFFFFFU)*(ulong)base.Value+m_minimum; 
            else m_value = (ulong)base.Value+m_minimum; 
            return m_value;
       }
        public ulong LargeValue{
            get{ return CheckLargeValueOut();}                
            set{ base.Value = CheckLargeValueIn(value);}
        }

        /// <summary>
        /// The value is capped at the maximum; with a span below 0x7FFFFFFF offsets map one to one,
        /// otherwise they scale into the int range by double arithmetic.
        /// </summary>
        private int CheckLargeValueIn(ulong large_value){
            if(large_value>m_maximum) m_value = m_maximum;
            else if(large_value<m_minimum) m_value = m_minimum;
            else m_value = large_value;
            if((m_maximum - m_minimum)/0x7FFFFFFFU == 0)return (int)(m_value - m_minimum);
            else return (int)((m_value-m_minimum)*((double)0x7FFFFFFF/(m_maximum-m_minimum)));
        }
        /// <summary>
        /// Stores the new maximum, raised to the minimum if it is lower, and returns the base
        /// Maximum: the span itself when below 0x7FFFFFFF, otherwise the span times 0x7FFFFFFF over
        /// the span in double arithmetic, about 0x7FFFFFFF.
        /// </summary>
        private int CheckMaximumIn(ulong large_value){
            if(large_value<m_minimum) m_maximum = m_minimum;
            else m_maximum = large_value;
            if((m_maximum - m_minimum) < 0x7FFFFFFF) return (int)(m_maximum - m_minimum);
            else return (int)((m_maximum - m_minimum)*((double)0x7FFFFFFF/(m_maximum-m_minimum)));
        }
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Text = "PrintTrackBar";
        }

        public ulong LargeMinimum{
            get{ return m_minimum;}
            // Capped at the current maximum; the base range is then rebuilt from the new span with
            // the base Minimum kept at 0.
            set{ 
                if(value>m_maximum) m_minimum = m_maximum;
                else m_minimum = value;
                base.Minimum = 0;
                base.Maximum = CheckMaximumIn(m_maximum);
           }
        }

        public ulong LargeMaximum{
            get{ return m_maximum;}
            set{ base.Maximum = CheckMaximumIn(value);}
        }

    } // Ende Klasse PrintTrackBar
}
