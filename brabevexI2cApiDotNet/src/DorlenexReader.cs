using System;
using System.Xml;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Class to read in an DORLENEX file. The file have to be in standard format. The methods
	/// throw an ExceptionDorlenexReader, if there is any format error contained in the file.
	/// </summary>
	public sealed partial class DorlenexReader
	{
		/// <summary>
		/// Constructor without parameter.
		/// </summary>
		public DorlenexReader()
		{
			m_dorlenex_device_verifier = new DorlenexDeviceVerifier();
			m_culture = new CultureInfo("en-GB");
		}

		/// <summary>
		/// Reads the specified file.
		/// </summary>
		/// <param name="filename">Filename with path (optional).</param>
		/// <param name="crypt_key">The key to decrypt the file or null when the file is not encrypted. 
		/// The length of the key have to be 24 bytes. This key will be set to zero, 
		/// when the method has finished. This means that the input parameter will
		/// be change.</param>
		/// <returns>An DorlenexDevice class containing all read data.</returns>
		public DorlenexDevice Read(string filename, byte[] crypt_key)
		{
			DorlenexDevice dorlenex_dev;

			try
			{
				m_header_only = false;
				m_filename = filename;
				dorlenex_dev = ReadBackend(filename, crypt_key);
				m_dorlenex_device_verifier.Verify(dorlenex_dev);
				filename = null;
			}
			catch (ExceptionDorlenexReader)
			{
				throw;
			}
			catch (ExceptionDorlenexDeviceVerification ex)
			{
				throw CreateStandardException(ex);
			}
			catch (FileNotFoundException ex)
			{
				throw new ExceptionDorlenexReader(ex.Message);
			}
			catch (System.Exception ex)
			{
				throw CreateStandardException(ex.Message);
			}

			return dorlenex_dev;
		}

		/// <summary>
		/// This method behaves similarly to the Read method. But it reads only the header part of 
		/// the DORLENEX file. This means that the other sections (e.g. <registers>, <values>) are not
		/// parsed.
		/// </summary>
		/// <param name="filename">The filename with the path (optional).</param>
		/// <param name="crypt_key">The key to decrypt the file or null when the file is not encrypted. 
		/// The length of the key have to be 24 bytes. This key will be set to zero, 
		/// when the method has finished. This means that the input parameter will
		/// be change.</param>
		/// <returns>An DorlenexDevice class containing all read header data.</returns>
		public DorlenexDevice ReadHeader(string filename, byte[] crypt_key)
		{
			DorlenexDevice dorlenex_dev;

			try
			{
				m_header_only = true;
				m_filename = filename;
				dorlenex_dev = ReadBackend(filename, crypt_key);
				m_dorlenex_device_verifier.Verify(dorlenex_dev);
				m_filename = null;
			}
			catch (ExceptionDorlenexReader)
			{
				throw;
			}
			catch (ExceptionDorlenexDeviceVerification ex)
			{
				throw CreateStandardException(ex);
			}
			catch (FileNotFoundException ex)
			{
				throw new ExceptionDorlenexReader(ex.Message);
			}
			catch (System.Exception ex)
			{
				throw CreateStandardException(ex.Message);
			}

			return dorlenex_dev;
		}

		// parses a string containing UInt32 data of the format:
		// 
		// 		e.g. "250"  (dezimal)
		// 		or	 "0xA2" (hexadecimal)
		//
		private UInt32 Str2UInt32(string str)
		{
			if ( string.Compare(str, "") == 0 )
				throw new FormatException("Could not find any parsable digits.");

			if (str.IndexOf("0x") == 0)
			{
				return Convert.ToUInt32(str.Substring(2, str.Length - 2), 16);
			}
			else
			{
				return Convert.ToUInt32(str, 10);
			}
		}

		// parses a string containing Int32 data of the format:
		// 
		// 		e.g. "250"  (dezimal)
		// 		or	 "0xA2" (hexadecimal)
		//
		private Int32 Str2Int32(string str)
		{
			if ( string.Compare(str, "") == 0 )
				throw new FormatException("Could not find any parsable digits.");

			if ( str.IndexOf("0x") == 0 )
			{
				return Convert.ToInt32(str.Substring(2, str.Length - 2), 16);
			}
			else
			{
				return Convert.ToInt32(str, 10);
			}
		}

		private ExceptionDorlenexReader CreateMissingAttributeException(string attribute)
		{
			return new ExceptionDorlenexReader("The DORLENEX file \"" + m_filename + "\" contains" +
				" an error in line " +
				Convert.ToString(m_xml_reader.LineNumber) + "." +
				"The <" + m_xml_reader.Name + "> element does not contain the \"" +
				attribute + "\" attribute.");
		}

		private ExceptionDorlenexReader CreateStandardException(ExceptionDorlenexDeviceVerification ex)
		{
			return new ExceptionDorlenexReader("The DORLENEX file \"" + m_filename + "\" contains an error. " + ex.Message);
		}

		private ExceptionDorlenexReader CreateStandardException(string msg)
		{
			if ( m_xml_reader == null )
				return new ExceptionDorlenexReader(msg);
			else
				return new ExceptionDorlenexReader("The DORLENEX file \"" + m_filename + "\" contains" +
					" an error in line " +
					Convert.ToString(m_xml_reader.LineNumber) + ". " + msg);
		}


		// parses the document type declaration of the DORLENEX file
		//
		// 		e.g. <!DOCTYPE inventory SYSTEM "dorlenex.dtd">
		//
		private void ParseDocumentType()
		{
			string sys;

			m_dtd_specified = true;
			sys = m_xml_reader.GetAttribute("SYSTEM");
			if (sys == null)
				throw new ExceptionDorlenexReader("The file \"" + m_filename + "\" does not use the DORLENEX format.");
			if (string.Compare(sys, "dorlenex.dtd") != 0)
				throw new ExceptionDorlenexReader("The file \"" + m_filename + "\" does not use the DORLENEX format (" + sys + ").");
		}

		// parses the i2c_address attribute
		//
		// 		e.g. address="0x34a" / ten_bit="true"
		//
		private I2cAddress ParseI2cAddress()
		{
			string address, ten_bit;
			bool tb;

			address = m_xml_reader.GetAttribute("address");
			if (address == null)
				throw CreateMissingAttributeException("address");
			UInt32 i = Str2UInt32(address);

			ten_bit = m_xml_reader.GetAttribute("ten_bit");
			if (ten_bit == null)
				tb = false;
			else
				tb = (string.Compare(ten_bit, "true") == 0 ? true : false);

			return new I2cAddress((UInt16)i, tb);
		}

		// parses the I2cAddressRange attribute
		//
		// 		e.g. start_address="0x34a" / start_ten_bit="true" / stop_address="0x34e" / stop_ten_bit="false"
		//
		private I2cAddressRange ParseI2cAddressRange()
		{
			string start, stop, st, sp;
			bool start_tb, stop_tb;
			uint start_val, stop_val;

			start = m_xml_reader.GetAttribute("start_address");
			if (start == null)
				throw CreateMissingAttributeException("start_address");
			start_val = Str2UInt32(start);

			st = m_xml_reader.GetAttribute("start_ten_bit");
			if (st == null)
				start_tb = false;
			else
				start_tb = (string.Compare(st, "true") == 0 ? true : false);

			stop = m_xml_reader.GetAttribute("stop_address");
			if (stop == null)
				throw CreateMissingAttributeException("stop_address");
			stop_val = Str2UInt32(stop);

			sp = m_xml_reader.GetAttribute("stop_ten_bit");
			if (sp == null)
				stop_tb = false;
			else
				stop_tb = (string.Compare(sp, "true") == 0 ? true : false);

			return new I2cAddressRange(new I2cAddress((UInt16)start_val, start_tb),
				new I2cAddress((UInt16)stop_val, stop_tb));
		}

		// parses the <sub_addr> element
		//
		// 		e.g. <sub_addr width="byte" byte_ordering="little"/>
		//
		private void ParseSubAddr(DorlenexDevice ic_def)
		{
			string sub_addr_width, sub_addr_byte_ord;

			sub_addr_width = m_xml_reader.GetAttribute("width");
			if (sub_addr_width == null)
				throw CreateMissingAttributeException("width");
			if (string.Compare(sub_addr_width, "byte") == 0)
				ic_def.sub_addr_width = 1;
			else if (string.Compare(sub_addr_width, "word") == 0)
				ic_def.sub_addr_width = 2;

			sub_addr_byte_ord = m_xml_reader.GetAttribute("byte_ordering");
			if (sub_addr_byte_ord != null)
			{
				if (ic_def.sub_addr_width < 2)
					throw CreateStandardException("The <sub_addr> element is not allowed to contain " +
						"the \"byte_ordering\" attribute with this \"width\".");

				if (string.Compare(sub_addr_byte_ord, "big") == 0)
					ic_def.sub_addr_byte_ordering = DorlenexDevice.ByteOrdering.BIG_ENDIAN;
				else
					ic_def.sub_addr_byte_ordering = DorlenexDevice.ByteOrdering.LITTLE_ENDIAN;
			}
		}

		// parses the <sub_addr> element
		//
		// 		e.g. <sub_addr_auto_inc inc="false">
		//
		private void ParseSubAddrAutoInc(DorlenexDevice ic_def)
		{
			string auto_increment;

			auto_increment = m_xml_reader.GetAttribute("inc");
			if (auto_increment == null)
				throw CreateMissingAttributeException("inc");
			if (string.Compare(auto_increment, "true") == 0)
				ic_def.auto_increment = true;
			else
				ic_def.auto_increment = false;
		}

		// parses the <bus> element
		//
		// 		e.g. <bus type="i2c" pec="false">
		//
		private void ParseBusType(DorlenexDevice ic_def)
		{
			string bus_type, pec;

			bus_type = m_xml_reader.GetAttribute("type");
			if (bus_type == null)
				throw CreateMissingAttributeException("type");
			if (string.Compare(bus_type, "i2c") == 0)
				ic_def.bus_type = DorlenexDevice.BusType.I2C;
			else
				ic_def.bus_type = DorlenexDevice.BusType.SMB;

			pec = m_xml_reader.GetAttribute("pec");
			if (pec == null)
				ic_def.pec_support = false;
			else
			{
				if (ic_def.bus_type == DorlenexDevice.BusType.I2C)
					throw CreateStandardException("The <bus_type> element is not allowed to contain " +
						"the \"pec\" attribute with this \"type\".");
				if (string.Compare(pec, "true") == 0)
					ic_def.pec_support = true;
				else
					ic_def.pec_support = false;
			}
		}

		// parses the <busy_signal> element
		//
		// 		e.g. <busy_signal method="nack">
		//
		private void ParseBusySignal(DorlenexDevice ic_def)
		{
			string method;

			method = m_xml_reader.GetAttribute("method");
			if (method == null)
				throw CreateMissingAttributeException("method");
			if (string.Compare(method, "none") == 0)
				ic_def.busy_signal = DorlenexDevice.BusySignal.NONE;
			else
				ic_def.busy_signal = DorlenexDevice.BusySignal.NACK;
		}

		// parses the <register> element
		//
		//      e.g. <register id="signal_status" sub_addr="0x02" format="byte" por="0x47">
		private DorlenexDevice.Register ParseRegister()
		{
			DorlenexDevice.Register reg = new DorlenexDevice.Register();

			//
			// find id attribute
			//
			string id_str = m_xml_reader.GetAttribute("id");
			if (id_str == null)
				throw CreateMissingAttributeException("id");
			reg.id = id_str;

			//
			// find sub_addr_read attribute
			//
			string sub_addr_read_str = m_xml_reader.GetAttribute("sub_addr_read");
			if (sub_addr_read_str == null)
				reg.sub_addr_read_available = false;
			else
			{
				reg.sub_addr_read = Str2UInt32(sub_addr_read_str);
				reg.sub_addr_read_available = true;
			}

			//
			// find sub_addr_write attribute
			//
			string sub_addr_write_str = m_xml_reader.GetAttribute("sub_addr_write");
			if (sub_addr_write_str == null)
				reg.sub_addr_write_available = false;
			else
			{
				reg.sub_addr_write = Str2UInt32(sub_addr_write_str);
				reg.sub_addr_write_available = true;
			}
			
			//
			// find name attribute
			//
			string name_str = m_xml_reader.GetAttribute("name");
			if (name_str != null)
				reg.name = name_str;

			//
			// find format attribute
			//
			id_str = m_xml_reader.GetAttribute("format");
			if (id_str == null)
				throw CreateMissingAttributeException("format");

			if (string.Compare(id_str, "quick_cmd") == 0)
				reg.format = DorlenexDevice.Register.Format.QUICK_CMD;
			else if (string.Compare(id_str, "empty") == 0)
				reg.format = DorlenexDevice.Register.Format.EMPTY;
			else if (string.Compare(id_str, "send_receive_byte") == 0)
				reg.format = DorlenexDevice.Register.Format.SEND_RECV_BYTE;
			else if (string.Compare(id_str, "byte") == 0)
				reg.format = DorlenexDevice.Register.Format.BYTE;
			else if (string.Compare(id_str, "word") == 0)
				reg.format = DorlenexDevice.Register.Format.WORD;
			else if (string.Compare(id_str, "dword") == 0)
				reg.format = DorlenexDevice.Register.Format.DWORD;
			else if (string.Compare(id_str, "smb_block") == 0)
				reg.format = DorlenexDevice.Register.Format.SMB_BLOCK;
			else if (string.Compare(id_str, "block") == 0)
				reg.format = DorlenexDevice.Register.Format.BLOCK;

			//
			// find por attribute
			//
			string por_str = m_xml_reader.GetAttribute("por");
			if (por_str == null)
				reg.por_available = false;
			else
			{
				reg.por = Str2UInt32(por_str);
				reg.por_available = true;
			}

			switch (reg.format)
			{
				case DorlenexDevice.Register.Format.QUICK_CMD:
				case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
				{
					if ((reg.sub_addr_read_available == true) || (reg.sub_addr_write_available == true))
						throw CreateStandardException("The <register> element is not allowed to contain neither" +
							" the \"sub_addr_read\" nor \"sub_addr_write\" attribute with this " +
							"\"format\".");
					break;
				}
					
				case DorlenexDevice.Register.Format.EMPTY:
				{
					if (reg.por_available == true)
						throw CreateStandardException("The <register> element is not allowed to contain the" +
							" \"por\" attribute in combination with this \"format\".");
					if (reg.sub_addr_write_available == false)
						throw CreateMissingAttributeException("sub_addr_write");
					break;
				}

				case DorlenexDevice.Register.Format.BYTE:
				case DorlenexDevice.Register.Format.WORD:
				case DorlenexDevice.Register.Format.DWORD:
				{
					if ((reg.sub_addr_read_available == false) && (reg.sub_addr_write_available == false))
						throw CreateStandardException("The <register> element does not contain neither the " +
							"\"sub_addr_read\" nor the \"sub_addr_write\" attribute.");
					break;
				}

				case DorlenexDevice.Register.Format.SMB_BLOCK:
				case DorlenexDevice.Register.Format.BLOCK:
				{
					if (reg.por_available == true)
						throw CreateStandardException("The <register> element is not allowed to contain the" +
							" \"por\" attribute in combination with this \"format\".");
					if ((reg.sub_addr_read_available == false) && (reg.sub_addr_write_available == false))
						throw CreateStandardException("The <register> element does not contain neither the " +
							"\"sub_addr_read\" nor the \"sub_addr_write\" attribute.");
					break;
				}
			}

			return reg;
		}

		// parses the <type_ascii> element
		//
		// 		e.g. <type_ascii id="ascii__output_port">
		//						<range start="a" stop="z"/>
		//						<range start="0" stop="9"/>
		//						<range start="A" stop="Z"/>
		//						<range start="_" stop="_"/>
		//					</type_ascii>
		//
		private DorlenexDevice.TypeAscii ParseTypeAscii()
		{
			DorlenexDevice.TypeAscii type_ascii = new DorlenexDevice.TypeAscii();
			string id;

			id = m_xml_reader.GetAttribute("id");
			if (id == null)
				throw CreateMissingAttributeException("id");
			type_ascii.id = id;

			return type_ascii;
		}

		// parses the <type_string> element
		//
		// 		e.g. <type_string id="string__output_port" max_length="0" allowed_ascii="output_port"/>
		//
		private DorlenexDevice.TypeString ParseTypeString()
		{
			DorlenexDevice.TypeString type_str = new DorlenexDevice.TypeString();
			string str;

			str = m_xml_reader.GetAttribute("id");
			if (str == null)
				throw CreateMissingAttributeException("id");
			type_str.id = str;

			str = m_xml_reader.GetAttribute("max_length");
			if (str == null)
				throw CreateMissingAttributeException("max_length");
			type_str.max_length = Str2UInt32(str);

			str = m_xml_reader.GetAttribute("allowed_ascii");
			if (str == null)
				throw CreateMissingAttributeException("allowed_ascii");
			type_str.allowed_ascii = str;

			return type_str;
		}

		// parses the <type_array> element
		//
		// 		e.g. <type_array id="array1" length="25"/>
		//
		private DorlenexDevice.TypeArray ParseTypeArray()
		{
			DorlenexDevice.TypeArray type_array = new DorlenexDevice.TypeArray();
			string str;

			str = m_xml_reader.GetAttribute("id");
			if (str == null)
				throw CreateMissingAttributeException("id");
			type_array.id = str;

			str = m_xml_reader.GetAttribute("length");
			if (str == null)
				throw CreateMissingAttributeException("length");
			type_array.length = Str2UInt32(str);

			return type_array;
		}

		// parses the <value> element
		//
		// 		e.g. <value name="">
		//
		private DorlenexDevice.Value ParseValue()
		{
			DorlenexDevice.Value val = new DorlenexDevice.Value();

			string name = m_xml_reader.GetAttribute("name");
			if (name == null)
				throw CreateMissingAttributeException("name");
			val.name = name;

			val.id = m_xml_reader.GetAttribute("id");
			if (val.id == null)
			{
				val.id = "value__" + val.name.ToLower();
				val.id = val.id.Replace(' ', '_');
				val.id = Regex.Replace(val.id, "[^a-zA-Z0-9_]", "");
			}

			string dir = m_xml_reader.GetAttribute("direction");
			if (dir == null)
				val.direction = DorlenexDevice.Value.Direction.READ_WRITE;
			else if (string.Compare(dir, "ro") == 0)
				val.direction = DorlenexDevice.Value.Direction.READ_ONLY;
			else if (string.Compare(dir, "wo") == 0)
				val.direction = DorlenexDevice.Value.Direction.WRITE_ONLY;
			else
				val.direction = DorlenexDevice.Value.Direction.READ_WRITE;

			return val;
		}

		// parses the <type> element
		//
		//    e.g. <type name="bit" offset="0" />
		//    e.g. <type name="bit_field" offset="1" element_width="3">
		//    e.g. <type name="bit_field" offset="1" element_width="3" bcd="true" signed="true">
		//
		private void ParseValueType(DorlenexDevice.Value val)
		{
			if (val == null)
				throw CreateStandardException("The <type> element has to be used in a <value> element.");

			string st = m_xml_reader.GetAttribute("name");
			if (st == null)
				throw CreateMissingAttributeException("name");
			val.type_name = st;

			st = m_xml_reader.GetAttribute("offset");
			if (st != null)
				val.offset = Str2Int32(st);
			else
				val.offset = 0;

			st = m_xml_reader.GetAttribute("unit");
			if (st != null)
				val.unit = st;

			st = m_xml_reader.GetAttribute("element_width");
			if (st == null)
				val.element_width = 8;
			else
			{
				val.element_width = (byte)Str2Int32(st);
				if (val.element_width > 8)
					throw CreateStandardException("The value of the \"element_width\" attribute in the" +
						" <type> element is larger than 8.");
			}

			st = m_xml_reader.GetAttribute("bcd");
			if (st == null)
				val.bcd = false;
			else if (string.Compare(st, "true") == 0)
				val.bcd = true;
			else
				val.bcd = false;

			st = m_xml_reader.GetAttribute("signed");
			if (st == null)
				val.signed_value = false;
			else if (string.Compare(st, "true") == 0)
				val.signed_value = true;
			else
				val.signed_value = false;
		}

		// Determines if the DORLENEX file is encrypted or not. Returns a XmlTextReader.
		private XmlTextReader CreateXmlTextReader(string filename, byte[] crypt_key)
		{
			byte[] iv          = { 0x32, 0x67, 0x22, 0x93, 0x33, 0x76, 0x59, 0x56 };
			byte[] rawFileType = { (byte)'I', (byte)'R', (byte)'D', (byte)'_', (byte)'V', (byte)'1' };
			
			
			int i;
			byte[] fileType;
			bool encrypted;
			
			// open the file and read rawFileType bytes -> we have to figure out if the file is encrypted
			// or not
			FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
			fileType = new byte[rawFileType.Length];
			fileType.Initialize();
			fs.Read(fileType, 0, fileType.Length);
			
			// now conpare the bytes if the file is encrypted or not
			encrypted = true;
			for (i = 0; i < 3; i++)
			{
				if (fileType[i] != rawFileType[i])
				{
					encrypted = false;
					break;
				}
			}
			
			if (encrypted == false)
			{
				fs.Close();
				m_raw_fs = null;
				return new XmlTextReader(filename);
			}
			
			// without the key the DORLENEX file can't be opened
			if (crypt_key == null)
			{
				fs.Close();
				throw new ExceptionDorlenexReader("This DORLENEX file is encrypted. Please specify a decryption key.");
			}
			else
			if (crypt_key.Length != 24)
			{
				fs.Close();
				throw new ExceptionDorlenexReader("The decryption key must have a length of 24 bytes.");
			}
			
			// alright, lets decrypt the data.
			// The key and the header data are not secret, so we don't have to bother
			// to erase them if something wrent wrong.
			TripleDES triple = TripleDES.Create();
			triple.Key  = crypt_key;
			triple.IV   = iv;

			// create a CryptoStream
			CryptoStream cs = new CryptoStream(fs, triple.CreateDecryptor(), CryptoStreamMode.Read);
			m_raw_fs = fs;
			return new XmlTextReader(cs);
			
		}

		////////////////////////
		// private attributes //
		////////////////////////
		private	string							m_filename;
		private XmlValidatingReader				m_xml_reader;
		private DorlenexDeviceVerifier				m_dorlenex_device_verifier;
		private CultureInfo						m_culture;
		private bool							m_header_only;
		private FileStream						m_raw_fs;		// raw DORLENEX file stream
		private bool							m_dtd_specified;
	};
}
