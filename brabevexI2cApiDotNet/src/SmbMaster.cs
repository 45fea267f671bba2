/*
 * Routes a general SMBus master message to a type-specific TransferData overload by testing its
 * runtime type with as-casts in a fixed sequence. Each successful cast hands on the typed
 * reference and returns at once, so at most one overload runs per call.
 */
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet {
	public sealed partial class SmbMaster {
		/// <summary>
		/// Raw pointer to the native SMBus master object; reading it requires an unsafe context.
		/// </summary>
		unsafe CSmbMaster	*m_smb_master;

		/// <summary>
		/// Forwards to the overload for the message's runtime type. Each type is tested in turn and
		/// the first match wins; add new message types here.
		/// </summary>
		public void TransferData (SmbMasterMessage msg) {
			// The overload is picked at compile time from the static type of this variable, not of
			// msg, which is why each message is cast before the call.
			SmbMasterMessageQuickCommand	cmd_quick_cmd	= msg as SmbMasterMessageQuickCommand;

			if (cmd_quick_cmd != null) {
				TransferData (cmd_quick_cmd);
				return;
			}

			SmbMasterMessageSendByte	cmd_send_byte	= msg as SmbMasterMessageSendByte;

			if (cmd_send_byte != null) {
				TransferData (cmd_send_byte);
				return;
			}

			SmbMasterMessageReceiveByte	cmd_rcv_byte	= msg as SmbMasterMessageReceiveByte;

			if (cmd_rcv_byte != null) {
				TransferData (cmd_rcv_byte);
				return;
			}

			SmbMasterMessageWriteByte	cmd_write_byte	= msg as SmbMasterMessageWriteByte;

			if (cmd_write_byte != null) {
				TransferData (cmd_write_byte);
				return;
			}

			SmbMasterMessageReadByte	cmd_read_byte	= msg as SmbMasterMessageReadByte;

			if (cmd_read_byte != null) {
				TransferData (cmd_read_byte);
				return;
			}

			SmbMasterMessageWriteWord	cmd_write_word	= msg as SmbMasterMessageWriteWord;

			if (cmd_write_word != null) {
				TransferData (cmd_write_word);
				return;
			}

			SmbMasterMessageReadWord	cmd_read_word	= msg as SmbMasterMessageReadWord;

			if (cmd_read_word != null) {
				TransferData (cmd_read_word);
				return;
			}

			SmbMasterMessageWrite32	cmd_write_32	= msg as SmbMasterMessageWrite32;

			if (cmd_write_32 != null) {
				TransferData (cmd_write_32);
				return;
			}

			SmbMasterMessageRead32	cmd_read_32	= msg as SmbMasterMessageRead32;

			if (cmd_read_32 != null) {
				TransferData (cmd_read_32);
				return;
			}

			SmbMasterMessageWrite64	cmd_write_64	= msg as SmbMasterMessageWrite64;

			if (cmd_write_64 != null) {
				TransferData (cmd_write_64);
				return;
			}

			SmbMasterMessageRead64	cmd_read_64	= msg as SmbMasterMessageRead64;

			if (cmd_read_64 != null) {
				TransferData (cmd_read_64);
				return;
			}

			SmbMasterMessageCmdProcessCall	cmd_process_call	= msg as SmbMasterMessageCmdProcessCall;

			if (cmd_process_call != null) {
				TransferData (cmd_process_call);
				return;
			}

			// The combined block write-read type, tested last, is sealed and derives from
			// SmbMasterMessageCmd, so no earlier cast can catch it.
			SmbMasterMessageBlockWrite	cmd_block_write	= msg as SmbMasterMessageBlockWrite;

			if (cmd_block_write != null) {
				TransferData (cmd_block_write);
				return;
			}

			SmbMasterMessageBlockRead	cmd_block_read	= msg as SmbMasterMessageBlockRead;

			if (cmd_block_read != null) {
				TransferData (cmd_block_read);
				return;
			}

			SmbMasterMessageBlockWriteRead	cmd_block_write_read	= msg as SmbMasterMessageBlockWriteRead;

			// A null msg, or one of any type not tested above, fails every cast, and the method
			// returns without a transfer or an error.
			if (cmd_block_write_read != null) {
				TransferData (cmd_block_write_read);
				return;
			}
		}
	}
}
