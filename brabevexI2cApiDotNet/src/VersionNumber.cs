/*
 * Holds a major, minor and build number as bytes, each 0 to 255. Clone copies all three into a new
 * instance.
 */
using System;

namespace brabevex.I2cApi.DotNet
{
	public sealed class VersionNumber : ICloneable {
		public object Clone()
		{
			VersionNumber clone = new VersionNumber();
			
			clone.major = this.major;
			clone.minor = this.minor;
			clone.build = this.build;

			return clone;
		}

		/// Major Number
		public byte major;

		/// Minor Number
		public byte minor;

		/// Build Number
		public byte build;
	}
}
