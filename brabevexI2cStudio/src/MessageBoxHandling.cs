using System;
using System.Windows.Forms;
using System.Threading;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// The MessageBoxHandling is a singleton class which provides the possibility to
	/// insert synchronously a MessageBox from another thread into the graphical user interface
	/// which is handled by the main thread.
	/// </summary>
	public class MessageBoxHandling : IDisposable
	{
		/// <summary>
		/// Counts live constructions; Dispose clears the shared instance only when this drops back
		/// to zero.
		/// </summary>
		private static int instance_count = 0;

		private static MessageBoxHandling only_instance = null;
		private static object lock_instance = new object();
		private int m_current_thread_hash;
		private IWin32Window m_main_form;

		private delegate DialogResult ShowMessageBoxDelegate(IWin32Window owner, string text, string caption, 
			MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);

		/// <summary>
		/// This Constructor can be used to create a new instance of MessageBoxHandling.
		/// Afterwards the MessageBox can be inserted synchronously by calling the MessageBoxShow methods.
		/// </summary>
		/// <param name="main_form">the main form which handles the graphical user interface</param>
		/// <returns></returns>
		public static MessageBoxHandling Constructor(IWin32Window main_form)
		{
			// The lock makes concurrent first calls create one instance; later calls return it and
			// ignore their own main_form.
			lock(lock_instance)
			{
				// The null check runs even when an instance already exists, so a null argument
				// always throws.
				if(main_form == null)
				{
					throw new ArgumentException("MessageBoxHandling Constructor:\r\nThe argument 'main_form' can not be 'null'.");
				}

				if(only_instance == null)
				{
					only_instance = new MessageBoxHandling(main_form); 
				}
			}

			return only_instance;
		}

		private MessageBoxHandling(IWin32Window main_form)
		{ 
			// Recorded at construction, on the thread that called Constructor.
			m_current_thread_hash = Thread.CurrentThread.GetHashCode();
			m_main_form = main_form;
			only_instance = this;
			instance_count++;
		} 

		/// <summary>
		/// Implementation of IDisposable interface.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// This method does the cleanup. Afterwards the MessageBoxHandling object
		/// is not available anymore.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{ 
			lock(lock_instance)
			{
				if(disposing) 
				{
					// If the last instance of this object is deleted we'll break out.
					if(--instance_count == 0) 
					{
						only_instance = null;
					}
				}
			}
		}		


		/// <summary>
		/// This method synchronously inserts the MessageBox, so that it's available on the main thread.
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public DialogResult MessageBoxShow(string text)
		{
			return InsertMessageBox(null, text, null, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// This method synchronously inserts the MessageBox, so that it's available on the main thread.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="text"></param>
		/// <returns></returns>
		public DialogResult MessageBoxShow(IWin32Window owner, string text)
		{
			return InsertMessageBox(owner, text, null, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// This method synchronously inserts the MessageBox, so that it's available on the main thread.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="caption"></param>
		/// <returns></returns>
		public DialogResult MessageBoxShow(string text, string caption)
		{
			return InsertMessageBox(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// This method synchronously inserts the MessageBox, so that it's available on the main thread.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="text"></param>
		/// <param name="caption"></param>
		/// <returns></returns>
		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption)
		{
			return InsertMessageBox(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// This method synchronously inserts the MessageBox, so that it's available on the main thread.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="caption"></param>
		/// <param name="buttons"></param>
		/// <returns></returns>
		public DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons)
		{
			return InsertMessageBox(null, text, caption, buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// This method synchronously inserts the MessageBox, so that it's available on the main thread.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="text"></param>
		/// <param name="caption"></param>
		/// <param name="buttons"></param>
		/// <returns></returns>
		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
		{
			return InsertMessageBox(owner, text, caption, buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// This method synchronously inserts the MessageBox, so that it's available on the main thread.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="caption"></param>
		/// <param name="buttons"></param>
		/// <param name="icon"></param>
		/// <returns></returns>
		public DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return InsertMessageBox(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// This method synchronously inserts the MessageBox, so that it's available on the main thread.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="text"></param>
		/// <param name="caption"></param>
		/// <param name="buttons"></param>
		/// <param name="icon"></param>
		/// <returns></returns>
		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, 
											 MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return InsertMessageBox(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// This method synchronously inserts the MessageBox, so that it's available on the main thread.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="caption"></param>
		/// <param name="buttons"></param>
		/// <param name="icon"></param>
		/// <param name="defaultButton"></param>
		/// <returns></returns>
		public DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons,
											 MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return InsertMessageBox(null, text, caption, buttons, icon, defaultButton);
		}

		/// <summary>
		/// This method synchronously inserts the MessageBox, so that it's available on the main thread.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="text"></param>
		/// <param name="caption"></param>
		/// <param name="buttons"></param>
		/// <param name="icon"></param>
		/// <param name="defaultButton"></param>
		/// <returns></returns>
		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, 
										   MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return InsertMessageBox(owner, text, caption, buttons, icon, defaultButton);
		}
		
		/// <summary>
		/// This method is called by all MessageBoxShow methods.
		/// It synchronously inserts the MessageBoxShow which is handled on the main thread.
		/// If the main form is disposed before the answer comes, the MessageBox insertion
		/// is aborted.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="text"></param>
		/// <param name="caption"></param>
		/// <param name="buttons"></param>
		/// <param name="icon"></param>
		/// <param name="default_button"></param>
		/// <returns></returns>
		private DialogResult InsertMessageBox(IWin32Window owner, string text, string caption, 
											  MessageBoxButtons buttons, MessageBoxIcon icon, 
											  MessageBoxDefaultButton default_button)
		{
			try
			{
				// The whole show path runs under the static lock, so a second box from any thread
				// waits until the first returns or lets go of the lock to wait for its answer.
				lock(lock_instance)
				{
					if(m_main_form == null)
					{
						return DialogResult.None;
					}

					IWin32Window parent_form = GetParentForm(owner);

					// The casts assume the main window is a Form; any other IWin32Window throws,
					// and the catch turns that into DialogResult.None.
					if(!((Form)m_main_form).IsDisposed)
					{
						// Only the main form's thread may call MessageBox.Show; other threads
						// marshal the call there.
						if(((Form)m_main_form).InvokeRequired) // other thread
						{
							// The delegate targets ShowMessageBox, which shows the box on the
							// main thread without taking the static lock.
							ShowMessageBoxDelegate method = new ShowMessageBoxDelegate(ShowMessageBox);
							IAsyncResult result = ((Form)m_main_form).BeginInvoke(method, 
													new object[]{parent_form, text, caption, buttons, icon, default_button});
							// Waits in steps of 250 ms, letting go of the lock meanwhile, until
							// the user answers; a main form disposed meanwhile gives None.
							while(!result.IsCompleted && !((Form)m_main_form).IsDisposed)
							{
								Monitor.Wait(lock_instance, 250);
							}
							if(result.IsCompleted)
							{  
								// EndInvoke rethrows anything the main-thread call threw, which
								// the outer catch maps to None.
								return (DialogResult)((Form)m_main_form).EndInvoke(result);
							} 
							else
							{ 
								return DialogResult.None;
							}
						}
						else // main thread
						{
							// Blocks the main thread until the user closes the box; the static
							// lock stays held meanwhile.
							return MessageBox.Show(parent_form, text, caption, buttons, icon, default_button);
						}					
					}
					else 
					{
						return DialogResult.None;
					}
				}
			}
			catch(Exception)
			{
				return DialogResult.None;
			}
		}

		/// <summary>
		/// This method tries to get the parent form.
		/// </summary>
		/// <param name="owner"></param>
		/// <returns></returns>
		private IWin32Window GetParentForm(IWin32Window owner)
		{
			// With no owner, the box is parented to the main form.
			if (owner == null)
			{
				return m_main_form;
			}

			try
			{
				// Owners that are not Controls fail the cast and fall back to the main form.
				// FindForm can return null for a control not on a form.
				return ((Control) owner).FindForm();
			}
			catch(Exception)
			{
				return m_main_form;
			}
		}

		/// <summary>
		/// Shows a message box for the main window.
		/// </summary>
		/// <param name="owner">parent form object</param>
		/// <param name="text">message</param>		
		/// <param name="caption">title</param>		
		/// <param name="buttons">buttons to appear(OK, Cancel, Yes & No etc.)</param>		
		/// <param name="icon">icon to show(Warning, Info, Stop etc.)</param>		
		/// <param name="defaultButton">default button</param>		
		/// <returns></returns>
		private DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, 
											MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			// Invoked on the main thread through a delegate by InsertMessageBox for other threads.
			return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
		}
	}
}
