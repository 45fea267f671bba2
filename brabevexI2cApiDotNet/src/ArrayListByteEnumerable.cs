using System.Collections;
using System.Collections.Generic;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// The bytes as a sequence (the studio reads them with LINQ: Concat, Take, ToArray); two lists
	/// are equal when they hold the same bytes (the studio compares its stored settings so).
	/// </summary>
	public sealed partial class ArrayListByte : IEnumerable<byte>
	{
		public IEnumerator<byte> GetEnumerator() {
			return m_bytes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public override bool Equals( object obj ) {
			ArrayListByte other = obj as ArrayListByte;
			return other != null && System.Linq.Enumerable.SequenceEqual( m_bytes, other.m_bytes );
		}

		public override int GetHashCode() {
			int hash = m_bytes.Count;
			foreach (byte b in m_bytes) {
				hash = hash * 31 + b;
			}
			return hash;
		}
	}
}
