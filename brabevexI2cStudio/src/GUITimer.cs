#region Namespaces
using System;
using System.Windows.Forms;
using System.Collections ;
#endregion
namespace brabevex.I2cStudio  {
	/// <summary>
	/// A timer component for the use with .Net-forms. The interval of the timer 
	/// is fixed to 100ms when using the component within an .Net-environment (this
	/// has to do with the use of the Windows API Message-queues and the termination
	/// of the dotNetTimer.
	///</summary>
	public class GUITimer : IDisposable
    {
		
		// This is the internal component that receives the WM_TIMER messages 
		// from the Windows-OS. Every other GUITimer is registered in a 
		// managed-code list. The internal component checks every 100ms if a 
		// timer has to be informed.

        #region constructors
		public GUITimer ()
		{
			// A new timer is disabled, auto-resets and defaults to 100 ms, one tick of the shared
			// native timer.
			m_enabled = false;
			m_complete = false;
			m_interval = 100;
			m_autoReset = true;

			// add timer to list of GUITimer
			lock (m_lockGUITimer)
			{
				try
				{
					// Registration happens under the static lock that the tick callback also
					// takes, so the list never changes in the middle of a tick. If the list is
					// null, the error is reported and Dispose(true) is called.
					m_timerList.Add (this);
				}
				catch (NullReferenceException error)
				{
					Framework.ExceptionHandler (error, "Timer creation failed.", "GUITimer"
						, "public GUITimer()", Framework.EExceptionPriority.HIGH);

					Dispose(true);
				}
			}
		}
        #endregion
		
            #region member fields
		private EventHandler m_elapsed;
		private EventHandler m_completed;
		// timer is off and no event is fired
		private bool m_enabled;
		// event is only fired once
		private bool m_autoReset;
		// time between events in ms
		private uint m_interval;

		/// <summary>
		/// One native timer serves every GUITimer. It is created when the type is first used, and
		/// its callback walks m_timerList on each tick.
		/// </summary>
		private static GUITimerInternal guiTimerInternal = new GUITimerInternal ();
		private static object m_lockGUITimer = new Object ();
		private static ArrayList m_timerList = new ArrayList ();
		private uint m_remainingTime;
		// application exiting has been issued
		private bool m_complete;
        #endregion
	
            #region events
		public event EventHandler Elapsed
		{
			add
			{
				lock (this)
				{
					m_elapsed +=value;
				}
			}
			
			remove
			{
				lock (this)
				{
					m_elapsed -=value;
				}
			}
		}

		public event EventHandler Completed
		{
			add
			{
				lock (this)
				{
					m_completed +=value;
				}
			}
			
			remove
			{
				lock (this)
				{
					m_completed -=value;
				}
			}
		}
        #endregion

            #region properties
		public bool Enabled
		{
			get
			{
				bool  returnValue;
				lock (this)
				{
					returnValue = m_enabled;
				}
				return returnValue;
			}
			set
			{
				lock (this)
				{
					m_enabled = value;
					// Both starting and stopping reload the countdown from the current interval. A
					// changed Interval takes effect at the next Enabled assignment or the next
					// firing.
					m_remainingTime = m_interval;
				}
			}
		}

		public bool AutoReset
		{
			get
			{
				bool returnValue;
				lock (this)
				{
					returnValue = m_autoReset;
				}
				return returnValue;
			}
			set
			{
				lock (this)
				{
					m_autoReset = value;
				}
			}
		}

		public int Interval
		{
			get
			{
				int returnValue;
				lock (this)
				{
					returnValue = (int) m_interval;
				}
				return returnValue;
			}
			set
			{
				lock (this)
				{
					// A negative value wraps around. For example, -1 becomes 4294967295 ms.
					m_interval = (uint) value;
				}
			}
		}


		public bool Complete
		{
			get
			{
				bool returnValue;
				lock (this)
				{
					returnValue = m_complete;
				}
				return returnValue;
			}
			set
			{
				lock (this)
				{
					m_complete = value;
				}
			}
		}
        #endregion

            #region methods
		public void Dispose ()
		{
			Dispose (true);
		}


		protected virtual void Dispose (bool disposing)
		{
			if (disposing)
			{
				lock (m_lockGUITimer)
				{
				try
				{
					// IndexOf returns -1 for a timer no longer in the list. RemoveAt(-1) then
					// throws, and the exception is reported, so a second Dispose call ends up in
					// the exception handler.
					m_timerList.RemoveAt (m_timerList.IndexOf (this));
				}
				catch (Exception error)
				{
					Framework.ExceptionHandler (error, "Timer could not be removed from list."
						, "GUITimer", "Dispose(...)", Framework.EExceptionPriority.HIGH);
				}
				}
			}
		}


		public void Start()
		{
			Enabled = true;
		}


		public void Stop ()
		{
			Enabled = false;
		}


		/// <summary>
		/// Hooks ApplicationExit so the shared native timer is disposed and killed when the
		/// application exits. Each call adds one more subscription.
		/// </summary>
		public void RegisterApplicationExitEvent ()
		{
			guiTimerInternal.RegisterApplicationExitEvent ();
		}
        #endregion

		///<summary>
		/// Private embedded class for internal use
		///</summary>
		private class GUITimerInternal : IDisposable
		{
			#region member fields
			/// <summary>
			/// Every interval is counted down in steps of this length, so intervals effectively
			/// round up to whole ticks.
			/// </summary>
			private  static uint  FIXED_INTERVAL = 100;               // in ms
			private uint m_timerIdentifier;
			private Win32.TimerDelegate m_timerCallBack = null;
			#endregion

			#region constructor
			public GUITimerInternal ()
			{
				// The delegate is kept in a field so the garbage collector does not collect it
				// while Windows still holds the callback.
				m_timerCallBack = new Win32.TimerDelegate (TimerCallback);
				// With no window and id 0, SetTimer assigns an id and returns it, or returns 0 on
				// failure. The callback runs when the creating thread dispatches WM_TIMER, so that
				// thread must run a message loop.
				if ((m_timerIdentifier = Win32.SetTimer
					(0, 0, FIXED_INTERVAL, m_timerCallBack)) == 0)
				{
					string description = "Failed to start timer. ('System error code number : '"
						+ Convert.ToString (Win32.GetLastError (), 10)+"' (Platform SDK)";
					Framework.ExceptionHandler (new SystemException  (description)
						, "Win32-API Timer access", "Timer", "public void Start ()"
						, Framework.EExceptionPriority.HIGH);
				}
			}
			#endregion

			#region methods
			public void Dispose ()
			{
				Dispose (true);
				System.GC.SuppressFinalize(this);
			}

			protected virtual void Dispose (bool disposing)
			{
				if (disposing)
				{
                    // this check is requierd: sometimes the timers are not removed until here!!!
                    lock (m_lockGUITimer)
                    {
                        if (m_timerList != null)
                        {
                            for (int i = 0; i < m_timerList.Count; i++)
                            {
                                ((GUITimer)m_timerList[i]).Dispose();
                            }
                        }
                    }
				}
				
				// Clearing the id makes the id check in TimerCallback reject any callback still
				// queued.
				Win32.KillTimer(0, m_timerIdentifier);
				m_timerIdentifier = 0;
				guiTimerInternal = null;
			}


			public void RegisterApplicationExitEvent ()
			{
				Application.ApplicationExit += new System.EventHandler (ExitApplication);
			}


			private void TimerCallback (uint hwnd, uint uMsg, uint idEvent, uint dwTime)
			{
				// Callbacks for any other timer id are ignored.
				if (idEvent == m_timerIdentifier)
				{
					int i;
					GUITimer componentTimer;
					lock (m_lockGUITimer)
					{
					for (i= 0; i < m_timerList.Count; i++)
					{
						componentTimer = (GUITimer) m_timerList [i];
						// Uses the same monitor as the GUITimer property accessors, so a tick
						// never sees half-applied settings.
						lock (componentTimer)
						{
						if (componentTimer.m_enabled)
						{
							// Example: Interval 250 is loaded as 250. Ticks reduce it to 150, then
							// 50, and the third tick fires, after 300 ms. Intervals of 100 or less
							// fire on every tick.
							if (componentTimer.m_remainingTime <= FIXED_INTERVAL)
							{
								// The countdown is reloaded before Elapsed runs, so an Enabled
								// assignment made inside the handler replaces it.
								componentTimer.m_remainingTime = componentTimer.m_interval;
								// in old non-mulithreaded system the underlying component was revertd to its
								// enabled state after firing the event, this is how it should be in the
								// new system, too
								if (componentTimer.m_elapsed != null)
									componentTimer.m_elapsed( componentTimer, null );

								if (! componentTimer.m_autoReset)
								{
									// autoReset has priority to other settings
									componentTimer.m_enabled = false;
								}
								// Completed is raised only on ticks where Elapsed fired and only
								// while Complete is set.
								if (componentTimer.m_complete && componentTimer.m_completed != null)
								{
									componentTimer.m_completed( componentTimer, null );
								}
							}
							else
							{
								componentTimer.m_remainingTime -= FIXED_INTERVAL;
							}
						}
						}
					}
					}
				}
			}
			#endregion

			#region eventhandler
			private void ExitApplication (object sender, EventArgs e)
			{
				// Unsubscribing first releases the reference that the static ApplicationExit event
				// holds on this instance.
				Application.ApplicationExit -= new System.EventHandler (ExitApplication);
				this.Dispose ();
			}
            #endregion

		} // class GUITimerInternal
	} // public class GUITimer
} // namespace brabevex.I2cStudio
