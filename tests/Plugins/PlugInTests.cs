using System.IO;
using System.Linq;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using Xunit;

/// Each plug-in DLL as the studio gets it: PlugInManager loads the plugins folder that the build
/// fills beside the studio, a device is registered at an address and a traced transfer is decoded.
public class PlugInTests
{
	/// brabevexI2cStudio/bin/<Configuration>/plugins, the folder beside the studio's bin/<Configuration>/net48
	static string PlugInFolder()
	{
		DirectoryInfo bin = new DirectoryInfo( System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd( '/', '\\' ) );
		string root = bin.Parent.Parent.Parent.Parent.FullName;
		return Path.Combine( root, "brabevexI2cStudio", "bin", bin.Parent.Name, "plugins" );
	}

	static string Decode( string device_name, byte addr, TraceBuilder trace, bool adc_licence = false )
	{
		HardwareInfo hwinfo = new HardwareInfo();
		hwinfo.adc = adc_licence;
		PlugInManager manager = new PlugInManager( trace.Parsed, hwinfo, PlugInFolder() );
		PlugInManager.Device device = manager.SupportedDevices.Cast<PlugInManager.Device>().Single( d => d.m_device_name == device_name );
		manager.RegisterDevice( new I2cAddress( addr, false ), device );
		using (RichTextBox box = new RichTextBox()) {
			box.Rtf = manager.InterpretData( 0 );
			return box.Text;
		}
	}

	[Fact]
	public void FolderHoldsTheSixPlugIns()
	{
		PlugInManager manager = new PlugInManager( null, new HardwareInfo(), PlugInFolder() );
		Assert.Equal( 6, manager.SupportedDevices.Cast<PlugInManager.Device>().Select( d => d.m_filename ).Distinct().Count() );
	}

	[Fact]
	public void Tmp100TemperatureRead()
	{
		string text = Decode( "TMP 100", 0x48, new TraceBuilder().Write( 0x48, 0x00 ).Read( 0x48, 0x19, 0x00 ).Stop() );
		Assert.Contains( "Temperature (0x00)", text );
		Assert.Contains( "25.0000 °C", text );
	}

	[Fact]
	public void Adm1023RemoteTemperatureRead()
	{
		string text = Decode( "ADM 1023", 0x4C, new TraceBuilder().Write( 0x4C, 0x01 ).Read( 0x4C, 0xE7 ).Stop() );
		Assert.Contains( "Remote Temperature Value High Byte (0x01)", text );
		Assert.Contains( "-25°C", text );
	}

	/// A read of the interrupt mask shows its low nibble as one reserved field, with its bits
	[Fact]
	public void Adm1022InterruptMaskReadShowsTheLowBits()
	{
		string text = Decode( "ADM 1022", 0x2C, new TraceBuilder().Write( 0x2C, 0x43 ).Read( 0x2C, 0x85 ).Stop() );
		Assert.Contains( "Bit 3-0 Reserved: 0101", text );
	}

	[Fact]
	public void Max6633TemperatureRead()
	{
		string text = Decode( "MAX 6633", 0x40, new TraceBuilder().Write( 0x40, 0x00 ).Read( 0x40, 0x80, 0x0C ).Stop() );
		Assert.Contains( "25.0000 °C", text );
	}

	[Fact]
	public void Pcf8574OutputWrite()
	{
		string text = Decode( "PCF 8574", 0x20, new TraceBuilder().Write( 0x20, 0x05 ).Stop() );
		Assert.Contains( "Writing Output Pins", text );
		Assert.Contains( "00000101", text );
	}

	[Fact]
	public void EdidBlockReadShowsVendorAndProduct()
	{
		byte[] edid = new byte[128];
		new byte[] { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x04, 0x43, 0x34, 0x12, 0, 0, 0, 0, 1, 20, 1, 3 }.CopyTo( edid, 0 );
		edid[127] = (byte)(0x100 - edid.Sum( b => b ) % 0x100);
		string text = Decode( "E-EDID", 0x50, new TraceBuilder().Write( 0x50, 0x00 ).Read( 0x50, edid ).Stop() );
		Assert.Contains( "Manufacturer Name: ABC", text );
		Assert.Contains( "0x1234", text );
		Assert.Contains( "Checksum Ok: True", text );
	}

	/// The smart battery plug-in decodes only for a board with the analog tracing licence
	[Fact]
	public void SmartBatteryVoltageNeedsTheAdcLicence()
	{
		TraceBuilder trace = new TraceBuilder().Write( 0x0B, 0x09 ).Read( 0x0B, 0x98, 0x3A ).Stop();
		Assert.StartsWith( "No license", Decode( "Smart Battery Data", 0x0B, trace ) );
		Assert.Contains( "15000 mV", Decode( "Smart Battery Data", 0x0B, trace, adc_licence: true ) );
	}

	/// With the polarity bit clear the alert bit reads 0 once the temperature has reached T_High
	[Fact]
	public void TmpAlertBitFollowsThePolarity()
	{
		foreach (string device in new[] { "TMP 175", "TMP 100" })
			Assert.Contains( "T >= T_High", Decode( device, 0x48, new TraceBuilder().Write( 0x48, 0x01 ).Read( 0x48, 0x00 ).Stop() ) );
	}

	static byte[] Edid()
	{
		byte[] edid = new byte[128];
		new byte[] { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x04, 0x43, 0x34, 0x12, 0, 0, 0, 0, 1, 20, 1, 3 }.CopyTo( edid, 0 );
		edid[0x19] = 0xC0;	// red x 0.640 is 655/1024: its two low bits
		edid[0x1B] = 0xA3;	// and its eight high bits
		edid[127] = (byte)(0x100 - edid.Sum( b => b ) % 0x100);
		return edid;
	}

	/// Each read of a combined transfer goes on where the one before ended: only the read after the
	/// pointer write is the base block
	[Fact]
	public void EdidColourPointAndSecondReadDecodeAsTheChipSendsThem()
	{
		string text = Decode( "E-EDID", 0x50, new TraceBuilder().Write( 0x50, 0x00 ).Read( 0x50, Edid() ).Read( 0x50, new byte[128] ).Stop() );
		Assert.Contains( "Red X: 0.6396", text );
		Assert.Single( System.Text.RegularExpressions.Regex.Matches( text, "Manufacturer Name" ).Cast<object>() );
	}

	[Fact]
	public void SmartBatteryManagerShowsTheAcAdapterPresent()
	{
		string text = Decode( "Smart Battery System Manager", 0x0A, new TraceBuilder().Write( 0x0A, 0x02 ).Read( 0x0A, 0x01, 0x00 ).Stop(), adc_licence: true );
		Assert.Contains( "AC: present", text );
	}
}
