/*
 * Bundles six values given to the constructor into public fields, copied one to one with no checks
 * or conversion. BoardType comes from the brabevex.I2cApi.DotNet namespace.
 */
using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public class CLogFileInit
	{
		public UInt16 serialNumber;
		public UInt32 timestampTimebase;
		public UInt16 adcVcc;
		public BoardType boardType;
		public bool adc;
		public byte testpin_in;

		public CLogFileInit(UInt16 serialNumber, UInt32 timestampTimebase, UInt16 adcVcc, BoardType boardType, bool adc, byte testpin_in)
		{
			this.serialNumber = serialNumber;
			this.timestampTimebase = timestampTimebase;
			this.adcVcc = adcVcc;
			this.boardType = boardType;
			this.adc = adc;
			this.testpin_in = testpin_in;
		}
	}
}
