/*
 * Pairs an integer index with a DorlenexMap.Device as one value type.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public struct ListSelection
    {
        public int index;
        public DorlenexMap.Device device;
    }
}
