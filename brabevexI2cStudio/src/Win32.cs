using System;
using System.Runtime.InteropServices;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// The Windows clipboard and metafile functions that ClipboardMetafileHelper calls to put a
	/// time view image on the clipboard as enhanced metafile.
	/// </summary>
	public static class Win32
	{
		public const int CF_ENHMETAFILE = 14;

		[DllImport("user32.dll")]
		public static extern bool OpenClipboard(IntPtr hWndNewOwner);

		[DllImport("user32.dll")]
		public static extern bool EmptyClipboard();

		[DllImport("user32.dll")]
		public static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

		[DllImport("user32.dll")]
		public static extern bool CloseClipboard();

		[DllImport("gdi32.dll")]
		public static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, IntPtr hNULL);

		[DllImport("gdi32.dll")]
		public static extern bool DeleteEnhMetaFile(IntPtr hemf);

		/// <summary>
		/// The system's default beep, which the data edit control sounds on a key it does not take.
		/// </summary>
		public static void Beep()
		{
			System.Media.SystemSounds.Beep.Play();
		}
	}
}
