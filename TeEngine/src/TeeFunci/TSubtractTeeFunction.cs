/*
 * Subtracts the values of several series at one point index. The inherited CalculateMany seeds
 * with the first usable series and applies CalculateValue for each later one. The nested factory
 * creates instances under the many-series factory.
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
public partial class TSubtractTeeFunction : TManySeriesTeeFunction
{
  protected internal override double CalculateValue([In] double AResult, [In] double AValue)
  {
    // Order matters: values 10, 3 and 2 give (10-3)-2 = 5, so the first series with a value at the
    // index is the one subtracted from.
    double result = AResult - AValue;
    return result;
  }

  static TSubtractTeeFunction()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFunci.Units.TeeFunci).TypeHandle);
  }

  public TSubtractTeeFunction(Component AOwner) : base(AOwner)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class SubtractTeeFunctionFactory : TManySeriesTeeFunction.ManySeriesTeeFunctionFactory
  {
    public SubtractTeeFunctionFactory()
    {
      this.FInstanceTypeHandle = typeof(TSubtractTeeFunction).TypeHandle;
      this.FClassParent = TManySeriesTeeFunction.ManySeriesTeeFunctionFactory.cej;
    }

    static SubtractTeeFunctionFactory()
    {
      TSubtractTeeFunction.SubtractTeeFunctionFactory.cei = new TSubtractTeeFunction.SubtractTeeFunctionFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSubtractTeeFunction).TypeHandle);
    }

    public override object CreateInstance(Component AOwner)
    {
      object result = new TSubtractTeeFunction(AOwner);
      return result;
    }
  } // !SubtractTeeFunctionFactory

} // !TSubtractTeeFunction

} // !TeeFunci
