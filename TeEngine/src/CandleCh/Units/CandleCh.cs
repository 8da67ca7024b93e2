/*
 * Adds three financial series types (candle, volume, Darvas) and two financial functions (ADX,
 * RSI) to the chart gallery, and removes them again when the process exits. The static constructor
 * sets this up the first time the class is touched: it hooks process exit to Finalization, then
 * calls RegisterGalleryItems. Both methods work from the same five shared class references, so
 * their lists must stay in step.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Chart.Units;
using Series.Units;
using OHLChart.Units;
using TeEngine.Units;
using TeCanvas.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using TeeProCo.Units;
using TeeProCo.Units;
using Borland.Vcl.Units;
using TeeProCo.Units;
using TeeProcs.Units;
using TeeProCo.Units;
using TeeConst.Units;
using CandleCh.Units;

namespace CandleCh.Units
{
    ///<summary>
    ///<para>
    ///Extended Candle series for TeeChart.
    ///</para>
    ///</summary>
    public sealed class CandleCh
    {
        ///<summary>
        ///<para>
        ///Default width (in pixels) of the Candle "body" bar.
        ///</para>
        ///</summary>
        public const byte DefCandleWidth = (byte)4;

        /// <summary>
        /// Runs once, before the first use of a member. Reading the constant DefCandleWidth is
        /// compiled into the caller, so it does not trigger registration.
        /// </summary>
        static CandleCh()
        {
            // Hooked before registering, so each item added below has its removal in place for
            // process exit.
            AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
            RegisterGalleryItems();
        }

        public static void Finalization()
        {
            // Three slots, one per series registered in RegisterGalleryItems, all removed in one
            // UnRegisterTeeSeries call.
            TeEngine.TChartSeries.SeriesClass[] seriesClasses = new TeEngine.TChartSeries.SeriesClass[3];
            seriesClasses[0] = TCandleSeries.CandleSeriesClass.sharedCandleClass;
            seriesClasses[1] = TVolumeSeries.VolumeSeriesClass.sharedVolumeClass;
            seriesClasses[2] = TDarvasSeries.DarvasSeriesClass.sharedDarvasClass;
            Chart.Units.Chart.UnRegisterTeeSeries(seriesClasses);
            // Functions are unregistered apart from series, through their own two-slot array.
            TeEngine.TTeeFunction.FunctionClass[] functionClasses = new TeEngine.TTeeFunction.FunctionClass[2];
            functionClasses[0] = TADXFunction.AdxFunctionClass.sharedAdxClass;
            functionClasses[1] = TRSIFunction.RsiFunctionClass.sharedRsiClass;
            Chart.Units.Chart.UnRegisterTeeFunctions(functionClasses);
        }
        /// <summary>
        /// Each call passes a shared class reference, its gallery caption message and the common
        /// financial tab message. All five calls pass the same final argument of 1.
        /// </summary>
        public static void RegisterGalleryItems()
        {
            Chart.Units.Chart.RegisterTeeSeries(TCandleSeries.CandleSeriesClass.sharedCandleClass, TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial, 1);
            Chart.Units.Chart.RegisterTeeSeries(TVolumeSeries.VolumeSeriesClass.sharedVolumeClass, TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial, 1);
            Chart.Units.Chart.RegisterTeeSeries(TDarvasSeries.DarvasSeriesClass.sharedDarvasClass, TeeProCo.Units.TeeProCo.TeeMsg_GalleryDarvas, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial, 1);
            Chart.Units.Chart.RegisterTeeFunction(TADXFunction.AdxFunctionClass.sharedAdxClass, TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial, 1);
            Chart.Units.Chart.RegisterTeeFunction(TRSIFunction.RsiFunctionClass.sharedRsiClass, TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial, 1);
        }

        private sealed class CandleStyleFields
        {
            private TCandleStyle TCandleStyle;
            private TCandleColorStyle TCandleColorStyle;
            private TCandleItem TCandleItem;
            private TRSIStyle TRSIStyle;
        }
    }
}
