/*
 * Drives one output control from a dedicated loop. The producer-side handlers only set wait
 * handles; they are fed by API thread events, or by a 200 ms log-file timer when there is no API
 * thread. WaitForClose runs on the output thread, wakes on those handles and does the actual
 * control updates there. The control is created on the form's Load event through the window's
 * create delegate, and WaitForClose idles until that has succeeded. Per-queue flags under their
 * own locks let one pending event cover a whole burst of notifications, and callbacks queued
 * through m_CallBackAccess run one per loop pass on this thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using brabevex.I2cApi.DotNet;


namespace brabevex.I2cStudio
{
	/// <summary>
	/// Provides this message thread function.
	/// </summary>
	public class OutputThread
	{
		/// <summary>Enumeration of the output control types.</summary>
		public enum ETypeOfControl
		{
			/// <summary>
			/// Only TYPE_TIMEVIEWER changes behaviour in this class, by adding the ADC data path;
			/// the value is also passed to the window's create delegate.
			/// </summary>
			TYPE_TIMEVIEWER		= 0,	// time stamps and byte
			TYPE_MESSAGEVIEWER	= 1,	// display in message list
			TYPE_SLAVEVIEWER	= 2,	// display in slave police list
			TYPE_UNDEFINED		= 3,
		}
		
		/// <summary>
		/// Set once under lock (this), so a second Close call returns without repeating the
		/// cleanup.
		/// </summary>
		private bool						m_closed = false;
		/// <summary>
		/// Becomes true only after FormLoadEvent has created the output control; WaitForClose,
		/// ForceDataReload and the log-file step all wait on it.
		/// </summary>
		private bool						m_eventLoad = false;
		
		private FunctionWindow				m_functionWindow;
		private ApiConnection				m_apiConnection;
			
		private APIThread					m_apiThread;
		
		private ManualResetEvent			m_EventClose;
		private ManualResetEvent			m_EventClosed;
		private ManualResetEvent			m_EventSynchronise;
		
		private ETypeOfControl				m_outputControlType;
		private OutputControl				m_outputControl;

		/// <summary>
		/// Lock object guarding m_dataAllocation; it must exist before the DataAllocation property
		/// is first used.
		/// </summary>
		private object						m_DataAllocation;
		private bool						m_dataAllocation;
		
		/// <summary>
		/// Guards m_messageQueueActive, which is true from the first new-data notification until
		/// SetMessageQueue finds no further growth, so only one m_EventNewData signal is raised per
		/// burst.
		/// </summary>
		private object						m_messageQueueActiveLock;
		private bool						m_messageQueueActive;
		private ManualResetEvent			m_EventNewData;
		
		/// <summary>
		/// Lock object for m_adcQueueActive, used like the message pair, but the flag is cleared
		/// after a single trigger.
		/// </summary>
		private object						m_AdcQueueActive;
		private bool						m_adcQueueActive;
		private ManualResetEvent			m_EventNewAdcData;
		
		/// <summary>
		/// Created only when there is no API thread and the window is a TraceFunctionWindow; its
		/// ticks merely set m_lockFileDataAvailableEvent.
		/// </summary>
		private GUITimer					m_logFileTimer = null;
		/// <summary>
		/// Makes TriggerOutputControl pass hardware info and apply the reduced trace mode only on
		/// its first call.
		/// </summary>
		private bool						m_setFirstTime = false;
		
		/// <summary>
		/// Handed to the output control at creation, so other threads can queue work that then runs
		/// on this output thread.
		/// </summary>
		public	OutputThreadCallBack		m_CallBackAccess;
		private System.Collections.ArrayList	m_callBackList;
		private System.Threading.ManualResetEvent m_EventCallBack;
		
		/// <summary>
		/// Latches true once log data first appears while storage is inactive; after that, every
		/// tick triggers the control instead of testing again.
		/// </summary>
		private bool						m_logFileDataAvailable = false;
		
		private ManualResetEvent			m_lockFileDataAvailableEvent = new ManualResetEvent (false);
		
		private StatusBarControl			m_statusBarController;
		
		/// <summary>
		/// A value below zero means there is no synchronisation target, and WaitForClose skips
		/// SynchroniseControls. It is read and written without a lock.
		/// </summary>
		private int							m_SynchronisationIndex;
		
		/// <summary>Property: allocation of data thread access (destructive/read-only mode?).</summary>
		public bool DataAllocation
		{
			// When false, both new-data handlers ignore notifications, so no queue event is
			// raised.
			get
			{
				bool returnValue;

				lock (m_DataAllocation)
				{
					returnValue = m_dataAllocation;
				}

				return returnValue;
			}
			set
			{
				lock (m_DataAllocation)
				{
					m_dataAllocation = value;
				}	
			}
		}

		/// <summary>The property which represents the current synchronisation index.</summary>
		public int SynchronisationIndex
		{
			get { return m_SynchronisationIndex; }
			set { m_SynchronisationIndex = value; }
		}




		/// <summary>
		/// OutputThread constructor.
		/// </summary>
		/// <param name="functionWindow">The function window instance.</param>
		public OutputThread (FunctionWindow functionWindow, ApiConnection apiConnection, APIThread apiThread,
			ManualResetEvent eventClose, ManualResetEvent eventClosed, 
			ManualResetEvent eventSynchronise, ETypeOfControl outputControlType)
		{
			m_functionWindow = functionWindow;
			m_apiConnection = apiConnection;
			m_outputControlType = outputControlType;
			m_outputControl = null;

			// The lock object must be created before the DataAllocation setter locks on it.
			m_DataAllocation = new object ();
			DataAllocation = true;

			m_messageQueueActiveLock = new object ();
			m_messageQueueActive = false;
			m_EventNewData = new ManualResetEvent (false);

			m_AdcQueueActive = new object ();
			m_adcQueueActive = false;
			m_EventNewAdcData = new ManualResetEvent (false);
			
			// Control creation is deferred to the form's Load event, because it is done through
			// Invoke on that form.
			m_functionWindow.m_boardValues.functionWindow.Load += new EventHandler (FormLoadEvent);
			
			m_apiThread = apiThread;
			
			m_statusBarController = StatusBarControl.CreateStatusBarControlInstance (null, null, true);
			
			// Data events are subscribed only with full access and a live API thread; without an
			// API thread, data comes from the log-file timer that FormLoadEvent starts.
			if (m_functionWindow.m_fullAccess && m_apiThread != null)
			{
				m_apiThread.OutputNewData += new APIThread.APIThreadDelegateType (NewDataForOutputControl);
				
				if (m_outputControlType == ETypeOfControl.TYPE_TIMEVIEWER)
				{
					m_apiThread.OutputNewAdcData += new APIThread.APIThreadDelegateType (NewAdcDataForOutputControl);
				}
			}

			m_EventClose = eventClose;
			m_EventClosed = eventClosed;
			
			m_EventSynchronise = eventSynchronise;
			
			m_callBackList = new System.Collections.ArrayList ();
			m_EventCallBack = new System.Threading.ManualResetEvent (false);
			
			m_CallBackAccess = new OutputThreadCallBack (this.CallBackAccess);
			
			m_SynchronisationIndex = -1;
		}




		/// <summary>
		/// Waits loop for no event is triggered. If one comes up, the specified
		/// action is called.
		/// </summary>
		/// <exception cref="brabevex.I2cApi.DotNet.Exception">I2C-API Exceptions</exception>
		public void WaitForClose ()
		{
			try
			{
				// Polls the close event every 100 ms until FormLoadEvent has created the control;
				// a close before that skips the main loop entirely.
				while (!m_eventLoad)
				{
					if (m_EventClose.WaitOne (100, true))
					{
						Close ();
						return;
					}
				}
				
				while (true)
				{
					WaitHandle[]    eventArray;

					eventArray = new WaitHandle[]
                    {
                        m_EventClose, m_EventNewData, 
                        m_EventNewAdcData, m_EventCallBack, 
                        m_EventSynchronise, m_lockFileDataAvailableEvent
                    };

					// The result of WaitAny only wakes the loop and is ignored. Each handle is
					// then tested with a zero timeout in a fixed order, so several signalled
					// events are all served in one pass, and the 250 ms timeout rechecks
					// everything.
					WaitHandle.WaitAny (eventArray, 250, true);

					// Close is tested first, so a shutdown wins over pending data.
					if (m_EventClose.WaitOne (0, true))
					{
						Close ();
						return;
					}
					if (m_EventNewData.WaitOne (0, true))
					{
						// Reset before processing, so any Set that happens during SetMessageQueue
						// is kept for another pass.
						m_EventNewData.Reset ();
						if (m_functionWindow.m_boardValues.BoardHardwareInfo != null)
						{
							this.SetMessageQueue ();
						}
					}
					if (m_EventNewAdcData.WaitOne (0, true))
					{
						m_EventNewAdcData.Reset ();
						if (m_functionWindow.m_boardValues.BoardHardwareInfo != null)
						{
							this.SetAdcQueue ();
						}
					}
					// Not reset here: CallBackActive runs one queued callback per pass and resets
					// the event only when the list is empty.
					if (m_EventCallBack.WaitOne (0, true))
					{
						if (m_functionWindow.m_boardValues.BoardHardwareInfo != null)
						{
							this.CallBackActive ();
						}
					}
					if (m_EventSynchronise.WaitOne (0, true))
					{
						// Synchronisation needs a created control and an index of zero or above;
						// the event is reset either way.
						if (m_outputControl != null && m_SynchronisationIndex >= 0)
						{
							if (m_functionWindow.m_boardValues.BoardHardwareInfo != null)
							{
								m_outputControl.SynchroniseControls (m_outputControl, m_SynchronisationIndex);
							}
						}
						m_EventSynchronise.Reset ();
					}
					if (m_lockFileDataAvailableEvent.WaitOne (0, true))
					{
						m_lockFileDataAvailableEvent.Reset ();
						// Runs the log-file step on this thread instead of in the timer's handler.
						TimerReadLogFileEventElapsed ();
					}
				}
			}
			catch (brabevex.I2cApi.DotNet.Exception eA)
			{
				m_functionWindow.ExitCausedByException ("brabevex.I2cStudio.OutputThread.WaitForClose", 
					eA.Message, eA.StackTrace, true);
			}
			catch (ThreadAbortException eA)
			{
				// A thread abort is reported without a message and with the last flag false,
				// unlike the other two cases.
				m_functionWindow.ExitCausedByException ("brabevex.I2cStudio.OutputThread.WaitForClose", 
					null, eA.StackTrace, false);
			}
			catch (System.Exception eA)
			{
				m_functionWindow.ExitCausedByException ("brabevex.I2cStudio.OutputThread.WaitForClose", 
					eA.Message, eA.StackTrace, true);
			}
		}




		/// <summary>
		/// Expression for a forced data reload.
		/// </summary>
		public void		ForceDataReload ()
		{
			// Reuses the normal notification handlers, so a reload merges with any data already
			// pending; before the control is loaded it does nothing. Unlike SendNewData, it calls
			// the ADC handler for every control type.
			if (m_eventLoad)
			{
				this.NewDataForOutputControl (this, null);
				this.NewAdcDataForOutputControl (this, null);
			}
		}




		/// <summary>
		/// Calling back function for asynchron functions (activate on main thread).
		/// </summary>
		private void	CallBackActive ()
		{
			// The count check, the removal and the reset happen under the lock, but the callback
			// itself is invoked outside it, so producers can keep queueing during a long callback.
			lock (m_callBackList)
			{
				if (m_callBackList.Count < 1)
				{
					m_EventCallBack.Reset ();
					return;
				}
			}
			
			((OutputControlCallBack)m_callBackList[0]).Invoke ();
			
			lock (m_callBackList)
			{
				// Removal follows the invoke, so the entry stays first in the list while it runs;
				// the event is reset only when the last entry is gone.
				m_callBackList.RemoveAt (0);
				if (m_callBackList.Count == 0)
				{
					m_EventCallBack.Reset ();
				}
			}
		}




		/// <summary>
		/// Callback access function over multithreading.
		/// </summary>
		private void	CallBackAccess (OutputControlCallBack callBackMemberFunction)
		{
			lock (m_callBackList)
			{
				// Adding and setting under the same lock as the empty check and reset in
				// CallBackActive means a reset cannot wipe out the signal for a freshly added
				// callback.
				m_callBackList.Add (callBackMemberFunction);
				m_EventCallBack.Set ();
			}
		}




		/// <summary>
		/// The load event from the Form object.
		/// </summary>
		/// <param name="sender">Object that sends the event.</param>
		/// <param name="eA">Event arguments.</param>
		private void FormLoadEvent (object sender, EventArgs eA)
		{
			try
			{
				// If shutdown was already requested, the control is never created and m_eventLoad
				// stays false.
				if (m_EventClose.WaitOne (0, true))
				{
					Close ();
				}
				else
				{

					m_outputControl = null;
				
					if (!Framework.IsClosing)
					{
						try
						{
							// Creation is marshalled to the form's thread with the type, the
							// callback delegate and the window as arguments. Any exception is
							// swallowed and leaves m_outputControl null, which is reported below.
							m_outputControl = (OutputControl)m_functionWindow.m_boardValues.functionWindow.Invoke (
								m_functionWindow.m_boardValues.functionWindow.m_CreateOutputControlDelegate, 
								new object[3]{m_outputControlType, m_CallBackAccess, m_functionWindow});
						}
						catch (System.Exception)
						{
							/* nothing to do */
						}
					
						if (m_outputControl != null)
						{
							// No API thread means data is read from the already loaded lists, so
							// the log-file timer is started.
							if (m_apiThread == null)
							{
								EnableDisplayFileContentsTimer ();
							}
						
							if (m_functionWindow.m_fullAccess)
							{
								m_outputControl.SetHardwareInfo (m_functionWindow.m_boardValues.BoardHardwareInfo);
							}
													
							// Set last, after the control is ready, because it releases the first
							// loop in WaitForClose.
							m_eventLoad = true;
						}
						else
						{
							m_functionWindow.ExitCausedByException ("brabevex.I2cStudio.OutputThread", 
								"Output-Thread could not create the 'Output-Control'", 
								"brabevex/I2cStudio/FunctionWindow/Threading, 'private void FormLoadEvent (object sender, EventArgs eA)'", true);
						}
					}
				}
			}
			catch (System.NullReferenceException e)
			{
				Framework.ExceptionHandler (e, "I2C-API Call Error (Output Is Waiting Event Access [Form Load Event])",
					"OutputThread", "FormLoadEvent(...)", Framework.EExceptionPriority.NORMAL);
			}
		}




		/// <summary>
		/// The output thread close function.
		/// </summary>
		private void Close ()
		{
			// The flag check-and-set under lock (this) lets Close be called both from the loop and
			// from the data handlers, while the cleanup runs only once.
			lock (this)
			{
				if (!m_closed)
				{
					m_closed = true;
				}
				else
				{
					return;
				}
			}				
			
			try
			{
				if (m_functionWindow.m_fullAccess)
				{
					if (m_apiThread != null)
					{
						// Removing a newly created delegate works because delegate equality
						// compares target and method.
						m_apiThread.OutputNewData -= new APIThread.APIThreadDelegateType (NewDataForOutputControl);
						if (m_outputControlType == ETypeOfControl.TYPE_TIMEVIEWER)
						{
							m_apiThread.OutputNewAdcData -= new APIThread.APIThreadDelegateType (NewAdcDataForOutputControl);
						}
					}
				}
				else
				{
					// Without full access, no API handlers were added, so only the log-file timer
					// is detached.
					if (m_logFileTimer != null)
					{
						if (m_logFileTimer.Enabled)
						{
							m_logFileTimer.Enabled = false;
						}
						m_logFileTimer.Elapsed -= new System.EventHandler (this.m_logFileTimer_Tick);
					}
				}

				if (m_functionWindow.m_boardValues.functionWindow != null)
				{
					m_functionWindow.m_boardValues.functionWindow.Load -= new EventHandler (FormLoadEvent);	
				}
				

				if (m_statusBarController != null)
				{
					m_statusBarController.SetLayout (m_functionWindow, m_functionWindow.WindowNumber, 
						StatusBarControl.ELAYOUT.LAYOUT_REMOVE);
				}

				// Signalled after all cleanup, so a waiter on the closed event sees a fully
				// detached thread.
				m_EventClosed.Set ();
			}
			catch (System.NullReferenceException e)
			{
				Framework.ExceptionHandler (e, "I2C-API Call Error (Output Is Waiting Event Access [Close])",
					"OutputThread", "Close()", Framework.EExceptionPriority.NORMAL);
			}
		}




		/// <summary>
		/// Sets message queue to the output control.
		/// </summary>
		private void SetMessageQueue ()
		{
			// i starts at 0 and tracks the last seen LastElementIndex; each pass triggers the
			// control only if the index moved. Example: indexes 50, 80, 80 give two triggers and
			// then the exit. If LastElementIndex is 0 on entry, nothing is triggered.
			int	i = 0;
			bool messageListEnd = true;
			
			while (messageListEnd)
			{	
				lock (m_messageQueueActiveLock)
				{
					if (i != m_functionWindow.m_boardValues.tracerMessageList.LastElementIndex)
					{
		 				i = m_functionWindow.m_boardValues.tracerMessageList.LastElementIndex;
					}
					else
					{
						// Cleared under the same lock NewDataForOutputControl uses, so data
						// arriving after this point raises m_EventNewData again, while earlier
						// data is caught by the index comparison.
						m_messageQueueActive = false;
						messageListEnd = false;
					}
				}
				
				if (messageListEnd)
				{
					// Triggered outside the lock, so producers are not held up while the control
					// works.
					m_outputControl.TriggerMessageList ();
				}
			}
		}




		/// <summary>
		/// Sets adc queue to the output control.
		/// </summary>
		private void SetAdcQueue ()
		{
			// The trigger runs inside the lock, so an ADC notification arriving meanwhile waits,
			// then finds the flag false and signals a fresh pass.
			lock (m_AdcQueueActive)
			{
				m_outputControl.TriggerAdcList ();
				m_adcQueueActive = false;
			}
		}




		/// <summary>
		/// Handles the active event from new data queues.
		/// </summary>
		/// <param name="sender">Object that sends the event.</param>
		/// <param name="eA">Event arguments.</param>
		private void NewDataForOutputControl (object sender, EventArgs eA)
		{
			try
			{
				// Called from the API thread's event and from ForceDataReload and SendNewData; a
				// pending close is acted on here too.
				if (m_EventClose.WaitOne (0, true))
				{
					Close ();
				}
				else
				{
					if (m_functionWindow.m_boardValues.tracerMessageList != null)
					{
						if (DataAllocation)
						{
							bool setEvent = false;
							
							lock (m_messageQueueActiveLock)
							{
								// Only the first notification of a burst sets the event; later
								// ones find the flag true and return, leaving SetMessageQueue to
								// pick up the extra items.
								if (m_messageQueueActive == false)
								{
									m_messageQueueActive = true;
									setEvent = m_messageQueueActive;
								}
							}
							
							if (setEvent)
							{
								m_EventNewData.Set ();
							}
						}
					}
				}
			}
			catch (System.NullReferenceException e)
			{
				Framework.ExceptionHandler (e, "I2C-API Call Error (Output Is Active Event Access [NewDataForOutputControl])",
					"OutputThread", "NewDataForOutputControl(...)", Framework.EExceptionPriority.NORMAL);
			}
		}




		/// <summary>
		/// Handles the active event from new adc data queues.
		/// </summary>
		private void NewAdcDataForOutputControl (object sender, EventArgs ea)
		{
			try
			{
				if (m_EventClose.WaitOne (0, true))
				{
					Close ();
				}
				else
				{
					// Same coalescing as the message path, but without a check that the ADC list
					// exists.
					if (DataAllocation)
					{
						bool setEvent = false;
						
						lock (m_AdcQueueActive)
						{
							if (m_adcQueueActive == false)
							{
								m_adcQueueActive = true;
								setEvent = m_adcQueueActive;
							}
						}
						
						if (setEvent)
						{
							m_EventNewAdcData.Set ();
						}
					}
				}
			}
			catch (System.NullReferenceException e)
			{
				Framework.ExceptionHandler (e, "I2C-API Call Error (Output Is Active Event Access [NewAdcDataForOutputControl])",
					"OutputThread", "NewAdcDataForOutputControl(...)", Framework.EExceptionPriority.NORMAL);
			}
		}




		/// <summary>
		/// Enable the timer which displays the file contents.
		/// </summary>
		private void EnableDisplayFileContentsTimer ()
		{
			if (m_functionWindow is TraceFunctionWindow)
			{
				m_statusBarController.SetTracerStatus (m_functionWindow.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_IDLE);
				
				// Created at most once and fires every 200 ms.
				if (m_logFileTimer == null)
				{
					m_logFileTimer = new GUITimer ();
					m_logFileTimer.Interval = 200;
					m_logFileTimer.Elapsed += new System.EventHandler (this.m_logFileTimer_Tick);
					m_logFileTimer.Enabled = true;
				}
			}
		}

	
		private void m_logFileTimer_Tick (object sender, System.EventArgs e)
		{
			if (m_lockFileDataAvailableEvent != null)
			{
				// Only signals; the loop in WaitForClose resets the event and does the work, so
				// ticks arriving before it runs merge into one.
				m_lockFileDataAvailableEvent.Set ();
			}
		}




		/// <summary>
		/// Timer for an interval for display file contents.
		/// </summary>
		private void TimerReadLogFileEventElapsed ()
		{
			// Does nothing until the control exists; the timer keeps ticking in the meantime.
			if (m_eventLoad)
			{
				if (this.m_functionWindow.Visible)
				{
					m_statusBarController.SetTracerStatus (m_functionWindow.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_IDLE);
				}
				
				if (m_functionWindow is TraceFunctionWindow)
				{
					// If online storage is 'not' active ...
					if (((TraceFunctionWindow)m_functionWindow).GetStateOfStorage () == false)
					{
						// With storage inactive, the first ticks only test for data. Once some is
						// found, the flag latches and every later tick triggers the control.
						if (m_logFileDataAvailable == false)
						{
							m_logFileDataAvailable = TestLogFileAvailable ();
						}
						else
						{
							TriggerOutputControl ();						
						}
					}				
					// If online storage is active.
					else
					{
						// With storage active, data is sent at most once more, the status is set
						// to disabled, and the timer is detached and disposed, so no further ticks
						// arrive; the output loop itself keeps running.
						if (TestLogFileAvailable ())
						{
							TriggerOutputControl ();						
						}
						
						m_statusBarController.SetTracerStatus (m_functionWindow.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);
					
						// Timer of proceeding is terminated - NOT THE THREAD PROCEEDING !
						if (m_logFileTimer != null)
						{
							m_logFileTimer.Elapsed -= new System.EventHandler (this.m_logFileTimer_Tick);
							m_logFileTimer.Enabled = false;
							m_logFileTimer.Dispose ();
							m_logFileTimer = null;
						}		
					}
				}
			}
		}




		/// <summary>
		/// True only when hardware info is present and either the message list or the ADC list
		/// holds at least one entry.
		/// </summary>
		private bool TestLogFileAvailable ()
		{
			if (m_functionWindow.m_boardValues.BoardHardwareInfo != null)
			{
				if (m_functionWindow.m_boardValues.tracerMessageList != null)
				{
					if (m_functionWindow.m_boardValues.tracerMessageList.Count > 0)
					{
						return true;
					}
				}
				if (m_functionWindow.m_boardValues.adcDataList != null)
				{
					if (m_functionWindow.m_boardValues.adcDataList.Count > 0)
					{
						return true;
					}
				}
			}
			return false;
		}




		/// <summary>
		/// Triggers the output control for first time.
		/// The output control does the first access to the i2c logfile or through
		/// the online storage module -> no 'file locked' error for internal online storage
		/// module.
		/// </summary>
		private void TriggerOutputControl ()
		{
			if (m_outputControl != null)
			{
				// The first call also hands over hardware info and, in reduced trace mode,
				// disables the message viewer. The cast holds because this method is only reached
				// for a TraceFunctionWindow.
				if (!m_setFirstTime)
				{
					m_setFirstTime = true;
					m_outputControl.SetHardwareInfo (m_functionWindow.m_boardValues.BoardHardwareInfo);
					
					if (m_functionWindow.m_boardValues.tracerValues.traceMode == TraceMode.TRC_REDUCED_MODE)
					{
						((TraceFunctionWindow)m_functionWindow).DisableMessageViewerByTraceMode (true);
					}
					SendNewData ();			
				}
				else
				{
					SendNewData ();			
				}
			}
		}




		/// <summary>
		/// Formats and sends new output data to control.
		/// </summary>
		private void SendNewData ()
		{	
			// Goes through the regular handlers, so file-driven data gets the same coalescing and
			// close checks as live data; ADC data is sent only for the time viewer.
			NewDataForOutputControl (this, null);
			if (m_outputControlType == ETypeOfControl.TYPE_TIMEVIEWER)
			{
				NewAdcDataForOutputControl (this, null);
			}
		}
	}
}
