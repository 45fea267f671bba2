using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace brabevex.I2cApi.DotNet
{
	[System.Serializable()]
	public sealed partial class ArrayListByte : ICloneable, ISerializable {
		unsafe private std.vector* m_data;

#region Construction & Destruction
		/// <summary>
		/// 16 bytes are allocated for the native vector and the three pointer slots at offsets 4, 8
		/// and 12 are nulled, giving an empty vector. If the allocation returns null, m_data stays
		/// null.
		/// </summary>
		unsafe public ArrayListByte() {
			std.vector* data = (std.vector*)Module.@new( 16u );
			if (data != null) {
				*(void**)((byte*)data + 4) = null;
				*(void**)((byte*)data + 8) = null;
				*(void**)((byte*)data + 12) = null;
			}
			m_data = data;
		}
#endregion
#region Member access
		public byte[] ByteArray {
			get {
				// Copies element by element; the result is a snapshot, so later changes to the
				// list do not show in it.
				byte[] data = new byte[ Count ];
				for (int i = 0; i < Count; ++i) {
					data[i] = this[i];
				}
				return data;
			}
		}
#endregion
#region Internal methods
		internal unsafe void *StlContainer {
			get { return m_data; }
		}
#endregion
	}
}
