/*
 * Holds the print options and message range for a message viewer, and swaps them with
 * MessageViewer2Control through Hashtables passed to CalcPrint. The constructor sends only the
 * three mode flags and reads back the viewer's defaults. UpdatePrintSetting sends the full option
 * set plus the data margin and again reads the reply. Replies overwrite only the keys they
 * contain. The start/stop keys set both the selected range and its outer bounds. The Check and
 * Calc methods keep the selected start and end within those bounds as the user edits them.
 */
using System;
using System.Collections;
using System.Drawing;

using XPTable.Models;
using XPTable;
using XPTable.Events;

namespace brabevex.I2cStudio
{
    public class PrintMessageViewer
    {
        // adjust display to print
        private MessageViewer2Control    m_message_viewer;
        
        // first and last message
        private int                                 m_first_message;
        /// <summary>
        /// Outer bounds of the printable messages, with first above and last here. Both are set
        /// only from start_msg/stop_msg replies.
        /// </summary>
        private int                                 m_last_message;

        // start and end message
        private int                                 m_start_message;
        /// <summary>
        /// Selected print range, with start above and end here, kept inside the bounds by the Check
        /// methods.
        /// </summary>
        private int                                 m_end_message;


        /// <summary>
        /// Raw mode is on by default while the register and value modes are off. Most content flags
        /// default to on.
        /// </summary>
        private bool    m_print_raw_mode = true;
        private bool    m_print_reg_mode;
        private bool    m_print_val_mode;
        private bool    m_print_flags    = true;
        private bool    m_print_raw_length = true;
        private bool    m_print_raw_data = true;
        private bool    m_print_reg_register = true;
        private bool    m_print_reg_data = true;
        private bool    m_print_val_values = true;
        private bool    m_print_val_registers = true;
        private bool    m_print_val_data = true;
        private bool    m_print_msg_numbers = true;
        private bool    m_print_i2c_address = true;
        private bool    m_print_abs_time = true;
        private bool    m_print_msg_time = true;
        private bool    m_print_idle_time = true;
        private bool    m_print_direction = true;


        #region getter/setter
        /// <summary>
        /// The three mode flags are not made exclusive here. ParseHashtable reads per-mode options
        /// only for the first one set, in the order raw, register, value.
        /// </summary>
        public bool RawMode
        {
            get
            {
                return m_print_raw_mode;
            }
            set
            {
                m_print_raw_mode = value;
            }
        }
        public bool RegisterMode
        {
            get
            {
                return m_print_reg_mode;
            }
            set
            {
                m_print_reg_mode = value;
            }
        }
        public bool ValueMode
        {
            get
            {
                return m_print_val_mode;
            }
            set
            {
                m_print_val_mode = value;
            }
        }
        /// <summary>
        /// The first/last bounds are written by ParseHashtable whenever a reply carries start_msg
        /// or stop_msg.
        /// </summary>
        public int FirstMessage
        {
            get
            {
                return m_first_message;
            }

            set
            {
                m_first_message     = value;
            }
        }

        public int LastMessage
        {
            get
            {
                return m_last_message;
            }
            set
            {
                m_last_message      = value;
            }
        }

        public int StartMessage
        {
            get
            {
                return m_start_message;
            }
            set
            {
                m_start_message = value;
            }
        }

        public int EndMessage
        {
            get
            {
                return m_end_message;
            }
            set
            {
                m_end_message = value;
            }
        }

        public bool PrintFlags
        {
            get
            {
                return m_print_flags;
            }
            set
            {
                m_print_flags = value;
            }
        }

        public bool PrintRawData
        {
            get
            {
                return m_print_raw_data;
            }
            set
            {
                m_print_raw_data = value;
            }
        }

        public bool PrintRegData
        {
            get
            {
                return m_print_reg_data;
            }
            set
            {
                m_print_reg_data = value;
            }
        }

        public bool PrintValData
        {
            get
            {
                return m_print_val_data;
            }
            set
            {
                m_print_val_data = value;
            }
        }

        public bool PrintMessageNumbers
        {
            get
            {
                return m_print_msg_numbers;
            }
            set
            {
                m_print_msg_numbers = value;
            }
        }

		/// <summary>
		/// Returns the last message bound, not a count computed from the range.
		/// </summary>
		public int MessageCount
		{
			get
			{
				return LastMessage;
			}
		}
        /// <summary>
        /// The time flags below are overwritten by any *_available keys in a viewer reply.
        /// </summary>
        public bool PrintI2CAddress
        {
            get
            {
                return m_print_i2c_address;
            }
            set
            {
                m_print_i2c_address = value;
            }
        }

        public bool PrintRawLength
        {
            get
            {
                return m_print_raw_length;
            }
            set
            {
                m_print_raw_length = value;
            }
        }

        public bool PrintAbsoluteTime
        {
            get
            {
                return m_print_abs_time;
            }
            set
            {
                m_print_abs_time = value;
            }
        }

        public bool PrintMessageTime
        {
            get
            {
                return m_print_msg_time;
            }
            set
            {
                m_print_msg_time = value;
            }
        }

        public bool PrintIdleTime
        {
            get
            {
                return m_print_idle_time;
            }
            set
            {
                m_print_idle_time = value;
            }
        }

        public bool PrintDirection
        {
            get
            {
                return m_print_direction;
            }
            set
            {
                m_print_direction = value;
            }
        }


        public bool PrintRegRegister
        {
            get
            {
                return m_print_reg_register;
            }
            set
            {
                m_print_reg_register = value;
            }
        }

        public bool PrintValRegisters
        {
            get
            {
                return m_print_val_registers;
            }
            set
            {
                m_print_val_registers = value;
            }
        }

        public bool PrintValValues
        {
            get
            {
                return m_print_val_values;
            }
            set
            {
                m_print_val_values = value;
            }
        }
        #endregion

        #region constructor

        /// <summary>
        /// Only the mode flags are sent here. The reply supplies the initial options and the
        /// message bounds.
        /// </summary>
        public PrintMessageViewer(MessageViewer2Control message_viewer)
        {
            Hashtable ht = new Hashtable();
            ht.Add( "raw_mode",  m_print_raw_mode );
            ht.Add( "reg_mode",  m_print_reg_mode );
            ht.Add( "val_mode",  m_print_val_mode );

            m_message_viewer = message_viewer;


            // get print settings
            Hashtable tm_hashtable = m_message_viewer.CalcPrint(ht);

            ParseHashtable(tm_hashtable);
        }
        #endregion

        #region utils

        /// <summary>
        /// Empty text gives an empty result and changes nothing. A number too large for an int
        /// becomes int.MaxValue, so it is clamped to the last message. Non-numeric text is not
        /// caught here, so Convert's FormatException reaches the caller. The result is the start
        /// value after clamping, not the input.
        /// </summary>
        public string CalcStartMessage(string start)
        {
            if ( start.Length == 0 )
                return "";

            int tm_val;
            try
            {
                tm_val  = Convert.ToInt32(start);
            }
            catch ( OverflowException )
            {
                tm_val  = int.MaxValue;
            }

            // valid number
            CheckStartMessage(tm_val);

            start   = m_start_message.ToString();

            return start;
        }


        /// <summary>
        /// Same handling as CalcStartMessage, parsed explicitly as base 10, with the clamped end
        /// value returned as text.
        /// </summary>
        public string CalcEndMessage(string end)
        {
            if ( end.Length == 0 )
                return "";

            int tm_val;
            try
            {
                tm_val = Convert.ToInt32(end, 10); 
            }
            catch ( OverflowException )
            {
                tm_val = int.MaxValue;
            }

            // valid number
            CheckEndMessage(tm_val);

            end     = m_end_message.ToString();

            return end;
        }


        /// <summary>
        /// Moving the start past the end drags the end along, up to the last message. Then the
        /// start itself is clamped to the last message. Example with end 20 and last 50: start 30
        /// gives start 30 and end 30. Start 70 gives end 50 and start 50.
        /// </summary>
        public void CheckStartMessage(int start_msg)
        {
            // stop msg downgrade with start msg
            if ( start_msg > m_end_message )
            {
                m_start_message = start_msg;

                if ( start_msg <= m_last_message )
                    m_end_message   = start_msg;
                else
                    m_end_message   = m_last_message;
            }

            // start msg upgrade to last message
            if ( start_msg < m_last_message )
                m_start_message = start_msg;
            else
                m_start_message = m_last_message;
        }


        /// <summary>
        /// An end below the start pulls the start down, but not below the first message. Then the
        /// end is clamped to the last message. Example with start 10, first 1 and last 50: end 5
        /// gives start 5 and end 5. End 80 gives end 50.
        /// </summary>
        public void CheckEndMessage(int end_msg)
        {
            // start msg upgrade with stop msg
            if ( end_msg < m_start_message )
            {
                if ( end_msg < m_first_message )
                    m_start_message = m_first_message;
                else
                    m_start_message = end_msg;
            }

            // stop msg downgrade to last message
            if ( end_msg < m_last_message )
                m_end_message = end_msg;
            else
                m_end_message = m_last_message;
        }


        /// <summary>
        /// The checks run in order, so later bounds win. For example, with first 1, last 50, start
        /// 30 and end 20, the start becomes 19. The start is then kept in [first, last], and the
        /// end as well.
        /// </summary>
        public void CheckMessageRange()
        {
            // fit range
            if ( StartMessage > EndMessage ) 
                StartMessage    = EndMessage - 1;

            if ( StartMessage < FirstMessage ) 
                StartMessage    = FirstMessage;

            if ( StartMessage > LastMessage ) 
                StartMessage    = LastMessage;

            if ( EndMessage < FirstMessage ) 
                EndMessage      = FirstMessage;

            if ( EndMessage > LastMessage ) 
                EndMessage      = LastMessage;
        }

        /// <summary>
        /// The full option set and the margin go to the viewer, and only the keys in its reply
        /// replace local values.
        /// </summary>
        public void UpdatePrintSetting(RectangleF rect)
        {
            // hashtable for messenger game
            Hashtable tm_hashtable = GetHashTable(rect);


            // update print settings
            Hashtable ret_hash  = m_message_viewer.CalcPrint(tm_hashtable);

            // parse return data
            ParseHashtable(ret_hash);
        }


        /// <summary>
        /// Builds the key set CalcPrint receives, with data_margin as a RectangleF, the option
        /// flags as bools, and start_msg/stop_msg as ints from the current range.
        /// </summary>
        public Hashtable GetHashTable(RectangleF rect)
        {
            Hashtable       tm_hashtable        = new Hashtable();

            // print properties
            tm_hashtable.Add("data_margin",     rect);
            tm_hashtable.Add("raw_mode",        m_print_raw_mode);
            tm_hashtable.Add("reg_mode",        m_print_reg_mode);
            tm_hashtable.Add("val_mode",        m_print_val_mode);
            tm_hashtable.Add("flags",           m_print_flags);
            tm_hashtable.Add("raw_length",      m_print_raw_length);
            tm_hashtable.Add("raw_data",        m_print_raw_data);
            tm_hashtable.Add("reg_register",    m_print_reg_register);
            tm_hashtable.Add("reg_data",        m_print_reg_data);
            tm_hashtable.Add("val_registers",   m_print_val_registers);
            tm_hashtable.Add("val_values",      m_print_val_values);
            tm_hashtable.Add("val_data",        m_print_val_data);
            tm_hashtable.Add("message_no",      m_print_msg_numbers);
            tm_hashtable.Add("i2c_address",     m_print_i2c_address);
            tm_hashtable.Add("abs_time",        m_print_abs_time);
            tm_hashtable.Add("msg_time",        m_print_msg_time);
            tm_hashtable.Add("idle_time",       m_print_idle_time);
            tm_hashtable.Add("direction",       m_print_direction);


            // start - end message
            tm_hashtable.Add("start_msg",       StartMessage);
            tm_hashtable.Add("stop_msg",        EndMessage);

            return tm_hashtable;
        }


        /// <summary>
        /// Each key is applied only when present, and values are cast directly, so a key with the
        /// wrong type throws InvalidCastException.
        /// </summary>
        private void ParseHashtable( Hashtable tm_hashtable )
        {
            if ( tm_hashtable.ContainsKey("raw_mode") )
                m_print_raw_mode = (bool) tm_hashtable["raw_mode"];
            if ( tm_hashtable.ContainsKey("reg_mode") )
                m_print_reg_mode = (bool) tm_hashtable["reg_mode"];
            if ( tm_hashtable.ContainsKey("val_mode") )
                m_print_val_mode = (bool) tm_hashtable["val_mode"];

            if ( tm_hashtable.ContainsKey("message_no") )
                m_print_msg_numbers = (bool) tm_hashtable["message_no"];
            if ( tm_hashtable.ContainsKey("i2c_address") )
                m_print_i2c_address = (bool) tm_hashtable["i2c_address"];

            if ( tm_hashtable.ContainsKey("flags") )
                m_print_flags = (bool) tm_hashtable["flags"];

            if ( tm_hashtable.ContainsKey("direction") )
                m_print_direction = (bool) tm_hashtable["direction"];

            if ( tm_hashtable.ContainsKey("abs_time") )
                m_print_abs_time = (bool) tm_hashtable["abs_time"];

            if ( tm_hashtable.ContainsKey("msg_time") )
                m_print_msg_time = (bool) tm_hashtable["msg_time"];

            if ( tm_hashtable.ContainsKey("idle_time") )
                m_print_idle_time = (bool) tm_hashtable["idle_time"];

            // Per-mode options are read only for the active mode, with raw mode checked before
            // register mode. Keys for the other modes are ignored.
            if ( m_print_raw_mode )
            {
                if  ( tm_hashtable.ContainsKey("length") )
                    m_print_raw_length = (bool) tm_hashtable["length"];

                if  ( tm_hashtable.ContainsKey("raw_data") )
                    m_print_raw_data = (bool) tm_hashtable["raw_data"];
            }
            else
            if ( m_print_reg_mode )
            {
                if  ( tm_hashtable.ContainsKey("reg_names") )
                    m_print_reg_register = (bool) tm_hashtable["reg_names"];

                if  ( tm_hashtable.ContainsKey("reg_data") )
                    m_print_reg_data = (bool) tm_hashtable["reg_data"];
            }
            else
            {
                if  ( tm_hashtable.ContainsKey("val_values") )
                    m_print_val_values = (bool) tm_hashtable["val_values"];

                if  ( tm_hashtable.ContainsKey("val_data") )
                    m_print_val_data = (bool) tm_hashtable["val_data"];

                if  ( tm_hashtable.ContainsKey("val_registers") )
                    m_print_val_registers = (bool) tm_hashtable["val_registers"];
            }

            // The start also becomes the lower bound, and the stop also becomes the upper bound,
            // which resets any narrowed range.
            if  ( tm_hashtable.ContainsKey("start_msg") )
            {
                StartMessage    = (int) tm_hashtable["start_msg"];
                FirstMessage    = (int) tm_hashtable["start_msg"];
            }
            if  ( tm_hashtable.ContainsKey("stop_msg") )
            {
                EndMessage      = (int) tm_hashtable["stop_msg"];
                LastMessage     = (int) tm_hashtable["stop_msg"];
            }

            // These are read after the time flags above, so an availability key overrides the
            // matching print flag.
            if  ( tm_hashtable.ContainsKey("abs_time_available") )
                m_print_abs_time = (bool) tm_hashtable["abs_time_available"];

            if  ( tm_hashtable.ContainsKey("idle_time_available") )
                m_print_idle_time = (bool) tm_hashtable["idle_time_available"];

            if  ( tm_hashtable.ContainsKey("msg_time_available") )
                m_print_msg_time = (bool) tm_hashtable["msg_time_available"];
        }
        #endregion
    }
}
