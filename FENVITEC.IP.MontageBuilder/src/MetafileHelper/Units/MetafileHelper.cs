/*
 * Moves enhanced metafiles between GDI+ Metafile objects, the Windows clipboard, and files or
 * streams through Win32 calls. Both clipboard methods hand over copies made with CopyEnhMetaFile,
 * since the clipboard keeps what it is given. Copying to the clipboard and saving dispose the
 * Metafile passed in, so callers must not use it afterwards.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace MetafileHelper.Units
{
  public sealed class MetafileHelper
  {
    [DllImport("user32.dll")]
    internal static extern bool OpenClipboard(IntPtr hWndNewOwner);

    [DllImport("user32.dll")]
    internal static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

    [DllImport("user32.dll")]
    internal static extern IntPtr GetClipboardData(int uFormat);

    [DllImport("user32.dll")]
    internal static extern bool CloseClipboard();

    [DllImport("user32.dll")]
    internal static extern bool IsClipboardFormatAvailable(int uFormat);

    [DllImport("gdi32.dll")]
    internal static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, IntPtr hNULL);

    [DllImport("gdi32.dll")]
    internal static extern bool DeleteEnhMetaFile(IntPtr hemf);

    [DllImport("gdi32", SetLastError=true)]
    internal static extern uint GetEnhMetaFileBits(IntPtr Handle, uint Size, [Out] params byte[] p3);

    /// <summary>
    /// Returns true only when SetClipboardData gives back the copy's handle; the clipboard then
    /// owns the copy, and otherwise the copy is deleted here.
    /// </summary>
    public static bool AddEnhMetafileToClipboard( IntPtr hWnd, Metafile mf)
    {
      bool result = false;

      IntPtr hEMF, hEMF2; 
      hEMF = mf.GetHenhmetafile(); // invalidates mf
      if( !hEMF.Equals( new IntPtr(0)))
      {
        hEMF2 = CopyEnhMetaFile( hEMF, new IntPtr(0));
        if( !hEMF2.Equals( new IntPtr(0)))
        {
          if( OpenClipboard( hWnd))
          {
            // Format 14 is the EMF format, as marked in the reading method.
            IntPtr hRes = SetClipboardData( 14, hEMF2);
            result = hRes.Equals( hEMF2);
            CloseClipboard();
          }
          if( !result)
            DeleteEnhMetaFile( hEMF2);
        }
      }
      mf.Dispose();
      mf = new Metafile( hEMF, true);
      return result;
    }

    /// <summary>
    /// Returns null when the clipboard cannot be opened, holds no EMF, or an exception occurs; the
    /// returned Metafile owns its own copy of the clipboard data.
    /// </summary>
    public static Metafile GetEnhMetafileFromClipboard( IntPtr hWnd)
    {
      Metafile result = null;
      IntPtr hEMF;

      try
      {
        if( OpenClipboard( hWnd))
        {
          if( IsClipboardFormatAvailable( 14)) //EMF
          {
            hEMF = GetClipboardData( 14);
            result = new Metafile( CopyEnhMetaFile(hEMF, IntPtr.Zero), true);
          }
          CloseClipboard();
        }
      }
      catch( Exception)
      {
      }
      return result;
    }

    /// <summary>
    /// FileMode.Create overwrites an existing file, and the stream is disposed even if writing
    /// fails.
    /// </summary>
    public static void SaveMetafile( Metafile mf, string filename)
    {
      var fStream = default(System.IO.FileStream);
      try
      {
      fStream = new System.IO.FileStream( filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
      SaveMetafile( mf, fStream);
      }
      finally
      {
        if (fStream != null) ((System.IDisposable)(fStream)).Dispose();
      }
    }

    /// <summary>
    /// Writes the raw EMF bytes into a buffer sized from the header, with a negative size clamped
    /// to 0, then flushes but leaves the stream open for the caller.
    /// </summary>
    public static void SaveMetafile( Metafile mf, System.IO.Stream stm)
    {
      if (stm == null) throw new System.ArgumentNullException("Stream");
      byte[] bytes;

      var p1 = mf.GetMetafileHeader();
      int Size = p1.MetafileSize;
      bytes = new byte[Size < 0 ? 0 : Size];

      IntPtr hEMF = mf.GetHenhmetafile();
      GetEnhMetaFileBits(hEMF, (uint)(bytes?.Length ?? 0), bytes);
      stm.Write(bytes, 0, bytes?.Length ?? 0);
      stm.Flush();
      mf.Dispose();
      mf = new Metafile( hEMF, true);
    }
  }
}
