namespace brabevex.I2cApi.DotNet
{
	public sealed partial class AdcData
	{
		/// The largest sample of SCL and SDA (0 without samples)
		public byte data_max {
			get {
				byte max = 0;
				for (int i = 0; i < data_scl.Count; i++) if (data_scl[i] > max) max = data_scl[i];
				for (int i = 0; i < data_sda.Count; i++) if (data_sda[i] > max) max = data_sda[i];
				return max;
			}
		}
	}
}
