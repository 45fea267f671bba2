/*
 * Holds three software license flags. Clone copies them into a new instance.
 */
using System;

namespace brabevex.I2cApi.DotNet
{
	public class SoftwareLicenses : ICloneable {
		
		public virtual object Clone()
		{
			SoftwareLicenses clone = new SoftwareLicenses();
			
			clone.labview = labview;
			clone.flasher = flasher;
			clone.dorlenex = dorlenex;

			return clone;
		}
		
		/// <summary>LabVIEW</summary>
		public bool labview;

		/// <summary>Flasher</summary>
		public bool flasher;

		/// <summary>Intelligent Resistor Decoding (DORLENEX)</summary>
		public bool dorlenex;

		/// <summary>
		/// Each property reads and writes the public field of the same name, so setting Labview
		/// changes labview too.
		/// </summary>
		public bool Labview { get { return labview; } set { labview = value; } }
		public bool Flasher { get { return flasher; } set { flasher = value; } }
		public bool Dorlenex { get { return dorlenex; } set { dorlenex = value; } }
	}
}
