namespace brabevex.I2cApi.DotNet
{
	// The studio's tracer views read the registers and values of the device mapped to an address.
	public sealed partial class DorlenexMap
	{
		/// <summary>
		/// The loaded DorlenexDevice of an address. key is the hash code of the manufacturer of the
		/// file (GetDorlenexFileDescription(addr).manufacturer.GetHashCode()); another key or an
		/// address without a loaded file throws ExceptionDorlenexMap.
		/// </summary>
		public DorlenexDevice GetDorlenexDevice(I2cAddress addr, int key)
		{
			DorlenexDevice dorlenex = GetDorlenexDevice(addr);
			if ((dorlenex == null) || (dorlenex.manufacturer == null) || (dorlenex.manufacturer.GetHashCode() != key))
				throw new ExceptionDorlenexMap("There is no DORLENEX device for the specified I2C address and key.");
			return dorlenex;
		}
	}
}
