/*
 * Multiplies the values of several series at one point index. The inherited CalculateMany seeds
 * with the first usable series and applies CalculateValue for each later factor. The nested
 * factory creates instances under the many-series factory.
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
public partial class TMultiplyTeeFunction : TManySeriesTeeFunction
{
  protected internal override double CalculateValue([In] double AResult, [In] double AValue)
  {
    // Values 2, 3 and 4 at one index fold as 2*3 = 6, then 6*4 = 24. A series lacking that index
    // is skipped, not treated as zero.
    double result = AResult * AValue;
    return result;
  }

  static TMultiplyTeeFunction()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFunci.Units.TeeFunci).TypeHandle);
  }

  public TMultiplyTeeFunction(Component AOwner) : base(AOwner)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class MultiplyTeeFunctionFactory : TManySeriesTeeFunction.ManySeriesTeeFunctionFactory
  {
    public MultiplyTeeFunctionFactory()
    {
      this.FInstanceTypeHandle = typeof(TMultiplyTeeFunction).TypeHandle;
      this.FClassParent = TManySeriesTeeFunction.ManySeriesTeeFunctionFactory.cej;
    }

    static MultiplyTeeFunctionFactory()
    {
      TMultiplyTeeFunction.MultiplyTeeFunctionFactory.cek = new TMultiplyTeeFunction.MultiplyTeeFunctionFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMultiplyTeeFunction).TypeHandle);
    }

    public override object CreateInstance(Component AOwner)
    {
      object result = new TMultiplyTeeFunction(AOwner);
      return result;
    }
  } // !MultiplyTeeFunctionFactory

} // !TMultiplyTeeFunction

} // !TeeFunci
