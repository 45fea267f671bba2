/*
 * Delegate type that receives the ToolStripMenuItem whose popup fired.
 */
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public delegate void MenuItemPopupEvent(ToolStripMenuItem menuItem);
}
