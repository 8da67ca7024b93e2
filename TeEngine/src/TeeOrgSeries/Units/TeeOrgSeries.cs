/*
 * Adds the organisation-chart series to the chart's series gallery and registers its editor class
 * with the VCL class registry at static initialization. The constructor forces the class
 * constructors of its dependencies, which include the shape, strings, margins and legend scroll
 * bar editor units. It then hands Finalization to the system unit as a _FinalizeHandler and calls
 * RegisterOrgSeries. Finalization removes the same series class that RegisterOrgSeries added,
 * using the shared TOrgSeries.agn.ctt value.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using TeEngine;

namespace TeeOrgSeries.Units {
    
    
    public sealed class TeeOrgSeries {
        static TeeOrgSeries() {
            RuntimeHelpers.RunClassConstructor(typeof(TeeOrgSeries).TypeHandle);
            // TeeProCo and TeeConst supply the gallery captions used by RegisterOrgSeries, so
            // they, Chart and Classes must be initialized before it runs.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeComma.Units.TeeComma).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeCustomShapeEditor.Units.TeeCustomShapeEditor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeStringsEditor.Units.TeeStringsEditor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeMargins.Units.TeeMargins).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeLegendScrollBar.Units.TeeLegendScrollBar).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            // Finalization is wrapped as a _FinalizeHandler and registered with the system unit
            // before the series itself is registered.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            TeeOrgSeries.RegisterOrgSeries();
        }
        
        /// <summary>
        /// UnRegisterTeeSeries takes an array of series classes, so the single class is placed in a
        /// new one-element SeriesClass array. Only the series is removed; the editor class stays
        /// registered.
        /// </summary>
        public static void Finalization() {
            TChartSeries.SeriesClass[] a = new TChartSeries.SeriesClass[1];
            a[0] = TOrgSeries.agn.ctt;
            Chart.Units.Chart.UnRegisterTeeSeries(a);
        }
        
        /// <summary>
        /// RegisterClass receives the editor factory's cty value cast to ClassReference. Series
        /// registration uses a different overload from the tool units: it takes one class and no
        /// array.
        /// </summary>
        public static void RegisterOrgSeries() {
            Classes.RegisterClass((ClassReference)TOrgSeriesEditor.OrgSeriesEditorFactory.cty);
            // The series class is passed with its gallery name TeeMsg_GalleryOrgSeries, the page
            // name TeeMsg_GalleryExtended, and the integer argument 1.
            Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)TOrgSeries.agn.ctt, TeeProCo.Units.TeeProCo.TeeMsg_GalleryOrgSeries, TeeConst.Units.TeeConst.TeeMsg_GalleryExtended, 1);
        }
    }
}
