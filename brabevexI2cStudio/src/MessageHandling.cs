using System;
using System.Threading;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Definition of the class <see cref="MessageHandling"/> with access to the <see cref="m_mainForm"/> and
	/// the MessageBox of the main thread for context save. 
	/// The MessageHandling is usefull for show a MessageBox child of another IWin32Window (Form, Control) or
	/// as a child of the main window. The Static <see cref="Constructor"/>-method is the 
	/// 'connection-provider' (Singleton-Pattern) for the class <see cref="MessageHandling"/>.
	/// </summary>
	public class MessageHandling : IDisposable
	{
		#region class Variables
		/// <summary>
		/// Matches the signature of ShowMessageBox so the call can be queued to the main form's
		/// thread through BeginInvoke.
		/// </summary>
		private delegate DialogResult ShowMessageBoxDelegate(IWin32Window owner, string text, string caption, 
			MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);

		/// <summary>
		/// The instance of the <see cref="MessageHandling"/>.
		/// </summary>
		private static MessageHandling onlyInstance = null;

		/// <summary>
		/// Object, for lock up the <see cref="onlyInstance"/>. 
		/// </summary>
		private static object lockInstance = new object();

		/// <summary>
		/// Instance-Counter for the the <see cref="MessageHandling"/>.
		/// </summary>
		private static int instanceCount = 0;

		/// <summary>
		/// Hash code of the thread that created the <see cref="MessageHandling"/>.
		/// </summary>
		private int m_currentThreadHash;

		/// <summary>
		/// The main window, default owner of the message boxes.
		/// </summary>
		private IWin32Window m_mainForm;

		/// <summary>
		/// Delegate for showing a message box on the thread of the <see cref="m_mainForm"/>.
		/// </summary>
		private ShowMessageBoxDelegate m_showMessageBoxDelegate;

		#endregion

		#region Constructor and Destructor
		/// <summary>
		/// Static method to get access to MessageHandling. This <see cref="Constructor"/> follows
		/// the Singleton pattern.
		/// </summary>
		/// <param name="mainForm">
		/// The owner of the <see cref="MessageHandling"/>. <see cref="mainForm"/> is the 
		/// parent of this.
		/// </param>
		/// <returns>
		/// Instance of the <see cref="MessageHandling"/>.
		/// </returns>
		public static MessageHandling Constructor(IWin32Window mainForm)
		{
			// The lock makes check-and-create one step, so concurrent first calls yield a single
			// instance.
			lock(lockInstance)
			{
				if(mainForm == null)
				{
					throw new ArgumentException("Argument could not be 'null'!");
				}

				// An existing instance is returned as is. The mainForm passed here is then
				// ignored, though it must still be non-null.
				if(onlyInstance != null)
				{
					return onlyInstance;
				}

				// The private constructor stores itself in onlyInstance, so this must stay inside
				// the lock.
				return new MessageHandling(mainForm);
			}
		}

		/// <summary>
		/// Constructor of the <see cref="MessageHandling"/>.
		/// </summary>
		/// <param name="mainForm">
		/// The owner of the <see cref="MessageHandling"/>. <see cref="mainForm"/> is the 
		/// parent of this.
		/// </param>
		private MessageHandling(IWin32Window mainForm)
		{
			//Save the context of the main thread.
			m_currentThreadHash = Thread.CurrentThread.GetHashCode();

			// The thread hash recorded above decides later whether a box is shown directly. The
			// first Constructor call should therefore come from the thread that owns mainForm.
			m_mainForm = mainForm;
			
			onlyInstance = this;
			// The count rises only when a new instance is built, not when Constructor returns the
			// existing one.
			instanceCount++;

			// Built once and reused for every cross-thread call.
			m_showMessageBoxDelegate = new ShowMessageBoxDelegate(ShowMessageBox);
		}

		/// <summary>
		/// Destructor for the class <see cref="MessageHandling"/>, calls only the method 
		/// <see cref="Dispose"/>.
		/// </summary>
		public void Dispose()
		{
			// There is no finalizer, so the instance leaves the singleton only through an explicit
			// Dispose.
			Dispose(true);
		}

		/// <summary>
		/// Virtual method for disposing of the <see cref="MessageHandling"/>.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			lock(lockInstance)
			{
				if(disposing)
				{
					// When the count reaches zero the static reference is cleared. The next
					// Constructor call then builds a fresh instance with a new main form and
					// thread.
					if(--instanceCount == 0)
					{
						onlyInstance = null;
					}
				}
			}
        }
		#endregion

		#region public Methods

		/// <summary>
		/// Emulates the static-method 'MessageBox.Show(...)' in singleton-modus. If the <see cref="m_mainForm"/>
		/// is destroyed, the call of the method returns always 'DialogResult.None'. If the parent-form of
		/// the given <see cref="IWin32Window"/> exists, then show the message box as a child of this parent-form.
		/// So the message box is always in front of its parent. If the given <see cref="IWin32Window"/> doesn't exist,
		/// then show the message box as a child of the <see cref="m_mainForm"/>.
		/// </summary>
		/// <param name="text">The text to display in the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		public DialogResult MessageBoxShow(string text)
		{
			// The shorter overloads fill in an OK button, the information icon and the first
			// button as default. A null owner means the main form.
			return InsertMessageBox(null, text, null, MessageBoxButtons.OK, 
									MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		
		/// <summary>
		/// Emulates the static-method 'MessageBox.Show(...)' in singleton-modus. If the <see cref="m_mainForm"/>
		/// is destroyed, the call of the method returns always 'DialogResult.None'. If the parent-form of
		/// the given <see cref="IWin32Window"/> exists, then show the message box as a child of this parent-form.
		/// So the message box is always in front of its parent. If the given <see cref="IWin32Window"/> doesn't exist,
		/// then show the message box as a child of the <see cref="m_mainForm"/>.
		/// </summary>
		/// <param name="owner">An implementation of <see cref="IWin32Window"/> that will own the modal dialog box.</param>
		/// <param name="text">The text to display in the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		public DialogResult MessageBoxShow(IWin32Window owner, string text)
		{
			// The owner is replaced by the form that contains it before the box is shown.
			return InsertMessageBox(owner, text, null, MessageBoxButtons.OK, 
									MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		
		/// <summary>
		/// Emulates the static-method 'MessageBox.Show(...)' in singleton-modus. If the <see cref="m_mainForm"/>
		/// is destroyed, the call of the method returns always 'DialogResult.None'. If the parent-form of
		/// the given <see cref="IWin32Window"/> exists, then show the message box as a child of this parent-form.
		/// So the message box is always in front of its parent. If the given <see cref="IWin32Window"/> doesn't exist,
		/// then show the message box as a child of the <see cref="m_mainForm"/>.
		/// </summary>
		/// <param name="text">The text to display in the message box.</param>
		/// <param name="caption">The text to display in the title bar of the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		public DialogResult MessageBoxShow(string text, string caption)
		{
			return InsertMessageBox(null, text, caption, MessageBoxButtons.OK, 
									MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		
		/// <summary>
		/// Emulates the static-method 'MessageBox.Show(...)' in singleton-modus. If the <see cref="m_mainForm"/>
		/// is destroyed, the call of the method returns always 'DialogResult.None'. If the parent-form of
		/// the given <see cref="IWin32Window"/> exists, then show the message box as a child of this parent-form.
		/// So the message box is always in front of its parent. If the given <see cref="IWin32Window"/> doesn't exist,
		/// then show the message box as a child of the <see cref="m_mainForm"/>.
		/// </summary>
		/// <param name="owner">An implementation of <see cref="IWin32Window"/> that will own the modal dialog box.</param>
		/// <param name="text">The text to display in the message box.</param>
		/// <param name="caption">The text to display in the title bar of the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption)
		{
			return InsertMessageBox(owner, text, caption, MessageBoxButtons.OK,
									MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		
		/// <summary>
		/// Emulates the static-method 'MessageBox.Show(...)' in singleton-modus. If the <see cref="m_mainForm"/>
		/// is destroyed, the call of the method returns always 'DialogResult.None'. If the parent-form of
		/// the given <see cref="IWin32Window"/> exists, then show the message box as a child of this parent-form.
		/// So the message box is always in front of its parent. If the given <see cref="IWin32Window"/> doesn't exist,
		/// then show the message box as a child of the <see cref="m_mainForm"/>.
		/// </summary>
		/// <param name="text">The text to display in the message box.</param>
		/// <param name="caption">The text to display in the title bar of the message box.</param>
		/// <param name="buttons">One of the <see cref="MessageBoxButtons"/> values that specifies which buttons
		/// to display in the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		public DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons)
		{
			return InsertMessageBox(null, text, caption, buttons, 
									MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		
		/// <summary>
		/// Emulates the static-method 'MessageBox.Show(...)' in singleton-modus. If the <see cref="m_mainForm"/>
		/// is destroyed, the call of the method returns always 'DialogResult.None'. If the parent-form of
		/// the given <see cref="IWin32Window"/> exists, then show the message box as a child of this parent-form.
		/// So the message box is always in front of its parent. If the given <see cref="IWin32Window"/> doesn't exist,
		/// then show the message box as a child of the <see cref="m_mainForm"/>.
		/// </summary>
		/// <param name="owner">An implementation of <see cref="IWin32Window"/> that will own the modal dialog box.</param>
		/// <param name="text">The text to display in the message box.</param>
		/// <param name="caption">The text to display in the title bar of the message box.</param>
		/// <param name="buttons">One of the <see cref="MessageBoxButtons"/> values that specifies which buttons
		/// to display in the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
		{
			return InsertMessageBox(owner, text, caption, buttons, 
									MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		
		/// <summary>
		/// Emulates the static-method 'MessageBox.Show(...)' in singleton-modus. If the <see cref="m_mainForm"/>
		/// is destroyed, the call of the method returns always 'DialogResult.None'. If the parent-form of
		/// the given <see cref="IWin32Window"/> exists, then show the message box as a child of this parent-form.
		/// So the message box is always in front of its parent. If the given <see cref="IWin32Window"/> doesn't exist,
		/// then show the message box as a child of the <see cref="m_mainForm"/>.
		/// </summary>
		/// <param name="text">The text to display in the message box.</param>
		/// <param name="caption">The text to display in the title bar of the message box.</param>
		/// <param name="buttons">One of the <see cref="MessageBoxButtons"/> values that specifies which buttons
		/// to display in the message box.</param>
		/// <param name="icon">One of the <see cref="MessageBoxIcon"/> values that specifies which icon
		/// to display in the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		public DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return InsertMessageBox(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}
		
		/// <summary>
		/// Emulates the static-method 'MessageBox.Show(...)' in singleton-modus. If the <see cref="m_mainForm"/>
		/// is destroyed, the call of the method returns always 'DialogResult.None'. If the parent-form of
		/// the given <see cref="IWin32Window"/> exists, then show the message box as a child of this parent-form.
		/// So the message box is always in front of its parent. If the given <see cref="IWin32Window"/> doesn't exist,
		/// then show the message box as a child of the <see cref="m_mainForm"/>.
		/// </summary>
		/// <param name="owner">An implementation of <see cref="IWin32Window"/> that will own the modal dialog box.</param>
		/// <param name="text">The text to display in the message box.</param>
		/// <param name="caption">The text to display in the title bar of the message box.</param>
		/// <param name="buttons">One of the <see cref="MessageBoxButtons"/> values that specifies which buttons
		/// to display in the message box.</param>
		/// <param name="icon">One of the <see cref="MessageBoxIcon"/> values that specifies which icon
		/// to display in the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, 
											MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return InsertMessageBox(owner, text, caption, buttons, icon, 
									MessageBoxDefaultButton.Button1);
		}
		
		/// <summary>
		/// Emulates the static-method 'MessageBox.Show(...)' in singleton-modus. If the <see cref="m_mainForm"/>
		/// is destroyed, the call of the method returns always 'DialogResult.None'. If the parent-form of
		/// the given <see cref="IWin32Window"/> exists, then show the message box as a child of this parent-form.
		/// So the message box is always in front of its parent. If the given <see cref="IWin32Window"/> doesn't exist,
		/// then show the message box as a child of the <see cref="m_mainForm"/>.
		/// </summary>
		/// <param name="text">The text to display in the message box.</param>
		/// <param name="caption">The text to display in the title bar of the message box.</param>
		/// <param name="buttons">One of the <see cref="MessageBoxButtons"/> values that specifies which buttons
		/// to display in the message box.</param>
		/// <param name="icon">One of the <see cref="MessageBoxIcon"/> values that specifies which icon
		/// to display in the message box.</param>
		/// <param name="defaultButton">One of the <see cref="MessageBoxDefaultButton"/> values that specifies the 
		/// default button for the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		public DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons, 
											MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return InsertMessageBox(null, text, caption, buttons, icon, defaultButton);
		}
		
		/// <summary>
		/// Emulates the static-method 'MessageBox.Show(...)' in singleton-modus. If the <see cref="m_mainForm"/>
		/// is destroyed, the call of the method returns always 'DialogResult.None'. If the parent-form of
		/// the given <see cref="IWin32Window"/> exists, then show the message box as a child of this parent-form.
		/// So the message box is always in front of its parent. If the given <see cref="IWin32Window"/> doesn't exist,
		/// then show the message box as a child of the <see cref="m_mainForm"/>.
		/// </summary>
		/// <param name="owner">An implementation of <see cref="IWin32Window"/> that will own the modal dialog box.</param>
		/// <param name="text">The text to display in the message box.</param>
		/// <param name="caption">The text to display in the title bar of the message box.</param>
		/// <param name="buttons">One of the <see cref="MessageBoxButtons"/> values that specifies which buttons
		/// to display in the message box.</param>
		/// <param name="icon">One of the <see cref="MessageBoxIcon"/> values that specifies which icon
		/// to display in the message box.</param>
		/// <param name="defaultButton">One of the <see cref="MessageBoxDefaultButton"/> values that specifies the 
		/// default button for the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		public DialogResult MessageBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, 
											MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return InsertMessageBox(owner, text, caption, buttons, icon, defaultButton);
		}
		#endregion

		#region private Methods
		/// <summary>
		/// Really shows a MessageBox. If the <see cref="m_mainForm"/> is the 'creatorThread', then
		/// the MessageBox is called directly else the call is queued for the 'creatorThread'. If the 
		/// <see cref="m_mainForm"/> is closing, the parent-form of the <see cref="IWin32Window"/> is given. 
		/// If the <see cref="IWin32Window"/> is 'null' or the parent-form is not availabled anymore, then the 
		/// parent-form is set to the <see cref="m_mainForm"/> and the message box shows as a child of this.
		/// </summary>
		/// <param name="owner">An implementation of <see cref="IWin32Window"/> that will own the modal dialog box.</param>
		/// <param name="text">The text to display in the message box.</param>
		/// <param name="caption">The text to display in the title bar of the message box.</param>
		/// <param name="buttons">One of the <see cref="MessageBoxButtons"/> values that specifies which buttons
		/// to display in the message box.</param>
		/// <param name="icon">One of the <see cref="MessageBoxIcon"/> values that specifies which icon
		/// to display in the message box.</param>
		/// <param name="defaultButton">One of the <see cref="MessageBoxDefaultButton"/> values that specifies the 
		/// default button for the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		private DialogResult InsertMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, 
			MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			// Any exception ends as DialogResult.None, including a main form that is not a Form.
			// Callers cannot tell a failure from a box that was never shown.
			try
			{
				// The lock stays held while a box shown on this thread is open. A thread waiting
				// for a queued box releases the lock during each wait, so the main thread is not
				// blocked by it.
				lock(lockInstance)
				{
					//check, if the mainForm still exists
					if(m_mainForm == null)
					{
						return DialogResult.None;
					}

					//get the parent form
					IWin32Window parentForm = GetParentForm(owner);

					// Nothing is shown once the main form has been disposed; the result is
					// then None.
					if(!((Form)m_mainForm).IsDisposed)
					{
						// On the creating thread the box is shown directly and blocks until the
						// user closes it.
						if(Thread.CurrentThread.GetHashCode() == m_currentThreadHash ||
							m_currentThreadHash == 0)
						{
							return MessageBox.Show(parentForm, text, caption, buttons, icon, defaultButton);
						}
						else
						{
							try
							{
								// From any other thread the call is queued to the main form's
								// thread, and this thread waits for its result.
								IAsyncResult result = ((Form)m_mainForm).BeginInvoke(m_showMessageBoxDelegate, 
									new object[] {parentForm, text, caption, buttons, icon, defaultButton});

								//check if an object exists
								while(true)
								{
									// Each round waits up to 250 ms for the box to close, then
									// sleeps 100 ms. A main form that is disposed is therefore
									// noticed within about 350 ms.
									Monitor.Wait(lockInstance, 250);
									if(result.IsCompleted)
									{
										// EndInvoke returns the box's result as an object. An
										// exception thrown by ShowMessageBox surfaces here and
										// ends as None.
										return (DialogResult)((Form)m_mainForm).EndInvoke(result);
									}
									else
									{
										//look if the main form exists
										if(((Form)m_mainForm).IsDisposed)
										{
											// The queued call is not withdrawn, so the box may
											// still appear. Its answer is then not returned to
											// this caller.
											return DialogResult.None;
										}
										//sleep a little while
										Thread.Sleep(100);
									}
								}
							}
							catch(Exception)
							{
								return DialogResult.None;
							}
						}
					}
					return DialogResult.None;
				}
			}
			catch(Exception)
			{
				return DialogResult.None;
			}
		}

		/// <summary>
		/// Check if the <see cref="IWin32Window"/> still exists and return it. Else return the 
		/// <see cref="m_mainForm"/>.
		/// </summary>
		/// <param name="owner">
		/// The <see cref="IWin32Window"/> for the owner of a new message box.
		/// </param>
		/// <returns>
		/// The <see cref="IWin32Window"/> which owns the next message box.
		/// </returns>
		private IWin32Window GetParentForm(IWin32Window owner)
		{
			// A null owner falls back to the main form.
			if(owner == null)
			{
				return m_mainForm;
			}

			try
			{
				// The owner must be a Control, or the cast fails and the main form is used.
				// FindForm returns null for a control not on a form, and the box is then shown
				// without an owner.
				return ((Control)owner).FindForm();
			}
			catch(Exception)
			{
				return m_mainForm;
			}
		}

		/// <summary>
		/// Delegate-Method for calling the static MessageBox.Show(...) through BeginInvoke by the 
		/// dialog delegate <see cref="ShowMessageBoxDelegate"/>.
		/// </summary>
		/// <param name="owner">An implementation of <see cref="IWin32Window"/> that will own the modal dialog box.</param>
		/// <param name="text">The text to display in the message box.</param>
		/// <param name="caption">The text to display in the title bar of the message box.</param>
		/// <param name="buttons">One of the <see cref="MessageBoxButtons"/> values that specifies which buttons
		/// to display in the message box.</param>
		/// <param name="icon">One of the <see cref="MessageBoxIcon"/> values that specifies which icon
		/// to display in the message box.</param>
		/// <param name="defaultButton">One of the <see cref="MessageBoxDefaultButton"/> values that specifies the 
		/// default button for the message box.</param>
		/// <returns>One of the <see cref="DialogResult"/> values.</returns>
		private DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, 
			MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			// Runs on the main form's thread when reached through BeginInvoke.
			return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
		}
		#endregion
	}
}
