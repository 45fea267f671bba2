// Stands in for the outside BigInteger class (a Java-style big integer with LongValue()/IntValue(),
// reference semantics and Clone()) that the studio's time viewer uses for absolute pixel positions;
// no package serves it. Only the members the time viewer calls, kept over System.Numerics.BigInteger.
using System;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// An integer of any size, as the time viewer's absolute pixel coordinates need.
	/// </summary>
	public class BigInteger : ICloneable, IComparable
	{
		private readonly System.Numerics.BigInteger m_value;

		public BigInteger() : this(System.Numerics.BigInteger.Zero) { }
		public BigInteger(long value) : this(new System.Numerics.BigInteger(value)) { }
		public BigInteger(ulong value) : this(new System.Numerics.BigInteger(value)) { }
		private BigInteger(System.Numerics.BigInteger value) { m_value = value; }

		/// <summary>The low 64 bits, as Java's longValue().</summary>
		public long LongValue() { return (long)(ulong)(m_value & ulong.MaxValue); }

		/// <summary>The low 32 bits, as Java's intValue().</summary>
		public int IntValue() { return (int)(uint)(m_value & uint.MaxValue); }

		public object Clone() { return new BigInteger(m_value); }

		public int CompareTo(object obj) { return m_value.CompareTo(((BigInteger)obj).m_value); }

		public override bool Equals(object obj) { return (obj is BigInteger) && ((BigInteger)obj).m_value == m_value; }
		public override int GetHashCode() { return m_value.GetHashCode(); }
		public override string ToString() { return m_value.ToString(); }

		public static implicit operator BigInteger(int value) { return new BigInteger(value); }
		public static implicit operator BigInteger(long value) { return new BigInteger(value); }
		public static implicit operator BigInteger(ulong value) { return new BigInteger(value); }

		public static BigInteger operator +(BigInteger a, BigInteger b) { return new BigInteger(a.m_value + b.m_value); }
		public static BigInteger operator -(BigInteger a, BigInteger b) { return new BigInteger(a.m_value - b.m_value); }
		public static BigInteger operator -(BigInteger a) { return new BigInteger(-a.m_value); }
		public static BigInteger operator *(BigInteger a, BigInteger b) { return new BigInteger(a.m_value * b.m_value); }
		public static BigInteger operator /(BigInteger a, BigInteger b) { return new BigInteger(a.m_value / b.m_value); }
		public static BigInteger operator %(BigInteger a, BigInteger b) { return new BigInteger(a.m_value % b.m_value); }
		public static BigInteger operator <<(BigInteger a, int shift) { return new BigInteger(a.m_value << shift); }
		public static BigInteger operator >>(BigInteger a, int shift) { return new BigInteger(a.m_value >> shift); }
		public static BigInteger operator ++(BigInteger a) { return new BigInteger(a.m_value + 1); }
		public static BigInteger operator --(BigInteger a) { return new BigInteger(a.m_value - 1); }

		public static bool operator <(BigInteger a, BigInteger b) { return a.m_value < b.m_value; }
		public static bool operator >(BigInteger a, BigInteger b) { return a.m_value > b.m_value; }
		public static bool operator <=(BigInteger a, BigInteger b) { return a.m_value <= b.m_value; }
		public static bool operator >=(BigInteger a, BigInteger b) { return a.m_value >= b.m_value; }
		public static bool operator ==(BigInteger a, BigInteger b)
		{
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return ReferenceEquals(a, b);
			return a.m_value == b.m_value;
		}
		public static bool operator !=(BigInteger a, BigInteger b) { return !(a == b); }
	}
}
