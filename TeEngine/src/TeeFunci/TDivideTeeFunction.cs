/*
 * Divides series values point by point. The inherited CalculateMany seeds with the first series
 * that has a value at the index and divides that by each later one through CalculateValue. The
 * nested factory creates instances and names the many-series factory as its parent.
 */
namespace TeeFunci
{

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using TeCanvas;
using TeeEngine;

[TUnitNameAttribute("TeeFunci")]
public partial class TDivideTeeFunction : TManySeriesTeeFunction
{
  protected internal override double CalculateValue([In] double AResult, [In] double AValue)
  {
    double result;
    // A zero divisor leaves the running result unchanged instead of dividing. For example, 12, 0
    // and 3 give 12, then 12, then 4.
    if (AValue == 0.0)
      result = AResult;
    else
      result = AResult / AValue;
    return result;
  }

  static TDivideTeeFunction()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFunci.Units.TeeFunci).TypeHandle);
  }

  public TDivideTeeFunction(Component AOwner) : base(AOwner)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class DivideTeeFunctionFactory : TManySeriesTeeFunction.ManySeriesTeeFunctionFactory
  {
    public DivideTeeFunctionFactory()
    {
      this.FInstanceTypeHandle = typeof(TDivideTeeFunction).TypeHandle;
      this.FClassParent = TManySeriesTeeFunction.ManySeriesTeeFunctionFactory.cej;
    }

    static DivideTeeFunctionFactory()
    {
      TDivideTeeFunction.DivideTeeFunctionFactory.cel = new TDivideTeeFunction.DivideTeeFunctionFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDivideTeeFunction).TypeHandle);
    }

    public override object CreateInstance(Component AOwner)
    {
      object result = new TDivideTeeFunction(AOwner);
      return result;
    }
  } // !DivideTeeFunctionFactory

} // !TDivideTeeFunction

} // !TeeFunci
