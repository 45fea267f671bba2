using System;
using brabevex.I2cApi.DotNet;

/// Finds the first board of the local scheduler, opens it, writes bytes to the memory slave at
/// 0x50 (offset 0x00) and reads them back.
class Program
{
	static void Main()
	{
		using (Board board = new Board( "127.0.0.1", Board.GetSchedulerIpPort(), "" )) {
			HardwareInfo info = board.ListOfBoards[0];
			Console.WriteLine( "Board: {0} [SN 0x{1:X4}]", info.BoardType, info.SerialNumber );
			board.Open( info );

			I2cAddress slave = new I2cAddress( 0x50, false );
			ArrayListByte data = new ArrayListByte();
			data.ByteArray = new byte[] { 0x00, 0xDE, 0xAD, 0xBE, 0xEF };
			board.Master.TransferData( new MasterMessageTx( slave, data ) );
			Console.WriteLine( "Written: " + BitConverter.ToString( data.ByteArray, 1 ) );

			MasterMessageList read = new MasterMessageList();
			ArrayListByte offset = new ArrayListByte();
			offset.Add( 0x00 );
			read.Add( new MasterMessageTx( slave, offset ) );
			MasterMessageRx rx = new MasterMessageRx( slave, 4 );
			read.Add( rx );
			board.Master.TransferData( read );
			Console.WriteLine( "Read:    " + BitConverter.ToString( rx.Data.ByteArray ) );

			board.Close();
		}
	}
}
