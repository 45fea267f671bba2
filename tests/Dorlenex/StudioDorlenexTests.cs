/*
 * Covers two studio paths for DORLENEX data. DorlenexCompiler turns a shipped file into C# source,
 * which the test compiles in memory and inspects by reflection. Plug-in DLLs from the studio's
 * build output are bound to an address in a DorlenexMap, and DorlenexTraceFormatter asks them to
 * decode traced transfers. Both tests find their files by walking up from the test binaries to the
 * folder that holds dorlenex.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio;
using Xunit;

/// The studio's DORLENEX jobs: a file compiled into a driver class, and a plug-in mapped to an
/// address decoding the trace views' messages.
public class StudioDorlenexTests
{
	static string Shipped( params string[] path )
	{
		DirectoryInfo dir = new DirectoryInfo( AppDomain.CurrentDomain.BaseDirectory );
		while (!Directory.Exists( Path.Combine( dir.FullName, "dorlenex" ) )) dir = dir.Parent;
		// The found root is put before the given parts, so Shipped("dorlenex", "ds75.dorlenex")
		// names a shipped file.
		return Path.Combine( new[] { dir.FullName }.Concat( path ).ToArray() );
	}

	[Fact]
	public void CompiledFileBuildsWithOnePropertyPerValue()
	{
		string input = Shipped( "dorlenex", "ds75.dorlenex" );
		// A GUID in the name keeps repeated runs from sharing one output file.
		string output = Path.Combine( Path.GetTempPath(), "ds75_" + Guid.NewGuid().ToString( "N" ) + ".cs" );
		try {
			new DorlenexCompiler().Compile( input, output );
			CompilerParameters cp = new CompilerParameters();
			cp.GenerateInMemory = true;
			cp.ReferencedAssemblies.Add( typeof( DorlenexMap ).Assembly.Location );
			CompilerResults result = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource( cp, File.ReadAllText( output ) );
			// The compiler errors are joined into the failure message, so a faulty generated class
			// shows what failed to build.
			Assert.False( result.Errors.HasErrors, string.Join( "\n", result.Errors.Cast<CompilerError>().Select( e => e.ToString() ) ) );

			Type ds75 = result.CompiledAssembly.GetType( "brabevex.Dorlenex.Maxim.DS75" );
			string[] skip = { "AutoFlush" };
			int values = new DorlenexReader().Read( input, null ).Values.Count;
			// AutoFlush is left out of the count, so each remaining public property must stand for
			// one value of the file.
			Assert.Equal( values, ds75.GetProperties().Count( p => !skip.Contains( p.Name ) ) );
			// a read-only value has no setter, a scaled one is a double
			Assert.False( ds75.GetProperty( "Temperature" ).CanWrite );
			Assert.Equal( typeof( double ), ds75.GetProperty( "Temperature" ).PropertyType );
		} finally {
			File.Delete( output );
		}
	}

	[Fact]
	public void PlugInMappedToAnAddressDecodesTheTransfer()
	{
		DorlenexMap map = new DorlenexMap();
		// The plugins folder sits under the studio's bin, in the folder named like the one above
		// the test binaries; for example Debug when the tests run from bin/Debug/net48.
		map.PlugInDirectories.Add( Shipped( "brabevexI2cStudio", "bin", new DirectoryInfo( AppDomain.CurrentDomain.BaseDirectory.TrimEnd( '/', '\\' ) ).Parent.Name, "plugins" ) );
		DorlenexMap.Device tmp100 = map.GetPlugInFiles( null ).Cast<DorlenexMap.Device>().Single( d => d.name == "TMP 100" );
		I2cAddress addr = new I2cAddress( 0x48, false );
		map.SetPlugInFile( addr, tmp100.dorlenex_file );
		ParsedTracerMessageList parsed = new TraceBuilder().Write( 0x48, 0x00 ).Read( 0x48, 0x19, 0x00 ).Stop().Parsed;
		DorlenexTraceFormatter formatter = new DorlenexTraceFormatter( new DorlenexTraceValueList( parsed, map, new HardwareInfo(), 100 ), 100 );

		List<DorlenexTraceFormatter.PlugInMessageBase> msgs = formatter.GetPlugInMsg( 0 );
		// The first byte read, 0x19, is 25, shown as whole degrees with four decimals.
		Assert.Contains( msgs, m => m is DorlenexTraceFormatter.PlugInMessage && ((DorlenexTraceFormatter.PlugInMessage)m).value.Contains( "25.0000 °C" ) );
		Assert.Equal( "0x48", msgs[0].i2c_addr );

		// taking the plug-in off the address leaves the message to the register decoding
		map.SetPlugInFile( addr, "" );
		Assert.Equal( "Unknown IC", ((DorlenexTraceFormatter.PlugInMessageError)formatter.GetPlugInMsg( 0 )[0]).error_description );
	}

	[Fact]
	public void PlugInThatCannotInterpretATransferGivesUnknownIc()
	{
		DorlenexMap map = new DorlenexMap();
		map.PlugInDirectories.Add( Shipped( "brabevexI2cStudio", "bin", new DirectoryInfo( AppDomain.CurrentDomain.BaseDirectory.TrimEnd( '/', '\\' ) ).Parent.Name, "plugins" ) );
		I2cAddress addr = new I2cAddress( 0x0B, false );
		map.SetPlugInFile( addr, map.GetPlugInFiles( null ).Cast<DorlenexMap.Device>().Single( d => d.name == "Smart Battery Data" ).dorlenex_file );
		// SMBus write word to the battery's Voltage (0x09), a register the plug-in only reads
		ParsedTracerMessageList parsed = new TraceBuilder().Write( 0x0B, 0x09, 0x34, 0x12 ).Stop().Parsed;
		HardwareInfo hwinfo = new HardwareInfo();
		hwinfo.adc = true;   // without the analog licence the plug-in only writes its licence notice
		DorlenexTraceFormatter formatter = new DorlenexTraceFormatter( new DorlenexTraceValueList( parsed, map, hwinfo, 100 ), 100 );
		Assert.Equal( "Unknown IC", ((DorlenexTraceFormatter.PlugInMessageError)formatter.GetPlugInMsg( 0 )[0]).error_description );
	}
}
