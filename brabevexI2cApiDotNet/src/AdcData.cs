using System.Security.Permissions;

namespace brabevex.I2cApi.DotNet
{
	/// Samples of one ADC capture
	public sealed partial class AdcData
	{
		/// Samples of SCL and SDA (0: low .. 255: high, in units of adc_vcc / 255)
		public ArrayListByte data_scl = new ArrayListByte();
		public ArrayListByte data_sda = new ArrayListByte();

		/// Samples per second
		public uint sampling_rate;

		/// Number of samples taken before the trigger
		public uint pretrigger;

		/// Timestamps of the first and the last sample (timebase of HardwareInfo.timestamp_timebase)
		public ulong timestamp_start;
		public ulong timestamp_stop;
	}
} // namespace brabevex.I2cApi.DotNet
