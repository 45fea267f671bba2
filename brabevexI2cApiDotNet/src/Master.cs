using System;
using System.Collections;
using System.Runtime.CompilerServices;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class Master
	{
#region Delegates
		///
		public delegate void EventHandler( uint current_pos, uint max_pos, ref bool continue_master );
#endregion
#region Methods

		/// Transfers data to/from a BusSlave connected to the board
		/// <param name="msg">a message to be transmitted</param>
		public void TransferData( MasterMessage msg ) {
			// A single message is wrapped in a one-item list, so single and list transfers share
			// one code path.
			MasterMessageList ml = new MasterMessageList();
			ml.Add( msg );
			TransferData( ml );
		}

		/// Scans I2C adderesses
		/// <param name="addr_range">Address range (from a few addresses up to all addresses)</param>
		/// <param name="busy_timeout">timeout in us within which I2C masters cannot access an I2C slave, because it is occupied
		/// by another I2C master</param>
		/// <param name="result">list of found I2C addresses - objects of type I2cAddress</param>
		public void ScanAddresses( I2cAddressRange addr_range, int busy_timeout,
		                           ArrayList result )
		{
			// Only the range bounds are passed on; result is filled by the overload with
			// I2cAddress objects.
			ScanAddresses( addr_range.First, addr_range.Last, busy_timeout, result);
		}
#endregion
#region Events
		public event Master.EventHandler OnTransferDataStatus {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_event_transfer_data_status = (Master.EventHandler)
					Delegate.Combine( m_event_transfer_data_status, value );
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_event_transfer_data_status = (Master.EventHandler)
					Delegate.Remove( m_event_transfer_data_status, value );
			}
		}
#endregion
#region Private member
		private Master.EventHandler m_event_transfer_data_status;
		unsafe private CMaster *m_master;
		unsafe private ConvertTransferDataStatus *m_convert_transfer_data_status;
#endregion
	}
}
