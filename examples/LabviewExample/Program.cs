using System;
using Torvovan.I2C.Labview;

/// Does what LabVIEW does with the backend: finds the boards of the local scheduler and opens
/// the first one. A board without the LabVIEW licence is refused.
class Program
{
	static void Main()
	{
		Labview labview = new Labview();
		labview.FindBoards( "127.0.0.1", 0, "", LptPort.OFF );
		for (int i = 0; i < labview.BoardTypes.Length; ++i) {
			Console.WriteLine( "Board: {0} [SN 0x{1:X4}]", labview.BoardTypes[i], labview.SerialNumbers[i] );
		}
		try {
			labview.Open( labview.BoardTypes[0], labview.SerialNumbers[0], "127.0.0.1", 0, "", LptPort.OFF );
			Console.WriteLine( "Open: board is open" );
		}
		catch (LabviewException e) {
			Console.WriteLine( "Open refused: " + e.Message );
		}
		labview.Close();
	}
}
