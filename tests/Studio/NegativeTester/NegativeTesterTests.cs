using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using brabevex.I2cApi.Cpp;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio;
using Xunit;

/// The negative tester window: test cases saved in an .i2cn and run on the stand-in board, which
/// needs the negative tester and tracer licences: the tests set them on the board.
public class NegativeTesterTests
{
	static string TempPath( string extension )
	{
		return Path.Combine( Path.GetTempPath(), "n_negtest_" + Guid.NewGuid().ToString( "N" ) + extension );
	}

	static NegativeTesterTestCase Testcase( string type, string name )
	{
		NegativeTesterTestCase testcase = NegativeTesterControl.CreateTestCase( type );
		testcase.Configuration = new NegativeTesterValues();
		testcase.Configuration.Address = new I2cAddress( SimulatedAdapter.SlaveAddress, false );
		testcase.Configuration.MasterTransmitterData.ByteArray = new byte[] { 0x10, 0x11, 0x12 };
		testcase.Configuration.MasterReceiverEnabled = false;
		testcase.UserDefinedName = name;
		testcase.EnableTransmission = true;
		testcase.EnableDataCheckReceivedData = true;
		return testcase;
	}

	/// runs the cases on the stand-in board with the negative tester and tracer licences set for the run
	static void Run( NegativeTesterValues config, params NegativeTesterTestCase[] cases )
	{
		SimulatedAdapter.Boards[0].SetLicense( "negative_tester", true );
		SimulatedAdapter.Boards[0].SetLicense( "tracer", true );
		try {
			using (BoardRemote remote = new BoardRemote()) {
				NegativeTesterControl.Run( remote, cases, config, remote.ListOfBoards[0], () => false );
			}
		} finally {
			SimulatedAdapter.Boards[0].SetLicense( "negative_tester", false );
			SimulatedAdapter.Boards[0].SetLicense( "tracer", false );
		}
	}

	/// Sets a setting of the test case's own (its test cases are internal to the studio)
	static void Set( NegativeTesterTestCase testcase, string key, int value )
	{
		ConfigurationStorage storage = testcase.ConfigStorage;
		storage.Values[key] = value;
		testcase.ConfigStorage = storage;
	}

	[Fact]
	public void SavedFileOpensWithTheSameTestCases()
	{
		string path = TempPath( ".i2cn" );
		NegativeTesterTestCase stress = Testcase( "NegativeTesterTestCaseMasterStress", "load" );
		Set( stress, "time", 25 );
		using (NegativeTesterFunctionWindow window = new NegativeTesterFunctionWindow()) {
			window.WorkspaceStatus.Filename = path;
			window.NegativeTesterControl.AddTestcase( Testcase( "NegativeTesterTestCaseMasterSpeed", "speed" ) );
			window.NegativeTesterControl.AddTestcase( stress );
			window.WriteConfigurationToFile();
		}
		using (NegativeTesterFunctionWindow window = new NegativeTesterFunctionWindow()) {
			window.WorkspaceStatus.Filename = path;
			window.ReadConfigurationFromFile();
			List<NegativeTesterTestCase> testcases = window.NegativeTesterControl.Testcases;
			Assert.Equal( new[] { "Master Speed", "Master Stress" }, testcases.ConvertAll( t => t.TestName ) );
			Assert.Equal( new[] { "speed", "load" }, testcases.ConvertAll( t => t.UserDefinedName ) );
			Assert.Equal( "Time: 25 s", testcases[1].GetParameterText() );
			Assert.Equal( new byte[] { 0x10, 0x11, 0x12 }, testcases[0].Configuration.MasterTransmitterData.ByteArray );
			Assert.False( window.WriteConfigurationNecessary );
		}
	}

	[Fact]
	public void WindowWithoutTestCaseCloses()
	{
		// Mono validates every box of a closing window; the studio logs what that throws, as log does here
		ThreadExceptionEventHandler log = ( sender, e ) => { };
		Gui.Run( () => {
			Application.ThreadException += log;
			try {
				NegativeTesterFunctionWindow window = new NegativeTesterFunctionWindow();
				window.Show();
				window.Close();
				Assert.True( window.IsDisposed );
			} finally {
				Application.ThreadException -= log;
			}
		} );
	}

	[Fact]
	public void RunWritesAReportNamingEachCaseAndItsResult()
	{
		NegativeTesterTestCase speed = Testcase( "NegativeTesterTestCaseMasterSpeed", "speed" );
		Set( speed, "start", 100000 );
		Set( speed, "stop", 100000 );
		NegativeTesterTestCase nack = Testcase( "NegativeTesterTestCaseMasterSpike", "no slave" );
		nack.Configuration.Address = new I2cAddress( (ushort)(SimulatedAdapter.SlaveAddress + 1), false );
		NegativeTesterValues config = new NegativeTesterValues();
		config.ReportDirectory = TempPath( "" );

		Run( config, speed, nack );

		Assert.Equal( NegativeTesterTestCase.Result.Success, speed.TestResult );
		Assert.Equal( NegativeTesterTestCase.Result.Failed, nack.TestResult );
		string index = File.ReadAllText( Path.Combine( config.ReportDirectory, "index.html" ) );
		Assert.Contains( "Master Speed", index );
		Assert.Contains( "Master Spike", index );
		Assert.Contains( "Ok", index );
		Assert.Contains( "Failed", index );
		Assert.True( File.Exists( Path.Combine( config.ReportDirectory, "01_master_speed.html" ) ) );
		Assert.True( File.Exists( Path.Combine( config.ReportDirectory, "01_master_speed_in_tx_100000.svgz" ) ) );
	}

	/// A plain read is checked against the data read, not against the pointer bytes of a write
	[Fact]
	public void ReadCaseIgnoresTheTransmitterPointer()
	{
		NegativeTesterTestCase clock = Testcase( "NegativeTesterTestCaseMasterClockDiversifying", "clock" );
		NegativeTesterTestCase speed = Testcase( "NegativeTesterTestCaseMasterSpeed", "speed" );
		Set( speed, "start", 100000 );
		Set( speed, "stop", 100000 );
		foreach (NegativeTesterTestCase read in new[] { clock, speed }) {
			read.Configuration.MasterTransmitterEnabled = false;
			read.Configuration.MasterReceiverEnabled = true;
			read.Configuration.MasterReceiverLength = 2;
			read.Configuration.MasterTransmitterAddressPointerData.ByteArray = new byte[] { 0x00 };
			read.EnableDataCheckReceivedData = false;
		}
		NegativeTesterValues config = new NegativeTesterValues();
		config.ReportDirectory = TempPath( "" );

		Run( config, clock, speed );
		Assert.Equal( NegativeTesterTestCase.Result.Success, clock.TestResult );
		Assert.Equal( NegativeTesterTestCase.Result.Success, speed.TestResult );
	}

	/// A write cut after its first byte is checked against the pointer byte it sent first
	[Fact]
	public void StopCaseChecksThePointerBytesItSends()
	{
		NegativeTesterTestCase stop = Testcase( "NegativeTesterTestCaseMasterStop", "stop" );
		Set( stop, "start", 2 );
		Set( stop, "stop", 2 );
		Set( stop, "step", 1 );
		stop.Configuration.MasterTransmitterAddressPointerData.ByteArray = new byte[] { 0x05 };
		NegativeTesterValues config = new NegativeTesterValues();
		config.ReportDirectory = TempPath( "" );

		Run( config, stop );
		Assert.DoesNotContain( "Data is not equal", File.ReadAllText( Path.Combine( config.ReportDirectory, "01_master_stop.html" ) ) );
		Assert.Equal( NegativeTesterTestCase.Result.Success, stop.TestResult );
	}

	[Fact]
	public void HighSpeedCaseFindsTheMasterCodeAndPasses()
	{
		// high speed: each transfer is traced behind a master code message (TX, HS, no address)
		NegativeTesterTestCase data = Testcase( "NegativeTesterTestCaseMasterData", "hs" );
		data.Configuration.HighSpeedEnabled = true;
		NegativeTesterValues config = new NegativeTesterValues();
		config.ReportDirectory = TempPath( "" );
		config.HighSpeedMasterCode = 0x0A;

		Run( config, data );

		string report = File.ReadAllText( Path.Combine( config.ReportDirectory, "01_master_data.html" ) );
		Assert.Contains( "0x0A", report );
		Assert.DoesNotContain( "Direction:", report );
		Assert.Equal( NegativeTesterTestCase.Result.Success, data.TestResult );
	}

	/// Checking a case's data keeps the stop setup time the user gave
	[Fact]
	public void CheckKeepsTheStopSetupTime()
	{
		NegativeTesterTestCase stop = Testcase( "NegativeTesterTestCaseMasterStop", "stop" );
		stop.Configuration.TimeSuSto = 40;
		stop.CheckTestcaseData();
		Assert.Equal( 40u, stop.Configuration.TimeSuSto );
	}

	/// The down button of a timing box stops at zero rather than wrapping to the largest tick count
	[Fact]
	public void TimingDownButtonStopsAtZero()
	{
		Gui.Run( () => {
			using (TimeValueControl box = new TimeValueControl()) {
				Button down = (Button)typeof( TimeValueControl ).GetField( "btn_down", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance ).GetValue( box );
				down.PerformClick();
				Assert.Equal( 0u, box.TimeValue );
			}
		} );
	}

	[Fact]
	public void RunWithoutNegativeTesterLicenceFailsEachCase()
	{
		NegativeTesterTestCase speed = Testcase( "NegativeTesterTestCaseMasterSpeed", "speed" );
		NegativeTesterValues config = new NegativeTesterValues();
		config.ReportDirectory = TempPath( "" );
		using (BoardRemote remote = new BoardRemote()) {
			NegativeTesterControl.Run( remote, new[] { speed }, config, remote.ListOfBoards[0], () => false );
		}
		Assert.Equal( NegativeTesterTestCase.Result.Failed, speed.TestResult );
		Assert.Contains( "not a negative tester", File.ReadAllText( Path.Combine( config.ReportDirectory, "index.html" ) ) );
	}

	/// A pointer read from an address no slave answers fails, also with the received data check off
	[Fact]
	public void SpeedPointerReadWithoutDataCheckFailsOnNack()
	{
		NegativeTesterTestCase speed = Testcase( "NegativeTesterTestCaseMasterSpeed", "speed" );
		Set( speed, "start", 100000 );
		Set( speed, "stop", 100000 );
		speed.Configuration.Address = new I2cAddress( (ushort)(SimulatedAdapter.SlaveAddress + 1), false );
		speed.Configuration.MasterTransmitterEnabled = false;
		speed.Configuration.MasterReceiverEnabled = true;
		speed.Configuration.MasterReceiverAddressPointerData.ByteArray = new byte[] { 0x00 };
		speed.Configuration.NackBehaviour = 0;
		speed.EnableDataCheckReceivedData = false;
		NegativeTesterValues config = new NegativeTesterValues();
		config.ReportDirectory = TempPath( "" );

		Run( config, speed );
		Assert.Equal( NegativeTesterTestCase.Result.Failed, speed.TestResult );
	}

	/// A write cut after more bytes than configured sends the data again and is checked against it
	[Fact]
	public void StopCaseBeyondTheDataChecksItCyclically()
	{
		NegativeTesterTestCase stop = Testcase( "NegativeTesterTestCaseMasterStop", "stop" );
		Set( stop, "start", 5 );
		Set( stop, "stop", 5 );
		NegativeTesterValues config = new NegativeTesterValues();
		config.ReportDirectory = TempPath( "" );

		Run( config, stop );
		Assert.Equal( NegativeTesterTestCase.Result.Success, stop.TestResult );
	}
}
