/*
 * Turns a DORLENEX device file into the C# source of a driver class and writes it to disk. Compile
 * groups the file's values, then emits the class top to bottom through Line. Writing the
 * properties fills m_enums and m_accessors, so the enums region and the private helpers can only
 * be written after it. Each value group becomes one slot idx in the generated message arrays, and
 * the generated __Init finds each slot again at run time by the id of the group's first value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Generates the C# driver class of a DORLENEX file, in the shape of the chip drivers of
	/// brabevexDorlenex: a class named after the device, in namespace brabevex.Dorlenex.(manufacturer),
	/// built from (Board, I2cAddress, dorlenex directory), with one property per value. Values that
	/// share registers form one value group (DorlenexMaster.GetValueGroups) and so one message slot;
	/// read-only values get a getter, write-only values a setter.
	/// </summary>
	public class DorlenexCompiler
	{
		/// <summary>
		/// The generated source, built up by Line and reset at each Compile.
		/// </summary>
		private StringBuilder m_code;
		/// <summary>
		/// Enum declarations gathered while properties are written, emitted once each in the enums
		/// region.
		/// </summary>
		private List<string> m_enums;
		/// <summary>
		/// Which Get/Set helper kinds ("GetUInt", "SetArray", ...) the properties call, so
		/// WritePrivates emits only those.
		/// </summary>
		private HashSet<string> m_accessors;
		/// <summary>
		/// Property names already used, so that repeated names get a numeric suffix.
		/// </summary>
		private HashSet<string> m_names;

		/// <summary>
		/// Reads the DORLENEX file at input_path and writes its driver class to output_path.
		/// </summary>
		public void Compile(string input_path, string output_path)
		{
			// A master without a board only groups the values of the mapped file.
			DorlenexDevice device = new DorlenexReader().Read(input_path, null);
			// The same address registers the file in the map and fetches its value groups; the
			// master here has a null board.
			I2cAddress i2c_addr = new I2cAddress(0, false);
			DorlenexMap map = new DorlenexMap();
			map.SetDorlenexFile(i2c_addr, input_path);
			DorlenexMaster.ValueGroups groups = new DorlenexMaster(null, map).GetValueGroups(i2c_addr);

			m_code = new StringBuilder();
			m_enums = new List<string>();
			m_accessors = new HashSet<string>();
			m_names = new HashSet<string>();
			string class_name = Identifier(device.Name, "Device");

			Line(0, "using System;");
			Line(0, "using brabevex.I2cApi.DotNet;");
			Line(0, "");
			Line(0, "/// <summary>");
			Line(0, "/// The I2C device " + class_name);
			Line(0, "/// </summary>");
			Line(0, "///");
			Line(0, "/// Generated with the I2C Studio DORLENEX compiler from " + Path.GetFileName(input_path) + " at " + DateTime.Now.ToString(CultureInfo.InvariantCulture));
			Line(0, "");
			Line(0, "namespace brabevex.Dorlenex." + Identifier(device.Manufacturer, "Unknown"));
			Line(0, "{");
			Line(1, "/// <summary>");
			// The device description becomes the class summary; an empty one gets a generic
			// sentence.
			Line(1, "/// " + Comment(device.Description == "" ? "Driver for a " + class_name + " at one I2C address." : device.Description));
			Line(1, "/// </summary>");
			Line(1, "public class " + class_name);
			Line(1, "{");
			Line(2, "#region constructor");
			Line(0, "");
			Line(2, "/// <summary>");
			Line(2, "/// Contructor which creates a " + class_name + " instance.");
			Line(2, "/// </summary>");
			Line(2, "/// <param name=\"board\">An opened instance of a I2cApi.</param>");
			Line(2, "/// <param name=\"i2c_addr\">I2cAddress object.</param>");
			Line(2, "/// <param name=\"dorlenex_directory\">Directory of .dorlenex file for this type of device.</param>");
			Line(2, "public " + class_name + "(Board board, I2cAddress i2c_addr, string dorlenex_directory)");
			Line(2, "{");
			Line(3, "m_dorlenex_map = new DorlenexMap();");
			Line(3, "m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);");
			// The generated driver gets only the file name; its directory is added to the map's
			// DorlenexDirectories at run time.
			Line(3, "m_dorlenex_map.SetDorlenexFile(i2c_addr, " + Literal(Path.GetFileName(input_path)) + ");");
			Line(3, "m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);");
			Line(3, "m_i2c_addr = i2c_addr;");
			Line(3, "m_tx_auto_flush = true;");
			Line(3, "__Init();");
			Line(2, "}");
			Line(0, "");
			Line(2, "#endregion");
			Line(0, "");
			Line(2, "#region properties");
			// Each property carries its group index idx, the slot of the message holding its
			// registers.
			for (int idx = 0; idx < groups.Count; idx++)
				for (int i = 0; i < groups[idx].Count; i++)
					WriteProperty(idx, groups[idx][i]);
			Line(0, "");
			Line(2, "#endregion");
			Line(0, "");
			Line(2, "#region enums");
			foreach (string text in m_enums)
				m_code.Append(text);
			Line(0, "");
			Line(2, "#endregion");
			Line(0, "");
			WritePrivates(groups);
			WritePublics();
			Line(2, "#region members");
			Line(0, "");
			Line(2, "DorlenexMap m_dorlenex_map;");
			Line(2, "DorlenexMaster m_dorlenex_master;");
			Line(2, "I2cAddress m_i2c_addr;");
			Line(2, "private DorlenexMasterMessageTx[] m_msgs_tx;");
			Line(2, "private DorlenexMasterMessage[] m_msgs_rx;");
			Line(2, "private bool m_tx_auto_flush;");
			Line(2, "private bool[] m_tx_flush_needed;");
			Line(0, "");
			Line(2, "#endregion");
			Line(1, "}");
			Line(0, "}");

			File.WriteAllText(output_path, m_code.ToString());
		}

		private void Line(int indent, string text)
		{
			// Four spaces per indent level and CRLF line ends, matching the hand-built enum text
			// in WriteEnum.
			m_code.Append(' ', indent * 4).Append(text).Append("\r\n");
		}

		/// <summary>
		/// A C# name from a DORLENEX name: words are joined and capitalised ("conversion resolution"
		/// gives ConversionResolution), a leading digit gets the prefix, an empty name the fallback.
		/// </summary>
		private static string Identifier(string text, string prefix)
		{
			// Only ASCII letters and digits are kept, and every other character ends a word. The
			// first character of each word is upper-cased, so "3 dB gain" gives 3DBGain, which
			// starts with a digit and with prefix Value becomes Value_3DBGain. Null or all-symbol
			// text returns the prefix alone.
			StringBuilder sb = new StringBuilder();
			bool new_word = true;
			foreach (char c in text ?? "")
			{
				if (char.IsLetterOrDigit(c) && c < 128)
				{
					sb.Append(new_word ? char.ToUpperInvariant(c) : c);
					new_word = false;
				}
				else
					new_word = true;
			}
			if (sb.Length == 0)
				return prefix;
			if (char.IsDigit(sb[0]))
				sb.Insert(0, prefix + "_");
			return sb.ToString();
		}

		private static string Literal(string text)
		{
			// Backslashes are doubled before quotes are escaped, so the backslashes added for
			// quotes are not doubled again.
			return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}

		private static string Comment(string text)
		{
			// Keeps text on one XML doc comment line: CR is dropped, LF becomes a space and angle
			// brackets are escaped.
			return text.Replace("\r", "").Replace("\n", " ").Replace("<", "&lt;").Replace(">", "&gt;");
		}

		/// <summary>
		/// The C# type of a value and the expressions that turn the message's raw value into it
		/// ({0}) and back ({0} = value): an enum for an integer type whose value names name single
		/// values, double for a type with a divider, the plain integer of its width otherwise;
		/// string, char and byte[] for string, ASCII and array types.
		/// </summary>
		private void MapType(DorlenexMaster.ValueGroups.ValueGroup.Value value, out string type, out string kind, out string from_raw, out string to_raw)
		{
			// The string, ASCII and array checks come first; any other type that is not TypeInt is
			// read as uint.
			DorlenexDevice.TypeInt type_int = value.Type as DorlenexDevice.TypeInt;
			if (value.Type is DorlenexDevice.TypeString)
			{
				type = "string"; kind = "String"; from_raw = "{0}"; to_raw = "value";
			}
			else if (value.Type is DorlenexDevice.TypeAscii)
			{
				type = "char"; kind = "Ascii"; from_raw = "{0}"; to_raw = "value";
			}
			else if (value.Type is DorlenexDevice.TypeArray)
			{
				type = "byte[]"; kind = "Array"; from_raw = "{0}"; to_raw = "value";
			}
			else if (type_int == null)
			{
				type = "uint"; kind = "UInt"; from_raw = "{0}"; to_raw = "value";
			}
			else
			{
				bool signed = type_int.signed_value;
				kind = signed ? "Int" : "UInt";
				// Width 1 and 2 give the byte and short types; any other width gives int or uint.
				string width = type_int.width == 1 ? (signed ? "sbyte" : "byte") : type_int.width == 2 ? (signed ? "short" : "ushort") : (signed ? "int" : "uint");
				if (type_int.divider != 1)
				{
					// "R" keeps the divider exact in the source, and the d suffix makes the
					// division double. Divider 0.5 on an unsigned value gives getter {0} / 0.5d
					// and setter (uint)(value * 0.5d).
					string divider = type_int.divider.ToString("R", CultureInfo.InvariantCulture) + "d";
					type = "double"; from_raw = "{0} / " + divider; to_raw = "(" + kind.ToLowerInvariant() + ")(value * " + divider + ")";
				}
				else if (WriteEnum(type_int, width, out type))
				{
					// The divider is checked first, so a scaled type never gets an enum. Enum
					// values cast to and from the raw int or uint.
					from_raw = "(" + type + "){0}"; to_raw = "(" + kind.ToLowerInvariant() + ")value";
				}
				else
				{
					// On read the raw value is cast down to the declared width. On write the
					// narrower value widens to the helper's parameter.
					type = width; from_raw = "(" + width + "){0}"; to_raw = "value";
				}
			}
		}

		/// <summary>
		/// Adds the enum of an integer type (once) if its value names name single values.
		/// </summary>
		private bool WriteEnum(DorlenexDevice.TypeInt type_int, string width, out string name)
		{
			// Only the part after the first "__" names the enum: an id "dev__mode" gives ModeType.
			string id = type_int.id.Contains("__") ? type_int.id.Substring(type_int.id.IndexOf("__") + 2) : type_int.id;
			name = Identifier(id, "Type") + "Type";
			StringBuilder sb = new StringBuilder();
			HashSet<string> members = new HashSet<string>();
			foreach (DorlenexDevice.TypeInt.ValueName value_name in type_int.ValueNames)
			{
				DorlenexDevice.TypeInt.ValueNameInt32 name_s = value_name as DorlenexDevice.TypeInt.ValueNameInt32;
				DorlenexDevice.TypeInt.ValueNameUInt32 name_u = value_name as DorlenexDevice.TypeInt.ValueNameUInt32;
				string text = name_s != null ? name_s.name : name_u.name;
				// Only names of a single value (start equal to stop) become members. Ranges are
				// skipped, and of two names giving the same identifier the first wins.
				bool single = name_s != null ? name_s.start == name_s.stop : name_u.start == name_u.stop;
				string member = Identifier(text, "Value");
				if (!single || !members.Add(member))
					continue;
				sb.Append(' ', 16).Append(member).Append(" = ").Append(name_s != null ? name_s.start.ToString() : name_u.start.ToString()).Append(",\r\n");
			}
			// Without any single-value name no enum is written, and MapType falls back to the
			// plain integer type.
			if (members.Count == 0)
				return false;
			string head = new string(' ', 8) + "public enum " + name + " : " + width + "\r\n" + new string(' ', 8) + "{\r\n";
			string text_enum = "\r\n" + head + sb + new string(' ', 8) + "};\r\n";
			// Types with identical enum text share one declaration; the name is still returned for
			// each.
			if (!m_enums.Contains(text_enum))
				m_enums.Add(text_enum);
			return true;
		}

		private void WriteProperty(int idx, DorlenexMaster.ValueGroups.ValueGroup.Value value)
		{
			string type, kind, from_raw, to_raw;
			MapType(value, out type, out kind, out from_raw, out to_raw);
			string name = Identifier(value.Name, "Value");
			// A repeated name gets the suffix 2, 3, ...: a second "Gain" becomes Gain2, a third
			// Gain3.
			for (int n = 2; !m_names.Add(name); n++)
				name = Identifier(value.Name, "Value") + n;
			// A read/write value gets both accessors, READ_ONLY only a getter, WRITE_ONLY only a
			// setter.
			bool get = value.Direction != DorlenexDevice.Value.Direction.WRITE_ONLY;
			bool set = value.Direction != DorlenexDevice.Value.Direction.READ_ONLY;
			string id = Literal(value.Id);

			Line(0, "");
			Line(2, "/// <summary>");
			Line(2, "/// " + (get && set ? "Get-/Set-Property to get/set" : get ? "Get-Property to get" : "Set-Property to set") + " the value " + Comment(value.Name) + (value.Unit != "" ? " in " + Comment(value.Unit) : ""));
			Line(2, "/// </summary>");
			Line(2, "public " + type + " " + name);
			Line(2, "{");
			if (get)
			{
				m_accessors.Add("Get" + kind);
				Line(3, "get");
				Line(3, "{");
				// from_raw wraps the helper call. Group 3 with divider 0.5 gives return
				// __GetValueUInt(3, "id") / 0.5d;
				Line(4, "return " + string.Format(from_raw, "__GetValue" + kind + "(" + idx + ", " + id + ")") + ";");
				Line(3, "}");
			}
			if (set)
			{
				m_accessors.Add("Set" + kind);
				Line(3, "set");
				Line(3, "{");
				Line(4, "__SetValue" + kind + "(" + idx + ", " + id + ", " + to_raw + ");");
				Line(3, "}");
			}
			Line(2, "}");
		}

		private void WritePrivates(DorlenexMaster.ValueGroups groups)
		{
			Line(2, "#region privates");
			Line(0, "");
			// The generated method throws if the group is missing from the file at run time. With
			// process_call true the rx slot would reuse the tx message, but __Init always passes
			// false.
			Line(2, "private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)");
			Line(2, "{");
			Line(3, "int index = value_groups.FindIndexById(id);");
			Line(3, "if (index == -1)");
			Line(3, "{");
			Line(4, "throw new System.Exception(\"This class has been created using an other version of the DORLENEX file.\");");
			Line(3, "}");
			Line(3, "m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);");
			Line(3, "if (!process_call)");
			Line(4, "m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);");
			Line(3, "else");
			Line(4, "m_msgs_rx[idx] = m_msgs_tx[idx];");
			Line(2, "}");
			Line(0, "");
			Line(2, "private void __Init()");
			Line(2, "{");
			Line(3, "DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);");
			Line(3, "m_msgs_tx = new DorlenexMasterMessageTx[" + groups.Count + "];");
			Line(3, "m_msgs_rx = new DorlenexMasterMessage[" + groups.Count + "];");
			Line(3, "m_tx_flush_needed = new bool[" + groups.Count + "];");
			for (int idx = 0; idx < groups.Count; idx++)
				Line(3, "__InitMsgs(value_groups, " + idx + ", " + Literal(groups[idx][0].Id) + ", false);");
			// Every tx message gets its default data before first use.
			Line(3, "foreach (var msg in m_msgs_tx)");
			Line(4, "msg.SetDefaultData();");
			Line(2, "}");
			Line(0, "");
			Line(2, "private void __TransferDataTx(int idx)");
			Line(2, "{");
			Line(3, "if (m_tx_auto_flush)");
			Line(4, "m_dorlenex_master.TransferData(m_msgs_tx[idx]);");
			Line(3, "else");
			Line(4, "m_tx_flush_needed[idx] = true;");
			Line(2, "}");
			// For each kind: helper suffix, C# type, and the read and write expressions used on a
			// message by id.
			string[,] accessors = {
				{ "UInt", "uint", "get_DataAsUInt(id)", "set_DataAsUInt(id, value)" },
				{ "Int", "int", "get_DataAsInt(id)", "set_DataAsInt(id, value)" },
				{ "String", "string", "get_DataAsString(id)", "set_DataAsString(id, value)" },
				{ "Ascii", "char", "get_DataAsAscii(id)", "set_DataAsAscii(id, value)" },
				{ "Array", "byte[]", "get_DataAsArray(id).ByteArray", "set_DataAsArray(id, value)" } };
			for (int i = 0; i < accessors.GetLength(0); i++)
			{
				if (m_accessors.Contains("Get" + accessors[i, 0]))
				{
					Line(0, "");
					Line(2, "private " + accessors[i, 1] + " __GetValue" + accessors[i, 0] + "(int idx, string id)");
					Line(2, "{");
					// Each read transfers the group's rx message first, so every getter reads the
					// device.
					Line(3, "m_dorlenex_master.TransferData(m_msgs_rx[idx]);");
					Line(3, "return m_msgs_rx[idx]." + accessors[i, 2] + ";");
					Line(2, "}");
				}
				if (m_accessors.Contains("Set" + accessors[i, 0]))
				{
					Line(0, "");
					Line(2, "private void __SetValue" + accessors[i, 0] + "(int idx, string id, " + accessors[i, 1] + " value)");
					Line(2, "{");
					// The value goes into the group's tx message, which is then sent or marked for
					// Flush.
					Line(3, "m_msgs_tx[idx]." + accessors[i, 3] + ";");
					Line(3, "__TransferDataTx(idx);");
					Line(2, "}");
				}
			}
			Line(0, "");
			Line(2, "#endregion");
			Line(0, "");
		}

		private void WritePublics()
		{
			Line(2, "#region public");
			Line(0, "");
			Line(2, "/// <summary>");
			Line(2, "/// Flush the Tx message queue");
			Line(2, "/// </summary>");
			Line(2, "public void Flush()");
			Line(2, "{");
			// The generated Flush sends each marked tx message once and clears its mark.
			Line(3, "for (int i = 0; i < m_tx_flush_needed.Length; i++)");
			Line(3, "{");
			Line(4, "if (m_tx_flush_needed[i])");
			Line(4, "{");
			Line(5, "m_dorlenex_master.TransferData(m_msgs_tx[i]);");
			Line(5, "m_tx_flush_needed[i] = false;");
			Line(4, "}");
			Line(3, "}");
			Line(2, "}");
			Line(0, "");
			Line(2, "/// <summary>");
			Line(2, "/// Set Tx message auto flush mode");
			Line(2, "/// </summary>");
			Line(2, "public bool AutoFlush");
			Line(2, "{");
			Line(3, "get { return m_tx_auto_flush; }");
			Line(3, "set");
			Line(3, "{");
			// Turning auto flush on sends any sets made while it was off.
			Line(4, "m_tx_auto_flush = value;");
			Line(4, "if (m_tx_auto_flush)");
			Line(5, "Flush();");
			Line(3, "}");
			Line(2, "}");
			Line(0, "");
			Line(2, "#endregion");
			Line(0, "");
		}
	}
}
