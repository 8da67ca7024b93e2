/*
 * Registers the donut series class with the chart's series gallery when the TeeDonut class is
 * first initialized. It also supplies a Finalization routine that unregisters it and exposes a
 * byte constant. The static constructor first forces the chart, canvas, series and message units
 * to initialize. It then passes Finalization to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 and calls RegisterDonutSeries.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Menus;
using TeCanvas.Units;
using TeeProcs.Units;
using TeEngine.Units;
using Borland.Vcl.Dialogs;
using Chart.Units;
using Series.Units;
using TeeConst.Units;
using TeeCircularSeries.Units;
using TeeHoriBar.Units;
using Steema.TeeChart;
using TeeProCo.Units;

namespace TeeDonut.Units
{
    public sealed class TeeDonut
    {
        /// <summary>
        /// Compile-time constant with value 50. Because it is a const, its value is copied into any
        /// assembly that reads it, so changing it means rebuilding those callers.
        /// </summary>
        public const byte TeeDefaultDonutPercent = 50;
        
        /// <summary>
        /// Registration comes after all the RunClassConstructor calls, so the Series and Chart
        /// units are initialized before the donut class is added to Chart's registry.
        /// </summary>
        static TeeDonut()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeDonut).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Series.Units.Series).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            global::Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(TeeDonut.Finalization);
            TeeDonut.RegisterDonutSeries();
        }

        /// <summary>
        /// Unregisters through a one-element array holding the same DonutSeriesClass.Instance
        /// singleton used by RegisterDonutSeries.
        /// </summary>
        public static void Finalization()
        {
            global::TeEngine.TChartSeries.SeriesClass[] seriesClasses = new global::TeEngine.TChartSeries.SeriesClass[1];
            seriesClasses[0] = TDonutSeries.DonutSeriesClass.Instance;
            global::Chart.Units.Chart.UnRegisterTeeSeries(seriesClasses);
        }

        /// <summary>
        /// Adds the donut class with the caption TeeMsg_GalleryDonut on the TeeMsg_GalleryExtended
        /// page, passing 1 as the last argument.
        /// </summary>
        public static void RegisterDonutSeries()
        {
            global::Chart.Units.Chart.RegisterTeeSeries(TDonutSeries.DonutSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut, TeeConst.Units.TeeConst.TeeMsg_GalleryExtended, 1);
        }
    }
}
