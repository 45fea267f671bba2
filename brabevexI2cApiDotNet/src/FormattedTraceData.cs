/*
 * Turns parsed trace messages into display strings for a table, with one method per column, each
 * taking the message position in the ParsedTracerMessageList. Every lookup goes through the list's
 * indexer, so a call may parse the message or take it from the list's cache. Time columns are
 * differences of raw timestamps converted with the hardware timebase. A timestamp equal to
 * ulong.MaxValue yields an empty cell.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed class FormattedTraceData {
		private ParsedTracerMessageList	m_msgs;
		private HardwareInfo		m_hwinfo;

		public FormattedTraceData (ParsedTracerMessageList msgs, HardwareInfo hwinfo) {
			this.m_msgs = msgs;
			this.m_hwinfo = hwinfo;
		}

		/// <summary>
		/// Error rows get a 13-character label, the same width as the flag string built for data
		/// messages, so the column lines up.
		/// </summary>
		private string GetFlags (ParsedTraceDataError	msg) {
			switch (msg.error_type) {
			case ParsedTraceDataError.ErrorType.I2C_PROTOCOL_ERROR:
				return "I2C PROTOCOL ";
			case ParsedTraceDataError.ErrorType.SMB_POWER_ON:
				return "SMB POWER ON ";
			case ParsedTraceDataError.ErrorType.SMB_POWER_OFF:
				return "SMB POWER OFF";
			default:
				return "             ";
			}
		}

		/// <summary>
		/// Builds fixed-width fields: address result (5), direction (3), start/stop (3) and speed
		/// (2). Example: address OK with no NACK, TX, both start and stop, high speed gives "OK
		/// TX SP HS".
		/// </summary>
		private string GetFlags (ParsedTraceData	msg) {
			string s = null;

			switch (msg.i2c_address_status) {
			case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE:
			case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NO_CONFIRMATION:
				s = "     ";
				break;
			case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK:
				s = "ADDR ";
				break;
			case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK:
				// An acknowledged address still shows NACK when any data byte was not
				// acknowledged.
				if (msg.nack_pos.Count == 0) {
					s = "OK   ";
				} else {
					s = "NACK ";
				}
				break;
			}
			switch (msg.data_direction) {
			case ParsedTraceData.DataDirection.DIRECTION_TX:
				s = s + "TX ";
				break;
			case ParsedTraceData.DataDirection.DIRECTION_RX:
				s = s + "RX ";
				break;
			default:
				s = s + "   ";
				break;
			}
			if (msg.start_cond && msg.stop_cond) {
				s = s + "SP ";
			} else if (msg.start_cond) {
				s = s + "S  ";
			} else if (msg.stop_cond) {
				s = s + " P ";
			} else {
				s = s + "   ";
			}
			switch (msg.speed) {
			case ParsedTraceData.BusSpeed.FULL_SPEED:
				s = s + "LS";
				break;
			case ParsedTraceData.BusSpeed.HIGH_SPEED:
				s = s + "HS";
				break;
			default:
				s = s + "  ";
				break;
			}
			return s;
		}

		/// <summary>
		/// Tries the data type first, then the error type; any other message type gives an empty
		/// string.
		/// </summary>
		public string GetFlags (int	index) {
			ParsedTraceData		msg1	= m_msgs [index] as ParsedTraceData;

			if (msg1 != null) return GetFlags (msg1);

			ParsedTraceDataError	msg2	= m_msgs [index] as ParsedTraceDataError;
			
			if (msg2 != null) return GetFlags (msg2);
			return "";
		}

		public string GetMessageNo (int index) {
			return index.ToString ();
		}

		public string GetLength (int index) {
			ParsedTraceData		msg	= m_msgs [index] as ParsedTraceData;

			if (msg == null) return "";
			return msg.data.Count.ToString ();
		}

		public string GetAbsTime (int index, ulong abs_time_offset) {
			ParsedTraceDataBase	msg	= m_msgs [index];

			return TimestampDiff2String (abs_time_offset, msg.start_timestamp);
		}

		public string GetIdleTime (int index) {
			// The first message has no predecessor, so there is no idle gap to show.
			if (index < 1) return "";

			ParsedTraceDataBase	prev	= m_msgs [index - 1];
			ParsedTraceDataBase	curr	= m_msgs [index];

			if (curr.start_timestamp != ulong.MaxValue && prev.stop_timestamp != ulong.MaxValue) {
				return TimestampDiff2String (prev.stop_timestamp, curr.start_timestamp);
			}
			return "";
		}

		public string GetMsgTime (int index) {
			ParsedTraceDataBase	msg	= m_msgs [index];

			return TimestampDiff2String (msg.start_timestamp, msg.stop_timestamp);
		}

		/// <summary>
		/// Formats ts_2 minus ts_1 through ParsedTimestamp with the hardware timebase.
		/// </summary>
		private string TimestampDiff2String (ulong ts_1, ulong ts_2) {
			if (ts_1 == ulong.MaxValue) return "";
			if (ts_2 == ulong.MaxValue) return "";
			return new ParsedTimestamp (ts_2 - ts_1, m_hwinfo.timestamp_timebase).ToString ();
		}
	}
}
