/*
 * Builds a gradient for chart legends with its own defaults, plus a factory that creates it. The
 * constructor sets the direction and both colours, then stores the caller's change callback. The
 * redeclared properties only forward to the base gradient, so they can carry designer attributes.
 * The nested factory's static constructor creates one instance of itself and forces the gradient's
 * class constructor, which in turn forces the Chart unit's.
 */
namespace Chart
{

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using TeCanvas;

[TUnitNameAttribute("Chart")]
public partial class TChartLegendGradient : TTeeGradient
{
  public TChartLegendGradient(TNotifyEvent ChangedEvent) : base(ChangedEvent)
  {
    // IChanged is cleared first and the callback is stored last, so the caller's ChangedEvent is
    // not held while the defaults below are assigned.
    this.IChanged = null;
    this.Direction = TGradientDirection.gdRightLeft;
    this.EndColor = (TColor)16777215;
    this.StartColor = (TColor)12632256;
    this.IChanged = ChangedEvent;
  }

  [Browsable(true)]
  [DefaultValue((short)3)]
  public new TGradientDirection Direction
  {
    get { TGradientDirection result = base.Direction; return result; }
    set { base.Direction = value; }
  }

  /// <summary>
  /// This DefaultValue and the one on StartColor match the colours the constructor assigns. Keep
  /// each pair in step, or a designer will treat the constructor's colour as a changed value.
  /// </summary>
  [Browsable(true)]
  [DefaultValue((int)16777215)]
  public new TColor EndColor
  {
    get { TColor result = base.EndColor; return result; }
    set { base.EndColor = value; }
  }

  [Browsable(true)]
  [DefaultValue((int)12632256)]
  public new TColor StartColor
  {
    get { TColor result = base.StartColor; return result; }
    set { base.StartColor = value; }
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class ChartLegendGradientFactory : TTeeGradient.GradientKind
  {
    public ChartLegendGradientFactory()
    {
      this.FInstanceTypeHandle = typeof(TChartLegendGradient).TypeHandle;
      this.FClassParent = TTeeGradient.GradientKind.Standard;
    }

    static ChartLegendGradientFactory()
    {
      TChartLegendGradient.ChartLegendGradientFactory.cec = new TChartLegendGradient.ChartLegendGradientFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartLegendGradient).TypeHandle);
    }

    public override object CreateInstance(TNotifyEvent ChangedEvent)
    {
      object result = new TChartLegendGradient(ChangedEvent);
      return result;
    }
  } // !ChartLegendGradientFactory

  static TChartLegendGradient()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
  }

} // !TChartLegendGradient

} // !Chart
