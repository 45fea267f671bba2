using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace brabevex.I2cStudio.TimeViewer 
{
	/// <summary>
	/// Holds the text to be drawn at a particular x coordinate inside the adc view
	/// </summary>
	public class ADCScale : ICloneable
	{
		public ADCScale() 
		{
		}

		public uint m_coord = 0;

		string m_voltage = "0V";

		#region ICloneable Members
		
		public object Clone()
		{
			ADCScale clone = new ADCScale();

			// Coord and Voltage are value data, so the copy shares nothing with this item.
			clone.Coord = m_coord;
			clone.Voltage = m_voltage;

			return clone;
		}

		#endregion

		public uint Coord
		{
			get
			{
				return m_coord;
			}
			set
			{
				m_coord = value;
			}
		}
		public string Voltage
		{
			get
			{
				return m_voltage;
			}
			set
			{
				m_voltage = value;
			}
		}
	}
}
