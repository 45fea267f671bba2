/*
 * SmbArpMaster holds a native CSmbArpMaster pointer. Udid wraps a native CUdid pointer, and each
 * RawUdid read copies its first 16 bytes into a new managed array.
 */
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet {
	public sealed partial class SmbArpMaster {
		unsafe CSmbArpMaster	*m_arp;

		public sealed partial class Udid {
			internal unsafe CSmbArpMaster.CUdid	*m_udid;

			public unsafe byte[] RawUdid {
				get {
					byte[]	rv	= new byte[16];

					for (int i = 0; i < 16; ++i) {
						rv [i] = *((byte*) m_udid + i);
					}

					return rv;
				}
			}

			public enum AddrType {
				ADDR_TYPE_FIXED				= 0,
				ADDR_TYPE_DYNAMIC_PERSISTENT		= 1,
				ADDR_TYPE_DYNAMIC_VOLATILE		= 2,
				ADDR_TYPE_RANDOM			= 3
			}
		}
	}
}
