using System.Collections;
using System.Collections.Generic;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// The bytes as a sequence (the studio reads them with LINQ: Concat, Take, ToArray).
	/// </summary>
	public sealed partial class ArrayListByte : IEnumerable<byte>
	{
		public IEnumerator<byte> GetEnumerator() {
			return m_bytes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
