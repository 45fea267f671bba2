using System;
using System.Threading;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	//-----------------------------------------------------------------------------------------------------------------------
	// SplashScreen
	//-----------------------------------------------------------------------------------------------------------------------
	class SplashScreen
	{
		private Thread m_thread;
		private SplashScreenForm m_splash;

		//*******************************************************************************************************************
		// Public methods
		//*******************************************************************************************************************
		public void Start()
		{
			// The splash form gets its own message loop on this thread, so it keeps fading while
			// the caller's thread is busy.
			m_thread = new Thread(new ThreadStart(ThreadMain));
			// A background thread does not keep the process alive if the splash is still open.
			m_thread.IsBackground = true;
			m_thread.Name = ToString();
			m_thread.Start();

			// Returns once the splash form stands, so that it is not built while the caller builds
			// its own window: GDI+ under Mono must not measure text on two threads at once.
			for (int i = 0; i < 1000; i++)
			{
				if (m_splash != null && m_splash.IsHandleCreated)
				{
					break;
				}

				Thread.Sleep(10);
			}
		}

		//*******************************************************************************************************************
		// Public methods
		//*******************************************************************************************************************
		public void Stop()
		{
			// Waits up to 1000 x 10 ms, about 10 s, for the splash thread to create the form and
			// its window handle, which BeginInvoke needs.
			for (int i = 0; i < 1000; i++)
			{
				if (m_splash != null && m_splash.IsHandleCreated)
				{
					break;
				}

				Thread.Sleep(10);
			}

			if (m_splash == null)
			{
				return;
			}

			// Close has to run on the thread that owns the window. BeginInvoke returns without
			// waiting for the fade-out.
			m_splash.BeginInvoke(new Action(StopBackend));
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void StopBackend()
		{
			// Runs on the splash thread. This only starts the fade-out in OnClosing; the window
			// closes later.
			m_splash.Close();
		}

		//*******************************************************************************************************************
		// SplashScreen
		//*******************************************************************************************************************
		private void ThreadMain()
		{
			m_splash = new SplashScreenForm();
			// Blocks until the form has faded out and really closed.
			Application.Run(m_splash);

			m_splash = null; // prevent (remote) threads from invoking calls on destroyed window handle
		}
	}
}
