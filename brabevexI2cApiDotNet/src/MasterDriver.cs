using System;
using System.Collections;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	/// The half of Master that drives the bus of the board (through the driver stand-in).
	public sealed partial class Master
	{
		/// Arguments of TransferDataStatus
		public sealed class TransferDataStatusEventArgs : EventArgs
		{
			public TransferDataStatusEventArgs( uint current_position, uint maximum_position ) {
				CurrentPosition = current_position;
				MaximumPosition = maximum_position;
				ContinueMaster = true;
			}
			public uint CurrentPosition { get; private set; }
			public uint MaximumPosition { get; private set; }
			/// Set to false to stop the transfer of the list
			public bool ContinueMaster { get; set; }
		}

		/// Raised after each message of a list, like OnTransferDataStatus, with the bytes of the list
		/// done so far (address bytes counted) and those of the whole list
		public event EventHandler<TransferDataStatusEventArgs> TransferDataStatus;

		unsafe internal Master( CMaster *master ) {
			m_master = master;
		}

		/// Bitrate in bit/s: one of HardwareInfo.master_sampling_rate
		unsafe public uint Bitrate {
			get { return m_master->Sim.Bitrate; }
			set {
				if (Array.IndexOf( m_master->Sim.MasterBitrates, value ) < 0) { throw new ExceptionMasterInvalidBitrate( value ); }
				m_master->Sim.Bitrate = value;
			}
		}

		/// High speed bitrate in bit/s: 0 (none) or one of HardwareInfo.master_sampling_rate_hs
		unsafe public uint BitrateHs {
			get { return m_bitrate_hs; }
			set {
				if (value != 0 && Array.IndexOf( m_master->Sim.MasterBitratesHs, value ) < 0) { throw new ExceptionMasterInvalidBitrate( value ); }
				m_bitrate_hs = value;
			}
		}

		/// Transfers the messages of the list, joined by repeated STARTs and ended by one STOP.
		/// Throws ExceptionMasterAddress when a slave does not acknowledge its address and
		/// ExceptionMasterIncompleteTx when it does not acknowledge all bytes sent.
		unsafe public void TransferData( MasterMessageList msgs ) {
			SimulatedBoard bus = m_master->Sim;
			uint pos = 0, max = 0;
			for (int i = 0; i < msgs.Count; ++i) {
				max += Positions( msgs, i );
			}
			try {
				for (int i = 0; i < msgs.Count; ++i) {
					MasterMessage msg = msgs.GetItemAsMasterMessage( i );
					MasterMessageRx rx = msg as MasterMessageRx;
					msg.WeakTermination = bus.TerminationScl == 0xFFFFFFFF || bus.TerminationSda == 0xFFFFFFFF;
					bus.Start();
					if (!SendAddress( bus, msg.Address, rx != null )) {
						throw new ExceptionMasterAddress( msg.Address );
					}
					if (rx != null) {
						rx.Data.Clear();
						for (uint n = 0; n < rx.NumberOfBytes; ++n) {
							rx.Data.Add( bus.Read( n + 1 < rx.NumberOfBytes ) );
						}
					} else {
						MasterMessageTx tx = (MasterMessageTx)msg;
						tx.BytesTransferred = 0;
						for (int n = 0; n < tx.Data.Count; ++n) {
							if (!bus.Write( tx.Data[n] )) {
								throw new ExceptionMasterIncompleteTx( msg.Address, tx.BytesTransferred );
							}
							++tx.BytesTransferred;
						}
					}
					pos += Positions( msgs, i );
					if (!TriggerTransferDataStatus( pos, max )) {
						break;
					}
				}
			} finally {
				bus.Stop();
			}
		}

		/// Scans the addresses first..last; each one that acknowledges is added to result
		unsafe public void ScanAddresses( I2cAddress first, I2cAddress last, int busy_timeout, ArrayList result ) {
			SimulatedBoard bus = m_master->Sim;
			for (int a = first.Address; a <= last.Address; ++a) {
				I2cAddress addr = new I2cAddress( (ushort)a, first.IsTenBitAddress );
				bus.Start();
				bool ack = SendAddress( bus, addr, false );
				bus.Stop();
				if (ack) {
					result.Add( addr );
				}
			}
		}

		/// Scans the addresses first..last and returns those that acknowledge
		public I2cAddress[] ScanAddresses( I2cAddress first, I2cAddress last, int busy_timeout ) {
			ArrayList result = new ArrayList();
			ScanAddresses( first, last, busy_timeout, result );
			return (I2cAddress[])result.ToArray( typeof(I2cAddress) );
		}

		/// Raises OnTransferDataStatus and TransferDataStatus; returns false when a handler stops the transfer
		internal bool TriggerTransferDataStatus( uint current_pos, uint max_pos ) {
			bool continue_master = true;
			Master.EventHandler handler = m_event_transfer_data_status;
			if (handler != null) {
				handler( current_pos, max_pos, ref continue_master );
			}
			EventHandler<TransferDataStatusEventArgs> status = TransferDataStatus;
			if (status != null) {
				TransferDataStatusEventArgs e = new TransferDataStatusEventArgs( current_pos, max_pos );
				status( this, e );
				continue_master = continue_master && e.ContinueMaster;
			}
			return continue_master;
		}

		/// Bytes of message i in the position of TransferDataStatus: its data bytes and its address
		/// bytes, two for a 10 bit address unless it repeats the 10 bit address of the message before
		private static uint Positions( MasterMessageList msgs, int i ) {
			MasterMessage msg = msgs.GetItemAsMasterMessage( i );
			MasterMessageRx rx = msg as MasterMessageRx;
			bool repeated = i > 0 && msg.Address == msgs.GetItemAsMasterMessage( i - 1 ).Address;
			return (msg.Address.IsTenBitAddress && !repeated ? 2u : 1u) + (rx != null ? rx.NumberOfBytes : (uint)msg.Data.Count);
		}

		/// Sends the address byte(s) of a 7 or 10 bit address; true when acknowledged
		private static bool SendAddress( SimulatedBoard bus, I2cAddress addr, bool read ) {
			if (!addr.IsTenBitAddress) {
				return bus.Write( (byte)((addr.Address << 1) | (read ? 1 : 0)) );
			}
			byte high = (byte)(0xF0 | ((addr.Address >> 7) & 0x06));
			if (!bus.Write( high ) || !bus.Write( (byte)addr.Address )) {
				return false;
			}
			if (read) {
				bus.Start();
				return bus.Write( (byte)(high | 1) );
			}
			return true;
		}

		private uint m_bitrate_hs;
	}
}
