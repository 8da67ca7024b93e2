/*
 * Registers the Bezier series class with the chart's series gallery when the TeeBezie class is
 * first initialized, and supplies a Finalization routine that removes it again. The static
 * constructor first forces the static constructors of the listed VCL, chart and series types to
 * run. It then passes Finalization to Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 and
 * calls RegisterBezierSeries. Both routines refer to the same BezierSeriesClassInfo.Instance
 * singleton.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Messages;
using Borland.Vcl.Menus;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.DBActns;
using Borland.Vcl.DBCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ImgList;
using Borland.Vcl.ActnList;
using Borland.Vcl.Db;
using Borland.Vcl.Buttons;
using Borland.Vcl.StdCtrls;
using TeePoly.Units;
using TeCanvas.Units;
using TeeProcs.Units;
using TeEngine.Units;
using Borland.Vcl.Dialogs;
using Chart.Units;
using Series.Units;
using TeeConst.Units;
using Steema.TeeChart;
using TeeProCo.Units;

namespace TeeBezie.Units
{
    public sealed class TeeBezie
    {
        /// <summary>
        /// The dependent types are initialized before registration. This ensures Chart's series
        /// registry and the TeeProCo and TeeConst caption constants are set up when
        /// RegisterBezierSeries reads and writes them.
        /// </summary>
        static TeeBezie()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeBezie).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Series.Units.Series).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            global::Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(TeeBezie.Finalization);
            TeeBezie.RegisterBezierSeries();
        }

        /// <summary>
        /// UnRegisterTeeSeries takes an array of series classes. Here the array has one element,
        /// the same Bezier class singleton that registration used.
        /// </summary>
        public static void Finalization()
        {
            global::TeEngine.TChartSeries.SeriesClass[] seriesClasses = new global::TeEngine.TChartSeries.SeriesClass[1];
            seriesClasses[0] = TBezierSeries.BezierSeriesClassInfo.Instance;
            global::Chart.Units.Chart.UnRegisterTeeSeries(seriesClasses);
        }

        /// <summary>
        /// Adds the Bezier class with the caption TeeMsg_GalleryBezier on the
        /// TeeMsg_GalleryExtended gallery page. The final argument 1 is passed to RegisterTeeSeries
        /// unchanged.
        /// </summary>
        public static void RegisterBezierSeries()
        {
            global::Chart.Units.Chart.RegisterTeeSeries(TBezierSeries.BezierSeriesClassInfo.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier, TeeConst.Units.TeeConst.TeeMsg_GalleryExtended, 1);
        }
    }
}
