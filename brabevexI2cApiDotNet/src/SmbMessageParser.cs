using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace brabevex.I2cApi.DotNet
{
  /// <summary>
  /// Poor attempt to port I2cApi::SmbMessageParser from C++ to C#.
  /// </summary>
  public sealed partial class SmbMessageParser
  {
    /// <summary>
    /// Defines how many following bytes the transfer has to contain depending on the command code.
    /// </summary>
    public enum MessageType
    {
      /// <summary>
      /// Read/write byte, depending on the transfer direction.
      /// </summary>
      BYTE = 0,

      /// <summary>
      /// Read/write word, depending on the transfer direction.
      /// </summary>
      WORD = 1,

      /// <summary>
      /// Write byte, then read word. No stop condition is sent between the 2 transfers.
      /// </summary>
      PROCESS_CALL = 2,

      /// <summary>
      /// Variable bytes are sent by either master or slave, depending on the transfer direction.
      /// </summary>
      BLOCK = 3,

      /// <summary>
      /// Variable bytes are written, then additional variable bytes are read back. No stop condition is sent between the 2 transfers.
      /// </summary>
      BLOCK_PROCESS_CALL = 4
    }

    /// <summary>
    /// Defines which messages have which code in order to support Layer III commands.
    /// </summary>
    public sealed class Cmd2TypeMap : ICloneable
    {
      /// <summary>
      /// Storing the message types.
      /// </summary>
      private Hashtable m_mapping;

      /// <summary>
      /// Storing the names of the commands.
      /// </summary>
      private Hashtable m_mapping_name;

      /// <summary>
      /// Initializes a new instance of the <see cref="Cmd2TypeMap"/> class.
      /// </summary>
      public Cmd2TypeMap()
      {
        this.m_mapping = new Hashtable();
        this.m_mapping_name = new Hashtable();
      }

      /// <summary>
      /// Clones the specified map.
      /// </summary>
      /// <returns>The byte map.</returns>
      public object Clone()
      {
        Cmd2TypeMap map = new Cmd2TypeMap();
        map.m_mapping = (Hashtable) this.m_mapping.Clone();
        // Both tables are copied so that later Add calls on either map never reach the other; keys
        // and values are a byte, an enum and strings, so the copies share no mutable state.
        map.m_mapping_name = (Hashtable) this.m_mapping_name.Clone();
        return map;
      }

      /// <summary>
      /// Adds an entry to the map.
      /// </summary>
      /// <param name="command">The command to which the specified type is relating.</param>
      /// <param name="type">The type for the specified command.</param>
      /// <param name="command_name">The name of the command.</param>
      public void Add(byte command, MessageType type, String command_name)
      {
        this.m_mapping.Add(command, type);
        // command_name must not be null here, since Clone is called on it before anything is
        // stored; a duplicate command code throws from the first Add and leaves both tables
        // unchanged.
        this.m_mapping_name.Add(command, command_name.Clone());
      }

      /// <summary>
      /// Adds an entry to the map.
      /// </summary>
      /// <param name="command">The command to which the specified type is relating.</param>
      /// <param name="type">The type for the specified command.</param>
      public void Add(byte command, MessageType type)
      {
        // Commands added this way have no name, so the indexer returns null for them and
        // interpreted messages carry a null command_name.
        this.m_mapping.Add(command, type);
      }

      /// <summary>
      /// Gets the message type of a command.
      /// </summary>
      /// <param name="command">The command code.</param>
      /// <param name="type">The type of the command, if it is registered.</param>
      /// <returns>TRUE if the command is registered.</returns>
      public bool TryGetType(byte command, out MessageType type)
      {
        object dummy = this.m_mapping[command];
        type = (dummy == null) ? MessageType.BYTE : (MessageType) dummy;
        return dummy != null;
      }

      /// <summary>
      /// Gets the amount of registered commands.
      /// </summary>
      /// <value>The amount of commands.</value>
      public int Count
      {
        get
        {
          return this.m_mapping.Count;
        }
      }

      /// <summary>
      /// Returns the name of the specified command.
      /// </summary>
      /// <value>The name of the command.</value>
      [IndexerName("ItemName")]
      public String this[byte command]
      {
        get
        {
          object dummy;
          // The byte is boxed as the key, so lookup matches Add only because boxed bytes compare
          // by value; a missing command gives null here instead of an exception.
          dummy = this.m_mapping_name[command];
          if (dummy == null)
          {
            return null;
          }
          else
          {
            return (dummy as String);
          }
        }
      }
    }

    /// <summary>
    /// The commands supported by the SMBus Tracer.
    /// </summary>
    private Cmd2TypeMap m_cmd2type;

    /// <summary>
    /// Initializes a new instance of the <see cref="SmbMessageParser"/> class.
    /// </summary>
    /// <param name="cmd2type">The commands which are supported by the used device.</param>
    public SmbMessageParser(Cmd2TypeMap cmd2type)
    {
      // The caller's map is cloned so that later additions to it do not change which names this
      // parser reports.
      this.m_cmd2type = (Cmd2TypeMap) cmd2type.Clone();
    }

    /// <summary>
    /// Gets the command for a quick interpretation.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be returned for.</param>
    /// <returns>Command code, or -1 if error occurred.</returns>
    private int GetCommand(ArrayList msgs)
    {
      ParsedTraceData one_msg;

      if (msgs.Count < 1) { return -1; }

      one_msg = msgs[0] as ParsedTraceData;
      if (one_msg == null) { return -1; }

      // A first message without a start condition is a continuation of an earlier transfer, so it
      // has no command byte of its own.
      if (one_msg.start_cond == false) { return -1; }


      // Only an acknowledged first byte counts as the command; a byte the slave did not
      // acknowledge gives -1.
      if (one_msg.NumberOfAckDataBytes < 1) { return -1; }

      return one_msg.data[0];
    }

    /// <summary>
    /// Checks if the sequence of messages is a standard transfer and returns the direction of the transfer if this is true.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, which shall be checked.</param>
    /// <param name="tx_transfer">Flag if the expcted transfer direction is from master to slave or from slave to master. (TRUE if direction is from master to slave.)</param>
    /// <returns>TRUE if it is a standard transfer.</returns>
    private bool IsStandardTransferOk(ArrayList msgs, bool tx_transfer)
    {
      ParsedTraceData one_msg;
    
    
      // A standard transfer is exactly one message framed by start and stop; anything split by a
      // repeated start is handled by IsCombinedTransferOk.
      if (msgs.Count != 1) { return false; }

	  one_msg = msgs[0] as ParsedTraceData;
      if (one_msg == null) { return false; }

      if (one_msg.start_cond == false) { return false; }
      if (one_msg.stop_cond == false) { return false; }

      if (tx_transfer == true)
      {
        if (one_msg.data_direction != ParsedTraceData.DataDirection.DIRECTION_TX) { return false; }
      }
      else
      {
        if (one_msg.data_direction != ParsedTraceData.DataDirection.DIRECTION_RX) { return false; }
      }

      return true;
    }

    /// <summary>
    /// Checks if the sequence of messages is a combined transfer.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, which shall be checked.</param>
    /// <returns>TRUE if it is a standard transfer.</returns>
    private bool IsCombinedTransferOk(ArrayList msgs)
    {
	    // Naming the flag makes the check below read as "the first part must not end with a stop",
	    // which is the repeated start between write and read.
	    const bool repeated_start = true; 
	    ParsedTraceData one_msg;

      // Exactly two parts: a write that ends without stop, then a read that ends with stop.
      if (msgs.Count != 2) { return false; }


      one_msg = msgs[0] as ParsedTraceData;
	    if (one_msg == null) { return false; }

	    if (one_msg.start_cond == false) { return false; }
	    if (one_msg.stop_cond == repeated_start) { return false; }
	    if (one_msg.data_direction != ParsedTraceData.DataDirection.DIRECTION_TX) { return false; }


	    one_msg = msgs[1] as ParsedTraceData;
	    if (one_msg == null) { return false; }

      if (one_msg.start_cond == false) { return false; }
	    if (one_msg.stop_cond == false) { return false; }
	    if (one_msg.data_direction != ParsedTraceData.DataDirection.DIRECTION_RX) { return false; }

      return true;
    }

    /// <summary>
    /// Interprets a quick command.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be interpreted for.</param>
    /// <returns>Layer III command, or null if it is incorrect.</returns>
    private SmbTracerMessageQuickCommand InterpretQuickCommand(ArrayList msgs)
    {
      if (msgs.Count != 1) { return null; }
    
      ParsedTraceData one_msg = msgs[0] as ParsedTraceData;
      if (one_msg == null) { return null; }

      // A quick command carries no data at all; the direction bit alone is its content, so any
      // byte means another command type.
      if (one_msg.data.Count > 0) { return null; }

      if (one_msg.start_cond == false) { return null; }
      if (one_msg.stop_cond == false) { return null; }

      SmbTracerMessageQuickCommand msg = new SmbTracerMessageQuickCommand();

      switch (one_msg.data_direction)
      {
        case ParsedTraceData.DataDirection.DIRECTION_TX:
          msg.tx_direction = true;
          break;
      
        case ParsedTraceData.DataDirection.DIRECTION_RX:
          msg.tx_direction = false;
          break;
      
        default:
          return null;
      }

      // A quick command has no data to protect, so a PEC can never be present.
      msg.pec = SmbTracerMessage.Pec.PEC_NOT_AVAILABLE;

      return msg;
    }

    /// <summary>
    /// Interprets a send byte command (Write byte without the command).
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be interpreted for.</param>
    /// <returns>Layer III command, or null if it is incorrect.</returns>
    private SmbTracerMessage InterpretSendByte(ArrayList msgs)
    {
	    const bool bPecOk = true; 

      if (this.IsStandardTransferOk(msgs, true) == false) { return null; }

      ParsedTraceData a_trace = msgs[0] as ParsedTraceData;
      if (a_trace == null) { return null; }

      // NumberOfAckDataBytes counts acknowledged bytes, while data.Count counts every byte seen;
      // the first is checked for a valid payload, the second decides whether a PEC byte was sent.
      if (a_trace.NumberOfAckDataBytes < 1) { return null; }

      // One data byte, plus an optional PEC byte; any other length is not a send byte.
      if (a_trace.data.Count >= 1 && a_trace.data.Count <= 2)
      {
        SmbTracerMessageSendByte msg = new SmbTracerMessageSendByte();

		    msg.data_byte = a_trace.data[0];
		    // PEC is decided in this order: absent, sent but not acknowledged, then checksum. With
		    // data.Count of 2 and only 1 acknowledged byte, the result is PEC_NACK.
		    if (a_trace.data.Count == 1)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NOT_AVAILABLE;
		    }
        else if (a_trace.NumberOfAckDataBytes < 2)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NACK;
		    }
        else if (this.IsPecOk(a_trace) == bPecOk)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_OK;
		    }
        else
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR;
		    }

        return msg;
      }

      return null;
    }

    /// <summary>
    /// Interprets a receive byte command (Read byte without the command).
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be interpreted for.</param>
    /// <returns>Layer III command, or null if it is incorrect.</returns>
    private SmbTracerMessage InterpretReceiveByte(ArrayList msgs)
    {
	    const bool bPecOk = true; 
 
      if (this.IsStandardTransferOk(msgs, false) == false) { return null; }

      ParsedTraceData a_trace = msgs[0] as ParsedTraceData;
      if (a_trace == null) { return null; }

      if (a_trace.NumberOfAckDataBytes < 1) { return null; }

      if (a_trace.data.Count >= 1 && a_trace.data.Count <= 2)
      {
        SmbTracerMessageReceiveByte msg = new SmbTracerMessageReceiveByte();

        msg.data_byte = a_trace.data[0];
        if (a_trace.data.Count == 1)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NOT_AVAILABLE;
		    }
        else if (a_trace.NumberOfAckDataBytes < 2)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NACK;
		    }
        else if (this.IsPecOk(a_trace) == bPecOk)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_OK;
		    }
        else
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR;
		    }

        return msg;
      }

      return null;
    }

    /// <summary>
    /// Interprets a write byte command.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be interpreted for.</param>
    /// <returns>Layer III command, or null if it is incorrect.</returns>
    private SmbTracerMessage InterpretWriteByte(ArrayList msgs)
    {
	    const bool bPecOk = true; 

      if (this.IsStandardTransferOk(msgs, true) == false) { return null; }

      ParsedTraceData a_trace = msgs[0] as ParsedTraceData;
      if (a_trace == null) { return null; }

      // At least the command byte and the data byte must be acknowledged.
      if (a_trace.NumberOfAckDataBytes < 2) { return null; }

      // Command plus data is 2 bytes, and an optional PEC makes 3.
      if (a_trace.data.Count >= 2 && a_trace.data.Count <= 3)
      {
        SmbTracerMessageWriteByte msg = new SmbTracerMessageWriteByte();

        msg.command = a_trace.data[0];
        // Unknown command codes give a null command_name; the message is still returned.
        msg.command_name = this.m_cmd2type[msg.command];

        msg.data_byte = a_trace.data[1];
        if (a_trace.data.Count == 2)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NOT_AVAILABLE;
		    }
        else if (a_trace.NumberOfAckDataBytes < 3)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NACK;
		    }
        else if (this.IsPecOk(a_trace) == bPecOk)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_OK;
		    }
        else
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR;
		    }

        return msg;
      }

      return null;
    }

    /// <summary>
    /// Interprets a read byte command.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be interpreted for.</param>
    /// <returns>Layer III command, or null if it is incorrect.</returns>
    private SmbTracerMessage InterpretReadByte(ArrayList msgs)
    {
	    const bool bPecOk = true;
      SmbTracerMessageReadByte msg;
      ParsedTraceData one_msg, two_msg;

      if (this.IsCombinedTransferOk(msgs) == false) { return null; }

      msg = new SmbTracerMessageReadByte();

      one_msg = msgs[0] as ParsedTraceData;
      if (one_msg == null) { return null; }

      // The write part of a read byte carries only the command code, with no PEC and no further
      // bytes.
      if (one_msg.NumberOfAckDataBytes != 1) { return null; }
      if (one_msg.data.Count != 1) { return null; }
      msg.command = one_msg.data[0];
      msg.command_name = this.m_cmd2type[msg.command];


      two_msg = msgs[1] as ParsedTraceData;
	    if (two_msg == null) { return null; }
	    if (two_msg.NumberOfAckDataBytes < 1) { return null; }
	    if (two_msg.data.Count < 1 || two_msg.data.Count > 2) { return null; }
      msg.data_byte = two_msg.data[0];
	    if (two_msg.data.Count == 1)
	    {
		    msg.pec = SmbTracerMessage.Pec.PEC_NOT_AVAILABLE;
	    }
      else if (two_msg.NumberOfAckDataBytes < 2)
	    {
		    msg.pec = SmbTracerMessage.Pec.PEC_NACK;
	    }
      else if (this.IsPecOk(one_msg, two_msg) == bPecOk)
	    {
		    msg.pec = SmbTracerMessage.Pec.PEC_OK;
	    }
      else
	    {
		    msg.pec = SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR;
	    }

	    return msg;
    }

    /// <summary>
    /// Interprets a write word command.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be interpreted for.</param>
    /// <returns>Layer III command, or null if it is incorrect.</returns>
    private SmbTracerMessage InterpretWriteWord(ArrayList msgs)
    {
	    const bool bPecOk = true; 

      if (this.IsStandardTransferOk(msgs, true) == false) { return null; }

      ParsedTraceData a_trace = msgs[0] as ParsedTraceData;
      if (a_trace == null) { return null; }

      if (a_trace.NumberOfAckDataBytes < 3 ) { return null; }

      if (a_trace.data.Count >= 3 && a_trace.data.Count <= 4)
      {
        SmbTracerMessageWriteWord msg = new SmbTracerMessageWriteWord();

        msg.command = a_trace.data[0];
		    msg.command_name = this.m_cmd2type[msg.command];

        // SMBus words travel low byte first. For data bytes 0x34 then 0x12, data_word is 0x1234.
        msg.data_word = (UInt16)((a_trace.data[2] << 8) | a_trace.data[1]);
        if (a_trace.data.Count == 3)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NOT_AVAILABLE;
		    }
        else if (a_trace.NumberOfAckDataBytes < 4)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NACK;
		    }
        else if (this.IsPecOk(a_trace) == bPecOk)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_OK;
		    }
        else
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR;
		    }

        return msg;
      }

      return null;
    }

    /// <summary>
    /// Interprets a read word command.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be interpreted for.</param>
    /// <returns>Layer III command, or null if it is incorrect.</returns>
    private SmbTracerMessage InterpretReadWord(ArrayList msgs)
    {
	    const bool bPecOk = true;  
	    ParsedTraceData one_msg;

      if (this.IsCombinedTransferOk(msgs) == false) { return null; }

      SmbTracerMessageReadWord msg = new SmbTracerMessageReadWord();

      ParsedTraceData a_trace = msgs[0] as ParsedTraceData;
      if (a_trace == null) { return null; }

      // The write part holds only the command; the word arrives in the read part.
      if (a_trace.NumberOfAckDataBytes != 1) { return null; }
      if (a_trace.data.Count != 1) { return null; }
      msg.command = a_trace.data[0];
      msg.command_name = this.m_cmd2type[msg.command];

      one_msg = msgs[1] as ParsedTraceData;
	    if (one_msg == null) { return null; }

      if (one_msg.NumberOfAckDataBytes < 2) { return null; }

      if (one_msg.data.Count >= 2 && one_msg.data.Count <= 3)
      {
        // Low byte first, as in write word. With read bytes 0xCD, 0xAB, data_word is 0xABCD.
        msg.data_word = (UInt16)((one_msg.data[1] << 8) | one_msg.data[0]);
		    if (one_msg.data.Count == 2)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NOT_AVAILABLE;
		    }
        else if (one_msg.NumberOfAckDataBytes < 3)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NACK;
		    }
        else if (this.IsPecOk(a_trace, one_msg) == bPecOk)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_OK;
		    }
        else
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR;
		    }

        return msg;
      }

      return null;
    }

    /// <summary>
    /// Interprets a process call command.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be interpreted for.</param>
    /// <returns>Layer III command, or null if it is incorrect.</returns>
    private SmbTracerMessage InterpretProcessCall(ArrayList msgs)
    {
	    const bool bPecOk = true;
	    ParsedTraceData one_msg;

      if (this.IsCombinedTransferOk(msgs) == false) { return null; }

      SmbTracerMessageProcessCall msg = new SmbTracerMessageProcessCall();

      ParsedTraceData a_trace = msgs[0] as ParsedTraceData;
      if (a_trace == null) { return null; }

      // The write part must be exactly command plus a 2-byte word, since no PEC is allowed before
      // the repeated start.
      if (a_trace.NumberOfAckDataBytes != 3) { return null; }
      if (a_trace.data.Count != 3) { return null; }
      msg.command = a_trace.data[0];
      msg.command_name = this.m_cmd2type[msg.command];
      msg.data_word = (UInt16)((a_trace.data[2] << 8) | a_trace.data[1]);

      one_msg = msgs[1] as ParsedTraceData;
      if (one_msg == null) { return null; }


	    if (one_msg.NumberOfAckDataBytes < 2) { return null; }

      // The read part holds the 2-byte result word plus an optional PEC.
      if (one_msg.data.Count >= 2 && one_msg.data.Count <= 3)
      {
        msg.result_word = (UInt16)((one_msg.data[1] << 8) | one_msg.data[0]);
		    if (one_msg.data.Count == 2)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NOT_AVAILABLE;
		    }
        else if (one_msg.NumberOfAckDataBytes < 3)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NACK;
		    }
        else if (this.IsPecOk(a_trace, one_msg) == bPecOk)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_OK;
		    }
        else
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR;
		    }

        return msg;
      }

      return null;
    }

    /// <summary>
    /// Interprets a block write command.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be interpreted for.</param>
    /// <returns>Layer III command, or null if it is incorrect.</returns>
    private SmbTracerMessage InterpretBlockWrite(ArrayList msgs)
    {
	    const bool bPecOk = true;

      if (this.IsStandardTransferOk(msgs, true) == false) { return null; }

      ParsedTraceData a_trace = msgs[0] as ParsedTraceData;
      if (a_trace == null) { return null; }

      // The length byte sits right after the command, so at least two bytes are needed before it
      // can be read.
      if (a_trace.data.Count < 2) { return null; }

      byte a_len = a_trace.data[1];
      // A block holds 1 to 32 bytes; a length of 0 or over 32 is not a block write.
      if (a_len >= 1 && a_len <= 32)
      {
        // Required bytes are command, length and data. With a_len 4 the minimum is 6 bytes, and 7
        // bytes when a PEC follows.
        int bytes_required = a_len + 2;
        if (a_trace.NumberOfAckDataBytes < bytes_required) { return null; }

        int bytes_to_store = a_len + 3;
	      // Extra bytes beyond the optional PEC mean the length byte does not describe this
	      // transfer.
	      if (a_trace.data.Count > bytes_to_store) { return null; }
   
        SmbTracerMessageBlockWrite msg = new SmbTracerMessageBlockWrite();

        msg.command = a_trace.data[0];
        msg.command_name = this.m_cmd2type[msg.command];

        int i = 0;
        // The payload starts after the command and length bytes, so offset 2.
        for (; i < a_len; ++i) { msg.data.Add(a_trace.data[i + 2]); }

        if (a_trace.data.Count == bytes_required)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NOT_AVAILABLE;
		    }
        else if (a_trace.NumberOfAckDataBytes < bytes_to_store)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NACK;
		    }
        else if (this.IsPecOk(a_trace) == bPecOk)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_OK;
		    }
        else
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR;
		    }

        return msg;
      }

      return null;
    }

    /// <summary>
    /// Interprets a block read command.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be interpreted for.</param>
    /// <returns>Layer III command, or null if it is incorrect.</returns>
    private SmbTracerMessage InterpretBlockRead(ArrayList msgs)
    {
	    const bool bPecOk = true;  
	    ParsedTraceData two_msg;

      if (this.IsCombinedTransferOk(msgs) == false) { return null; }

      SmbTracerMessageBlockRead msg = new SmbTracerMessageBlockRead();

      ParsedTraceData one_msg = msgs[0] as ParsedTraceData;
      if (one_msg == null) { return null; }

      if (one_msg.NumberOfAckDataBytes != 1) { return null; }
      if (one_msg.data.Count != 1) { return null; }
      msg.command = one_msg.data[0];
      msg.command_name = this.m_cmd2type[msg.command];

      two_msg = msgs[1] as ParsedTraceData;
      if (two_msg == null) { return null; }

      if (two_msg.data.Count < 1) { return null; }

      byte len = two_msg.data[0];
      if (len >= 1 && len <= 32)
      {
        // The read part is the length byte plus the data. With len 3, 4 bytes are required and 5
        // when a PEC follows.
        int bytes_required = len + 1;
        if (two_msg.NumberOfAckDataBytes < bytes_required) { return null; }

        int total_bytes_to_store = len + 2;
	      if (two_msg.data.Count > total_bytes_to_store) { return null; }

        int i = 0;
        // Offset 1 skips the length byte that the slave sends first.
        for (; i < len; ++i) { msg.data.Add(two_msg.data[i + 1]); }
        if (two_msg.data.Count == bytes_required)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NOT_AVAILABLE;
		    }
        else if (two_msg.NumberOfAckDataBytes < total_bytes_to_store)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_NACK;
		    }
        else if (this.IsPecOk(one_msg, two_msg) == bPecOk)
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_OK;
		    }
        else
		    {
			    msg.pec = SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR;
		    }

        return msg;
      }

      return null;
    }

    /// <summary>
    /// Interprets a block write read command.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages, the command shall be interpreted for.</param>
    /// <returns>Layer III command, or null if it is incorrect.</returns>
    private SmbTracerMessage InterpretBlockWriteRead(ArrayList msgs)
    {
	    const bool bPecOk = true;
    
      if (this.IsCombinedTransferOk(msgs) == false) { return null; }

      SmbTracerMessageBlockWriteRead msg = new SmbTracerMessageBlockWriteRead();

      ParsedTraceData one_msg = msgs[0] as ParsedTraceData;
      if (one_msg == null) { return null; }

      if (one_msg.data.Count < 2) { return null; }

      byte a_len = one_msg.data[1];
      // Only zero is rejected here; since a_len is a byte, the comparison cannot see negative
      // values.
      if (a_len <= 0) { return null; }

      if (one_msg.NumberOfAckDataBytes < a_len + 2) { return null; }

      // In a combined transfer this limit leaves room for one byte after the data in the write
      // part.
      if (one_msg.data.Count > a_len + 3) { return null; }

      msg.command = one_msg.data[0];
      msg.command_name = this.m_cmd2type[msg.command];

      int i = 0;
      for (; i < a_len; ++i) { msg.data.Add(one_msg.data[i + 2]); }

      ParsedTraceData two_msg = msgs[1] as ParsedTraceData;
      if (two_msg == null) { return null; }

      if (two_msg.data.Count < 1) { return null; }

      byte b_len = two_msg.data[0];
      if (b_len <= 0) { return null; }
      // The written and read blocks together may not exceed 32 bytes. For example, 20 written plus
      // 13 read is 33 and is rejected.
      if (b_len + a_len > 32) { return null; }

      int bytes_required = b_len + 1;
      if (two_msg.NumberOfAckDataBytes < bytes_required) { return null; }

      int total_bytes_to_store = b_len + 2;
      if (two_msg.data.Count > total_bytes_to_store) { return null; }

      i = 0;
      // Read data is appended after the written data in the same list, so a_len tells where the
      // read part begins.
      for (; i < b_len; ++i) { msg.data.Add(two_msg.data[i + 1]); }
      if (two_msg.data.Count == bytes_required)
	    {
		    msg.pec = SmbTracerMessage.Pec.PEC_NOT_AVAILABLE;
	    }
      else if (two_msg.NumberOfAckDataBytes < total_bytes_to_store)
	    {
		    msg.pec = SmbTracerMessage.Pec.PEC_NACK;
	    }
      else if (this.IsPecOk(one_msg, two_msg) == bPecOk)
	    {
		    msg.pec = SmbTracerMessage.Pec.PEC_OK;
	    }
      else
	    {
		    msg.pec = SmbTracerMessage.Pec.PEC_CHECKSUM_ERROR;
	    }

      return msg;
    }

    /// <summary>
    /// Interprets a complete transfer or a combined transfer as a Layer III command.
    /// The command code selects the message type from the command map; a transfer without a
    /// registered command is a quick command, a send byte or a receive byte.
    /// </summary>
    /// <param name="msgs">Sequence of raw messages (ParsedTraceData) from start to stop.</param>
    /// <returns>Layer III command, or null if the transfer is no valid SMBus command.</returns>
    public SmbTracerMessage Interpret(ArrayList msgs)
    {
      SmbTracerMessage msg = this.InterpretQuickCommand(msgs);
      if (msg != null) { return msg; }

      if (msgs.Count == 1 && msgs[0] is ParsedTraceData &&
          ((ParsedTraceData) msgs[0]).data_direction == ParsedTraceData.DataDirection.DIRECTION_RX)
      {
        return this.InterpretReceiveByte(msgs);
      }

      int command = this.GetCommand(msgs);
      MessageType type;
      if (command >= 0 && this.m_cmd2type.TryGetType((byte) command, out type))
      {
        switch (type)
        {
          case MessageType.BYTE:
            msg = (msgs.Count == 2) ? this.InterpretReadByte(msgs) : this.InterpretWriteByte(msgs);
            break;
          case MessageType.WORD:
            msg = (msgs.Count == 2) ? this.InterpretReadWord(msgs) : this.InterpretWriteWord(msgs);
            break;
          case MessageType.PROCESS_CALL:
            msg = this.InterpretProcessCall(msgs);
            break;
          case MessageType.BLOCK:
            msg = (msgs.Count == 2) ? this.InterpretBlockRead(msgs) : this.InterpretBlockWrite(msgs);
            break;
          case MessageType.BLOCK_PROCESS_CALL:
            msg = this.InterpretBlockWriteRead(msgs);
            break;
        }
        if (msg != null) { return msg; }
      }

      // A single written byte (plus PEC) that is no complete command is a send byte.
      return this.InterpretSendByte(msgs);
    }

    /// <summary>
    /// Checks the PEC (last data byte) of a standard transfer.
    /// </summary>
    private bool IsPecOk(ParsedTraceData msg)
    {
      return IsPecOk(null, msg);
    }

    /// <summary>
    /// Checks the PEC (last data byte of the last message) of a combined transfer: CRC-8
    /// (x^8 + x^2 + x + 1) over every address byte and data byte before it.
    /// </summary>
    private bool IsPecOk(ParsedTraceData first, ParsedTraceData last)
    {
      return CheckPec(first, last);
    }

    /// <summary>
    /// PEC check shared with the DORLENEX SMBus register parser.
    /// </summary>
    internal static bool CheckPec(ParsedTraceData first, ParsedTraceData last)
    {
      byte crc = 0;
      if (first != null)
      {
        crc = Crc8(crc, AddressByte(first));
        for (int i = 0; i < first.data.Count; ++i) { crc = Crc8(crc, first.data[i]); }
      }
      crc = Crc8(crc, AddressByte(last));
      for (int i = 0; i < last.data.Count - 1; ++i) { crc = Crc8(crc, last.data[i]); }
      return last.data.Count > 0 && crc == last.data[last.data.Count - 1];
    }

    /// <summary>
    /// The address byte as sent on the bus: address and R/W bit.
    /// </summary>
    private static byte AddressByte(ParsedTraceData msg)
    {
      int rw = (msg.data_direction == ParsedTraceData.DataDirection.DIRECTION_RX) ? 1 : 0;
      return (byte) (((msg.i2c_address.Address << 1) | rw) & 0xFF);
    }

    private static byte Crc8(byte crc, byte data)
    {
      crc ^= data;
      for (int bit = 0; bit < 8; ++bit)
      {
        crc = (byte) (((crc & 0x80) != 0) ? ((crc << 1) ^ 0x07) : (crc << 1));
      }
      return crc;
    }
  }
}
