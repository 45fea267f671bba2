/*
 * Models a device description: bus addresses, descriptive strings, addressing and bus options, a
 * Hashtable of registers, a Hashtable of types, and a list of values whose sources name a register
 * plus a byte and bit span. The nested Register, Type subclasses and Value carry those entries.
 * Each has a Clone that builds a default-constructed instance and then copies its own fields into
 * it. Lookups scan the registers table by read or write sub-address, or pick out the only register
 * of a one-register device by its format. GetValuesByRegister collects the values whose sources
 * name a given register string.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class DorlenexDevice : ICloneable
	{
		public ArrayList i2c_addresses;
		public string manufacturer;
		public string name;
		public string description;
		public string device_type;
		public uint sub_addr_width;
		public ByteOrdering sub_addr_byte_ordering;
		public bool auto_increment;
		public BusType bus_type;
		public bool pec_support;
		public BusySignal busy_signal;
		/// <summary>
		/// Holds Register objects. The lookup methods read only its values, so keys play no part in
		/// them, and any non-Register value makes their casts throw InvalidCastException.
		/// </summary>
		public Hashtable registers;
		public Hashtable types;
		/// <summary>
		/// List scanned by GetValuesByRegister, which reads each element as a Value.
		/// </summary>
		public ArrayList values;
		
		/// <summary>
		/// Defaults are empty strings and collections, sub_addr_width 1, big-endian sub-address
		/// ordering, no auto-increment, plain I2C bus, no PEC and no busy signal.
		/// </summary>
		public DorlenexDevice()
		{
			i2c_addresses = new ArrayList();
			manufacturer = "";
			name = "";
			description = "";
			device_type = "";
			sub_addr_width = 1;
			sub_addr_byte_ordering = ByteOrdering.BIG_ENDIAN;
			auto_increment = false;
			bus_type = BusType.I2C;
			pec_support = false;
			busy_signal = BusySignal.NONE;
			registers = new Hashtable();
			types = new Hashtable();
			values = new ArrayList();
		}
		
		/// <summary>
		/// The collections in the copy are new ArrayList and Hashtable instances. Those Clone
		/// methods are shallow, though, so the Register, Type and Value elements are the same
		/// objects as the original's, and editing a register through the copy changes it in the
		/// source too. string.Clone returns the same string, which cannot change.
		/// </summary>
		public Object Clone()
		{
			DorlenexDevice new_obj = new DorlenexDevice();
			
			new_obj.i2c_addresses = (ArrayList)i2c_addresses.Clone();
			new_obj.manufacturer = (string)manufacturer.Clone();
			new_obj.name = (string)name.Clone();
			new_obj.description = (string)description.Clone();
			new_obj.device_type = (string)device_type.Clone();
			new_obj.sub_addr_width = sub_addr_width;
			new_obj.sub_addr_byte_ordering = sub_addr_byte_ordering;
			new_obj.auto_increment = auto_increment;
			new_obj.bus_type = bus_type;
			new_obj.pec_support = pec_support;
			new_obj.busy_signal = busy_signal;
			new_obj.smbus_udid = smbus_udid;
			new_obj.registers = (Hashtable)registers.Clone();
			new_obj.types = (Hashtable)types.Clone();
			new_obj.values = (ArrayList)values.Clone();
			
			return new_obj;
		}
		
		/// <summary>
		/// Scans every register in Hashtable enumeration order and returns the first whose write
		/// sub-address is flagged available and equals reg. It returns null for an empty table or
		/// no match. That order is not insertion order, so when two registers share a write
		/// sub-address, which one comes back is not fixed. A register with sub_addr_write 0x10 but
		/// sub_addr_write_available false is never returned for 0x10.
		/// </summary>
		public Register GetRegisterBySubAddrWrite(uint reg)
		{
			const bool TRUE = true;
			IDictionaryEnumerator iterator = registers.GetEnumerator();
			
			iterator.Reset();
			// The first MoveNext must succeed before Value is read. On an empty table it returns
			// false and the method falls through to null.
			if (iterator.MoveNext() == TRUE)
			{
				do
				{
					Register reg_obj = (Register)iterator.Value;
					if (reg_obj.sub_addr_write_available == TRUE && reg_obj.sub_addr_write == reg)
						return reg_obj;
				}
				while (iterator.MoveNext() == TRUE);
			}
			return null;
		}
		
		/// <summary>
		/// Same scan as GetRegisterBySubAddrWrite, but matching the read sub-address and its own
		/// flag, so one register can be found under different read and write sub-addresses.
		/// </summary>
		public Register GetRegisterBySubAddrRead(uint reg)
		{
			const bool TRUE = true;
			IDictionaryEnumerator iterator = registers.GetEnumerator();
			
			iterator.Reset();
			if (iterator.MoveNext() == TRUE)
			{
				do
				{
					Register reg_obj = (Register)iterator.Value;
					if (reg_obj.sub_addr_read_available == TRUE && reg_obj.sub_addr_read == reg)
						return reg_obj;
				}
				while (iterator.MoveNext() == TRUE);
			}
			return null;
		}

		/// <summary>
		/// Returns the register only when the device has exactly one register and its format is
		/// QUICK_CMD. A device with two registers gets null even if one of them is QUICK_CMD.
		/// </summary>
		public Register GetQuickCommandRegister()
		{
			if (registers.Count == 1)
			{
				IDictionaryEnumerator iterator = registers.GetEnumerator();
				iterator.Reset();
				// The result of MoveNext is not checked, because a Count of 1 guarantees one entry
				// to read.
				iterator.MoveNext();
				Register reg = (Register)iterator.Value;
				if (reg.format == Register.Format.QUICK_CMD)
					return reg;
			}
			return null;
		}
		
		/// <summary>
		/// Same single-register rule as GetQuickCommandRegister, applied to the SEND_RECV_BYTE
		/// format.
		/// </summary>
		public Register GetSendReceiveByteRegister()
		{
			if (registers.Count == 1)
			{
				IDictionaryEnumerator iterator = registers.GetEnumerator();
				iterator.Reset();
				iterator.MoveNext();
				Register reg = (Register)iterator.Value;
				if (reg.format == Register.Format.SEND_RECV_BYTE)
					return reg;
			}
			return null;
		}
		
		/// <summary>
		/// Collects each Value that has at least one Source whose reg equals the given string,
		/// keeping the order of the values list. The inner break adds a value once even if several
		/// of its sources name the register. The result is an empty list, never null, when nothing
		/// matches. Example: values A (sources R1, R1) and B (source R2) with reg R1 give [A].
		/// </summary>
		public ArrayList GetValuesByRegister(string reg)
		{
			ArrayList result = new ArrayList();
			
			// The do/while loops run their body before testing, so these Count checks keep index 0
			// from being read on an empty list.
			if (values.Count > 0)
			{
				int i = 0;
				
				do
				{
					Value value_obj = values[i] as Value;
					if (value_obj.sources.Count > 0)
					{
						int j = 0;
						
						do
						{
							Value.Source source = value_obj.sources[j] as Value.Source;
							// String.Compare with two arguments is case-sensitive and
							// culture-sensitive, and a null on either side compares without
							// throwing.
							if (String.Compare(source.reg, reg) == 0)
							{
								result.Add(value_obj);
								break;
							}
							j++;
						}
						while (j < value_obj.sources.Count);
					}
					i++;
				}
				while (i < values.Count);
			}
			return result;
		}
		
		public enum BusType
		{
			I2C = 0,
			SMB = 1
		}
		
		public enum ByteOrdering
		{
			BIG_ENDIAN = 0,
			LITTLE_ENDIAN = 1
		}
		
		public enum BusySignal
		{
			NONE = 0,
			NACK = 1
		}
		
		public sealed partial class Register : ICloneable
		{
			public enum Format
			{
				QUICK_CMD = 0,
				EMPTY = 1,
				SEND_RECV_BYTE = 2,
				BYTE = 3,
				WORD = 4,
				DWORD = 5,
				SMB_BLOCK = 6,
				BLOCK = 7
			}
			
			/// <summary>
			/// A new register has no read sub-address, no write sub-address and no por flagged
			/// available, and defaults to the BYTE format.
			/// </summary>
			public Register()
			{
				id = "";
				sub_addr_read_available = false;
				sub_addr_write_available = false;
				format = Format.BYTE;
				name = "";
				por_available = false;
			}
			
			/// <summary>
			/// Every field is a value type or a string, so the copy shares nothing mutable with the
			/// source.
			/// </summary>
			public object Clone()
			{
				Register new_reg = new Register();
				
				new_reg.id = (string)id.Clone();
				new_reg.sub_addr_read = sub_addr_read;
				new_reg.sub_addr_read_available = sub_addr_read_available;
				new_reg.sub_addr_write = sub_addr_write;
				new_reg.sub_addr_write_available = sub_addr_write_available;
				new_reg.format = format;
				new_reg.name = (string)name.Clone();
				new_reg.por = por;
				new_reg.por_available = por_available;
				
				return new_reg;
			}
			
			public string id;
			public uint sub_addr_read;
			/// <summary>
			/// Each *_available flag marks whether its paired number is set. The lookups ignore
			/// sub_addr_read and sub_addr_write unless their flag is true.
			/// </summary>
			public bool sub_addr_read_available;
			public uint sub_addr_write;
			public bool sub_addr_write_available;
			public Format format;
			public string name;
			public uint por;
			public bool por_available;
		}
		
		public abstract partial class Type : ICloneable
		{
			public Type()
			{
				id = "";
			}
			
			/// <summary>
			/// Each subclass overrides this to copy id plus its own fields into a new instance of
			/// itself.
			/// </summary>
			public abstract object Clone();
			
			public string id;
		}
		
		public sealed partial class TypeInt : Type
		{
			public sealed partial class ValueNameInt32 : ICloneable
			{
				public ValueNameInt32()
				{
					name = "";
				}
				
				public object Clone()
				{
					ValueNameInt32 new_value = new ValueNameInt32();
					new_value.start = start;
					new_value.stop = stop;
					new_value.name = name.Clone() as String;
					return(new_value);
				}
				
				/// <summary>
				/// The range is inclusive on both ends: start 3 and stop 5 accept 3, 4 and 5, while
				/// a start above stop accepts nothing. The MarshalAs U1 attribute only shapes the
				/// bool as one byte when the method is reached through interop.
				/// </summary>
				[return: MarshalAs(UnmanagedType.U1)]
				public bool Contains(int value)
				{
					if (value >= start && value <= stop)
						return true;
					return false;
				}
				
				/// <summary>
				/// Two inclusive ranges overlap unless one lies wholly past the other. [0,3] and
				/// [3,7] overlap on 3, while [0,3] and [4,7] do not.
				/// </summary>
				[return: MarshalAs(UnmanagedType.U1)]
				public bool IsOverlapping(ValueNameInt32 range)
				{
					if (range.start > stop)
						return false;
					if (range.stop < start)
						return false;
					return true;
				}
				
				public int start;
				public int stop;
				public string name;
			}

			public sealed partial class ValueNameUInt32 : ICloneable
			{
				public ValueNameUInt32()
				{
					name = "";
				}
				
				public object Clone()
				{
					ValueNameUInt32 new_value = new ValueNameUInt32();
					new_value.start = start;
					new_value.stop = stop;
					new_value.name = name.Clone() as String;
					return(new_value);
				}
				
				/// <summary>
				/// Same inclusive test as ValueNameInt32, but on unsigned bounds.
				/// </summary>
				[return: MarshalAs(UnmanagedType.U1)]
				public bool Contains(uint value)
				{
					if (value >= start && value <= stop)
						return true;
					return false;
				}
				
				[return: MarshalAs(UnmanagedType.U1)]
				public bool IsOverlapping(ValueNameUInt32 range)
				{
					if (range.start > stop)
						return false;
					if (range.stop < start)
						return false;
					return true;
				}
				
				public uint start;
				public uint stop;
				public string name;
			}
			
			/// <summary>
			/// A new TypeInt has width 1, is unsigned, and has the unsigned range 0 to 255. The
			/// signed bounds keep their zero defaults.
			/// </summary>
			public TypeInt()
			{
				width = 1;
				start_range_u = 0;
				stop_range_u = 255;
				signed_value = false;
				value_names = new ArrayList();
			}
			
			/// <summary>
			/// value_names is cloned shallowly, so the copy's list holds the same range objects as
			/// the original's.
			/// </summary>
			public override object Clone()
			{
				TypeInt new_type = new TypeInt();
				
				new_type.id = (string)id.Clone();
				new_type.width = width;
				new_type.start_range_u = start_range_u;
				new_type.stop_range_u = stop_range_u;
				new_type.start_range_s = start_range_s;
				new_type.stop_range_s = stop_range_s;
				new_type.signed_value = signed_value;
				new_type.divider = divider;
				new_type.formula = formula;
				new_type.value_names = (ArrayList)value_names.Clone();
				
				return new_type;
			}
			
			/// <summary>
			/// Returns the name of the first entry in value_names that contains val, or an empty
			/// string if none does or the list is empty. With overlapping ranges the earlier entry
			/// wins. This overload reads every entry as ValueNameInt32, so a ValueNameUInt32 entry
			/// makes the as cast yield null and Contains throw NullReferenceException.
			/// </summary>
			public string GetValueName(int val)
			{
				const bool TRUE = true;
				
				if (value_names.Count > 0)
				{
					int i = 0;
					
					do
					{
						ValueNameInt32 value_name = value_names[i] as ValueNameInt32;
						if (value_name.Contains(val) == TRUE)
							return value_name.name;
						i++;
					}
					while (i < value_names.Count);
				}
				return "";
			}
			
			/// <summary>
			/// Unsigned counterpart of the overload above; here every entry must be a
			/// ValueNameUInt32. Overload resolution picks this one for a uint argument, so the type
			/// of the value passed decides which entry class the list must hold.
			/// </summary>
			public string GetValueName(uint val)
			{
				const bool TRUE = true;
				
				if (value_names.Count > 0)
				{
					int i = 0;
					
					do
					{
						ValueNameUInt32 value_name = value_names[i] as ValueNameUInt32;
						if (value_name.Contains(val) == TRUE)
							return value_name.name;
						i++;
					}
					while (i < value_names.Count);
				}
				return "";
			}
			
			public byte width;
			public uint start_range_u;
			public uint stop_range_u;
			public int start_range_s;
			public int stop_range_s;
			public bool signed_value;
			public double divider;
			public ArrayList value_names;
		}
		
		public sealed partial class TypeAscii : Type
		{
			public sealed partial class Range : ICloneable
			{
				public object Clone()
				{
					Range new_range = new Range();
					new_range.start = start;
					new_range.stop = stop;
					return(new_range);
				}
				
				/// <summary>
				/// Inclusive test on character codes. start 48 and stop 57 accept '5', whose code
				/// is 53.
				/// </summary>
				[return: MarshalAs(UnmanagedType.U1)]
				public bool Contains(uint value)
				{
					if (value >= start && value <= stop)
						return true;
					return false;
				}
				
				[return: MarshalAs(UnmanagedType.U1)]
				public bool IsOverlapping(Range range)
				{
					if (range.start > stop)
						return false;
					if (range.stop < start)
						return false;
					return true;
				}
				
				public uint start;
				public uint stop;
			}
			
			public TypeAscii()
			{
				ranges = new ArrayList();
			}
			
			/// <summary>
			/// ranges is copied shallowly, so both types share the same Range objects.
			/// </summary>
			public override object Clone()
			{
				TypeAscii new_type = new TypeAscii();
				
				new_type.id = (string)id.Clone();
				new_type.ranges = (ArrayList)ranges.Clone();
				return new_type;
			}
			
			/// <summary>
			/// Returns true if any range contains the character's code, converted from char to
			/// uint. An empty ranges list rejects every character. The MarshalAs attributes affect
			/// the two-byte char and one-byte bool only when the method is called through interop.
			/// </summary>
			[return: MarshalAs(UnmanagedType.U1)]
			public bool IsValid([MarshalAs(UnmanagedType.U2)] char value)
			{
				const bool TRUE = true;
				
				if (ranges.Count > 0)
				{
					int i = 0;
					
					do
					{
						Range range = ranges[i] as Range;
						if (range.Contains(value) == TRUE)
							return true;
						i++;
					}
					while (i < ranges.Count);
				}
				
				return false;
			}
			
			public ArrayList ranges;
		}
		
		public sealed partial class TypeString : Type
		{
			public TypeString()
			{
				max_length = 1;
				allowed_ascii = "";
			}
			
			public override object Clone()
			{
				TypeString new_type = new TypeString();
				
				new_type.id = (string)id.Clone();
				new_type.max_length = max_length;
				new_type.allowed_ascii = (string)allowed_ascii.Clone();
				return new_type;
			}
			
			public uint max_length;
			public string allowed_ascii;
		}
		
		public sealed partial class TypeArray : Type
		{
			public TypeArray()
			{
				length = 1;
			}
			
			public override object Clone()
			{
				TypeArray new_type = new TypeArray();
				
				new_type.id = (string)id.Clone();
				new_type.length = length;
				return new_type;
			}
			
			public uint length;
		}
		
		public sealed partial class Value : ICloneable
		{
			public enum Direction
			{
				READ_WRITE = 0,
				READ_ONLY = 1,
				WRITE_ONLY = 2
			}
			
			public sealed partial class Source : ICloneable
			{
				/// <summary>
				/// A new Source names no register and spans start_byte 0 to stop_byte 0, with bits
				/// 0 through 7.
				/// </summary>
				public Source()
				{
					reg = "";
					start_byte = 0;
					stop_byte = 0;
					start_bit = 0;
					stop_bit = 7;
				}
				
				public object Clone()
				{
					Source new_source = new Source();
					
					new_source.reg = (string)reg.Clone();
					new_source.start_byte = start_byte;
					new_source.stop_byte = stop_byte;
					new_source.start_bit = start_bit;
					new_source.stop_bit = stop_bit;
					return new_source;
				}
				
				/// <summary>
				/// GetValuesByRegister compares this string against its argument to decide which
				/// values belong to a register.
				/// </summary>
				public string reg;
				public uint start_byte;
				public uint stop_byte;
				public uint start_bit;
				public uint stop_bit;
			}
			
			/// <summary>
			/// Defaults are read-write, no sources, offset 0, element_width 8, no bcd, unsigned,
			/// and empty type_name and unit.
			/// </summary>
			public Value()
			{
				id = "";
				name = "";
				direction = Direction.READ_WRITE;
				sources = new ArrayList();
				type_name = "";
				offset = 0;
				element_width = 8;
				bcd = false;
				signed_value = false;
				unit = "";
			}
			
			public object Clone()
			{
				Value new_value = new Value();
				
				new_value.id = (string)id.Clone();
				new_value.name = (string)name.Clone();
				new_value.direction = direction;
				new_value.sources = sources;
				new_value.type_name = (string)type_name.Clone();
				new_value.offset = offset;
				new_value.element_width = element_width;
				new_value.bcd = bcd;
				new_value.signed_value = signed_value;
				new_value.unit = (string)unit.Clone();
				return new_value;
			}
			
			public string id;
			public string name;
			public Direction direction;
			public ArrayList sources;
			public string type_name;
			public int offset;
			public byte element_width;
			public bool bcd;
			public bool signed_value;
			public string unit;
		}
	};
}
