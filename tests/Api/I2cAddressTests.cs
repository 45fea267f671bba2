/*
 * Checks three things about I2cAddress. Equal addresses must hash and compare as one Hashtable
 * key. Each address width has its own range, and SMBus accepts seven-bit addresses only.
 * I2cAddressRange must list its addresses in order, running from one width into the other.
 */
using System.Collections;
using brabevex.I2cApi.DotNet;
using Xunit;

public class I2cAddressTests
{
	[Fact]
	public void EqualAddressesAreOneHashtableKeyAndWidthCounts()
	{
		Hashtable table = new Hashtable();
		table[new I2cAddress( 0x50, false )] = "seven";
		// This is the same number with ten bits, so it is a separate key and the table ends with 2
		// entries.
		table[new I2cAddress( 0x50, true )] = "ten";
		Assert.Equal( "seven", table[new I2cAddress( 0x50, false )] );
		Assert.Equal( 2, table.Count );
		Assert.True( new I2cAddress( 0x50, false ) == new I2cAddress( 0x50, false ) );
	}

	[Fact]
	public void AddressMustFitItsWidthAndSmbusTakesSevenBitOnly()
	{
		Assert.Throws<ExceptionI2cAddress>( () => new I2cAddress( 0x80, false ) );
		new I2cAddress( 0x3FF, true );
		Assert.Throws<ExceptionSmbI2cAddress>( () => new I2cAddress( 0x10, true ).VerifySMBAddress() );
	}

	[Fact]
	public void RangeListsItsAddressesSevenBitFirst()
	{
		// The seven-bit space ends at 0x7E and 0x7F, then the ten-bit addresses start again at 0
		// and run up to 1.
		ArrayList all = new I2cAddressRange( new I2cAddress( 0x7E, false ), new I2cAddress( 0x001, true ) ).I2cAddressesAsArray;
		Assert.Equal( new object[] { new I2cAddress( 0x7E, false ), new I2cAddress( 0x7F, false ),
			new I2cAddress( 0, true ), new I2cAddress( 1, true ) }, all.ToArray() );
		Assert.Throws<ExceptionI2cAddressRange>( () => new I2cAddressRange( new I2cAddress( 2, false ), new I2cAddress( 1, false ) ) );
	}
}
