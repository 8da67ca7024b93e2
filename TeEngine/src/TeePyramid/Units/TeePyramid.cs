/*
 * Adds the pyramid series type to the chart series gallery and provides a matching routine that
 * takes it out again. The static constructor initializes the framework, engine, canvas, chart,
 * constant and TeeProCo units first. Next it hands Finalization over as a _FinalizeHandler, and
 * then it calls RegisterPyramidSeries. Both methods use the same class reference,
 * TPyramidSeries.aca.cph.
 */
namespace TeePyramid.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class TeePyramid
    {
        static TeePyramid()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeePyramid).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            // Finalization is wrapped and handed over before the series is added, so the removal
            // routine is in place before the registration it undoes.
            System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            RegisterPyramidSeries();
        }

        public static void Finalization()
        {
            // A one-element array is built because UnRegisterTeeSeries takes an array. It must
            // hold the same class that RegisterPyramidSeries registers.
            TeEngine.TChartSeries.SeriesClass[] seriesClasses = new TeEngine.TChartSeries.SeriesClass[] { (TeEngine.TChartSeries.SeriesClass) TPyramidSeries.aca.cph };
            Chart.Units.Chart.UnRegisterTeeSeries(seriesClasses);
        }

        public static void RegisterPyramidSeries()
        {
            // Files the class under the TeeMsg_GalleryPyramid label inside the
            // TeeMsg_GalleryExtended group, and passes the trailing 2 through unchanged.
            Chart.Units.Chart.RegisterTeeSeries((TeEngine.TChartSeries.SeriesClass) TPyramidSeries.aca.cph, TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid, TeeConst.Units.TeeConst.TeeMsg_GalleryExtended, 2);
        }
    }
}
