using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Searches the desired type of message with criterion a user
	/// set previosly in any trace result list.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Use this class to search a desired type of message in any
	/// ParsedTracerMessageList which is a result of
	/// I2cTrace.GetResult() or I2cTrace.Analyze().
	/// </para>
	/// <para>
	/// The search criteria are set using this classes properties.
	/// Search methods SearchPrev() and SearchNext() are used
	/// after a criterion is set to search a ParsedTracerMessageList.
	/// </para>
	/// </remarks>
	public sealed partial class TraceDataFind
	{
		/// <summary>
		/// All constants defining the search behaviour 
		/// for property I2cAddressStatus of class TraceDataFind.
		/// </summary>
		public enum I2cAddressStatus
		{
			/// <summary>
			/// Every value above zero activates the status filter. DONT_CARE is the default and
			/// disables it.
			/// </summary>
			I2C_ADDRESS_OK = 3,
			I2C_ADDRESS_NACK = 2,
			I2C_ADDRESS_NO_CONFIRMATION = 1,
			I2C_ADDRESS_DONT_CARE = 0
		}


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="msgs">
		/// ParsedTracerMessageList object to search in. User must ensure that
		/// msgs remains valid while TraceDataFind operates on msgs.
		/// </param>
		/// <param name="hwinfo">
		/// HardwareInfo object of the used hardware on which the trace is captured to msgs.
		/// </param>
		public TraceDataFind(ParsedTracerMessageList msgs, HardwareInfo hwinfo)
		{
			m_msgs = msgs;
			m_hwinfo = hwinfo;
			// These defaults are the widest possible ranges. IsStdCriterionAvailable compares
			// against exactly these values to decide whether a criterion is set, so a change here
			// must be mirrored there.
			m_addr_status = I2cAddressStatus.I2C_ADDRESS_DONT_CARE;
			m_data_length_tx_min = Int32.MinValue;
			m_data_length_tx_max = Int32.MaxValue;
			m_data_length_rx_min = Int32.MinValue;
			m_data_length_rx_max = Int32.MaxValue;
			m_tx_data = new ArrayListByte();
			m_rx_data = new ArrayListByte();
			m_tx_dont_care = new ArrayListByte();
			m_rx_dont_care = new ArrayListByte();
			m_nack = false;
			m_idle_time_min = (UInt64)0;
			m_idle_time_max = UInt64.MaxValue;
			m_msg_time_min = (UInt64)0;
			m_msg_time_max = UInt64.MaxValue;
			m_average_bitrate_min = 0;
			m_average_bitrate_max = Double.MaxValue;
			m_i2c_protocol_error = false;
			m_smb_power = false;
			m_tracer_restarted = false;
			m_addr = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Contains the criterion for Property I2cAddresses.
		/// </summary>
		/// <remarks>
		/// I2cAddresses contains all addresses to search for.
		/// If I2cAddresses is empty, all addresses match.
		/// Bigger addresses < 128 correspond to seven-bit and
		/// bigger addresses > 127 to ten-bit addresses.
		/// </remarks>
		#region public ArrayList I2cAddresses
		///<summary>
		///Contains the criterion for Property I2cAddresses.
		///</summary>
		public ArrayList I2cAddresses
		{
			get { return m_addr; }
		}
		#endregion // public ArrayList I2cAddresses


		/// <summary>
		/// Contains the criterion for Property I2cAddressStatus.
		/// </summary>
		/// <remarks>
		/// I2cAddressStatus specifies the address confirmation
		/// status of messages which match addresses of I2cAddresses
		/// and all other criterions including all times.
		/// </remarks>
		#region public I2cAddressStatus I2cAddressesStatus
		/// <summary>
		/// Contains the criterion for Property I2cAddressStatus.
		/// </summary>
		/// <remarks>
		/// I2cAddressStatus specifies the address confirmation
		/// status of messages which match addresses of I2cAddresses
		/// and all other criterions including all times.
		/// </remarks>
		public I2cAddressStatus I2cAddressesStatus
		{
			get { return m_addr_status; }
			set { m_addr_status = value; }
		}
		#endregion // public I2cAddressStatus I2cAddressesStatus


		/// <summary>
		/// Contains the criterion for Property DataLengthTxMin.
		/// </summary>
		/// <remarks>
		/// DataLengthTxMin specifies the minimum number of data byte transfers
		/// in TX direction of messages to search.
		/// </remarks>
		#region public int DataLengthTxMin

		/// <summary>
		/// Contains the criterion for Property DataLengthTxMin.
		/// </summary>
		/// <remarks>
		/// DataLengthTxMin specifies the minimum number of data byte transfers
		/// in TX direction of messages to search.
		/// </remarks>
		public int DataLengthTxMin
		{
			get { return m_data_length_tx_min; }
			set { m_data_length_tx_min = value; }
		}
		#endregion // public int DataLengthTxMin


		/// <summary>
		/// Contains the criterion for Property DataLengthTxMax.
		/// </summary>
		/// <remarks>
		/// DataLengthTxMax specifies the maximum number of data byte transfers
		/// in TX direction of messages to search.
		/// </remarks>
		#region public int DataLengthTxMax

		/// <summary>
		/// Contains the criterion for Property DataLengthTxMax.
		/// </summary>
		/// <remarks>
		/// DataLengthTxMax specifies the maximum number of data byte transfers
		/// in TX direction of messages to search.
		/// </remarks>
		public int DataLengthTxMax
		{
			get { return m_data_length_tx_max; }
			set { m_data_length_tx_max = value; }
		}
		#endregion // public int DataLengthTxMax


		/// <summary>
		/// Contains the criterion for Property DataLengthRxMin.
		/// </summary>
		/// <remarks>
		/// DataLengthRxMin specifies the minimum number of data byte transfers
		/// in RX direction of messages to search.
		/// </remarks>
		#region public int DataLengthRxMin

		/// <summary>
		/// Contains the criterion for Property DataLengthRxMin.
		/// </summary>
		/// <remarks>
		/// DataLengthRxMin specifies the minimum number of data byte transfers
		/// in RX direction of messages to search.
		/// </remarks>
		public int DataLengthRxMin
		{
			get { return m_data_length_rx_min; }
			set { m_data_length_rx_min = value; }
		}
		#endregion // public int DataLengthRxMin


		/// <summary>
		/// Contains the criterion for Property DataLengthRxMax.
		/// </summary>
		/// <remarks>
		/// DataLengthRxMax specifies the maximum number of data byte transfers
		/// in RX direction of messages to search.
		/// </remarks>
		#region public int DataLengthRxMax

		/// <summary>
		/// Contains the criterion for Property DataLengthRxMax.
		/// </summary>
		/// <remarks>
		/// DataLengthRxMax specifies the maximum number of data byte transfers
		/// in RX direction of messages to search.
		/// </remarks>
		public int DataLengthRxMax
		{
			get { return m_data_length_rx_max; }
			set { m_data_length_rx_max = value; }
		}
		#endregion // public int DataLengthRxMax


		/// <summary>
		/// Contains the criterion for Property TxData.
		/// </summary>
		/// <remarks>
		/// TxData specifies the data byte pattern in TX direction
		/// of messages to search.
		/// If count of TxData is 0 all patterns match.
		/// </remarks>
		#region public ArrayListByte TxData
		/// <summary>
		/// Contains the criterion for Property TxData.
		/// </summary>
		/// <remarks>
		/// TxData specifies the data byte pattern in TX direction
		/// of messages to search.
		/// If count of TxData is 0 all patterns match.
		/// </remarks>
		public ArrayListByte TxData
		{
			get { return m_tx_data; }
		}
		#endregion // public ArrayListByte TxData


		/// <summary>
		/// Contains the criterion for Property TxDontCare.
		/// </summary>
		/// <remarks>
		/// TxDontCare specifies which bits in the TX data byte
		/// pattern in TX direction of Property TxData of messages
		/// to search which will be touched for matching
		/// \and which will be ignored.
		/// If TxData is 0x80 and MxDontCare 0x81 then TxData
		/// matches for TX data bytes 0x80 and 0x81.
		/// If count of TxDontCare is not equal to count of Txdata
		/// no messages match.
		/// </remarks>
		#region public ArrayListByte TxDontCare
		/// <summary>
		/// Contains the criterion for Property TxDontCare.
		/// </summary>
		/// <remarks>
		/// TxDontCare specifies which bits in the TX data byte
		/// pattern in TX direction of Property TxData of messages
		/// to search which will be touched for matching
		/// \and which will be ignored.
		/// If TxData is 0x80 and MxDontCare 0x81 then TxData
		/// matches for TX data bytes 0x80 and 0x81.
		/// If count of TxDontCare is not equal to count of Txdata
		/// no messages match.
		/// </remarks>
		public ArrayListByte TxDontCare
		{
			get { return m_tx_dont_care; }
		}
		#endregion // public ArrayListByte TxDontCare


		/// <summary>
		/// Contains the criterion for Property RxData.
		/// </summary>
		/// <remarks>
		/// RxData specifies the data byte pattern in RX direction
		/// of messages to search.
		/// If count of RxData is 0 all patterns match.
		/// </remarks>
		#region public ArrayListByte RxData
		/// <summary>
		/// Contains the criterion for Property RxData.
		/// </summary>
		/// <remarks>
		/// RxData specifies the data byte pattern in RX direction
		/// of messages to search.
		/// If count of RxData is 0 all patterns match.
		/// </remarks>
		public ArrayListByte RxData
		{
			get { return m_rx_data; }
		}
		#endregion // public ArrayListByte RxData


		/// <summary>
		/// Contains the criterion for Property RxDontCare.
		/// </summary>
		/// <remarks>
		/// RxDontCare specifies which bits in the RX data byte
		/// pattern in RX direction of Property RxData of messages
		/// to search which will be touched for matching
		/// \and which will be ignored.
		/// If RxData is 0x80 and MxDontCare 0x81 then RxData
		/// matches for RX data bytes 0x80 and 0x81.
		/// If count of RxDontCare is not equal to count of Txdata
		/// no messages match.
		/// </remarks>
		#region public ArrayListByte RxDontCare
		/// <summary>
		/// Contains the criterion for Property RxDontCare.
		/// </summary>
		/// <remarks>
		/// RxDontCare specifies which bits in the RX data byte
		/// pattern in RX direction of Property RxData of messages
		/// to search which will be touched for matching
		/// \and which will be ignored.
		/// If RxData is 0x80 and MxDontCare 0x81 then RxData
		/// matches for RX data bytes 0x80 and 0x81.
		/// If count of RxDontCare is not equal to count of Txdata
		/// no messages match.
		/// </remarks>
		public ArrayListByte RxDontCare
		{
			get { return m_rx_dont_care; }
		}
		#endregion // public ArrayListByte RxDontCare


		/// <summary>
		/// Contains the criterion for Property DataNack.
		/// </summary>
		/// <remarks>
		/// DataNack specifys, that a message must
		/// contain a NACK in a data byte.
		/// </remarks>
		#region public bool DataNack
		/// <summary>
		/// Contains the criterion for Property DataNack.
		/// </summary>
		/// <remarks>
		/// DataNack specifys, that a message must
		/// contain a NACK in a data byte.
		/// </remarks>
		public bool DataNack
		{
			get { return m_nack; }
			set { m_nack = value; }
		}
		#endregion // public bool DataNack


		/// <summary>
		/// Contains the criterion for Property IdleTimeMin.
		/// </summary>
		/// <remarks>
		/// IdleTimeMin gives the minimum time between the
		/// end timestamp of a message and the start timestamp
		/// of the next message.
		/// Time unit is clock cycles of the internal hardware
		/// clock.
		/// With the HardwareInfo class is is possible to calculate
		/// microsecond and nanosecond times.
		/// </remarks>
		#region public ulong IdleTimeMin
		/// <summary>
		/// Contains the criterion for Property IdleTimeMin.
		/// </summary>
		/// <remarks>
		/// IdleTimeMin gives the minimum time between the
		/// end timestamp of a message and the start timestamp
		/// of the next message.
		/// Time unit is clock cycles of the internal hardware
		/// clock.
		/// With the HardwareInfo class is is possible to calculate
		/// microsecond and nanosecond times.
		/// </remarks>
		public ulong IdleTimeMin
		{
			get { return m_idle_time_min; }
			set { m_idle_time_min = value; }
		}
		#endregion // public ulong IdleTimeMin


		/// <summary>
		/// Contains the criterion for Property IdleTimeMax.
		/// </summary>
		/// <remarks>
		/// IdleTimeMax gives the maximum time between the
		/// end timestamp of a message and the start timestamp
		/// of the next message.
		/// Time unit is clock cycles of the internal hardware
		/// clock.
		/// With the HardwareInfo class is is possible to calculate
		/// microsecond and nanosecond times.
		/// </remarks>
		#region public ulong IdleTimeMax
		/// <summary>
		/// Contains the criterion for Property IdleTimeMax.
		/// </summary>
		/// <remarks>
		/// IdleTimeMax gives the maximum time between the
		/// end timestamp of a message and the start timestamp
		/// of the next message.
		/// Time unit is clock cycles of the internal hardware
		/// clock.
		/// With the HardwareInfo class is is possible to calculate
		/// microsecond and nanosecond times.
		/// </remarks>
		public ulong IdleTimeMax
		{
			get { return m_idle_time_max; }
			set { m_idle_time_max = value; }
		}
		#endregion // public ulong IdleTimeMax


		/// <summary>
		/// Contains the criterion for Property MsgTimeMin.
		/// </summary>
		/// <remarks>
		/// MsgTimeMin gives the minimum time between the
		/// start timestamp and the end timestamp of a message.
		/// Time unit is clock cycles of the internal hardware
		/// clock.
		/// With the HardwareInfo class is is possible to calculate
		/// microsecond and nanosecond times.
		/// </remarks>
		#region public ulong MsgTimeMin
		/// <summary>
		/// Contains the criterion for Property MsgTimeMin.
		/// </summary>
		/// <remarks>
		/// MsgTimeMin gives the minimum time between the
		/// start timestamp and the end timestamp of a message.
		/// Time unit is clock cycles of the internal hardware
		/// clock.
		/// With the HardwareInfo class is is possible to calculate
		/// microsecond and nanosecond times.
		/// </remarks>
		public ulong MsgTimeMin
		{
			get { return m_msg_time_min; }
			set { m_msg_time_min = value; }
		}
		#endregion // public ulong MsgTimeMin


		/// <summary>
		/// Contains the criterion for Property MsgTimeMax.
		/// </summary>
		/// <remarks>
		/// MsgTimeMin gives the maximum time between the
		/// start timestamp and the end timestamp of a message.
		/// Time unit is clock cycles of the internal hardware
		/// clock.
		/// With the HardwareInfo class is is possible to calculate
		/// microsecond and nanosecond times.
		/// </remarks>
		#region public ulong MsgTimeMax
		/// <summary>
		/// Contains the criterion for Property MsgTimeMax.
		/// </summary>
		/// <remarks>
		/// MsgTimeMin gives the maximum time between the
		/// start timestamp and the end timestamp of a message.
		/// Time unit is clock cycles of the internal hardware
		/// clock.
		/// With the HardwareInfo class is is possible to calculate
		/// microsecond and nanosecond times.
		/// </remarks>
		public ulong MsgTimeMax
		{
			get { return m_msg_time_max; }
			set { m_msg_time_max = value; }
		}
		#endregion // public ulong MsgTimeMax


		/// <summary>
		/// Contains the criterion for Property AverageBitrateMin.
		/// </summary>
		/// <remarks>
		/// AveragerBitrateMin gives the minamum averager bit frequency
		/// of a message.
		/// </remarks>
		#region public double AverageBitrateMin
		/// <summary>
		/// Contains the criterion for Property AverageBitrateMin.
		/// </summary>
		/// <remarks>
		/// AveragerBitrateMin gives the minamum averager bit frequency
		/// of a message.
		/// </remarks>
		public double AverageBitrateMin
		{
			get { return m_average_bitrate_min; }
			set { m_average_bitrate_min = value; }
		}
		#endregion // public double AverageBitrateMin


		/// <summary>
		/// Contains the criterion for Property AverageBitrateMax.
		/// </summary>
		/// <remarks>
		/// AveragerBitrateMax gives the maximum averager bit frequency
		/// of a message.
		/// </remarks>
		#region public double AverageBitrateMax
		/// <summary>
		/// Contains the criterion for Property AverageBitrateMax.
		/// </summary>
		/// <remarks>
		/// AveragerBitrateMax gives the maximum averager bit frequency
		/// of a message.
		/// </remarks>
		public double AverageBitrateMax
		{
			get { return m_average_bitrate_max; }
			set { m_average_bitrate_max = value; }
		}
		#endregion // public double AverageBitrateMax


		/// <summary>
		/// Contains the criterion for Property I2cProtocolError.
		/// </summary>
		/// <remarks>
		/// I2cProtocolError indicates wether to include messages
		/// from type MSG_I2C_PROTOCOL_ERROR into search result or not.
		/// </remarks>
		#region public bool I2cProtocolError
		/// <summary>
		/// Contains the criterion for Property I2cProtocolError.
		/// </summary>
		/// <remarks>
		/// I2cProtocolError indicates wether to include messages
		/// from type MSG_I2C_PROTOCOL_ERROR into search result or not.
		/// </remarks>
		public bool I2cProtocolError
		{
			get { return m_i2c_protocol_error; }
			set { m_i2c_protocol_error = value; }
		}
		#endregion // public bool I2cProtocolError


		/// <summary>
		/// Contains the criterion for Property SmbPower.
		/// </summary>
		/// <remarks>
		/// SmbPower indicates wether to include messages
		/// from type MSG_SMB_POWER_ON or MSG_SMB_POWER_OFF
		/// into search result or not.
		/// </remarks>
		#region public bool SmbPower
		/// <summary>
		/// Contains the criterion for Property SmbPower.
		/// </summary>
		/// <remarks>
		/// SmbPower indicates wether to include messages
		/// from type MSG_SMB_POWER_ON or MSG_SMB_POWER_OFF
		/// into search result or not.
		/// </remarks>
		public bool SmbPower
		{
			get { return m_smb_power; }
			set { m_smb_power = value; }
		}
		#endregion // public bool SmbPower


		/// <summary>
		/// Contains the criterion for Property TracerRestarted.
		/// </summary>
		/// <remarks>
		/// SmbPower indicates wether to include messages
		/// from type MSG_TRACER_RESTARTED
		/// into search result or not.
		/// </remarks>
		#region public bool TracerRestarted
		/// <summary>
		/// Contains the criterion for Property TracerRestarted.
		/// </summary>
		/// <remarks>
		/// SmbPower indicates wether to include messages
		/// from type MSG_TRACER_RESTARTED
		/// into search result or not.
		/// </remarks>
		public bool TracerRestarted
		{
			get { return m_tracer_restarted; }
			set { m_tracer_restarted = value; }
		}
		#endregion // public bool TracerRestarted


		/// <summary>
		/// Searchs previous from start_index for a message that matches
		/// all previous set criterion.
		/// </summary>

		/// <remarks>
		/// SearchPrev() searches in the trace result list
		/// msgs previous from start_index
		/// of the to constructor TraceDataFind class
		/// given ParsedTracerMessageList msgs object for
		/// a message which matches searching criterion specified as
		/// properties of this class.
		/// If OperationCanceled() is true no message is searched
		/// and SearchPrev() returns I2cError.SearchCanceled immediately.
		/// If no message matches the return value is
		/// I2cError.NotFound. On any other return value
		/// the return value designates the msg index of the matched message.
		/// If first_search is true, start_index is included
		/// to the search result, otherwise search starts at
		/// start_index - 1.
		/// TraceDataFind.SearchPrev() does not change any property
		/// of this class.
		/// </remarks>

		#region public int SearchPrev(int start_index, bool first_search)
		/// <summary>
		/// Searchs previous from start_index for a message that matches
		/// all previous set criterion.
		/// </summary>

		/// <param name="start_index">msgs index of the message where to start the search.
		/// First search can be given with start_index == msgs.Count - 1.</param>
		/// <param name="first_search">True for first search with given start_index.
		/// False for searching again.
		/// </param>
		/// <returns>
		/// I2cError.NotFound  if no message matches.
		/// I2cError.SearchCanceled if no search was done because of OperationCanceled().
		/// Else msgs index of the message that matches all criterions.
		/// </returns>
		/// <remarks>
		/// SearchPrev() searches in the trace result list
		/// msgs previous from start_index
		/// of the to constructor TraceDataFind class
		/// given ParsedTracerMessageList msgs object for
		/// a message which matches searching criterion specified as
		/// properties of this class.
		/// If OperationCanceled() is true no message is searched
		/// and SearchPrev() returns I2cError.SearchCanceled immediately.
		/// If no message matches the return value is
		/// I2cError.NotFound. On any other return value
		/// the return value designates the msg index of the matched message.
		/// If first_search is true, start_index is included
		/// to the search result, otherwise search starts at
		/// start_index - 1.
		/// TraceDataFind.SearchPrev() does not change any property
		/// of this class.
		/// </remarks>
		public int SearchPrev(int start_index, bool first_search)
		{
			int return_value;
			// The list lock is held for the whole search. The finally block releases it even if
			// matching throws.
			m_msgs.MutexEnter();
			try
			{
				// The combined search is used only when both a TX and an RX pattern are set. In
				// that case a hit must be a TX transfer directly followed by an RX transfer.
				if(m_tx_data.Count > 0 && m_rx_data.Count > 0)
					return_value = SearchPrevBackendCombined(start_index, first_search);
				else
					return_value = SearchPrevBackendStd(start_index, first_search);
			}
			finally
			{
				m_msgs.MutexExit();
			}
			return return_value;
		}
		#endregion // public int SearchPrev(int, bool)

		/// <summary>
		/// Searchs next from start_index for a message that matches
		/// all previous set criterion.
		/// </summary>
		/// <param name="start_index">msgs index of the message where to start the search.
		/// First search can be given with start_index == 0.</param>
		/// <param name="first_search">True for first search with given start_index.
		/// False for searching again.
		/// </param>
		/// <returns>
		/// I2cError.NotFound  if no message matches.
		/// I2cError.SearchCanceled if no search was done because of OperationCanceled().
		/// Else msgs index of the message that matches all criterions.
		/// </returns>
		/// <remarks>
		/// SearchNext() searches in the trace result list
		/// msgs next from start_index
		/// of the to constructor TraceDataFind class
		/// given ParsedTracerMessageList msgs object for
		/// a message which matches searching criterion specified as
		/// properties of this class.
		/// If OperationCanceled() is true no message is searched
		/// and SearchNext() returns I2cError.SearchCanceled immediately.
		/// If no message matches the return value is
		/// I2cError.NotFound. On any other return value
		/// the return value designates the msg index of the matched message.
		/// If first_search is true, start_index is included
		/// to the search result, otherwise search starts at
		/// start_index + 1.
		/// TraceDataFind.SearchNext() does not change any property
		/// of this class.
		/// </remarks>
		#region public int SearchNext(int start_index, bool first_search)
		/// <summary>
		/// Searchs next from start_index for a message that matches
		/// all previous set criterion.
		/// </summary>
		/// <param name="start_index">msgs index of the message where to start the search.
		/// First search can be given with start_index == 0.</param>
		/// <param name="first_search">True for first search with given start_index.
		/// False for searching again.
		/// </param>
		/// <returns>
		/// I2cError.NotFound  if no message matches.
		/// I2cError.SearchCanceled if no search was done because of OperationCanceled().
		/// Else msgs index of the message that matches all criterions.
		/// </returns>
		/// <remarks>
		/// SearchNext() searches in the trace result list
		/// msgs next from start_index
		/// of the to constructor TraceDataFind class
		/// given ParsedTracerMessageList msgs object for
		/// a message which matches searching criterion specified as
		/// properties of this class.
		/// If OperationCanceled() is true no message is searched
		/// and SearchNext() returns I2cError.SearchCanceled immediately.
		/// If no message matches the return value is
		/// I2cError.NotFound. On any other return value
		/// the return value designates the msg index of the matched message.
		/// If first_search is true, start_index is included
		/// to the search result, otherwise search starts at
		/// start_index + 1.
		/// TraceDataFind.SearchNext() does not change any property
		/// of this class.
		/// </remarks>
		public int SearchNext(int start_index, bool first_search)
		{
			int return_value;
			m_msgs.MutexEnter();
			try
			{
				if(m_tx_data.Count > 0 && m_rx_data.Count > 0)
					return_value = SearchNextBackendCombined(start_index, first_search);
				else
					return_value = SearchNextBackendStd(start_index, first_search);
			}
			finally
			{
				m_msgs.MutexExit();
			}

			return return_value;
		}
		#endregion // public int SearchNext(int, bool)


		// Return if a msg matches the address criterion.
		// See SearchPrev() for an overview.
		private bool MatchAddress(ParsedTraceData msg)
		{
			if(m_addr.Count == 0)
				return true;

			for(int i = 0; i < m_addr.Count; i++)
			{
				// This uses the == operator of I2cAddress. An entry that is not an I2cAddress
				// becomes null after the cast.
				if(msg.i2c_address == m_addr[i] as I2cAddress)
				{
					return true;
				}
			}
			return false;
		}

		// Return if a msg matches the address status criterion.
		// See SearchPrev() for an overview.
		private bool MatchAddressStatus(ParsedTraceData msg)
		{
			// Once a status filter is set, only transfers with status NACK, OK or NO_CONFIRMATION
			// can match. Every other parsed status fails.
			if(m_addr_status == I2cAddressStatus.I2C_ADDRESS_DONT_CARE)
				return true;

			switch(msg.i2c_address_status)
			{
				case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK:
					if(m_addr_status == I2cAddressStatus.I2C_ADDRESS_NACK)
						return true;
					break;
				case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK:
					if(m_addr_status == I2cAddressStatus.I2C_ADDRESS_OK)
						return true;
					break;
				case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NO_CONFIRMATION:
					if(m_addr_status == I2cAddressStatus.I2C_ADDRESS_NO_CONFIRMATION)
						return true;
					break;
				default:
					break;
			}
			return false;
		}

		// Returns true if msg matches the data length tx criterion.
		// See SearchPrev() for an overview.
		private bool MatchDataLengthTx(ParsedTraceData msg)
		{
			if(msg.NumberOfAckDataBytes >= m_data_length_tx_min &&
				msg.NumberOfAckDataBytes <= m_data_length_tx_max)
			{
				return true;
			}
			return false;
		}

		// Returns true if msg matches the data length rx criterion.
		// See SearchPrev() for an overview.
		private bool MatchDataLengthRx(ParsedTraceData msg)
		{
			if(msg.NumberOfAckDataBytes >= m_data_length_rx_min &&
				msg.NumberOfAckDataBytes <= m_data_length_rx_max)
			{
				return true;
			}
			return false;
		}

		// Returns true if msg matches the tx data criterion.
		// See SearchPrev() for an overview.
		private bool MatchDataTx(ParsedTraceData msg)
		{
			// If the pattern and the mask differ in length, nothing matches.
			if(m_tx_data.Count != m_tx_dont_care.Count)
				return false;

			// When only an RX pattern is given, TX transfers are excluded.
			if(m_tx_data.Count == 0 && m_rx_data.Count > 0)
				return false;

			for(int i = 0; i < m_tx_data.Count; i++)
			{
				// A transfer with fewer data bytes than the pattern fails.
				if(i > msg.data.Count - 1)
					return false;

				// Only the bits set in the mask are compared. Example: pattern 0x80 with mask 0xFE
				// accepts 0x80 and 0x81.
				if((msg.data[i] & m_tx_dont_care[i]) != 
					(m_tx_dont_care[i] & m_tx_data[i]))
				{
					return false;
				}
			}
			return true;
		}

		// Returns true if msg matches the rx data criterion.
		// See SearchPrev() for an overview.
		private bool MatchDataRx(ParsedTraceData msg)
		{
			if(m_rx_data.Count != m_rx_dont_care.Count)
				return false;

			// When only a TX pattern is given, RX transfers are excluded.
			if(m_tx_data.Count > 0 && m_rx_data.Count == 0)
				return false;

			for(int i = 0; i < m_rx_data.Count; i++)
			{
				if(i > msg.data.Count - 1)
					return false;

				if((msg.data[i] & m_rx_dont_care[i]) != 
					(m_rx_dont_care[i] & m_rx_data[i]))
				{
					return false;
				}
			}
			return true;
		}

		// Returns true if msg matches the nack criterion.
		// See SearchPrev() for an overview.
		private bool MatchDataNack(ParsedTraceData msg)
		{
			if(m_nack == false)
				return true;
			else
				return msg.nack_pos.Count > 0;
		}

		// Returns true if the timespan between the msgs index and the
		// index - 1 matches.
		// See SearchPrev() for an overview.
		private bool MatchIdleTime(int index)
		{
			// An index past the end fails. The first entry has no predecessor, so it always
			// passes.
			if(index > m_msgs.Count - 1)
				return false;
			if(index == 0)
				return true;

			ParsedTraceDataBase actual_msg;
			ulong diff;

			actual_msg = m_msgs[index - 1];

			// This is an unsigned subtraction. If the previous stop lies after this start, diff
			// wraps to a huge value.
			diff = m_msgs[index].start_timestamp - actual_msg.stop_timestamp;
			if(diff >= m_idle_time_min && diff <= m_idle_time_max)
				return true;

			return false;
		}

		// Returns true if a msg matches the msg time criteria.
		// See SearchPrev() for an overview.
		private bool MatchMsgTime(ParsedTraceData msg)
		{
			ulong diff;
			// This is unsigned as well, so a stop timestamp earlier than the start wraps to a huge
			// value.
			diff = msg.stop_timestamp - msg.start_timestamp;

			if(diff >= m_msg_time_min && diff <= m_msg_time_max)
				return true;

			return false;
		}

		// Returns true if the average bitrate in a msg
		// is between min and max average bitrate.
		// See SearchPrev() for an overview.
		private bool MatchAverageBitrate(ParsedTraceData msg)
		{
			double average_bitrate;

			// bits per message
			double bytes = msg.data.Count * 9;

			// Calculate nanoseconds
			double nanoseconds = ((double)(msg.stop_timestamp - msg.start_timestamp) / 
				(double)m_hwinfo.timestamp_timebase);

			// Each byte counts nine bits, eight data bits plus the acknowledge bit. Example: 4
			// bytes give 36 bits. A zero duration gives infinity, or NaN when there is no data,
			// and both fail the default maximum.
			average_bitrate = (double)(bytes / nanoseconds);
		
			if(average_bitrate >= m_average_bitrate_min && 
				average_bitrate <= m_average_bitrate_max)
			{
				return true;
			}
			return false;
		}

		// Returns true if msg matches one of the error criteria.
		// See SearchPrev() for an overview.
		private bool Match(ParsedTraceDataError msg)
		{
			// An error event matches if its own flag is set, or if no criterion of any kind is
			// set.
			switch(msg.error_type)
			{
				case ParsedTraceDataError.ErrorType.I2C_PROTOCOL_ERROR:
					if(m_i2c_protocol_error == true)
						return true;
					break;
				case ParsedTraceDataError.ErrorType.SMB_POWER_ON:
				case ParsedTraceDataError.ErrorType.SMB_POWER_OFF:
					if(m_smb_power == true)
						return true;
					break;
				case ParsedTraceDataError.ErrorType.TRACER_RESTARTED:
					if(m_tracer_restarted == true)
						return true;
					break;
			}

			// All error messages match if no criterion given
			if(IsStdCriterionAvailable() == false &&
				IsErrorCriterionAvailable() == false)
			{
				return true;
			}

			return false;
		}

		// Returns true if msg matches any criteria.
		// See SearchPrev() for an overview.
		private bool Match(ParsedTraceData msg, int pos)
		{
			// With no standard criterion set, transfers match only when no error flag is set
			// either. Setting only error flags therefore returns only error events.
			if(!IsStdCriterionAvailable())
				return !IsErrorCriterionAvailable();

			if(!MatchAddress(msg))
				return false;
			if(!MatchAddressStatus(msg))
				return false;
			if(msg.data_direction == 
				ParsedTraceData.DataDirection.DIRECTION_TX)
			{
				if(!MatchDataTx(msg))
					return false;
				if(!MatchDataLengthTx(msg))
					return false;
			}
			else
			{
				if(!MatchDataRx(msg))
					return false;
				if(!MatchDataLengthRx(msg))
					return false;
			}
			if(!MatchDataNack(msg))
				return false;
			if(!MatchIdleTime(pos))
				return false;
			if(!MatchMsgTime(msg))
				return false;
			if(!MatchAverageBitrate(msg))
				return false;

			return true;
		}


		/// <summary>
		/// A combined pair is a TX transfer without a stop condition followed directly by an RX
		/// transfer. The last entry can never begin a pair.
		/// </summary>
		private bool IsCombined(int pos)
		{
			if(pos + 1 > m_msgs.Count - 1)
				return false;

			ParsedTraceData msg1 = m_msgs[pos] as ParsedTraceData;
			ParsedTraceData msg2 = m_msgs[pos + 1] as ParsedTraceData;

			if(msg1 != null && msg2 != null)
			{
				if(msg1.data_direction != ParsedTraceData.DataDirection.DIRECTION_TX)
					return false;

				if(msg2.data_direction != ParsedTraceData.DataDirection.DIRECTION_RX)
					return false;

				if(msg1.stop_cond == true)
					return false;

				return true;
			}

			return false;
		}

		private bool IsStdCriterionAvailable()
		{
			// Check if any criterion is set
			if(m_addr.Count != 0)
				return true;
			if(m_addr_status != I2cAddressStatus.I2C_ADDRESS_DONT_CARE)
				return true;
			if(m_data_length_tx_min != Int32.MinValue)
				return true;
			if(m_data_length_tx_max != Int32.MaxValue)
				return true;
			if(m_data_length_rx_min != Int32.MinValue)
				return true;
			if(m_data_length_rx_max != Int32.MaxValue)
				return true;
			if(m_tx_data.Count != 0)
				return true;
			if(m_tx_dont_care.Count != 0)
				return true;
			if(m_rx_data.Count != 0)
				return true;
			if(m_rx_dont_care.Count != 0)
				return true;
			if(m_nack == true)
				return true;
			if(m_idle_time_min != 0)
				return true;
			if(m_idle_time_max != UInt64.MaxValue)
				return true;
			if(m_msg_time_min != 0)
				return true;
			if(m_msg_time_max != UInt64.MaxValue)
				return true;
			if(m_average_bitrate_min > 0)
				return true;
			if(m_average_bitrate_max != Double.MaxValue)
				return true;
			
			return false;
		}

		private bool IsErrorCriterionAvailable()
		{
			if(m_i2c_protocol_error == true)
				return true;
			if(m_smb_power == true)
				return true;
			if(m_tracer_restarted == true)
				return true;

			return false;
		}


		// Backend search method for a normal message structure
		// of a ParsedTracerMessageList.
		// See SearchPrev() for an overview.
		private int SearchPrevBackendStd(int start_index, 
			bool first_search)
		{
			// On a repeated search, the previous hit is skipped.
			if(first_search == false)
				start_index--;

			for(int i = start_index; i >= 0; i--)
			{
				if(m_msgs[i] as ParsedTraceData != null)
				{
					if(Match(m_msgs[i] as ParsedTraceData, i))
						return i;
				}
				else
				{
					if(Match(m_msgs[i] as ParsedTraceDataError))
						return i;
				}
			}

			// Int32.MinValue is the not-found value for backward searches. Forward searches use
			// Int32.MaxValue instead.
			return Int32.MinValue;
		}

		// Backend search method for a normal message structure
		// of a ParsedTracerMessageList.
		// See SearchPrev() for an overview.
		private int SearchPrevBackendCombined(int start_index, 
			bool first_search)
		{
			int i;

			// GetCompleteMessageIndex moves between complete messages. The loop below ends when it
			// returns the sentinel.
			if(first_search == true)
				i = m_msgs.GetCompleteMessageIndex(start_index);
			else
				i = m_msgs.GetCompleteMessageIndex(start_index, -1);

			if(i != Int32.MinValue)
			{
				do
				{

					if(m_msgs[i] as ParsedTraceData != null)
					{
						if(!IsCombined(i))
						{
							i = m_msgs.GetCompleteMessageIndex(i, -1);
						}
						else if(Match(m_msgs[i] as ParsedTraceData, i) == false)
						{
							i = m_msgs.GetCompleteMessageIndex(i, -1);
						}
						else if(Match(m_msgs[i+1] as ParsedTraceData, i+1) == true)
						{
							return i;
						}
						else
						{
							i = m_msgs.GetCompleteMessageIndex(i, -1);
						}
					}
					else
					{
						if(Match(m_msgs[i] as ParsedTraceDataError))
						{
							return i;
						}
						else
						{
							i = m_msgs.GetCompleteMessageIndex(i, -1);
						}
					}
				} while(i != Int32.MinValue);
			}

			return Int32.MinValue;
		}

		// Backend search method for a normal message structure
		// of a ParsedTracerMessageList.
		// See SearchNext() for an overview.
		private int SearchNextBackendStd(int start_index, 
			bool first_search)
		{
			if(first_search == false)
				start_index++;

			for(int i = start_index; i < m_msgs.Count; i++)
			{	
				if(m_msgs[i] as ParsedTraceData != null)
				{
					if(Match(m_msgs[i] as ParsedTraceData, i))
						return i;
				}
				else
				{
					if(Match(m_msgs[i] as ParsedTraceDataError))
						return i;
				}
			}

			return Int32.MaxValue;
		}

		// Backend search method for a normal message structure
		// of a ParsedTracerMessageList.
		// See SearchNext() for an overview.
		private int SearchNextBackendCombined(int start_index, 
			bool first_search)
		{
			int i;

			if(first_search == true)
				i = m_msgs.GetCompleteMessageIndex(start_index);
			else
				i = m_msgs.GetCompleteMessageIndex(start_index, 1);

			if(i != Int32.MaxValue)
			{
				do
				{
					if(m_msgs[i] as ParsedTraceData != null)
					{
						if(!IsCombined(i))
						{
							i = m_msgs.GetCompleteMessageIndex(i, 1);
							continue;
						}
						else if(Match(m_msgs[i] as ParsedTraceData, i) == false)
						{
							i = m_msgs.GetCompleteMessageIndex(i, 1);
							continue;
						}
						else if(Match(m_msgs[i + 1] as ParsedTraceData, i + 1) == true)
						{
							return i;
						}
						else
						{
							i = m_msgs.GetCompleteMessageIndex(i, 1);
							continue;
						}
					}
					else
					{
						if(Match(m_msgs[i] as ParsedTraceDataError))
						{
							return i;
						}
						else
						{
							i = m_msgs.GetCompleteMessageIndex(i, 1);
							continue;
						}
					}
				} while(i != Int32.MaxValue);
			}

			return Int32.MaxValue;
		}


		ParsedTracerMessageList m_msgs;
		HardwareInfo m_hwinfo;

		// Criterion members
		ArrayList m_addr;
		I2cAddressStatus m_addr_status;
		int m_data_length_tx_min;
		int m_data_length_tx_max;
		int m_data_length_rx_min;
		int m_data_length_rx_max;
		ArrayListByte m_tx_data;
		ArrayListByte m_tx_dont_care;
		ArrayListByte m_rx_data;
		ArrayListByte m_rx_dont_care;
		bool m_nack;
		ulong m_idle_time_min;
		ulong m_idle_time_max;
		ulong m_msg_time_min;
		ulong m_msg_time_max;
		double m_average_bitrate_min;
		double m_average_bitrate_max;
		bool m_i2c_protocol_error;
		bool m_smb_power;
		bool m_tracer_restarted;
	}
}
