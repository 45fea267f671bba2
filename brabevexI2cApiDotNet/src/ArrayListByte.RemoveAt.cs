namespace brabevex.I2cApi.DotNet
{
	// The studio trims the ADC data trigger bytes from their end.
	public sealed partial class ArrayListByte
	{
		/// Removes the byte at index
		public void RemoveAt( int index ) { m_bytes.RemoveAt( index ); }
	}
}
