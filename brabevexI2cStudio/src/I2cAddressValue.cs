/*
 * Wraps an I2C address and its 7- or 10-bit length in a comparable value type. It converts to and
 * from the library's I2cAddress. Each constructor builds the hex display text once and caches it.
 * Equality compares the address and its length type, and the hash is taken from the cached text.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public struct I2cAddressValue
    {
        public enum EAddressType
        {
            /// <summary>
            /// Being 0, this is the length type that a default-initialized struct carries.
            /// </summary>
            AddressLength_10 = 0,
            AddressLength_7 = 1,
        }

        /// <summary>
        /// Set by both constructors from the address and type, and returned as is by ToString.
        /// </summary>
        private string m_address_as_string;
        private ushort m_address_value;
        private EAddressType m_address_type;

        public ushort Address
        {
            get
            {
                return m_address_value;
            }
        }

        public EAddressType AddressType
        {
            get
            {
                return m_address_type;
            }
        }

        public I2cAddressValue(I2cAddress address)
        {
            m_address_value = address.Address;
            m_address_type = address.IsTenBitAddress ? EAddressType.AddressLength_10 : EAddressType.AddressLength_7;
            m_address_as_string = addressString(address.Address, address.IsTenBitAddress ? EAddressType.AddressLength_10 : EAddressType.AddressLength_7);
        }

        public I2cAddressValue(ushort address, EAddressType type)
        {
            m_address_type = type;
            m_address_value = address;
            m_address_as_string = addressString(address, type);
        }

        public I2cAddress GetAddress()
        {
            return new I2cAddress(m_address_value, m_address_type == EAddressType.AddressLength_10);
        }

        /// <summary>
        /// The minimum digit count depends on length, and larger values are not truncated. For
        /// example, 0x50 as 7-bit gives "0x50", and as 10-bit gives "0x050".
        /// </summary>
        static private string addressString(ushort address, EAddressType type)
        {
            if (type == EAddressType.AddressLength_10)
                return "0x" + address.ToString("X3");
            return "0x" + address.ToString("X2");
        }

        public override bool Equals(object obj)
        {
            if (obj is I2cAddressValue)
            {
                I2cAddressValue other = (I2cAddressValue)obj;
                return other.m_address_value == m_address_value && other.m_address_type == m_address_type;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The cached text is derived only from the address and its length type, so values that
            // are Equal also produce equal hashes.
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            return m_address_as_string;
        }
    }
}
