/*
 * Writes a range of traced I2C messages from a DorlenexTraceFormatter to a caller-supplied
 * StreamWriter as separator-delimited text, one line per sub-message. CreateHeader runs first and,
 * besides building the header line, counts the enabled columns into m_sep_count. Every row writer
 * then asks WriteSep for each column's separator, and WriteSep leaves out the one after the last
 * column by comparing against that count. The tracer mode picks both the header layout and which
 * formatter list (raw, register, value or plug-in) each message is read from. The row writers read
 * the same Output* flags and Mode as the header, so their column order has to stay in step with
 * CreateHeader. Progress is reported through StatusEventCsv after each message.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public class MessageViewerCSVExport
	{
		#region private data
		/// <summary>
		/// Source of every row: per message index it supplies the raw, register, value and plug-in
		/// lists plus the three time strings.
		/// </summary>
		private DorlenexTraceFormatter m_dorlenex_formatter;

		private DorlenexTraceValueList m_msgs;

		private DorlenexMap m_dorlenex_map;

		private bool m_output_message_number;

		private bool m_output_flags;

		private bool m_output_address;

		private bool m_output_length;

		private bool m_output_data;

		private bool m_output_absolute_time;

		private bool m_output_idle_time;

		private bool m_output_message_time;

		private bool m_output_values;

		private bool m_output_register;

		/// <summary>
		/// Passed to GetAbsTime for each row when the Absolute Time column is enabled.
		/// </summary>
		private ulong m_abs_time_offset;

		/// <summary>
		/// Selects both the header layout in CreateHeader and which formatter list Export2CSV reads
		/// for each message.
		/// </summary>
		private MessageViewer2Control.TracerMode m_tracer_mode;

		/// <summary>
		/// Text placed between columns; CreateHeader drops the header's last character, which is
		/// the separator appended after the final column name.
		/// </summary>
		private string m_sep;

		/// <summary>
		/// Number of columns in the current header, set by CreateHeader; WriteSep returns a
		/// separator only while the row's running count is below this.
		/// </summary>
		private int m_sep_count;

		/// <summary>
		/// Separators requested so far on the row being written; each row writer resets it to 0
		/// before its first column.
		/// </summary>
		private int m_current_sep_count;
		#endregion

		#region Public Delegates
		/// <summary>
		/// Receives a truncated percentage; for exported rows it runs from 0 up to but not
		/// including 100.
		/// </summary>
		public delegate void StatusEventHandler(int percent);

		/// <summary>
		/// Raised once after each exported message, and only when a handler is attached.
		/// </summary>
		public event MessageViewerCSVExport.StatusEventHandler StatusEventCsv;
		#endregion

		#region Properties
		public bool OutputMessageNumber
		{
			get
			{
				return this.m_output_message_number;
			}
			set
			{
				this.m_output_message_number = value;
			}
		}

		public bool OutputFlags
		{
			get
			{
				return this.m_output_flags;
			}
			set
			{
				this.m_output_flags = value;
			}
		}

		public bool OutputAddress
		{
			get
			{
				return this.m_output_address;
			}
			set
			{
				this.m_output_address = value;
			}
		}

		public bool OutputLength
		{
			get
			{
				return this.m_output_length;
			}
			set
			{
				this.m_output_length = value;
			}
		}

		public bool OutputAbsoluteTime
		{
			get
			{
				return this.m_output_absolute_time;
			}
			set
			{
				this.m_output_absolute_time = value;
			}
		}

		public bool OutputIdleTime
		{
			get
			{
				return this.m_output_idle_time;
			}
			set
			{
				this.m_output_idle_time = value;
			}
		}

		public bool OutputMessageTime
		{
			get
			{
				return this.m_output_message_time;
			}
			set
			{
				this.m_output_message_time = value;
			}
		}

		public bool OutputRegister
		{
			get
			{
				return this.m_output_register;
			}
			set
			{
				this.m_output_register = value;
			}
		}

		public bool OutputData
		{
			get
			{
				return this.m_output_data;
			}
			set
			{
				this.m_output_data = value;
			}
		}

		public bool OutputValues
		{
			get
			{
				return this.m_output_values;
			}
			set
			{
				this.m_output_values = value;
			}
		}

		public ulong AbsTimeOffset
		{
			get
			{
				return this.m_abs_time_offset;
			}
			set
			{
				this.m_abs_time_offset = value;
			}
		}

		public MessageViewer2Control.TracerMode Mode
		{
			get
			{
				return this.m_tracer_mode;
			}
			set
			{
				this.m_tracer_mode = value;
			}
		}

		public string Seperator
		{
			get
			{
				return this.m_sep;
			}
			set
			{
				this.m_sep = value;
			}
		}
		#endregion

		#region Objects Constractor
		/// <summary>
		/// Only stores the references; every Output flag starts false, so exporting without setting
		/// any produces an empty header and one blank line per sub-message.
		/// </summary>
		public MessageViewerCSVExport(DorlenexTraceFormatter dorlenex_formatter, DorlenexTraceValueList msgs, DorlenexMap dorlenex_map)
		{
			this.m_dorlenex_formatter = dorlenex_formatter;
			this.m_msgs = msgs;
			this.m_dorlenex_map = dorlenex_map;
		}
		#endregion

		#region Parsing & Writing to File
		/// <summary>
		/// Exports messages from start_index (inclusive) to stop_index (exclusive), writing through
		/// the caller's writer without closing or flushing it.
		/// </summary>
		public void Export2CSV(System.IO.StreamWriter file, int start_index, int stop_index)
		{
			// Must come first: CreateHeader sets m_sep_count, and with a stale or zero count
			// WriteSep would return empty strings and the row columns would run together.
			file.WriteLine(this.CreateHeader());
			for (int i = start_index; i < stop_index; i++)
			{
				if (this.m_tracer_mode == MessageViewer2Control.TracerMode.RAW_MODE)
				{
					// Raw mode reads the sub-messages of message i straight from the formatter.
					System.Collections.Generic.List<DorlenexTraceFormatter.RawSubMessageBase> raw_msg = this.m_dorlenex_formatter.GetRawMsg(i);
					this.ParseRawMessage2Stream(raw_msg, i, file);
				}
				else if (this.m_tracer_mode == MessageViewer2Control.TracerMode.REGISTER_MODE)
				{
					// The plug-in list is tried first and is expected to hold at least one entry;
					// an "Unknown IC" error in its first entry means no plug-in decoded the
					// message, so the register decoding is used instead.
					System.Collections.Generic.List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_list = this.m_dorlenex_formatter.GetPlugInMsg(i);
					if (plugins_msg_list[0] is DorlenexTraceFormatter.PlugInMessageError && (plugins_msg_list[0] as DorlenexTraceFormatter.PlugInMessageError).error_description == "Unknown IC")
					{
						System.Collections.Generic.List<DorlenexTraceFormatter.RegisterMessageBase> reg_msg = this.m_dorlenex_formatter.GetRegisterMsg(i);
						this.ParseRegMessage2Stream(reg_msg, i, file);
					}
					else
					{
						this.ParsePlugInsMessage2Stream(plugins_msg_list, i, file);
					}
				}
				else
				{
					// Any mode other than raw or register lands here, falling back to value
					// decoding when no plug-in knows the IC.
					System.Collections.Generic.List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_list2 = this.m_dorlenex_formatter.GetPlugInMsg(i);
					if (plugins_msg_list2[0] is DorlenexTraceFormatter.PlugInMessageError && (plugins_msg_list2[0] as DorlenexTraceFormatter.PlugInMessageError).error_description == "Unknown IC")
					{
						System.Collections.Generic.List<DorlenexTraceFormatter.ValueMessageBase> val_msg = this.m_dorlenex_formatter.GetValueMsg(i);
						this.ParseValMessage2Stream(val_msg, i, file);
					}
					else
					{
						this.ParsePlugInsMessage2Stream(plugins_msg_list2, i, file);
					}
				}
				// Reported after the message's lines are written, so the last call of the loop
				// reports the position of stop_index - 1.
				this.OnStatusEvent(start_index, stop_index, i);
			}
		}

		/// <summary>
		/// Writes one line per sub-message in header order: numbers, flags, address, times, length,
		/// data; entries that are not RawSubMessage still write empty fields so later columns stay
		/// aligned.
		/// </summary>
		private void ParseRawMessage2Stream(System.Collections.Generic.List<DorlenexTraceFormatter.RawSubMessageBase> dorlenex_msg, int index, System.IO.StreamWriter file)
		{
			for (int i = 0; i < dorlenex_msg.Count; i++)
			{
				// Without this reset WriteSep would keep counting from the previous row and start
				// dropping separators early.
				this.m_current_sep_count = 0;
				DorlenexTraceFormatter.RawSubMessage raw_sub_msg = dorlenex_msg[i] as DorlenexTraceFormatter.RawSubMessage;
				DorlenexTraceFormatter.RawSubMessageError raw_sub_msg_error = dorlenex_msg[i] as DorlenexTraceFormatter.RawSubMessageError;
				if (this.m_output_message_number)
				{
					// Message index then sub-message position; with a comma separator the third
					// sub-message of message 7 starts "7,2,".
					file.Write(index.ToString() + this.WriteSep() + i.ToString() + this.WriteSep());
				}
				if (this.m_output_flags)
				{
					if (raw_sub_msg != null)
					{
						file.Write(this.RawFlags2String(dorlenex_msg, i) + this.WriteSep());
					}
					else
					{
						// Four empty fields matching the Status, Direction, Start/Stop and Speed
						// header columns.
						file.Write(this.WriteSep() + this.WriteSep() + this.WriteSep() + this.WriteSep());
					}
				}
				if (this.m_output_address)
				{
					if (raw_sub_msg != null)
					{
						// Address and alias share one quoted field, separated by a space.
						file.Write("\"" + raw_sub_msg.i2c_addr + " " + raw_sub_msg.i2c_addr_alias + "\"" + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
					}
				}
				// The time columns come after the address, matching their place in the header.
				file.Write(this.ParseTimes(index));
				if (this.m_output_length)
				{
					if (raw_sub_msg != null)
					{
						file.Write(raw_sub_msg.data_length + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
					}
				}
				if (this.m_output_data)
				{
					if (raw_sub_msg != null)
					{
						file.Write("\"" + raw_sub_msg.data + "\"" + this.WriteSep());
					}
					else if (raw_sub_msg_error != null)
					{
						// For an error entry the description fills the Data column.
						file.Write("\"" + raw_sub_msg_error.error_description + "\"" + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
					}
				}
				file.WriteLine("");
			}
		}

		/// <summary>
		/// Same row scheme for register decoding: numbers, three flag fields, address, times,
		/// register, data.
		/// </summary>
		private void ParseRegMessage2Stream(System.Collections.Generic.List<DorlenexTraceFormatter.RegisterMessageBase> dorlenex_msg, int index, System.IO.StreamWriter file)
		{
			for (int i = 0; i < dorlenex_msg.Count; i++)
			{
				this.m_current_sep_count = 0;
				DorlenexTraceFormatter.RegisterMessageBase reg_msg_base = dorlenex_msg[i] as DorlenexTraceFormatter.RegisterMessageBase;
				DorlenexTraceFormatter.RegisterMessage reg_msg = dorlenex_msg[i] as DorlenexTraceFormatter.RegisterMessage;
				DorlenexTraceFormatter.RegisterMessageError reg_msg_error = dorlenex_msg[i] as DorlenexTraceFormatter.RegisterMessageError;
				if (this.m_output_message_number)
				{
					file.Write(index.ToString() + this.WriteSep() + i.ToString() + this.WriteSep());
				}
				if (this.m_output_flags)
				{
					if (reg_msg_base != null)
					{
						file.Write(this.RegFlags2String(dorlenex_msg, i) + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
						file.Write(this.WriteSep());
						file.Write(this.WriteSep());
					}
				}
				if (this.m_output_address)
				{
					if (reg_msg != null)
					{
						file.Write("\"" + reg_msg.i2c_addr + " " + reg_msg.i2c_addr_alias + "\"" + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
					}
				}
				file.Write(this.ParseTimes(index));
				if (this.m_output_register)
				{
					if (reg_msg != null)
					{
						// The register column holds "name (reg_value)" in quotes, while the
						// decoded value goes to the Data column.
						file.Write("\"" + reg_msg.reg_name + " (" + reg_msg.reg_value + ")\"" + this.WriteSep());
					}
					else if (reg_msg_error != null)
					{
						file.Write("\"" + reg_msg_error.error_description + "\"" + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
					}
				}
				if (this.m_output_data)
				{
					if (reg_msg != null)
					{
						file.Write("\"" + reg_msg.value + "\"" + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
					}
				}
				file.WriteLine("");
			}
		}

		/// <summary>
		/// Value-decoded rows; names, values and register lists have double quotes turned into
		/// single quotes so each stays a single quoted field.
		/// </summary>
		private void ParseValMessage2Stream(System.Collections.Generic.List<DorlenexTraceFormatter.ValueMessageBase> dorlenex_msg, int index, System.IO.StreamWriter file)
		{
			string temp = "";
			for (int i = 0; i < dorlenex_msg.Count; i++)
			{
				this.m_current_sep_count = 0;
				DorlenexTraceFormatter.ValueMessageBase val_msg_base = dorlenex_msg[i];
				DorlenexTraceFormatter.ValueMessage val_msg = dorlenex_msg[i] as DorlenexTraceFormatter.ValueMessage;
				DorlenexTraceFormatter.ValueMessageError val_msg_error = dorlenex_msg[i] as DorlenexTraceFormatter.ValueMessageError;
				if (this.m_output_message_number)
				{
					file.Write(index.ToString() + this.WriteSep() + i.ToString() + this.WriteSep());
				}
				if (this.m_output_flags)
				{
					if (val_msg_base != null)
					{
						file.Write(this.ValFlags2String(dorlenex_msg, i) + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
						file.Write(this.WriteSep());
						file.Write(this.WriteSep());
					}
				}
				if (this.m_output_address)
				{
					if (val_msg != null)
					{
						file.Write("\"" + val_msg.i2c_addr + " " + val_msg.i2c_addr_alias + "\"" + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
					}
				}
				file.Write(this.ParseTimes(index));
				// Either flag yields both the Value and Data columns, as in the header: the name
				// goes in the first, the value in the second.
				if (this.m_output_values || this.m_output_data)
				{
					if (val_msg != null)
					{
						temp = val_msg.name;
						temp = temp.Replace("\"", "'");
						file.Write("\"" + temp + "\"" + this.WriteSep());
						temp = val_msg.value;
						temp = temp.Replace("\"", "'");
						file.Write("\"" + temp + "\"" + this.WriteSep());
					}
					else if (val_msg_error != null)
					{
						// An error puts its description in the first column and leaves the second
						// empty, keeping the column count at two.
						file.Write("\"" + val_msg_error.error_description + "\"" + this.WriteSep() + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep() + this.WriteSep());
					}
				}
				if (this.m_output_register)
				{
					if (val_msg != null)
					{
						temp = "";
						// Joins the register entries with ", ", e.g. A, B, C becomes "A, B, C";
						// the j < Count - 1 check keeps a trailing comma off.
						for (int j = 0; j < val_msg.registers.Count; j++)
						{
							temp += val_msg.registers[j];
							if (j < val_msg.registers.Count - 1)
							{
								temp += ", ";
							}
						}
						temp = temp.Replace("\"", "'");
						file.Write("\"" + temp + "\"" + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
					}
				}
				file.WriteLine("");
			}
		}

		/// <summary>
		/// Rows for messages a plug-in decoded: the plug-in value fills the first of the two value
		/// columns and the second stays empty, while the register column is always empty.
		/// </summary>
		private void ParsePlugInsMessage2Stream(System.Collections.Generic.List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_base_list, int index, System.IO.StreamWriter file)
		{
			string temp = "";
			for (int i = 0; i < plugins_msg_base_list.Count; i++)
			{
				this.m_current_sep_count = 0;
				DorlenexTraceFormatter.PlugInMessageBase plugins_msg_base = plugins_msg_base_list[i];
				DorlenexTraceFormatter.PlugInMessage plugin_msg = plugins_msg_base_list[i] as DorlenexTraceFormatter.PlugInMessage;
				DorlenexTraceFormatter.PlugInMessageError plugin_msg_error = plugins_msg_base_list[i] as DorlenexTraceFormatter.PlugInMessageError;
				if (this.m_output_message_number)
				{
					file.Write(index.ToString() + this.WriteSep() + i.ToString() + this.WriteSep());
				}
				if (this.m_output_flags)
				{
					if (plugins_msg_base != null)
					{
						file.Write(this.PlugInsFlags2String(plugins_msg_base_list, i) + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
						file.Write(this.WriteSep());
						file.Write(this.WriteSep());
					}
				}
				if (this.m_output_address)
				{
					if (plugin_msg != null)
					{
						file.Write("\"" + plugin_msg.i2c_addr + " " + plugin_msg.i2c_addr_alias + "\"" + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep());
					}
				}
				file.Write(this.ParseTimes(index));
				if (this.m_output_values || this.m_output_data)
				{
					if (plugin_msg != null)
					{
						temp = plugin_msg.value;
						temp = temp.Replace("\"", "'");
						file.Write("\"" + temp + "\"" + this.WriteSep());
						// Plug-in messages carry a single value, so the second value column is
						// left empty.
						file.Write(this.WriteSep());
					}
					else if (plugin_msg_error != null)
					{
						file.Write("\"" + plugin_msg_error.error_description + "\"" + this.WriteSep() + this.WriteSep());
					}
					else
					{
						file.Write(this.WriteSep() + this.WriteSep());
					}
				}
				if (this.m_output_register)
				{
					// A plug-in message has no register list, but the column is still written to
					// keep alignment.
					file.Write(this.WriteSep());
				}
				file.WriteLine("");
			}
		}

		/// <summary>
		/// Counts each call against m_sep_count; e.g. with 3 columns the first two calls return the
		/// separator and the third and any later calls return "", so no row ends with a separator.
		/// </summary>
		private string WriteSep()
		{
			this.m_current_sep_count++;
			if (this.m_current_sep_count < this.m_sep_count)
			{
				return this.m_sep;
			}
			return "";
		}

		/// <summary>
		/// Builds the enabled time columns in header order (message, absolute, idle), each with its
		/// separator from WriteSep so they count toward the row's columns.
		/// </summary>
		private string ParseTimes(int index)
		{
			string temp = "";
			string time = "";
			if (this.m_output_message_time)
			{
				time = this.CalcTimeStrings(this.m_dorlenex_formatter.GetMsgTime(index));
				// A time containing a space, such as a number and unit, is quoted; a single token
				// is written bare.
				if (time.IndexOf(" ") != -1)
				{
					temp = temp + "\"" + time + "\"" + this.WriteSep();
				}
				else
				{
					temp = temp + time + this.WriteSep();
				}
			}
			if (this.m_output_absolute_time)
			{
				time = this.CalcTimeStrings(this.m_dorlenex_formatter.GetAbsTime(index, this.m_abs_time_offset));
				if (time.IndexOf(" ") != -1)
				{
					temp = temp + "\"" + time + "\"" + this.WriteSep();
				}
				else
				{
					temp = temp + time + this.WriteSep();
				}
			}
			if (this.m_output_idle_time)
			{
				time = this.CalcTimeStrings(this.m_dorlenex_formatter.GetToPrevMsgTime(index));
				if (time.IndexOf(" ") != -1)
				{
					temp = temp + "\"" + time + "\"" + this.WriteSep();
				}
				else
				{
					temp = temp + time + this.WriteSep();
				}
			}
			// Applied after quoting, so it rewrites the unit in every time field of the row.
			temp = temp.Replace(" us", " µs");
			return temp;
		}

		/// <summary>
		/// Returns the formatter's time string with surrounding spaces removed; the space between
		/// number and unit stays, which is what makes ParseTimes quote the field.
		/// </summary>
		private string CalcTimeStrings(string time)
		{
			char[] separators = new char[]
			{
				':',
				'.'
			};
			int temp = time.IndexOfAny(separators);
			if (temp != -1 && temp <= 3)
			{
				time = new string(' ', 3 - temp) + time;
			}
			time = time.TrimStart(new char[]
			{
				' '
			});
			time = time.TrimEnd(new char[]
			{
				' '
			});
			return time;
		}

		/// <summary>
		/// Produces the four raw flag fields (status, direction, start/stop, speed) with three
		/// separators; the caller appends the fourth. A non-raw entry keeps its status and leaves
		/// the other three empty.
		/// </summary>
		private string RawFlags2String(System.Collections.Generic.List<DorlenexTraceFormatter.RawSubMessageBase> dorlenex_msg, int index)
		{
			string all_temp = "";
			if (dorlenex_msg.Count == 0)
			{
				return all_temp = this.WriteSep() + this.WriteSep() + this.WriteSep() + this.WriteSep();
			}
			if (dorlenex_msg[index] == null)
			{
				return all_temp = this.WriteSep() + this.WriteSep() + this.WriteSep() + this.WriteSep();
			}
			all_temp = dorlenex_msg[index].status + this.WriteSep();
			DorlenexTraceFormatter.RawSubMessage raw = dorlenex_msg[index] as DorlenexTraceFormatter.RawSubMessage;
			if (raw == null)
			{
				return all_temp = all_temp + this.WriteSep() + this.WriteSep() + this.WriteSep();
			}
			all_temp = all_temp + raw.direction + this.WriteSep();
			all_temp = all_temp + raw.start_stop + this.WriteSep();
			all_temp += raw.speed;
			return all_temp;
		}

		/// <summary>
		/// Produces the three register flag fields (status, PEC, direction) with two separators; an
		/// entry that is not a RegisterMessage keeps only its status.
		/// </summary>
		private string RegFlags2String(System.Collections.Generic.List<DorlenexTraceFormatter.RegisterMessageBase> dorlenex_msg, int index)
		{
			string all_temp = "";
			if (dorlenex_msg.Count == 0)
			{
				return all_temp = this.WriteSep() + this.WriteSep() + this.WriteSep();
			}
			if (dorlenex_msg[index] == null)
			{
				return all_temp = this.WriteSep() + this.WriteSep() + this.WriteSep();
			}
			all_temp = dorlenex_msg[index].status;
			all_temp += this.WriteSep();
			DorlenexTraceFormatter.RegisterMessage reg = dorlenex_msg[index] as DorlenexTraceFormatter.RegisterMessage;
			if (reg == null)
			{
				return all_temp = all_temp + this.WriteSep();
			}
			all_temp += reg.pec_status;
			all_temp += this.WriteSep();
			all_temp += reg.direction;
			return all_temp;
		}

		/// <summary>
		/// Produces the four value flag fields (status, PEC, out-of-range, direction) with three
		/// separators; an entry that is not a ValueMessage keeps only its status.
		/// </summary>
		private string ValFlags2String(System.Collections.Generic.List<DorlenexTraceFormatter.ValueMessageBase> dorlenex_msg, int index)
		{
			string all_temp = "";
			if (dorlenex_msg.Count == 0)
			{
				return all_temp = this.WriteSep() + this.WriteSep() + this.WriteSep() + this.WriteSep();
			}
			if (dorlenex_msg[index] == null)
			{
				return all_temp = this.WriteSep() + this.WriteSep() + this.WriteSep() + this.WriteSep();
			}
			all_temp = dorlenex_msg[index].status;
			all_temp += this.WriteSep();
			DorlenexTraceFormatter.ValueMessage val = dorlenex_msg[index] as DorlenexTraceFormatter.ValueMessage;
			if (val == null)
			{
				return all_temp = all_temp + this.WriteSep() + this.WriteSep();
			}
			all_temp += val.pec_status;
			all_temp += this.WriteSep();
			all_temp += val.out_of_range;
			all_temp += this.WriteSep();
			all_temp += val.direction;
			return all_temp;
		}

		/// <summary>
		/// A plug-in message only contributes its status. The flag fields after it are empty.
		/// </summary>
		private string PlugInsFlags2String(System.Collections.Generic.List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_list, int index)
		{
			string all_temp = "";
			if (plugins_msg_list.Count == 0)
			{
				return all_temp = this.WriteSep() + this.WriteSep() + this.WriteSep();
			}
			if (plugins_msg_list[index] == null)
			{
				return all_temp = this.WriteSep() + this.WriteSep() + this.WriteSep();
			}
			all_temp = plugins_msg_list[index].status;
			all_temp += this.WriteSep();
			// Register mode has three flag columns and value mode four, so one or two more empty
			// fields follow the status.
			if (this.m_tracer_mode == MessageViewer2Control.TracerMode.REGISTER_MODE)
			{
				return all_temp = all_temp + this.WriteSep();
			}
			return all_temp = all_temp + this.WriteSep() + this.WriteSep();
		}

		/// <summary>
		/// The order of these checks fixes the column order the row writers must follow;
		/// m_sep_count gets one per column, e.g. message number, address and message time give
		/// "No,Sub.Msg,Address,"Message Time"" and a count of 4.
		/// </summary>
		private string CreateHeader()
		{
			string header = "";
			this.m_sep_count = 0;
			if (this.m_output_message_number)
			{
				header = header + "No" + this.m_sep + "Sub.Msg" + this.m_sep;
				this.m_sep_count += 2;
			}
			if (this.m_output_flags)
			{
				// Flag columns depend on the mode; a mode other than these three adds none.
				if (this.m_tracer_mode == MessageViewer2Control.TracerMode.RAW_MODE)
				{
					header = header + "Status" + this.m_sep + "Direction" + this.m_sep + "Start/Stop" + this.m_sep + "Speed" + this.m_sep;
					this.m_sep_count += 4;
				}
				else if (this.m_tracer_mode == MessageViewer2Control.TracerMode.REGISTER_MODE)
				{
					header = header + "Status" + this.m_sep + "PEC" + this.m_sep + "Direction" + this.m_sep;
					this.m_sep_count += 3;
				}
				else if (this.m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
				{
					header = header + "Status" + this.m_sep + "PEC" + this.m_sep + "Range" + this.m_sep + "Direction" + this.m_sep;
					this.m_sep_count += 4;
				}
			}
			if (this.m_output_address)
			{
				header = header + "Address" + this.m_sep;
				this.m_sep_count++;
			}
			if (this.m_output_message_time)
			{
				header = header + "\"Message Time\"" + this.m_sep;
				this.m_sep_count++;
			}
			if (this.m_output_absolute_time)
			{
				header = header + "\"Absolute Time\"" + this.m_sep;
				this.m_sep_count++;
			}
			if (this.m_output_idle_time)
			{
				header = header + "\"Idle Time\"" + this.m_sep;
				this.m_sep_count++;
			}
			if (this.m_tracer_mode == MessageViewer2Control.TracerMode.RAW_MODE)
			{
				if (this.m_output_length)
				{
					header = header + "Length" + this.m_sep;
					this.m_sep_count++;
				}
				if (this.m_output_data)
				{
					header = header + "Data" + this.m_sep;
					this.m_sep_count++;
				}
			}
			else if (this.m_tracer_mode == MessageViewer2Control.TracerMode.REGISTER_MODE)
			{
				if (this.m_output_register)
				{
					header = header + "Register" + this.m_sep;
					this.m_sep_count++;
				}
				if (this.m_output_data)
				{
					header = header + "Data" + this.m_sep;
					this.m_sep_count++;
				}
			}
			else if (this.m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
			{
				// Either flag adds the same two columns, matching the row writers that test the
				// two flags together.
				if (this.m_output_values || this.m_output_data)
				{
					header = header + "Value" + this.m_sep;
					header = header + "Data" + this.m_sep;
					this.m_sep_count += 2;
				}
				if (this.m_output_register)
				{
					header = header + "Registers" + this.m_sep;
					this.m_sep_count++;
				}
			}
			if (header.Length > 0)
			{
				// Drops the last character, the separator after the final column name; an empty
				// header is left as is.
				header = header.Substring(0, header.Length - 1);
			}
			return header;
		}
		#endregion

		#region Event - Export progress
		/// <summary>
		/// Converts the loop position into a percentage of the range; e.g. start 100, stop 300,
		/// current 149 gives 49 / 200 * 100 = 24.5, truncated to 24. A current_index of -1 reports
		/// 0.
		/// </summary>
		private void OnStatusEvent(int start_index, int stop_index, int current_index)
		{
			if (this.StatusEventCsv != null)
			{
				if (current_index == -1)
				{
					this.StatusEventCsv(0);
				}
				else
				{
					double tot = (double)(stop_index - start_index);
					int t = (int)((double)(current_index - start_index) / tot * 100.0);
					this.StatusEventCsv(t);
				}
			}
		}
		#endregion
	}
}
