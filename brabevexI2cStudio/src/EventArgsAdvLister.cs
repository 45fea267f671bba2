/*
 * Event arguments carrying an index, a width, a selection flag that starts false, and a
 * ListerElement.
 */
using System;
using System.Windows.Forms;
namespace brabevex.I2cStudio
{
    public class EventArgsAdvLister : EventArgs
    {
        public int Index;
        public int Width;
        public bool Select=false;
        public ListerElement Control;
    }
}
