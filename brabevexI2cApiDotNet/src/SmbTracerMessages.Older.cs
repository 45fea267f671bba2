/*
 * Defines the SMBus tracer message classes, one for each protocol kind. Each class overrides Clone
 * to build a new instance and copy the fields of its kind member by member, and overrides Type to
 * return a fixed MessageType. Byte and word kinds copy plain values. Command kinds also copy the
 * command and its name. Block kinds pass their byte lists through ArrayListByte.Clone.
 */
using System.Windows.Forms;


namespace brabevex.I2cApi.DotNet {
	#region QUICK_COMMAND
	public class SmbTracerMessageQuickCommand : SmbTracerMessage {
		/// <summary>
		/// The copy is built with the parameterless constructor and then filled, so any field not
		/// listed here keeps its default value in the copy; a field added to a class must also be
		/// added to its Clone.
		/// </summary>
		public override object Clone() {
			SmbTracerMessageQuickCommand r = new SmbTracerMessageQuickCommand();
			r.pec = this.pec;
			r.tx_direction = this.tx_direction;
			return r;	
		}
		/// <summary>
		/// Fixed per class, so a caller holding only the base type can tell the protocol kind from
		/// this value.
		/// </summary>
		public override MessageType Type { 
			get { return MessageType.QUICK_COMMAND; } 
		}
	};
	#endregion
	#region SEND_BYTE
	public class SmbTracerMessageSendByte: SmbTracerMessageByte {
		public override object Clone() {
			SmbTracerMessageSendByte r = new SmbTracerMessageSendByte();
			r.pec = this.pec;
			r.data_byte = this.data_byte;
			return r;	
		}
		public override MessageType Type { 
			get { return MessageType.SEND_BYTE; } 
		}
	};
	#endregion
	#region RECEIVE_BYTE
	public class SmbTracerMessageReceiveByte: SmbTracerMessageByte {
		public override object Clone() {
			SmbTracerMessageReceiveByte r = new SmbTracerMessageReceiveByte();
			r.pec = this.pec;
			r.data_byte = this.data_byte;
			return r;	
		}
		public override MessageType Type { 
			get { return MessageType.RECEIVE_BYTE; } 
		}
	};
	#endregion
	#region WRITE_BYTE
	public class SmbTracerMessageWriteByte: SmbTracerMessageCmdByte {
		public override object Clone() {
			SmbTracerMessageWriteByte r = new SmbTracerMessageWriteByte();
			r.command = this.command;
			// command_name must not be null here, because calling Clone on null throws;
			// String.Clone returns the same instance, which is harmless since strings are
			// immutable.
			r.command_name = this.command_name.Clone() as string;
			r.pec = this.pec;
			r.data_byte = this.data_byte;
			return r;	
		}
		public override MessageType Type { 
			get { return MessageType.WRITE_BYTE; } 
		}
	};
	#endregion
	#region READ_BYTE
	public class SmbTracerMessageReadByte: SmbTracerMessageCmdByte {
		public override object Clone() {
			SmbTracerMessageReadByte r = new SmbTracerMessageReadByte();
			r.command = this.command;
			r.command_name = this.command_name.Clone() as string;
			r.pec = this.pec;
			r.data_byte = this.data_byte;
			return r;	
		}
		public override MessageType Type { 
			get { return MessageType.READ_BYTE; } 
		}
	};
	#endregion
	#region WRITE_WORD
	public class SmbTracerMessageWriteWord: SmbTracerMessageCmdWord {
		public override object Clone() {
			SmbTracerMessageWriteWord r = new SmbTracerMessageWriteWord();
			r.command = this.command;
			r.command_name = this.command_name.Clone() as string;
			r.pec = this.pec;
			r.data_word = this.data_word;
			return r;	
		}
		public override MessageType Type { 
			get { return MessageType.WRITE_WORD; } 
		}
	};
	#endregion
	#region READ_WORD
	public class SmbTracerMessageReadWord: SmbTracerMessageCmdWord {
		public override object Clone() {
			SmbTracerMessageReadWord r = new SmbTracerMessageReadWord();
			r.command = this.command;
			r.command_name = this.command_name.Clone() as string;
			r.pec = this.pec;
			r.data_word = this.data_word;
			return r;	
		}
		public override MessageType Type { 
			get { return MessageType.READ_WORD; } 
		}
	};
	#endregion

	#region PROCESS_CALL 
	/// <summary>
	/// A process call keeps two words, data_word sent with the command and result_word returned,
	/// and Clone copies both.
	/// </summary>
	public class SmbTracerMessageProcessCall: SmbTracerMessageCmd {
		public override object Clone() {
			SmbTracerMessageProcessCall r = new SmbTracerMessageProcessCall();
			r.command = this.command;
			r.command_name = this.command_name.Clone() as string;
			r.pec = this.pec;
			r.data_word = this.data_word;
			r.result_word = this.result_word;
			return r;	
		}
		public override MessageType Type { 
			get { return MessageType.PROCESS_CALL; } 
		}
	};
	#endregion
	#region BLOCK_WRITE
	public class SmbTracerMessageBlockWrite: SmbTracerMessageCmdBlock {
		/// <summary>
		/// Creates the data list up front, so Clone, which calls data.Clone() without a null check,
		/// also works on a freshly constructed message.
		/// </summary>
		public SmbTracerMessageBlockWrite() {
			this.data = new ArrayListByte();	
		}
		public override object Clone() {
			SmbTracerMessageBlockWrite r = new SmbTracerMessageBlockWrite();
			r.command = this.command;
			r.command_name = this.command_name.Clone() as string;
			r.pec = this.pec;
			// Assigned from data.Clone() rather than from data itself; the result is cast to
			// ArrayListByte, so that Clone must return this type or the cast throws
			// InvalidCastException.
			r.data = (ArrayListByte) this.data.Clone();
			return r;	
		}
		public override MessageType Type { 
			get { return MessageType.BLOCK_WRITE; } 
		}
	};
	#endregion
	#region BLOCK_READ
	public class SmbTracerMessageBlockRead: SmbTracerMessageCmdBlock {
		public SmbTracerMessageBlockRead() {
			this.data = new ArrayListByte();	
		}
		public override object Clone() {
			SmbTracerMessageBlockRead r = new SmbTracerMessageBlockRead();
			r.command = this.command;
			r.command_name = this.command_name.Clone() as string;
			r.pec = this.pec;
			r.data = (ArrayListByte) this.data.Clone();
			return r;
		}
		public override MessageType Type { 
			get { return MessageType.BLOCK_READ; } 
		}
	};
	#endregion
	
	#region BLOCK_WRITE_READ_PROCESS_CALL
	/// <summary>
	/// Derives from SmbTracerMessageCmd rather than the block base because it carries two lists:
	/// data written by the master and data_result read back.
	/// </summary>
	public class SmbTracerMessageBlockWriteRead: SmbTracerMessageCmd {
		public SmbTracerMessageBlockWriteRead() {
			this.data = new ArrayListByte();	
			// Both lists are created here because Clone clones each of them without checking for
			// null.
			this.data_result = new ArrayListByte();
		}
		public override object Clone() {
			SmbTracerMessageBlockWriteRead r = new SmbTracerMessageBlockWriteRead();
			r.command = this.command;
			r.command_name = this.command_name.Clone() as string;
			r.pec = this.pec;
			r.data = (ArrayListByte) this.data.Clone();
			r.data_result = (ArrayListByte) this.data_result.Clone();
			return r;
		}
		public override MessageType Type { 
			get { return MessageType.BLOCK_WRITE_READ_PROCESS_CALL; } 
		}
	};
	#endregion
}
