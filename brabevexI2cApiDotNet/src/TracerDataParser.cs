using System;
using System.Runtime.CompilerServices;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Parse a transfer from a trace result list.
	/// </summary>
	sealed partial class TracerDataParser
	{
		/* Msgs is the fastaccess data storage for the trace results.
		 * 
		 * Working on a single message in a trace result list is not possible,
		 * information for a message are scattered over a range of messages.
		 * The member m_index gives the index of the first message.
		 * 
		 * All member functions of this class calculate a specific value
		 * of a variable of ParsedTraceData.
		 * 
		 */

		private TracerMessageList m_msgs;

		/// <summary>
		/// m_index and m_combined_index are indexes into StartReferences, while the m_pos_ members
		/// are positions in the raw message list.
		/// </summary>
		private int m_index;
		private int m_combined_index;
		private int m_pos_start;
		private int m_pos_combined_start;
		private int m_pos_stop;

		// constructor
		public TracerDataParser(TracerMessageList msgs)
		{
			m_msgs = msgs;
		}

		/// <summary>
		/// Parse a transfer from a TracerMessageList.
		/// </summary>
		/// <param name="index">Msg index of the first message of the transfer to parse
		///                     in the TracerMessageList.</param>
		/// <returns>
		/// Returns all parsing results for a single I2C transfer.
		/// </returns>
		public ParsedTraceDataBase Parse(int index)
		{
			// A transfer spans from its own start reference up to one before the next start
			// reference. The last transfer runs to LastElementIndex. Example: with references 0, 5
			// and 9, index 1 covers positions 5 to 8.
			m_index = index;
			m_pos_start = m_msgs.StartReferences[index];
			if(index + 1 < m_msgs.StartReferences.Count)
				m_pos_stop = m_msgs.StartReferences[index + 1] - 1;
			else
				m_pos_stop = m_msgs.LastElementIndex;

			// Only the type of the first message in the range decides whether the range is parsed
			// as an error event or as a transfer.
			switch(m_msgs[m_pos_start].type)
			{
				case TracerMessageType.MSG_I2C_PROTOCOL_ERROR:
				case TracerMessageType.MSG_SMB_POWER_ON:
				case TracerMessageType.MSG_SMB_POWER_OFF:
				case TracerMessageType.MSG_TRACER_RESTARTED:
					return ParseBackendError();
				default:
					return ParseBackend();

			}
		}

		private void ParseFirstDataByteIndex(ParsedTraceData parsed_data)
		{
			if(parsed_data.i2c_address_status ==
				ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
			{
				if(parsed_data.start_cond == true)
				{
					// Skip start cond and repeated start cond messages
					if(m_pos_start + 1 <= m_msgs.LastElementIndex)
					{
						TracerMessage msg = m_msgs[m_pos_start + 1];

						// A data frame right after the start whose upper five bits are 00001 is
						// taken as a repeated start and skipped as well, so the data begins two
						// positions after the start.
						if(msg.type == TracerMessageType.MSG_FRAME_DATA &&
							(msg.data.data & 0xF8) == 0x08)
						{
							// It was a repeated start cond
							parsed_data.first_data_byte_index = m_pos_start + 2;
						}
						else
						{
							parsed_data.first_data_byte_index = m_pos_start + 1;
						}
					}
					else
					{
						parsed_data.first_data_byte_index = m_pos_start + 1;
					}
				}
				else
				{
					// Without a start condition there is nothing to skip, so the data begins at
					// the first message of the range.
					parsed_data.first_data_byte_index = m_pos_start;
				}
			}
			else
			{
				 if(!parsed_data.i2c_address.IsTenBitAddress)
				{
					// For a seven-bit address, the start message and one address frame come before
					// the data.
					parsed_data.first_data_byte_index = m_pos_start + 2;
				}
				else
				{
					if(parsed_data.data_direction == 
						ParsedTraceData.DataDirection.DIRECTION_TX)
					{
						// Address consists of two frames in 10-bit case
						parsed_data.first_data_byte_index = m_pos_start + 3;
					}
					else
					{
						// Address consists of a create 
						// and a comlplete address broadcast only
						parsed_data.first_data_byte_index = m_pos_start + 2;
					}
				}
			}
		}

		private void ParseAddress10BitTx(I2cAddress addr, 
			ref ParsedTraceData.I2cAddressStatus status,
			ref ParsedTraceData.I2cAddressComplete complete)
		{
			TracerMessage msg;
			TracerMessage msg2;
			ushort tmp;
			uint address_data;

			status = ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE;
			complete = ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING;

			// This walks backwards from the current transfer to the first transfer of its combined
			// group, looking for the 10-bit prefix frame. It stops at the first range that does
			// not begin with a start message followed by a data frame.
			for(int i = m_index; i >= m_combined_index; i--)
			{
				int message_start = m_msgs.StartReferences[i];			
				if(m_msgs[message_start].type != TracerMessageType.MSG_FRAME_START)
					break;
			
				msg = m_msgs[message_start + 1];
				if(msg.type != TracerMessageType.MSG_FRAME_DATA)
					break;

				address_data = msg.data.data;
				// Masking with 0xF9 clears the two upper address bits, so any frame of the form
				// 11110xx0 compares equal to 0xF0.
				if((address_data & 0xF9) == 0xF0)
				{
					complete = ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING_10BIT_LSB;

					// msg contains ADDR10-create address
					status =
						(msg.data.confirmation == 
						TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK) 
							? ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK 
							: ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK;

					// Bits 1 and 2 of the prefix frame become bits 8 and 9 of the address.
					// Example: prefix 0xF6 gives (0x06 << 7) = 0x300.
					tmp = (ushort)((address_data & 0x06) << 7);
					addr.SetAddress(tmp, true);

					if(message_start + 2 <= m_msgs.LastElementIndex &&
						(msg2 = m_msgs[message_start + 2]).type == TracerMessageType.MSG_FRAME_DATA)
					{
						address_data = msg2.data.data;
						complete = ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE;

						// msg2 contains first byte of 10-bit address
						addr.SetAddress((ushort)(tmp | address_data), true);

						// If both frames are ACKed the status is OK. If both are confirmed and
						// either is NACKed the status is NACK. If either frame carries no
						// confirmation the status is NO_CONFIRMATION.
						if(msg.data.confirmation ==
							TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK &&
							msg2.data.confirmation ==
							TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK)
						{
							status = ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK;
						}
						else if(msg.data.confirmation != 
							TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE &&
							msg2.data.confirmation != 
							TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE)
						{
							if(msg.data.confirmation ==
								TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK ||
								msg2.data.confirmation ==
								TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK)
							{
								status = ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK;
							}
						}
						else
						{
							status = ParsedTraceData.I2cAddressStatus.
								I2C_ADDRESS_NO_CONFIRMATION;
						}
					}
					// Only the nearest prefix frame is used. Searching further back would pick up
					// an older address.
					break;
				}
			}
		}

		private ParsedTraceData ParseBackend()
		{
			ParsedTraceData parsed_data = new ParsedTraceData();

			// The order of these calls matters. The combined start index must be known before the
			// address is parsed, and the first data byte index needs the start, direction and
			// address already filled in.
			FindCombinedStartIndex();
			ParseStart(parsed_data);
			ParseStop(parsed_data);
			ParseDirection(parsed_data);
			ParseAddress(parsed_data);
			ParseStartTimestamps(parsed_data);
			ParseStopTimestamps(parsed_data);
			ParseMinMaxTimestampDiffs(parsed_data);
			ParseFirstDataByteIndex(parsed_data);
			ParseData(parsed_data);
			ParseSpeed(parsed_data);

			return parsed_data;
		}

		private ParsedTraceDataError ParseBackendError()
		{
			ParsedTraceDataError parsed_data = new ParsedTraceDataError();

			// Error events carry only their timestamps and their type.
			ParseStartTimestamps(parsed_data);
			ParseStopTimestamps(parsed_data);

			switch(m_msgs[m_pos_start].type)
			{
				case TracerMessageType.MSG_I2C_PROTOCOL_ERROR:
					parsed_data.error_type = 
						ParsedTraceDataError.ErrorType.I2C_PROTOCOL_ERROR;
					break;
				case TracerMessageType.MSG_SMB_POWER_ON:
					parsed_data.error_type = 
						ParsedTraceDataError.ErrorType.SMB_POWER_ON;
					break;
				case TracerMessageType.MSG_SMB_POWER_OFF:
					parsed_data.error_type = 
						ParsedTraceDataError.ErrorType.SMB_POWER_OFF;
					break;
				case TracerMessageType.MSG_TRACER_RESTARTED:
					parsed_data.error_type = 
						ParsedTraceDataError.ErrorType.TRACER_RESTARTED;
					break;
			}

			return parsed_data;
		}

		/// <summary>
		/// Finds the first transfer of the combined message that holds the current transfer: a
		/// transfer that follows a repeated start belongs to the message of its predecessor.
		/// </summary>
		private void FindCombinedStartIndex()
		{
			int combined = m_msgs.CombinedStartReferences.GetLowerBound(m_pos_start);
			m_pos_combined_start = m_msgs.CombinedStartReferences.Count > 0
				? m_msgs.CombinedStartReferences[combined] : m_pos_start;
			if(m_pos_combined_start > m_pos_start)
				m_pos_combined_start = m_pos_start;
			m_combined_index = m_msgs.StartReferences.GetLowerBound(m_pos_combined_start);
		}

		private void ParseStart(ParsedTraceData parsed_data)
		{
			parsed_data.start_cond = m_msgs[m_pos_start].type == TracerMessageType.MSG_FRAME_START;
		}

		private void ParseStop(ParsedTraceData parsed_data)
		{
			parsed_data.stop_cond = m_msgs[m_pos_stop].type == TracerMessageType.MSG_FRAME_STOP;
		}

		/// <summary>
		/// The first frame after the start is the address frame; its bit 0 is the R/W bit (a
		/// high-speed master code 00001xxx is a write).
		/// </summary>
		private void ParseDirection(ParsedTraceData parsed_data)
		{
			parsed_data.data_direction = ParsedTraceData.DataDirection.DIRECTION_UNKNOWN;
			if(!parsed_data.start_cond || m_pos_start + 1 > m_pos_stop)
				return;

			TracerMessage msg = m_msgs[m_pos_start + 1];
			if(msg.type != TracerMessageType.MSG_FRAME_DATA)
				return;

			parsed_data.data_direction = ((msg.data.data & 0x01) == 0)
				? ParsedTraceData.DataDirection.DIRECTION_TX
				: ParsedTraceData.DataDirection.DIRECTION_RX;
		}

		/// <summary>
		/// 7-bit addresses come from the address frame, 10-bit addresses (prefix 11110xx) from
		/// ParseAddress10BitTx; the reserved addresses 11111xx are invalid; a high-speed master
		/// code (00001xxx) is no address.
		/// </summary>
		private void ParseAddress(ParsedTraceData parsed_data)
		{
			parsed_data.i2c_address = new I2cAddress(0, false);
			parsed_data.i2c_address_status = ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE;
			parsed_data.i2c_address_complete = ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_MISSING;
			if(parsed_data.data_direction == ParsedTraceData.DataDirection.DIRECTION_UNKNOWN)
				return;

			TracerMessage msg = m_msgs[m_pos_start + 1];
			byte address_data = msg.data.data;
			if((address_data & 0xF8) == 0x08)
				return;
			if((address_data & 0xF8) == 0xF0)
			{
				ParseAddress10BitTx(parsed_data.i2c_address,
					ref parsed_data.i2c_address_status, ref parsed_data.i2c_address_complete);
				return;
			}

			parsed_data.i2c_address.SetAddress((ushort)(address_data >> 1), false);
			parsed_data.i2c_address_complete = ParsedTraceData.I2cAddressComplete.I2C_ADDRESS_COMPLETE;
			if((address_data & 0xF8) == 0xF8)
				parsed_data.i2c_address_status = ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_INVALID;
			else if(msg.data.confirmation == TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK)
				parsed_data.i2c_address_status = ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK;
			else if(msg.data.confirmation == TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK)
				parsed_data.i2c_address_status = ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK;
			else
				parsed_data.i2c_address_status = ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NO_CONFIRMATION;
		}

		private void ParseStartTimestamps(ParsedTraceDataBase parsed_data)
		{
			parsed_data.start_timestamp = m_msgs[m_pos_start].timestamp;
		}

		private void ParseStopTimestamps(ParsedTraceDataBase parsed_data)
		{
			parsed_data.stop_timestamp = m_msgs[m_pos_stop].timestamp;
		}

		/// <summary>
		/// Shortest and longest time between two frames of the transfer; 0 if it has only one.
		/// </summary>
		private void ParseMinMaxTimestampDiffs(ParsedTraceData parsed_data)
		{
			parsed_data.min_timestamp_diff = 0;
			parsed_data.max_timestamp_diff = 0;
			for(int i = m_pos_start + 1; i <= m_pos_stop; i++)
			{
				ulong diff = m_msgs[i].timestamp - m_msgs[i - 1].timestamp;
				if(i == m_pos_start + 1 || diff < parsed_data.min_timestamp_diff)
					parsed_data.min_timestamp_diff = diff;
				if(diff > parsed_data.max_timestamp_diff)
					parsed_data.max_timestamp_diff = diff;
			}
		}

		/// <summary>
		/// Collects the data frames from the first data byte on. A NACK is recorded by its
		/// position in data; on a read the master's NACK of the last byte ends the read and is
		/// no error.
		/// </summary>
		private void ParseData(ParsedTraceData parsed_data)
		{
			parsed_data.data = new ArrayListByte();
			parsed_data.nack_pos = new System.Collections.ArrayList();
			for(int i = parsed_data.first_data_byte_index; i <= m_pos_stop; i++)
			{
				TracerMessage msg = m_msgs[i];
				if(msg.type != TracerMessageType.MSG_FRAME_DATA)
					continue;
				if(msg.data.confirmation == TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK)
					parsed_data.nack_pos.Add(parsed_data.data.Count);
				parsed_data.data.Add(msg.data.data);
			}
			int last = parsed_data.data.Count - 1;
			if(parsed_data.data_direction == ParsedTraceData.DataDirection.DIRECTION_RX &&
				parsed_data.nack_pos.Count > 0 && (int)parsed_data.nack_pos[parsed_data.nack_pos.Count - 1] == last)
			{
				parsed_data.nack_pos.RemoveAt(parsed_data.nack_pos.Count - 1);
			}
		}

		/// <summary>
		/// A combined message that begins with a high-speed master code (00001xxx) is a high-speed
		/// message, the master code's own transfer included.
		/// </summary>
		private void ParseSpeed(ParsedTraceData parsed_data)
		{
			if(!parsed_data.start_cond)
			{
				parsed_data.speed = ParsedTraceData.BusSpeed.UNKNOWN_SPEED;
				return;
			}
			parsed_data.speed = ParsedTraceData.BusSpeed.FULL_SPEED;
			if(m_pos_combined_start + 1 > m_msgs.LastElementIndex)
				return;
			TracerMessage msg = m_msgs[m_pos_combined_start + 1];
			if(msg.type == TracerMessageType.MSG_FRAME_DATA && (msg.data.data & 0xF8) == 0x08)
				parsed_data.speed = ParsedTraceData.BusSpeed.HIGH_SPEED;
		}
	}
}
