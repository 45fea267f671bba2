using System;
using System.Runtime.CompilerServices;
using System.Threading;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class Board : IDisposable
	{
#region Enumerations
		/// BusType
		public enum BusTypes {
			/// SMB
			BUS_TYPE_SMB = (int)brabevex.I2cApi.Cpp.CBoard.BusType.BUS_TYPE_SMB,
			/// I2C
			BUS_TYPE_I2C = (int)brabevex.I2cApi.Cpp.CBoard.BusType.BUS_TYPE_I2C
		};

		/// I2C Bus State
		public enum I2cBusStates {
			/// Unknown
			I2C_BUS_STATE_UNKNOWN         = (int)brabevex.I2cApi.Cpp.CBoard.I2cBusState.I2C_BUS_STATE_UNKNOWN,
			/// Normal
			I2C_BUS_STATE_NORMAL          = (int)brabevex.I2cApi.Cpp.CBoard.I2cBusState.I2C_BUS_STATE_NORMAL,
			/// SCL low
			I2C_BUS_STATE_SCL_LOW         = (int)brabevex.I2cApi.Cpp.CBoard.I2cBusState.I2C_BUS_STATE_SCL_LOW,
			/// SDA low
			I2C_BUS_STATE_SDA_LOW         = (int)brabevex.I2cApi.Cpp.CBoard.I2cBusState.I2C_BUS_STATE_SDA_LOW,
			/// SCL low and SDA low
			I2C_BUS_STATE_SCL_SDA_LOW     = (int)brabevex.I2cApi.Cpp.CBoard.I2cBusState.I2C_BUS_STATE_SCL_SDA_LOW
		};
#endregion
#region Delegates
		///
		public delegate void EventHandler( Board board );
#endregion
#region Events
		/// This event is fired when a board is added or removed.
		/// A RemoveEventHandler can be added to receive this event when the Board class is instantiated.
		// using the constructor "public Board..." Please read "DevReg - Notes" for
		/// additional information in case the event is added or removed after the Board class has been instantiated.
		public event Board.EventHandler OnBoardAddedRemoved {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_event_board_added_removed = (Board.EventHandler)
					Delegate.Combine( m_event_board_added_removed, value );
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_event_board_added_removed = (Board.EventHandler)
					Delegate.Remove( m_event_board_added_removed, value );
			}
		}

		/// <summary>
		/// Synchronized on the instance, so raising the event cannot interleave with adding or
		/// removing a handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_OnBoardAddedRemoved( Board board ) {
			if (m_event_board_added_removed != null) {
				m_event_board_added_removed( board );
			}
		}
#endregion
#region Construction & Destruction
		/// <summary>
		/// Only the added/removed handler field is set here; the thread check fields, the native
		/// board and the managed sub-objects must all be set up by Init, since every property
		/// relies on them.
		/// </summary>
		unsafe public Board( string ip_address, ushort ip_port, string password ) {
			m_event_board_added_removed = null;
			Init( ip_address, ip_port, password );
		}

		/// <summary>
		/// Must run on the creating thread, like the properties, because the native board is
		/// released here and is not guarded for other threads.
		/// </summary>
		unsafe public void Dispose() {
			if (m_thread_hash_code != Thread.CurrentThread.GetHashCode()) {
				throw new ExceptionThreading();
			}
			// Finalization is suppressed before the native objects are freed, so a later finalizer
			// cannot release them a second time.
			GC.SuppressFinalize(this);
			// The pointer is copied and the field cleared after deletion, so a second Dispose call
			// finds null and does nothing.
			CBoard *tmp_board = m_board;
			if (tmp_board != null) {
				tmp_board->Done();
				Module.delete( tmp_board );
			}
			m_board = null;

			// The added/removed converter is released after the board, so the board is torn down
			// while its event bridge still exists.
			ConvertBoardAddedRemoved *tmp = m_convert_board_added_removed;
			if (tmp != null) {
				tmp->Done();
				Module.delete( tmp );
			}
			m_convert_board_added_removed = null;
		}
#endregion
#region Member access
		/// Returns the managed Tracer object
		/// This property can only be used from the thread that created the Board object.
		/// Please read "DevReg - Notes" for additional information.
		public Tracer Tracer { get {
				if (m_thread_hash_code != Thread.CurrentThread.GetHashCode()) {
					throw new ExceptionThreading();
				}
				return m_tracer_managed;
			}
		}

		/// Returns the managed ADC object
		/// This property can only be used from the thread that created the Board object.
		/// Please read "DevReg - Notes" for additional information.
		public Adc Adc { get {
				if (m_thread_hash_code != Thread.CurrentThread.GetHashCode()) {
					throw new ExceptionThreading();
				}
				return m_adc_managed;
			}
		}

		/// Returns the managed Master object
		/// This property can only be used from the thread that created the Board object.
		/// Please read "DevReg - Notes" for additional information.
		public Master Master { get {
				if (m_thread_hash_code != Thread.CurrentThread.GetHashCode()) {
					throw new ExceptionThreading();
				}
				return m_master_managed;
			}
		}
#endregion
#region Internal methods

		/// <summary>
		/// Raw native board pointer for the other wrappers; it is null after Dispose and carries no
		/// thread check.
		/// </summary>
		unsafe internal void *CppBoard { get { return m_board; } }

		internal TraciiCpu TraciiCpu { get {
				if (m_thread_hash_code != Thread.CurrentThread.GetHashCode()) {
					throw new ExceptionThreading();
				}
				return m_tracii_cpu_managed;
			}
		}

		/// <summary>
		/// Raises OnBoardAddedRemoved with this board as the argument; with no handler attached,
		/// nothing is raised.
		/// </summary>
		internal void TriggerBoardAddedRemoved() {
			if (m_event_board_added_removed != null) {
				raise_OnBoardAddedRemoved( this );
			}
		}
#endregion
#region Private members

		private Board.EventHandler m_event_board_added_removed;

		unsafe private CBoard *m_board;

		private Tracer m_tracer_managed;
		private Adc m_adc_managed;
		private Master m_master_managed;
		private TraciiCpu m_tracii_cpu_managed;

		/// <summary>
		/// The hash code of the creating thread, compared on every guarded access; any other thread
		/// gets ExceptionThreading.
		/// </summary>
		private int m_thread_hash_code;
		private string m_thread_name;
		unsafe private ConvertBoardAddedRemoved *m_convert_board_added_removed;

#endregion
	}
}
