/*
 * Writes a range of traced I2C messages as an XHTML 1.0 Strict table to a caller-supplied
 * StreamWriter, with one table row per sub message. The caller sets the column flags, the time
 * offset and the tracer mode, then calls Export2XHtml. That method writes the document head, style
 * sheet and header row, fetches each message from the formatter by index and hands it to one of
 * four row writers, then adds a footer with board data and the generation time. The header row and
 * the row writers read the same flags and mode, so the columns they emit must stay in the same
 * order and count. Cells that cover all sub messages of one message are written once with a
 * rowspan, and progress is raised after each message.
 */
using System;
using System.Collections.Generic;
using System.IO;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	// This class is used to export the current "Message Tracer" data (filtered and with refreshed time) to an "Html" file 
	public class MessageViewerHTMLExport {
		/// <summary>
		/// Source of the per-message sub message lists and time strings; every row writer and
		/// ParseTimes query it by message index.
		/// </summary>
		private DorlenexTraceFormatter m_dorlenex_formatter;
		private DorlenexTraceValueList m_msgs;

		private DorlenexMap m_dorlenex_map;
		/// <summary>
		/// Read only by CreateFooter, for the board type and serial number.
		/// </summary>
		private HardwareInfo m_hw_info;
		
		// A couple of variables must be saved in order to provide the same columns as the filter dialog of
		// the "MessageViewerControl").
		bool m_output_message_number = false;
		bool m_output_flags = false;
		bool m_output_address = false;
		bool m_output_length = false;
		bool m_output_data = false;
		bool m_output_absolute_time = false;
		bool m_output_idle_time = false;
		bool m_output_message_time = false;
		bool m_output_values = false;
		bool m_output_register = false;
		/// <summary>
		/// Passed to the formatter's GetAbsTime, so the Absolute Time column is measured against a
		/// caller-chosen reference.
		/// </summary>
		ulong m_abs_time_offset = 0;
		/// <summary>
		/// Selects the row writer in Export2XHtml, the column set in CreateHeader and the odd-row
		/// background in CreateStyleSheet; raw byte rows are the default.
		/// </summary>
		MessageViewer2Control.TracerMode m_tracer_mode = MessageViewer2Control.TracerMode.RAW_BYTE_MODE;
		
		/// <summary>
		/// Receives a whole-number percentage of the exported range; OnStatusEvent shows how it is
		/// computed.
		/// </summary>
		public delegate void StatusEventHandler(int percent);
		private StatusEventHandler cd;
		/// <summary>
		/// Handlers are stored in the private delegate cd, which OnStatusEvent invokes directly on
		/// the exporting thread, once per exported message.
		/// </summary>
		public event StatusEventHandler StatusEventHtml
		{
			add { cd += value; }
			remove { cd -= value; }
		}
		
		/// <summary>
		/// Each flag switches a column both in CreateHeader and in the row writers; Register,
		/// Values and Data are combined per mode, as described in those methods.
		/// </summary>
		public bool OutputMessageNumber { get { return m_output_message_number; } set { m_output_message_number = value; } }
		public bool OutputFlags { get { return m_output_flags; } set { m_output_flags = value; } }
		public bool OutputAddress { get { return m_output_address; } set { m_output_address = value; } }
		public bool OutputLength { get { return m_output_length; } set { m_output_length = value; } }
		public bool OutputAbsoluteTime { get { return m_output_absolute_time; } set { m_output_absolute_time = value; } }
		public bool OutputIdleTime { get { return m_output_idle_time; } set { m_output_idle_time = value; } }
		public bool OutputMessageTime { get { return m_output_message_time; } set { m_output_message_time = value; } }
		public bool OutputRegister { get { return m_output_register; } set { m_output_register = value; } }
		public bool OutputData { get { return m_output_data; } set { m_output_data = value; } }
		public bool OutputValues { get { return m_output_values; } set { m_output_values = value; } }
		public ulong AbsTimeOffset { get { return m_abs_time_offset; } set { m_abs_time_offset = value; } }
		public MessageViewer2Control.TracerMode Mode { get { return m_tracer_mode; } set { m_tracer_mode = value; } }
		
		// Constructor
		public MessageViewerHTMLExport(DorlenexTraceFormatter dorlenex_formatter, DorlenexTraceValueList msgs, DorlenexMap dorlenex_map, HardwareInfo hw_info) {
			m_dorlenex_formatter = dorlenex_formatter;
			m_msgs = msgs;
			m_dorlenex_map = dorlenex_map;
			m_hw_info = hw_info;
		}

		/// <summary>
		/// Exports the current "Message Tracer" data (filtered and with refreshed time) to an "Html" file.
		/// </summary>
		public void Export2XHtml(StreamWriter file, int start_index, int stop_index, string filename) {

			// create the xhtml header
			file.WriteLine(CreateHtmlHeader());

			// create the head with title and internal style sheet
			file.WriteLine(CreateTitle(filename));
			
			// Start again with Body
			file.WriteLine("<body>\r\n");

			// create the table for the messages
			file.WriteLine("<table class=\"data\">\r\n");

			// create the header of the table
			file.WriteLine(CreateHeader());

			// These are declared once outside the loop and refilled for each message; only the
			// list matching the current mode and plug-in outcome is used.
			List<DorlenexTraceFormatter.RawSubMessageBase> dorlenex_rawmsg;
			List<DorlenexTraceFormatter.RegisterMessageBase> dorlenex_regmsg;
			List<DorlenexTraceFormatter.ValueMessageBase> dorlenex_valmsg;
			List<DorlenexTraceFormatter.PlugInMessageBase> dorlenex_plugmsg;
			DorlenexTraceFormatter.PlugInMessageError pmsg_err;
						
			// stop_index is exclusive: start 10 and stop 13 export messages 10, 11 and 12. The
			// writer is neither flushed nor closed here, so the caller keeps ownership of it.
			for (int index=start_index; index<stop_index; index++) {
				switch (m_tracer_mode) {
					case MessageViewer2Control.TracerMode.RAW_BYTE_MODE:
						dorlenex_rawmsg = m_dorlenex_formatter.GetRawMsg(index);
						ParseRawMessage2Stream(dorlenex_rawmsg,index,file);
						break;
					case MessageViewer2Control.TracerMode.REGISTER_MODE:
						dorlenex_plugmsg = m_dorlenex_formatter.GetPlugInMsg(index);
						// Only the first plug-in entry is inspected. When it is an error whose
						// description is exactly "Unknown IC", the formatter's register view is
						// written instead. Any other result, including other errors, goes to the
						// plug-in writer.
						pmsg_err = dorlenex_plugmsg[0] as DorlenexTraceFormatter.PlugInMessageError;
						if (pmsg_err != null && pmsg_err.error_description == "Unknown IC") {
							dorlenex_regmsg = m_dorlenex_formatter.GetRegisterMsg(index);
							ParseRegMessage2Stream(dorlenex_regmsg,index,file);
						} else {
							ParsePlugInsMessage2Stream(dorlenex_plugmsg,index,file);
						}
						break;
					// Every mode other than raw byte and register, VALUE_MODE included, lands
					// here. It falls back to the value view rather than the register view.
					default:
						dorlenex_plugmsg = m_dorlenex_formatter.GetPlugInMsg(index);
						pmsg_err = dorlenex_plugmsg[0] as DorlenexTraceFormatter.PlugInMessageError;
						if (pmsg_err != null && pmsg_err.error_description == "Unknown IC") {
							dorlenex_valmsg = m_dorlenex_formatter.GetValueMsg(index);
							ParseValMessage2Stream(dorlenex_valmsg,index,file);
						} else {
							ParsePlugInsMessage2Stream(dorlenex_plugmsg,index,file);
						}
						break;
				}
				// Raised after the message's rows are written, so a handler only ever sees
				// progress for completed messages.
				OnStatusEvent(start_index,stop_index,index);
			}

			// close the table for the messages
			file.WriteLine("</table>\r\n");

			// add link to the vendor homepage to the footer of the file
			file.WriteLine(CreateFooter());

			// closing </body> tag
			file.WriteLine("</body>\r\n");

			// closing </html> tag
			file.WriteLine(CloseHtml());
		}

		/// <summary>
		/// Method which used if the message was reconstructed on base of a BODD ("Raw Byte Mode")
		/// </summary>
		private void ParseRawMessage2Stream(List<DorlenexTraceFormatter.RawSubMessageBase> dorlenex_msg, int index, StreamWriter file)
		{
			string actual_i2c = "";
			string i2c_str = "";
			// Int32.MinValue makes the first valid sub message start an address run. Afterwards it
			// holds the index just past the current run, and sub messages below it are already
			// covered by the address cell's rowspan.
			int last_valid_i2c_index = Int32.MinValue;
			
			for (int i=0; i<dorlenex_msg.Count; i++) {				
				DorlenexTraceFormatter.RawSubMessage tmp_msg = dorlenex_msg[i] as DorlenexTraceFormatter.RawSubMessage;
				DorlenexTraceFormatter.RawSubMessageError error_msg = dorlenex_msg[i] as DorlenexTraceFormatter.RawSubMessageError;
				
				// Any entry that is not a RawSubMessage gets the err class. The others alternate
				// by message index, not sub message index, so all rows of one message share a
				// background.
				if (tmp_msg == null)			
					file.Write("<tr class=\"err\">\r\n");
				else if (index % 2 == 1)
					file.Write("<tr class=\"odd\">\r\n");
				else
					file.Write("<tr class=\"even\">\r\n");
				
				if (m_output_message_number) {
					// The message number is written once, with a rowspan equal to the sub message
					// count, so later rows of the message omit that cell and the columns stay
					// aligned.
					if (i==0)
						file.Write(BuildCell(index.ToString(),"msg_num",0,dorlenex_msg.Count));
					file.Write(BuildCell(i.ToString(),"sub_msg",0,0));
				}
				
				if (m_output_flags) {
					file.Write(RawFlags2String(dorlenex_msg,i));
				}
				
				if (m_output_address) {
					if (tmp_msg==null) {
						file.Write(BuildCell(""));
					} else {
						// Example with sub messages valid, valid, error, valid: at i 0 the loop
						// stops at the error, index 2, giving one address cell with rowspan 2. At
						// i 1 nothing is written because the cell already covers it. At i 2 an
						// empty cell is written, and at i 3 the loop runs to the end, index 4,
						// giving rowspan 1.
						if (i > last_valid_i2c_index) {	

							// The whole run shows the address and alias of its first sub message;
							// the addresses of later sub messages in the run are not read.
							i2c_str = tmp_msg.i2c_addr + " " + tmp_msg.i2c_addr_alias;
							last_valid_i2c_index = i;
							for (;last_valid_i2c_index<dorlenex_msg.Count;last_valid_i2c_index++) {	
								DorlenexTraceFormatter.RawSubMessage tmp_msg_loop = dorlenex_msg[last_valid_i2c_index] as DorlenexTraceFormatter.RawSubMessage;
								if (tmp_msg_loop == null)
									break;
								actual_i2c = i2c_str;
							}

							file.Write(BuildCell(i2c_str,"adr",0,last_valid_i2c_index-i));
						}
					}
				}
				
				// parse the time strings
				if (i==0) {
					// Times are emitted only on the first row, each with a rowspan of the sub
					// message count, in the header order of message, absolute, idle.
					file.Write(ParseTimes(index,dorlenex_msg.Count));
				}
				
				// parse the length string
				if (m_output_length) {
					// Entries without data still get a blank length cell, so the Data column lines
					// up.
					if (tmp_msg!=null) {
						file.Write(BuildCell(tmp_msg.data_length,"data_length",0,0));
					}
					else {
						file.Write(BuildCell(""));
					}
				}
				
				// parse the data string
				if (m_output_data) {
					// The Data column holds the data bytes, the error description for a
					// RawSubMessageError, or a blank for any other entry.
					if (tmp_msg!=null) {
						file.Write(BuildCell(tmp_msg.data,"data",0,0));
					}
					else if (error_msg != null) {
						file.Write(BuildCell(error_msg.error_description,"error_msg",0,0));
					} else {
						file.Write(BuildCell(""));
					}
				}
				
				file.WriteLine("</tr>");
				
			}
		}
		
		/// <summary>
		/// Method which used if the message was reconstructed on base of a register based I2C plugin ("Register Mode")
		/// </summary>
		private void ParseRegMessage2Stream(List<DorlenexTraceFormatter.RegisterMessageBase> dorlenex_msg, int index, StreamWriter file)
		{
			string actual_i2c = "";
			string i2c_str = "";
			int last_valid_i2c_index = Int32.MinValue;
			
			for (int i=0; i<dorlenex_msg.Count; i++) {				
				DorlenexTraceFormatter.RegisterMessage tmp_msg = dorlenex_msg[i] as DorlenexTraceFormatter.RegisterMessage;
				DorlenexTraceFormatter.RegisterMessageBase tmp_msg_base = dorlenex_msg[i];
				DorlenexTraceFormatter.RegisterMessageError error_msg = dorlenex_msg[i] as DorlenexTraceFormatter.RegisterMessageError;
				
				// Unlike raw rows, an entry is marked err only if it is a RegisterMessageError
				// with a non-empty status. Other non-register entries keep the odd or even
				// background.
				if (tmp_msg == null && error_msg != null && tmp_msg_base.status!="")
					file.Write("<tr class=\"err\">\r\n");				
				else if (index % 2 == 1)
					file.Write("<tr class=\"odd\">\r\n");
				else
					file.Write("<tr class=\"even\">\r\n");
				
				if (m_output_message_number) {
					if (i==0)
						file.Write(BuildCell(index.ToString(),"msg_num",0,dorlenex_msg.Count));
					file.Write(BuildCell(i.ToString(),"sub_msg",0,0));
				}
				
				if (m_output_flags) {
					file.Write(RegFlags2String(dorlenex_msg,i));
				}
				
				if (m_output_address) {
					if (tmp_msg==null) {
						file.Write(BuildCell(""));
					} else {
						// This uses the same address-run logic as ParseRawMessage2Stream, with
						// RegisterMessage as the valid type.
						if (i > last_valid_i2c_index) {	

							i2c_str = tmp_msg.i2c_addr + " " + tmp_msg.i2c_addr_alias;
							last_valid_i2c_index = i;
							for (;last_valid_i2c_index<dorlenex_msg.Count;last_valid_i2c_index++) {	
								DorlenexTraceFormatter.RegisterMessage tmp_msg_loop = dorlenex_msg[last_valid_i2c_index] as DorlenexTraceFormatter.RegisterMessage;
								if (tmp_msg_loop == null)
									break;
								actual_i2c = i2c_str;
							}

							file.Write(BuildCell(i2c_str,"adr",0,last_valid_i2c_index-i));
						}
					}
				}
				
				// parse the time strings
				if (i==0) {
					file.Write(ParseTimes(index,dorlenex_msg.Count));
				}
				
				// parse the data
				if (m_output_register || m_output_data) {
					// Register and Data are written as a pair whenever either flag is set,
					// matching CreateHeader. The register cell reads "name (value)", built from
					// reg_name and reg_value.
					if (tmp_msg!=null) {
						file.Write(BuildCell(tmp_msg.reg_name + " (" + tmp_msg.reg_value + ")","registers",0,0));
						file.Write(BuildCell(tmp_msg.value,"data",0,0));
					} else if (error_msg != null) {
						// The error text spans both columns through colspan 2, so only one cell is
						// written in this case.
						file.Write(BuildCell(error_msg.error_description,"error_msg",2,0));						
					} else {
						// Two blanks fill the pair of columns for entries that are neither a
						// register message nor an error.
						file.Write(BuildCell("") + BuildCell(""));
					}
				}
				
				file.WriteLine("</tr>");
				
			}
		}
		
		/// <summary>
		/// Method which used if the message was reconstructed on base of a value based I2C plugin ("Value Mode")
		/// </summary>
		private void ParseValMessage2Stream(List<DorlenexTraceFormatter.ValueMessageBase> dorlenex_msg, int index, StreamWriter file)
		{
			string actual_i2c = "";
			string i2c_str = "";
			int last_valid_i2c_index = Int32.MinValue;
			
			for (int i=0; i<dorlenex_msg.Count; i++) {				
				DorlenexTraceFormatter.ValueMessageBase tmp_msg_base = dorlenex_msg[i];
				DorlenexTraceFormatter.ValueMessage tmp_msg = dorlenex_msg[i] as DorlenexTraceFormatter.ValueMessage;
				DorlenexTraceFormatter.ValueMessageError error_msg = dorlenex_msg[i] as DorlenexTraceFormatter.ValueMessageError;
				
				// This is the same err rule as for register rows, here applied to
				// ValueMessageError.
				if (tmp_msg == null && error_msg != null && tmp_msg_base.status != "")
					file.Write("<tr class=\"err\">\r\n");
				else if (index % 2 == 1) 
					file.Write("<tr class=\"odd\">\r\n");
				else
					file.Write("<tr class=\"even\">\r\n");
				
				if (m_output_message_number) {
					if (i == 0)
						file.Write(BuildCell(index.ToString(),"msg_num",0,dorlenex_msg.Count));
					file.Write(BuildCell(i.ToString(),"sub_msg",0,0));
				}
				
				if (m_output_flags) {
					file.Write(ValFlags2String(dorlenex_msg,i));
				}
				
				if (m_output_address) {
					if (tmp_msg == null) {
						file.Write(BuildCell(""));
					} else {
						// This uses the same address-run logic as ParseRawMessage2Stream, with
						// ValueMessage as the valid type.
						if (i > last_valid_i2c_index) {	

							i2c_str = tmp_msg.i2c_addr + " " + tmp_msg.i2c_addr_alias;
							last_valid_i2c_index = i;
							for (;last_valid_i2c_index<dorlenex_msg.Count;last_valid_i2c_index++) {	
								DorlenexTraceFormatter.ValueMessage tmp_msg_loop = dorlenex_msg[last_valid_i2c_index] as DorlenexTraceFormatter.ValueMessage;
								if (tmp_msg_loop == null)
									break;
								actual_i2c = i2c_str;
							}

							file.Write(BuildCell(i2c_str,"adr",0,last_valid_i2c_index-i));
						}
					}
				}
				
				// parse the time strings
				if (i==0) {
					file.Write(ParseTimes(index,dorlenex_msg.Count));
				}
				
				// parse the data
				if (m_output_values || m_output_data) {
					// Value and Data share one condition and are written as name then value, both
					// with the values class. CreateHeader labels them Value and Data in
					// VALUE_MODE.
					if (tmp_msg != null) {
						file.Write(BuildCell(tmp_msg.name,"values",0,0));
						file.Write(BuildCell(tmp_msg.value,"values",0,0));
					} else if (error_msg != null) {
						// The error text spans the name and value columns through colspan 2.
						file.Write(BuildCell(error_msg.error_description,"error_msg",2,0));						
					} else {
						file.Write(BuildCell("") + BuildCell(""));
					}
				}
				
				// parse the registers
				if (m_output_register) {
					// The registers are joined with CRLF between entries and none after the last,
					// so a list A, B becomes "A", CRLF, "B". The registers class sets no
					// white-space rule, so a browser shows the breaks as spaces.
					if (tmp_msg != null) {
						string regs = "";
						for (int reg_idx=0; reg_idx<tmp_msg.registers.Count; reg_idx++) {
							regs += tmp_msg.registers[reg_idx];
							if (reg_idx < tmp_msg.registers.Count-1)
								regs += "\r\n";
						}
						file.Write(BuildCell(regs, "registers",0,0));
					}
					else
						file.Write(BuildCell(""));
				}
				
				file.WriteLine("</tr>");
				
			}

		}
		
		/// <summary>
		/// Writes rows for messages decoded by a plug-in. Register and value modes use it whenever
		/// the plug-in output is not an "Unknown IC" error.
		/// </summary>
		private void ParsePlugInsMessage2Stream(List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_base_list, int index, StreamWriter file)
		{
			string actual_i2c = "";
			string i2c_str = "";
			int last_valid_i2c_index = Int32.MinValue;
			
			for (int i=0; i<plugins_msg_base_list.Count; i++) {				
				DorlenexTraceFormatter.PlugInMessageBase plugins_msg_base = plugins_msg_base_list[i];
				DorlenexTraceFormatter.PlugInMessage plugins_msg = plugins_msg_base_list[i] as DorlenexTraceFormatter.PlugInMessage;
				DorlenexTraceFormatter.PlugInMessageError plugins_err = plugins_msg_base_list[i] as DorlenexTraceFormatter.PlugInMessageError;
				
				// An entry is marked err only if it is a PlugInMessageError with a non-empty
				// status.
				if (plugins_msg == null && plugins_err != null && plugins_msg_base.status != "")
					file.Write("<tr class=\"err\">\r\n");
				else if (index % 2 == 1) 
					file.Write("<tr class=\"odd\">\r\n");
				else
					file.Write("<tr class=\"even\">\r\n");
				
				if (m_output_message_number) {
					if (i == 0)
						file.Write(BuildCell(index.ToString(),"msg_num",0,plugins_msg_base_list.Count));
					file.Write(BuildCell(i.ToString(),"sub_msg",0,0));
				}
				
				if (m_output_flags) {
					file.Write(PlugInsFlags2String(plugins_msg_base_list,i));
				}
				
				if (m_output_address) {
					if (plugins_msg == null) {
						file.Write(BuildCell(""));
					} else {
						// This uses the same address-run logic as ParseRawMessage2Stream, with
						// PlugInMessage as the valid type.
						if (i > last_valid_i2c_index) {	

							i2c_str = plugins_msg.i2c_addr + " " + plugins_msg.i2c_addr_alias;
							last_valid_i2c_index = i;
							for (;last_valid_i2c_index<plugins_msg_base_list.Count;last_valid_i2c_index++) {	
								DorlenexTraceFormatter.PlugInMessage tmp_msg_loop = plugins_msg_base_list[last_valid_i2c_index] as DorlenexTraceFormatter.PlugInMessage;
								if (tmp_msg_loop == null)
									break;
								actual_i2c = i2c_str;
							}

							file.Write(BuildCell(i2c_str,"adr",0,last_valid_i2c_index-i));
						}
					}
				}
				
				// parse the time strings
				if (i==0) {
					file.Write(ParseTimes(index,plugins_msg_base_list.Count));
				}
				
				// parse the data
				if (m_output_values || m_output_data) {
					if (plugins_msg != null) {
						// The plug-in's value fills both columns through colspan 2. Its plugins
						// class sets white-space:pre, which keeps the value's line breaks and
						// spacing.
						file.Write(BuildCell(plugins_msg.value,"plugins",2,0));
					} else if (plugins_err != null) {
						file.Write(BuildCell(plugins_err.error_description,"error_msg",2,0));						
					} else {
						file.Write(BuildCell("") + BuildCell(""));
					}
				}
				
				// parse the registers
				if (m_output_register) {
					// Plug-in rows carry no register list, so the Register(s) column is always
					// blank here.
					file.Write(BuildCell(""));
				}
				
				file.WriteLine("</tr>");
				
			}

		}
		
        /// <summary>
        /// Creates the XHTML document header.
        /// </summary>
        /// <returns>the html string.</returns>
		private string CreateHtmlHeader()
		{
			// The html element opened here stays open until CloseHtml writes its end tag as the
			// last output of Export2XHtml.
			string str = "";
			str += "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>\r\n";
            str += "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"\r\n";
            str += "\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">\r\n\r\n";
			str += "<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n";
			return str;
		}
		
		private string CreateTitle(string filename)
		{
			string str = "";
			str += "<head>\r\n";
			// The file name is HTML-encoded, so characters such as & or < in it cannot break the
			// markup.
			str += "<title>" + System.Web.HttpUtility.HtmlEncode(filename) + " - brabevex I2C Studio</title>\r\n";
			str += CreateStyleSheet();
			str += "</head>\r\n";
			return str;
		}

		
        private string CreateStyleSheet()
        {
            string str = "";

            str += "<style type=\"text/css\">\r\n";
            // The CDATA markers sit inside CSS comments. An XML parser therefore treats the rules
            // as character data, while a CSS parser ignores the markers.
            str += "\t/* <![CDATA[ */\r\n";
            str += "\t\t* { font-family:sans-serif; font-size:small; vertical-align:top; }\r\n";
            // Only the odd-row background depends on the mode; even rows and error rows look the
            // same in every mode.
            switch (m_tracer_mode) {
                case MessageViewer2Control.TracerMode.RAW_BYTE_MODE:
                    str += "\t\t*.odd { background-color:#E4EEFF; }\r\n";
                    break;
                case MessageViewer2Control.TracerMode.REGISTER_MODE:
                    str += "\t\t*.odd { background-color:#F5F5DC; }\r\n";
                    break;
                default:
                    str += "\t\t*.odd { background-color:#FFEBCD; }\r\n";
                    break;
            }
            str += "\t\t*.even { background-color:#FFFFFF; }\r\n";
            str += "\t\t*.err { background-color:#FF9999; }\r\n";
            str += "\t\tp { text-align:right; }\r\n";
            str += "\t\ttable { border:2px solid black; border-collapse:collapse; }\r\n";
            str += "\t\ttable.data { width:100%; }\r\n";
            str += "\t\ttable.footer { border:0px solid white; width:100%; }\r\n";
            str += "\t\ttable.board_info { border:0px solid white; }\r\n";
            str += "\t\ttd.footer { border:0px solid white; }\r\n";
            str += "\t\tth { border:1px solid black; padding:5px; border-bottom:double; }\r\n";
            str += "\t\ttd { border:1px solid gray; }\r\n";
            // Each td class here matches a type string that the row writers and flag builders pass
            // to BuildCell.
            str += "\t\ttd.msg_num { text-align:right; } /* Message number */\r\n";
            str += "\t\ttd.sub_msg { text-align:right; } /* Submessage number */\r\n";
            str += "\t\ttd.status { text-align:center; } /* Status flag */\r\n";
            str += "\t\ttd.start_stop { text-align:center; } /* Start/Stop flag */\r\n";
            str += "\t\ttd.speed { text-align:center; } /* Speed flag */\r\n";
            str += "\t\ttd.direction { text-align:center; } /* Direction flag */\r\n";
            str += "\t\ttd.pec { text-align:center; } /* PEC flag */\r\n";
            str += "\t\ttd.range { text-align:center; } /* Range flag */\r\n";
            str += "\t\ttd.adr { white-space:nowrap; } /* I2C Address */\r\n";
            str += "\t\ttd.time { white-space:nowrap; text-align:right; } /* Time(s) */\r\n";
            str += "\t\ttd.data_length { text-align:right; } /* Data length */\r\n";
            str += "\t\ttd.data { font-family:monospace; font-size:small; } /* Data */\r\n";
            str += "\t\ttd.registers {  } /* Registers */\r\n";
            str += "\t\ttd.error_msg {  } /* Error message */\r\n";
            str += "\t\ttd.values {  } /* Values */\r\n";
            str += "\t\ttd.plugins { white-space:pre; font-family:monospace; font-size:small; } /* PlugIns */\r\n";
            str += "\t/* ]]> */\r\n";
            str += "</style>\r\n";

            return str;
        }

        /// <summary>
        /// Creates the header of the table
        /// </summary>
        private string CreateHeader() {
            string output;
            // Columns are appended in the order the row writers emit cells: number pair, flags,
            // address, the three times, then the mode-specific data columns. Any change here has
            // to be mirrored there.
            output = "<tr>\r\n";
            if (m_output_message_number) {
                output += BuildHeaderCell("No.");
                output += BuildHeaderCell("Sub. Msg");
            }
            if (m_output_flags) {
            // The flag headers follow each flag builder's cell order. A mode other than the three
            // listed adds no flag headers.
            switch (m_tracer_mode) {
                case MessageViewer2Control.TracerMode.RAW_BYTE_MODE:
                    output += BuildHeaderCell("Status");
                    output += BuildHeaderCell("Dir.");
                    output += BuildHeaderCell("Start/Stop");
                    output += BuildHeaderCell("Speed");
                    break;
                case MessageViewer2Control.TracerMode.REGISTER_MODE:
                    output += BuildHeaderCell("Status");
                    output += BuildHeaderCell("PEC");
                    output += BuildHeaderCell("Dir.");
                    break;
                case MessageViewer2Control.TracerMode.VALUE_MODE:
                    output += BuildHeaderCell("Status");
                    output += BuildHeaderCell("Range");
                    output += BuildHeaderCell("Dir.");
                    break;
                }
            }
            if (m_output_address) {
                output += BuildHeaderCell("Address");
            }
            // The times are listed as message, absolute, idle, to match the order in ParseTimes.
            if (m_output_message_time) {
                output += BuildHeaderCell("Message Time");
            }
            if (m_output_absolute_time) {
                output += BuildHeaderCell("Absolute Time");
            }
            if (m_output_idle_time) {
                output += BuildHeaderCell("Idle Time");
            }
            switch (m_tracer_mode) {
                case MessageViewer2Control.TracerMode.RAW_BYTE_MODE:
                    if (m_output_length) {
                        output += BuildHeaderCell("Length");
                    }
                    if (m_output_data) {
                        output += BuildHeaderCell("Data");
                    }
                    break;
                case MessageViewer2Control.TracerMode.REGISTER_MODE:
                    // Register and Data are both emitted whenever either flag is set, matching
                    // ParseRegMessage2Stream, which writes two cells under the same condition.
                    if (m_output_register || m_output_data) {
                        output += BuildHeaderCell("Register");
                        output += BuildHeaderCell("Data");
                    }
                    break;
                case MessageViewer2Control.TracerMode.VALUE_MODE:
                    if (m_output_values || m_output_data) {
                        output += BuildHeaderCell("Value");
                        output += BuildHeaderCell("Data");
                    }
                    if (m_output_register) {
                        output += BuildHeaderCell("Register(s)");
                    }
                    break;
            }
            output += "</tr>\r\n";

            return output;
        }

		private string BuildHeaderCell(string text) {
            // replace special html-chars with valid html-code
            text = System.Web.HttpUtility.HtmlEncode(text);
			if (text == "") {
				// The numeric entity &#160; is used instead of &nbsp; because XHTML parsed as XML
				// does not define &nbsp;. The non-breaking space keeps empty cells rendered with
				// their borders.
				return "\t<th>&#160;</th>\r\n";
			}
			return "\t<th>" + text + "</th>\r\n";
		}

		/// <summary>
		/// Produces a bare td with no class, colspan or rowspan. Callers mostly pass an empty
		/// string to pad a column.
		/// </summary>
		private string BuildCell(string text) {
			string output = "\t<td";
            // replace special html-chars with valid html-code
            text = System.Web.HttpUtility.HtmlEncode(text);
			
			// Encoding happens before the emptiness test, so only a truly empty input becomes
			// &#160;.
			if (text == "") {
				output += ">&#160;</td>\r\n";
			} else {
				output += ">" + text + "</td>\r\n";
			}
			return output;
		}
		
		/// <summary>
		/// Method which builds a table cell with optional class, colspan and rowspan
		/// </summary>
		private string BuildCell(string text,string type, int colspan, int rowspan) {
			// Only the text is encoded; type goes into the class attribute verbatim. Example:
			// BuildCell("5","msg_num",0,3) yields a td with class msg_num, rowspan 3 and the text
			// 5.
			string output = "";
			// replace special html-chars with valid html-code
			text = System.Web.HttpUtility.HtmlEncode(text);
			
			if (type!="") {
				output = "\t<td class=\"" + type + "\"";
			} else {
				output = "\t<td";
			}
			// A span of 0 leaves the attribute out entirely, so one-cell spans need no attribute.
			if (colspan!=0) {
				output += " colspan=\"" + colspan + "\"";
			}
			if (rowspan!=0) {
				output += " rowspan=\"" + rowspan + "\"";
			}
			if (text == "") {
				output += ">&#160;</td>\r\n";
			} else {
				output += ">" + text + "</td>\r\n";
			}
			return output;
		}
		
		/// <summary>
		/// Method which creates the footer of the file
		/// </summary>
		private string CreateFooter() {
			string output = "";

			// replace special html-chars with valid html-code
			string time_str;
			// The date and time use the current culture's short formats, so the footer text varies
			// with the machine's locale.
			time_str = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
			time_str = System.Web.HttpUtility.HtmlEncode(time_str);
			
			string board_str;
			// The serial number is printed as upper-case hex padded to at least four digits, so 26
			// becomes 001A. The closing parenthesis is added when the cell is written, outside the
			// encoded string.
			board_str = m_hw_info.board_type.ToString() + " " + "(0x" + m_hw_info.serial_number.ToString("X4");
			board_str = System.Web.HttpUtility.HtmlEncode(board_str);

                // A two-cell footer table: the left cell holds a nested table with board type and
                // generation time, and the right cell sits at the bottom edge with the vendor
                // link.
                output = "<table class=\"footer\">\r\n";
                  output += "<tr>\r\n";
                      output += "\t<td class=\"footer\">\r\n";
                      output += "\t<table class=\"board_info\">\r\n";
                      output += "\t<tr>\r\n";
                      output += "\t\t<td class=\"footer\" align=\"left\">Board Type: </td>\r\n";
                      output += "\t\t<td class=\"footer\" align=\"left\">" + board_str + ")</td>\r\n";
                      output += "\t</tr>\r\n";
                      output += "\t<tr>\r\n";
                      output += "\t\t<td class=\"footer\" align=\"left\">Generated At: </td>\r\n";
                      output += "\t\t<td class=\"footer\" align=\"left\">" + time_str + "</td>\r\n";
                      output += "\t</tr>\r\n";
                      output += "\t</table>\r\n";
                      output += "\t</td>\r\n";
                      output += "\t<td class=\"footer\" align=\"right\" valign=\"bottom\"><a href=\"http://www.vendor.example\">Example Systems Ltd</a></td>\r\n";
                  output += "</tr>\r\n";
                  output += "</table>\r\n";

			return output;
		}
		
		/// <summary>
		/// Method which creates the closing of the file
		/// </summary>
		private string CloseHtml()
		{
			// Must be the last output, after the footer and the body end tag.
			return "</html>\r\n";			
		}
		
		/// <summary>
		/// Method which parses the "Flag" information of the messages
		/// </summary>
		private string RawFlags2String(List<DorlenexTraceFormatter.RawSubMessageBase> dorlenex_msg, int index) {
			string output = "";
			// Without this guard, dorlenex_msg[index] would throw on an empty list. Four empty cells
			// keep the row aligned with the four raw flag headers.
			if ((dorlenex_msg == null) || (dorlenex_msg.Count == 0)) {
				return BuildCell("") + BuildCell("") + BuildCell("") + BuildCell("");
			}

			// Reading by index relies on index being below Count; the row writers pass only their
			// loop indices.
			DorlenexTraceFormatter.RawSubMessageBase tmp_msg_base = dorlenex_msg[index];
			if (tmp_msg_base == null) {
				return BuildCell("") + BuildCell("") + BuildCell("") + BuildCell("");
			}

			// Status is written for every entry, error or not, so the Status column is never
			// padded for a non-null entry.
			output = BuildCell(tmp_msg_base.status,"status",0,0);
			
			// if the status was not "OK", no info regarding Direction, StartStop and Speed can be parsed
			DorlenexTraceFormatter.RawSubMessage tmp_msg = dorlenex_msg[index] as DorlenexTraceFormatter.RawSubMessage;
			if (tmp_msg == null)
			{
				// Three blanks stand in for direction, start/stop and speed, so the row keeps four
				// flag cells.
				output += BuildCell("") + BuildCell("") + BuildCell("");
				return output;
			}

			output += BuildCell(tmp_msg.direction,"direction",0,0);
			output += BuildCell(tmp_msg.start_stop,"start_stop",0,0);
			output += BuildCell(tmp_msg.speed,"speed",0,0);

			return output;
		}

		/// <summary>
		/// Writes three flag cells per row in the order status, PEC, direction, matching
		/// CreateHeader. Empty input or a null entry yields three blanks.
		/// </summary>
		private string RegFlags2String(List<DorlenexTraceFormatter.RegisterMessageBase> dorlenex_msg, int index) {
			string output = "";
			if (dorlenex_msg.Count == 0) {
				return BuildCell("") + BuildCell("") + BuildCell("");
			}

			DorlenexTraceFormatter.RegisterMessageBase tmp_msg_base = dorlenex_msg[index];
			if (tmp_msg_base == null) {
				return BuildCell("") + BuildCell("") + BuildCell("");
			}

			output = BuildCell(tmp_msg_base.status,"status",0,0);

			// if the status was not "OK", no info regarding Direction and PEC-Status can be parsed
			DorlenexTraceFormatter.RegisterMessage tmp_msg = dorlenex_msg[index] as DorlenexTraceFormatter.RegisterMessage;
			if (tmp_msg == null)
			{
				output += BuildCell("") + BuildCell("");
				return output;
			}

			output += BuildCell(tmp_msg.pec_status,"pec",0,0);
			output += BuildCell(tmp_msg.direction,"direction",0,0);
			return output;
		}
		
		/// <summary>
		/// Has the same shape as RegFlags2String, with the range cell, read from out_of_range on
		/// ValueMessage entries, in place of PEC.
		/// </summary>
		private string ValFlags2String(List<DorlenexTraceFormatter.ValueMessageBase> dorlenex_msg, int index) {
			string output = "";
			if (dorlenex_msg.Count == 0) {
				return BuildCell("") + BuildCell("") + BuildCell("");
			}
			DorlenexTraceFormatter.ValueMessageBase tmp_msg_base = dorlenex_msg[index];
			if (tmp_msg_base == null) {
				return BuildCell("") + BuildCell("") + BuildCell("");
			}

			output = BuildCell(tmp_msg_base.status,"status",0,0);

			DorlenexTraceFormatter.ValueMessage tmp_msg = dorlenex_msg[index] as DorlenexTraceFormatter.ValueMessage;
			if (tmp_msg == null)
			{
				output += BuildCell("") + BuildCell("");
				return output;
			}

			output += BuildCell(tmp_msg.out_of_range,"range",0,0);
			output += BuildCell(tmp_msg.direction,"direction",0,0);
			return output;
		}

		/// <summary>
		/// Plug-in entries supply only a status here, so the other two flag columns of register or
		/// value mode are always blank.
		/// </summary>
		private string PlugInsFlags2String(List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_base_list, int index) 
		{
			string output = "";
			if (plugins_msg_base_list.Count == 0) {
				return BuildCell("") + BuildCell("") + BuildCell("");
			}
			DorlenexTraceFormatter.PlugInMessageBase plugins_msg_base = plugins_msg_base_list[index];
			if (plugins_msg_base == null) {
				return BuildCell("") + BuildCell("") + BuildCell("");
			}

			output = BuildCell(plugins_msg_base.status,"status",0,0);

				output += BuildCell("") + BuildCell("");
			return output;
		}

		/// <summary>
		/// Method which parses the information of the time strings
		/// </summary>
		private string ParseTimes(int index,int dorlenex_msg_count) {
			string output;
			string time_str = "";
			// Each enabled time gets one cell spanning all sub message rows of the message, which
			// is why the row writers call this only for the first sub message.
			if (m_output_message_time) {
				output = CalcTimeStrings(m_dorlenex_formatter.GetMsgTime(index));
				time_str += BuildCell(output,"time",0,dorlenex_msg_count);
			}
			
			if (m_output_absolute_time) {
				// The formatter applies m_abs_time_offset when it builds the absolute time string.
				output = CalcTimeStrings(m_dorlenex_formatter.GetAbsTime(index, m_abs_time_offset));
				time_str += BuildCell(output,"time",0,dorlenex_msg_count);
			}
			
			if (m_output_idle_time) {
				output = CalcTimeStrings(m_dorlenex_formatter.GetToPrevMsgTime(index));
				time_str += BuildCell(output,"time",0,dorlenex_msg_count);
			}
			
			// replace the special character "micro" with code the valid "html-conform" text
			time_str = time_str.Replace(" us"," µs");
			
			// The micro-sign replacement runs after BuildCell has encoded the text. The character
			// is therefore written unencoded and depends on the writer's encoding, which the
			// header declares as UTF-8.
			return time_str;
		}
		
		/// <summary>
		/// Normalises a formatter time string; the returned string carries no leading or trailing
		/// spaces.
		/// </summary>
		private string CalcTimeStrings(string time) {
			char[] delimiters = new char[] {':','.'};
			int pos = time.IndexOfAny(delimiters);
			if (pos!=-1 && pos <= 3) {
				time = new string(' ',3-pos) + time;
			}
			time = time.TrimStart(' ');
			time = time.TrimEnd(' ');
			return time;
		}
		
		/// <summary>
		/// Reports nothing when no handler is attached. A current_index of -1 reports 0 without
		/// using the range.
		/// </summary>
		private void OnStatusEvent(int start_index,int stop_index,int current_index) {
			if (cd != null)
			{
				if (current_index == -1) {
					cd(0);
					return;
				}
				
				// The span is a double, so the division is not integer, and the cast truncates
				// toward zero. Example: start 0, stop 200, index 99 gives 49.5, reported as 49;
				// the last message, index 199, reports 99.
				double min = stop_index - start_index;
				int percent = (int) ((current_index - start_index) / min * 100);
				cd(percent);
			}
		}
	}
}
