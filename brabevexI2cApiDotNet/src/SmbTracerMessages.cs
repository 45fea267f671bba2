/*
 * Declares TraceMode and a sealed SmbTracerMessage class for each SMBus protocol kind. Every class
 * overrides Clone to build a fresh instance and copy its fields one by one, and overrides Type to
 * report a fixed MessageType. Command kinds also copy command and command_name, and the process
 * call copies both words. The block kinds clone their byte lists, which their constructors create
 * so that Clone never sees them null.
 */
using System;
using System.Windows.Forms;
namespace brabevex.I2cApi.DotNet {
	/// <summary>
	/// The integer values are set explicitly, so they stay fixed if the members are reordered or
	/// the values are stored or compared as numbers.
	/// </summary>
	public enum TraceMode 
	{
		MODE_FRAME = 0,
		MODE_BIT = 1
	};
////////////////////////////////
	public sealed class SmbTracerMessageQuickCommand : SmbTracerMessage {
		/// <summary>
		/// True for a quick command written by the master (R/W bit 0), false for a read.
		/// </summary>
		public bool tx_direction;

            /// <summary>
            /// Only pec and tx_direction are copied; a field added to this class stays at its
            /// default in the copy unless it is listed here.
            /// </summary>
            public override System.Object Clone() {
		SmbTracerMessageQuickCommand res = new SmbTracerMessageQuickCommand();
		res.pec = pec;
		res.tx_direction = tx_direction;
		return res;
	    }
		/// <summary>
		/// Fixed for the class, so code holding a SmbTracerMessage can switch on Type to find the
		/// protocol kind.
		/// </summary>
		public override MessageType Type 
		{
			get
			{
				return MessageType.QUICK_COMMAND;
			}
		}
	}

	public sealed class SmbTracerMessageSendByte : SmbTracerMessageByte {
            public override System.Object Clone() {
		SmbTracerMessageSendByte res = new SmbTracerMessageSendByte();
		res.pec = pec;
		res.data_byte = data_byte;
		return res;
	    }
		public override MessageType Type 
		{
			get
			{
				return MessageType.SEND_BYTE;
			}
		}
	}

	public sealed class SmbTracerMessageReceiveByte : SmbTracerMessageByte {
            public override System.Object Clone() {
		SmbTracerMessageReceiveByte res = new SmbTracerMessageReceiveByte();
		res.pec = pec;
		res.data_byte = data_byte;
		return res;
	    }
		public override MessageType Type 
		{
			get
			{
				return MessageType.RECEIVE_BYTE;
			}
		}
	}

	public sealed class SmbTracerMessageWriteByte : SmbTracerMessageCmdByte {
            public override System.Object Clone() {
		SmbTracerMessageWriteByte res = new SmbTracerMessageWriteByte();
		res.command = command;
		// The cast form throws InvalidCastException if the result is not a string, and
		// command_name must not be null or the call throws NullReferenceException; String.Clone
		// returns the same immutable instance.
		res.command_name = (string)command_name.Clone();
		res.pec = pec;
		res.data_byte = data_byte;
		return res;
	    }
		public override MessageType Type 
		{
			get
			{
				return MessageType.WRITE_BYTE;
			}
		}
	}

	public sealed class SmbTracerMessageReadByte : SmbTracerMessageCmdByte {
            public override System.Object Clone() {
		SmbTracerMessageReadByte res = new SmbTracerMessageReadByte();
		res.command = command;
		res.command_name = (string)command_name.Clone();
		res.pec = pec;
		res.data_byte = data_byte;
		return res;
	    }
		public override MessageType Type 
		{
			get
			{
				return MessageType.READ_BYTE;
			}
		}
	}

	public sealed class SmbTracerMessageWriteWord : SmbTracerMessageCmdWord {
            public override System.Object Clone() {
		SmbTracerMessageWriteWord res = new SmbTracerMessageWriteWord();
		res.command = command;
		res.command_name = (string)command_name.Clone();
		res.pec = pec;
		res.data_word = data_word;
		return res;
	    }
		public override MessageType Type 
		{
			get
			{
				return MessageType.WRITE_WORD;
			}
		}
	}

	public sealed class SmbTracerMessageReadWord : SmbTracerMessageCmdWord {
            public override System.Object Clone() {
		SmbTracerMessageReadWord res = new SmbTracerMessageReadWord();
		res.command = command;
		res.command_name = (string)command_name.Clone();
		res.pec = pec;
		res.data_word = data_word;
		return res;
	    }
		public override MessageType Type 
		{
			get
			{
				return MessageType.READ_WORD;
			}
		}
	}

	public sealed class SmbTracerMessageProcessCall : SmbTracerMessageCmd {
		/// <summary>
		/// Word sent by the master and word returned by the slave.
		/// </summary>
		public ushort data_word;
		/// <summary>
		/// Kept apart from data_word because a process call carries one word each way, and Clone
		/// copies both.
		/// </summary>
		public ushort result_word;

            public override System.Object Clone() {
		SmbTracerMessageProcessCall res = new SmbTracerMessageProcessCall();
		res.command = command;
		res.command_name = (string)command_name.Clone();
		res.pec = pec;
		res.data_word = data_word;
		res.result_word = result_word;
		return res;
	    }
		public override MessageType Type 
		{
			get
			{
				return MessageType.PROCESS_CALL;
			}
		}
	}

	public sealed class SmbTracerMessageBlockWrite : SmbTracerMessageCmdBlock {
		/// <summary>
		/// Creates the list so that Clone, which calls data.Clone() with no null check, works on a
		/// new or just-constructed message.
		/// </summary>
		public SmbTracerMessageBlockWrite()
		{
		  data = new ArrayListByte();
		}
            public override System.Object Clone() {
		SmbTracerMessageBlockWrite res = new SmbTracerMessageBlockWrite();
		res.command = command;
		res.command_name = (string)command_name.Clone();
		res.pec = pec;
		// Cast back to ArrayListByte because Clone returns object; the cast throws if the list's
		// Clone returns another type.
		res.data = (ArrayListByte)data.Clone();
		return res;
	    }

		public override MessageType Type 
		{
			get
			{
				return MessageType.BLOCK_WRITE;
			}
		}
	}

	public sealed class SmbTracerMessageBlockRead : SmbTracerMessageCmdBlock {
		public SmbTracerMessageBlockRead()
		{
		  data = new ArrayListByte();
		}
            public override System.Object Clone() {
		SmbTracerMessageBlockRead res = new SmbTracerMessageBlockRead();
		res.command = command;
		res.command_name = (string)command_name.Clone();
		res.pec = pec;
		res.data = (ArrayListByte)data.Clone();
		return res;
	    }

		public override MessageType Type 
		{
			get
			{
				return MessageType.BLOCK_READ;
			}
		}
	}

	/// <summary>
	/// Derives from SmbTracerMessageCmd and declares its own data and data_result rather than using
	/// the block base, since it carries one list sent and one list received.
	/// </summary>
	public sealed class SmbTracerMessageBlockWriteRead : SmbTracerMessageCmd {
		/// <summary>
		/// Block sent by the master and block returned by the slave.
		/// </summary>
		public ArrayListByte data;
		public ArrayListByte data_result;

		public SmbTracerMessageBlockWriteRead()
		{
		  data = new ArrayListByte();
		  // Both lists exist from construction, so Clone can clone them without a null check.
		  data_result = new ArrayListByte();
		}
            public override System.Object Clone() {
		SmbTracerMessageBlockWriteRead res = new SmbTracerMessageBlockWriteRead();
		res.command = command;
		res.command_name = (string)command_name.Clone();
		res.pec = pec;
		res.data = (ArrayListByte)data.Clone();
		res.data_result = (ArrayListByte)data_result.Clone();
		return res;
	    }

		public override MessageType Type 
		{
			get
			{
				return MessageType.BLOCK_WRITE_READ_PROCESS_CALL;
			}
		}
	}

////////////////////////////////
}
