using System;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Clone copies each byte field; the class holds only value fields, so the clone is fully
	/// independent.
	/// </summary>
	public class ServiceContracts : ICloneable {
		
		public virtual object Clone()
		{
			ServiceContracts clone = new ServiceContracts();
			
			clone.tracer = tracer;
			clone.master = master;
			clone.master_hs = master_hs;
			clone.adc = adc;
			clone.negative_tester = negative_tester;
			clone.flasher = flasher;
			clone.dorlenex = dorlenex;
			clone.labview = labview;

			return clone;
		}
		
		/// <summary>Tracer</summary>
		public byte tracer;

		/// <summary>Master</summary>
		public byte master;

		/// <summary>Master that supports high speed mode</summary>
		public byte master_hs;

		/// <summary>ADC</summary>
		public byte adc;

		/// <summary>Negative Tester</summary>
		public byte negative_tester;

		/// <summary>Flasher</summary>
		public byte flasher;

		/// <summary>Intelligent Resistor Decoding (DORLENEX)</summary>
		public byte dorlenex;

		/// <summary>LabVIEW</summary>
		public byte labview;
	}
}
