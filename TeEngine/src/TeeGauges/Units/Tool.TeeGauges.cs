/*
 * Adds the gauge series type to the chart series registry on first use of TeeGauges and removes it
 * at program exit. The static constructor initializes the units it depends on, queues Finalization
 * through AddExitProc, then calls RegisterGaugeSeries. Registration and removal both use
 * TGaugeSeries.GaugeSeriesClassFactory.Instance, so the class registered is the class removed.
 */
namespace TeeGauges.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Series.Units;
    using Chart.Units;
    using TeEngine.Units;
    using Borland.Vcl.Units;
    using TeCanvas.Units;
    using System.Drawing;
    using Borland.Vcl.Units;
    using TeeProcs.Units;
    using Borland.Vcl.Units;
    using TeeConst.Units;
    using TeeProCo.Units;

    public sealed class TeeGauges
    {
        static TeeGauges()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeGauges).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Series.Units.Series).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            // Queued ahead of RegisterGaugeSeries, so removal at shutdown is arranged even if
            // registration throws.
            Borland.Delphi.Units.System.AddExitProc(new _FinalizeHandler(Finalization));
            RegisterGaugeSeries();
        }

        /// <summary>
        /// A const: code compiled against it copies the value in, so changing it means rebuilding
        /// that code too; as a byte it must stay within 0 to 255.
        /// </summary>
        public const byte TeeHandDistance = 30;

        public static void RegisterGaugeSeries()
        {
            // The series class goes in with two message values from TeeProCo and the number 1, all
            // passed through unchanged to Chart.RegisterTeeSeries.
            global::Chart.Units.Chart.RegisterTeeSeries(TGaugeSeries.GaugeSeriesClassFactory.Instance, global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauge,
              global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauges, 1);
        }

        public static void Finalization()
        {
            global::TeEngine.TChartSeries.SeriesClass[] TmpClasses;

            // UnRegister Gauge Series
            TmpClasses = new global::TeEngine.TChartSeries.SeriesClass[1];
            TmpClasses[0] = TGaugeSeries.GaugeSeriesClassFactory.Instance;
            global::Chart.Units.Chart.UnRegisterTeeSeries(TmpClasses);
        }

        private sealed class GaugeStyleHolder
        {
            private THandStyle THandStyle;
        }
    }
}
