/*
 * Puts a copy of a metafile's enhanced-metafile handle on the Windows clipboard and reports
 * whether the clipboard accepted it.
 */
using System;
using System.Drawing.Imaging;
using brabevex.I2cStudio;

public class ClipboardMetafileHelper
{
    public static bool PutEnhMetafileOnClipboard(IntPtr hWnd, Metafile mf)
    {
        bool bResult = false;
        IntPtr hEMF, hEMF2;
        hEMF = mf.GetHenhmetafile(); // invalidates mf
        if (!hEMF.Equals(new IntPtr(0)))
        {
            hEMF2 = Win32.CopyEnhMetaFile(hEMF, new IntPtr(0));
            if (!hEMF2.Equals(new IntPtr(0)))
            {
                if (Win32.OpenClipboard(hWnd))
                {
                    if (Win32.EmptyClipboard())
                    {
                        IntPtr hRes = Win32.SetClipboardData(Win32.CF_ENHMETAFILE, hEMF2);
                        // Success only when the clipboard returns the same handle it was given.
                        bResult = hRes.Equals(hEMF2);
                    }
                    Win32.CloseClipboard();
                }
            }
            // Only the handle taken from mf is freed here; the copy passed to SetClipboardData is
            // not.
            Win32.DeleteEnhMetaFile(hEMF);
        }
        return bResult;
    }
}
