/*
 * Gives the studio typed properties and collections over the fields of a DorlenexDevice and of its
 * nested register, type and value classes. TableView and ListView wrap the device's Hashtables and
 * ArrayLists, cast entries on each access and pass every change straight through, so a fresh view
 * from each property call still edits the device. Equality is structural: FieldsEqual walks both
 * objects by reflection, and the hash code uses the name alone, a field that equality also
 * compares.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace brabevex.I2cApi.DotNet
{
	// The studio edits a DorlenexDevice through properties and typed collections. The properties
	// read and write the same fields that DorlenexReader and DorlenexWriter use; the collections are
	// live views onto the device's Hashtables and ArrayLists.
	public sealed partial class DorlenexDevice
	{
		/// <summary>
		/// The SMBus UDID of a device (vendor and device id), written as the &lt;udid&gt; element.
		/// </summary>
		public sealed class Udid
		{
			public ushort VendorId;
			public ushort DeviceId;
		}

		public Udid smbus_udid;

		public ArrayList I2cAddresses { get { return i2c_addresses; } set { i2c_addresses = value; } }
		public string Manufacturer { get { return manufacturer; } set { manufacturer = value; } }
		public string Name { get { return name; } set { name = value; } }
		public string Description { get { return description; } set { description = value; } }
		public uint SubAddrWidth { get { return sub_addr_width; } set { sub_addr_width = value; } }
		public ByteOrdering SubAddrByteOrdering { get { return sub_addr_byte_ordering; } set { sub_addr_byte_ordering = value; } }
		public bool AutoIncrement { get { return auto_increment; } set { auto_increment = value; } }
		public BusType I2cBusType { get { return bus_type; } set { bus_type = value; } }
		public bool PecSupport { get { return pec_support; } set { pec_support = value; } }
		public Udid SmBusUdid { get { return smbus_udid; } set { smbus_udid = value; } }
		/// <summary>
		/// Each call builds a new view over the same registers Hashtable; adding or removing
		/// through it changes the device, and with no setter the table itself is never replaced.
		/// </summary>
		public IDictionary<string, Register> Registers { get { return new TableView<Register>(registers); } }
		public IDictionary<string, Type> Types { get { return new TableView<Type>(types); } }
		public IList<Value> Values { get { return new ListView<Value>(values); } }

		/// <summary>
		/// Two devices are equal when all their fields, registers, types and values are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Null or an object of another type, such as a string, is never equal: FieldsEqual
			// rejects it on null or on its type.
			return FieldsEqual(this, obj);
		}

		/// <summary>
		/// Devices that FieldsEqual calls equal have equal names, because name is one of the fields
		/// it compares, so hashing by name alone keeps the hash consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return name.GetHashCode();
		}

		// Lists and tables compare element by element (whatever list class holds them), the
		// device's own classes field by field, I2C address ranges by their ends, anything else
		// with its Equals.
		private static bool FieldsEqual(object a, object b)
		{
			// Two references to the same object, or two nulls, are equal without looking further;
			// one null against a non-null is not.
			if (ReferenceEquals(a, b))
				return true;
			if (a == null || b == null)
				return false;
			// Tables are checked before the type test, so a Hashtable equals any other IDictionary
			// with the same keys and FieldsEqual values; {"a": 1} matches {"a": 1}, but {"a": 1,
			// "b": 2} fails on Count.
			if (a is IDictionary && b is IDictionary)
			{
				IDictionary da = (IDictionary)a, db = (IDictionary)b;
				if (da.Count != db.Count)
					return false;
				foreach (DictionaryEntry entry in da)
					if (!db.Contains(entry.Key) || !FieldsEqual(entry.Value, db[entry.Key]))
						return false;
				return true;
			}
			// Lists must match in length and position by position: an ArrayList holding [r1, r2]
			// equals an adapter over a List<T> holding [r1, r2] but not one holding [r2, r1].
			if (a is IList && b is IList)
			{
				IList la = (IList)a, lb = (IList)b;
				if (la.Count != lb.Count)
					return false;
				for (int i = 0; i < la.Count; i++)
					if (!FieldsEqual(la[i], lb[i]))
						return false;
				return true;
			}
			// From here on both objects must have exactly the same runtime type; a subclass
			// instance never equals its base.
			if (a.GetType() != b.GetType())
				return false;
			// I2C address ranges are equal when their First and Last match, whatever their other
			// fields hold.
			if (a is I2cAddressRange)
				return ((I2cAddressRange)a).First.Equals(((I2cAddressRange)b).First) && ((I2cAddressRange)a).Last.Equals(((I2cAddressRange)b).Last);
			// Strings, numbers, enums and other outside types use their own Equals; the device's
			// nested types go on because their full name starts with the device's full name
			// followed by '+'.
			if (!a.GetType().FullName.StartsWith(typeof(DorlenexDevice).FullName))
				return a.Equals(b);
			// Every instance field, public or private, is compared recursively, so a new field on
			// a nested class takes part in equality with no change here.
			foreach (FieldInfo field in a.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (!FieldsEqual(field.GetValue(a), field.GetValue(b)))
					return false;
			return true;
		}

		public sealed partial class Register
		{
			public string Id { get { return id; } set { id = value; } }
			public uint SubAddrRead { get { return sub_addr_read; } set { sub_addr_read = value; } }
			public bool SubAddrReadAvailable { get { return sub_addr_read_available; } set { sub_addr_read_available = value; } }
			public uint SubAddrWrite { get { return sub_addr_write; } set { sub_addr_write = value; } }
			public bool SubAddrWriteAvailable { get { return sub_addr_write_available; } set { sub_addr_write_available = value; } }
			public Format FormatOfRegister { get { return format; } set { format = value; } }
			public string Name { get { return name; } set { name = value; } }
			public uint Por { get { return por; } set { por = value; } }
			public bool PorAvailable { get { return por_available; } set { por_available = value; } }
		}

		public abstract partial class Type
		{
			public string Id { get { return id; } set { id = value; } }
		}

		public sealed partial class TypeInt
		{
			/// <summary>
			/// A named value or range of values of a TypeInt: ValueNameInt32 or ValueNameUInt32.
			/// </summary>
			public abstract class ValueName
			{
			}

			public sealed partial class ValueNameInt32 : ValueName
			{
				public int Start { get { return start; } set { start = value; } }
				public int Stop { get { return stop; } set { stop = value; } }
				public string Name { get { return name; } set { name = value; } }
			}

			public sealed partial class ValueNameUInt32 : ValueName
			{
				public uint Start { get { return start; } set { start = value; } }
				public uint Stop { get { return stop; } set { stop = value; } }
				public string Name { get { return name; } set { name = value; } }
			}

			/// <summary>
			/// The formula in x that the value names were computed from ("" if none).
			/// </summary>
			public string formula = "";

			public byte Width { get { return width; } set { width = value; } }
			public uint StartRangeU { get { return start_range_u; } set { start_range_u = value; } }
			public uint StopRangeU { get { return stop_range_u; } set { stop_range_u = value; } }
			public int StartRangeS { get { return start_range_s; } set { start_range_s = value; } }
			public int StopRangeS { get { return stop_range_s; } set { stop_range_s = value; } }
			public bool SignedValue { get { return signed_value; } set { signed_value = value; } }
			public double Divider { get { return divider; } set { divider = value; } }
			public string Formula { get { return formula; } set { formula = value; } }
			/// <summary>
			/// Reading gives a live view of value_names; writing stores the list handed in through
			/// Share, so the device keeps using that same list afterwards.
			/// </summary>
			public IList<ValueName> ValueNames { get { return new ListView<ValueName>(value_names); } set { value_names = ListView<ValueName>.Share(value); } }
		}

		public sealed partial class TypeAscii
		{
			public sealed partial class Range
			{
				public uint Start { get { return start; } set { start = value; } }
				public uint Stop { get { return stop; } set { stop = value; } }
			}

			public IList<Range> Ranges { get { return new ListView<Range>(ranges); } }
		}

		public sealed partial class TypeString
		{
			public uint MaxLength { get { return max_length; } set { max_length = value; } }
			public string AllowedAscii { get { return allowed_ascii; } set { allowed_ascii = value; } }
		}

		public sealed partial class TypeArray
		{
			public uint Length { get { return length; } set { length = value; } }
		}

		public sealed partial class Value
		{
			public sealed partial class Source
			{
				public string Reg { get { return reg; } set { reg = value; } }
				public uint StartByte { get { return start_byte; } set { start_byte = value; } }
				public uint StopByte { get { return stop_byte; } set { stop_byte = value; } }
				public uint StartBit { get { return start_bit; } set { start_bit = value; } }
				public uint StopBit { get { return stop_bit; } set { stop_bit = value; } }
			}

			public string Id { get { return id; } set { id = value; } }
			public string Name { get { return name; } set { name = value; } }
			public Direction DirectionOfValue { get { return direction; } set { direction = value; } }
			/// <summary>
			/// As with ValueNames, a list set here is shared rather than copied, so later changes
			/// to it show up in the sources.
			/// </summary>
			public IList<Source> Sources { get { return new ListView<Source>(sources); } set { sources = ListView<Source>.Share(value); } }
			public string TypeName { get { return type_name; } set { type_name = value; } }
			public int Offset { get { return offset; } set { offset = value; } }
			public bool Bcd { get { return bcd; } set { bcd = value; } }
			public bool SignedValue { get { return signed_value; } set { signed_value = value; } }
			public string Unit { get { return unit; } set { unit = value; } }
		}

		// A typed, live view of one of the device's ArrayLists.
		private sealed class ListView<T> : IList<T>
		{
			private readonly ArrayList m_list;

			/// <summary>
			/// The view holds no copy: every member goes straight to the wrapped ArrayList, so
			/// changes made through any view or the list itself are seen by all.
			/// </summary>
			public ListView(ArrayList list) { m_list = list; }

			// A list handed in stays the one the device uses (a view gives back its own list,
			// a List<T> is wrapped), so later changes to it reach the device.
			public static ArrayList Share(IList<T> items)
			{
				// A ListView handed back unwraps to the ArrayList it already wraps, so reading a
				// property and setting it back does not stack wrappers.
				ListView<T> view = items as ListView<T>;
				if (view != null)
					return view.m_list;
				// Any other list is wrapped by ArrayList.Adapter, which reads and writes that list
				// in place instead of copying it.
				return ArrayList.Adapter((IList)items);
			}

			/// <summary>
			/// Entries are cast to T on read, so an entry of another type in the wrapped list
			/// throws InvalidCastException here.
			/// </summary>
			public T this[int index] { get { return (T)m_list[index]; } set { m_list[index] = value; } }
			public int Count { get { return m_list.Count; } }
			public bool IsReadOnly { get { return false; } }
			public int IndexOf(T item) { return m_list.IndexOf(item); }
			public void Insert(int index, T item) { m_list.Insert(index, item); }
			public void RemoveAt(int index) { m_list.RemoveAt(index); }
			public void Add(T item) { m_list.Add(item); }
			public void Clear() { m_list.Clear(); }
			public bool Contains(T item) { return m_list.Contains(item); }
			public void CopyTo(T[] array, int index) { m_list.CopyTo(array, index); }
			public bool Remove(T item)
			{
				int index = m_list.IndexOf(item);
				if (index < 0)
					return false;
				m_list.RemoveAt(index);
				return true;
			}
			/// <summary>
			/// Items are cast lazily while the ArrayList is enumerated, so changing the list in the
			/// middle of a foreach over the view throws InvalidOperationException.
			/// </summary>
			public IEnumerator<T> GetEnumerator()
			{
				foreach (object item in m_list)
					yield return (T)item;
			}
			IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		}

		// A typed, live view of the device's register or type table, keyed by id.
		private sealed class TableView<T> : IDictionary<string, T>
		{
			private readonly Hashtable m_table;

			public TableView(Hashtable table) { m_table = table; }

			public T this[string key]
			{
				get
				{
					// Hashtable returns null for a missing key, so this check is what makes the
					// indexer throw KeyNotFoundException as IDictionary callers expect.
					if (!m_table.ContainsKey(key))
						throw new KeyNotFoundException(key);
					return (T)m_table[key];
				}
				set { m_table[key] = value; }
			}
			/// <summary>
			/// Keys and Values are snapshots built when read and not updated by later changes to
			/// the table.
			/// </summary>
			public ICollection<string> Keys { get { return new List<string>(Entries(e => (string)e.Key)); } }
			public ICollection<T> Values { get { return new List<T>(Entries(e => (T)e.Value)); } }
			public int Count { get { return m_table.Count; } }
			public bool IsReadOnly { get { return false; } }
			public void Add(string key, T value) { m_table.Add(key, value); }
			public void Add(KeyValuePair<string, T> item) { m_table.Add(item.Key, item.Value); }
			public void Clear() { m_table.Clear(); }
			/// <summary>
			/// Values are compared with object.Equals, so a pair whose key is present but whose
			/// value differs is not contained.
			/// </summary>
			public bool Contains(KeyValuePair<string, T> item) { return m_table.ContainsKey(item.Key) && Equals(m_table[item.Key], item.Value); }
			public bool ContainsKey(string key) { return m_table.ContainsKey(key); }
			public void CopyTo(KeyValuePair<string, T>[] array, int index)
			{
				foreach (KeyValuePair<string, T> pair in this)
					array[index++] = pair;
			}
			public bool Remove(string key)
			{
				// Hashtable.Remove does nothing for an absent key, so presence is read first to
				// give the bool result.
				bool found = m_table.ContainsKey(key);
				m_table.Remove(key);
				return found;
			}
			public bool Remove(KeyValuePair<string, T> item) { return Contains(item) && Remove(item.Key); }
			public bool TryGetValue(string key, out T value)
			{
				value = m_table.ContainsKey(key) ? (T)m_table[key] : default(T);
				return m_table.ContainsKey(key);
			}
			public IEnumerator<KeyValuePair<string, T>> GetEnumerator()
			{
				return Entries(e => new KeyValuePair<string, T>((string)e.Key, (T)e.Value)).GetEnumerator();
			}
			IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

			// Entries are copied first, so callers may change the table while they go through it.
			private IEnumerable<R> Entries<R>(Func<DictionaryEntry, R> select)
			{
				List<R> result = new List<R>();
				foreach (DictionaryEntry entry in m_table)
					result.Add(select(entry));
				return result;
			}
		}
	}
}
