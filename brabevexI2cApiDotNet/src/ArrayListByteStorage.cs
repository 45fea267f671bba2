/*
 * Keeps the bytes in one List<byte> that every member reads or writes, and carries them through
 * serialization as a single byte array under the name "data".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class ArrayListByte
	{
		private List<byte> m_bytes = new List<byte>();

		/// <summary>
		/// Appends the array that GetObjectData stored under "data" to the empty list the field
		/// starts with.
		/// </summary>
		private ArrayListByte( SerializationInfo info, StreamingContext context ) : this() {
			m_bytes.AddRange( (byte[])info.GetValue( "data", typeof(byte[]) ) );
		}

		public void GetObjectData( SerializationInfo info, StreamingContext context ) {
			info.AddValue( "data", m_bytes.ToArray() );
		}

		/// <summary>
		/// The clone gets its own list, so changing either one leaves the other untouched.
		/// </summary>
		public object Clone() {
			ArrayListByte clone = new ArrayListByte();
			clone.m_bytes.AddRange( m_bytes );
			return clone;
		}

		public byte this[int index] {
			get { return m_bytes[index]; }
			set { m_bytes[index] = value; }
		}

		public int Count { get { return m_bytes.Count; } }

		public void Add( byte value ) { m_bytes.Add( value ); }

		public void Clear() { m_bytes.Clear(); }
	}
}
