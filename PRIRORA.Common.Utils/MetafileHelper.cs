using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace PRIRORA.Common.Utils
{
    /// <summary>
    /// Enhanced metafiles (EMF) written to a file or put on the clipboard through the Windows GDI,
    /// since GDI+ has no EMF encoder. Each call hands the metafile's handle to Windows, which
    /// leaves the metafile unusable: it is disposed and set to null.
    /// </summary>
    public static class MetafileHelper
    {
        private const uint CF_ENHMETAFILE = 14;

        [DllImport("gdi32.dll")]
        private static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, string lpszFile);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteEnhMetaFile(IntPtr hemf);

        [DllImport("user32.dll")]
        private static extern bool OpenClipboard(IntPtr hWndNewOwner);

        [DllImport("user32.dll")]
        private static extern bool EmptyClipboard();

        [DllImport("user32.dll")]
        private static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

        [DllImport("user32.dll")]
        private static extern bool CloseClipboard();

        /// <summary>Writes the metafile to an .emf file.</summary>
        public static void SaveMetafile(ref Metafile metafile, string fileName)
        {
            IntPtr handle = metafile.GetHenhmetafile();
            IntPtr copy = CopyEnhMetaFile(handle, fileName);
            DeleteEnhMetaFile(copy);
            DeleteEnhMetaFile(handle);
            metafile.Dispose();
            metafile = null;
        }

        /// <summary>Puts the metafile on the clipboard as an enhanced metafile; false when the clipboard is busy.</summary>
        public static bool SetEnhMetafileToClipboard(ref Metafile metafile)
        {
            IntPtr handle = metafile.GetHenhmetafile();
            IntPtr copy = CopyEnhMetaFile(handle, null);
            DeleteEnhMetaFile(handle);
            metafile.Dispose();
            metafile = null;
            if (!OpenClipboard(IntPtr.Zero))
            {
                DeleteEnhMetaFile(copy);
                return false;
            }
            try
            {
                EmptyClipboard();
                // The clipboard owns the copy once it takes it.
                if (SetClipboardData(CF_ENHMETAFILE, copy) == IntPtr.Zero)
                {
                    DeleteEnhMetaFile(copy);
                    return false;
                }
                return true;
            }
            finally
            {
                CloseClipboard();
            }
        }
    }
}
