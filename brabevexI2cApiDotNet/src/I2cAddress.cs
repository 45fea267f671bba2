using System;

namespace brabevex.I2cApi.DotNet
{
	/// An I2C address: 7 bit (0x00..0x7F) or 10 bit (0x000..0x3FF).
	/// Two addresses are equal when value and width are equal, so an I2cAddress serves as a Hashtable key.
	[Serializable]
	public sealed class I2cAddress : ICloneable, IComparable
	{
		public I2cAddress() : this( 0, false ) {}

		public I2cAddress( ushort address, bool ten_bit_address ) {
			SetAddress( address, ten_bit_address );
		}

		public ushort Address { get { return m_address; } }

		public bool IsTenBitAddress { get { return m_ten_bit; } }

		/// Sets value and width together; throws ExceptionI2cAddress when the value does not fit the width.
		public void SetAddress( ushort address, bool ten_bit_address ) {
			if (address > (ten_bit_address ? 0x3FF : 0x7F)) {
				throw new ExceptionI2cAddress( address, ten_bit_address );
			}
			m_address = address;
			m_ten_bit = ten_bit_address;
		}

		/// SMBus knows 7 bit addresses only.
		public void VerifySMBAddress() {
			if (m_ten_bit) {
				throw new ExceptionSmbI2cAddress( this );
			}
		}

		public object Clone() { return new I2cAddress( m_address, m_ten_bit ); }

		/// 7 bit addresses sort before 10 bit addresses, each by value.
		public int CompareTo( object obj ) {
			I2cAddress other = (I2cAddress)obj;
			if (m_ten_bit != other.m_ten_bit) {
				return m_ten_bit ? 1 : -1;
			}
			return m_address.CompareTo( other.m_address );
		}

		public override bool Equals( object obj ) {
			I2cAddress other = obj as I2cAddress;
			return (object)other != null && other.m_address == m_address && other.m_ten_bit == m_ten_bit;
		}

		public override int GetHashCode() { return m_ten_bit ? 0x10000 | m_address : m_address; }

		public static bool operator ==( I2cAddress a, I2cAddress b ) {
			return (object)a == null ? (object)b == null : a.Equals( b );
		}

		public static bool operator !=( I2cAddress a, I2cAddress b ) { return !(a == b); }

		/// Order of CompareTo: 7 bit addresses before 10 bit addresses
		public static bool operator <( I2cAddress a, I2cAddress b ) { return a.CompareTo( b ) < 0; }
		public static bool operator >( I2cAddress a, I2cAddress b ) { return a.CompareTo( b ) > 0; }

		/// The next address in the order of CompareTo: after the 7 bit address 0x7F comes the 10 bit address 0
		public static I2cAddress operator ++( I2cAddress a ) {
			if (!a.m_ten_bit && a.m_address >= 0x7F) return new I2cAddress( 0, true );
			return new I2cAddress( (ushort)(a.m_address + 1), a.m_ten_bit );
		}

		public override string ToString() {
			return m_ten_bit ? "0x" + m_address.ToString( "X3" ) + " (10 bit)" : "0x" + m_address.ToString( "X2" );
		}

		private ushort m_address;
		private bool m_ten_bit;
	}

	/// A range of I2C addresses from First to Last, both included, in the order of I2cAddress.CompareTo.
	[Serializable]
	public sealed class I2cAddressRange : ICloneable
	{
		public I2cAddressRange( I2cAddress first, I2cAddress last ) {
			if (first.CompareTo( last ) > 0) {
				throw new ExceptionI2cAddressRange( first, last );
			}
			m_first = (I2cAddress)first.Clone();
			m_last = (I2cAddress)last.Clone();
		}

		public I2cAddress First { get { return (I2cAddress)m_first.Clone(); } }

		public I2cAddress Last { get { return (I2cAddress)m_last.Clone(); } }

		/// Every address of the range as I2cAddress objects, 7 bit ones first.
		public System.Collections.ArrayList I2cAddressesAsArray {
			get {
				System.Collections.ArrayList result = new System.Collections.ArrayList();
				for (int ten_bit = 0; ten_bit < 2; ++ten_bit) {
					I2cAddress start = new I2cAddress( 0, ten_bit == 1 );
					I2cAddress stop = new I2cAddress( (ushort)(ten_bit == 1 ? 0x3FF : 0x7F), ten_bit == 1 );
					if (m_first.CompareTo( start ) > 0) start = m_first;
					if (m_last.CompareTo( stop ) < 0) stop = m_last;
					for (int a = start.Address; start.CompareTo( stop ) <= 0 && a <= stop.Address; ++a) {
						result.Add( new I2cAddress( (ushort)a, ten_bit == 1 ) );
					}
				}
				return result;
			}
		}

		public object Clone() { return new I2cAddressRange( m_first, m_last ); }

		public override string ToString() { return m_first.ToString() + " .. " + m_last.ToString(); }

		private I2cAddress m_first;
		private I2cAddress m_last;
	}
}
