using System;
using System.Collections;

namespace brabevex.I2cApi.DotNet
{
	//
	// ............................................................................
	// DorlenexTraceValueDataBase (class)
	//

	/// <summary>
    /// Base class of value data.
    /// </summary>
    /// <seealso cref="DorlenexTraceValueData"/>     
    /// <seealso cref="DorlenexTraceValueError"/>
	public abstract class DorlenexTraceValueDataBase 
	{
        /// <summary>
        /// A null address is allowed, and the formatter then leaves the address columns empty.
        /// </summary>
        protected DorlenexTraceValueDataBase(I2cAddress i2c_addr){ i2c_address = i2c_addr;}
        
        /// <summary>
        /// I2C address of the device the value belongs to.
        /// </summary>
        public I2cAddress i2c_address;
	}

	//
	// ............................................................................
	/// <summary>
    /// 'Value' of a write or read register value transfer. In general, 
    /// values can be written with RX (write register) and read with 
    /// TX (read register) message.
    /// </summary>
    /// <seealso cref="DorlenexTraceValueDataBase"/>
    /// <seealso cref="DorlenexTraceValueError"/>
	public sealed class DorlenexTraceValueData :  DorlenexTraceValueDataBase
	{	
        /// <summary>
        /// Direction of value information transfer: transmitt (write) or receive (read).
        /// </summary>
        public enum Direction : int 
        { 
            DIRECTION_TX = 0, 
            DIRECTION_RX = 1
        }
        
		public Direction    direction;       
		public string       name;            // name of the complete value 
		public object       value_raw;
        public string       value_string;    // decoded value message
        public string       value_complete;  // decoded combined value message
		public bool         value_out_of_range; // value is out of range 
        public string       unit;            // unit
		public ArrayList    registers;       // register and bit range of each source, as text

		/// <summary>The decoded value: int, uint, char, string or byte[].</summary>
		public object ValueRaw { get { return value_raw; } }

		public string ValueComplete { get { return value_complete; } }

		public bool ValueOutOfRange { get { return value_out_of_range; } }
        
		/// <summary>
		/// The address starts as a fresh I2cAddress rather than null, so the formatter always finds
		/// an address object.
		/// </summary>
		public DorlenexTraceValueData() : 
            base(new I2cAddress())
        {
			name           = "";
			value_raw      = null;
			value_string   = "";
			value_complete = "";
			value_out_of_range = false;
			unit           = "";
			registers      = new ArrayList();
		}
	}

	//
	// ............................................................................
	// DorlenexTraceValueError (class)
	//

	/// <summary>
    /// Error sub-message of a 'Value' message.
    /// </summary>
    /// <seealso cref="DorlenexTraceValueData"/>  
	public sealed class DorlenexTraceValueError : DorlenexTraceValueDataBase
	{	
        /// <summary>
        /// Type of the value error. Error associated with a register, error while assembling the value
        /// message.
        /// </summary>
        public enum Type : int 
        { 
            TYPE_REGISTER = 0, 
            TYPE_VALUE = 1, 
        }
        
        /// <summary>
        /// Error during value message assembly from one or multiple register messages
        /// </summary>
        public enum Error : int 
        { 
            ERROR_VALUE_INCOMPLETE = 0, 
        }
        
        public DorlenexTraceRegisterError.Error error_register; // error reporting implementation based on register message errors 
        public Error                       error_value;    // error assembling relevant register values
        public Type                        type;         
        
        /// <summary>
        /// Value-assembly errors leave error_register at its default. Readers must check type
        /// before using either code.
        /// </summary>
        public DorlenexTraceValueError(Error error, I2cAddress i2c_addr) : base(i2c_addr)
        {
            error_value = error;
            type = Type.TYPE_VALUE;
        }

        /// <summary>
        /// Register errors leave error_value at its default, so type tells which code is
        /// meaningful.
        /// </summary>
        public DorlenexTraceValueError(DorlenexTraceRegisterError.Error error, I2cAddress i2c_addr) : base(i2c_addr)
        {
            error_register = error;
            type = Type.TYPE_REGISTER;
        }
	}

	//
	// ............................................................................
	/// <summary>
    /// Value data combined with offset reference. The combined index reference list has
    /// to be available because the index of the first raw messages of the combined
    /// messages has to be known.
    /// The value message sublist is separated above the register sublist. The value message
    /// sublist containst values comprised from multiple register messages. If the value message sublist
    /// contains only one element, the element is identically to the corresponding element
    /// in the register list. The containers have combined message list index references (not raw 
    /// message list references).
    /// </summary>
    /// <seealso cref="DorlenexTraceValueData"/>
    /// <seealso cref="DorlenexTraceRegisterData"/>
	public sealed class DorlenexTraceValueDataContainer
	{            	
		/// <summary>
		/// This is reassigned by DorlenexTraceValueList on every lookup, because a cached container may
		/// be fetched at a different combined index.
		/// </summary>
		public int          combined_msg_index;     // index reference in the combined messages list
		public ulong        start_timestamp;        // start timestamp of the associated raw messages
        public ulong        stop_timestamp;         // stop timestamp of the associated raw messages
		public ArrayList    parsed_raw_msgs;        // raw debug message
		public ArrayList    parsed_registers;       // register struct: DorlenexTraceRegisterData object
		public ArrayList    parsed_values;          // register struct: DorlenexTraceValueData object
		
		public DorlenexTraceValueDataContainer()
		{
			parsed_raw_msgs      = new ArrayList();
			parsed_registers     = new ArrayList();
			parsed_values        = new ArrayList();
		}
	}
	
	//
	// ............................................................................
	// DorlenexTraceValueList (class)
	//

	/// <summary>
    /// List of DorlenexTracerValueData (elements). A instance of DorlenexTracerValueList has a cache holder the
    /// DorlenexTracerValueData (elements). The property is to prohibit incomplete messages to be in the
    /// cache.
    /// </summary>
    /// <seealso cref="DorlenexTraceValueData"/>
	public sealed partial class DorlenexTraceValueList
	{
		public DorlenexTraceValueList(ParsedTracerMessageList msgs, DorlenexMap dorlenex_map, HardwareInfo hwinfo, int cache_size)
		{
			m_msgs              = msgs;
			m_dorlenex_map           = dorlenex_map;
			m_hwinfo                 = hwinfo;
			m_parser            = new DorlenexTraceValueParser(m_msgs, m_dorlenex_map, hwinfo);
			m_cache             = new Cache();
			m_cache.Limit       = cache_size;
			m_last_msg          = null;
			m_last_msg_last_element_index = -1;
			m_dorlenex_map.OnMappingChanged += new DorlenexMap.EventHandler(DorlenexMapChangedHandler);
		}
		
		/// <param name="combined_msg_index">index of the element: must be less than <see cref="Count"/>, otherwise undefined results</param>
		public DorlenexTraceValueDataContainer GetItem(int combined_msg_index)
		{
			// When the raw list has changed length, or no complete messages exist, the held-back
			// last container is out of date and is dropped.
			if(m_msgs.GetTracerMessageList().LastElementIndex != m_last_msg_last_element_index || Count == 0)
			{
				m_last_msg = null;
				m_last_msg_last_element_index = -1;
			}
	
			int key = m_msgs.GetTracerMessageList().CombinedStartReferences[combined_msg_index];
			
			DorlenexTraceValueDataContainer item = m_cache.GetItem(key) as DorlenexTraceValueDataContainer;
    		
    		// The last element is never in the cache unless it was complete. Otherwise the
    		// held-back container is tried instead.
    		if(item == null && (combined_msg_index + 1) == Count) // the last element may be the incomplete last message
    		{
    		  item = m_last_msg;
    		}

    		if(item != null)
    		{
    		  // Containers are keyed by start reference, so the combined index is refreshed on
    		  // every hit in case it has shifted.
    		  item.combined_msg_index = combined_msg_index;
    		  return item;
    		}

      		item = m_parser.Parse(combined_msg_index);
      		
			// Every element before the last is complete and can be cached for good.
			if ((combined_msg_index + 1) < Count) // all but last element are complete
			{
				m_cache.Add(key, item);
				return item;
			}
			
			bool complete = true;
			// The last element is cached only if every value parsed fully. Any value error marks
			// it as possibly incomplete.
			for (int i = 0; i < item.parsed_values.Count; i++)
			{
			  if(!(item.parsed_values[i] is DorlenexTraceValueData))
			  {
			    complete = false;
			    break;
			  }
			}
			
			if (complete)
			{
				m_cache.Add(key, item);
			}
			else
			{
				// An incomplete last element is held outside the cache together with the raw list
				// length, so it is re-parsed once more raw messages arrive.
				m_last_msg = item;
				m_last_msg_last_element_index = m_msgs.GetTracerMessageList().LastElementIndex;
			}
			return item;	
		}
		
		/// <returns> number of complete messages (or for values: all messages, becomes smaller
		/// for multiple register values) = uncomplete register sequences are removed</returns> 
		public int Count
		{
			// The count follows the complete messages of the parsed list, so an unfinished
			// trailing sequence is not counted.
			get { return m_msgs.CompleteMessageCount; }
		}

		/// <returns> index of the element in the reference list with timestamp less or equal to ts 
		/// using the binary search algorithm (O(log(n)) to find the element </returns> 
		/// <param name="ts">timestamp of the element</param>
		public int GetIndexByTimestamp(ulong ts)
		{
			return m_msgs.GetCombinedIndexByTimestamp(ts, false);
		}
		
		/// <returns> Parsed tracer messages</returns> 
		public ParsedTracerMessageList GetParsedTracerMessageList()
		{
			return m_msgs;
		}

		/// <summary>
		/// Lock the device to avoid changes of the underlaying data.
		/// </summary>
		public void MutexEnter()
		{
			m_msgs.MutexEnter();
		}
		
		/// <summary>
		/// Unlock the device.
		/// </summary>
		public void MutexExit()
		{
			m_msgs.MutexExit();
		}
		
		// -----------------------------------------------------------
		// Private methods implementation
		// -----------------------------------------------------------
		
		private void DorlenexMapChangedHandler()
		{
			// Parsed values depend on the device map, so all containers, including the held-back
			// last one, must be rebuilt.
			m_cache.Clear();
			m_last_msg = null;
			m_last_msg_last_element_index = -1;
		}
		
		// -----------------------------------------------------------
		// Private members/attributes
		// -----------------------------------------------------------
		
		ParsedTracerMessageList m_msgs;
		DorlenexMap                  m_dorlenex_map;
		HardwareInfo                 m_hwinfo;

		public DorlenexMap DorlenexMap { get { return m_dorlenex_map; } }

		public HardwareInfo HardwareInfo { get { return m_hwinfo; } }
		DorlenexTraceValueParser     m_parser;
		Cache                   m_cache;
		DorlenexTraceValueDataContainer m_last_msg;
		int                     m_last_msg_last_element_index;
	}
}
