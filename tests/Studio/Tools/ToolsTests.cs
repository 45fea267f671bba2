/*
 * Drives the studio's tool classes and dialogs against the first simulated board, which stands in
 * for the bus and for any other master on it. OpenBoard opens that board through the .NET API,
 * Field reads a control's private fields by reflection, and WaitFor pumps the message loop while a
 * dialog's background work finishes. Tests that change a licence on the shared Sim set it back in
 * a finally block, because the simulated board outlives each test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using brabevex.I2cApi.Cpp;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio;
using Xunit;

/// The studio's tools on the stand-in board: VESA DDC, JEDEC SPD, SMBus ARP, the I2C memory slave
/// and the registration dialog.
public class ToolsTests
{
	/// <summary>
	/// The same simulated board is used by every test, so licences and slave state set on it carry
	/// over unless they are reset.
	/// </summary>
	static SimulatedBoard Sim { get { return SimulatedAdapter.Boards[0]; } }

	static Board OpenBoard()
	{
		Board board = new Board();
		// Opens the first listed board, so at least one simulated board must be listed.
		board.Open( board.ListOfBoards[0] );
		return board;
	}

	static T Field<T>( object owner, string name )
	{
		// GetField returns null for an unknown name, so a misspelt field name fails here with a
		// NullReferenceException.
		return (T)owner.GetType().GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( owner );
	}

	/// Pumps the form's messages until done holds (or 10 s have passed)
	static bool WaitFor( Func<bool> done )
	{
		Stopwatch watch = Stopwatch.StartNew();
		// The final call to done() counts a condition that came true during the last pump, even
		// after the 10 s have passed.
		while (!done() && watch.ElapsedMilliseconds < 10000) {
			Application.DoEvents();
			System.Threading.Thread.Sleep( 20 );
		}
		return done();
	}

	[Fact]
	public void EdidFileWrittenToTheBoardAndExportedAgainIsByteEqualAndDecodes()
	{
		VesaData edid = new VesaData();
		edid.ManufacturerName = "ABC";
		edid.ProductCode = 0x1234;
		edid.DetailedTiming[0].FieldUsed = true;
		edid.DetailedTiming[0].PixelClock = 14850;
		edid.DetailedTiming[0].HorizontalActive = 1920;
		edid.DetailedTiming[0].VerticalActive = 1080;
		edid.StandardTimings[0].FieldUsed = true;
		edid.StandardTimings[0].HorizontalActivePixels = 1280;
		edid.StandardTimings[0].RefreshRate = 75;
		string file = Path.GetTempFileName(), exported = Path.GetTempFileName();
		try {
			// The import reads the very bytes that RawData produced, which the export is then
			// compared against.
			File.WriteAllBytes( file, edid.RawData.ToArray() );
			VesaData read;
			using (Board board = OpenBoard()) {
				// Importing, writing and reading back all happen on one open board, before the
				// board is disposed.
				VesaDdc.WriteToBoard( board, VesaDdc.ImportFile( file ) );
				read = VesaDdc.ReadFromBoard( board );
			}
			VesaDdc.ExportFile( exported, read );

			// Equal files show that no byte was lost or changed on the way through import, board
			// and export.
			Assert.Equal( File.ReadAllBytes( file ), File.ReadAllBytes( exported ) );
			Assert.True( read.IsChecksumOk );
			Assert.Equal( "ABC", read.ManufacturerName );
			Assert.Equal( 0x1234, read.ProductCode );
			Assert.Equal( 14850, read.DetailedTiming[0].PixelClock );
			Assert.Equal( 1920, read.DetailedTiming[0].HorizontalActive );
			Assert.Equal( 1080, read.DetailedTiming[0].VerticalActive );
			Assert.Equal( 1280, read.StandardTimings[0].HorizontalActivePixels );
			Assert.Equal( 75, read.StandardTimings[0].RefreshRate );
			Assert.False( read.DetailedTiming[1].FieldUsed );
		} finally {
			File.Delete( file );
			File.Delete( exported );
		}
	}

	[Fact]
	public void SpdReadFromTheBoardDecodesItsMemoryTypeAndFields()
	{
		int[] spd = new int[JedecSpd.SPD_SIZE];
		spd[1] = 8;		// 256 bytes
		spd[2] = 8;		// DDR2 SDRAM
		spd[6] = 64;		// module data width
		spd[9] = 0x3D;		// cycle time 3 + 0.75 ns
		spd[17] = 8;		// banks
		spd[27] = 0x32;		// tRP 12 + 0.5 ns
		int[] read;
		using (Board board = OpenBoard()) {
			JedecSpd.WriteToBoard( board, spd );
			read = JedecSpd.ReadFromBoard( board );
		}
		// CreateMemoryType picks the field layout from the type byte at index 2.
		SubFieldGroups type = JedecSpd.CreateMemoryType( read[2], read );

		Assert.Equal( "DDR2 SDRAM", type.TypeName );
		// spd[63] was left at 0, so the matching checksum in the bytes read back was filled in on
		// the way through the board.
		Assert.Equal( JedecSpd.Checksum( read ), read[63] );
		Assert.Equal( "256", type.GetSubField( 0, 1 ).GetCurrentValue() );
		Assert.Equal( "3.75", type.GetSubField( 4, 0 ).GetCurrentValue() );
		// no setting of a field built before (Ranks' offset, Height's maximum, an access time's scale) goes on to these
		Assert.Equal( "64", type.GetSubField( 2, 7 ).GetCurrentValue() );
		Assert.True( type.GetSubField( 2, 7 ).IsValueValid() );
		Assert.Equal( "8", type.GetSubField( 2, 14 ).GetCurrentValue() );
		Assert.Equal( "12.5", type.GetSubField( 4, 7 ).GetCurrentValue() );
		Assert.True( type.GetSubField( 4, 7 ).IsValueValid() );
		// A type byte with no layout gives null instead of a group.
		Assert.Null( JedecSpd.CreateMemoryType( 0x0B, read ) );
	}

	[Fact]
	public void ArpDiscoveryOnTheStandInListsItsDevice()
	{
		// The dialog lists only boards with a master licence
		Sim.SetLicense( "master", true );
		try {
			using (SMBusArp arp = new SMBusArp()) {
				arp.Show();
				Label status = Field<Label>( arp, "m_lbl_status" );
				// This status text appears once the dialog has found a board that may act as
				// master.
				Assert.True( WaitFor( () => status.Text == "SMBus ARP master is ready." ) );
				Field<Button>( arp, "m_btn_start" ).PerformClick();
				ListView list = Field<ListView>( arp, "m_lv_address_list" );
				Assert.True( WaitFor( () => list.Items.Count > 0 ) );

				// Column 1 shows the address in hex and in decimal; an address of 0x51 would read
				// "0x51 (81)".
				Assert.Equal( SMBusArp.ByteArrayToHexString( Sim.Udid ), list.Items[0].Text );
				Assert.Equal( string.Format( "0x{0:X2} ({0})", Sim.SlaveAddress ), list.Items[0].SubItems[1].Text );
				arp.Close();
			}
		} finally {
			Sim.SetLicense( "master", false );
		}
	}

	[Fact]
	public void MemorySlaveAnswersAnotherMasterAndShowsWhatItWrote()
	{
		using (SlaveDialog dialog = new SlaveDialog()) {
			dialog.Show();
			// The slave must be enabled before the other master writes, or its address is not
			// acknowledged.
			dialog.EnableSlave();
			try {
				Assert.True( dialog.SlaveEnableState );
				// another master on the bus writes AB CD from offset 0x10 to the slave at 0x51
				Sim.Start();
				// The 7-bit address is shifted left with the write bit clear: 0x51 << 1 is 0xA2.
				// Write returns true when the byte is acknowledged.
				Assert.True( Sim.Write( 0x51 << 1 ) );
				// The first data byte sets the slave's memory offset, so AB goes to 0x10 and CD to
				// 0x11.
				Sim.Write( 0x10 );
				Sim.Write( 0xAB );
				Sim.Write( 0xCD );
				Sim.Stop();
				// Invoked by reflection to bring the memory text box up to date now.
				dialog.GetType().GetMethod( "RefreshMemory", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( dialog, null );

				// The dump line for 0x10 shows the two bytes written, then an untouched 00.
				Assert.Contains( "10: AB CD 00", Field<TextBox>( dialog, "m_txt_memory" ).Text );
			} finally {
				dialog.DisableSlave();
			}
			Assert.False( dialog.SlaveEnableState );
			Sim.Start();
			// Once disabled, the slave no longer acknowledges its address.
			Assert.False( Sim.Write( 0x51 << 1 ) );
			Sim.Stop();
		}
	}

	[Fact]
	public void RemovedSchedulersLeaveTheSettingsListAtOnce()
	{
		BoardRemote.Schedulers schedulers = new BoardRemote.Schedulers();
		schedulers.Add( new BoardRemote.Scheduler( "host2", 3000, "a" ) );
		schedulers.Add( new BoardRemote.Scheduler( "host3", 3000, "b" ) );
		using (SchedulerSettingsDialog dialog = new SchedulerSettingsDialog()) {
			dialog.SchedulerList = schedulers;
			dialog.Show();
			ListView list = Field<ListView>( dialog, "m_lv_status" );
			// The first column is empty here, followed by host, port and the third constructor
			// value.
			Assert.Equal( new[] { "", "host2", "3000", "a" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select( item => item.Text ) );

			list.Items[0].Selected = true;
			Field<Button>( dialog, "m_btn_remove" ).PerformClick();
			// Removing the selected scheduler drops its row at once, with no refresh needed.
			Assert.Equal( new[] { "host3" }, list.Items.Cast<ListViewItem>().Select( item => item.SubItems[1].Text ) );
			Field<Button>( dialog, "m_btn_remove_all" ).PerformClick();
			Assert.Empty( list.Items );
			dialog.Close();
		}
	}

	[Fact]
	public void RegistrationListsNoLicenceOfTheStandInAndStoresTheCodesWritten()
	{
		HardwareInfo info;
		using (Board board = OpenBoard()) {
			info = board.HardwareInfoOfOpenBoard;
			// The stored bytes are checked later through the simulated board's log of stored
			// licence data.
			board.StoreLicenseData( new byte[] { 0x01, 0x02, 0x03 }, true );
		}
		using (LicenseDialog dialog = new LicenseDialog()) {
			dialog.GetType().GetMethod( "OnLoad", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( dialog, new object[] { EventArgs.Empty } );
			// OnLoad runs first, then FillListView fills the list from the board's reported
			// hardware info.
			dialog.GetType().GetMethod( "FillListView", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( dialog, new object[] { info } );
			ListView list = Field<ListView>( dialog, "m_listview_licenses" );

			// There is one row for each feature, in this order.
			Assert.Equal( new[] { "Master", "Master High-Speed", "Tracer", "ADC", "Negative Tester", "Labview" },
				list.Items.Cast<ListViewItem>().Select( item => item.SubItems[1].Text ) );
			Assert.All( list.Items.Cast<ListViewItem>(), item => Assert.Equal( "Feature not available", item.SubItems[2].Text ) );
			// no contract is older than the date this version requires, which the dialog shows as the board reports it
			Assert.All( list.Items.Cast<ListViewItem>(), item => Assert.Equal( "not_available", item.ImageKey ) );
			// The label ends with the required date in the current culture's short date format.
			Assert.EndsWith( " " + info.RequiredServiceContract.ToShortDateString() + ".", Field<Label>( dialog, "m_lbl_req_license" ).Text );
		}
		Assert.Equal( new byte[] { 0x01, 0x02, 0x03 }, Sim.StoredLicenseData.Last() );
		// Storing codes alone does not turn on the master licence on the simulated board.
		Assert.False( Sim.HasLicense( "master" ) );
	}
}
