/*
 * Drives a progress dialog from a worker thread. Each setter stores its value under a lock on this
 * object, then runs DialogUpdateHandler on the dialog's UI thread, waiting with Invoke or
 * returning at once with BeginInvoke as AsyncInvoke selects. The handler copies only changed
 * values into the label, caption and progress bar, or closes the dialog once CloseDialog has asked
 * for it. DialogClosing cancels every close not requested that way, and the abort button only sets
 * Abort on the shared SynchronizeAbort object.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public class AbortDialogManager
	{
		private delegate void delegate_DialogUpdateHandler();
		private delegate_DialogUpdateHandler DialogUpdate;
		
		private int m_minimum_progress;
		private int m_maximum_progress;
		private int m_current_progress;
		private int m_event_queue_process_counter;
		private bool m_async_invoke;
		/// <summary>
		/// Set by CloseDialog on any thread, but copied into m_close_request only on the UI thread;
		/// DialogClosing and OnVisibleChanged read that copy.
		/// </summary>
		private bool m_begin_close_request;
		private bool m_close_request;
		private string m_dialog_header;
		private string m_dialog_text;
		
		private AbortDialog m_dialog;
		private Button m_abort_button;
		private Label m_text;
		private ProgressBar m_progress;
		private SynchronizeAbort m_abort_object;

		public bool AsyncInvoke
		{
			get { 
				return m_async_invoke; 
			}
			set { 
				lock(this)
				{
					m_async_invoke = value; 
				}
			}
		}

		public string DialogText 
		{
			get { 
				return m_dialog_text; 
			}
			set 
			{
				lock(this)
				{
					m_dialog_text = value; 
				}
				if (m_dialog.InvokeRequired)
				{
					if (m_async_invoke)
					{
						// BeginInvoke returns without waiting, so several updates can queue; each
						// queued run reads the latest fields, not the value from this call. Invoke
						// instead blocks the caller until the UI thread has run the handler.
						m_dialog.BeginInvoke(DialogUpdate);
					}
					else
					{
						m_dialog.Invoke(DialogUpdate);
					}
				}
				else
				{
					// On the UI thread itself the handler runs directly, since marshalling is only
					// needed across threads.
					DialogUpdateHandler();
				}
			}
		}
		
		public string DialogHeader 
		{
			get { 
				return m_dialog_header; 
			}
			set 
			{
				lock(this)
				{
					m_dialog_header = value; 
				}
				if (m_dialog.InvokeRequired)
				{
					if (m_async_invoke)
					{
						m_dialog.BeginInvoke(DialogUpdate);
					}
					else
					{
						m_dialog.Invoke(DialogUpdate);
					}
				}
				else
				{
					DialogUpdateHandler();
				}
			}
		}

		public int ProgressMaximum 
		{
			get { 
				return m_maximum_progress; 
			}
			set 
			{
				lock(this)
				{
					m_maximum_progress = value; 
				}
				if (m_dialog.InvokeRequired)
				{
					if (m_async_invoke)
					{
						m_dialog.BeginInvoke(DialogUpdate);
					}
					else
					{
						m_dialog.Invoke(DialogUpdate);
					}
				}
				else
				{
					DialogUpdateHandler();
				}
			}
		}
		
		public int ProgressMinimum 
		{
			get { 
				return m_minimum_progress; 
			}
			set 
			{
				lock(this)
				{
					m_minimum_progress = value; 
				}
				if (m_dialog.InvokeRequired)
				{
					if (m_async_invoke)
					{
						m_dialog.BeginInvoke(DialogUpdate);
					}
					else
					{
						m_dialog.Invoke(DialogUpdate);
					}
				}
				else
				{
					DialogUpdateHandler();
				}
			}
		}
		
		public int ProgressCurrent 
		{
			get { 
				lock(this)
				{
					return m_current_progress; 
				}
			}
			set 
			{
				lock(this)
				{
					m_current_progress = value; 
				}
				if (m_dialog.InvokeRequired)
				{
					if (m_async_invoke)
					{
						m_dialog.BeginInvoke(DialogUpdate);
					}
					else
					{
						m_dialog.Invoke(DialogUpdate);
					}
				}
				else
				{
					DialogUpdateHandler();
				}
			}
		}
		
		public SynchronizeAbort Abort {
			get { return m_abort_object; }
			set { 
				m_abort_object = value;
			}
		}
		
		public AbortDialogManager(AbortDialog abort_dialog, Label label, ProgressBar progressbar, Button abort_button, SynchronizeAbort sync_abort)
		{
			m_dialog = abort_dialog;
			m_text = label;
			m_progress = progressbar;
			m_abort_button = abort_button;
			m_abort_object = sync_abort;
			
			DialogUpdate = new delegate_DialogUpdateHandler(DialogUpdateHandler);

			m_abort_button.Click += new System.EventHandler(AbortClicked);
			// Hooked so that any close not started by DialogUpdateHandler after CloseDialog is
			// cancelled.
			m_dialog.Closing += new System.ComponentModel.CancelEventHandler(DialogClosing);
			m_dialog.VisibleChanged += new System.EventHandler(OnVisibleChanged);
		}
		
		public void CloseDialog()
		{
			lock(this)
			{
				m_begin_close_request = true;
			}
			if (m_dialog.InvokeRequired)
			{
				if (m_async_invoke)
				{
					m_dialog.BeginInvoke(DialogUpdate);
				}
				else
				{
					m_dialog.Invoke(DialogUpdate);
				}
			}
			else
			{
				DialogUpdateHandler();
			}
		}
		
		private void DialogUpdateHandler()
		{
			// The flag must be copied before Close, because Close raises Closing, and
			// DialogClosing lets the close through only when m_close_request is true.
			m_close_request = m_begin_close_request;
			if (m_close_request)
			{
				m_dialog.Close();
			}
			else
			{
				m_event_queue_process_counter--;
				// Example: the counter starts at 0, so the first update drops it to -1, pumps
				// pending messages through DoEvents and resets it to 100. The next 99 updates only
				// count down, and the hundredth after that pumps again.
				if (m_event_queue_process_counter <= 0)
				{
					m_event_queue_process_counter = 100;
					Application.DoEvents();
				}
				lock(this)
				{
					if (m_text.Text != m_dialog_text)
					{
						m_text.Text = m_dialog_text;
					}
					if (m_dialog.Text != m_dialog_header)
					{
						m_dialog.Text = m_dialog_header;
					}
					// Maximum and Minimum are assigned before Value because ProgressBar rejects a
					// Value outside its current range; callers must keep ProgressCurrent inside
					// the range they set.
					if (m_progress.Maximum != m_maximum_progress)
					{
						m_progress.Maximum = m_maximum_progress;
					}
					if (m_progress.Minimum != m_minimum_progress)
					{
						m_progress.Minimum = m_minimum_progress;
					}
					if (m_progress.Value != m_current_progress)
					{
						m_progress.Value = m_current_progress;
					}
				}
			}
		}
		   
		private void AbortClicked(object o, System.EventArgs e)
		{
			// Only raises the flag; the dialog stays open until CloseDialog is called.
			m_abort_object.Abort = true;
		}
		
		private void DialogClosing(object o, System.ComponentModel.CancelEventArgs e)
		{
			lock(this)
			{
				if (!m_close_request)
				{
					e.Cancel = true;
				}
			}
		}

		private void OnVisibleChanged(object o, System.EventArgs e)
		{
			// Acts only during a requested close. A dialog that is still visible is closed again,
			// and once it is hidden both flags are cleared, so a later close again needs
			// CloseDialog.
			if (m_close_request)
			{
				if (m_dialog.Visible)
				{
					m_dialog.Close();
				}
				else
				{
					lock(this)
					{
						m_close_request = false;
						m_begin_close_request = false;
					}
				}
			}
		}
	}
}
