/*
 * Serialises a verified DorlenexDevice into an XML .dorlenex file. The file is written either as
 * plain text or, given a 24-byte key, as a fixed signature followed by Triple DES encrypted XML.
 * Write first verifies the device, then opens the output through CreateXmlTextWriter, hands the
 * device to WriteElements, and closes the writer in a finally block. All Write* helpers share
 * m_xml_writer, which exists only during a Write call, so they cannot be called on their own.
 * Registers and types are copied out of their dictionaries and sorted before writing, while values
 * and sources keep their list order.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

#pragma warning disable 1591
#pragma warning disable 1573

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Type to enable easy creation of .dorlenex files.
	/// </summary>
	public sealed partial class DorlenexWriter
	{
		/// <summary>
		/// Orders registers by read sub-address, or by write sub-address when that is the only one;
		/// e.g. a register read at 0x10 sorts after a write-only register at 0x05. A register with
		/// neither address compares equal to anything, and since ArrayList.Sort is not stable, such
		/// registers can land anywhere in the result.
		/// </summary>
		private class RegComparer: IComparer
		{
			public virtual int Compare(object x, object y)
			{
				DorlenexDevice.Register a = x as DorlenexDevice.Register;
				DorlenexDevice.Register b = y as DorlenexDevice.Register;
				uint sub_a, sub_b;

				if(a.sub_addr_read_available == true) sub_a = a.sub_addr_read;
				else if(a.sub_addr_write_available == true) sub_a = a.sub_addr_write;
				else return 0;

				if(b.sub_addr_read_available == true) sub_b = b.sub_addr_read;
				else if(b.sub_addr_write_available == true) sub_b = b.sub_addr_write;
				else return 0;

				return sub_a.CompareTo(sub_b);
			}
		};
	
		/// <summary>
		/// Orders types by id using string.Compare under the current culture, which gives
		/// WriteTypes a repeatable order independent of dictionary enumeration.
		/// </summary>
		private class TypeComparer: IComparer
		{
			public virtual int Compare(object x, object y)
			{
				DorlenexDevice.Type a = x as DorlenexDevice.Type;
				DorlenexDevice.Type b = y as DorlenexDevice.Type;

				return string.Compare(a.id, b.id);
			}
		};

		/// <summary>
		/// The en-GB culture is used only to format the type_int divider, so that attribute does
		/// not follow the machine's current culture.
		/// </summary>
		public DorlenexWriter()
		{
			m_dorlenex_device_verifier = new DorlenexDeviceVerifier();
			m_culture             = new CultureInfo("en-GB");
		}

		/// <summary>
		/// Writes a .dorlenex file.
		/// </summary>
		/// <param name="filename">The file to write.</param>
		/// <param name="device">The device information.</param>
		/// <param name="crypt_key">The encryption key. If passed as null the .dorlenex file will not be encrypted.</param>
		/// <exception cref="ExceptionDorlenexWriter">Launched, if the .dorlenex file could not be written.</exception>
		/// <remarks>
		/// Known error causes include malformed register addressing, register size equal or smaller than
		/// zero, invalid device characteristics.
		/// </remarks>
		public void Write(string filename, byte[] crypt_key, DorlenexDevice device)
		{
			try
			{
				// Verification runs before any file is opened, so a rejected device leaves an
				// existing file untouched; the exception is rewrapped so callers need to catch
				// only ExceptionDorlenexWriter.
				m_dorlenex_device_verifier.Verify(device);
			}
			catch(ExceptionDorlenexDeviceVerification e)
			{
				throw new ExceptionDorlenexWriter(e.Message);
			}

			// For an encrypted file the key length is checked before the FileStream is created, so
			// a wrong key length also leaves the file untouched.
			m_xml_writer = CreateXmlTextWriter(filename, crypt_key);

			m_xml_writer.Formatting = System.Xml.Formatting.Indented;

			// Encrypted output keeps the line breaks of indented formatting but no indentation
			// spaces; plain output indents two spaces per nesting level.
			if(crypt_key == null) m_xml_writer.Indentation = 2;
			else                  m_xml_writer.Indentation = 0;

			try
			{
				WriteElements(device);
			}
			finally
			{
				// Closing the XmlTextWriter closes the stream beneath it; for encrypted output
				// this makes the CryptoStream write its final padded block, without which the file
				// would be cut short. Clearing the field leaves it null outside Write.
				if(m_xml_writer != null)
				{
					m_xml_writer.Close();
					m_xml_writer = null;
				}
			}
		}

		private void WriteBoolAttribute(string name, [MarshalAs(UnmanagedType.U1)] bool val)
		{
			if(val == true)
				m_xml_writer.WriteAttributeString(name, "true");
			else
				m_xml_writer.WriteAttributeString(name, "false");
		}

		/// <summary>
		/// Entries are written in list order; each is either a single I2cAddress, written as
		/// i2c_address, or otherwise taken as an I2cAddressRange whose first and last addresses
		/// each carry their own ten-bit flag.
		/// </summary>
		private void WriteI2cAddress(DorlenexDevice device)
		{
			ArrayList arr = device.i2c_addresses;

			m_xml_writer.WriteStartElement("i2c_addresses");

			for(int index = 0; index < arr.Count; index++)
			{
				I2cAddress      addr1 = arr[index] as I2cAddress;
				I2cAddressRange addr2 = arr[index] as I2cAddressRange;

				if(addr1 != null)
				{
					m_xml_writer.WriteStartElement("i2c_address");
					WriteUInt32Attribute("address", addr1.Address);
					WriteBoolAttribute("ten_bit", addr1.IsTenBitAddress);
				}
				else
				{
					m_xml_writer.WriteStartElement("i2c_address_range");
					WriteUInt32Attribute("start_address", addr2.First.Address);
					WriteBoolAttribute("start_ten_bit", addr2.First.IsTenBitAddress);
					WriteUInt32Attribute("stop_address", addr2.Last.Address);
					WriteBoolAttribute("stop_ten_bit", addr2.Last.IsTenBitAddress);
				}

				m_xml_writer.WriteEndElement();
			}

			m_xml_writer.WriteEndElement();
		}

		private void WriteManufacturer(DorlenexDevice device)
		{
			m_xml_writer.WriteStartElement("manufacturer");
			m_xml_writer.WriteString(device.manufacturer);
			m_xml_writer.WriteEndElement();
		}

		private void WriteName(DorlenexDevice device)
		{
			m_xml_writer.WriteStartElement("name");
			m_xml_writer.WriteString(device.name);
			m_xml_writer.WriteEndElement();
		}

		private void WriteDescription(DorlenexDevice device)
		{
			// The element is left out when the description is empty; WriteDeviceType follows the
			// same rule for device_type.
			if(string.Compare(device.description, "") != 0)
			{
				m_xml_writer.WriteStartElement("description");
				m_xml_writer.WriteString(device.description);
				m_xml_writer.WriteEndElement();
			}
		}

		private void WriteDeviceType(DorlenexDevice device)
		{
			if(string.Compare(device.device_type, "") != 0)
			{
				m_xml_writer.WriteStartElement("device_type");
				m_xml_writer.WriteString(device.device_type);
				m_xml_writer.WriteEndElement();
			}
		}

		private void WriteSubAddress(DorlenexDevice device)
		{
			m_xml_writer.WriteStartElement("sub_addr");

			// Width 1 writes width="byte"; width 2 also writes the byte ordering, where anything
			// other than BIG_ENDIAN becomes "little". Any other width leaves sub_addr without
			// attributes.
			switch(device.sub_addr_width)
			{
			case 1:
				m_xml_writer.WriteAttributeString("width", "byte");
				break;
			case 2:
				m_xml_writer.WriteAttributeString("width", "word");

				if(device.sub_addr_byte_ordering == DorlenexDevice.ByteOrdering.BIG_ENDIAN)
					m_xml_writer.WriteAttributeString("byte_ordering", "big");
				else
					m_xml_writer.WriteAttributeString("byte_ordering", "little");
				break;
			}

			m_xml_writer.WriteEndElement();
		}

		private void WriteAutoInc(DorlenexDevice device)
		{
			m_xml_writer.WriteStartElement("auto_inc");
			WriteBoolAttribute("inc", device.auto_increment);
			m_xml_writer.WriteEndElement();
		}

		private void WriteBusType(DorlenexDevice device)
		{
			m_xml_writer.WriteStartElement("bus_type");

			// Every bus type other than I2C is written as smb, and only smb carries the pec flag.
			if(device.bus_type == DorlenexDevice.BusType.I2C)
				m_xml_writer.WriteAttributeString("type", "i2c");
			else
			{
				m_xml_writer.WriteAttributeString("type", "smb");
				WriteBoolAttribute("pec", device.pec_support);
			}

			m_xml_writer.WriteEndElement();
		}

		private void WriteBusySignalling(DorlenexDevice device)
		{
			// Only NACK signalling produces a busy_signal element; any other value leaves it out
			// entirely.
			if(device.busy_signal == DorlenexDevice.BusySignal.NACK)
			{
				m_xml_writer.WriteStartElement("busy_signal");
				m_xml_writer.WriteAttributeString("method", "nack");
				m_xml_writer.WriteEndElement();
			}
		}

		private void WriteRegister(DorlenexDevice.Register reg)
		{
			// Attributes are written as id, the available sub-addresses, format, then name and por
			// only when set; a format missing from the switch writes no format attribute.
			m_xml_writer.WriteStartElement("register");
			m_xml_writer.WriteAttributeString("id", reg.id);

			if(reg.sub_addr_read_available == true)
				WriteUInt32Attribute("sub_addr_read", reg.sub_addr_read);

			if(reg.sub_addr_write_available == true)
				WriteUInt32Attribute("sub_addr_write", reg.sub_addr_write);

			switch(reg.format)
			{
			case DorlenexDevice.Register.Format.QUICK_CMD:
				m_xml_writer.WriteAttributeString("format", "quick_cmd");
				break;
			case DorlenexDevice.Register.Format.EMPTY:
				m_xml_writer.WriteAttributeString("format", "empty");
				break;
			case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
				m_xml_writer.WriteAttributeString("format", "send_receive_byte");
				break;
			case DorlenexDevice.Register.Format.BYTE:
				m_xml_writer.WriteAttributeString("format", "byte");
				break;
			case DorlenexDevice.Register.Format.WORD:
				m_xml_writer.WriteAttributeString("format", "word");
				break;
			case DorlenexDevice.Register.Format.DWORD:
				m_xml_writer.WriteAttributeString("format", "dword");
				break;
			case DorlenexDevice.Register.Format.SMB_BLOCK:
				m_xml_writer.WriteAttributeString("format", "smb_block");
				break;
			case DorlenexDevice.Register.Format.BLOCK:
				m_xml_writer.WriteAttributeString("format", "block");
				break;
			}

			if(string.Compare(reg.name, "") != 0)
				m_xml_writer.WriteAttributeString("name", reg.name);

			if(reg.por_available == true)
				WriteUInt32Attribute("por", reg.por);

			m_xml_writer.WriteEndElement();
		}

		private void WriteRegisters(DorlenexDevice device)
		{
			ArrayList arr = new ArrayList();

			// Register objects are copied out of the dictionary and sorted with RegComparer, so
			// the file lists registers by sub-address whatever the dictionary's enumeration order.
			foreach(DictionaryEntry entry in device.registers)
			{
				arr.Add(entry.Value);
			}

			arr.Sort(new RegComparer());

			for(int index = 0; index < arr.Count; index++)
			{
				WriteRegister(arr[index] as DorlenexDevice.Register);
			}
		}

		/// <summary>
		/// Each value name covers start..stop, and value_stop is written only for a real range:
		/// start 4 with stop 7 gives value="4" value_stop="7", while start 3 with stop 3 gives only
		/// value="3". An object that is neither kind gives an empty type_int_value element.
		/// </summary>
		private void WriteTypeIntValue(object obj)
		{
			DorlenexDevice.TypeInt.ValueNameUInt32 uint_val_name = obj as DorlenexDevice.TypeInt.ValueNameUInt32;
			DorlenexDevice.TypeInt.ValueNameInt32  int_val_name  = obj as DorlenexDevice.TypeInt.ValueNameInt32;

			m_xml_writer.WriteStartElement("type_int_value");

			if(uint_val_name != null)
			{
				m_xml_writer.WriteAttributeString("value", uint_val_name.start.ToString());

				if(uint_val_name.stop != uint_val_name.start)
					m_xml_writer.WriteAttributeString("value_stop", uint_val_name.stop.ToString());

				m_xml_writer.WriteAttributeString("name", uint_val_name.name);
			}
			else if(int_val_name != null)
			{
				m_xml_writer.WriteAttributeString("value", int_val_name.start.ToString());

				if(int_val_name.stop != int_val_name.start)
					m_xml_writer.WriteAttributeString("value_stop", int_val_name.stop.ToString());

				m_xml_writer.WriteAttributeString("name", int_val_name.name);
			}

			m_xml_writer.WriteEndElement();
		}

		private void WriteTypeInt(DorlenexDevice.TypeInt type)
		{
			m_xml_writer.WriteStartElement("type_int");
			m_xml_writer.WriteAttributeString("id", type.id);

			// Widths 1, 2 and 4 map to byte, word and dword; any other width writes no width
			// attribute.
			switch(type.width)
			{
			case 1:
				m_xml_writer.WriteAttributeString("width", "byte");
				break;
			case 2:
				m_xml_writer.WriteAttributeString("width", "word");
				break;
			case 4:
				m_xml_writer.WriteAttributeString("width", "dword");
				break;
			}

			// signed_value chooses which pair of range fields is written, the _u pair or the _s
			// pair; the other pair is ignored.
			if(type.signed_value == false)
			{
				m_xml_writer.WriteAttributeString("start_range", type.start_range_u.ToString());
				m_xml_writer.WriteAttributeString("stop_range",  type.stop_range_u.ToString());
			}
			else
			{
				m_xml_writer.WriteAttributeString("start_range", type.start_range_s.ToString());
				m_xml_writer.WriteAttributeString("stop_range",  type.stop_range_s.ToString());
			}

			WriteBoolAttribute("signed", type.signed_value);

			// The divider is left out at 1 and the formula when empty, so only types that use them
			// carry those attributes.
			if(type.divider != 1)
				m_xml_writer.WriteAttributeString("divider", type.divider.ToString(m_culture));

			if(type.formula != "")
				m_xml_writer.WriteAttributeString("formula", type.formula);

			for(int index = 0; index < type.value_names.Count; index++)
			{
				WriteTypeIntValue(type.value_names[index]);
			}

			m_xml_writer.WriteEndElement();
		}

		private void WriteTypeAscii(DorlenexDevice.TypeAscii type)
		{
			m_xml_writer.WriteStartElement("type_ascii");
			m_xml_writer.WriteAttributeString("id", type.id);

			for(int index = 0; index < type.ranges.Count; index++)
			{
				DorlenexDevice.TypeAscii.Range range = type.ranges[index] as DorlenexDevice.TypeAscii.Range;

				m_xml_writer.WriteStartElement("type_ascii_range");
				m_xml_writer.WriteAttributeString("start", range.start.ToString());
				m_xml_writer.WriteAttributeString("stop",  range.stop.ToString());
				m_xml_writer.WriteEndElement();
			}

			m_xml_writer.WriteEndElement();
		}

		private void WriteTypeString(DorlenexDevice.TypeString type)
		{
			// allowed_ascii is checked only for being non-empty. The throw comes before this
			// element starts, but earlier elements are already in the file, and the exception
			// leaves through the finally in Write, which closes the writer.
			if(string.Compare(type.allowed_ascii, "") == 0)
				throw new ExceptionDorlenexWriter("DorlenexDevice::TypeString::allowed_ascii does not contain an ID.");

			m_xml_writer.WriteStartElement("type_string");
			m_xml_writer.WriteAttributeString("id",            type.id);
			m_xml_writer.WriteAttributeString("max_length",    type.max_length.ToString());
			m_xml_writer.WriteAttributeString("allowed_ascii", type.allowed_ascii);
			m_xml_writer.WriteEndElement();
		}

		private void WriteTypeArray(DorlenexDevice.TypeArray type)
		{
			m_xml_writer.WriteStartElement("type_array");
			m_xml_writer.WriteAttributeString("id",     type.id);
			m_xml_writer.WriteAttributeString("length", type.length.ToString());
			m_xml_writer.WriteEndElement();
		}

		private void WriteTypes(DorlenexDevice device)
		{
			ArrayList arr = new ArrayList();

			foreach(DictionaryEntry entry in device.types)
			{
				arr.Add(entry.Value);
			}

			// Types are sorted by id and dispatched on their runtime class; an object of none of
			// the four handled classes is skipped without output.
			arr.Sort(new TypeComparer());

			for(int index = 0; index < arr.Count; index++)
			{
				DorlenexDevice.TypeInt    type_int    = arr[index] as DorlenexDevice.TypeInt;
				DorlenexDevice.TypeAscii  type_ascii  = arr[index] as DorlenexDevice.TypeAscii;
				DorlenexDevice.TypeString type_string = arr[index] as DorlenexDevice.TypeString;
				DorlenexDevice.TypeArray  type_array  = arr[index] as DorlenexDevice.TypeArray;

				if     (type_int    != null) WriteTypeInt(type_int);
				else if(type_ascii  != null) WriteTypeAscii(type_ascii);
				else if(type_string != null) WriteTypeString(type_string);
				else if(type_array  != null) WriteTypeArray(type_array);
			}
		}

		private void WriteSource(DorlenexDevice.Value.Source src)
		{
			m_xml_writer.WriteStartElement("source");
			m_xml_writer.WriteAttributeString("register", src.reg);

			// The byte range is left out at its default of 0 to uint.MaxValue, and the bit range
			// at 0 to 7. Any other pair writes both ends, e.g. bits 0 to 3 give start_bit="0"
			// stop_bit="3".
			if(!((src.start_byte == uint.MinValue)&&(src.stop_byte == uint.MaxValue)))
			{
				m_xml_writer.WriteAttributeString("start_byte", src.start_byte.ToString());
				m_xml_writer.WriteAttributeString("stop_byte",  src.stop_byte.ToString());
			}

			if(!((src.start_bit == uint.MinValue)&&(src.stop_bit == 7)))
			{
				m_xml_writer.WriteAttributeString("start_bit", src.start_bit.ToString());
				m_xml_writer.WriteAttributeString("stop_bit",  src.stop_bit.ToString());
			}

			m_xml_writer.WriteEndElement();
		}

		private void WriteValue(DorlenexDevice.Value val)
		{
			m_xml_writer.WriteStartElement("value");
			m_xml_writer.WriteAttributeString("id", val.id);

			if(string.Compare(val.name, "") != 0)
				m_xml_writer.WriteAttributeString("name", val.name);

			switch(val.direction)
			{
			case DorlenexDevice.Value.Direction.READ_WRITE:
				m_xml_writer.WriteAttributeString("direction", "rw");
				break;
			case DorlenexDevice.Value.Direction.READ_ONLY:
				m_xml_writer.WriteAttributeString("direction", "ro");
				break;
			case DorlenexDevice.Value.Direction.WRITE_ONLY:
				m_xml_writer.WriteAttributeString("direction", "wo");
				break;
			}

			// Sources are written in list order, before the optional type child.
			for(int index = 0; index < val.sources.Count; index++)
			{
				WriteSource(val.sources[index] as DorlenexDevice.Value.Source);
			}

			// The type child appears only when type_name is set; inside it, offset is skipped at 0
			// and element_width at 8, while bcd and signed are written only when true.
			if(string.Compare(val.type_name, "") != 0)
			{
				m_xml_writer.WriteStartElement("type");
				m_xml_writer.WriteAttributeString("name", val.type_name);

				if(val.offset != 0)
					m_xml_writer.WriteAttributeString("offset", val.offset.ToString());

				if(string.Compare(val.unit, "") != 0)
					m_xml_writer.WriteAttributeString("unit", val.unit);

				if(val.element_width != 8)
					m_xml_writer.WriteAttributeString("element_width", val.element_width.ToString());

				if(val.bcd == true)
					m_xml_writer.WriteAttributeString("bcd", "true");

				if(val.signed_value == true)
					m_xml_writer.WriteAttributeString("signed", "true");

				m_xml_writer.WriteEndElement();
			}

			m_xml_writer.WriteEndElement();
		}

		private void WriteValues(DorlenexDevice device)
		{
			// Values are written in list order, unlike registers and types, which are sorted.
			for(int index = 0; index < device.values.Count; index++)
			{
				WriteValue(device.values[index] as DorlenexDevice.Value);
			}

		}

		/// <summary>
		/// Returns a writer over a plain StreamWriter when no key is given. Otherwise it requires a
		/// 24-byte Triple DES key, writes the signature bytes to the file unencrypted, and wraps
		/// everything after them in a CryptoStream written as UTF-8, so the signature can be read
		/// without the key.
		/// </summary>
		private XmlTextWriter CreateXmlTextWriter(string filename, byte[] crypt_key)
		{
			// Only the leading entries of both arrays are set explicitly; any entries past them
			// stay zero from array allocation.
			byte[] iv = new byte[Constant.INITIALIZATION_VECTOR_SIZE];
			iv.Initialize();
			iv[0] = 50;
			iv[1] = 103;
			iv[2] = 34;
			iv[3] = 147;
			iv[4] = 51;
			iv[5] = 118;
			iv[6] = 89;
			iv[7] = 86;

			byte[] signature = new byte[Constant.SIGNATURE_SIZE];
			signature.Initialize();
			signature[0] = 73;
			signature[1] = 82;
			signature[2] = 68;
			signature[3] = 95;
			signature[4] = 86;
			signature[5] = 49;

			if(crypt_key == null)
				return new XmlTextWriter(new StreamWriter(filename));

			if(crypt_key.Length != 24)
				throw new ExceptionDorlenexWriter("The encryption key must have a length of 24 bytes.");

			// A 24 byte key for use with 3 DES

			FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
			fs.Write(signature, 0, signature.Length);

			TripleDES tDES = TripleDES.Create();
			tDES.Key = crypt_key;
			tDES.IV  = iv;
			return new XmlTextWriter(new CryptoStream(fs, tDES.CreateEncryptor(), CryptoStreamMode.Write), Encoding.UTF8);
		}

		private DorlenexDeviceVerifier m_dorlenex_device_verifier;
		/// <summary>
		/// Set by Write and cleared in its finally; every Write* helper writes through it.
		/// </summary>
		private XmlTextWriter     m_xml_writer;
		private CultureInfo       m_culture;
	};
};
#pragma warning restore 1591
#pragma warning restore 1573
