namespace brabevex.I2cStudio
{
  public enum AddressType
  {
    /// <summary>
    /// The I2C address type. Being of value 0, it is also the default address type.
    /// </summary>
    I2C_SMB = 0,
    /// <summary>
    /// The I2C and SMB values stay apart from 0, which holds the combined default.
    /// </summary>
    I2C = 1,
    SMB = 2
  }
}
