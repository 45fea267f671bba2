using System;
using System.Collections;
using System.Collections.Generic;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// The pattern TraceDataFind.Find searches for: consecutive complete messages, the first
	/// matching Messages[0], the next Messages[1] and so on.
	/// </summary>
	public sealed class FindSequence
	{
		public FindSequence()
		{
			Messages = new List<FindRuleMessage>();
		}

		public List<FindRuleMessage> Messages { get; set; }
	}

	/// <summary>
	/// One complete message (a start to its stop, or an error event) as the rules see it.
	/// </summary>
	public sealed class FindRuleContext
	{
		internal FindRuleContext(TraceDataFind find, int index, ArrayList parts, ulong previous_stop, bool has_previous)
		{
			Find = find;
			Index = index;
			Parts = parts;
			PreviousStop = previous_stop;
			HasPrevious = has_previous;
		}

		public TraceDataFind Find { get; private set; }
		/// <summary>Index of the complete message.</summary>
		public int Index { get; private set; }
		/// <summary>The sub-messages: ParsedTraceData or ParsedTraceDataError.</summary>
		public ArrayList Parts { get; private set; }
		public ulong Start { get { return ((ParsedTraceDataBase)Parts[0]).start_timestamp; } }
		public ulong Stop { get { return ((ParsedTraceDataBase)Parts[Parts.Count - 1]).stop_timestamp; } }
		/// <summary>Stop timestamp of the message before, if HasPrevious.</summary>
		public ulong PreviousStop { get; private set; }
		public bool HasPrevious { get; private set; }
	}

	#region message rules

	/// <summary>
	/// A rule on a complete message.
	/// </summary>
	public abstract class FindRuleMessage
	{
		public abstract bool Match(FindRuleContext message);

		internal static bool InRange(ulong value, ulong min, ulong max)
		{
			return (value >= min) && (value <= max);
		}
	}

	/// <summary>
	/// Combines message rules; an empty container matches every message.
	/// </summary>
	public sealed class FindLogicContainerMessage : FindRuleMessage
	{
		public enum Logic { AND, OR, XOR }

		public FindLogicContainerMessage()
		{
			LogicOperation = Logic.AND;
			Rules = new List<FindRuleMessage>();
		}

		public Logic LogicOperation { get; set; }
		public List<FindRuleMessage> Rules { get; private set; }

		public override bool Match(FindRuleContext message)
		{
			if (Rules.Count == 0)
				return true;

			bool result = (LogicOperation == Logic.AND);
			foreach (FindRuleMessage rule in Rules)
			{
				bool match = (rule == null) || rule.Match(message);
				switch (LogicOperation)
				{
					case Logic.AND:
						if (!match)
							return false;
						break;
					case Logic.OR:
						if (match)
							return true;
						break;
					case Logic.XOR:
						result ^= match;
						break;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// A message that has a sub-message of the direction matching SubMessage, at any position.
	/// </summary>
	public sealed class FindRuleSubMessageContainerAnyPos : FindRuleMessage
	{
		public enum TxRx { TX_RX, TX, RX }

		public TxRx Direction { get; set; }
		public FindRuleSubMessage SubMessage { get; set; }

		public override bool Match(FindRuleContext message)
		{
			foreach (ParsedTraceDataBase part in message.Parts)
			{
				ParsedTraceData data = part as ParsedTraceData;
				if ((data != null) && FindRuleSubMessage.DirectionMatches((int)Direction, data) &&
					((SubMessage == null) || SubMessage.Match(message, data)))
					return true;
			}
			return false;
		}
	}

	/// <summary>
	/// A message whose sub-messages at the given positions (0 = first) match their rules.
	/// </summary>
	public sealed class FindRuleSubMessageContainerWithPos : FindRuleMessage
	{
		public sealed class SubMessage
		{
			public enum TxRx { TX_RX, TX, RX }

			public TxRx Direction { get; set; }
			public FindLogicContainerSubMessage Rule { get; set; }
			public int Position { get; set; }
		}

		public FindRuleSubMessageContainerWithPos()
		{
			SubMessages = new List<SubMessage>();
		}

		public List<SubMessage> SubMessages { get; private set; }

		public override bool Match(FindRuleContext message)
		{
			foreach (SubMessage sub in SubMessages)
			{
				if ((sub.Position < 0) || (sub.Position >= message.Parts.Count))
					return false;
				ParsedTraceData data = message.Parts[sub.Position] as ParsedTraceData;
				if ((data == null) || !FindRuleSubMessage.DirectionMatches((int)sub.Direction, data) ||
					((sub.Rule != null) && !sub.Rule.Match(message, data)))
					return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Time from the start to the stop of the message, in timestamps.
	/// </summary>
	public sealed class FindRuleMessageTime : FindRuleMessage
	{
		public ulong MinimumTime { get; set; }
		public ulong MaximumTime { get; set; }

		public override bool Match(FindRuleContext message)
		{
			return InRange(message.Stop - message.Start, MinimumTime, MaximumTime);
		}
	}

	/// <summary>
	/// Time from the stop of the message before to the start of this one, in timestamps.
	/// </summary>
	public sealed class FindRuleIdleTime : FindRuleMessage
	{
		public ulong MinimumTime { get; set; }
		public ulong MaximumTime { get; set; }

		public override bool Match(FindRuleContext message)
		{
			return message.HasPrevious && (message.Start >= message.PreviousStop) &&
				InRange(message.Start - message.PreviousStop, MinimumTime, MaximumTime);
		}
	}

	/// <summary>
	/// An error event of the given type.
	/// </summary>
	public sealed class FindRuleError : FindRuleMessage
	{
		public enum ErrorType { I2C_PROTOCOL_ERROR, SMBUS_POWER_DOWN, SMBUS_POWER_UP, TRACER_RESTARTED }

		public ErrorType Error { get; set; }

		public override bool Match(FindRuleContext message)
		{
			foreach (ParsedTraceDataBase part in message.Parts)
			{
				ParsedTraceDataError error = part as ParsedTraceDataError;
				if (error == null)
					continue;
				switch (error.error_type)
				{
					case ParsedTraceDataError.ErrorType.I2C_PROTOCOL_ERROR:
						if (Error == ErrorType.I2C_PROTOCOL_ERROR) return true;
						break;
					case ParsedTraceDataError.ErrorType.SMB_POWER_OFF:
						if (Error == ErrorType.SMBUS_POWER_DOWN) return true;
						break;
					case ParsedTraceDataError.ErrorType.SMB_POWER_ON:
						if (Error == ErrorType.SMBUS_POWER_UP) return true;
						break;
					case ParsedTraceDataError.ErrorType.TRACER_RESTARTED:
						if (Error == ErrorType.TRACER_RESTARTED) return true;
						break;
				}
			}
			return false;
		}
	}

	/// <summary>
	/// The state of an input testpin (0 = first) during the message: high or low at its start, or
	/// a rising or falling edge between its start and stop.
	/// </summary>
	public sealed class FindRuleTestPin : FindRuleMessage
	{
		public enum State { RISING_EDGE, FALLING_EDGE, HIGH, LOW }

		public int TestPin { get; set; }
		public State TestPinState { get; set; }

		public override bool Match(FindRuleContext message)
		{
			byte mask = (byte)(1 << TestPin);
			bool known;
			bool level = (message.Find.GetTestpinStatus(message.Start, out known) & mask) != 0;

			switch (TestPinState)
			{
				case State.HIGH:
					return known && level;
				case State.LOW:
					return known && !level;
				default:
					foreach (InputTestpinsMessage change in message.Find.GetTestpinChanges(message.Start, message.Stop))
					{
						bool new_level = (change.status & mask) != 0;
						if (known && (new_level != level) && (new_level == (TestPinState == State.RISING_EDGE)))
							return true;
						level = new_level;
						known = true;
					}
					return false;
			}
		}
	}

	/// <summary>
	/// A DORLENEX register transfer (register id, direction, data, PEC) in the message.
	/// </summary>
	public sealed class FindRuleDorlenexRegister : FindRuleMessage
	{
		public enum TxRx
		{
			RX, TX, TX_RX, Transmissible,
			ByteAllowedForRead = RX, ByteAllowedForWrite = TX, NotTransmissible = TX_RX
		}

		public enum PecType { PecIgnored, PecNotAvailable, PecNotAcknowledged, PecChecksumError, PEC }

		public FindRuleDorlenexRegister()
		{
			Data = new byte[0];
			Data2nd = new byte[0];
			Id = "";
		}

		public byte[] Data { get; set; }
		/// <summary>The data read back (block process call).</summary>
		public byte[] Data2nd { get; set; }
		public TxRx Direction { get; set; }
		public string Id { get; set; }
		public PecType Pec { get; set; }

		public override bool Match(FindRuleContext message)
		{
			DorlenexTraceValueDataContainer container = message.Find.GetDorlenexData(message.Index);
			if ((container == null) || (container.parsed_registers == null))
				return false;

			foreach (object entry in container.parsed_registers)
			{
				DorlenexTraceRegisterData reg = entry as DorlenexTraceRegisterData;
				if ((reg == null) || (reg.reg_dorlenex == null) || (reg.reg_dorlenex.id != Id))
					continue;
				bool rx = reg.direction == DorlenexTraceRegisterData.Direction.DIRECTION_RX;
				if (((Direction == TxRx.RX) && !rx) || ((Direction == TxRx.TX) && rx))
					continue;
				byte[] expected = (rx && (Data2nd.Length > 0)) ? Data2nd : Data;
				if ((expected.Length > 0) && !FindRuleSubMessage.SameBytes(reg.data, expected))
					continue;
				if ((Pec != PecType.PecIgnored) && (Pec != ToPecType(reg.pec)))
					continue;
				return true;
			}
			return false;
		}

		static PecType ToPecType(DorlenexTraceRegisterData.Pec pec)
		{
			switch (pec)
			{
				case DorlenexTraceRegisterData.Pec.PEC_NACK: return PecType.PecNotAcknowledged;
				case DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR: return PecType.PecChecksumError;
				case DorlenexTraceRegisterData.Pec.PEC_OK: return PecType.PEC;
				default: return PecType.PecNotAvailable;
			}
		}
	}

	/// <summary>
	/// A decoded DORLENEX value in the message whose raw value lies between ValueRawMin and
	/// ValueRawMax (numbers) or equals them (characters, strings, byte arrays).
	/// </summary>
	public sealed class FindRuleDorlenexValue : FindRuleMessage
	{
		public enum TxRx { NO_CARE, Tx, Rx, TxRx }

		public enum PecType { PecIgnored, PecNotAvailable, PecChecksumError, PecOk }

		public TxRx Direction { get; set; }
		/// <summary>The value's id (by default "value__" and its name in lower case).</summary>
		public string Id { get; set; }
		public PecType Pec { get; set; }
		public object ValueRawMin { get; set; }
		public object ValueRawMax { get; set; }

		public override bool Match(FindRuleContext message)
		{
			DorlenexTraceValueDataContainer container = message.Find.GetDorlenexData(message.Index);
			if ((container == null) || (container.parsed_values == null))
				return false;

			foreach (object entry in container.parsed_values)
			{
				DorlenexTraceValueData value = entry as DorlenexTraceValueData;
				if ((value == null) || ((Id != value.name) && (Id != "value__" + value.name.ToLower())))
					continue;
				if (((Direction == TxRx.Tx) && (value.direction != DorlenexTraceValueData.Direction.DIRECTION_TX)) ||
					((Direction == TxRx.Rx) && (value.direction != DorlenexTraceValueData.Direction.DIRECTION_RX)))
					continue;
				if ((ValueRawMin == null) || ValueMatches(value.value_raw))
					return true;
			}
			return false;
		}

		bool ValueMatches(object raw)
		{
			if (raw == null)
				return false;
			if ((raw is int) || (raw is uint))
			{
				long v = Convert.ToInt64(raw);
				return (v >= Convert.ToInt64(ValueRawMin)) && (v <= Convert.ToInt64(ValueRawMax));
			}
			if (raw is byte[])
				return (ValueRawMin is byte[]) && FindRuleSubMessage.SameBytes((byte[])raw, (byte[])ValueRawMin);
			if (raw is char)
				return Convert.ToInt32(raw) == Convert.ToInt32(ValueRawMin);
			return raw.ToString() == ValueRawMin.ToString();
		}
	}

	#endregion

	#region sub-message rules

	/// <summary>
	/// A rule on one sub-message (from a start or repeated start to the next).
	/// </summary>
	public abstract class FindRuleSubMessage
	{
		public abstract bool Match(FindRuleContext message, ParsedTraceData sub_message);

		/// <summary>Direction: 0 either, 1 TX, 2 RX (the TxRx enums of the containers).</summary>
		internal static bool DirectionMatches(int direction, ParsedTraceData data)
		{
			if (direction == 1)
				return data.data_direction == ParsedTraceData.DataDirection.DIRECTION_TX;
			if (direction == 2)
				return data.data_direction == ParsedTraceData.DataDirection.DIRECTION_RX;
			return true;
		}

		internal static bool SameBytes(ArrayListByte data, byte[] bytes)
		{
			return (data != null) && SameBytes(data.ByteArray, bytes);
		}

		internal static bool SameBytes(byte[] a, byte[] b)
		{
			if (a.Length != b.Length)
				return false;
			for (int i = 0; i < a.Length; i++)
				if (a[i] != b[i])
					return false;
			return true;
		}

		/// <summary>The bits set in dont_care are not compared.</summary>
		internal static bool ByteMatches(byte value, byte data, byte dont_care)
		{
			return (value & ~dont_care) == (data & ~dont_care);
		}
	}

	/// <summary>
	/// Combines sub-message rules; an empty container matches every sub-message.
	/// </summary>
	public sealed class FindLogicContainerSubMessage : FindRuleSubMessage
	{
		public enum Logic { AND, OR }

		public FindLogicContainerSubMessage()
		{
			LogicOperation = Logic.AND;
			Rules = new List<FindRuleSubMessage>();
		}

		public Logic LogicOperation { get; set; }
		public List<FindRuleSubMessage> Rules { get; private set; }

		public override bool Match(FindRuleContext message, ParsedTraceData sub_message)
		{
			if (Rules.Count == 0)
				return true;
			foreach (FindRuleSubMessage rule in Rules)
			{
				bool match = (rule == null) || rule.Match(message, sub_message);
				if ((LogicOperation == Logic.AND) && !match)
					return false;
				if ((LogicOperation == Logic.OR) && match)
					return true;
			}
			return LogicOperation == Logic.AND;
		}
	}

	/// <summary>
	/// The sub-message goes to one of the addresses; no address matches every sub-message.
	/// </summary>
	public sealed class FindRuleI2cAddress : FindRuleSubMessage
	{
		public FindRuleI2cAddress()
		{
			I2cAddresses = new List<I2cAddress>();
		}

		public List<I2cAddress> I2cAddresses { get; private set; }

		public override bool Match(FindRuleContext message, ParsedTraceData sub_message)
		{
			if (I2cAddresses.Count == 0)
				return true;
			foreach (I2cAddress address in I2cAddresses)
				if (address.Equals(sub_message.i2c_address))
					return true;
			return false;
		}
	}

	/// <summary>
	/// How the address was confirmed: ACK, NACK or not at all.
	/// </summary>
	public sealed class FindRuleI2cAddressStatus : FindRuleSubMessage
	{
		public bool FindWithAck { get; set; }
		public bool FindWithNack { get; set; }
		public bool FindWithNoConfirmation { get; set; }

		public override bool Match(FindRuleContext message, ParsedTraceData sub_message)
		{
			switch (sub_message.i2c_address_status)
			{
				case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK:
					return FindWithAck;
				case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK:
				case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK_10BIT:
					return FindWithNack;
				case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NO_CONFIRMATION:
					return FindWithNoConfirmation;
				default:
					return false;
			}
		}
	}

	/// <summary>
	/// Data bytes at fixed positions (0 = first data byte).
	/// </summary>
	public sealed class FindRuleData : FindRuleSubMessage
	{
		public sealed class Value
		{
			public byte Data { get; set; }
			public byte DontCare { get; set; }
			public int Position { get; set; }
		}

		public FindRuleData()
		{
			Values = new List<Value>();
		}

		public List<Value> Values { get; private set; }

		public override bool Match(FindRuleContext message, ParsedTraceData sub_message)
		{
			foreach (Value value in Values)
			{
				if ((value.Position < 0) || (value.Position >= sub_message.data.Count) ||
					!ByteMatches(sub_message.data[value.Position], value.Data, value.DontCare))
					return false;
			}
			return true;
		}
	}

	/// <summary>
	/// A run of data bytes anywhere in the sub-message.
	/// </summary>
	public sealed class FindRuleDataAnyPos : FindRuleSubMessage
	{
		public sealed class Value
		{
			public byte Data { get; set; }
			public byte DontCare { get; set; }
		}

		public FindRuleDataAnyPos()
		{
			Values = new List<Value>();
		}

		public List<Value> Values { get; private set; }

		public override bool Match(FindRuleContext message, ParsedTraceData sub_message)
		{
			for (int start = 0; start + Values.Count <= sub_message.data.Count; start++)
			{
				int i = 0;
				while ((i < Values.Count) && ByteMatches(sub_message.data[start + i], Values[i].Data, Values[i].DontCare))
					i++;
				if (i == Values.Count)
					return true;
			}
			return false;
		}
	}

	/// <summary>
	/// A data byte was not acknowledged (NACK), or all were (ACK).
	/// </summary>
	public sealed class FindRuleDataStatus : FindRuleSubMessage
	{
		public enum NackAck { NACK, ACK }

		public NackAck Status { get; set; }

		public override bool Match(FindRuleContext message, ParsedTraceData sub_message)
		{
			bool nack = (sub_message.nack_pos != null) && (sub_message.nack_pos.Count > 0);
			return (Status == NackAck.NACK) ? nack : !nack;
		}
	}

	/// <summary>
	/// Number of data bytes.
	/// </summary>
	public sealed class FindRuleDataLength : FindRuleSubMessage
	{
		public int MinimumLength { get; set; }
		public int MaximumLength { get; set; }

		public override bool Match(FindRuleContext message, ParsedTraceData sub_message)
		{
			return (sub_message.data.Count >= MinimumLength) && (sub_message.data.Count <= MaximumLength);
		}
	}

	/// <summary>
	/// Time between two bytes of the sub-message, in timestamps.
	/// </summary>
	public sealed class FindRuleByteTime : FindRuleSubMessage
	{
		public ulong MinimumTime { get; set; }
		public ulong MaximumTime { get; set; }

		public override bool Match(FindRuleContext message, ParsedTraceData sub_message)
		{
			return (sub_message.min_timestamp_diff >= MinimumTime) && (sub_message.max_timestamp_diff <= MaximumTime);
		}
	}

	/// <summary>
	/// Time from the start to the stop of the sub-message, in timestamps.
	/// </summary>
	public sealed class FindRuleSubMessageTime : FindRuleSubMessage
	{
		public ulong MinimumTime { get; set; }
		public ulong MaximumTime { get; set; }

		public override bool Match(FindRuleContext message, ParsedTraceData sub_message)
		{
			return FindRuleMessage.InRange(sub_message.stop_timestamp - sub_message.start_timestamp, MinimumTime, MaximumTime);
		}
	}

	#endregion
}
