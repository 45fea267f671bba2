/*
 * Exports a range of captured trace messages to a text file laid out by a user-supplied format
 * definition, and loads or saves whole trace logs through TraceLogFile. SaveUserFormat tokenizes
 * the format file with parse_FormatString, then cuts the message list into messages. Each message
 * begins at a Start entry and ends at the next Start, Stop or Error entry. write_Message prints
 * one line per message, expanding placeholders with read_AddressByte and write_TraceData.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public class StorageTraceData
	{
		/// <summary>
		/// Splits a definition into literal runs and placeholders, a placeholder being '%', any
		/// digits and one more character: "#%n %8d" gives "#", "%n", " ", "%8d"; a lone trailing
		/// '%' stays its own token.
		/// </summary>
		private static string[] parse_FormatString(string input)
		{
			List<string> l=new List<string>();
			while(input.Length>0)
			{
				if(input.StartsWith("%"))
				{
					if(input.Length==1)
					{
						l.Add(input);
						input="";
					}
					else
					{
						int index=1;
						while(index<input.Length && (input.Substring(index,1).ToCharArray()[0]>='0' && input.Substring(index,1).ToCharArray()[0]<='9'))
							index++;
						l.Add(input.Substring(0,index+1));
						input=input.Substring(index+1);
					}
				}
				else
				{
					if(input.IndexOf("%")>0)
					{
						l.Add(input.Substring(0,input.IndexOf("%")));
						input=input.Substring(input.IndexOf("%"));
					}
					else
					{
						l.Add(input);
						input="";
					}
				}
			}
			string[] sa=new string[l.Count];
			for(int i=0;i<l.Count;i++)
				sa[i]=l[i];
			return sa;
		}
		
		/// <summary>
		/// Returns the first Data entry's byte from start on, or 0 if there is none.
		/// </summary>
		private static byte read_AddressByte(TracerMessageList tmList, int start)
		{
			byte b=0;
			// bit is set to 8 only to end the loop at the first Data entry.
			for(int i=start,bit=0;i<=tmList.LastElementIndex && bit<8;i++)
			{
				if(tmList[i].type==TracerMessageType.Data)
				{
					b=tmList[i].data.data;
					bit=8;
				}
			}
			return b;
		}
		
		/// <summary>
		/// Writes a message's Data bytes as two hex digits plus a space, stopping at a Start, Stop
		/// or Error entry and skipping the first Data byte, which %a and %r read as the address.
		/// line_limit counts characters at 3 per byte, so 12 breaks after every 4 bytes and
		/// ulong.MaxValue never breaks.
		/// </summary>
		private static void write_TraceData(StreamWriter s,ulong line_limit, int start, TracerMessageList tmList)
		{
			bool firstbyte=true;
			byte b=0;
			ulong l=0;
			int i=start;
			ulong rowcount=0;
			// Only such an entry ends the loop, so one must follow start.
			while(tmList[i].type!=TracerMessageType.Start && tmList[i].type!=TracerMessageType.Stop && tmList[i].type!=TracerMessageType.Error)
			{
				if(l==0)
				{
					b=0;
				}
				if(tmList[i].type==TracerMessageType.Data)
				{
					l=0;
					b=tmList[i].data.data;
					if(firstbyte)
					{
						firstbyte=false;
					}
					else
					{
						s.Write(b.ToString("X2") +" ");
						rowcount+=3;
					}
				}
				if(rowcount>=line_limit)
				{
					rowcount=0;
					s.WriteLine("");
				}
				i++;
			}
		}
		
		/// <summary>
		/// Expands each placeholder by its last character, case-insensitive; %m and unknown letters
		/// write nothing.
		/// </summary>
		private static void write_Message(StreamWriter w,TracerMessageList tmList, int start, int end, string[] format, int number, int bytecount)
		{
			for(int f=0;f<format.Length;f++)
			{
				if(format[f][0]!='%')
					w.Write(format[f]);
				else
				{
					char c=format[f][format[f].Length-1];
					switch(c)
					{
						// The address byte with bit 0 cleared, in four hex digits: 0xA1 prints
						// 00A0.
						case 'a':	case 'A':	w.Write((read_AddressByte(tmList,start+1) & ~(1)).ToString("X4"));	break;
						case 'd':	case 'D':	
							// The digits of "%12d" become the line limit.
							if(format[f].Length==2)	// Format is '%d'
								write_TraceData(w,ulong.MaxValue,start+1,tmList);
							else
								write_TraceData(w,ulong.Parse(format[f].Substring(1,format[f].Length-2)),start+1,tmList);
							break;
						// bytecount includes the address byte, so three Data entries print 0002.
						case 'l':	case 'L':	w.Write(((ulong)bytecount -1).ToString("X4"));	break;
						case 'm':	case 'M':	break;
						case 'n':	case 'N':	w.Write(((ulong)number).ToString("X4"));	break;
						case 'r':	case 'R':	
							if((read_AddressByte(tmList,start+1) & 1) == 1)
								w.Write("R");
							else
								w.Write("W");
							break;
						case 's':	case 'S':	
							// end is the closing entry, so Err appears only for an Error entry.
							if(tmList[end].type==TracerMessageType.Error)
								w.Write("Err");	
							else
								w.Write("OK");
							break;
						default:	;break;
					}
				}
			}
			w.WriteLine("");
		}

		/// <summary>
		/// On open, parse, create or write failure it reports through Framework.ExceptionHandler
		/// and returns false; on abort.Abort it closes the partly written file and returns false
		/// without a report. Messages are numbered from 0.
		/// </summary>
		public static bool SaveUserFormat(SynchronizeAbort abort,string filename, string formatDefinition, TracerMessageList tmList, AdcDataList adList, HardwareInfo hwInfo, int startIndex, int endIndex)
		{
			StreamReader sr=null;
			try
			{
				sr=new StreamReader(formatDefinition);
			}
			catch(Exception ex)
			{
				Framework.ExceptionHandler(ex,"File " + formatDefinition + " cannot be opened.", "StorageTraceData", "SaveUserFormat(...)", Framework.EExceptionPriority.LOW);
				return false;
			}
			string[] format=null;
			try
			{
				format=parse_FormatString(sr.ReadToEnd());
			}
			catch(Exception ex)
			{
				Framework.ExceptionHandler(ex,"File cannot be parsed.", "StorageTraceData", "SaveUserFormat(...)", Framework.EExceptionPriority.LOW);
				sr.Close();
				return false;
			}
			sr.Close();
			
			StreamWriter sw=null;
			try
			{
				sw=new StreamWriter(filename);
			}
			catch(Exception ex)
			{
				Framework.ExceptionHandler(ex,"File " + filename + " cannot be created.", "StorageTraceData", "SaveUserFormat(...)", Framework.EExceptionPriority.LOW);
				return false;
			}
			try
			{
				int i=startIndex;
				int start=0,end=0, number=0;
				int bytecount=0;
				while(i<endIndex)
				{
					if(tmList[i].type!=TracerMessageType.Start)
					{
						i=i+1;
					}
					else
					{
						bytecount=0;

						start=i;
						end=i+1;
						// A message whose closing entry is not found before endIndex is not
						// written.
						while(end<endIndex)
						{
							// i follows end so the outer loop resumes at the closing entry; a
							// closing Start then opens the next message.
							i=end;
							if(tmList[end].type==TracerMessageType.Stop || tmList[end].type==TracerMessageType.Start || tmList[end].type==TracerMessageType.Error)
							{
								// bytecount grows by 8 per Data entry, so this is the Data entry
								// count.
								write_Message(sw,tmList,start,end,format,number,(int)bytecount/8);
								bytecount=0;
								number++;
								break;
							}
							if(tmList[end].type==TracerMessageType.Data)
								bytecount+=8;
							end++;
							if(abort.Abort)
							{
								sw.Close();
								return false;
							}
						}
						// If start was the last entry before endIndex, i never moved, and this
						// keeps the same Start from being revisited forever.
						if(i==start)
							i++;
					}
					if(abort.Abort)
					{
						sw.Close();
						return false;
					}
				}
				sw.Close();
				return true;
			}
			catch(Exception ex)
			{
				sw.Close();
				Framework.ExceptionHandler(ex,"File " + filename + " cannot be created.", "StorageTraceData", "SaveUserFormat(...)", Framework.EExceptionPriority.LOW);
				return false;
			}
		}

		public static bool SaveXml(AbortDialogManager manager, string filename, BoardValues board_values, int startIndex, int endIndex)
		{
			return TraceLogFile.WriteTraceFile(manager, filename,
			                                   board_values.TracerValues.TracerMessagelist,
			                                   board_values.AdcDataList,
			                                   board_values.TracerValues.TestpinList,
			                                   board_values.BoardHardwareInfo,
			                                   startIndex,endIndex);
		}

		public static bool LoadHWInfo(AbortDialog abort_dialog, string filename, ref HardwareInfo hardware_info)
		{
			// Passes null for the three lists and the encoding, then repeats with Unicode only if
			// this fails.
			bool output = TraceLogFile.ReadTraceFile(abort_dialog, filename, null, null, null, ref hardware_info, null);
			/* try unicode */
			if (!output)
			{
				output = TraceLogFile.ReadTraceFile(abort_dialog, filename, null, null, null, ref hardware_info, 
			                                    System.Text.Encoding.Unicode); 
			}

			return output;
		}
		
		
		public static bool Load(AbortDialog abort_dialog, string filename, BoardValues board_values)
		{
			bool output = false;
			// A local serves as the ref argument and is stored back after both attempts, even when
			// reading fails.
			HardwareInfo hw = board_values.BoardHardwareInfo;
            output = TraceLogFile.ReadTraceFile(abort_dialog, filename, 
			                                    board_values.TracerValues.TracerMessagelist,
			                                    board_values.AdcDataList,
			                                    board_values.TracerValues.TestpinList,
			                                    ref hw,
			                                    null);
			/* try unicode */
			if (!output)
			{
				output = TraceLogFile.ReadTraceFile(abort_dialog, filename, 
			                                    board_values.TracerValues.TracerMessagelist,
			                                    board_values.AdcDataList,
			                                    board_values.TracerValues.TestpinList,
			                                    ref hw,
			                                    System.Text.Encoding.Unicode);
			}
			
			board_values.BoardHardwareInfo = hw;
			return output;
		}
    }
}
