/*
 * Builds tracer message sequences with TraceBuilder, turns them into a ParsedTracerMessageList and
 * checks the results. The list is expected to split transfers at each START, to group transfers up
 * to a STOP into one complete message, to report NACKed address and data frames, and to flag a
 * 10-bit address whose second frame was never recorded. SmbMessageParser then interprets a
 * complete read-word message, and Crc8 supplies the PEC it should accept.
 */
using System.Collections;
using brabevex.I2cApi.DotNet;
using Xunit;

/// Tracer messages -> ParsedTracerMessageList -> SmbMessageParser, as the trace windows use them.
public class TraceParsingTests
{
	[Fact]
	public void RepeatedStartSplitsTransfersOfOneCombinedMessage()
	{
		// The first Write has no STOP, so its Read follows with a repeated START: three transfers,
		// but only two complete messages.
		ParsedTracerMessageList parsed = new TraceBuilder().Write( 0x48, 0x00 ).Read( 0x48, 0x19, 0x00 ).Stop()
			.Write( 0x50, 0x01 ).Stop().Parsed;
		Assert.Equal( 3, parsed.Count );
		Assert.Equal( 2, parsed.CompleteMessageCount );

		ParsedTraceData tx = (ParsedTraceData)parsed[0], rx = (ParsedTraceData)parsed[1];
		// The repeated START ends the write transfer without a STOP; only the read transfer
		// carries the STOP.
		Assert.True( tx.start_cond && !tx.stop_cond && rx.start_cond && rx.stop_cond );
		// The address frame 0x91 is 0x48 shifted left with the read bit set; the parsed address is
		// 0x48 again.
		Assert.Equal( new I2cAddress( 0x48, false ), rx.i2c_address );
		Assert.Equal( ParsedTraceData.DataDirection.DIRECTION_RX, rx.data_direction );
		// The data holds only the bytes after the address frame.
		Assert.Equal( new byte[] { 0x19, 0x00 }, rx.data.ByteArray );
		Assert.Empty( rx.nack_pos );	// the master's NACK ends the read
		// Frames are 10 ticks apart: START 10, 0x90 at 20, 0x00 at 30, repeated START at 40, so
		// the write transfer must end at 30, its last data frame.
		Assert.Equal( 10UL, rx.start_timestamp - tx.stop_timestamp );
		// The first complete message holds both the write and the read transfer, and transfer 1
		// maps back to message 0.
		Assert.Equal( 2, parsed.GetCompleteMessage( 0 ).Count );
		Assert.Equal( 0, parsed.GetCompleteMessageIndex( 1 ) );
	}

	[Fact]
	public void NackedAddressAndNackedDataByteAreReported()
	{
		ParsedTracerMessageList parsed = new TraceBuilder()
			.Start().Data( 0xA2, false ).Stop()
			.Start().Data( 0xA0 ).Data( 0x10 ).Data( 0x20, false ).Data( 0x30, false ).Stop().Parsed;
		Assert.Equal( ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK, ((ParsedTraceData)parsed[0]).i2c_address_status );
		ParsedTraceData write = (ParsedTraceData)parsed[1];
		Assert.Equal( ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK, write.i2c_address_status );
		// NACK positions count data bytes from zero after the address frame, so 0x20 is 1 and 0x30
		// is 2; only 0x10 counts as acknowledged.
		Assert.Equal( new object[] { 1, 2 }, write.nack_pos.ToArray() );
		Assert.Equal( 1, write.NumberOfAckDataBytes );
	}

	/// CRC-8 x^8+x^2+x+1 over every byte on the bus
	static byte Crc8( params byte[] bytes )
	{
		// Polynomial 0x07, initial value zero, no reflection: each byte is XORed into the
		// register, then shifted out bit by bit.
		byte crc = 0;
		foreach (byte b in bytes) {
			crc ^= b;
			for (int i = 0; i < 8; i++) crc = (byte)((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
		}
		return crc;
	}

	[Fact]
	public void SmbusPecIsCheckedOverAddressAndDataOfBothTransfers()
	{
		Assert.Equal( 0xF4, Crc8( System.Text.Encoding.ASCII.GetBytes( "123456789" ) ) );	// CRC-8/SMBus check value
		// Command 0x09 is mapped to a WORD type, so Interpret is expected to return a read-word
		// message named "Voltage".
		SmbMessageParser.Cmd2TypeMap map = new SmbMessageParser.Cmd2TypeMap();
		map.Add( 0x09, SmbMessageParser.MessageType.WORD, "Voltage" );
		SmbMessageParser parser = new SmbMessageParser( map );

		// Bus bytes: 0x16 is 0x0B with the write bit, 0x09 the command, 0x17 the read address,
		// then the word low byte first, giving 0x3A98.
		byte pec = Crc8( 0x16, 0x09, 0x17, 0x98, 0x3A );
		ParsedTracerMessageList parsed = new TraceBuilder().Write( 0x0B, 0x09 ).Read( 0x0B, 0x98, 0x3A, pec ).Stop()
			.Write( 0x0B, 0x09 ).Read( 0x0B, 0x98, 0x3A, (byte)(pec ^ 1) ).Stop().Parsed;
		SmbTracerMessageReadWord ok = (SmbTracerMessageReadWord)parser.Interpret( parsed.GetCompleteMessage( 0 ) );
		Assert.Equal( "Voltage", ok.command_name );
		Assert.Equal( 0x3A98, ok.data_word );
		Assert.Equal( SmbTracerMessage.Pec.PEC_OK, ok.pec );
		Assert.Equal( SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR, parser.Interpret( parsed.GetCompleteMessage( 1 ) ).pec );
	}

	/// A trace that ends right after the first frame of a 10-bit address (tracing stopped there)
	[Fact]
	public void TraceEndingAfterATenBitPrefixHasAnIncompleteAddress()
	{
		// 0xF6 is the 11110 prefix with address bits 11 and the write bit; with no further frame
		// the low address byte is missing.
		ParsedTraceData prefix = (ParsedTraceData)new TraceBuilder().Start().Data( 0xF6 ).Parsed[0];
		Assert.Equal( ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING_10BIT_LSB, prefix.i2c_address_complete );
	}
}
