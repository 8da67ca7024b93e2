/*
 * Registers the OHLC compress function and its editor with the chart library when the unit's type
 * initializes, and removes the function registration at shutdown. The static constructor runs the
 * class constructors of its dependencies. It then hands Finalization to the runtime unit's
 * __na72c6c8fc57917a5275fac75 routine as a finalize handler and calls RegisterCompressFuncEditor.
 * The value TCompressFunction.adc.cqj links the two halves: RegisterCompressFuncEditor registers
 * it, and the one-element array given to UnRegisterTeeFunctions passes it back.
 */
namespace TeeCompressOHLC.Units
{
    public sealed class TeeCompressOHLC
    {
        static TeeCompressOHLC()
        {
            //###********* UNIT INITIALIZATION 1 *********###
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeCompressOHLC).TypeHandle);
            // Dependencies are forced in the order listed, and any that are already initialized
            // are skipped. Listing a unit here therefore costs nothing if another unit reached it
            // first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(OHLChart.Units.OHLChart).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CandleCh.Units.CandleCh).TypeHandle);
            // Finalization is not called here; it is wrapped in a _FinalizeHandler delegate and
            // passed on before the registration below runs.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            RegisterCompressFuncEditor();
        }
        /// <summary>
        /// Undoes only the function registration. The editor class added with RegisterClass stays
        /// registered.
        /// </summary>
        public static void Finalization()
        {
            // UnRegisterTeeFunctions takes an array, so the single function is wrapped in a
            // one-element array.
            TeEngine.TTeeFunction.FunctionClass[] a = new TeEngine.TTeeFunction.FunctionClass[]{
                TCompressFunction.adc.cqj
            };
            Chart.Units.Chart.UnRegisterTeeFunctions(a);
        }
        public static void RegisterCompressFuncEditor()
        {
            Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TCompressFuncEditor.ade.cqk);
            // Passes the function together with the TeeMsg_FunctionCompress and
            // TeeMsg_GalleryFinancial texts from TeeProCo and the number 1. TeeProCo is
            // initialized in the static constructor, so these texts are ready when they are read
            // here.
            Chart.Units.Chart.RegisterTeeFunction(TCompressFunction.adc.cqj, TeeProCo.Units.TeeProCo.TeeMsg_FunctionCompress, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial, 1);
        }
    }
}
