using System;
using System.Drawing;
using System.Drawing.Printing;
using Xunit;

/// Draws the pages of a print job into page images, as a PrintDocument calls its page handler
/// (no printer is installed here), and hands each page with its number to check.
static class PrintedPages
{
	/// Returns the number of pages; more than most pages fail the test
	public static int Draw( Rectangle margins, Action<PrintPageEventArgs> print_page, Action<Bitmap, int> check, int most = 100 )
	{
		int pages = 0;
		bool more = true;
		while (more) {
			Assert.True( pages < most, "more than " + most + " pages" );
			using (Bitmap page = new Bitmap( 850, 1100 ))
			using (Graphics g = Graphics.FromImage( page )) {
				g.Clear( Color.White );
				PrintPageEventArgs e = new PrintPageEventArgs( g, margins, new Rectangle( 0, 0, 850, 1100 ), null );
				print_page( e );
				more = e.HasMorePages;
				pages++;
				check( page, pages );
			}
		}
		return pages;
	}
}
