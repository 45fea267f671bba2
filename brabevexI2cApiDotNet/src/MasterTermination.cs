using System;

namespace brabevex.I2cApi.DotNet
{
	/// The termination detection of Master, as the studio's hardware dialog offers it for the
	/// boards that measure their bus (USBIC2OPTO, USBIC2C).
	public sealed partial class Master
	{
		/// Measures the pull-ups of the bus at the current bitrate (with at least one slave on the
		/// bus) and returns the termination the board should apply. The simulated board has no
		/// measuring circuit: it cannot detect its termination.
		public uint AutoDetectTermination() {
			throw new NotSupportedException( "This board cannot detect the termination of the bus." );
		}
	}
}
