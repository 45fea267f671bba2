/*
 * Compiles and runs C# scripts in a ScriptFunctionWindow by clicking its Start menu entry, then
 * reads the console text from Output once the run ends. Run is the shared path: new window, source
 * in a fresh ScriptValues, Start clicked, and the message loop pumped until IsRunning clears. The
 * other tests use the same window to check the .cs-to-.i2cs load and save and the printing of a
 * long script over several pages.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using brabevex.I2cStudio;
using Xunit;

/// The script window: a C# script is compiled against the API and run, its console output shown.
public class ScriptWindowTests
{
	static string Run( string source )
	{
		using (ScriptFunctionWindow window = new ScriptFunctionWindow()) {
			// Reading Handle makes WinForms create the native window now, before Start is clicked.
			IntPtr handle = window.Handle;
			ScriptValues values = new ScriptValues();
			values.SourceCode = source;
			window.ScriptValues = values;
			window.MenuItemClicked( new LocalItemClickedEventArgs( LocalMenuItemStatus.ScriptMenuItems.START, LocalMenuItemStatus.TopMenuItems.SCRIPT ) );
			// The 60 s limit ends the loop even if IsRunning never clears, so a hung script fails
			// the assertion instead of blocking the run.
			DateTime timeout = DateTime.Now.AddSeconds( 60 );
			while (window.IsRunning && DateTime.Now < timeout) {
				Application.DoEvents();
			}
			// One more pump after IsRunning goes false handles messages still queued from the end
			// of the run before Output is read.
			Application.DoEvents();
			return window.Output;
		}
	}

	[Fact]
	public void ScriptThatPrintsASumRunsAndItsOutputAppears()
	{
		// The sum is computed only when the script runs, so "42" shows that it both compiled and
		// ran.
		Assert.Contains( "42", Run( "public class Sum { public static void Main() { System.Console.WriteLine(20 + 22); } }" ) );
	}

	[Fact]
	public void ScriptThatDoesNotCompileShowsTheErrorAndDoesNotRun()
	{
		// "20 + )" cannot compile, so the output holds only the compiler's message.
		string output = Run( "public class Sum { public static void Main() { System.Console.WriteLine(20 + ); } }" );
		Assert.Contains( "error", output );
	}

	[Fact]
	public void CSharpFileOpensAsScriptAndSavedScriptOpensAgain()
	{
		string cs = Path.Combine( Path.GetTempPath(), "n_script_" + System.Guid.NewGuid().ToString( "N" ) + ".cs" );
		File.WriteAllText( cs, "public class A { public static void Main() { } }" );
		using (ScriptFunctionWindow window = new ScriptFunctionWindow()) {
			window.WorkspaceStatus.Filename = cs;
			// Reading a .cs file renames the document to the .i2cs of the same base name and marks
			// it unsaved, since that file does not exist yet.
			window.ReadConfigurationFromFile();
			Assert.Equal( Path.ChangeExtension( cs, ".i2cs" ), window.WorkspaceStatus.Filename );
			Assert.True( window.WriteConfigurationNecessary );
			window.WriteConfigurationToFile();
		}
		using (ScriptFunctionWindow window = new ScriptFunctionWindow()) {
			window.WorkspaceStatus.Filename = Path.ChangeExtension( cs, ".i2cs" );
			// The second window reads the .i2cs just written: same source, and nothing left to
			// write.
			window.ReadConfigurationFromFile();
			Assert.Equal( "public class A { public static void Main() { } }", window.ScriptValues.SourceCode );
			Assert.False( window.WriteConfigurationNecessary );
		}
	}

	[Fact]
	public void PrintOfAScriptDrawsItsLinesOnAsManyPagesAsTheyNeed()
	{
		// 200 one-line statements are more than one page holds, so several pages must be printed.
		string[] lines = Enumerable.Range( 0, 200 ).Select( i => "Console.WriteLine(" + i + ");" ).ToArray();
		Gui.Run( () => {
			ScriptPrinting printing = new ScriptPrinting();
			// the print dialog closes itself after its message here (no printer is installed),
			// or is cancelled: a timer closes the modal forms
			using (Timer closer = new Timer()) {
				// Every 200 ms, each modal form still open is closed, so no print dialog can block
				// the test.
				closer.Interval = 200;
				closer.Tick += (sender, e) => {
					foreach (Form form in Application.OpenForms.Cast<Form>().Where( f => f.Modal ).ToList()) form.Close();
				};
				closer.Start();
				using (ScriptFunctionWindow window = new ScriptFunctionWindow()) {
					ScriptValues values = new ScriptValues();
					values.SourceCode = String.Join( "\r\n", lines );
					window.ScriptValues = values;
					Assert.Equal( MenuItemStatus.EnableState.ENABLED, window.MenuStatus.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.PRINT].ItemState );
					window.MenuItemClicked( new LocalItemClickedEventArgs( LocalMenuItemStatus.FileMenuItems.PRINT, LocalMenuItemStatus.TopMenuItems.FILE ) );
				}
				printing.Print( lines, "script.i2cs" );
			}

			// the pages as the document's print handlers draw them (page images instead of a printer)
			Rectangle margins = new Rectangle( 100, 100, 650, 900 );
			int per_page;
			// Lines per page is the margin height divided by the font's line height; if that
			// height were 12, 900 / 12 gives 75 lines.
			using (Font font = new Font( "Lucida Console", 9, FontStyle.Regular )) per_page = margins.Height / font.Height;
			printing.BeginPrint( printing, new PrintEventArgs() );
			// Each page image is checked for ink in a 100 × 40 pixel patch at the top-left margin,
			// where the first printed line lies.
			int pages = PrintedPages.Draw( margins, e => printing.PrintPage( printing, e ), ( page, number ) => {
				int ink = 0;
				for (int y = margins.Top; y < margins.Top + 40; y++)
					for (int x = margins.Left; x < margins.Left + 100; x++)
						if (page.GetPixel( x, y ).ToArgb() != Color.White.ToArgb()) ink++;
				Assert.True( ink > 20, "page " + number + " has no lines" );
			} );
			// Rounding-up division: with 75 lines a page, (200 + 74) / 75 = 3 pages.
			Assert.Equal( (lines.Length + per_page - 1) / per_page, pages );
		} );
	}
}
