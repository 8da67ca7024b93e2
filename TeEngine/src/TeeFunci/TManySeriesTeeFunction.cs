/*
 * Folds one point from several series into a single value. CalculateMany seeds with the first
 * series that has a value at ValueIndex and combines each later one through the virtual
 * CalculateValue. CalculateValue returns 0 here, so derived classes such as subtract, multiply and
 * divide supply the operation. Their factories name this class's factory as parent.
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
public partial class TManySeriesTeeFunction : TTeeFunction
{
  protected internal virtual double CalculateValue([In] double AResult, [In] double AValue)
  {
    double result = 0;
    return result;
  }

  public override double CalculateMany(TList SourceSeriesList, int ValueIndex)
  {
    TChartValueList V;
    double R;
    // First records whether a seed has been taken, so a short series at the front does not block
    // the next one from becoming the seed. With no usable series the result is 0.
    bool First = true;
    R = 0;
    {
      int Last;
      int I;
      for (I = 0, Last = SourceSeriesList.Count - 1; I <= Last; I++)
      {
        V = this.ValueList(SourceSeriesList[I] as TChartSeries);
        if (V.Count > ValueIndex)
          if (First)
          {
            R = V.Value[ValueIndex];
            First = false;
          }
          else
            R = this.CalculateValue(R, V.Value[ValueIndex]);
      }
    }

    return R;
  }

  static TManySeriesTeeFunction()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFunci.Units.TeeFunci).TypeHandle);
  }

  public TManySeriesTeeFunction(Component AOwner) : base(AOwner)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class ManySeriesTeeFunctionFactory : TTeeFunction.FunctionClass
  {
    public ManySeriesTeeFunctionFactory()
    {
      this.FInstanceTypeHandle = typeof(TManySeriesTeeFunction).TypeHandle;
      this.FClassParent = TTeeFunction.FunctionClass.ccy;
    }

    static ManySeriesTeeFunctionFactory()
    {
      TManySeriesTeeFunction.ManySeriesTeeFunctionFactory.cej = new TManySeriesTeeFunction.ManySeriesTeeFunctionFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TManySeriesTeeFunction).TypeHandle);
    }

    public override object CreateInstance(Component AOwner)
    {
      object result = new TManySeriesTeeFunction(AOwner);
      return result;
    }
  } // !ManySeriesTeeFunctionFactory

} // !TManySeriesTeeFunction

} // !TeeFunci
