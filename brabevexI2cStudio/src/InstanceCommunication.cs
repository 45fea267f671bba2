using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Passes a buffer (a file path) from a starting instance to the main window of an instance
	/// that runs already, as a WM_COPYDATA message; the main window takes it in WndProc.
	/// </summary>
	public static class InstanceCommunication
	{
		private const int WM_COPYDATA = 0x004A;

		/// <summary>
		/// Marks the WM_COPYDATA messages that come from this class.
		/// </summary>
		private static readonly IntPtr m_marker = new IntPtr(0x49324353);

		[StructLayout(LayoutKind.Sequential)]
		private struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;
		}

		[DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

		/// <summary>
		/// Sends buffer to the main window of another running instance of this program.
		/// </summary>
		/// <returns>True if a running instance took the buffer; false if there is none.</returns>
		public static bool SendBuffer(byte[] buffer)
		{
			Process current = Process.GetCurrentProcess();
			foreach (Process process in Process.GetProcessesByName(current.ProcessName))
			{
				if (process.Id == current.Id)
				{
					continue;
				}
				IntPtr window = process.MainWindowHandle;
				if (window == IntPtr.Zero)
				{
					continue;
				}
				IntPtr data = Marshal.AllocHGlobal(buffer.Length);
				try
				{
					Marshal.Copy(buffer, 0, data, buffer.Length);
					COPYDATASTRUCT copy_data = new COPYDATASTRUCT { dwData = m_marker, cbData = buffer.Length, lpData = data };
					if (SendMessage(window, WM_COPYDATA, IntPtr.Zero, ref copy_data) != IntPtr.Zero)
					{
						return true;
					}
				}
				catch (Exception ex)
				{
					// No window messages between processes here (e.g. no user32): nobody took it.
					ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
					return false;
				}
				finally
				{
					Marshal.FreeHGlobal(data);
				}
			}
			return false;
		}

		/// <summary>
		/// Takes the buffer out of a message that SendBuffer sent.
		/// </summary>
		/// <returns>The buffer; null if m is no such message.</returns>
		public static byte[] ReceiveBuffer(ref Message m)
		{
			if ((m.Msg != WM_COPYDATA) || (m.LParam == IntPtr.Zero))
			{
				return null;
			}
			COPYDATASTRUCT copy_data = (COPYDATASTRUCT) Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
			if (copy_data.dwData != m_marker)
			{
				return null;
			}
			byte[] buffer = new byte[copy_data.cbData];
			Marshal.Copy(copy_data.lpData, buffer, 0, copy_data.cbData);
			m.Result = new IntPtr(1);
			return buffer;
		}
	}
}
