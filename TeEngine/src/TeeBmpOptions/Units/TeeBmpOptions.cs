/*
 * Registers a bitmap export format with the TeeExport registry when this class is first used, and
 * removes it again in Finalization. It also offers TeeSaveToBitmap, which writes a panel to a
 * bitmap file of a given size. The static constructor first forces the listed units' static
 * constructors to run, then passes Finalization to a System routine, and calls RegisterBmpFormat
 * last, so registration happens only after TeeExport is initialized. Register and unregister pass
 * the same value, TBMPExportFormat.ug.cht, and must stay paired.
 */
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using TeeProcs;
using TeeExport;
using TeCanvas;
using TeeFilters;
using TeeConst;

namespace TeeBmpOptions.Units
{
    public static class TeeBmpOptions
    {
        static TeeBmpOptions()
        {
            // RunClassConstructor returns at once for a type whose static constructor has already
            // run, so this list only sets the order of first initialization; what it guarantees is
            // that every one of these units is set up before the registration at the end.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeExport.Units.TeeExport).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeFilters.Units.TeeFilters).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Clipbrd).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeFiltersEditor.Units.TeeFiltersEditor).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            RegisterBmpFormat();
        }

        /// <summary>
        /// Only the size of R is used, as the differences of its edges: R with Left 10, Top 20,
        /// Right 110 and Bottom 70 gives a 100 by 50 bitmap, and the offsets 10 and 20 are dropped.
        /// The differences go through unchecked, so Right below Left gives a negative Width.
        /// </summary>
        public static void TeeSaveToBitmap(TCustomTeePanel APanel, string FileName, Borland.Vcl.TRect R)
        {
            TBMPExportFormat tmpFormat = new TBMPExportFormat();
            try
            {
                tmpFormat.Panel = APanel;
                tmpFormat.Width = R.Right - R.Left;
                tmpFormat.Height = R.Bottom - R.Top;
                tmpFormat.SaveToFile(FileName);
            }
            finally 
            {
                // Runs even when SaveToFile throws, so the temporary format object is released on
                // every path.
                tmpFormat.Free();
            }
        }
        
        private static class BmpOptionRefs
        {
            private static TBMPOptions TBMPOptions;
            private static TBMPExportFormat TBMPExportFormat;
        }
        
        public static void Finalization()
        {
            TeeExport.Units.TeeExport.UnRegisterTeeExportFormat(TBMPExportFormat.ug.cht);
        }
        
        public static void RegisterBmpFormat()
        {
            TeeExport.Units.TeeExport.RegisterTeeExportFormat(TBMPExportFormat.ug.cht);
        }
        
    }
}
