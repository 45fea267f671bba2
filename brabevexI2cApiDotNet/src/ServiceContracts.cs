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
			clone.m_dates = (DateTime[])m_dates.Clone();

			return clone;
		}

		/// True when there is no service contract (no date)
		public static bool IsNotAvailable( DateTime date ) { return date == DateTime.MinValue; }

		/// True when the service contract has no end (the largest date)
		public static bool IsUnlimited( DateTime date ) { return date == DateTime.MaxValue; }

		// End dates of the contracts: tracer, master, master_hs, adc, negative_tester, flasher, dorlenex, labview
		private DateTime[] m_dates = new DateTime[8];

		/// <summary>End date of the tracer service contract (DateTime.MinValue: none)</summary>
		public DateTime Tracer { get { return m_dates[0]; } set { m_dates[0] = value; } }
		public DateTime Master { get { return m_dates[1]; } set { m_dates[1] = value; } }
		public DateTime MasterHs { get { return m_dates[2]; } set { m_dates[2] = value; } }
		public DateTime Adc { get { return m_dates[3]; } set { m_dates[3] = value; } }
		public DateTime NegativeTester { get { return m_dates[4]; } set { m_dates[4] = value; } }
		public DateTime Flasher { get { return m_dates[5]; } set { m_dates[5] = value; } }
		public DateTime Dorlenex { get { return m_dates[6]; } set { m_dates[6] = value; } }
		public DateTime Labview { get { return m_dates[7]; } set { m_dates[7] = value; } }
		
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
