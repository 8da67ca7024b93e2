/*
 * Writes a GDI+ Metafile out as a CGM file by handing its enhanced-metafile handle to the native
 * hEmf2Cgm export of emf2cgm64.DLL. Apart from the file name and the scale factor, every argument
 * to the native call is fixed in code, and the flag value is built from two static fields.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using FENVITEC.IP;

namespace CgmUtils.Units
{
    public sealed class CgmUtils
    {
        /// <summary>
        /// Set to 1 and 32 by the static constructor; EmfToCgm adds the two, giving a Flags value
        /// of 33.
        /// </summary>
        internal static readonly int BaseFlags;
        internal static readonly int ExtraFlags;

        [DllImport("emf2cgm64.DLL", CharSet = CharSet.Ansi,
            CallingConvention = CallingConvention.StdCall,
            EntryPoint = "hEmf2Cgm")]
        internal static extern int hEmf2Cgm64([In] IntPtr hEmf, [In] string CGMFileName,
            [In] int Flags, [In] int ExtentFlag, [In] int Profile, [In] int V4Enable,
            [In] int COLORREF, [In] string SourceId, [In] float PatScale,
            [In] int ScalingMethod);

        public static void EmfToCgm([In] string Fname, Metafile mf, [In, DefaultParameterValue(1.0f)] float CGMExpFact)
        {
            int Flags;
            int ExtentFlag;
            int V4Enable;
            int Status;
            int ch;
            float fres;
            IntPtr hEmf = mf.GetHenhmetafile();
            try
            {
                Flags = BaseFlags + ExtraFlags;
                ExtentFlag = 0;
                V4Enable = 1;
                Status = 0;
                // White as a Win32 COLORREF, 0x00FFFFFF, passed as the COLORREF argument.
                ch = ColorTranslator.ToWin32(Color.White);
                string SourceId = "CGM from " + IpResources.ApplicationShortName + " MontageBuilder";
                fres = CGMExpFact;
                Status = hEmf2Cgm64(hEmf, Fname, Flags, ExtentFlag, 0, V4Enable, ch, SourceId, fres, 0);
                // The constructor's true argument gives the new Metafile ownership of hEmf, so
                // disposing that object deletes the handle.
                mf.Dispose(); mf = new Metafile(hEmf, true);
            }
            finally { }
        }

        static CgmUtils()
        {
            BaseFlags = 1;
            ExtraFlags = 32;
        }
    }
}
