// Drives a DS75 thermometer through its chip class (brabevex.Dorlenex.Maxim.Ds75) on the
// first board found. Usage: DorlenexExample [i2c address in hex, default 48] [dorlenex folder]
using System;
using System.IO;
using brabevex.Dorlenex.Maxim;
using brabevex.I2cApi.DotNet;

static class Program
{
	static int Main(string[] args)
	{
		ushort address = args.Length > 0 ? Convert.ToUInt16(args[0], 16) : (ushort)0x48;
		string dorlenex_dir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dorlenex");

		using (Board board = new Board("127.0.0.1", Board.GetSchedulerIpPort(), ""))
		{
			board.Open(board.ListOfBoards[0]);
			try
			{
				Ds75 ds75 = new Ds75(board, new I2cAddress(address, false), dorlenex_dir);
				Console.WriteLine("Temperature: " + ds75.Temperature + " degC");
				ds75.THYST = 70.5;
				Console.WriteLine("THYST set to 70.5, reads back " + ds75.THYST + " degC");
				Console.WriteLine("Conversion resolution: " + ds75.ConversionResolution);
			}
			catch (ExceptionDorlenexLicense ex)
			{
				Console.WriteLine("Refused: " + ex.Message);
				return 1;
			}
		}
		return 0;
	}
}
