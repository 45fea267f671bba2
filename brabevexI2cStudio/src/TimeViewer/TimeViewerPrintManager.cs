/*
 * Holds one PrintDocument per manager instance, created by the field initializer when the manager
 * is constructed.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

using brabevex.I2cStudio;

namespace brabevex.I2cStudio.TimeViewer
{
	public class TimeViewerPrintManager
	{
		private System.Drawing.Printing.PrintDocument docToPrint = new System.Drawing.Printing.PrintDocument();

		public TimeViewerPrintManager()
		{
		}

		/// <summary>
		/// Matches the PrintPageEventHandler signature, so it can be attached to a PrintDocument's
		/// PrintPage event.
		/// </summary>
		private void document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
		}
	}
}
