/*
 * Panel that does all of its own painting in WM_PAINT and uses double buffering, which reduces
 * flicker on redraw.
 */
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public class MyPanel : Panel
	{
		public MyPanel()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
			this.UpdateStyles();
		}
	}
}
