/*
 * Turns one DORLENEX file into a DorlenexDevice by walking its XML node by node with a
 * DTD-validating reader and filling the device as each element appears. Elements that belong to an
 * enclosing element (type_int_value, type_ascii_range, source, type) attach to the most recently
 * read type_int, type_ascii or value, so the nesting in the file decides where they land. Each
 * Parse helper reads the current element's attributes and throws for a missing required one. XML
 * and validation errors are rethrown through CreateStandardException, and the readers and raw
 * stream are closed on every exit.
 */
using System;
using System.Xml;

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class DorlenexReader
	{
		// Reads the file element by element against the embedded dorlenex.dtd. A header-only
		// read stops at the <registers> section. The key is set to zero when done.
		private DorlenexDevice ReadBackend(string filename, byte[] crypt_key)
		{
			DorlenexDevice dev = new DorlenexDevice();
			DorlenexDevice.Value value = null;
			DorlenexDevice.TypeInt type_int = null;
			DorlenexDevice.TypeAscii type_ascii = null;

			// Both fields are reset for each call, so a previous file's DOCTYPE flag or reader
			// cannot carry over; with m_xml_reader null, the finally block closes nothing if
			// creating the reader fails.
			m_dtd_specified = false;
			m_xml_reader = null;
			try
			{
				XmlTextReader text_reader = CreateXmlTextReader(filename, crypt_key);
				// The text reader and the validating wrapper both get a DorlenexResolver, so the
				// DTD named in the DOCTYPE is resolved through it and not by the default lookup.
				text_reader.XmlResolver = new DorlenexResolver();
				m_xml_reader = new XmlValidatingReader(text_reader);
				m_xml_reader.XmlResolver = new DorlenexResolver();
				m_xml_reader.ValidationType = ValidationType.DTD;

				while (m_xml_reader.Read())
				{
					if (m_xml_reader.NodeType == XmlNodeType.DocumentType)
					{
						ParseDocumentType();
						continue;
					}
					if (m_xml_reader.NodeType != XmlNodeType.Element)
						continue;
					// An element seen before a recognised DOCTYPE rejects the file, so plain XML
					// without the DORLENEX DOCTYPE fails at its first element.
					if (m_dtd_specified == false)
						throw new ExceptionDorlenexReader("The file \"" + m_filename + "\" does not use the DORLENEX format.");

					switch (m_xml_reader.Name)
					{
						case "i2c_address":			dev.i2c_addresses.Add(ParseI2cAddress()); break;
						case "i2c_address_range":	dev.i2c_addresses.Add(ParseI2cAddressRange()); break;
						case "manufacturer":		dev.manufacturer = m_xml_reader.ReadString(); break;
						case "name":				dev.name = m_xml_reader.ReadString(); break;
						case "description":			dev.description = m_xml_reader.ReadString(); break;
						case "device_type":			dev.device_type = m_xml_reader.ReadString(); break;
						case "sub_addr":			ParseSubAddr(dev); break;
						case "auto_inc":			ParseSubAddrAutoInc(dev); break;
						case "bus_type":			ParseBusType(dev); break;
						case "busy_signal":			ParseBusySignal(dev); break;
						case "udid":
							dev.smbus_udid = new DorlenexDevice.Udid();
							dev.smbus_udid.VendorId = (ushort)Str2UInt32(m_xml_reader.GetAttribute("vendor_id"));
							dev.smbus_udid.DeviceId = (ushort)Str2UInt32(m_xml_reader.GetAttribute("device_id"));
							break;
						// A header-only read returns here with addresses, names, bus settings and
						// UDID filled but no registers, types or values; the finally block still
						// runs on this return.
						case "registers":
							if (m_header_only)
								return dev;
							break;
						case "register":
						{
							DorlenexDevice.Register reg = ParseRegister();
							dev.registers.Add(reg.id, reg);
							break;
						}
						case "type_int":
							type_int = ParseTypeInt();
							dev.types.Add(type_int.id, type_int);
							break;
						// Attaches to the most recent <type_int>, whose signed flag decides how
						// the value range is parsed.
						case "type_int_value":		type_int.value_names.Add(ParseTypeIntValue(type_int)); break;
						case "type_ascii":
							type_ascii = ParseTypeAscii();
							dev.types.Add(type_ascii.id, type_ascii);
							break;
						// Attaches to the most recent <type_ascii>.
						case "type_ascii_range":	type_ascii.ranges.Add(ParseTypeAsciiRange()); break;
						case "type_string":
						{
							DorlenexDevice.TypeString type_string = ParseTypeString();
							dev.types.Add(type_string.id, type_string);
							break;
						}
						case "type_array":
						{
							DorlenexDevice.TypeArray type_array = ParseTypeArray();
							dev.types.Add(type_array.id, type_array);
							break;
						}
						case "value":
							value = ParseValue();
							dev.values.Add(value);
							break;
						case "source":
							if (value == null)
								throw CreateStandardException("The <source> element has to be used in a <value> element.");
							value.sources.Add(ParseSource());
							break;
						// The <type> element sets the type of the most recent <value>.
						case "type":				ParseValueType(value); break;
					}
				}
				// Covers a file with a DOCTYPE check that never ran because it holds no elements
				// at all.
				if (m_dtd_specified == false)
					throw new ExceptionDorlenexReader("The file \"" + m_filename + "\" does not use the DORLENEX format.");
			}
			catch (XmlException ex)
			{
				// reported here, while the reader still knows the line
				throw CreateStandardException(ex.Message);
			}
			catch (System.Xml.Schema.XmlSchemaException ex)
			{
				throw CreateStandardException(ex.Message);
			}
			finally
			{
				if (m_xml_reader != null)
					m_xml_reader.Close();
				// The raw stream is closed and dropped here as well, so the next call on this
				// reader starts without it.
				if (m_raw_fs != null)
					m_raw_fs.Close();
				m_raw_fs = null;
				if (crypt_key != null)
					Array.Clear(crypt_key, 0, crypt_key.Length);
			}
			return dev;
		}

		// parses the <type_int> element
		//
		// 		e.g. <type_int id="int__temp" width="word" start_range="-128" stop_range="127" signed="true" divider="2">
		//
		private DorlenexDevice.TypeInt ParseTypeInt()
		{
			DorlenexDevice.TypeInt type_int = new DorlenexDevice.TypeInt();
			string id = m_xml_reader.GetAttribute("id");
			if (id == null)
				throw CreateMissingAttributeException("id");
			type_int.id = id;

			string width = m_xml_reader.GetAttribute("width");
			if (width == null)
				throw CreateMissingAttributeException("width");
			// The comparison is case-sensitive and has no error branch: "dword" gives 4, "word"
			// gives 2, and anything else, including "Word", gives 1.
			type_int.width = (byte)(string.Compare(width, "dword") == 0 ? 4 : (string.Compare(width, "word") == 0 ? 2 : 1));

			// A missing attribute compares as null, which differs from "true", so the type is
			// unsigned unless the attribute is exactly "true".
			type_int.signed_value = string.Compare(m_xml_reader.GetAttribute("signed"), "true") == 0;
			string start = m_xml_reader.GetAttribute("start_range");
			if (start == null)
				throw CreateMissingAttributeException("start_range");
			string stop = m_xml_reader.GetAttribute("stop_range");
			if (stop == null)
				throw CreateMissingAttributeException("stop_range");
			// Only the pair that matches the signed flag is filled; the other pair keeps its
			// default.
			if (type_int.signed_value)
			{
				type_int.start_range_s = Str2Int32(start);
				type_int.stop_range_s = Str2Int32(stop);
			}
			else
			{
				type_int.start_range_u = Str2UInt32(start);
				type_int.stop_range_u = Str2UInt32(stop);
			}

			string divider = m_xml_reader.GetAttribute("divider");
			// The divider defaults to 1 and is parsed with m_culture, so divider="2" gives 2.0.
			type_int.divider = (divider == null) ? 1 : double.Parse(divider, m_culture);
			type_int.formula = m_xml_reader.GetAttribute("formula") ?? "";
			return type_int;
		}

		// parses the <type_int_value> element
		//
		// 		e.g. <type_int_value value="0" value_stop="3" name="low"/>
		//
		private object ParseTypeIntValue(DorlenexDevice.TypeInt type_int)
		{
			string start = m_xml_reader.GetAttribute("value");
			if (start == null)
				throw CreateMissingAttributeException("value");
			string stop = m_xml_reader.GetAttribute("value_stop");
			// Without value_stop the name covers a single value: value="5" gives the range 5 to 5.
			if (stop == null)
				stop = start;
			string name = m_xml_reader.GetAttribute("name");
			if (name == null)
				throw CreateMissingAttributeException("name");

			// The result is returned as object because the type's value_names list holds either
			// the signed or the unsigned kind, depending on the type.
			if (type_int.signed_value)
			{
				DorlenexDevice.TypeInt.ValueNameInt32 val_s = new DorlenexDevice.TypeInt.ValueNameInt32();
				val_s.start = Str2Int32(start);
				val_s.stop = Str2Int32(stop);
				val_s.name = name;
				return val_s;
			}
			DorlenexDevice.TypeInt.ValueNameUInt32 val_u = new DorlenexDevice.TypeInt.ValueNameUInt32();
			val_u.start = Str2UInt32(start);
			val_u.stop = Str2UInt32(stop);
			val_u.name = name;
			return val_u;
		}

		// parses the <type_ascii_range> element
		//
		// 		e.g. <type_ascii_range start="97" stop="122"/>
		//
		private DorlenexDevice.TypeAscii.Range ParseTypeAsciiRange()
		{
			DorlenexDevice.TypeAscii.Range range = new DorlenexDevice.TypeAscii.Range();
			string str = m_xml_reader.GetAttribute("start");
			if (str == null)
				throw CreateMissingAttributeException("start");
			range.start = Str2UInt32(str);
			str = m_xml_reader.GetAttribute("stop");
			if (str == null)
				throw CreateMissingAttributeException("stop");
			range.stop = Str2UInt32(str);
			return range;
		}

		// parses the <source> element; without start_byte/stop_byte the whole register is used
		//
		// 		e.g. <source register="config" start_byte="0" stop_byte="0" start_bit="5" stop_bit="6"/>
		//
		private DorlenexDevice.Value.Source ParseSource()
		{
			DorlenexDevice.Value.Source src = new DorlenexDevice.Value.Source();
			string str = m_xml_reader.GetAttribute("register");
			if (str == null)
				throw CreateMissingAttributeException("register");
			src.reg = str;

			str = m_xml_reader.GetAttribute("start_byte");
			// Omitted attributes widen the source. register="config" alone gives bytes 0 to
			// uint.MaxValue and bits 0 to 7. The example above gives byte 0, bits 5 to 6.
			src.start_byte = (str == null) ? 0 : Str2UInt32(str);
			str = m_xml_reader.GetAttribute("stop_byte");
			src.stop_byte = (str == null) ? uint.MaxValue : Str2UInt32(str);
			str = m_xml_reader.GetAttribute("start_bit");
			src.start_bit = (str == null) ? 0 : Str2UInt32(str);
			str = m_xml_reader.GetAttribute("stop_bit");
			src.stop_bit = (str == null) ? 7 : Str2UInt32(str);
			return src;
		}
	}
}
