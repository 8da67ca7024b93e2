/*
 * Registers a set of chart functions and series types with Chart.Units.Chart, with one sealed
 * class per namespace. Each static constructor forces other units' class constructors to run,
 * passes the class's own Finalization method to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75, and then calls its Register method.
 * Each Register call passes a class value, a display name from TeeProCo and, for most calls, a
 * gallery category. Finalization rebuilds the same class values in the same order and passes them
 * to UnRegisterTeeFunctions or UnRegisterTeeSeries. Nothing is registered until code first touches
 * a class, because that is what starts its static constructor.
 */
using System;
using Borland.Vcl;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl.Units;
using TeEngine;
using TeEngine.Units;
using Series.Units;
using TeCanvas.Units;
using Chart.Units;
using System.Drawing;
using CandleCh.Units;
using TeeProcs.Units;
namespace StatChar.Units{
  /// <summary>
  /// Holds no state. It exists so that its static constructor can register the statistical and
  /// financial functions and the two histogram series types.
  /// </summary>
  public sealed class StatChar{
    /// <summary>
    /// Runs once per application domain, the first time any static member of StatChar is used, so
    /// registration depends on something in the program touching this type. The order is fixed:
    /// dependencies first, then the finalize handler, then registration.
    /// </summary>
    static StatChar(){
      // Asking the runtime to run StatChar's own class constructor from inside that constructor
      // does nothing more, because the runtime treats an initialization already in progress on the
      // same thread as complete.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StatChar).TypeHandle);
      // Each RunClassConstructor call makes sure that unit's static constructor has run before
      // StatChar reads from it. Registration below reads Chart.Units.Chart, TeeProCo and TeeConst
      // members, and those must be initialized first. If two units force each other, the runtime
      // returns at once for the one already in progress, so the listed order decides which runs
      // first.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CandleCh.Units.CandleCh).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
      // TeeConst and TeeProCo supply every message string that is passed below. Their static
      // constructors must have run, or the fields read during registration could still hold
      // default values.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
      // Chart.Units.Chart owns the registration lists that RegisterStatFunctions fills, so it is
      // initialized last, right before the handler and the registration.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
      // Wraps Finalization in a _FinalizeHandler delegate and hands it over before any
      // registration runs, so the handler is already in place by the time the first class is
      // registered.
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      // An outside call to RegisterStatFunctions also triggers this constructor first, which has
      // already registered everything. That call therefore registers the same classes a second
      // time.
      RegisterStatFunctions();
    }
    /// <summary>
    /// Undoes RegisterStatFunctions. It lists the same 14 function classes, in registration order,
    /// and then the same 2 series classes. A class added to RegisterStatFunctions needs a matching
    /// entry here, with the array size raised to match.
    /// </summary>
    public static void Finalization(){
      // The size 14 must equal the number of slots filled below. A smaller size throws
      // IndexOutOfRangeException, and a larger one leaves null entries in the array handed to
      // UnRegisterTeeFunctions.
      TTeeFunction.FunctionClass[] loc0 = new TTeeFunction.FunctionClass[14];
      loc0[0] = TMovingAverageFunction.MovingAverageFunctionFactory.cln;
      loc0[1] = TExpMovAveFunction.xn.cky;
      loc0[2] = TExpAverageFunction.xo.ckz;
      loc0[3] = TMomentumFunction.xq.cla;
      loc0[4] = TMomentumDivFunction.xr.clb;
      loc0[5] = TStdDeviationFunction.xs.clc;
      loc0[6] = TRMSFunction.xt.cld;
      loc0[7] = TMACDFunction.xu.cle;
      loc0[8] = TStochasticFunction.xw.clf;
      loc0[9] = TBollingerFunction.xx.clg;
      loc0[10] = TCrossPointsFunction.xy.clh;
      loc0[11] = TPerformanceFunction.xz.cli;
      loc0[12] = TVarianceFunction.VarianceFunctionFactory.clj;
      loc0[13] = TPerimeterFunction.PerimeterFunctionFactory.clk;
      // Functions are unregistered before series, which reverses the order that
      // RegisterStatFunctions uses.
      Chart.Units.Chart.UnRegisterTeeFunctions(loc0);
      // Two slots, one for each histogram series type registered at the end of
      // RegisterStatFunctions.
      TChartSeries.SeriesClass[] loc1 = new TChartSeries.SeriesClass[2];
      loc1[0] = THistogramSeries.HistogramSeriesFactoryBase.cll;
      loc1[1] = THorizHistogramSeries.HorizHistogramSeriesFactory.clm;
      Chart.Units.Chart.UnRegisterTeeSeries(loc1);
    }
    /// <summary>
    /// Registers 14 functions and then 2 series. Seven of the functions go under the TeeProCo
    /// financial gallery message and seven under the TeeConst extended gallery message. Both
    /// histogram series go under the TeeProCo stats gallery message. Every call passes 1 as the
    /// last argument.
    /// </summary>
    public static void RegisterStatFunctions(){
      // The arguments are the function class value, its display name message, the gallery category
      // message and a trailing number. This call puts the moving average function in the financial
      // category.
      Chart.Units.Chart.RegisterTeeFunction(TMovingAverageFunction.MovingAverageFunctionFactory.cln,TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage,TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial,1);
      Chart.Units.Chart.RegisterTeeFunction(TExpMovAveFunction.xn.cky,TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve,TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial,1);
      // The category for this function comes from TeeConst, not TeeProCo, unlike the financial
      // entries around it. The same holds for standard deviation, RMS, cross points, performance,
      // variance and perimeter.
      Chart.Units.Chart.RegisterTeeFunction(TExpAverageFunction.xo.ckz,TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,1);
      Chart.Units.Chart.RegisterTeeFunction(TMomentumFunction.xq.cla,TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum,TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial,1);
      Chart.Units.Chart.RegisterTeeFunction(TMomentumDivFunction.xr.clb,TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv,TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial,1);
      Chart.Units.Chart.RegisterTeeFunction(TStdDeviationFunction.xs.clc,TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,1);
      Chart.Units.Chart.RegisterTeeFunction(TRMSFunction.xt.cld,TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,1);
      Chart.Units.Chart.RegisterTeeFunction(TMACDFunction.xu.cle,TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD,TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial,1);
      Chart.Units.Chart.RegisterTeeFunction(TStochasticFunction.xw.clf,TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic,TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial,1);
      Chart.Units.Chart.RegisterTeeFunction(TBollingerFunction.xx.clg,TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger,TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial,1);
      Chart.Units.Chart.RegisterTeeFunction(TCrossPointsFunction.xy.clh,TeeProCo.Units.TeeProCo.TeeMsg_FunctionCross,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,1);
      Chart.Units.Chart.RegisterTeeFunction(TPerformanceFunction.xz.cli,TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerf,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,1);
      Chart.Units.Chart.RegisterTeeFunction(TVarianceFunction.VarianceFunctionFactory.clj,TeeProCo.Units.TeeProCo.TeeMsg_FunctionVariance,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,1);
      Chart.Units.Chart.RegisterTeeFunction(TPerimeterFunction.PerimeterFunctionFactory.clk,TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerimeter,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,1);
      // RegisterTeeSeries takes a TChartSeries.SeriesClass, so the factory value is cast
      // explicitly before it is passed along with its name and category messages.
      Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)(THistogramSeries.HistogramSeriesFactoryBase.cll),TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram,TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats,1);
      Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)(THorizHistogramSeries.HorizHistogramSeriesFactory.clm),TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizHistogram,TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats,1);
    }
  }
}
namespace CurvFitt.Units{
  /// <summary>
  /// Registers four curve-fitting and correlation functions in the same way as StatChar, with no
  /// series types.
  /// </summary>
  public sealed class CurvFitt{
    /// <summary>
    /// Also forces StatChar's constructor, so StatChar's 14 functions and 2 series are registered
    /// before the four functions below. TeePoly is forced too, though nothing in this class reads
    /// from it directly.
    /// </summary>
    static CurvFitt(){
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CurvFitt).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePoly.Units.TeePoly).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StatChar.Units.StatChar).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
      // The handler is passed before registration, as in the other units. Here Finalization
      // unregisters only functions, because this unit registers no series.
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      RegisterCurveFittingFunctions();
    }
    /// <summary>
    /// Lists the four function classes in the same order that RegisterCurveFittingFunctions uses,
    /// sized exactly 4. Each must match a registered entry for UnRegisterTeeFunctions to remove it.
    /// </summary>
    public static void Finalization(){
      TTeeFunction.FunctionClass[] loc0 = new TTeeFunction.FunctionClass[4];
      loc0[0] = TCurveFittingFunction.CurveFittingFunctionFactory.clo;
      loc0[1] = TTrendFunction.TrendFunctionFactory.clp;
      loc0[2] = TExpTrendFunction.ExpTrendFunctionFactory.clr;
      loc0[3] = TCorrelationFunction.CorrelationFunctionFactory.cls;
      Chart.Units.Chart.UnRegisterTeeFunctions(loc0);
    }
    /// <summary>
    /// All four functions go under the TeeConst extended gallery message and each passes 1. The
    /// display names all come from TeeProCo.
    /// </summary>
    public static void RegisterCurveFittingFunctions(){
      Chart.Units.Chart.RegisterTeeFunction(TCurveFittingFunction.CurveFittingFunctionFactory.clo,TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,1);
      Chart.Units.Chart.RegisterTeeFunction(TTrendFunction.TrendFunctionFactory.clp,TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,1);
      Chart.Units.Chart.RegisterTeeFunction(TExpTrendFunction.ExpTrendFunctionFactory.clr,TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,1);
      Chart.Units.Chart.RegisterTeeFunction(TCorrelationFunction.CorrelationFunctionFactory.cls,TeeProCo.Units.TeeProCo.TeeMsg_FunctionCorrelation,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,1);
    }
    /// <summary>
    /// Groups a TTypeFitting value and a TTrendStyle value, each held in a private field named
    /// after its own type.
    /// </summary>
    internal class FittingStyles{
      private TTypeFitting TTypeFitting;
      private TTrendStyle TTrendStyle;
    }
  }
}
namespace TeePolar.Units{
  /// <summary>
  /// Registers three polar-style series types and no functions.
  /// </summary>
  public sealed class TeePolar{
    static TeePolar(){
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePolar).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      // Registration follows the handler hand-off, so Finalization is in place before any series
      // is listed.
      RegisterPolarSeries();
    }
    /// <summary>
    /// Unregisters the polar, radar and polar bar series in registration order. The array size of 3
    /// must match the three calls in RegisterPolarSeries.
    /// </summary>
    public static void Finalization(){
      TChartSeries.SeriesClass[] loc0 = new TChartSeries.SeriesClass[3];
      loc0[0] = TPolarSeries.PolarSeriesFactory.SharedInstance;
      loc0[1] = TRadarSeries.yo.clx;
      loc0[2] = TPolarBarSeries.PolarBarSeriesCreator.cly;
      Chart.Units.Chart.UnRegisterTeeSeries(loc0);
    }
    /// <summary>
    /// All three series go under the TeeConst extended gallery message and pass 2 as the last
    /// argument, where the other units here pass 1.
    /// </summary>
    public static void RegisterPolarSeries(){
      // The polar series class is read from PolarSeriesFactory.SharedInstance and cast to
      // TChartSeries.SeriesClass, as Finalization also uses it.
      Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)(TPolarSeries.PolarSeriesFactory.SharedInstance),TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,2);
      Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)(TRadarSeries.yo.clx),TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,2);
      Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)(TPolarBarSeries.PolarBarSeriesCreator.cly),TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolarBar,TeeConst.Units.TeeConst.TeeMsg_GalleryExtended,2);
    }
  }
}
namespace Bar3D.Units{
  /// <summary>
  /// Registers a single series type, the 3D bar series, in the TeeProCo samples gallery.
  /// </summary>
  public sealed class Bar3D{
    static Bar3D(){
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Bar3D).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      // This unit also forces the Messages, Forms and Dialogs units. Their class constructors run
      // here even though the code below reads nothing from them.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      RegisterBar3DSeries();
    }
    /// <summary>
    /// A one-element array holding the same class value that RegisterBar3DSeries registers.
    /// </summary>
    public static void Finalization(){
      TChartSeries.SeriesClass[] loc0 = new TChartSeries.SeriesClass[1];
      loc0[0] = TBar3DSeries.yr.clz;
      Chart.Units.Chart.UnRegisterTeeSeries(loc0);
    }
    public static void RegisterBar3DSeries(){
      // Category is the TeeProCo samples gallery message, shared with ImageBar, ImaPoint and
      // MyPoint. The last argument is 1.
      Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)(TBar3DSeries.yr.clz),TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D,TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples,1);
    }
  }
}
namespace TeeCount.Units{
  /// <summary>
  /// Registers a single count function through the basic-function path, not the gallery path used
  /// by the other units.
  /// </summary>
  public sealed class TeeCount{
    static TeeCount(){
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeCount).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      RegisterCountFunction();
    }
    /// <summary>
    /// Although registration goes through RegisterTeeBasicFunction, removal uses the same
    /// UnRegisterTeeFunctions call as the gallery functions, with a one-element array.
    /// </summary>
    public static void Finalization(){
      TTeeFunction.FunctionClass[] loc0 = new TTeeFunction.FunctionClass[1];
      loc0[0] = TCountTeeFunction.CountTeeFunctionCreator.cma;
      Chart.Units.Chart.UnRegisterTeeFunctions(loc0);
    }
    public static void RegisterCountFunction(){
      // RegisterTeeBasicFunction takes only the class value and a display name. No gallery
      // category or trailing number is passed, unlike RegisterTeeFunction.
      Chart.Units.Chart.RegisterTeeBasicFunction(TCountTeeFunction.CountTeeFunctionCreator.cma,TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount);
    }
  }
}
namespace ImageBar.Units{
  /// <summary>
  /// Registers the image bar series and offers a helper that loads a bitmap from a named resource.
  /// </summary>
  public sealed class ImageBar{
    static ImageBar(){
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ImageBar).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
      // TeeFilters is forced only by this unit. ImaPoint forces ImageBar, so loading ImaPoint also
      // brings TeeFilters in.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFilters.Units.TeeFilters).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      RegisterImageBarSeries();
    }
    /// <summary>
    /// Passes ABitmap and ResName straight to TeeProcs.TeeLoadBitmap, with an empty third argument.
    /// It adds no checks of its own, so a null bitmap or an unknown name reaches TeeLoadBitmap
    /// unchanged.
    /// </summary>
    public static void LoadBitmapFromResourceName(Borland.Vcl.TBitmap ABitmap,[In()] string ResName){
      TeeProcs.Units.TeeProcs.TeeLoadBitmap(ABitmap,ResName,"");
    }
    /// <summary>
    /// Removes the single series class that RegisterImageBarSeries adds.
    /// </summary>
    public static void Finalization(){
      TChartSeries.SeriesClass[] loc0 = new TChartSeries.SeriesClass[1];
      loc0[0] = TImageBarSeries.yt.cmb;
      Chart.Units.Chart.UnRegisterTeeSeries(loc0);
    }
    /// <summary>
    /// Registers the image bar series under the samples gallery, with its name message from
    /// TeeProCo.
    /// </summary>
    public static void RegisterImageBarSeries(){
      Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)(TImageBarSeries.yt.cmb),TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries,TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples,1);
    }
  }
}
namespace ImaPoint.Units{
  /// <summary>
  /// Registers two point series types, the image point series and the delta point series, in the
  /// samples gallery.
  /// </summary>
  public sealed class ImaPoint{
    static ImaPoint(){
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ImaPoint).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
      // Forcing ImageBar's constructor means the image bar series is registered before the two
      // series below.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ImageBar.Units.ImageBar).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      RegisterImagePointSeries();
    }
    /// <summary>
    /// Lists the image point class and then the delta point class, matching the order of
    /// RegisterImagePointSeries. The array size of 2 must track the number of registrations.
    /// </summary>
    public static void Finalization(){
      TChartSeries.SeriesClass[] loc0 = new TChartSeries.SeriesClass[2];
      loc0[0] = TImagePointSeries.ImagePointSeriesCreator.cmc;
      loc0[1] = TDeltaPointSeries.DeltaPointSeriesClass.cme;
      Chart.Units.Chart.UnRegisterTeeSeries(loc0);
    }
    /// <summary>
    /// Both series use TeeProCo name messages and the samples gallery message, each with 1 as the
    /// last argument.
    /// </summary>
    public static void RegisterImagePointSeries(){
      Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)(TImagePointSeries.ImagePointSeriesCreator.cmc),TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries,TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples,1);
      Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)(TDeltaPointSeries.DeltaPointSeriesClass.cme),TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries,TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples,1);
    }
    /// <summary>
    /// Holds one TDeltaImageStyle value in a private field that carries the same name as its type.
    /// </summary>
    internal class DeltaImageStyles{
      private TDeltaImageStyle TDeltaImageStyle;
    }
  }
}
namespace MyPoint.Units{
  /// <summary>
  /// Registers two series types in the samples gallery, a line-point series and a bar-join series.
  /// </summary>
  public sealed class MyPoint{
    static MyPoint(){
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MyPoint).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      RegisterMyPointSeries();
    }
    /// <summary>
    /// The array lists TMyPointSeries first and TBarJoinSeries second, the same order in which
    /// RegisterMyPointSeries adds them.
    /// </summary>
    public static void Finalization(){
      TChartSeries.SeriesClass[] loc0 = new TChartSeries.SeriesClass[2];
      loc0[0] = TMyPointSeries.MyPointSeriesClass.cmg;
      loc0[1] = TBarJoinSeries.yx.cmf;
      Chart.Units.Chart.UnRegisterTeeSeries(loc0);
    }
    /// <summary>
    /// The first series takes the gallery line-point name message and the second takes the bar-join
    /// name message. Both go under the samples gallery and pass 1.
    /// </summary>
    public static void RegisterMyPointSeries(){
      Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)(TMyPointSeries.MyPointSeriesClass.cmg),TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint,TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples,1);
      Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)(TBarJoinSeries.yx.cmf),TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin,TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples,1);
    }
  }
}
