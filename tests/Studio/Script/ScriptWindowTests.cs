using System;
using System.IO;
using System.Windows.Forms;
using brabevex.I2cStudio;
using Xunit;

/// The script window: a C# script is compiled against the API and run, its console output shown.
public class ScriptWindowTests
{
	static string Run( string source )
	{
		using (ScriptFunctionWindow window = new ScriptFunctionWindow()) {
			IntPtr handle = window.Handle;
			ScriptValues values = new ScriptValues();
			values.SourceCode = source;
			window.ScriptValues = values;
			window.MenuItemClicked( new LocalItemClickedEventArgs( LocalMenuItemStatus.ScriptMenuItems.START, LocalMenuItemStatus.TopMenuItems.SCRIPT ) );
			DateTime timeout = DateTime.Now.AddSeconds( 60 );
			while (window.IsRunning && DateTime.Now < timeout) {
				Application.DoEvents();
			}
			Application.DoEvents();
			return window.Output;
		}
	}

	[Fact]
	public void ScriptThatPrintsASumRunsAndItsOutputAppears()
	{
		Assert.Contains( "42", Run( "public class Sum { public static void Main() { System.Console.WriteLine(20 + 22); } }" ) );
	}

	[Fact]
	public void ScriptThatDoesNotCompileShowsTheErrorAndDoesNotRun()
	{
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
			window.ReadConfigurationFromFile();
			Assert.Equal( Path.ChangeExtension( cs, ".i2cs" ), window.WorkspaceStatus.Filename );
			Assert.True( window.WriteConfigurationNecessary );
			window.WriteConfigurationToFile();
		}
		using (ScriptFunctionWindow window = new ScriptFunctionWindow()) {
			window.WorkspaceStatus.Filename = Path.ChangeExtension( cs, ".i2cs" );
			window.ReadConfigurationFromFile();
			Assert.Equal( "public class A { public static void Main() { } }", window.ScriptValues.SourceCode );
			Assert.False( window.WriteConfigurationNecessary );
		}
	}
}
