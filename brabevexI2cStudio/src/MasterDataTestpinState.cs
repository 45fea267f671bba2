using System;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// This enumerator is used to describe the desired fate of the testpin
    /// in starting the data collection.
    /// </summary>
    [Serializable]
    public enum MasterDataTestpinState
    {
        /// <summary>
        /// DONTCARE leaves the test pin unconstrained when collection starts; the enum is
        /// serializable, so reordering members changes stored values.
        /// </summary>
        DONTCARE,
        HIGH,
        LOW
    }
}
