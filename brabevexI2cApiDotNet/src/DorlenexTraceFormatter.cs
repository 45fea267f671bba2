using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Security.Permissions;
using System.Runtime.InteropServices; 

namespace brabevex.I2cApi.DotNet
{ 
	//
	// ............................................................................
	/// <summary>
    /// Trace formatter: converts the combined parsed trace messages to a string format.
    /// The trace formatter has a cache for formatted messages, the size is specified
    /// when the formatter is created.
    /// </summary>
	public sealed partial class DorlenexTraceFormatter
	{
		//
		// ============================================================================
		// Global Types
		// ............................................................................

		//
		// ............................................................................
		// DorlenexTraceFormatter.FormatRawSubMessageBase (class)
		//

		/// <summary>  
	    /// Base class of raw submessage.
	    /// </summary>
	    /// <seealso cref="DorlenexTraceFormatter.RawSubMessage"/>
	    /// <seealso cref="DorlenexTraceFormatter.RawSubMessageError"/>
		public abstract class RawSubMessageBase
		{
	        public string status;
		}

		//
		// ............................................................................
		// DorlenexTraceFormatter.FormatRawSubMessage (class)
		//

		/// <summary>  
	    /// Formatted raw message submessage.
	    /// </summary>
	    /// <seealso cref="DorlenexTraceFormatter.RawSubMessageError"/>
		public sealed class RawSubMessage : RawSubMessageBase
		{
			public string data_length;
			public string data;
			public string start_stop;
			public string direction;
			public string speed;
			public string i2c_addr;
			public string i2c_addr_type;
	        public string i2c_addr_alias;
		}

		//
		// ............................................................................
		// DorlenexTraceFormatter.FormatRawSubMessageError (class)
		//

		/// <summary>  
	    /// Formatted error submessage.
	    /// </summary>
	    /// <seealso cref="DorlenexTraceFormatter.RawSubMessage"/>
		public sealed class RawSubMessageError : RawSubMessageBase
		{
			public string error_description;
		}

		//
		// ............................................................................
		// DorlenexTraceFormatter.FormatRegisterMessageBase (class)
		//

		/// <summary>  
	    /// Base class of of register message.
	    /// </summary>
	    /// <seealso cref="DorlenexTraceFormatter.RegisterMessage"/>
	    /// <seealso cref="DorlenexTraceFormatter.RegisterMessageError"/>
		public abstract class RegisterMessageBase
		{
	        public string i2c_addr;
			public string i2c_addr_type;
	        public string i2c_addr_alias;
	        public string status;
		}

		//
		// ............................................................................
		// DorlenexTraceFormatter.FormatRegisterMessage (class)
		//

		/// <summary>  
	    /// Formatted register message.
	    /// </summary>
	    /// <seealso cref="DorlenexTraceFormatter.RegisterMessageError"/>
		public sealed class RegisterMessage : RegisterMessageBase
		{
			public string pec_status;
			public string direction;
			public string reg_value;
			public string reg_name;
			public string value;
		}

		//
		// ............................................................................
		// DorlenexTraceFormatter.FormatRegisterMessageError (class)
		//

		/// <summary>  
	    /// Formatted register error message.
	    /// </summary>
	    /// <seealso cref="DorlenexTraceFormatter.RegisterMessage"/>
		public sealed class RegisterMessageError : RegisterMessageBase
		{
			public string error_description;
		}

		//
		// ............................................................................
		// DorlenexTraceFormatter.FormatValueMessage (class)
		//

		/// <summary>  
	    /// Base class of value message.
	    /// </summary>
	    /// <seealso cref="DorlenexTraceFormatter.ValueMessage"/>
	    /// <seealso cref="DorlenexTraceFormatter.ValueMessageError"/>
		public abstract class ValueMessageBase
		{
			public string i2c_addr;
			public string i2c_addr_type;
	        public string i2c_addr_alias;
			public string status;
		}

		//
		// ............................................................................
		/// <summary>
	    /// Formatted value message.
	    /// </summary>
	    /// <seealso cref="DorlenexTraceFormatter.ValueMessageError"/>
		public sealed class ValueMessage : ValueMessageBase
		{
			public string direction;
			public string name;
			public string value;
			public string out_of_range;
			public List<string> registers;
			public string pec_status;
		}

		//
		// ............................................................................
		// DorlenexTraceFormatter.FormatValueMessageError (class)
		//

		/// <summary>  
	    /// Formatted error value message.
	    /// </summary>
	    /// <seealso cref="DorlenexTraceFormatter.ValueMessage"/>
		public sealed class ValueMessageError : ValueMessageBase
		{
			public string error_description;
		}

		/// <summary>
		/// Base class of the plug-in interpretation of a message.
		/// </summary>
		/// <seealso cref="DorlenexTraceFormatter.PlugInMessage"/>
		/// <seealso cref="DorlenexTraceFormatter.PlugInMessageError"/>
		public abstract class PlugInMessageBase
		{
			public string i2c_addr;
			public string i2c_addr_type;
			public string i2c_addr_alias;
			public string status;
		}

		/// <summary>
		/// Text of the plug-in registered for the address.
		/// </summary>
		public sealed class PlugInMessage : PlugInMessageBase
		{
			public string value;
		}

		/// <summary>
		/// No interpretation, e.g. "Unknown IC" when no plug-in is registered for the address.
		/// </summary>
		public sealed class PlugInMessageError : PlugInMessageBase
		{
			public string error_description;
		}

		// Creates the formatter with a message cache of the given size.
		public DorlenexTraceFormatter( DorlenexTraceValueList msgs, int cache_size )
			: this( msgs, msgs.HardwareInfo, msgs.DorlenexMap, cache_size ) {}

		public DorlenexTraceFormatter( DorlenexTraceValueList msgs
			                    , HardwareInfo      hwinfo
			                    , DorlenexMap            dorlenex_map
			                    , int               cache_size )
		{
			m_msgs                   = msgs;
            m_hwinfo                 = hwinfo;
			m_dorlenex_map                = dorlenex_map;
			m_cache                  = new Cache();
			m_cache.Limit            = cache_size;
			m_incomplete_msg         = null;
			m_last_element_index     = -1;
			m_incomplete_msg_idx     = -1;
			m_i2c_addr_8bit          = false;
			m_i2c_addr_hex           = true;
			m_data_hex               = true;
			// The start references map a combined message index to the index of its first raw
			// message. They also serve as cache keys.
			m_comb_start_references  = m_msgs.GetParsedTracerMessageList().GetTracerMessageList().CombinedStartReferences;
			m_raw_msgs               = m_msgs.GetParsedTracerMessageList().GetTracerMessageList();
			m_raw_data_format        = RawDataFormatStyle.RAW_DATA_FORMAT_ASCII;
            // Any change of the device mapping alters aliases and register decoding, so the
            // handler drops all cached formatting.
            m_dorlenex_map.OnMappingChanged += new brabevex.I2cApi.DotNet.DorlenexMap.EventHandler(DorlenexMapChangedHandler);
		}

		/// <summary>
		/// Lock the device to avoid changes of the underlying data.
		/// </summary>
		public void MutexEnter() { m_msgs.MutexEnter(); }
		
		/// <summary>
		/// Unlock the device.
		/// </summary>
		public void MutexExit() { m_msgs.MutexExit(); }

		/// <summary>  
		/// Display the I2C addresses as 8 bit addresses.  
		/// </summary>
		/// <returns> true: 8 bit addresses, false: 7 bit addresses</returns>
		public bool I2cAddressesAs8Bit
		{
			// The cache is cleared only on an actual change, so setting the same value again keeps
			// the formatted messages.
			set { if(value != m_i2c_addr_8bit) { m_i2c_addr_8bit = value; ClearCache(); } }
			get { return m_i2c_addr_8bit; }
		}
		
		/// <summary>  
		/// Display the I2C addresses as hexadecimal.  
		/// </summary>
		/// <returns> true: hexadecimal format, false: decimal format</returns>
		public bool I2cAddressesAsHex
		{
			// Like the other display options, a change invalidates every formatted address string.
			set { if(value != m_i2c_addr_hex) { m_i2c_addr_hex = value; ClearCache(); } }
			get { return m_i2c_addr_hex; }
		}		
		
		/// <summary>  
		/// Display data as hexadecimal.  
		/// </summary>
		/// <returns> true: hexadecimal format, false: decimal format</returns>
		public bool DataAsHex
		{
			// Clearing is needed because register values are formatted with this option when first
			// requested.
			set { if(value != m_data_hex) { m_data_hex = value; ClearCache(); } }
			get { return m_data_hex; }
		}
		
		/// <summary>
		/// Style of raw message data output.
		/// </summary>
		public RawDataFormatStyle RawDataFormat
		{
			// Raw data text is built with this style when first requested, so a change must
			// discard the cached text.
			set { if(value != m_raw_data_format) { m_raw_data_format = value; ClearCache(); } }
			get { return m_raw_data_format; }
		}

		/// <summary>  
		/// Absolute time of a message, relative to some offset specified. Suitable for output 
		/// in a primary time display column.
		/// </summary>  
		/// <param name="index">index of the message in the combined message list</param>
		/// <param name="abs_time_offset">raw timestamp of the start of the trace</param>
		/// <returns>absolute time of the message index, or an empty string if the timestamp is invalid</returns> 
		/// <example><code>
		///  for (int i=0; i &lt; count; i++)
		///  {
		///      Console.Write(format.GetAbsTime(i, offset));
		///      Console.Write("   ");
		///      Console.Write(format.GetMsgTime(i));
		///  }
		/// </code></example>
		public string GetAbsTime(int index, ulong abs_time_offset)
		{
			DorlenexTraceValueDataContainer item = m_msgs.GetItem(index);
			return TimestampDiff2String(abs_time_offset, item.start_timestamp); 
		}
		
		/// <summary>  
		/// Message time: time taken for the message itself. Suitable for output 
		/// in a secondary time display column, ie. a optional timing display. Timestamps of raw 
		/// messages that make up this is at most <see cref="DorlenexTraceValueDataContainer.start_timestamp"/> and 
		/// <see cref="DorlenexTraceValueDataContainer.stop_timestamp"/> of the container.
		/// Uncomplete messages will not have the container all raw messages,
		/// in this case, <see cref="GetMsgTime"/> returns the elapsed time of the complete
		/// messages included in the container.
		/// </summary>
		/// <param name="index">index of the message in the combined message list</param>
		/// <returns>message time, or an empty string if the timestamp is invalid</returns>
		public string GetMsgTime(int index)
		{
			// Each column is formatted lazily on first request and then kept in the cached message
			// until the cache is cleared.
			Message msg = GetMessageFromCache(index);
			if (msg.m_msg_time == null)
			{
				msg.m_msg_time = GetMsgTimeBackend(index);
			}	
			return msg.m_msg_time;
		}
		
		/// <summary>  
		/// Time until the previous message started. Suitable for output 
		/// in a secondary time display column, ie. a optional timing display. The delta time
		/// is mean to include the time of the previous message (up to its start) and the time
		/// the analyzer takes between the messages to receive an decode it. This is not the
		/// bus idle time.
		/// </summary>
		/// <param name="index">index of the message in the combined message list</param>
		/// <returns>delta to previous message</returns>
		public string GetToPrevMsgTime(int index)
		{
			Message msg = GetMessageFromCache(index);
			if (msg.m_to_prev_msg_time == null)
			{
				msg.m_to_prev_msg_time = GetToPrevMsgTimeBackend(index);
			}	
			return msg.m_to_prev_msg_time;
		}
		
		/// <summary>  
		/// Raw subcomponents of a message as text columns.
		/// 
		/// A raw message has a start and a stop condition. The raw message has
		/// to contain at least one subcomponent.
		/// Uncomplete messages at the end of a list are not convertet to strings. These
		/// incomplete messages having at least the column size of the complete messages
		/// to display them in a table.  
		/// For messages with errors different column fields available.
		/// </summary>
		/// <returns> subcomponents of a raw message</returns>
		/// <param name="index">index of the message in the combined message list</param>
		/// <example><code>
		///  List<RawSubMessageBase> sub_messages = format.GetRawMsg(0);
		///  for (int i=0; i &lt; sub_messages.Count; i++)
		///  {
		///   if (sub_messages[i] is RawSubMessage)
		///   {
		///    RawSubMessage item = (RawSubMessage) sub_messages[i]; 
		///    Console.Write(item.direction); 
		///    Console.Write(" ");
		///    Console.Write(item.data);
		///   }
		///   else if (sub_messages[i] is RawSubMessageError)
		///   {
		///    RawSubMessageError item = (RawSubMessageError) sub_messages[i];
		///    Console.Write(item.error_description);
		///   }
		///  }
		/// </code></example>
		public List<RawSubMessageBase> GetRawMsg(int index)
		{
			Message msg = GetMessageFromCache(index);
			if (msg.m_raw_msg == null)
			{
				msg.m_raw_msg = GetRawMsgBackend(index);
			}	
			return msg.m_raw_msg;
		}
		
		/// <summary>  
		/// Register subcomponents of a message as as text columns.
		/// 
		/// A message may consist of multiple register transfer.
		/// A register transfer has the following subcomponents:
        /// <list type="bullet">
        /// <item><description>TX: register</description></item>
        /// <item><description>RX: name and value of the register</description></item>
        /// <item><description>PEC byte status from the linear technologies SMBus</description></item>
		/// </list>
		/// Uncomplete messages at the end of a list are not convertet to strings. These
		/// incomplete messages having at least the column size of the complete messages
		/// to display them in a table.  
		/// For messages with errors different column fields available.
		/// </summary>
		/// <returns> subcomponents of a register message</returns>
		/// <param name="index">index of the message in the combined message list</param>
		/// <example><code>
		///  List<RegisterMessageBase> registers = format.GetRegisterMsg(0);
		///  for (int i=0; i &lt; registers.Count; i++)
		///  {
		///   if (registers[i] is RegisterMessage)
		///   {
		///    RegisterMessage msg = (RegisterMessage) registers[i];
		///    Console.Write(msg.direction);
		///    Console.Write(" ");
		///    Console.Write(msg.reg_name);
		///    Console.Write(" ");
		///    Console.Write(msg.value);
		///   }
		///   else
		///   {   
		///    RegisterMessageError msg = (RegisterMessageError) registers[i];
		///    Console.Write(msg.error_description);
		///   }
		///  }
		/// </code></example>
		public List<RegisterMessageBase> GetRegisterMsg(int index)
		{
			Message msg = GetMessageFromCache(index);
			if (msg.m_register_msg == null)
			{
				msg.m_register_msg = GetRegisterMsgBackend(index);
			}	
			return msg.m_register_msg;
		}
		
		/// <summary>  
		/// Formatted value subcomponents of a message as text columns.
		/// 
		/// In general, values can be written with RX (write value register) and 
		/// read with TX (read value register) message. The format of a value 
		/// message is described in XML.
		/// Uncomplete messages at the end of a list are not convertet to strings. These
		/// incomplete messages having at least the column size of the complete messages
		/// to display them in a table.  
		/// For messages with errors different column fields available.
		/// </summary>
		/// <returns>formatted values as arraylist</returns>
		/// <param name="index">index of the message in the combined message list</param>
		/// <example><code>
		///  List<ValueMessageBase> values = format.GetValueMsg(0);
		///  for (int i=0; i &lt; values.Count; i++)
		///  {
		///   if (values[i] is ValueMessage)
		///   {
		///    ValueMessage msg = (ValueMessage) values[i];
		///    Console.Write(msg.direction);
		///    Console.Write(" ");
		///    Console.Write(msg.name);
		///    Console.Write(" ");
		///    Console.Write(msg.value);
		///   }
		///   else
		///   {   
		///    ValueMessageError msg = (ValueMessageError) values[i];
		///    Console.Write(msg.error_description);
		///   }
		///  }
		/// </code></example>
		public List<ValueMessageBase> GetValueMsg(int index)
		{
			Message msg = GetMessageFromCache(index);
			if(msg.m_value_msg == null) 
			{
				msg.m_value_msg = GetValueMsgBackend(index);
			}
			return msg.m_value_msg;
		}

		// -----------------------------------------------------------
		// Private methods
		// -----------------------------------------------------------

		private void DorlenexMapChangedHandler()
		{
			 ClearCache();
			 m_plugin_manager = null;
		}

		/// <summary>
		/// Formatted strings depend on the display options and the device map, so every cached
		/// message, including the held-back last one, must be discarded together.
		/// </summary>
		private void ClearCache()
		{
		     m_cache.Clear();
			 m_incomplete_msg        = null;
			 m_last_element_index    = -1;
			 m_incomplete_msg_idx    = -1;
		}

		private Message GetMessageFromCache(int index)
		{
			// The cache is keyed by the combined message's start reference in the raw list, not by
			// the combined index, so entries stay tied to the same raw messages.
			int key = m_comb_start_references[index];
			
			Message result = m_cache.GetItem(key) as Message;
    		if (result == null)
			{
			   if (index == m_incomplete_msg_idx)
				{
				   // If the raw list has grown since the last message was formatted, that message
				   // may have gained raw messages. Its formatted text is dropped and rebuilt.
				   if (m_last_element_index != m_raw_msgs.LastElementIndex)
				   {
					   m_incomplete_msg     = null;
					   m_last_element_index = -1;
					   m_incomplete_msg_idx = -1; 
				   }
				   else 
				   {
					   // The raw list has not changed, so the held-back last message can be reused
					   // as it stands.
					   result = m_incomplete_msg;
				   }
				}
				
				if (result == null)
				{
					result = new Message();
					// Only messages with a successor are cached for good. The last combined
					// message may still grow as raw messages arrive, so it is kept aside instead.
					if (index + 1 < m_comb_start_references.Count)
					{
						m_cache.Add(key, result);
					}
					else 
					{
						// Remember which index the held-back message belongs to and how long the
						// raw list was, so a later call can tell whether the message is still
						// current.
						m_incomplete_msg_idx   = index;
						m_last_element_index   = m_raw_msgs.LastElementIndex;
						m_incomplete_msg       = result;
					}
				}
			}
			return result;
		}

		private string TimestampDiff2String(ulong ts_1, ulong ts_2)
		{     		
		  // ulong.MaxValue marks a missing timestamp, and either side missing yields an empty
		  // column.
		  if (ts_1 == ulong.MaxValue) return ""; 
		  if (ts_2 == ulong.MaxValue) return "";
		  // ts_1 is the earlier timestamp. The tick difference is converted to time units with the
		  // hardware timebase.
		  return new ParsedTimestamp(ts_2 - ts_1, m_hwinfo.timestamp_timebase).ToString();
		}
		
		private string GetMsgTimeBackend(int index)
		{		
		  DorlenexTraceValueDataContainer item = m_msgs.GetItem(index);
		  return TimestampDiff2String(item.start_timestamp, item.stop_timestamp); 
		}

		private string GetToPrevMsgTimeBackend(int index)
		{			
		  // The first message has no predecessor, so its gap column stays empty.
		  if (index < 1) return "";
		  DorlenexTraceValueDataContainer prev_msg = m_msgs.GetItem(index - 1);
		  DorlenexTraceValueDataContainer item = m_msgs.GetItem(index);
		  // The gap runs from the previous message's stop to this message's start, and needs both
		  // timestamps to be valid.
		  if (  (item.start_timestamp != ulong.MaxValue) 
			 && (prev_msg.stop_timestamp != ulong.MaxValue))
		  {
			return TimestampDiff2String(prev_msg.stop_timestamp, item.start_timestamp);
		  }	
		  return "";
		}
		
		public enum RawDataFormatStyle: int {
			RAW_DATA_FORMAT_ESCAPE = 0x01
		  , RAW_DATA_FORMAT_ASCII = 0x00
		}
		
		private string GetDataOfRawSubMsg(ParsedTraceData sub_msg)
		{
			return (m_raw_data_format == RawDataFormatStyle.RAW_DATA_FORMAT_ASCII) 
				 ? GetDataOfRawSubMsg_AsciiStyle(sub_msg) : GetDataOfRawSubMsg_EscapeStyle(sub_msg);
		}
		
		private RawSubMessageError GetRawSubMsgBackend(ParsedTraceDataError sub_msg)
		{
			RawSubMessageError msg = new RawSubMessageError();
			
			switch (sub_msg.error_type)
			{
			case ParsedTraceDataError.ErrorType.I2C_PROTOCOL_ERROR:
				// Power on/off events are informational, so they get an empty status, while
				// protocol and unknown errors get "ERR".
				msg.status = "ERR";
				msg.error_description = "I2C Protocol Error";
				break;
			case ParsedTraceDataError.ErrorType.SMB_POWER_ON:
				msg.status = "";
				msg.error_description = "SMB Power On";
				break;
			case ParsedTraceDataError.ErrorType.SMB_POWER_OFF:
				msg.status = "";
				msg.error_description = "SMB Power Off";
				break;
			default:
				msg.status = "ERR";
				msg.error_description = "Unknown";
				break;
			}
			
			return msg;
		}
		
		private RawSubMessage GetRawSubMsgBackend(ParsedTraceData sub_msg)
		{
			RawSubMessage msg = new RawSubMessage();
			
			switch (sub_msg.i2c_address_status)
			{
			case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE:
			case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NO_CONFIRMATION:
				msg.status = ""; 
				break;
			case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK:
			case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK_10BIT:
				msg.status = "ADDR"; 
				break;
			case ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK:
				// The address was acknowledged. Any NACK position within the data turns the status
				// into NACK.
				if (sub_msg.nack_pos.Count == 0) 
				{
					msg.status = "OK";
				}
				else 
				{
					msg.status = "NACK";
				}
				break;
			}
			
			switch (sub_msg.data_direction)
			{
			case ParsedTraceData.DataDirection.DIRECTION_TX:
				msg.direction = "TX";
				break;
			case ParsedTraceData.DataDirection.DIRECTION_RX:
				msg.direction = "RX";
				break;
			default:
				msg.direction = "";
				break;
			}
			
			// A submessage can carry both conditions. Single conditions are padded to two
			// characters, "S " and " P", so the column keeps its width.
			if ( sub_msg.start_cond && sub_msg.stop_cond) 
			{
				msg.start_stop = "SP";
			}
			else  if (sub_msg.start_cond) 
			{
				msg.start_stop = "S ";
			}
			else if (sub_msg.stop_cond) 
			{
				msg.start_stop = " P";
			}
			else 
			{
				msg.start_stop = "";
			} 
			
			switch (sub_msg.speed)
			{
			case ParsedTraceData.BusSpeed.FULL_SPEED:
				msg.speed = "LS";
				break;
			case ParsedTraceData.BusSpeed.HIGH_SPEED:
				msg.speed = "HS";
				break;
			default:
				msg.speed = "";
				break;
			}
			
			// The length is the number of data bytes, written in decimal.
			msg.data_length = System.Convert.ToString(sub_msg.data.Count);
			msg.data        = GetDataOfRawSubMsg(sub_msg);

			GetI2cAddressOfRawSubMsg(sub_msg, msg);
			
			return msg;
		}
		
		private List<RawSubMessageBase> GetRawMsgBackend(int index)
		{
			DorlenexTraceValueDataContainer item = m_msgs.GetItem(index); 
			List<RawSubMessageBase> msg = new List<RawSubMessageBase>();
	
			for (int i = 0; i < item.parsed_raw_msgs.Count; i++) 
			{
				// Raw list entries are either data or error submessages. Anything that is not data
				// is handled as an error submessage.
				ParsedTraceData sm1 = (item.parsed_raw_msgs[i] as ParsedTraceData);
				if(sm1 != null)
				{
					msg.Add(GetRawSubMsgBackend(sm1)); // raw sub message
				}
				else
				{
					ParsedTraceDataError sm2 = (item.parsed_raw_msgs[i] as ParsedTraceDataError);
					msg.Add(GetRawSubMsgBackend(sm2)); // raw error submessage
				}
			}
			return msg;
		}

		private void GetI2cAddressOfRegisterMsg(DorlenexTraceRegisterDataBase msg, RegisterMessageBase result)
		{	
		  // local variables
		  result.i2c_addr = "";
          result.i2c_addr_type = "";
          result.i2c_addr_alias = "";

		  if (msg.i2c_address != null)
          {
		    // local variables
			  uint addr = msg.i2c_address.Address;

		    if( !(msg.i2c_address.IsTenBitAddress) )
  			{
              if (m_i2c_addr_8bit)
              {
                  // 8-bit display shows the address shifted left by one, like the address byte on
                  // the bus. For example, 0x50 is shown as 0xA0 and 80 as 160.
                  addr *= 2;
                  result.i2c_addr_type = "8";
              }
              else
              {
                  result.i2c_addr_type = "7";
              }

              if (m_i2c_addr_hex) 
              {
                  result.i2c_addr = "0x" + addr.ToString("X2");
              }
              else
              {
				  // Decimal 7/8-bit addresses are zero-padded to three digits, so 80 becomes
				  // "080".
				  result.i2c_addr = addr.ToString("D3");
              }
  			}
  			else 
  			{
              if (m_i2c_addr_hex) 
              {
                  // 10-bit addresses are never doubled. They are shown with three hex or four
                  // decimal digits, so 0x150 becomes "0x150" or "0336".
                  result.i2c_addr = "0x" + addr.ToString("X3");
              }
              else
              {
    				  result.i2c_addr = addr.ToString("D4");
              }
              result.i2c_addr_type = "10";
  			}
  			
            // The alias stays empty when the device map has no entry for this address.
            if (m_dorlenex_map.Contains(msg.i2c_address))  
            {
                result.i2c_addr_alias = m_dorlenex_map.GetAlias(msg.i2c_address);
            }
            else
            {
                result.i2c_addr_alias = "";
            }
		}
	  }

		private void GetI2cAddressOfValueMsg(DorlenexTraceValueDataBase msg, ValueMessageBase result)
		{	
		  // local variables
		  result.i2c_addr = "";
          result.i2c_addr_type = "";
          result.i2c_addr_alias = "";
          
		  if (msg.i2c_address != null)
          {
		    // local variables
		    uint addr = msg.i2c_address.Address;
		    
		    if( !(msg.i2c_address.IsTenBitAddress) )
  			  {
              if( m_i2c_addr_8bit)
              {
                  // Same doubling rule as for register messages: for example, 0x48 is shown as
                  // 0x90.
                  addr *= 2;
                  result.i2c_addr_type = "8";
              }
              else
              {
                  result.i2c_addr_type = "7";
              }

              if (m_i2c_addr_hex) 
              {
                  result.i2c_addr = "0x" + addr.ToString("X2");
              }
              else
              {
				  result.i2c_addr = addr.ToString("D3");
              }
  			}
  			else 
  			{
              if (m_i2c_addr_hex) 
              {
                  result.i2c_addr = "0x" + addr.ToString("X3");
              }
              else
              {
				  result.i2c_addr = addr.ToString("D4");
              }
              result.i2c_addr_type = "10";
  			}
  			
            if (m_dorlenex_map.Contains(msg.i2c_address))  
            {
                result.i2c_addr_alias = m_dorlenex_map.GetAlias(msg.i2c_address);
            }
            else
            {
                result.i2c_addr_alias = "";
            }
		}
	  }
		
		private List<RegisterMessageBase> GetRegisterMsgBackend(int index)
		{	
			DorlenexTraceValueDataContainer item = m_msgs.GetItem(index); 
			
			List<RegisterMessageBase> msg = new List<RegisterMessageBase>();
			
			for (int i = 0; i < item.parsed_registers.Count; i++) 
			{	
			  DorlenexTraceRegisterError sm2;
				// Entries that are neither register data nor register errors are skipped without
				// output.
				DorlenexTraceRegisterData sm1 = (item.parsed_registers[i] as DorlenexTraceRegisterData);
				if(sm1 != null)
				{
					msg.Add(GetRegisterMsgBackend(sm1)); // formatted register message
				}
				else
				{	    
				  sm2 = (item.parsed_registers[i] as DorlenexTraceRegisterError); 
				  if(sm2 != null)
				  {
					  msg.Add(GetRegisterMsgBackend(sm2)); // formatted register message error
				  }
				}
			}
			
			return msg;
		}
		
		private RegisterMessageError GetRegisterMsgBackend(DorlenexTraceRegisterError msg)
		{
			RegisterMessageError result = new RegisterMessageError(); 
			GetI2cAddressOfRegisterMsg(msg, result);
			
			switch (msg.error)
			{
			case DorlenexTraceRegisterError.Error.ERROR_I2C_PROTOCOL:
				result.status = "ERR";
				result.error_description = "I2C Protocol Error";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_SMB_POWER_ON:
				// Power events and an unknown device get an empty status. All other register
				// errors are flagged "ERR".
				result.status = "";
				result.error_description = "SMB Power On";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_SMB_POWER_OFF:
				result.status = "";
				result.error_description = "SMB Power Off";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_MSG_INCOMPLETE:
				result.status = "ERR";
				result.error_description = "Message Incomplete";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_I2C_ADDRESS:
				result.status = "ERR";
				result.error_description = "I2C Adddress: NACK";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_DORLENEX_DESCRIPTION_NA:
				result.status = "";
				result.error_description = "Unknown IC";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_INCOMPLETE:
				result.status = "ERR";
				result.error_description = "Register Pointer: Incomplete";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_NACK:
				result.status = "ERR";
				result.error_description = "Register Pointer: NACK";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_UNKNOWN:
				result.status = "ERR";
				result.error_description = "Register Pointer: Unknown";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_INVALID:
				result.status = "ERR";
				result.error_description = "Register Pointer: Invalid";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE:
				result.status = "ERR";
				result.error_description = "Register Data: Incomplete";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID:
				result.status = "ERR";
				result.error_description = "Invalid SMBus Transfer";
				break;
			case DorlenexTraceRegisterError.Error.ERROR_ADDITIONAL_DATA:
				result.status = "ERR";
				result.error_description = "Additional Data Available";
				break;
			default:
				result.status = "ERR";
				result.error_description = "Unknown";
				break;
			}
			return result;
		}
		
		private RegisterMessage GetRegisterMsgBackend(DorlenexTraceRegisterData msg)
		{		
			// local variables
			int i;
			RegisterMessage result = new RegisterMessage();
			GetI2cAddressOfRegisterMsg(msg, result);
			
			if (msg.data_ok)
			{
				result.status = "OK";
			}
			else 
			{
				result.status = "NACK";
			}
			
			switch (msg.pec)
			{
			case DorlenexTraceRegisterData.Pec.PEC_NA:
				result.pec_status = "";
				break;
			case DorlenexTraceRegisterData.Pec.PEC_NACK:
				result.pec_status = "NACK";
				break;
			case DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR:
				result.pec_status = "ERR";
				break;
			case DorlenexTraceRegisterData.Pec.PEC_OK:
				result.pec_status = "OK";
				break;
			}

			switch (msg.direction)
			{
			case DorlenexTraceRegisterData.Direction.DIRECTION_TX:
				result.direction = "TX";
				break;
			case DorlenexTraceRegisterData.Direction.DIRECTION_RX:
				result.direction = "RX";
				break;
			}
			
			// The register pointer is always shown in hex, whatever the data option says. For
			// example, 5 becomes "0x05".
			result.reg_value = "0x" + msg.reg.ToString("X2");
			result.reg_name = msg.reg_dorlenex.name;
			
			StringBuilder data_str = new StringBuilder();
			for (i = 0; i < msg.data.Count; i++) 
			{
			  if(m_data_hex)
			  {
				// Hex bytes use two digits and decimal bytes are right-aligned to three, separated
				// by single spaces. For example, bytes 10 and 31 become "0A 1F" or " 10  31".
				data_str.Append( msg.data[i].ToString("X2"));
			  }
			  else 
			  {
			    data_str.Append( msg.data[i].ToString().PadLeft(3, ' '));
			  }
			  // No separator after the last byte, so the value carries no trailing space.
			  if( (i + 1) < msg.data.Count ) data_str.Append(" ");
			}
			result.value = data_str.ToString();
			return result;
		}
		
		/// <summary>
		/// Data bytes as text, like register values: "0A 1F" in hex or " 10  31" in decimal.
		/// </summary>
		private string GetDataOfRawSubMsg_AsciiStyle(ParsedTraceData sub_msg)
		{
			StringBuilder data_str = new StringBuilder();
			for (int i = 0; i < sub_msg.data.Count; i++)
			{
				data_str.Append(m_data_hex ? sub_msg.data[i].ToString("X2") : sub_msg.data[i].ToString().PadLeft(3, ' '));
				if ((i + 1) < sub_msg.data.Count) data_str.Append(" ");
			}
			return data_str.ToString();
		}

		/// <summary>
		/// Data bytes as escape sequences: "\x0A\x1F" in hex or "\010\031" in decimal.
		/// </summary>
		private string GetDataOfRawSubMsg_EscapeStyle(ParsedTraceData sub_msg)
		{
			StringBuilder data_str = new StringBuilder();
			for (int i = 0; i < sub_msg.data.Count; i++)
			{
				data_str.Append(m_data_hex ? "\\x" + sub_msg.data[i].ToString("X2") : "\\" + sub_msg.data[i].ToString("D3"));
			}
			return data_str.ToString();
		}

		/// <summary>
		/// Address columns of a raw submessage, formatted like those of register messages; empty
		/// when the submessage has no address.
		/// </summary>
		private void GetI2cAddressOfRawSubMsg(ParsedTraceData sub_msg, RawSubMessage result)
		{
			result.i2c_addr = "";
			result.i2c_addr_type = "";
			result.i2c_addr_alias = "";
			if (sub_msg.i2c_address == null ||
				sub_msg.i2c_address_status == ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NOT_AVAILABLE)
			{
				return;
			}
			uint addr = sub_msg.i2c_address.Address;
			if (!sub_msg.i2c_address.IsTenBitAddress)
			{
				if (m_i2c_addr_8bit)
				{
					addr *= 2;
					result.i2c_addr_type = "8";
				}
				else
				{
					result.i2c_addr_type = "7";
				}
				result.i2c_addr = m_i2c_addr_hex ? "0x" + addr.ToString("X2") : addr.ToString("D3");
			}
			else
			{
				result.i2c_addr = m_i2c_addr_hex ? "0x" + addr.ToString("X3") : addr.ToString("D4");
				result.i2c_addr_type = "10";
			}
			if (m_dorlenex_map.Contains(sub_msg.i2c_address))
			{
				result.i2c_addr_alias = m_dorlenex_map.GetAlias(sub_msg.i2c_address);
			}
		}

		/// <summary>
		/// Formats a decoded value: its name, value with unit, range status ("OK" or "RANGE") and
		/// the registers (with bit ranges) it was read from or written to.
		/// </summary>
		private ValueMessage GetValueMsgBackend(DorlenexTraceValueData msg)
		{
			ValueMessage result = new ValueMessage();
			GetI2cAddressOfValueMsg(msg, result);
			result.status = "OK";
			result.direction = (msg.direction == DorlenexTraceValueData.Direction.DIRECTION_TX) ? "TX" : "RX";
			result.name = msg.name;
			result.value = (msg.unit == null || msg.unit == "") ? msg.value_string : msg.value_string + " " + msg.unit;
			result.out_of_range = msg.value_out_of_range ? "RANGE" : "OK";
			result.registers = new List<string>();
			foreach (object reg in msg.registers)
			{
				result.registers.Add(reg.ToString());
			}
			return result;
		}

		private List<ValueMessageBase> GetValueMsgBackend(int index)
		{
			DorlenexTraceValueDataContainer item = m_msgs.GetItem(index);
			List<ValueMessageBase> msg = new List<ValueMessageBase>();
			
			for (int i = 0; i < item.parsed_values.Count; i++) 
			{ 		      			
			  DorlenexTraceValueError sm2;
				DorlenexTraceValueData  sm1 = (item.parsed_values[i] as DorlenexTraceValueData);
				if(sm1 != null)
				{
					ValueMessage value_msg = GetValueMsgBackend(sm1); // formatted value message
					value_msg.pec_status = GetValuePecStatus(item);
					msg.Add(value_msg);
				}
				else 
				{      
				  sm2 = (item.parsed_values[i] as DorlenexTraceValueError); 
				  if(sm2 != null)
				  {
					  msg.Add(GetValueMsgBackend(sm2)); // formatted register error value message
				  }
				}
			}
			return msg;
		}
		
		private ValueMessageError GetValueMsgBackend(DorlenexTraceValueError msg)
		{
			ValueMessageError result = new ValueMessageError(); 
			GetI2cAddressOfValueMsg(msg, result);
			switch (msg.type)
			{
			case DorlenexTraceValueError.Type.TYPE_REGISTER:
			{
			    // Register-type value errors reuse the register error texts by wrapping the code
			    // in a temporary register error without an address.
			    RegisterMessageError reg_msg = GetRegisterMsgBackend( new DorlenexTraceRegisterError(msg.error_register, null) );
				result.error_description = reg_msg.error_description;
				result.status            = reg_msg.status;
			}
			break;
			case DorlenexTraceValueError.Type.TYPE_VALUE:
				// Only the incomplete-value error has its own text. Other value error codes are
				// reported as unknown.
				if(msg.error_value == DorlenexTraceValueError.Error.ERROR_VALUE_INCOMPLETE)
				{
					result.error_description = "Value Incomplete";	
				}
				else 
				{
					result.error_description = "Unknown Error";
				}
				result.status = "ERR";
				break;
			default:
				result.error_description = "Unknown Error";
				result.status = "ERR";
				break;
			}
			return result;
		}
		
		// -----------------------------------------------------------
		// Attributes
		// -----------------------------------------------------------

		DorlenexTraceValueList   m_msgs;
		TracerMessageList   m_raw_msgs;
        HardwareInfo        m_hwinfo;
		DorlenexMap              m_dorlenex_map;
		Cache               m_cache; 
		Message             m_incomplete_msg;
		int                 m_incomplete_msg_idx;  
		int                 m_last_element_index;
		bool                m_i2c_addr_8bit;
		bool                m_i2c_addr_hex;
		bool                m_data_hex;
		TracerMessageList.StartReferencesList  m_comb_start_references;
		RawDataFormatStyle	m_raw_data_format;
		
		/// <summary>
		/// Per-message cache entry. A null field means that column has not been formatted yet.
		/// </summary>
		sealed class Message
		{
			public string       m_msg_time; 
			public string       m_to_prev_msg_time;   
			public List<RawSubMessageBase>   m_raw_msg;
			public List<RegisterMessageBase> m_register_msg;
			public List<ValueMessageBase>    m_value_msg;
			public List<PlugInMessageBase>   m_plugin_msg;
		}
	}
}
