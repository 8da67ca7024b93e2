/*
 * Puts the Smith series type into the chart series gallery and supplies a Finalization routine
 * that removes it. The static constructor first runs the initializers of the framework, engine,
 * chart, series, canvas, polar, constant and TeeProCo units. It then hands Finalization over as a
 * _FinalizeHandler and calls RegisterSmithSeries. Registration and removal both cast
 * TSmithSeries.abz.cpg to SeriesClass, so the two always refer to one class.
 */
namespace TeeSmith.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class TeeSmith
    {
        static TeeSmith()
        {
            // If this type's initializer is already running on the current thread, this call
            // returns without running it again.
            RuntimeHelpers.RunClassConstructor(typeof(TeeSmith).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePolar.Units.TeePolar).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            // The handler is passed over ahead of registration, so the removal routine exists
            // before the series it removes is added.
            System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            RegisterSmithSeries();
        }

        public static void Finalization()
        {
            // Wraps the single series class in an array, the form UnRegisterTeeSeries accepts. If
            // the class referenced in RegisterSmithSeries changes, this one must change with it.
            TeEngine.TChartSeries.SeriesClass[] seriesClasses = new TeEngine.TChartSeries.SeriesClass[] { (TeEngine.TChartSeries.SeriesClass) TSmithSeries.abz.cpg };
            Chart.Units.Chart.UnRegisterTeeSeries(seriesClasses);
        }

        public static void RegisterSmithSeries()
        {
            // TeeMsg_GallerySmith supplies the entry's label and TeeMsg_GalleryExtended its
            // gallery group. The final 2 is forwarded as given.
            Chart.Units.Chart.RegisterTeeSeries((TeEngine.TChartSeries.SeriesClass) TSmithSeries.abz.cpg, TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith, TeeConst.Units.TeeConst.TeeMsg_GalleryExtended, 2);
        }
    }
}
