using System;
using System.Collections;

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class DorlenexMaster
	{
		public sealed partial class ValueGroups
		{
			/// <summary>
			/// Index of the group holding the value with the given id (ValueGroup.Value.Id), or -1.
			/// </summary>
			public int FindIndexById(string id)
			{
				for (int i = 0; i < Count; i++)
				{
					for (int k = 0; k < this[i].Count; k++)
					{
						if (string.Compare(this[i][k].Id, id) == 0)
							return i;
					}
				}
				return -1;
			}
		}
	}

	public abstract partial class DorlenexMasterMessage
	{
		/// <summary>
		/// Gets an integer; a signed value comes as its two's complement bits.
		/// </summary>
		public UInt32 get_DataAsUInt(int index)
		{
			if (m_data[index] == null)
				throw new ExceptionDorlenexMaster("No data available.");
			if (get_Type(index) is DorlenexDevice.TypeInt == false)
				throw new ExceptionDorlenexMaster("This value is not of type integer.");
			return (UInt32)m_data[index];
		}

		/// <summary>
		/// Gets the character of a TypeAscii value.
		/// </summary>
		public char get_DataAsAscii(int index)
		{
			if (m_data[index] == null)
				throw new ExceptionDorlenexMaster("No data available.");
			if (get_Type(index) is DorlenexDevice.TypeAscii == false)
				throw new ExceptionDorlenexMaster("This value is not of type ASCII.");
			return (char)m_data[index];
		}

		/// <summary>
		/// Fills every value with the default the DORLENEX file gives: integers and characters are
		/// taken from the power-on values (por) of their registers (0 where none is given), with
		/// the register bytes in bus order (SMBus: low byte first, I2C: high byte first); strings
		/// and arrays start empty.
		/// </summary>
		public void SetDefaultData()
		{
			for (int i = 0; i < m_data.Length; i++)
			{
				DorlenexMaster.ValueGroups.ValueGroup.Value val = m_value_group[i];
				DorlenexDevice.Type type = val.Type;

				if (type is DorlenexDevice.TypeString)
					m_data[i] = "";
				else if (type is DorlenexDevice.TypeArray)
					m_data[i] = new ArrayListByte();
				else if (type is DorlenexDevice.TypeInt || type is DorlenexDevice.TypeAscii)
				{
					ulong raw;
					int bits;
					DorlenexValueBits.Gather(val.DorlenexValue, DorlenexValueBits.PorRegisters(val.Device), null, out raw, out bits);
					UInt32 data = DorlenexValueBits.Decode(val.DorlenexValue, type, raw, bits);
					if (type is DorlenexDevice.TypeInt)
						m_data[i] = data;
					else
						m_data[i] = (char)data;
				}
			}
		}

		// index of the value with the given id (ValueGroup[i].Id)
		private int IndexOfId(string id)
		{
			for (int i = 0; i < m_value_group.Count; i++)
			{
				if (string.Compare(m_value_group[i].Id, id) == 0)
					return i;
			}
			throw new ExceptionDorlenexMaster("The value group does not contain a value with the ID \"" + id + "\".");
		}

		public UInt32 get_DataAsUInt(string id) { return get_DataAsUInt(IndexOfId(id)); }
		public void set_DataAsUInt(string id, UInt32 data) { set_DataAsUInt(IndexOfId(id), data); }
		public int get_DataAsInt(string id) { return (int)get_DataAsUInt(IndexOfId(id)); }
		public void set_DataAsInt(string id, int data) { this[IndexOfId(id)] = data; }
		public string get_DataAsString(string id) { return get_DataAsString(IndexOfId(id)); }
		public void set_DataAsString(string id, string data) { set_DataAsString(IndexOfId(id), data); }
		public ArrayListByte get_DataAsArray(string id) { return get_DataAsArray(IndexOfId(id)); }
		public void set_DataAsArray(string id, ArrayListByte data) { set_DataAsArray(IndexOfId(id), data); }
		public void set_DataAsArray(string id, System.Collections.Generic.IEnumerable<byte> data)
		{
			ArrayListByte bytes = new ArrayListByte();
			foreach (byte b in data)
				bytes.Add(b);
			set_DataAsArray(IndexOfId(id), bytes);
		}
		public char get_DataAsAscii(string id) { return get_DataAsAscii(IndexOfId(id)); }
		public void set_DataAsAscii(string id, char data) { set_DataAsAscii(IndexOfId(id), data); }
	}

	/// <summary>
	/// Gathers the bits of a DORLENEX value from register data and turns them into the value, for
	/// the master (registers read from the device or their por values) and for traces.
	/// </summary>
	internal static class DorlenexValueBits
	{
		/// <summary>
		/// Collects the source bits LSB first, as ParseString does: only the first byte of a source
		/// starts at start_bit and only its last ends at stop_bit; a register holds at most the
		/// bytes of its format (blocks: the bytes present). regs holds DorlenexTraceRegisterData
		/// entries, matched by register id. Returns false when a register or a byte is missing.
		/// </summary>
		public static bool Gather(DorlenexDevice.Value value, IList regs, ArrayList involved, out ulong raw, out int bits)
		{
			raw = 0;
			bits = 0;
			for (int i = 0; i < value.sources.Count; i++)
			{
				DorlenexDevice.Value.Source src = value.sources[i] as DorlenexDevice.Value.Source;
				DorlenexTraceRegisterData reg = null;
				for (int k = 0; k < regs.Count && reg == null; k++)
				{
					DorlenexTraceRegisterData r = regs[k] as DorlenexTraceRegisterData;
					if (string.Compare(r.reg_dorlenex.id, src.reg) == 0)
						reg = r;
				}
				if (reg == null)
					return false;

				uint stop_byte = src.stop_byte;
				switch (reg.reg_dorlenex.format)
				{
					case DorlenexDevice.Register.Format.QUICK_CMD:
					case DorlenexDevice.Register.Format.EMPTY:
						continue;
					case DorlenexDevice.Register.Format.BYTE:
					case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
						stop_byte = Math.Min(stop_byte, 0);
						break;
					case DorlenexDevice.Register.Format.WORD:
						stop_byte = Math.Min(stop_byte, 1);
						break;
					case DorlenexDevice.Register.Format.DWORD:
						stop_byte = Math.Min(stop_byte, 3);
						break;
					default:
						stop_byte = Math.Min(stop_byte, (uint)reg.data.Count - 1);
						break;
				}

				uint stop_bit = 7;
				for (uint b = src.start_byte; b <= stop_byte; b++)
				{
					if (b >= reg.data.Count)
						return false;
					uint start_bit = (b == src.start_byte) ? src.start_bit : 0;
					stop_bit = (b < stop_byte) ? 7 : Math.Min(src.stop_bit, 7);
					for (uint bit = start_bit; bit <= stop_bit; bit++, bits++)
					{
						if (bits < 64)
							raw |= (ulong)((reg.data[(int)b] >> (int)bit) & 1) << bits;
					}
				}
				if (involved != null)
					involved.Add(Involved(reg.reg, src.start_byte, src.start_bit, stop_byte, stop_bit));
			}
			return true;
		}

		/// <summary>
		/// The registers of a device as a read would give them right after power-on: their por
		/// values (0 where none is given), with the bytes in bus order (SMBus: low byte first,
		/// I2C: high byte first).
		/// </summary>
		public static ArrayList PorRegisters(DorlenexDevice device)
		{
			ArrayList regs = new ArrayList();
			foreach (DictionaryEntry entry in device.registers)
			{
				DorlenexDevice.Register reg = entry.Value as DorlenexDevice.Register;
				DorlenexTraceRegisterData reg_data = new DorlenexTraceRegisterData();
				reg_data.reg_dorlenex = reg;
				int width = (reg.format == DorlenexDevice.Register.Format.WORD) ? 2 :
					((reg.format == DorlenexDevice.Register.Format.BYTE || reg.format == DorlenexDevice.Register.Format.SEND_RECV_BYTE) ? 1 : 4);
				for (int b = 0; b < width; b++)
				{
					int shift = (device.bus_type == DorlenexDevice.BusType.SMB) ? 8 * b : 8 * (width - 1 - b);
					reg_data.data.Add(reg.por_available ? (byte)(reg.por >> shift) : (byte)0);
				}
				regs.Add(reg_data);
			}
			return regs;
		}

		/// <summary>
		/// Sign-extends the gathered bits of a signed value, removes the offset and decodes BCD,
		/// the reverse of DorlenexMasterTx.ExtractData.
		/// </summary>
		public static UInt32 Decode(DorlenexDevice.Value value, DorlenexDevice.Type type, ulong raw, int bits)
		{
			DorlenexDevice.TypeInt type_int = type as DorlenexDevice.TypeInt;
			bool signed_value = value.signed_value || (type_int != null && type_int.signed_value);

			if (signed_value && bits > 0 && bits < 64 && ((raw >> (bits - 1)) & 1) == 1)
				raw |= ulong.MaxValue << bits;
			UInt32 val = (UInt32)raw - (UInt32)value.offset;
			if (value.bcd)
			{
				UInt32 result = 0, factor = 1;
				for (int shift = 0; shift < 32; shift += 4, factor *= 10)
					result += ((val >> shift) & 0xF) * factor;
				val = result;
			}
			return val;
		}

		/// <summary>
		/// Register and bit range a value was taken from, e.g. "0x01[0.5-0.6]" (byte.bit).
		/// </summary>
		public static string Involved(uint reg, uint start_byte, uint start_bit, uint stop_byte, uint stop_bit)
		{
			return "0x" + reg.ToString("X2") + "[" + start_byte + "." + start_bit + "-" + stop_byte + "." + stop_bit + "]";
		}
	}

	internal sealed partial class DorlenexMasterTx
	{
		/// <summary>
		/// Spreads the value's bytes over its sources, in order, until the bytes are used up;
		/// registers without data (quick command, empty) are always added.
		/// </summary>
		private unsafe void CreateRegistersFromValue(DorlenexDevice dorlenex_device, DorlenexDevice.Value value,
			ArrayListByte data, Hashtable result_reg)
		{
			uint used_data_bits = 0;
			for (int i = 0; i < value.sources.Count; i++)
			{
				DorlenexDevice.Value.Source src = value.sources[i] as DorlenexDevice.Value.Source;
				DorlenexDevice.Register reg = dorlenex_device.registers[src.reg] as DorlenexDevice.Register;
				bool no_data = reg.format == DorlenexDevice.Register.Format.QUICK_CMD || reg.format == DorlenexDevice.Register.Format.EMPTY;
				if (!no_data && (data == null || (used_data_bits >> 3) >= data.Count))
					break;
				CreateRegistersFromSource(dorlenex_device, src, data, &used_data_bits, result_reg);
			}
		}

		/// <summary>
		/// One write per register: the sub-address (in the device's byte ordering) followed by the
		/// register bytes; a send byte register sends its byte alone, a quick command nothing.
		/// Registers that can't be written (no write sub-address) are left out.
		/// </summary>
		private ArrayList CreateI2cMasterMsgsFromRegisters(DorlenexDevice device, I2cAddress i2c_addr, Hashtable result_reg)
		{
			ArrayList result = new ArrayList();
			foreach (object reg_key in result_reg.Keys)
			{
				DorlenexDevice.Register reg = device.registers[reg_key] as DorlenexDevice.Register;
				ArrayListByte data = result_reg[reg_key] as ArrayListByte;
				ArrayListByte bytes = new ArrayListByte();
				int width = 0;

				switch (reg.format)
				{
					case DorlenexDevice.Register.Format.QUICK_CMD:
						break;
					case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
						bytes.Add(data.Count > 0 ? data[0] : (byte)0);
						break;
					default:
						if (!reg.sub_addr_write_available)
							continue;
						DorlenexMasterRx.AddSubAddress(device, reg.sub_addr_write, bytes);
						if (reg.format == DorlenexDevice.Register.Format.BYTE) width = 1;
						else if (reg.format == DorlenexDevice.Register.Format.WORD) width = 2;
						else if (reg.format == DorlenexDevice.Register.Format.DWORD) width = 4;
						else if (reg.format != DorlenexDevice.Register.Format.EMPTY) width = data.Count;
						for (int i = 0; i < width; i++)
							bytes.Add(i < data.Count ? data[i] : (byte)0);
						break;
				}
				result.Add(new MasterMessageTx(i2c_addr, bytes));
			}
			return result;
		}
	}

	internal sealed partial class DorlenexMasterRx
	{
		// appends the sub-address bytes in the device's width and byte ordering
		internal static void AddSubAddress(DorlenexDevice device, uint sub_addr, ArrayListByte bytes)
		{
			if (device.sub_addr_width == 2 && device.sub_addr_byte_ordering == DorlenexDevice.ByteOrdering.BIG_ENDIAN)
				bytes.Add((byte)(sub_addr >> 8));
			bytes.Add((byte)sub_addr);
			if (device.sub_addr_width == 2 && device.sub_addr_byte_ordering == DorlenexDevice.ByteOrdering.LITTLE_ENDIAN)
				bytes.Add((byte)(sub_addr >> 8));
		}

		/// <summary>
		/// Like the SMB twin, replaces reg with a table keyed by the DorlenexDevice.Register, here
		/// mapping to the message list: a receive for send/receive byte and quick command
		/// registers, else the read sub-address write followed by a receive of the register's
		/// width (ConvertI2cMsgToArray takes the data from the second message). EMPTY maps to null.
		/// </summary>
		private ArrayList CreateI2cMasterMsgsFromRegisters(ref Hashtable reg, DorlenexDevice dorlenex_device, I2cAddress i2c_addr)
		{
			ArrayList result = new ArrayList();
			Hashtable reg_old = reg;
			reg = new Hashtable();
			foreach (object reg_key in reg_old.Keys)
			{
				DorlenexDevice.Register dorlenex_reg = dorlenex_device.registers[reg_key] as DorlenexDevice.Register;
				MasterMessageList msg_list = new MasterMessageList();
				switch (dorlenex_reg.format)
				{
					case DorlenexDevice.Register.Format.EMPTY:
						msg_list = null;
						break;
					case DorlenexDevice.Register.Format.QUICK_CMD:
						msg_list.Add(new MasterMessageRx(i2c_addr, 0));
						break;
					case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
						msg_list.Add(new MasterMessageRx(i2c_addr, 1));
						break;
					default:
						ArrayListByte sub_addr = new ArrayListByte();
						AddSubAddress(dorlenex_device, dorlenex_reg.sub_addr_read, sub_addr);
						msg_list.Add(new MasterMessageTx(i2c_addr, sub_addr));
						uint width = dorlenex_reg.format == DorlenexDevice.Register.Format.WORD ? 2u :
							(dorlenex_reg.format == DorlenexDevice.Register.Format.DWORD ? 4u : 1u);
						msg_list.Add(new MasterMessageRx(i2c_addr, width));
						break;
				}
				result.Add(msg_list);
				reg.Add(dorlenex_reg, msg_list);
			}
			return result;
		}

		/// <summary>
		/// Decodes an integer (or character) value from the register bytes read; regs maps each
		/// DorlenexDevice.Register to its bytes.
		/// </summary>
		private UInt32 ParseUInt32(Hashtable regs, DorlenexMaster.ValueGroups.ValueGroup.Value val, DorlenexDevice dorlenex_device)
		{
			ArrayList list = new ArrayList();
			foreach (DictionaryEntry entry in regs)
			{
				DorlenexTraceRegisterData reg_data = new DorlenexTraceRegisterData();
				reg_data.reg_dorlenex = entry.Key as DorlenexDevice.Register;
				if (entry.Value != null)
					reg_data.data = entry.Value as ArrayListByte;
				list.Add(reg_data);
			}
			ulong raw;
			int bits;
			if (!DorlenexValueBits.Gather(val.DorlenexValue, list, null, out raw, out bits))
				throw new ExceptionDorlenexMaster("The device did not return all data of the value \"" + val.Name + "\".");
			return DorlenexValueBits.Decode(val.DorlenexValue, val.Type, raw, bits);
		}
	}
}
