/*
 * Copies a GDI+ metafile's enhanced-metafile handle and hands that copy to the Windows clipboard
 * through Win32 wrappers, returning true only when the clipboard accepted the copy.
 */
using System;
using System.Drawing.Imaging;
namespace brabevex.I2cStudio
{
	// class voor het schrijven van lijnen naar het clipboard
	public class ClipboardMetafileHelper
	{
	        // put a metafile on the clipboard
	        public static bool PutEnhMetafileOnClipboard(IntPtr hWnd, Metafile mf)
	        {
	                bool bResult = false;
			
	                IntPtr hEMF, hEMFClip;
	                hEMF = mf.GetHenhmetafile(); // invalidates mf
	                if(!hEMF.Equals(new IntPtr(0)))
	                {
				
	                        // A memory-based copy (null file name) is what goes to the clipboard,
	                        // so the original handle can be freed further down whatever happens to
	                        // the copy.
	                        hEMFClip = Win32.CopyEnhMetaFile(hEMF, new IntPtr(0));
	                        if(!hEMFClip.Equals(new IntPtr(0)))
	                        {
	                                bool bOpened = Win32.OpenClipboard(hWnd);
	                                if(bOpened && Win32.EmptyClipboard())
	                                {
	                                        IntPtr hRes = Win32.SetClipboardData((uint)Win32.CF_ENHMETAFILE, hEMFClip);
	                                        // SetClipboardData returns the handle it stored; once
	                                        // it succeeds the clipboard owns hEMFClip, so that
	                                        // handle is not deleted here.
	                                        bResult = hRes.Equals(hEMFClip);
	                                        Win32.CloseClipboard();
	                                }
	                                else if(bOpened)
	                                        Win32.CloseClipboard();
				}
	                        Win32.DeleteEnhMetaFile(hEMF);
	                }
	                return bResult;
	        }
	}

}
