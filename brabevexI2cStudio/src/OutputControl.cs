/*
 * Declares two callback delegate types, where the second takes a callback of the first type, and a
 * pair of uint bounds for a selection.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace brabevex.I2cStudio
{
  	public delegate void OutputControlCallBack();
    	public delegate void OutputThreadCallBack(OutputControlCallBack callBackMemberFunction);
	public struct SelectionRange
	{
		public uint first_entry;
		public uint last_entry;
	}
}
