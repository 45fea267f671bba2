/*
 * Exercises the DORLENEX stack: reading and writing .dorlenex files, the map that binds files and
 * aliases to addresses, chip classes and DorlenexMaster moving values over the simulated board,
 * and decoding traced transfers into registers and scaled values. The board tests switch the
 * simulated board's dorlenex licence on only inside try blocks and off in finally. Trace decoding
 * takes its licence from a HardwareInfo instead.
 */
using System;
using System.Collections;
using System.IO;
using brabevex.Dorlenex.Maxim;
using brabevex.I2cApi.Cpp;
using brabevex.I2cApi.DotNet;
using Xunit;

/// DORLENEX register maps: files, the map, register values on the stand-in board through a brabevexDorlenex
/// chip class, and trace decoding.
public class DorlenexTests
{
	/// The .dorlenex files shipped with the program (folder dorlenex beside the parts)
	static string DorlenexDir()
	{
		// Walks up from the test binaries' folder until one holds a dorlenex folder, so the
		// shipped files are found wherever the build puts its output.
		DirectoryInfo dir = new DirectoryInfo( AppDomain.CurrentDomain.BaseDirectory );
		while (!Directory.Exists( Path.Combine( dir.FullName, "dorlenex" ) )) dir = dir.Parent;
		return Path.Combine( dir.FullName, "dorlenex" );
	}

	[Fact]
	public void FileWrittenAndReadBackIsEqual()
	{
		DorlenexDevice read = new DorlenexReader().Read( Path.Combine( DorlenexDir(), "ds75.dorlenex" ), null );
		string first = Path.GetTempFileName(), second = Path.GetTempFileName();
		// The two files written here are compared with each other, not with the shipped one, so
		// the writer's layout need not match it; equal output shows a read keeps everything the
		// writer emits.
		try {
			new DorlenexWriter().Write( first, null, read );
			DorlenexDevice again = new DorlenexReader().Read( first, null );
			new DorlenexWriter().Write( second, null, again );
			Assert.Equal( File.ReadAllText( first ), File.ReadAllText( second ) );

			Assert.Equal( "DS75", again.name );
			Assert.Equal( new I2cAddress( 0x4F, false ), ((I2cAddressRange)again.i2c_addresses[0]).Last );
			DorlenexDevice.Value temp = (DorlenexDevice.Value)again.values[0];
			Assert.Equal( "value__temperature", temp.id );
			Assert.Equal( DorlenexDevice.Value.Direction.READ_ONLY, temp.direction );
			Assert.Equal( 1u, ((DorlenexDevice.Value.Source)temp.sources[0]).start_byte );
			Assert.Equal( 256d, ((DorlenexDevice.TypeInt)again.types["int__temperature"]).divider );
			Assert.Equal( 0x4B00u, ((DorlenexDevice.Register)again.registers["t_hyst"]).por );
		} finally {
			File.Delete( first );
			File.Delete( second );
		}
	}

	[Fact]
	public void EncryptedOrForeignFilesAreRefusedByTheReader()
	{
		string file = Path.GetTempFileName();
		try {
			// A file holding the IRD_V1 marker must be refused with a message containing
			// "encrypted". An XML file with a dorlenex root must be refused as well.
			File.WriteAllText( file, "IRD_V1 encrypted content" );
			ExceptionDorlenexReader ex = Assert.Throws<ExceptionDorlenexReader>( () => new DorlenexReader().Read( file, null ) );
			Assert.Contains( "encrypted", ex.Message );
			File.WriteAllText( file, "<?xml version=\"1.0\"?><dorlenex/>" );
			Assert.Throws<ExceptionDorlenexReader>( () => new DorlenexReader().Read( file, null ) );
		} finally {
			File.Delete( file );
		}
	}

	[Fact]
	public void MapFindsEveryShippedFileInItsDirectories()
	{
		DorlenexMap map = new DorlenexMap();
		map.DorlenexDirectories.Add( DorlenexDir() );
		ArrayList errors = new ArrayList();
		ArrayList files = map.GetDorlenexFiles( errors );
		Assert.Empty( errors );
		// Six is the number of .dorlenex files shipped in the folder, so adding a file there
		// changes this count.
		Assert.Equal( 6, files.Count );

		I2cAddress rtc = new I2cAddress( 0x68, false );
		// Only a file name is given here. GetDorlenexFile returns it joined to the folder it was
		// found in, the description's name comes from the file, and the alias is kept as typed.
		map.SetDorlenexFile( rtc, "ds1307.dorlenex" );
		map.SetAlias( rtc, "DS 1307" );
		Assert.Equal( "DS1307", map.GetDorlenexFileDescription( rtc ).name );
		Assert.Equal( Path.Combine( DorlenexDir(), "ds1307.dorlenex" ), map.GetDorlenexFile( rtc ) );
		Assert.Equal( "DS 1307", map.GetAlias( rtc ) );
	}

	[Fact]
	public void RegisterValueWrittenOnTheBoardReadsBackThroughTheChipClass()
	{
		I2cAddress slave = new I2cAddress( SimulatedAdapter.SlaveAddress, false );
		using (Board board = new Board( "127.0.0.1", Board.GetSchedulerIpPort(), "" )) {
			board.Open( board.ListOfBoards[0] );
			// Without the licence on the simulated board, the chip class constructor itself
			// throws.
			Assert.Throws<ExceptionDorlenexLicense>( () => new Ds75( board, slave, DorlenexDir() ) );
		}
		SimulatedAdapter.Boards[0].SetLicense( "dorlenex", true );
		try {
			using (Board board = new Board( "127.0.0.1", Board.GetSchedulerIpPort(), "" )) {
				board.Open( board.ListOfBoards[0] );
				Ds75 ds75 = new Ds75( board, slave, DorlenexDir() );
				// -10.5 * 256 is -2688, which as a 16-bit two's complement word is 0xF580, the
				// bytes checked below.
				ds75.THYST = -10.5;
				Assert.Equal( -10.5, ds75.THYST );
				// the register holds the value MSB first, as the chip sends it
				Assert.Equal( new byte[] { 0xF5, 0x80 }, new[] { SimulatedAdapter.Boards[0].Memory[2], SimulatedAdapter.Boards[0].Memory[3] } );
				// the DS1307 keeps its time in BCD: 45 s is 0x45 in the seconds register
				Ds1307 rtc = new Ds1307( board, slave, DorlenexDir() );
				rtc.Seconds = 45;
				Assert.Equal( 0x45, SimulatedAdapter.Boards[0].Memory[0] );
				Assert.Equal( 45, rtc.Seconds );
			}
		} finally {
			// The licence is cleared in finally so that a failed assertion does not leave later
			// tests with a licensed board.
			SimulatedAdapter.Boards[0].SetLicense( "dorlenex", false );
		}
	}

	[Fact]
	public void PowerOnValueWrittenBackGivesThePorBytes()
	{
		I2cAddress slave = new I2cAddress( SimulatedAdapter.SlaveAddress, false );
		DorlenexMap map = new DorlenexMap();
		map.DorlenexDirectories.Add( DorlenexDir() );
		map.SetDorlenexFile( slave, "ds75.dorlenex" );
		// Both bytes are preset to 0xFF so that the final check passes only if the transfer wrote
		// them.
		SimulatedAdapter.Boards[0].Memory[2] = SimulatedAdapter.Boards[0].Memory[3] = 0xFF;
		SimulatedAdapter.Boards[0].SetLicense( "dorlenex", true );
		try {
			using (Board board = new Board( "127.0.0.1", Board.GetSchedulerIpPort(), "" )) {
				board.Open( board.ListOfBoards[0] );
				DorlenexMaster master = new DorlenexMaster( board, map );
				foreach (DorlenexMaster.ValueGroups.ValueGroup group in master.GetValueGroups( slave )) {
					if (group[0].Id != "value__t_hyst") continue;
					// THYST's por 0x4B00 (75 degC) is 4B 00 on the bus, as the master window presets it
					Assert.Equal( 0x4B00UL, group[0].Por );
					DorlenexMasterMessageTx msg = new DorlenexMasterMessageTx( slave, group );
					msg.set_DataAsInt( "value__t_hyst", (int)group[0].Por );
					master.TransferData( msg );
				}
				Assert.Equal( new byte[] { 0x4B, 0x00 }, new[] { SimulatedAdapter.Boards[0].Memory[2], SimulatedAdapter.Boards[0].Memory[3] } );
			}
		} finally {
			SimulatedAdapter.Boards[0].SetLicense( "dorlenex", false );
		}
	}

	[Fact]
	public void TracedWriteAndReadDecodeIntoRegisterNameAndValue()
	{
		DorlenexMap map = new DorlenexMap();
		map.DorlenexDirectories.Add( DorlenexDir() );
		map.SetDorlenexFile( new I2cAddress( 0x48, false ), "ds75.dorlenex" );
		HardwareInfo hwinfo = new HardwareInfo();
		hwinfo.software_licenses.dorlenex = true;
		// First a write of pointer 0x02 with data 46 80, then a transfer that writes pointer 0x02
		// and reads F5 80. Each Stop ends one transfer, and GetItem takes the transfers by that
		// index.
		ParsedTracerMessageList parsed = new TraceBuilder().Write( 0x48, 0x02, 0x46, 0x80 ).Stop()
			.Write( 0x48, 0x02 ).Read( 0x48, 0xF5, 0x80 ).Stop().Parsed;
		DorlenexTraceValueList values = new DorlenexTraceValueList( parsed, map, hwinfo, 100 );

		DorlenexTraceValueDataContainer write = values.GetItem( 0 );
		DorlenexTraceRegisterData reg = (DorlenexTraceRegisterData)write.parsed_registers[0];
		Assert.Equal( "THYST", reg.reg_dorlenex.name );
		Assert.Equal( DorlenexTraceRegisterData.Direction.DIRECTION_TX, reg.direction );
		DorlenexTraceValueData value = (DorlenexTraceValueData)write.parsed_values[0];
		Assert.Equal( "T HYST", value.name );
		// 0x4680 is 18048, and 18048 / 256 is 70.5, which is shown with its unit.
		Assert.Equal( 0x4680, value.ValueRaw );
		Assert.Equal( "70.5 degC", value.ValueComplete );

		DorlenexTraceValueData read = (DorlenexTraceValueData)values.GetItem( 1 ).parsed_values[0];
		Assert.Equal( DorlenexTraceValueData.Direction.DIRECTION_RX, read.direction );
		// The bytes F5 80 read as a signed word are -2688, which divided by 256 gives -10.5.
		Assert.Equal( "-10.5", read.value_string );

		// without the licence no description is used
		DorlenexTraceValueList unlicensed = new DorlenexTraceValueList( parsed, map, new HardwareInfo(), 100 );
		// Only the HardwareInfo differs from the decoding above, and the result is an error entry
		// in place of a decoded value.
		Assert.IsType<DorlenexTraceValueError>( unlicensed.GetItem( 0 ).parsed_values[0] );
	}

	/// An SMBus read needs the command byte written before it: a lone read from the battery is no
	/// transfer of its map, and is not decoded as a write of its first byte's register
	[Fact]
	public void LoneSmbusReadIsAnInvalidTransfer()
	{
		DorlenexMap map = new DorlenexMap();
		map.DorlenexDirectories.Add( DorlenexDir() );
		map.SetDorlenexFile( new I2cAddress( 0x0B, false ), "battery.dorlenex" );
		HardwareInfo hwinfo = new HardwareInfo();
		hwinfo.software_licenses.dorlenex = true;
		// Three bytes are read from the battery at 0x0B with no write before them in the same
		// transfer.
		ParsedTracerMessageList parsed = new TraceBuilder().Read( 0x0B, 0x00, 0x12, 0x34 ).Stop().Parsed;
		Assert.IsType<DorlenexTraceRegisterError>( new DorlenexTraceValueList( parsed, map, hwinfo, 100 ).GetItem( 0 ).parsed_registers[0] );
	}
}
