/*
 * Registers an EMF export format with TeeExport when this class is first used, and unregisters it
 * in Finalization. The static constructor forces the listed units' static constructors first,
 * TeeExport among them. It then passes Finalization as a _FinalizeHandler to a System routine and
 * calls RegisterEmfFormat last. Both calls use the same value, TEMFExportFormat.ui.chv.
 */
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using TeeProcs;
using TeeExport;
using TeCanvas;
using TeeConst;

namespace TeeEmfOptions.Units
{
    public static class TeeEmfOptions
    {
        static TeeEmfOptions()
        {
            // A type whose static constructor has already run is skipped, so this block guarantees
            // that these units are set up before registration; the order only applies to units not
            // yet initialized.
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
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeExport.Units.TeeExport).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Clipbrd).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            RegisterEmfFormat();
        }
        
        public static void Finalization()
        {
            // Keep this argument identical to the one in RegisterEmfFormat, since the two calls
            // form a pair.
            TeeExport.Units.TeeExport.UnRegisterTeeExportFormat(TEMFExportFormat.ui.chv);
        }
        
        public static void RegisterEmfFormat()
        {
            TeeExport.Units.TeeExport.RegisterTeeExportFormat(TEMFExportFormat.ui.chv);
        }
        
        private static class EmfOptionRefs
        {
            private static TEMFOptions TEMFOptions;
            private static TEMFExportFormat TEMFExportFormat;
        }
    }
}
