using System.Collections;

namespace brabevex.I2cApi.DotNet
{
	// A document window keeps its map as SerializationData in its configuration and compares the
	// configuration with the one last saved: two map contents are equal entry by entry.
	public sealed partial class DorlenexMap
	{
		sealed public partial class SerializationData
		{
			public override bool Equals(object obj)
			{
				SerializationData other = obj as SerializationData;
				return other != null && ListsEqual(m_i2c_addresses, other.m_i2c_addresses) &&
					ListsEqual(m_alias_names, other.m_alias_names) && ListsEqual(m_dorlenex_files, other.m_dorlenex_files) &&
					ListsEqual(m_plugin_files, other.m_plugin_files);
			}

			public override int GetHashCode()
			{
				return (m_i2c_addresses == null) ? 0 : m_i2c_addresses.Count;
			}

			static bool ListsEqual(ArrayList a, ArrayList b)
			{
				if (a == null || b == null)
					return a == b;
				if (a.Count != b.Count)
					return false;
				for (int i = 0; i < a.Count; i++)
					if (!Equals(a[i], b[i]))
						return false;
				return true;
			}
		}
	}
}
