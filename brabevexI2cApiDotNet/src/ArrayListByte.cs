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
		/// The bytes are held in managed storage (m_bytes); there is no native vector, so m_data
		/// stays null.
		/// </summary>
		unsafe public ArrayListByte() {
			m_data = null;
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
			// Replaces the contents by the given bytes.
			set {
				Clear();
				for (int i = 0; i < value.Length; ++i) {
					Add( value[i] );
				}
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
