/*
 * Runs the master window and its parts against SimulatedAdapter.Boards[0], which is reached
 * through a scheduler at 127.0.0.1. Tests that touch controls run inside Gui.Run on the shared
 * message thread. Each sets the board licences it needs at its start and clears them in finally,
 * since the one board is shared by every test of the run. Helpers build commands for the memory
 * slave at 0x50 and set a WindowsFormsSynchronizationContext so that the worker's posts come back
 * to this thread. PumpUntil then pumps messages until a condition holds. Files go to unique temp
 * names and are read back, and an older SOAP file is built by hand through Old.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using brabevex.I2cApi.Cpp;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

/// The master window's jobs: a command list run on the stand-in board, saved and opened again,
/// and a file of the older format read into the current commands.
public class MasterWindowTests
{
	/// <summary>
	/// 0x50 is the address of the simulated board's memory slave, so transfers to it are
	/// acknowledged; the NACK test moves its command to 0x23 instead.
	/// </summary>
	static readonly I2cAddress Slave = new I2cAddress( 0x50, false );

	/// <summary>
	/// The first argument is false here and true for the read submessage built in the first test,
	/// so Tx makes a sending submessage whose data bytes go out in the given order.
	/// </summary>
	static MasterDataCommandSubmessage Tx( params byte[] data )
	{
		MasterDataCommandSubmessage sub = new MasterDataCommandSubmessage( false, Slave );
		sub.Data = new System.Collections.Generic.List<byte>( data );
		return sub;
	}

	/// <summary>
	/// Submessages keep their order, so a write of a pointer byte followed by a read forms the
	/// combined transfer that the first test reads back.
	/// </summary>
	static MasterDataCommandI2c I2c( string name, params MasterDataCommandSubmessage[] subs )
	{
		MasterDataCommandI2c cmd = new MasterDataCommandI2c();
		cmd.Name = name;
		cmd.Enabled = true;
		foreach (MasterDataCommandSubmessage sub in subs) cmd.CommandList.Add( sub );
		return cmd;
	}

	/// The worker thread posts its changes to this thread, as in the studio
	static void PostToThisThread()
	{
		// Tests call this on the Gui thread before making the window or the worker, so that the
		// context is already set when they are made.
		System.Threading.SynchronizationContext.SetSynchronizationContext( new WindowsFormsSynchronizationContext() );
	}

	/// Runs the window's message loop until done() holds (the worker thread posts to it)
	static void PumpUntil( Func<bool> done )
	{
		// The loop polls every 10 ms, and after 20 s the assertion fails the test rather than
		// leaving the message thread blocked; only DoEvents delivers the worker's posts, so done()
		// can only change between its calls.
		Stopwatch watch = Stopwatch.StartNew();
		while (!done()) {
			Assert.True( watch.Elapsed < TimeSpan.FromSeconds( 20 ), "timed out" );
			Application.DoEvents();
			System.Threading.Thread.Sleep( 10 );
		}
	}

	static string TempFile( string ext )
	{
		// A dash-free GUID per call gives each test its own file; the callers delete it in
		// finally.
		return Path.Combine( Path.GetTempPath(), "master_" + Guid.NewGuid().ToString( "N" ) + ext );
	}

	static HardwareInfo StandInBoard()
	{
		// Lists the boards through the local scheduler and takes the first one, which the tests
		// treat as SimulatedAdapter.Boards[0]; the Board is disposed once its HardwareInfo has
		// been taken.
		using (Board board = new Board( "127.0.0.1", Board.GetSchedulerIpPort(), "" )) {
			return board.ListOfBoards[0];
		}
	}

	static BoardRemote.Schedulers LocalScheduler()
	{
		// Uses the same host and port as StandInBoard, so the window or worker reaches the board
		// that was listed.
		return new BoardRemote.Schedulers { new BoardRemote.Scheduler( "127.0.0.1", Board.GetSchedulerIpPort(), "" ) };
	}

	[Fact]
	public void ListWithAnI2cWriteAndReadShowsTheReadBytesInItsResults()
	{
		Gui.Run( () => {
			// The master licence is set before the board is listed and cleared in finally, so
			// later tests start without it.
			SimulatedAdapter.Boards[0].SetLicense( "master", true );
			HardwareInfo hwinfo = StandInBoard();
			try {
				PostToThisThread();
				using (MasterFunctionWindow window = new MasterFunctionWindow()) {
					// The first command writes pointer 0x20 followed by A1 B2; the second rewrites
					// pointer 0x20 and reads 2 bytes, which should return A1 B2 from the slave's
					// memory.
					window.Document.Add( I2c( "Write", Tx( 0x20, 0xA1, 0xB2 ) ) );
					MasterDataCommandSubmessage rx = new MasterDataCommandSubmessage( true, Slave );
					rx.NumOfBytes = 2;
					window.Document.Add( I2c( "Read", Tx( 0x20 ), rx ) );
					window.SchedulerList = LocalScheduler();
					window.HardwareInfo = hwinfo;
					window.Size = new System.Drawing.Size( 1000, 600 );
					window.Show();
					string last_row = null;
					// RowNeeded fires as the lister draws a row; the handler keeps the texts of
					// row 1, which is the read command.
					Find<AdvancedLister>( window ).RowNeeded += ( sender, e ) => { if (e.Row.Index == 1) last_row = RowTexts( e.Row ); };
					// START becomes enabled once the window has its board and schedulers; starting
					// before that point is not attempted.
					PumpUntil( () => window.MenuStatus.m_master_menu_items[LocalMenuItemStatus.MasterMenuItems.START].ItemState == MenuItemStatus.EnableState.ENABLED );

					window.StartMaster();
					PumpUntil( () => !window.IsRunning );

					Assert.Equal( 2, window.ResultView.Count );
					MasterResultListItemI2c read = (MasterResultListItemI2c)window.ResultView[1];
					Assert.Equal( MasterResultViewController.EIconType.OK, read.StatusIcon );
					// RxDataBytes[1] belongs to the second submessage, the two-byte read.
					Assert.Equal( new byte[] { 0xA1, 0xB2 }, read.RxDataBytes[1] );
					// the last row, drawn again after the run, shows the bytes its messages transferred
					last_row = null;
					// Clearing last_row and then refreshing makes the captured text come from a
					// draw that happened after the run.
					window.Refresh();
					PumpUntil( () => last_row != null );
					Assert.Equal( "Read 0x50 Data 20  Length 1/1 Bytes 0x50 Data A1 B2  Length 2/2 Bytes 1", last_row );
				}
			} finally {
				SimulatedAdapter.Boards[0].SetLicense( "master", false );
			}
		} );
	}

	/// A slave that does not answer is an error the run may go on after, unless the options say
	/// to stop on every error
	[Theory]
	[InlineData( true, 0 )]
	[InlineData( false, 1 )]
	public void StopOnErrorDecidesWhetherTheListGoesOnAfterANack( bool stop_on_error, int runs_of_the_next_command )
	{
		Gui.Run( () => {
			SimulatedAdapter.Boards[0].SetLicense( "master", true );
			try {
				using (new Control()) {
					MasterDataFolder document = new MasterDataFolder();
					// No slave answers at 0x23, so the first command ends with an address NACK.
					MasterDataCommandI2c nack = I2c( "No slave", Tx( 0x00 ) );
					nack.CommandList[0].Address = new I2cAddress( 0x23, false );
					document.Add( nack );
					document.Add( I2c( "Write", Tx( 0x00 ) ) );
					System.Collections.Generic.List<IMasterDocumentElement> elements = new System.Collections.Generic.List<IMasterDocumentElement>();
					System.Collections.Generic.List<BasicApiCommand> commands = new System.Collections.Generic.List<BasicApiCommand>();
					// The document is flattened into elements and then into API commands, the list
					// that MasterWorkerThread runs, without going through a window.
					MasterExecutionList.FillCommandList( document, elements );
					MasterExecutionList.CreateApiCommandList( commands, elements, null );

					HardwareInfo hwinfo = StandInBoard();
					MasterValues values = new MasterValues { StopOnError = stop_on_error };
					values.MakeValidForHardware( hwinfo );
					PostToThisThread();
					MasterWorkerThread worker = new MasterWorkerThread( hwinfo, LocalScheduler() );
					try {
						bool stopped = false;
						// The handler runs through the posted context on this thread, which is why
						// PumpUntil can see the flag change.
						worker.MasterStopped += delegate { stopped = true; };
						worker.MasterCommands = commands;
						worker.StartMaster( values );
						PumpUntil( () => stopped );
					} finally {
						// The worker is disposed even when PumpUntil times out and throws.
						worker.Dispose();
					}
					Assert.Equal( MasterResultViewController.EIconType.ADR_NACK, commands[0].ResultIcon );
					// LoopCount of the second command is 0 when the NACK stopped the list
					// (stop_on_error true) and 1 when the run went on after it.
					Assert.Equal( runs_of_the_next_command, commands[1].LoopCount );
				}
			} finally {
				SimulatedAdapter.Boards[0].SetLicense( "master", false );
			}
		} );
	}

	/// The hardware dialog writes the termination back only on OK: closed with Cancel, the
	/// values it was given (the worker's own) keep the termination they had
	[Fact]
	public void HardwareDialogClosedWithCancelKeepsTheTermination()
	{
		Gui.Run( () => {
			HardwareInfo hwinfo = StandInBoard();
			HardwareValues values = new HardwareValues();
			// Both lines start at the first termination the board offers; the asserts below
			// compare against that same value.
			values.TerminationScl = values.TerminationSda = hwinfo.Termination[0];
			using (HardwareConfigDialog dialog = new HardwareConfigDialog()) {
				dialog.HardwareInfo = hwinfo;
				dialog.HardwareValues = values;
				dialog.Show();
				// the first of the resistor termination's SCL and SDA lists
				Find<ComboBox>( Find<brabevex.I2cStudio.Dialogs.HardwareConfigDialog.TerminationControl>( dialog ) ).SelectedIndex = 1;
				// Setting DialogResult to Cancel before Close makes this the Cancel path that the
				// test checks.
				dialog.DialogResult = DialogResult.Cancel;
				dialog.Close();
			}
			Assert.Equal( hwinfo.Termination[0], values.TerminationScl );
			Assert.Equal( hwinfo.Termination[0], values.TerminationSda );
		} );
	}

	[Fact]
	public void SavedFileOpensWithTheSameCommands()
	{
		string file = TempFile( ".i2cm" );
		try {
			MasterDataFolder saved;
			// The DORLENEX command added below needs a document whose DorlenexInfo has a map,
			// which WindowWithDs1307 provides.
			using (MasterFunctionWindow window = WindowWithDs1307()) {
				MasterDataFolder folder = new MasterDataFolder();
				folder.Name = "Sequence";
				window.Document.Add( folder );
				folder.Add( I2c( "Write", Tx( 0x00, 0x11 ) ) );
				MasterDataCommandSmb smb = new MasterDataCommandSmb();
				smb.Name = "Read word";
				smb.TypeDescriptor = SmbMessageTypeDescriptor.GetDescriptorById( "Read Word" );
				smb.CommandCode = 0x12;
				folder.Add( smb );
				MasterDataCommandPause pause = new MasterDataCommandPause();
				pause.DelayAsDecimal = 0.25m;
				window.Document.Add( pause );
				window.Document.Add( new MasterDataCommandDorlenex( window.Document.DorlenexInfo ) );
				window.WorkspaceStatus.Filename = file;
				window.WriteConfigurationToFile();
				// A successful write clears the flag for unsaved changes.
				Assert.False( window.WriteConfigurationNecessary );
				saved = window.Document;
			}
			using (MasterFunctionWindow window = new MasterFunctionWindow()) {
				// The reading window is given the same dorlenex folder before the file is read.
				window.DorlenexMap.DorlenexDirectories.Add( DorlenexDir() );
				window.WorkspaceStatus.Filename = file;
				window.ReadConfigurationFromFile();

				Assert.Equal( saved, window.Document );
				MasterDataFolder folder = (MasterDataFolder)window.Document[0];
				MasterDataCommandI2c i2c = (MasterDataCommandI2c)folder[0];
				Assert.Equal( new byte[] { 0x00, 0x11 }, i2c.CommandList[0].Data.ToArray() );
				Assert.Equal( "Read Word", ((MasterDataCommandSmb)folder[1]).TypeDescriptor.TypeName );
				Assert.Equal( 0.25m, ((MasterDataCommandPause)window.Document[1]).DelayAsDecimal );
			}
		} finally {
			File.Delete( file );
		}
	}

	/// Writes an object under the name an older studio gave its class, with the given members
	[Serializable]
	sealed class Old : ISerializable
	{
		readonly string m_type;
		readonly object[] m_members;

		public Old( string type, params object[] name_value_pairs )
		{
			m_type = type;
			m_members = name_value_pairs;
		}

		/// <summary>
		/// AssemblyName and FullTypeName make the formatter record this object under the older
		/// studio's class name instead of Old. The array is read in pairs, a name at each even
		/// index and its value next, so an odd count would index past its end.
		/// </summary>
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			info.AssemblyName = "I2cStudio";
			info.FullTypeName = "brabevex.I2cStudio." + m_type;
			for (int i = 0; i < m_members.Length; i += 2) info.AddValue( (string)m_members[i], m_members[i + 1] );
		}
	}

	[Fact]
	public void OldFormatFileParsesIntoTheCurrentCommands()
	{
		// m_tx_data holds the older text form of the bytes: according to the assert below, 00
		// becomes 0x00, "AB" becomes 0x41 0x42 and #16 becomes decimal 16.
		Old submessage = new Old( "MasterDataCommandSubmessage", "m_address", Slave, "m_num_bytes", 1, "m_tx_data", "00 \"AB\" #16",
			"m_is_receive_message", false, "m_file_name", "", "m_is_binary_file", false, "m_is_asc_hex_file", false, "m_is_int_hex_file", false );
		Old command = new Old( "MasterDataCommandI2c", "m_enabled", true, "CommandDescription", "Write text", "Submessages", new ArrayList { submessage } );
		Old macro = new Old( "MasterDataMacro", "MacroDescription", "Macro 1", "Enabled", true, "Commands", new ArrayList { command } );
		// The nesting follows the older file: the window holds a data control, which holds a macro
		// list, then macros, commands and submessages; the reader turns each macro into a folder.
		Old window = new Old( "MasterFunctionWindow", "m_master_data_control",
			new Old( "MasterDataControl2", "MasterDataMacroList", new Old( "MasterDataMacroList", "Macros", new ArrayList { macro } ) ) );

		string file = TempFile( ".i2cm" );
		try {
			// The older file is a zip archive with a single entry, data.xml, that holds the SOAP
			// graph.
			using (ZipOutputStream zip = new ZipOutputStream( File.Create( file ) )) {
				zip.PutNextEntry( new ZipEntry( "data.xml" ) );
				new SoapFormatter().Serialize( zip, window );
			}
			using (MasterFunctionWindow master = new MasterFunctionWindow()) {
				master.WorkspaceStatus.Filename = file;
				master.ReadConfigurationFromFile();

				MasterDataFolder folder = (MasterDataFolder)master.Document[0];
				Assert.Equal( "Macro 1", folder.Name );
				MasterDataCommandI2c i2c = (MasterDataCommandI2c)folder[0];
				Assert.Equal( "Write text", i2c.Name );
				Assert.True( i2c.Enabled );
				Assert.Equal( Slave, i2c.CommandList[0].Address );
				Assert.Equal( new byte[] { 0x00, 0x41, 0x42, 16 }, i2c.CommandList[0].Data.ToArray() );
			}
		} finally {
			File.Delete( file );
		}
	}

	/// The .dorlenex files shipped with the program (folder dorlenex beside the parts)
	static string DorlenexDir()
	{
		DirectoryInfo dir = new DirectoryInfo( AppDomain.CurrentDomain.BaseDirectory );
		while (!Directory.Exists( Path.Combine( dir.FullName, "dorlenex" ) )) dir = dir.Parent;
		return Path.Combine( dir.FullName, "dorlenex" );
	}

	/// A master window with a DS1307 mapped at the memory slave's address; its commands are added
	/// before the board is given
	static MasterFunctionWindow WindowWithDs1307()
	{
		MasterFunctionWindow window = new MasterFunctionWindow();
		window.DorlenexMap.DorlenexDirectories.Add( DorlenexDir() );
		// Ties Slave to the DS1307 description; SetDorlenexMap hands the map to the document's
		// DorlenexInfo, where the DORLENEX commands of the tests look up the mapped device.
		window.DorlenexMap.SetDorlenexFile( Slave, "ds1307.dorlenex" );
		window.Document.DorlenexInfo.SetDorlenexMap( window.DorlenexMap );
		window.SchedulerList = LocalScheduler();
		return window;
	}

	static void Run( MasterFunctionWindow window )
	{
		// START is awaited first and IsRunning afterwards, so the results are complete when Run
		// returns.
		PumpUntil( () => window.MenuStatus.m_master_menu_items[LocalMenuItemStatus.MasterMenuItems.START].ItemState == MenuItemStatus.EnableState.ENABLED );
		window.StartMaster();
		PumpUntil( () => !window.IsRunning );
	}

	static MasterResultViewController.EIconType Result( MasterFunctionWindow window, int row )
	{
		// Each row of the result view maps back to the API command that produced it; that command
		// holds the icon.
		return window.ResultView.GetBasicApiCommand( window.ResultView[row] ).ResultIcon;
	}

	/// The texts a row of the result lister draws, in the order drawn
	static string RowTexts( AdvListerRow row )
	{
		System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
		System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
		// m_items is private to AdvListerRow, so it is read by reflection; each item exposes a
		// public Text field. Null and empty texts are skipped, and the rest are joined with single
		// spaces.
		foreach (object item in (IEnumerable)typeof( AdvListerRow ).GetField( "m_items", flags ).GetValue( row )) {
			string text = (string)item.GetType().GetField( "Text" ).GetValue( item );
			if (!string.IsNullOrEmpty( text )) texts.Add( text );
		}
		return string.Join( " ", texts );
	}

	static T Find<T>( Control control ) where T : Control
	{
		// The search is depth-first: the control itself is checked, then its children in Controls
		// order. The first match is returned, and null if there is none.
		if (control is T) return (T)control;
		foreach (Control child in control.Controls) {
			T found = Find<T>( child );
			if (found != null) return found;
		}
		return null;
	}

	/// Testpin and DORLENEX commands saved by the window open again (the testpin condition needs the
	/// board's pin count while it is read) and run on the board
	[Fact]
	public void SavedTestpinAndDorlenexCommandsOpenAndRunOnTheBoard()
	{
		Gui.Run( () => {
			SimulatedAdapter.Boards[0].SetLicense( "master", true );
			SimulatedAdapter.Boards[0].SetLicense( "dorlenex", true );
			string file = TempFile( ".i2cm" );
			try {
				PostToThisThread();
				HardwareInfo hwinfo = StandInBoard();
				using (MasterFunctionWindow window = WindowWithDs1307()) {
					window.HardwareInfo = hwinfo;
					MasterDataCommandOutputTestpins output = new MasterDataCommandOutputTestpins();
					window.Document.Add( output );
					// Pin 0 is set high and pin 1 low; the condition below waits for input pin 0
					// to be low.
					output.SetTestpinOut( 0, BitState.HIGH );
					output.SetTestpinOut( 1, BitState.LOW );
					MasterDataCommandTestpinCondition condition = new MasterDataCommandTestpinCondition();
					window.Document.Add( condition );
					condition.SetTestpinIn( 0, BitState.LOW );
					MasterDorlenexInfo info = window.Document.DorlenexInfo;
					MappedDeviceDescription ds1307 = info.GetMappedDevice( 0 );
					DorlenexValuePath seconds = null;
					// If no value is named value__seconds, seconds stays null when it is passed to
					// SetupDefaultValues.
					for (int i = 0; i < ds1307.ValueCount; i++) {
						if (ds1307.GetValue( i ).ValueName == "value__seconds") seconds = ds1307.GetValue( i );
					}
					MasterDataCommandDorlenex set = new MasterDataCommandDorlenex( info );
					window.Document.Add( set );
					set.SetupDefaultValues( info, Slave, seconds, MasterDataCommandDorlenex.DIRECTION.SET );
					// The list is changed at SelectedValue and then assigned back through the
					// ValueContents setter.
					MasterDataCommandDorlenex.StringList values = set.ValueContents;
					values[set.SelectedValue] = "42";
					set.ValueContents = values;
					// Every command is enabled so that all three run after the file is read back.
					for (int i = 0; i < window.Document.Count; i++) window.Document[i].Enabled = true;
					window.WorkspaceStatus.Filename = file;
					window.WriteConfigurationToFile();
				}
				using (MasterFunctionWindow window = new MasterFunctionWindow()) {
					window.DorlenexMap.DorlenexDirectories.Add( DorlenexDir() );
					window.SchedulerList = LocalScheduler();
					window.HardwareInfo = hwinfo;
					window.WorkspaceStatus.Filename = file;
					window.ReadConfigurationFromFile();
					Run( window );

					Assert.Equal( new[] { true, false }, SimulatedAdapter.Boards[0].OutputTestpinLevels );
					Assert.Equal( MasterResultViewController.EIconType.OK, Result( window, 0 ) );
					Assert.Equal( MasterResultViewController.EIconType.OK, Result( window, 1 ) );
					Assert.Equal( MasterResultViewController.EIconType.OK, Result( window, 2 ) );
					// The DORLENEX set of 42 lands in the first byte of the board's memory as BCD,
					// 0x42.
					Assert.Equal( 0x42, SimulatedAdapter.Boards[0].Memory[0] );   // seconds are BCD
				}
			} finally {
				File.Delete( file );
				// Pin 0 is reset to low, so later tests see the board as it was before the run.
				SimulatedAdapter.Boards[0].OutputTestpinLevels[0] = false;
				SimulatedAdapter.Boards[0].SetLicense( "master", false );
				SimulatedAdapter.Boards[0].SetLicense( "dorlenex", false );
			}
		} );
	}

	/// The editor of a DORLENEX command shows every value of its group; Ctrl+C and Ctrl+V in the
	/// explorer put a copy of the command after it, mapped and enabled as the original, so it runs with the list
	[Fact]
	public void PastedDorlenexCommandRunsLikeTheCopiedOne()
	{
		Gui.Run( () => {
			SimulatedAdapter.Boards[0].SetLicense( "master", true );
			SimulatedAdapter.Boards[0].SetLicense( "dorlenex", true );
			try {
				PostToThisThread();
				using (MasterFunctionWindow window = WindowWithDs1307()) {
					MasterDataCommandDorlenex get = new MasterDataCommandDorlenex( window.Document.DorlenexInfo );
					window.Document.Add( get );
					get.Enabled = true;
					window.HardwareInfo = StandInBoard();
					window.Show();
					MasterExplorer explorer = Find<MasterExplorer>( window );
					TreeView tree = Find<TreeView>( explorer );
					// Selecting the first command under the root node opens its editor.
					tree.SelectedNode = tree.Nodes[0].Nodes[0];
					// its editor shows the Seconds group: CH and Seconds, each in a row as high as its text box at least
					Control rows = Find<DorlenexInputMask>( window ).Parent;
					Assert.Equal( 2, rows.Controls.Count );
					// Each row must be at least as tall as its text box and no taller than the
					// container holding the rows.
					foreach (Control row in rows.Controls) Assert.InRange( row.Height, Find<TextBox>( row ).Height, rows.Height );
					// ProcessCmdKey is not public, so it is invoked by reflection with a
					// WM_KEYDOWN (0x100) message, first with Ctrl+C and then with Ctrl+V.
					System.Reflection.MethodInfo key = typeof( MasterExplorer ).GetMethod( "ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance );
					Message down = Message.Create( IntPtr.Zero, 0x100, IntPtr.Zero, IntPtr.Zero );
					key.Invoke( explorer, new object[] { down, Keys.Control | Keys.C } );
					key.Invoke( explorer, new object[] { down, Keys.Control | Keys.V } );

					Assert.Equal( 2, window.Document.Count );
					Assert.IsType<MasterDataCommandDorlenex>( window.Document[1] );
					// The checked state of the copy's node shows that the copy is enabled like the
					// original.
					Assert.True( tree.Nodes[0].Nodes[1].Checked );
					Run( window );
					Assert.Equal( 2, window.ResultView.Count );
					Assert.Equal( MasterResultViewController.EIconType.OK, Result( window, 1 ) );
				}
			} finally {
				SimulatedAdapter.Boards[0].SetLicense( "master", false );
				SimulatedAdapter.Boards[0].SetLicense( "dorlenex", false );
			}
		} );
	}

	/// Draws the printed pages of the results through the window's own print handlers, as its
	/// PrintDocument calls them (Mono's PrintDocument needs an installed printer)
	static void PrintResults( MasterFunctionWindow window, Action<System.Drawing.Bitmap, int> check )
	{
		System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
		Func<string, System.Reflection.MethodInfo> handler = name => typeof( MasterFunctionWindow ).GetMethod( name, flags );
		// The handlers are called by name with a null sender: BeginPrint first, then PrintPage
		// once per page through PrintedPages.Draw, then EndPrint. More than 10 pages fails the
		// test.
		handler( "m_print_document_BeginPrint" ).Invoke( window, new object[] { null, new System.Drawing.Printing.PrintEventArgs() } );
		PrintedPages.Draw( new System.Drawing.Rectangle( 50, 50, 750, 1000 ), page => handler( "m_print_document_PrintPage" ).Invoke( window, new object[] { null, page } ), check, 10 );
		handler( "m_print_document_EndPrint" ).Invoke( window, new object[] { null, new System.Drawing.Printing.PrintEventArgs() } );
	}

	/// The result row of an output testpin command shows the level each pin was set to (the
	/// values are icons: green for a level set as asked)
	[Fact]
	public void OutputTestpinResultsShowTheLevelOfEachPin()
	{
		Gui.Run( () => {
			SimulatedAdapter.Boards[0].SetLicense( "master", true );
			try {
				PostToThisThread();
				using (MasterFunctionWindow window = new MasterFunctionWindow()) {
					MasterDataCommandOutputTestpins output = new MasterDataCommandOutputTestpins();
					window.Document.Add( output );
					output.SetTestpinOut( 0, BitState.HIGH );
					output.SetTestpinOut( 1, BitState.LOW );
					output.Enabled = true;
					window.SchedulerList = LocalScheduler();
					window.HardwareInfo = StandInBoard();
					Run( window );

					int green = 0;
					PrintResults( window, ( page, number ) => {
						for (int y = 0; y < page.Height; y++) {
							for (int x = 0; x < page.Width; x++) {
								System.Drawing.Color c = page.GetPixel( x, y );
								// A pixel counts as green when G is above 200 and both R and B are
								// below 200, counted over every printed page.
								if (c.G > 200 && c.R < 200 && c.B < 200) green++;
							}
						}
					} );
					// two pin levels, each an icon of some 12 x 16 pixels
					Assert.True( green > 200, green + " green pixels" );
				}
			} finally {
				SimulatedAdapter.Boards[0].OutputTestpinLevels[0] = false;
				SimulatedAdapter.Boards[0].SetLicense( "master", false );
			}
		} );
	}

	/// File > Print draws the results of the last run page by page until every command is printed
	[Fact]
	public void PrintOfTheResultsGoesOnToTheNextPageUntilTheLastCommand()
	{
		Gui.Run( () => {
			SimulatedAdapter.Boards[0].SetLicense( "master", true );
			try {
				PostToThisThread();
				using (MasterFunctionWindow window = new MasterFunctionWindow()) {
					// Forty commands are more than one page holds, so the print needs a second
					// page.
					for (int i = 0; i < 40; i++) window.Document.Add( I2c( "Write " + i, Tx( 0x00, (byte)i ) ) );
					window.SchedulerList = LocalScheduler();
					window.HardwareInfo = StandInBoard();
					Run( window );

					System.Collections.Generic.List<int> inked_rows = new System.Collections.Generic.List<int>();
					PrintResults( window, ( bitmap, number ) => {
						// lowest row with ink in the name column
						int lowest = 0;
						// For each y, the scan looks across x 82 to 259 for a pixel with R below
						// 128; break leaves only the x loop, so lowest ends at the last inked row.
						for (int y = 0; y < 1100; y++) {
							for (int x = 82; x < 260; x++) {
								if (bitmap.GetPixel( x, y ).R < 128) { lowest = y; break; }
							}
						}
						inked_rows.Add( lowest );
					} );

					// Two pages are expected: the first inked down past y 900 and the second past
					// y 100.
					Assert.Equal( 2, inked_rows.Count );
					Assert.True( inked_rows[0] > 900, "the first page is full" );
					Assert.True( inked_rows[1] > 100, "the second page holds the rest" );
				}
			} finally {
				SimulatedAdapter.Boards[0].SetLicense( "master", false );
			}
		} );
	}

	[Fact]
	public void WordFieldInBinaryTakesPastedTextThatIsNotBinary()
	{
		Gui.Run( () => {
			using (WordInputControl word = new WordInputControl()) {
				word.Format = DataFormat.Binary;
				word.Value = 5;
				word.ValueChanged += ( sender, e ) => { };
				// Shift+Insert pastes past the KeyPress checks
				word.Controls.Find( "m_txt_word", true )[0].Text = "12";
				Assert.Equal( 0, word.Value );
			}
		} );
	}

	/// A board with a current source and no resistor list offers its currents
	[Fact]
	public void CurrentTerminationOfABoardWithoutResistorsCanBeChosen()
	{
		Gui.Run( () => {
			using (brabevex.I2cStudio.Dialogs.HardwareConfigDialog.TerminationControl control = new brabevex.I2cStudio.Dialogs.HardwareConfigDialog.TerminationControl()) {
				control.TerminationType = brabevex.I2cStudio.Dialogs.HardwareConfigDialog.TerminationControl.TERMINATION_TYPE.CURRENT;
				// The board has a maximum pull-up current of 50 and no resistor list, so the combo
				// box must offer the currents.
				control.HardwareInfo = new HardwareInfo { pull_up_current_max = 50 };
				Assert.True( Find<ComboBox>( control ).Enabled );
			}
		} );
	}
}
