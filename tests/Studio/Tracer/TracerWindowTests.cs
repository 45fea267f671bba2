using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using brabevex.I2cApi.Cpp;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio;
using Xunit;

/// The tracer window's jobs: capture on the stand-in board, trace files, exports, find, the time
/// view and the statistics, each through the window's own classes.
public class TracerWindowTests
{
	static readonly byte Slave = (byte)SimulatedAdapter.SlaveAddress;

	/// Runs the window's message loop until done() holds (the worker thread posts to it)
	static void PumpUntil( Func<bool> done )
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done()) {
			Assert.True( watch.Elapsed < TimeSpan.FromSeconds( 20 ), "timed out" );
			Application.DoEvents();
			System.Threading.Thread.Sleep( 10 );
		}
	}

	static void Pump( int ms )
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (watch.ElapsedMilliseconds < ms) {
			Application.DoEvents();
			System.Threading.Thread.Sleep( 10 );
		}
	}

	static string TempFile( string ext )
	{
		return Path.Combine( Path.GetTempPath(), "tracer_" + Guid.NewGuid().ToString( "N" ) + ext );
	}

	static T View<T>( TracerFunctionWindow window ) where T : TracerOutputControl
	{
		return window.OutputControls.OfType<T>().Single();
	}

	static int Count( TracerMessageList msgs )
	{
		lock (msgs) { return msgs.Count; }
	}

	/// Another master on the stand-in bus: writes the bytes to the slave at the register
	static void BusWrite( SimulatedBoard sim, byte addr, byte reg, params byte[] data )
	{
		lock (sim) {
			sim.Start();
			sim.Write( (byte)(addr << 1) );
			sim.Write( reg );
			foreach (byte b in data) sim.Write( b );
			sim.Stop();
		}
	}

	[Fact]
	public void CaptureOnTheStandInBoardFillsTheViews()
	{
		Gui.Run( () => {
			SimulatedBoard sim = SimulatedAdapter.Boards[0];
			sim.SetLicense( "tracer", true );
			HardwareInfo hwinfo;
			using (Board board = new Board( "127.0.0.1", Board.GetSchedulerIpPort(), "" )) {
				hwinfo = board.ListOfBoards[0];
			}
			// the worker thread posts its changes to the window's thread, as in the studio
			System.Threading.SynchronizationContext.SetSynchronizationContext( new WindowsFormsSynchronizationContext() );
			try {
				using (TracerFunctionWindow window = new TracerFunctionWindow()) {
					window.SchedulerList = new BoardRemote.Schedulers { new BoardRemote.Scheduler( "127.0.0.1", Board.GetSchedulerIpPort(), "" ) };
					window.HardwareInfo = hwinfo;
					window.Show();
					PumpUntil( () => window.MenuStatus.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.START].ItemState == MenuItemStatus.EnableState.ENABLED );

					window.MenuItemClicked( new LocalItemClickedEventArgs( LocalMenuItemStatus.TracerMenuItems.START, LocalMenuItemStatus.TopMenuItems.TRACER ) );
					PumpUntil( () => sim.TracerEnabled );
					BusWrite( sim, Slave, 0x10, 0x11, 0x22 );
					BusWrite( sim, 0x23, 0x00 );
					PumpUntil( () => Count( window.TracerMessages ) >= 9 );
					window.MenuItemClicked( new LocalItemClickedEventArgs( LocalMenuItemStatus.TracerMenuItems.STOP, LocalMenuItemStatus.TopMenuItems.TRACER ) );
					PumpUntil( () => !sim.TracerEnabled );
					Pump( 500 );

					TracerMessageList msgs = window.TracerMessages;
					lock (msgs) {
						Assert.Equal( TracerMessageType.MSG_FRAME_START, msgs[0].type );
						Assert.Equal( (byte)(Slave << 1), msgs[1].data.data );
						Assert.Equal( 0x22, msgs[4].data.data );
						Assert.Equal( TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK, msgs[7].data.confirmation );
					}

					// the time view shows the whole capture
					TimeViewerControl time_view = View<TimeViewerControl>( window );
					time_view.ZoomAll();
					Assert.True( time_view.VisibleStartTimestamp <= msgs[0].timestamp );
					Assert.True( time_view.VisibleEndTimestamp >= msgs[msgs.Count - 1].timestamp );
					using (Bitmap image = time_view.RenderVisible()) {
						Assert.NotNull( image );
					}
				}
			} finally {
				sim.SetLicense( "tracer", false );
			}
		} );
	}

	/// A small trace: a write of two bytes to 0x50, a write and read at 0x48 and a NACKed address
	static TraceBuilder SmallTrace()
	{
		return new TraceBuilder().Write( 0x50, 0x10, 0x11, 0x22 ).Stop()
			.Write( 0x48, 0x02 ).Read( 0x48, 0xF5, 0x80 ).Stop()
			.Start().Data( 0x23 << 1, false ).Stop();
	}

	static HardwareInfo StandInInfo()
	{
		using (Board board = new Board( "127.0.0.1", Board.GetSchedulerIpPort(), "" )) {
			return board.ListOfBoards[0];
		}
	}

	/// the shipped maps with the DS75 at 0x48, and the built plug-ins
	static DorlenexMap Ds75Map()
	{
		DirectoryInfo dir = new DirectoryInfo( AppDomain.CurrentDomain.BaseDirectory );
		while (!Directory.Exists( Path.Combine( dir.FullName, "dorlenex" ) )) dir = dir.Parent;
		DorlenexMap map = new DorlenexMap();
		map.DorlenexDirectories.Add( Path.Combine( dir.FullName, "dorlenex" ) );
		map.SetDorlenexFile( new I2cAddress( 0x48, false ), "ds75.dorlenex" );
		map.PlugInDirectories.Add( Path.Combine( dir.FullName, "brabevexI2cStudio", "bin", new DirectoryInfo( AppDomain.CurrentDomain.BaseDirectory.TrimEnd( '/', '\\' ) ).Parent.Name, "plugins" ) );
		return map;
	}

	static DorlenexTraceValueList Values( TraceBuilder trace, HardwareInfo hwinfo )
	{
		return new DorlenexTraceValueList( trace.Parsed, new DorlenexMap(), hwinfo, 100 );
	}

	[Fact]
	public void SavedTraceOpensReadOnlyWithTheSameMessages()
	{
		Gui.Run( () => {
			TraceBuilder trace = SmallTrace();
			HardwareInfo hwinfo = StandInInfo();
			string file = TempFile( ".i2cl" );
			System.Threading.SynchronizationContext.SetSynchronizationContext( new WindowsFormsSynchronizationContext() );
			try {
				TraceData2I2cl writer = new TraceData2I2cl();
				writer.HardwareInfo = hwinfo;
				writer.TracerMessageList = trace.Msgs;
				writer.AdcDataList = new AdcDataList();
				writer.TestpinDataList = new InputTestpinsMessageList();
				writer.DorlenexMap = new DorlenexMap().Serialization;
				writer.Write( file );

				using (TracerFunctionWindow window = TracerFunctionWindow.CreateFromTraceData( file )) {
					window.Show();
					PumpUntil( () => window.HardwareInfo != null );
					Pump( 300 );

					Assert.True( window.ViewOnly );
					Assert.Equal( hwinfo.SerialNumber, window.HardwareInfo.SerialNumber );
					Assert.Equal( Count( trace.Msgs ), Count( window.TracerMessages ) );
					for (int i = 0; i < trace.Msgs.Count; i++) {
						Assert.Equal( trace.Msgs[i].type, window.TracerMessages[i].type );
						Assert.Equal( trace.Msgs[i].data.data, window.TracerMessages[i].data.data );
						Assert.Equal( trace.Msgs[i].timestamp, window.TracerMessages[i].timestamp );
					}
					// read-only: no capture can start in it
					Assert.NotEqual( MenuItemStatus.EnableState.ENABLED, window.MenuStatus.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.START].ItemState );
				}
			} finally {
				File.Delete( file );
			}
		} );
	}

	static string Export( TraceDataExportBase export, DorlenexTraceValueList values, string ext, TraceDataExportBase.DataMode mode = TraceDataExportBase.DataMode.RAW )
	{
		string file = TempFile( ext );
		try {
			export.DorlenexTraceValueList = values;
			export.TracerMode = mode;
			export.StartIndex = 0;
			export.StopIndex = values.Count - 1;
			export.OutputMessageNumber = true;
			export.OutputFlags = true;
			export.OutputAddress = true;
			export.OutputAbsoluteTime = true;
			export.OutputIdleTime = true;
			export.OutputMessageTime = true;
			export.OutputLength = true;
			export.OutputData = true;
			export.I2cAddressesAsHex = true;
			export.DataAsHex = true;
			export.Write( file );
			return File.ReadAllText( file );
		} finally {
			File.Delete( file );
		}
	}

	[Fact]
	public void CsvExportHasALineASubMessage()
	{
		DorlenexTraceValueList values = Values( SmallTrace(), StandInInfo() );
		TraceData2Csv csv = new TraceData2Csv();
		csv.Separator = ";";
		string text = Export( csv, values, ".csv" );

		string[] lines = text.Split( new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries );
		// a head line, then the write, the write and read of the repeated start, the NACKed address
		Assert.Equal( 5, lines.Length );
		Assert.StartsWith( "No;", lines[0] );
		Assert.Contains( ";TX;", lines[1] );
		Assert.Contains( "\"0x50\"", lines[1] );
		Assert.EndsWith( ";3;\"10 11 22\"", lines[1] );
		Assert.StartsWith( "1;1;OK;RX;", lines[3] );
		Assert.EndsWith( ";2;\"F5 80\"", lines[3] );
		Assert.StartsWith( "2;0;ADDR;", lines[4] );
		Assert.Contains( "\"0x23\"", lines[4] );
	}

	/// An error row of the raw export fills every column of the head line (its flags are four)
	[Fact]
	public void CsvExportErrorRowHasTheColumnsOfTheHeadLine()
	{
		TraceBuilder trace = SmallTrace();
		TracerMessage error = new TracerMessage();
		error.type = TracerMessageType.MSG_I2C_PROTOCOL_ERROR;
		error.timestamp = trace.Msgs[trace.Msgs.Count - 1].timestamp + 10;
		trace.Msgs.Add( error );
		TraceData2Csv csv = new TraceData2Csv();
		csv.Separator = ";";
		string[] lines = Export( csv, Values( trace, StandInInfo() ), ".csv" ).Split( new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries );
		Assert.Equal( 6, lines.Length );
		Assert.Equal( lines[0].Count( c => c == ';' ), lines[5].Count( c => c == ';' ) );
	}

	/// Value mode with the flags (four in the head line): a row decoded by the DORLENEX map and one
	/// decoded by a plug-in have the columns of the head line, in the CSV and the HTML export; in the
	/// HTML the error row after a decoded one (the NACKed read) has its address cell
	[Fact]
	public void ValueExportRowsHaveTheColumnsOfTheHeadLine()
	{
		DorlenexMap map = Ds75Map();
		map.SetPlugInFile( new I2cAddress( 0x49, false ), map.GetPlugInFiles( null ).Cast<DorlenexMap.Device>().Single( d => d.name == "TMP 100" ).dorlenex_file );
		HardwareInfo hwinfo = new HardwareInfo();
		hwinfo.software_licenses.dorlenex = true;
		TraceBuilder trace = new TraceBuilder().Write( 0x48, 0x02, 0x46, 0x80 ).Start().Data( 0x48 << 1 | 1, false ).Stop().Write( 0x49, 0x00 ).Read( 0x49, 0x19, 0x00 ).Stop();
		DorlenexTraceValueList values = new DorlenexTraceValueList( trace.Parsed, map, hwinfo, 100 );

		TraceData2Csv csv = new TraceData2Csv();
		csv.Separator = ";";
		string[] lines = Export( csv, values, ".csv", TraceDataExportBase.DataMode.VALUE ).Split( new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries );
		Assert.Equal( 5, lines.Length );
		Assert.EndsWith( ";\"70.5 degC\";\"0x02[1.0-1.7], 0x02[0.0-0.7]\"", lines[1] );
		foreach (string line in lines) Assert.Equal( lines[0].Count( c => c == ';' ), line.Count( c => c == ';' ) );

		// the first row of a message has a cell for each head cell (a plug-in's text spans two)
		string html = Export( new TraceData2Html(), values, ".html", TraceDataExportBase.DataMode.VALUE );
		string[] rows = html.Split( new[] { "<tr" }, StringSplitOptions.None );
		int heads = rows[1].Split( new[] { "<th" }, StringSplitOptions.None ).Length - 1;
		Assert.Equal( 2, rows.Count( r => r.Contains( "\"msg_num\"" ) ) );
		foreach (string row in rows.Where( r => r.Contains( "\"msg_num\"" ) ))
			Assert.Equal( heads, row.Split( new[] { "<td" }, StringSplitOptions.None ).Length - 1 + row.Split( new[] { "colspan=\"2\"" }, StringSplitOptions.None ).Length - 1 );
		// each row has an address cell or lies under one's rowspan
		Assert.Equal( rows.Length - 2, System.Text.RegularExpressions.Regex.Matches( html, "class=\"adr\"( rowspan=\"(\\d)\")?" ).Cast<System.Text.RegularExpressions.Match>().Sum( m => m.Groups[2].Success ? int.Parse( m.Groups[2].Value ) : 1 ) );
	}

	[Fact]
	public void HtmlExportIsATableOfTheMessages()
	{
		DorlenexTraceValueList values = Values( SmallTrace(), StandInInfo() );
		string text = Export( new TraceData2Html(), values, ".html" );

		Assert.Contains( "<html", text.ToLowerInvariant() );
		Assert.Contains( "</table>", text.ToLowerInvariant() );
		Assert.Contains( "0x50", text );
		Assert.Contains( "0x48", text );
		Assert.Contains( "F5", text );
	}

	[Fact]
	public void AsciiExportListsTheMessages()
	{
		DorlenexTraceValueList values = Values( SmallTrace(), StandInInfo() );
		string text = Export( new TraceData2Ascii(), values, ".txt" );

		Assert.Contains( "0x50", text );
		Assert.Contains( "0x23", text );
		Assert.Contains( "F5", text );
	}

	/// Value mode without the used registers: each decoded value is written in the data column, and
	/// the head line and the rows are as wide as the separators
	[Fact]
	public void AsciiValueExportWithoutUsedRegistersWritesTheValues()
	{
		DorlenexMap map = Ds75Map();
		HardwareInfo hwinfo = new HardwareInfo();
		hwinfo.software_licenses.dorlenex = true;
		ParsedTracerMessageList parsed = new TraceBuilder().Write( 0x48, 0x02, 0x46, 0x80 ).Stop()
			.Write( 0x48, 0x02, 0x46 ).Stop().Parsed;
		foreach (bool address in new[] { false, true }) {
			TraceData2Ascii ascii = new TraceData2Ascii();
			ascii.DorlenexTraceValueList = new DorlenexTraceValueList( parsed, map, hwinfo, 100 );
			ascii.TracerMode = TraceDataExportBase.DataMode.VALUE;
			ascii.OutputAddress = address;
			ascii.OutputUsedRegister = false;
			ascii.LineWidth = 120;
			string file = TempFile( ".txt" );
			try {
				ascii.Write( file );
				string text = File.ReadAllText( file );
				Assert.Contains( "T HYST: 70.5 degC", text );
				Assert.DoesNotContain( "Registers", text );
				string[] lines = text.Split( new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries );
				foreach (string line in lines.Where( l => l.StartsWith( "|" ) ))
					Assert.Equal( lines[0].Length, line.TrimEnd().Length );
			} finally {
				File.Delete( file );
			}
		}
	}

	[Fact]
	public void FindRuleOnAnAddressFindsItsMessages()
	{
		TraceBuilder trace = SmallTrace();
		// the rule as the find rule dialog's address page stores it
		FindAddress address = new FindAddress();
		address.Address = new I2cAddress( 0x48, false );
		address.Status = FindRuleBase.ByteStatus.ACK_NACK;
		ConfigurationStorage address_rule = new ConfigurationStorage( "FindRuleInputAddress", new Version( 1, 0 ) );
		address_rule.Values["num_of_address_rules"] = 1;
		address_rule.Values["address_rule_0"] = address.Configuration;
		FindRuleNode rule = new FindRuleNode();
		rule.FindRuleConfig = address_rule;
		FindRuleRootNode folder = new FindRuleRootNode();
		folder.LogicOperator = FindRuleBase.LogicOperatorType.AND;

		TreeNode root = new TreeNode();
		TreeNode folder_node = new TreeNode( "Rules" ) { Tag = folder.Configuration, Checked = true };
		folder_node.Nodes.Add( new TreeNode( "Address" ) { Tag = rule.Configuration, Checked = true } );
		root.Nodes.Add( folder_node );

		FindSequence pattern = new FindSequence();
		pattern.Messages = new FindRuleApiFormat().GetFindSequences( root.Nodes );
		TraceDataFind find = new TraceDataFind();
		find.Messages = trace.Parsed;
		find.FindPattern = pattern;

		int first = find.Find( 0, TraceDataFind.Direction.FORWARD );
		Assert.Equal( 1, first );
		Assert.Equal( -1, find.Find( first + 1, TraceDataFind.Direction.FORWARD ) );
		Assert.Equal( 1, find.Find( 2, TraceDataFind.Direction.BACKWARD ) );
	}

	[Theory]
	[InlineData( TraceDataFind.I2cAddressStatus.I2C_ADDRESS_OK, 0 )]
	[InlineData( TraceDataFind.I2cAddressStatus.I2C_ADDRESS_NACK, 1 )]
	[InlineData( TraceDataFind.I2cAddressStatus.I2C_ADDRESS_NO_CONFIRMATION, 2 )]
	public void AddressStatusSearchFindsTheTransferWithThatStatus( TraceDataFind.I2cAddressStatus status, int index )
	{
		ParsedTracerMessageList parsed = new TraceBuilder().Write( 0x50, 0x10 ).Stop()
			.Start().Data( 0x23 << 1, false ).Stop()
			.Start().Unconfirmed( 0x48 << 1 ).Stop().Parsed;
		TraceDataFind find = new TraceDataFind( parsed, StandInInfo() );
		find.I2cAddressesStatus = status;
		Assert.Equal( index, find.SearchNext( 0, true ) );
	}

	/// 400 kHz on a 1 MHz timebase is 2.5 ticks a bit, 22.5 ticks a byte
	[Fact]
	public void ByteTimeFollowsTheEnteredFrequency()
	{
		Gui.Run( () => {
			using (Form host = new Form())
			using (FindRuleInputTime input = new FindRuleInputTime()) {
				input.UseFrequencyMode = true;
				input.TimeBase = 1000000;
				Button other = new Button();
				host.Controls.Add( input );
				host.Controls.Add( other );
				host.Show();
				TextBox max = (TextBox)typeof( FindRuleInputTime ).GetField( "m_txt_frequency_max", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic ).GetValue( input );
				max.Focus();
				max.Text = "400k";
				other.Focus();
				TimeRange range = new TimeRange();
				range.Configuration = (ConfigurationStorage)input.Configuration.Values["time_range"];
				Assert.Equal( 22UL, range.TimestampMin );
			}
		} );
	}

	[Fact]
	public void TimeViewMapsTimestampsToPositionsAndBack()
	{
		TraceBuilder trace = SmallTrace();
		using (Form host = new Form())
		using (TimeViewerControl view = new TimeViewerControl()) {
			host.ClientSize = new Size( 800, 300 );
			view.Dock = DockStyle.Fill;
			host.Controls.Add( view );
			view.TracerMessageList = trace.Msgs;
			view.ParsedTracerMessageList = trace.Parsed;
			view.AdcDataList = new AdcDataList();
			view.InputTestpinsMessageList = new InputTestpinsMessageList();
			view.HardwareInfo = StandInInfo();
			host.Show();
			Pump( 200 );
			view.ZoomAll();

			ulong first = trace.Msgs[0].timestamp, last = trace.Msgs[trace.Msgs.Count - 1].timestamp;
			int x_first = view.PositionOf( first ), x_last = view.PositionOf( last );
			Assert.InRange( x_first, view.LabelWidth, view.LabelWidth + view.DataWidth );
			Assert.InRange( x_last, x_first + 1, view.LabelWidth + view.DataWidth );
			// at this zoom one pixel is 2^-zoom timestamps
			ulong per_pixel = view.Zoomfactor >= 0 ? 1UL : 1UL << -view.Zoomfactor;
			Assert.InRange( view.TimestampAt( x_last ), last - per_pixel, last + per_pixel );

			// zooming in shows half the timestamps, still around the middle of the view (the view
			// stays inside the trace)
			ulong span = view.VisibleEndTimestamp - view.VisibleStartTimestamp;
			ulong middle = view.VisibleStartTimestamp + span / 2;
			((ToolStripButton)FindItem( view, "m_btn_zoom_in" )).PerformClick();
			Assert.Equal( span / 2, view.VisibleEndTimestamp - view.VisibleStartTimestamp, 2.0 );
			Assert.InRange( middle, view.VisibleStartTimestamp, view.VisibleEndTimestamp );

			// a selection from another view brings its timestamp into view
			view.SetSelection( this, new TracerOutputControl.SelectionEventArgs( first ) );
			Assert.True( view.PositionOf( first ) >= view.LabelWidth );
			Assert.Equal( first, view.SelectedTimestamp );
		}
	}

	static ToolStripItem FindItem( Control control, string name )
	{
		foreach (Control c in control.Controls) {
			ToolStrip strip = c as ToolStrip;
			if (strip != null && strip.Items.ContainsKey( name )) return strip.Items[name];
		}
		return null;
	}

	[Fact]
	public void StatisticsCountTheMessagesOfEachAddress()
	{
		TraceBuilder trace = SmallTrace();
		MatrixScreen matrix = new MatrixScreen();
		StatisticViewerData statistic = new StatisticViewerData( trace.Parsed, StandInInfo(), matrix );
		statistic.OnlyCompleteMessages = false;
		statistic.AutoAddData = true;
		statistic.ReadMessages();

		// the view draws a line an address, one under the other, the cells side by side
		statistic.CheckCopyDataInMatrix();
		using (Bitmap image = new Bitmap( 600, 300 ))
		using (Graphics g = Graphics.FromImage( image )) {
			matrix.ClientRect = new Rectangle( 0, 0, 600, 300 );
			matrix.Draw( g, true );
			Assert.InRange( matrix.GetLine( 2 ).GetRect().Y, matrix.GetLine( 1 ).GetRect().Y + 1, 300 );
			Assert.InRange( matrix.GetLine( 1 ).GetCell( 1 ).Position.X, matrix.GetLine( 1 ).GetCell( 0 ).Position.X + 1, 600 );
		}

		using (MemoryStream stream = new MemoryStream()) {
			statistic.Export( stream, StatisticViewerData.EStatisticExportType.CSV, ";", "", StatisticViewerConfigColumnList.EColumnListType.EXPORT );
			string text = System.Text.Encoding.UTF8.GetString( stream.ToArray() ).TrimStart( '\uFEFF' );
			string[] lines = text.Split( new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries );
			// address, errors, sub-messages, bytes
			Assert.Equal( new[] { "Address;Errors;Sub Messages;Bytes", "0x50;0;1;3", "0x48;0;2;3", "0x23;1;1;0", "All;1;4;6" }, lines );
		}
		using (MemoryStream stream = new MemoryStream()) {
			statistic.Export( stream, StatisticViewerData.EStatisticExportType.ASCII, "", "", StatisticViewerConfigColumnList.EColumnListType.EXPORT );
			string text = System.Text.Encoding.UTF8.GetString( stream.ToArray() ).TrimStart( '\uFEFF' );
			Assert.Contains( "| 0x48 (7bit) |      0 |            2 |     3 |", text );
		}
	}

	[Fact]
	public void PrintOfTheTimeViewDrawsThePagesItCounts()
	{
		TraceBuilder trace = new TraceBuilder();
		for (int i = 0; i < 200; i++) trace.Write( 0x50, (byte)i, 0x11, 0x22 ).Stop();
		using (Form host = new Form())
		using (TimeViewerControl view = new TimeViewerControl()) {
			host.ClientSize = new Size( 800, 300 );
			view.Dock = DockStyle.Fill;
			host.Controls.Add( view );
			view.TracerMessageList = trace.Msgs;
			view.ParsedTracerMessageList = trace.Parsed;
			view.AdcDataList = new AdcDataList();
			view.InputTestpinsMessageList = new InputTestpinsMessageList();
			view.HardwareInfo = StandInInfo();
			host.Show();
			Pump( 200 );

			// the print dialog's page of the time view, as its preview drives it (page images
			// instead of a printer: none is installed here)
			TimeViewerConfigPrintControl config = (TimeViewerConfigPrintControl)view.PrintConfigControl;
			Rectangle margins = new Rectangle( 100, 100, 650, 900 );
			// a finer resolution than the dialog's default: one timestamp a pixel
			config.PreviewConfig.Values["zoomfactor"] = 0;
			int expected = view.CalculateNumberOfPages( config.PreviewConfig, margins );
			Assert.True( expected > 1 );

			config.PreviewBeginPrint( new System.Drawing.Printing.PrintEventArgs() );
			int pages = PrintedPages.Draw( margins, config.PreviewPrintPage, ( page, number ) => {
				// the time scale and frame strips are drawn inside the margins
				int ink = 0;
				for (int y = margins.Top; y < margins.Top + 120; y += 2)
					for (int x = margins.Left; x < margins.Right; x += 2)
						if (page.GetPixel( x, y ).ToArgb() != Color.White.ToArgb()) ink++;
				Assert.True( ink > 100, "page " + number + " is empty" );
			} );
			config.PreviewEndPrint( new System.Drawing.Printing.PrintEventArgs() );
			Assert.Equal( expected, pages );

			// the info box on top takes its height and a line space from the page, for the lines
			// printed as for the lines counted: heights a line apart and more, in steps shorter
			// than the two line spaces
			config.PreviewConfig.Values["info_box"] = true;
			for (int height = 600; height < 700; height += 5) {
				margins = new Rectangle( 100, 100, 650, height );
				expected = view.CalculateNumberOfPages( config.PreviewConfig, margins );
				config.PreviewBeginPrint( new System.Drawing.Printing.PrintEventArgs() );
				pages = PrintedPages.Draw( margins, config.PreviewPrintPage, ( page, number ) => { } );
				config.PreviewEndPrint( new System.Drawing.Printing.PrintEventArgs() );
				Assert.True( expected == pages, "page height " + height + " with the info box: " + pages + " pages printed, " + expected + " counted" );
			}
		}
	}

	[Fact]
	public void MonochromePrintDrawsTheTestpinInBlack()
	{
		// a test pin as the print draws it: the drawer without controls, onto the page's Graphics
		System.Collections.ArrayList items = new System.Collections.ArrayList();
		brabevex.I2cStudio.TimeViewer.Transition start = new brabevex.I2cStudio.TimeViewer.Transition();
		start.Type = brabevex.I2cStudio.TimeViewer.TestPinItemType.StartHigh;
		start.X1Coord = 10;
		start.X2Coord = 90;
		items.Add( start );
		brabevex.I2cStudio.TimeViewer.TimeViewerTestPinDraw drawer = new brabevex.I2cStudio.TimeViewer.TimeViewerTestPinDraw( items, 100, 40, 50, 40 );
		drawer.Monochrome = true;
		using (Bitmap image = new Bitmap( 100, 40 ))
		using (Graphics g = Graphics.FromImage( image )) {
			g.Clear( Color.White );
			drawer.DrawGraph( g );
			// the high level (5 pixels from the top) and the start bar left of x 10
			Assert.Equal( Color.Black.ToArgb(), image.GetPixel( 50, 5 ).ToArgb() );
			Assert.Equal( Color.Black.ToArgb(), image.GetPixel( 8, 20 ).ToArgb() );
		}
	}

	[Fact]
	public void TimeViewExportWritesTheImagesItCounts()
	{
		TraceBuilder trace = new TraceBuilder();
		for (int i = 0; i < 200; i++) trace.Write( 0x50, (byte)i, 0x11, 0x22 ).Stop();
		string file = TempFile( ".png" );
		using (Form host = new Form())
		using (TimeViewerControl view = new TimeViewerControl()) {
			host.ClientSize = new Size( 800, 300 );
			view.Dock = DockStyle.Fill;
			host.Controls.Add( view );
			view.TracerMessageList = trace.Msgs;
			view.ParsedTracerMessageList = trace.Parsed;
			view.AdcDataList = new AdcDataList();
			view.InputTestpinsMessageList = new InputTestpinsMessageList();
			view.HardwareInfo = StandInInfo();
			host.Show();
			Pump( 200 );
			view.ZoomAll();
			// two steps in: the trace takes two to four widths of the view, more than one image
			view.Zoomfactor = view.Zoomfactor + 2;

			TracerExportConfigControl control = view.TracerExportControl;
			control.Path = file;
			// an optimization picked, then "No Optimization" again: the export keeps the view's zoom
			ComboBox solution = (ComboBox)control.Controls.Find( "m_cmb_solution", true )[0];
			solution.SelectedIndex = 1;
			solution.SelectedIndex = 0;
			control.Finish( TracerExportConfigControl.AcceptDiscard.ACCEPT_CONFIG_CHANGES );
			List<string> files = new List<string>();
			try {
				view.Export();
				string dir = Path.GetDirectoryName( file ), name = Path.GetFileNameWithoutExtension( file );
				files = Directory.GetFiles( dir, name + "*.png" ).OrderBy( f => f.Length ).ThenBy( f => f ).ToList();
				Assert.InRange( files.Count, 2, 4 );
				foreach (string f in files) {
					using (Bitmap image = new Bitmap( f )) {
						// the export's default width, the strips of the view as high
						Assert.Equal( 1024, image.Width );
						Assert.True( image.Height > 50 );
					}
				}
			} finally {
				foreach (string f in files) File.Delete( f );
			}
		}
	}

	/// A tracer window on the stand-in board whose views show the small trace
	static TracerFunctionWindow WindowWithSmallTrace()
	{
		System.Threading.SynchronizationContext.SetSynchronizationContext( new WindowsFormsSynchronizationContext() );
		TracerFunctionWindow window = new TracerFunctionWindow();
		window.SchedulerList = new BoardRemote.Schedulers { new BoardRemote.Scheduler( "127.0.0.1", Board.GetSchedulerIpPort(), "" ) };
		window.HardwareInfo = StandInInfo();
		window.Show();
		TraceBuilder trace = SmallTrace();
		lock (window.TracerMessages) {
			for (int i = 0; i < trace.Msgs.Count; i++) window.TracerMessages.Add( trace.Msgs[i] );
		}
		foreach (TracerOutputControl view in window.OutputControls) view.TriggerTracerMessageList();
		Pump( 800 );
		return window;
	}

	/// Mono's scrollbar sets its value once more after the view's handler has set it: the view
	/// redraws once a change and does not chase it (the studio froze when the tab showed)
	[Fact]
	public void StatisticViewShowsWithoutChasingItsScrollBar()
	{
		Gui.Run( () => {
			using (TracerFunctionWindow window = WindowWithSmallTrace()) {
				StatisticViewerControl view = View<StatisticViewerControl>( window );
				ScrollBar bar = (ScrollBar)view.Controls["scr_position"];
				int changes = 0;
				// past 50 changes the view's own guard ends the loop, so that the test ends
				bar.ValueChanged += ( s, e ) => {
					if (++changes > 50) typeof( StatisticViewerControl ).GetField( "m_prevent_update_scroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic ).SetValue( view, true );
				};
				((TabControl)view.Parent.Parent).SelectedTab = (TabPage)view.Parent;
				// a resize lays the scrollbar out again, as closing a dialog over the window does
				window.Height += 40;
				Pump( 800 );
				Assert.InRange( changes, 0, 50 );
			}
		} );
	}

	/// The view's menu shows a text column and picks the graph column by their captions
	[Fact]
	public void StatisticMenuShowsTheColumnsItNames()
	{
		Gui.Run( () => {
			using (TracerFunctionWindow window = WindowWithSmallTrace()) {
				StatisticViewerControl view = View<StatisticViewerControl>( window );
				ContextMenuStrip strip = (ContextMenuStrip)typeof( StatisticViewerControl ).GetField( "m_cntx_strip", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic ).GetValue( view );
				StatisticViewerConfigColumnList columns = view.Statistic.GetColumnList( StatisticViewerConfigColumnList.EColumnListType.VISIBLE );
				StatisticViewerConfigColumn length = columns.GetColumn( "Length/Message", false, StatisticViewerConfigColumnList.EGraphTextColumn.TEXT_COLUMN );
				StatisticViewerConfigColumn bytes = columns.GetColumn( "Bytes", false, StatisticViewerConfigColumnList.EGraphTextColumn.GRAPH_COLUMN );
				Assert.False( length.Visible );
				Assert.False( bytes.Visible );

				strip.Items.OfType<ToolStripMenuItem>().Single( item => item.Text == "Length/Message" ).PerformClick();
				Assert.True( length.Visible );
				ToolStripComboBox graph = strip.Items.OfType<ToolStripComboBox>().Last();
				graph.SelectedItem = graph.Items.Cast<ToolStripMenuItem>().Single( item => item.Text == StatisticViewerConfigColumn.TEXT_GRAPH + "Bytes" );
				Assert.True( bytes.Visible );
			}
		} );
	}

	[Fact]
	public void ClearEmptiesTheViews()
	{
		Gui.Run( () => {
			using (TracerFunctionWindow window = WindowWithSmallTrace()) {
				Assert.Equal( 2, View<StatisticViewerControl>( window ).Statistic.GetMaxAddrLine() );

				// the views' timers and parsers run over the emptied list
				window.MenuItemClicked( new LocalItemClickedEventArgs( LocalMenuItemStatus.TracerMenuItems.CLEAR, LocalMenuItemStatus.TopMenuItems.TRACER ) );
				Pump( 1200 );
				Assert.Equal( 0, Count( window.TracerMessages ) );
				Assert.Equal( -1, View<StatisticViewerControl>( window ).Statistic.GetMaxAddrLine() );
			}
		} );
	}

	/// A saved trace has no board: assigning DORLENEX files and plug-ins to its addresses needs a
	/// connected board with the DORLENEX licence
	[Fact]
	public void AssigningFilesInASavedTraceNeedsAConnectedBoardsLicence()
	{
		Gui.Run( () => {
			foreach (bool licence in new[] { false, true }) {
				SimulatedAdapter.Boards[0].SetLicense( "dorlenex", licence );
				try {
					using (I2cAddressScanDialog dialog = new I2cAddressScanDialog()) {
						dialog.SchedulerList = new BoardRemote.Schedulers { new BoardRemote.Scheduler( "127.0.0.1", Board.GetSchedulerIpPort(), "" ) };
						dialog.DorlenexMap = new DorlenexMap();
						dialog.Show();
						ComboBox files = (ComboBox)typeof( I2cAddressScanDialog ).GetField( "m_cmb_dorlenex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic ).GetValue( dialog );
						Assert.Equal( licence, files.Enabled );
					}
				} finally {
					SimulatedAdapter.Boards[0].SetLicense( "dorlenex", false );
				}
			}
		} );
	}

	/// A register row of the message view: the register write after an error sub-message (the
	/// NACKed address) goes on a line below the error's, not over it
	[Fact]
	public void RegisterRowDrawsTheSubMessageAfterAnErrorBelowIt()
	{
		HardwareInfo hwinfo = new HardwareInfo();
		hwinfo.software_licenses.dorlenex = true;
		TraceBuilder trace = new TraceBuilder().Start().Data( 0x48 << 1, false ).Write( 0x48, 0x02, 0x46, 0x80 ).Stop();
		DorlenexMap map = Ds75Map();
		DorlenexTraceValueList values = new DorlenexTraceValueList( trace.Parsed, map, hwinfo, 100 );
		using (Bitmap bitmap = new Bitmap( 1, 1 ))
		using (Graphics graph = Graphics.FromImage( bitmap )) {
			Type type = typeof( TraceData2Csv ).Assembly.GetType( "brabevex.I2cStudio.RegisterParser" );
			object parser = Activator.CreateInstance( type, hwinfo, values, map, new DorlenexTraceFormatter( values, 100 ), graph );
			type.GetProperty( "Font" ).SetValue( parser, SystemFonts.DefaultFont );
			AdvListerRow row = new AdvListerRow( 900, 0, new[] { 30, 40, 100, 80, 80, 80, 20, 200, 200 }, graph );
			type.GetMethod( "RowNeeded" ).Invoke( parser, new object[] { null, row } );
			// one line of a row is MinimumHeight tall
			Assert.True( row.Height > row.MinimumHeight, row.Height + " <= " + row.MinimumHeight );
		}
	}
}
