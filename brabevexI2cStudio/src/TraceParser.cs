/*
 * Parses one logical I2C transfer from a tracer message list per call and exposes the outcome
 * through read-only properties. A caller sets Input and NumDataBytes, sets LineNumber to an index
 * into StartReferences, then calls parseLine. parseLine resets every result and derives timing
 * from the nearest delimiter messages before and after the line start. It then walks messages
 * until a stop, a repeated start, data loss or an unknown type ends the transfer. The first bytes
 * are decoded as an address or high-speed token and the rest become a hex string; buffers persist
 * between calls and grow only when NumDataBytes does.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// This class provides the «I2C trace message parser».
	/// </summary>
	internal class TraceParser
	{
		#region "Fields"
			TracerMessageList		m_tmList;
			/// <summary>
			/// Maximum number of data bytes kept for the data string; the buffers hold two more for
			/// address bytes.
			/// </summary>
			int						m_numDataBytes;
		
			int						m_resultFirstNACK;
			int						m_resultLastNACK;
			int						m_resultNACKCount;	
			bool					m_resultIsStopAvailable;
			bool					m_resultIsStartAvailable;
			bool					m_resultIs10Bit;
			bool					m_resultIs10BitCombined;
			bool					m_resultIsAddressComplete;
			short					m_resultSlaveAddress;
			bool					m_resultReadAccess;
			string					m_resultData;
			int						m_resultTotalDataBytes;
			int						m_lineNumber;		
			bool					m_resultIsDataLost;
			bool					m_resultErrorOccurred;
			bool					m_resultParseError;
			/// <summary>
			/// During a parse, becomes true once a NACK is seen, after which any further data byte
			/// is flagged as an error.
			/// </summary>
			bool					m_resultIsNotAcknowledged = true;
			/// <summary>
			/// Timestamp of the first delimiter at or after the line start; m_EndTime holds the
			/// last BOS, NACK or stop, and MessageTime is their difference.
			/// </summary>
			ulong					m_StartTime = 0;
			ulong					m_EndTime = 0;
			/// <summary>
			/// Time from the delimiter before the line to m_StartTime, exposed as StartTime.
			/// </summary>
			ulong					m_RelStartTime = 0;
			byte					m_resultHighSpeedToken = 0;

			/// <summary>
			/// Raw bytes of the current line; index 0 is the first byte after the start, normally
			/// the address.
			/// </summary>
			private byte[]			data_frames = null;
			private char[]			char_output = null;
		#endregion
		#region "Properties"
			public TracerMessageList Input
			{
				set { m_tmList = value; }
			}

			public int NumDataBytes
			{
				set { m_numDataBytes = value; }
			}

			public int LineNumber
			{
				get { return m_lineNumber; }
				set { m_lineNumber = value; }
			}

			public ulong StartTime
			{
				get { return m_RelStartTime;	}
			}

			public ulong MessageTime
			{
				get 
				{ 
					// Returns 0 when no ending message set m_EndTime, since it then stays 0, or
					// when the times are out of order.
					if (m_EndTime >= m_StartTime)
					{
						return (m_EndTime - m_StartTime);
					}
					return 0;
				}
			}

			public bool CheckStop
			{
				get { return m_resultIsStopAvailable; }
			}

			public bool CheckStart
			{
				get { return m_resultIsStartAvailable; }
			}

			public bool IsReadAccess
			{
				get { return m_resultReadAccess;	}
			}

			public bool Is10BitAddress
			{
				get { return m_resultIs10Bit; }
			}

			public bool Is10BitCombined
			{
				get { return m_resultIs10BitCombined; }
			}

			public bool IsAddressComplete
			{
				get { return m_resultIsAddressComplete; }
			}

			public short SlaveAddress
			{
				get 
				{
					// Bit 0 is cleared, or bit 8 for a two-byte 10-bit value. Example: bytes 0xF2,
					// 0x34 give 0xF234, which the mask leaves unchanged; a 7-bit byte 0xA1 gives
					// 0xA0. With no bytes, the field stays Int16.MaxValue and this returns 0xFE.
					if (m_resultIs10BitCombined)
					{
						return (short)(m_resultSlaveAddress & 0xFE);
					}
					else if (m_resultIs10Bit)
					{
						return (short)(m_resultSlaveAddress & 0xFEFF);
					}
					else
					{
						return (short)(m_resultSlaveAddress & 0xFE);
					}
				}
			}

			public string DataString
			{
				get { return m_resultData; }
			}

			public int TotalDataBytes		
			{				
				get { return m_resultTotalDataBytes; }			
			}

			public bool IsDataLost
			{
				get { return m_resultIsDataLost; }
			}

			public bool ErrorOccurred
			{
				get { return m_resultErrorOccurred; }
			}

			public bool ParseError
			{
				get { return m_resultParseError; }
			}

			public int FirstNACK
			{
				get { return m_resultFirstNACK; }
			}

			public int LastNACK
			{
				get { return m_resultLastNACK; }
			}

			public int NACKCount
			{
				get { return m_resultNACKCount; }
			}

			public byte HighSpeedToken
			{
				get {return m_resultHighSpeedToken;}
			}
		#endregion




		/// <summary>
		/// Constructor
		/// </summary>
		public TraceParser()
		{
			m_tmList = null;
			m_numDataBytes = 0;			
			m_lineNumber = 0;
			m_resultIsStopAvailable = false;
			m_resultIsStartAvailable = false;
			m_resultIs10Bit = false;
			m_resultIs10BitCombined = false;
			m_resultIsAddressComplete = false;
			m_resultData = "";

			// Until the first parseLine call, the error flags read true.
			m_resultIsDataLost = true;
			m_resultErrorOccurred = true;
			m_resultParseError = true;
			m_resultIsNotAcknowledged = true;

			m_resultHighSpeedToken = 0;
			m_resultTotalDataBytes = 0;

			data_frames = null;
			char_output = null;
		}




		/// <summary>
		/// Parses the trace message list to recognize I2C communications.
		/// </summary>
		public void parseLine()
		{
			bool flag = false;
			int  search_limit;
			int	 line_no;
			int  data_offset = 0;
			int  message_max = m_tmList.LastElementIndex;

			TracerMessage message = null, pred_message_obj = null;
			
			// Init.
			m_EndTime = 0;
			m_StartTime = 0;
			m_RelStartTime = 0;
			m_resultFirstNACK = Int32.MaxValue;
			m_resultLastNACK = 0;
			m_resultNACKCount = 0;
			m_resultIsStopAvailable = false;
			m_resultIsStartAvailable = false;
			m_resultIs10Bit = false;
			m_resultIs10BitCombined = false;
			m_resultIsAddressComplete = false;
			m_resultData = "";
			m_resultSlaveAddress = Int16.MaxValue;
			m_resultIsDataLost = false;
			m_resultErrorOccurred = false;
			m_resultParseError = false;
			m_resultIsNotAcknowledged = false;
			m_resultHighSpeedToken = 0;
			m_resultTotalDataBytes = 0;
				
			m_resultTotalDataBytes = 0;

			// Buffers are reused across calls and reallocated only if NumDataBytes has grown; the
			// char buffer needs three characters per byte.
			if (data_frames == null)
			{
				data_frames = new byte[m_numDataBytes + 2];
				char_output = new char[(m_numDataBytes + 2) * 3];
			}
			else if (data_frames.Length < m_numDataBytes + 2)
			{
				data_frames = new byte[m_numDataBytes + 2];
				char_output = new char[(m_numDataBytes + 2) * 3];
			}

			// line_no is the message index where this line starts; if it lies beyond the last
			// element, the timings are still searched but no messages are parsed.
			line_no = m_tmList.StartReferences[m_lineNumber];

			// Messages are parsed only if 'line_no' lies within the trace list.
			if (line_no <= message_max)
			{
				flag = true;
			}

			try
			{
				// Search message with valid absolute time. StartTime contains the time of the message placed at 1 byte
				// before the logical line start, or at 2 bytes in case of 10 bit.
				m_RelStartTime = UInt64.MaxValue;
				if (m_lineNumber > 0)
				{
					search_limit = m_tmList.StartReferences[m_lineNumber - 1];
				}
				else
				{
					search_limit = m_tmList.FirstElementIndex;
				}
				
				// Starts one message before the line and steps back to the nearest BOS, NACK,
				// start or stop; an exception here leaves m_RelStartTime at UInt64.MaxValue.
				int i = 1;

				// While the previous message is no BOS, NACK, start or stop condition.
				while (	m_tmList.get_Item(line_no - i).type != TracerMessageType.INFO_BOS && 
					m_tmList.get_Item(line_no - i).type != TracerMessageType.ERROR_NACK_RESULT && 
						m_tmList.get_Item(line_no - i).type != TracerMessageType.START_CONDITION &&
							m_tmList.get_Item(line_no - i).type != TracerMessageType.STOP_CONDITION)
				{
					i++;			// step back a byte  

					// If start of the message list is reached.
					if (line_no - i < search_limit)
					{
						break;
					}
				}

				m_RelStartTime = m_tmList.get_Item (line_no - i).timestamp;
			}
			catch{}

			try
			{
				// search message with valid absolut time 
				m_StartTime = UInt64.MaxValue;
				// The forward search starts at the line start itself and is bounded by one message
				// before the next line's start, or by the last element for the final line.
				if (m_lineNumber < m_tmList.StartReferences.Count - 1)
				{
					search_limit = System.Math.Max(m_tmList.StartReferences[m_lineNumber + 1] - 1, 0);
				}
				else
				{
					search_limit = m_tmList.LastElementIndex;
				}

				int i = 0;
				while (	m_tmList.get_Item(line_no + i).type != TracerMessageType.INFO_BOS && 
							m_tmList.get_Item(line_no + i).type != TracerMessageType.ERROR_NACK_RESULT &&
								m_tmList.get_Item(line_no + i).type != TracerMessageType.START_CONDITION &&
									m_tmList.get_Item(line_no + i).type != TracerMessageType.STOP_CONDITION)
				{
					i++;			// step forward a byte 
					if (line_no + i > search_limit)
					{
						break;
					}
				}

				m_StartTime = m_tmList.get_Item (line_no + i).timestamp;

			}
			catch{}

			// Turns the earlier delimiter's absolute time into an offset. Example: a delimiter at
			// 1000 and a line start at 1250 give 250; if the earlier time is larger, the result is
			// UInt64.MaxValue.
			if (m_RelStartTime <= m_StartTime)
			{
				m_RelStartTime = m_StartTime - m_RelStartTime;
			}
			else
			{
				m_RelStartTime = UInt64.MaxValue;
			}


			// step through the line until end is reached or exception occurs
			while (flag)
			{
				pred_message_obj = message;
				// line_no moves past the message just read, so reaching message_max ends the loop
				// after this message is handled.
				message = m_tmList.get_Item(line_no++);
				
				if (line_no > message_max)
				{
					flag = false;
				}
				
				switch (message.type)
				{      
					case (TracerMessageType.DATA):
						// Bytes beyond the buffer are left out of the data string but still
						// counted in TotalDataBytes.
						if (data_offset < m_numDataBytes + 2)
						{
							data_frames [data_offset] = message.data;
							data_offset++;
						}
						if (m_resultIsNotAcknowledged)
						{	
							m_resultErrorOccurred = true;
						}
						m_resultTotalDataBytes++;
						break;
	
					case (TracerMessageType.INFO_BOS):
						m_EndTime = message.timestamp;
						if (pred_message_obj != null)
						{
							// A BOS must follow a data byte; any other predecessor is a parse
							// error.
							if (pred_message_obj.type != TracerMessageType.DATA)
							{
								m_resultParseError = true;
							}
						}
						break;
         
					case (TracerMessageType.ERROR_NACK_RESULT):
						m_EndTime = message.timestamp;
						// NACK positions are indexes into data_frames of the byte just received: a
						// NACK after only the address gives 0, and a NACK before any byte gives
						// -1.
						if (m_resultFirstNACK > data_offset - 1)
						{
							m_resultFirstNACK = data_offset - 1;
						}
						m_resultLastNACK = data_offset - 1;
						m_resultNACKCount++;

						if (m_resultIsStartAvailable)
						{
							if (data_offset <= 0)			// address was not received 
							{
								m_resultParseError = true;
							}
							else if (((data_frames[0] & 0x01) == 0) || (data_offset == 1))		
								// verify HS token only if data format is okay
							{
								// Only when a start opened the line, a NACK passes only after a
								// first byte from 0x08 to 0x0F (shifted value 4 to 7); anything
								// else is an error. The check is skipped when the first byte has
								// its read bit set and more bytes followed.
								if (((data_frames[0] >> 1) < 4) || ((data_frames[0] >> 1) > 7))
								{
									m_resultErrorOccurred = true;
								}
							}
						}
						m_resultIsNotAcknowledged = true;
						break;
         
					case (TracerMessageType.START_CONDITION):
						// A start as the first message opens the line; a later start is a repeated
						// start and ends this line before it.
						if (pred_message_obj != null)
						{
							flag = false;
						}
						else
						{
							m_resultIsStartAvailable = true;
						}
						break;

					case (TracerMessageType.STOP_CONDITION):
						m_EndTime = message.timestamp;
						if (pred_message_obj != null)
						{
							// A stop is expected right after a BOS or NACK; any other predecessor
							// flags an error, though the stop still ends the line.
							if ((pred_message_obj.type != TracerMessageType.INFO_BOS) && 
								(pred_message_obj.type != TracerMessageType.ERROR_NACK_RESULT))
							{
								m_resultErrorOccurred = true;
							}
						}
						flag = false;
						m_resultIsStopAvailable = true;
						break;

					case (TracerMessageType.SLAVE_DATA_LOST):
						flag = false;
						m_resultIsDataLost = true;
						break;

					default:
						m_resultErrorOccurred = true;
						flag = false;
						break;
				}
			}

			// After a start, a NACKed first byte from 0x08 to 0x0F is taken as a high-speed token.
			// The early return leaves the address fields unset and the data string empty, and
			// extra bytes after the token are an error.
			if (m_resultIsStartAvailable && data_offset >= 1 && 
				((data_frames[0] & 0xF8) == 0x08) && m_resultIsNotAcknowledged)
			{
				if (data_offset > 1)		// high speed mode error found (with NACK. continue...)
				{
					m_resultErrorOccurred = true;
				}

				m_resultHighSpeedToken = data_frames[0];
				
				// Mark slave address for computing stastics in next step
				m_resultSlaveAddress = (short)data_frames[0];		
				return;
			}	
			else
			{
				// address search
				if (data_offset >= 1)
				{
					if (((data_frames[0] & 0x01) == 0x01))
					{
						m_resultReadAccess = true;
					}
					else
					{
						m_resultReadAccess = false;
					}

					// The mask 0xF9 keeps the upper five bits and bit 0. Example: 0xF1 or 0xF7
					// match the combined form, complete with one byte; 0xF0 or 0xF6 start a 10-bit
					// address that needs a second byte; every other value is a single 7-bit
					// address byte.
					if ((data_frames[0] & 0xF9) == 0xF1)		// 10 bit combined address
					{
						m_resultIs10BitCombined = true;
						m_resultIsAddressComplete = true;
						m_resultSlaveAddress = data_frames[0];
					} 
					else if ((data_frames[0] & 0xF9) == 0xF0)   // 10 bit address 
					{
						m_resultIs10Bit = true;
						m_resultSlaveAddress = (short)data_frames[0];
						if (data_offset >= 2)
						{
							m_resultIsAddressComplete = true;
							// The first byte moves to the high byte and the second fills the low
							// byte, e.g. 0xF2, 0x34 give 0xF234; the short casts keep the bit
							// pattern.
							m_resultSlaveAddress = (short)(((short)(m_resultSlaveAddress << 8)) | ((short)data_frames[1]));
						}
					}
					else			// 7 bit address
					{
						m_resultIsAddressComplete = true;
						m_resultSlaveAddress = data_frames[0];
					}
				}
			}

			int data_index = 0;

			// compute data string
			if (m_resultIsAddressComplete)
			{
				// Address bytes are skipped only when the address is complete, so an incomplete
				// 10-bit address leaves its byte in the data string.
				data_index = 1;
				if (m_resultIs10Bit)	// 10 bit address is 2 bytes long
				{
					data_index = 2;
				}
			}

			int index = 0;
			byte nibbleValue;
			
			// Each byte becomes two upper-case hex digits and a space, high nibble first; the
			// index limit caps the string at NumDataBytes bytes.
			while (data_index < data_offset && index < m_numDataBytes * 3)		// number of received data bytes
			{
				nibbleValue = (byte) (data_frames[data_index] % 16);

				if (nibbleValue < 10)
				{
					char_output[index + 1] = (char)('0' + nibbleValue);
				}
				else
				{
					char_output[index + 1] = (char)('A' + (nibbleValue - 10));
				}

				nibbleValue = (byte) (data_frames[data_index] / 16);

				if (nibbleValue < 10)
				{
					char_output [index] = (char)('0' + nibbleValue);
				}
				else
				{
					char_output [index] = (char)('A' + (nibbleValue - 10));
				}

				char_output [index + 2] = ' ';

				data_index ++;
				index += 3;
			}

			if (index > 1)
			{
				// index - 1 drops the trailing space. Example: bytes 0x3C, 0x0A give index 6 and
				// the string 3C 0A.
				m_resultData = new string (char_output, 0, index - 1);
			}
			else
			{
				m_resultData = "";
			}
		}
	}
}
