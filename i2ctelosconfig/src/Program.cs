/*
 * Runs the configuration form on an STA thread and shows any unhandled UI-thread exception as an
 * error message box instead of the default exception dialog.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace i2ctelos_config
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
			Application.Run(new ConfigForm());
		}

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			MessageBox.Show(e.Exception.Message, "brabevex I2C: URT Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
