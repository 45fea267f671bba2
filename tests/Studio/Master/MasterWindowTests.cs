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
	static readonly I2cAddress Slave = new I2cAddress( 0x50, false );

	static MasterDataCommandSubmessage Tx( params byte[] data )
	{
		MasterDataCommandSubmessage sub = new MasterDataCommandSubmessage( false, Slave );
		sub.Data = new System.Collections.Generic.List<byte>( data );
		return sub;
	}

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
		System.Threading.SynchronizationContext.SetSynchronizationContext( new WindowsFormsSynchronizationContext() );
	}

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

	static string TempFile( string ext )
	{
		return Path.Combine( Path.GetTempPath(), "master_" + Guid.NewGuid().ToString( "N" ) + ext );
	}

	static HardwareInfo StandInBoard()
	{
		using (Board board = new Board( "127.0.0.1", Board.GetSchedulerIpPort(), "" )) {
			return board.ListOfBoards[0];
		}
	}

	static BoardRemote.Schedulers LocalScheduler()
	{
		return new BoardRemote.Schedulers { new BoardRemote.Scheduler( "127.0.0.1", Board.GetSchedulerIpPort(), "" ) };
	}

	[Fact]
	public void ListWithAnI2cWriteAndReadShowsTheReadBytesInItsResults()
	{
		Gui.Run( () => {
			SimulatedAdapter.Boards[0].SetLicense( "master", true );
			HardwareInfo hwinfo = StandInBoard();
			try {
				PostToThisThread();
				using (MasterFunctionWindow window = new MasterFunctionWindow()) {
					window.Document.Add( I2c( "Write", Tx( 0x20, 0xA1, 0xB2 ) ) );
					MasterDataCommandSubmessage rx = new MasterDataCommandSubmessage( true, Slave );
					rx.NumOfBytes = 2;
					window.Document.Add( I2c( "Read", Tx( 0x20 ), rx ) );
					window.SchedulerList = LocalScheduler();
					window.HardwareInfo = hwinfo;
					PumpUntil( () => window.MenuStatus.m_master_menu_items[LocalMenuItemStatus.MasterMenuItems.START].ItemState == MenuItemStatus.EnableState.ENABLED );

					window.StartMaster();
					PumpUntil( () => !window.IsRunning );

					Assert.Equal( 2, window.ResultView.Count );
					MasterResultListItemI2c read = (MasterResultListItemI2c)window.ResultView[1];
					Assert.Equal( MasterResultViewController.EIconType.OK, read.StatusIcon );
					Assert.Equal( new byte[] { 0xA1, 0xB2 }, read.RxDataBytes[1] );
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
					MasterDataCommandI2c nack = I2c( "No slave", Tx( 0x00 ) );
					nack.CommandList[0].Address = new I2cAddress( 0x23, false );
					document.Add( nack );
					document.Add( I2c( "Write", Tx( 0x00 ) ) );
					System.Collections.Generic.List<IMasterDocumentElement> elements = new System.Collections.Generic.List<IMasterDocumentElement>();
					System.Collections.Generic.List<BasicApiCommand> commands = new System.Collections.Generic.List<BasicApiCommand>();
					MasterExecutionList.FillCommandList( document, elements );
					MasterExecutionList.CreateApiCommandList( commands, elements, null );

					HardwareInfo hwinfo = StandInBoard();
					MasterValues values = new MasterValues { StopOnError = stop_on_error };
					values.MakeValidForHardware( hwinfo );
					PostToThisThread();
					MasterWorkerThread worker = new MasterWorkerThread( hwinfo, LocalScheduler() );
					try {
						bool stopped = false;
						worker.MasterStopped += delegate { stopped = true; };
						worker.MasterCommands = commands;
						worker.StartMaster( values );
						PumpUntil( () => stopped );
					} finally {
						worker.Dispose();
					}
					Assert.Equal( MasterResultViewController.EIconType.ADR_NACK, commands[0].ResultIcon );
					Assert.Equal( runs_of_the_next_command, commands[1].LoopCount );
				}
			} finally {
				SimulatedAdapter.Boards[0].SetLicense( "master", false );
			}
		} );
	}

	[Fact]
	public void SavedFileOpensWithTheSameCommands()
	{
		string file = TempFile( ".i2cm" );
		try {
			MasterDataFolder saved;
			using (MasterFunctionWindow window = new MasterFunctionWindow()) {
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
				window.WorkspaceStatus.Filename = file;
				window.WriteConfigurationToFile();
				Assert.False( window.WriteConfigurationNecessary );
				saved = window.Document;
			}
			using (MasterFunctionWindow window = new MasterFunctionWindow()) {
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
		Old submessage = new Old( "MasterDataCommandSubmessage", "m_address", Slave, "m_num_bytes", 1, "m_tx_data", "00 \"AB\" #16",
			"m_is_receive_message", false, "m_file_name", "", "m_is_binary_file", false, "m_is_asc_hex_file", false, "m_is_int_hex_file", false );
		Old command = new Old( "MasterDataCommandI2c", "m_enabled", true, "CommandDescription", "Write text", "Submessages", new ArrayList { submessage } );
		Old macro = new Old( "MasterDataMacro", "MacroDescription", "Macro 1", "Enabled", true, "Commands", new ArrayList { command } );
		Old window = new Old( "MasterFunctionWindow", "m_master_data_control",
			new Old( "MasterDataControl2", "MasterDataMacroList", new Old( "MasterDataMacroList", "Macros", new ArrayList { macro } ) ) );

		string file = TempFile( ".i2cm" );
		try {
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
}
