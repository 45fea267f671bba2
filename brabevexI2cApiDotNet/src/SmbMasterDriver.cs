using System.Collections.Generic;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet {
	/// <summary>
	/// The half of SmbMaster that runs the SMBus protocols on the board's bus (through the driver
	/// stand-in): one overload a message type, each one transaction with optional PEC.
	/// </summary>
	public sealed partial class SmbMaster {
		unsafe public SmbMaster (Board board) {
			m_smb_master = ((CBoard*) board.CppBoard)->GetSmbMaster ();
		}

		public void TransferData (SmbMasterMessageQuickCommand msg) {
			Transaction (msg.Address, msg.TxDirection ? new byte [0] : null, 0, false);
		}

		public void TransferData (SmbMasterMessageSendByte msg) {
			Transaction (msg.Address, new byte [] { msg.Data }, 0, msg.WithPec);
		}

		public void TransferData (SmbMasterMessageReceiveByte msg) {
			msg.Data = Transaction (msg.Address, null, 1, msg.WithPec) [0];
		}

		public void TransferData (SmbMasterMessageWriteByte msg) {
			Transaction (msg.Address, new byte [] { msg.Command, msg.Data }, 0, msg.WithPec);
		}

		public void TransferData (SmbMasterMessageReadByte msg) {
			msg.Data = Transaction (msg.Address, new byte [] { msg.Command }, 1, msg.WithPec) [0];
		}

		public void TransferData (SmbMasterMessageWriteWord msg) {
			Transaction (msg.Address, Command (msg.Command, msg.Data, 2), 0, msg.WithPec);
		}

		public void TransferData (SmbMasterMessageReadWord msg) {
			msg.Data = (ushort) Value (Transaction (msg.Address, new byte [] { msg.Command }, 2, msg.WithPec));
		}

		public void TransferData (SmbMasterMessageWrite32 msg) {
			Transaction (msg.Address, Command (msg.Command, msg.Data, 4), 0, msg.WithPec);
		}

		public void TransferData (SmbMasterMessageRead32 msg) {
			msg.Data = (uint) Value (Transaction (msg.Address, new byte [] { msg.Command }, 4, msg.WithPec));
		}

		public void TransferData (SmbMasterMessageWrite64 msg) {
			Transaction (msg.Address, Command (msg.Command, msg.Data, 8), 0, msg.WithPec);
		}

		public void TransferData (SmbMasterMessageRead64 msg) {
			msg.Data = Value (Transaction (msg.Address, new byte [] { msg.Command }, 8, msg.WithPec));
		}

		public void TransferData (SmbMasterMessageCmdProcessCall msg) {
			msg.DataRx = (ushort) Value (Transaction (msg.Address, Command (msg.Command, msg.DataTx, 2), 2, msg.WithPec));
		}

		public void TransferData (SmbMasterMessageBlockWrite msg) {
			Transaction (msg.Address, Block (msg.Command, msg.Data), 0, msg.WithPec);
		}

		public void TransferData (SmbMasterMessageBlockRead msg) {
			Fill (msg.Data, Transaction (msg.Address, new byte [] { msg.Command }, -1, msg.WithPec));
		}

		public void TransferData (SmbMasterMessageBlockWriteRead msg) {
			Fill (msg.DataRx, Transaction (msg.Address, Block (msg.Command, msg.DataTx), -1, msg.WithPec));
		}

		/// <summary>
		/// One transaction: START, address+W and the bytes of write (none when write is null: the
		/// transaction begins with address+R), then for read bytes (-1: a block, its count read
		/// first) a repeated START, address+R and the bytes read, then the PEC when asked, STOP.
		/// Returns the bytes read (a block without its count).
		/// </summary>
		unsafe private byte [] Transaction (I2cAddress addr, byte [] write, int read, bool with_pec) {
			SimulatedBoard	bus	= m_smb_master->Sim;
			List<byte>	data	= new List<byte> ();
			byte		pec	= 0;
			byte		address	= (byte) (addr.Address << 1);

			try {
				bus.Start ();
				if (write != null) {
					pec = SimulatedBoard.Crc8 (pec, address);
					if (!bus.Write (address)) {
						throw new ExceptionMasterAddress (addr);
					}
					for (int i = 0; i < write.Length; ++i) {
						pec = SimulatedBoard.Crc8 (pec, write [i]);
						if (!bus.Write (write [i])) {
							throw new ExceptionMasterIncompleteTx (addr, (uint) i);
						}
					}
					if (read == 0) {
						if (with_pec && !bus.WritePec (pec)) {
							throw new ExceptionMasterSmbPecFailed (addr);
						}
						return data.ToArray ();
					}
					bus.Start ();
				}
				pec = SimulatedBoard.Crc8 (pec, (byte) (address | 1));
				if (!bus.Write ((byte) (address | 1))) {
					throw new ExceptionMasterAddress (addr);
				}
				int	count	= read;
				for (int i = 0; i < count || (count < 0 && i == 0); ++i) {
					bool	last	= count >= 0 && i + 1 == count;
					byte	b	= bus.Read (!last || with_pec);

					pec = SimulatedBoard.Crc8 (pec, b);
					if (count < 0) {
						count = b;
						i = -1;
						if (count < 1 || count > 32) {
							throw new ExceptionMasterSmbInvalidSize (count);
						}
					} else {
						data.Add (b);
					}
				}
				if (with_pec && bus.ReadPec () != pec) {
					throw new ExceptionMasterSmbPecFailed (addr);
				}
				return data.ToArray ();
			} finally {
				bus.Stop ();
			}
		}

		/// <summary>
		/// The command byte followed by size bytes of value, low byte first.
		/// </summary>
		private static byte [] Command (byte cmd, ulong value, int size) {
			byte []	b	= new byte [size + 1];

			b [0] = cmd;
			for (int i = 0; i < size; ++i) {
				b [i + 1] = (byte) (value >> (8 * i));
			}
			return b;
		}

		/// <summary>
		/// The command byte, the byte count (1..32) and the bytes of a block.
		/// </summary>
		private static byte [] Block (byte cmd, ArrayListByte data) {
			if (data.Count < 1 || data.Count > 32) {
				throw new ExceptionMasterSmbInvalidSize (data.Count);
			}
			byte []	b	= new byte [data.Count + 2];

			b [0] = cmd;
			b [1] = (byte) data.Count;
			for (int i = 0; i < data.Count; ++i) {
				b [i + 2] = data [i];
			}
			return b;
		}

		private static ulong Value (byte [] b) {
			ulong	value	= 0;

			for (int i = b.Length - 1; i >= 0; --i) {
				value = (value << 8) | b [i];
			}
			return value;
		}

		private static void Fill (ArrayListByte list, byte [] b) {
			list.Clear ();
			for (int i = 0; i < b.Length; ++i) {
				list.Add (b [i]);
			}
		}
	}
}
