/*
 * Initializes, in a fixed order, the runtime, VCL and TeeChart units that the chart and series
 * actions use, then calls an empty initializer. All of this happens in the static constructor of
 * TeeChartActions. Each RunClassConstructor call runs that type's static constructor only if it
 * has not run yet, so every listed unit is set up before InitializeChartActions is reached.
 * ChartActionTypes only declares fields of the action types, and nothing reads them.
 */
using Borland.Vcl;
using Borland.Delphi;
namespace TeeChartActions
{
    using Units;
    using TeEngine;
    using TeeComma;
    
namespace Units{
public sealed class TeeChartActions
{
  /// <summary>
  /// Calling RunClassConstructor on TeeChartActions from inside its own static constructor returns
  /// at once, because the runtime already treats the type as being initialized on this thread.
  /// </summary>
  static TeeChartActions() {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeChartActions).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EditChar.Units.EditChar).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePrevi.Units.TeePrevi).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEditPro.Units.TeeEditPro).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGene.Units.TeeEdiGene).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
  // Runs after every dependency above, but its body is empty, so the call changes nothing.
  InitializeChartActions();
  }
  /// <summary>
  /// Calling this from outside forces the static constructor, and with it the whole dependency
  /// chain, to run first. This is because a type with an explicit static constructor is initialized
  /// before any of its static members is used.
  /// </summary>
  static public void InitializeChartActions() { }
  /// <summary>
  /// Holds one field for each of the fifteen action types, the chart actions first and the series
  /// actions after. All start as null, no code here reads them, and warning 169 is switched off for
  /// that reason.
  /// </summary>
  private class ChartActionTypes {
    #pragma warning disable 169
    private TCustomChartAction TCustomChartAction = null;
    private TChartAction TChartAction = null;
    private TChartAction3D TChartAction3D = null;
    private TChartActionEdit TChartActionEdit = null;
    private TChartActionCopy TChartActionCopy = null;
    private TChartActionSave TChartActionSave = null;
    private TChartActionPrint TChartActionPrint = null;
    private TChartActionAxes TChartActionAxes = null;
    private TChartActionGrid TChartActionGrid = null;
    private TChartActionLegend TChartActionLegend = null;
    private TCustomSeriesAction TCustomSeriesAction = null;
    private TSeriesAction TSeriesAction = null;
    private TSeriesActionActive TSeriesActionActive = null;
    private TSeriesActionEdit TSeriesActionEdit = null;
    private TSeriesActionMarks TSeriesActionMarks = null;
    #pragma warning restore 169
  }

}
}
}
