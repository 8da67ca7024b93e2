/*
 * Finds the smallest value, either over an index range of one series (Calculate) or across several
 * series at one point index (CalculateMany). Both read numbers through ValueList, so the value
 * list it picks decides what is compared. The nested factory creates instances.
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
public partial class TLowTeeFunction : TTeeFunction
{
  public override double Calculate(TChartSeries SourceSeries, int FirstIndex, 
    int LastIndex)
  {
    int Last;
    int I;
    double tmp;
    double Result;
    TChartValueList Values;
    Values = this.ValueList(SourceSeries);
    // FirstIndex -1 stands for the whole list, whose MinValue is taken without a scan.
    if (FirstIndex == -1)
      Result = Values.MinValue;
    else
    {
      // The value at FirstIndex seeds the minimum, so ranges above zero work. If LastIndex is
      // below FirstIndex, nothing is read and 0 is returned. Values 4, 1 and 6 over 0..2 give 1.
      Result = 0;
      for (I = FirstIndex, Last = LastIndex; I <= Last; I++)
      {
        tmp = Values.Value[I];
        if (I == FirstIndex)
          Result = tmp;
        else if (tmp < Result)
          Result = tmp;
      }
    }

    return Result;
  }

  public override double CalculateMany(TList SourceSeriesList, int ValueIndex)
  {
    TChartValueList V;
    double tmp;
    double Result = 0;
    {
      int Last;
      int I;
      for (I = 0, Last = SourceSeriesList.Count - 1; I <= Last; I++)
      {
        V = this.ValueList(SourceSeriesList[I] as TChartSeries);
        // A series too short to hold ValueIndex is skipped, and an empty series list returns 0.
        if (V.Count > ValueIndex)
        {
          tmp = V.Value[ValueIndex];
          if (I == 0 || tmp < Result)
            Result = tmp;
        }
      }
    }

    return Result;
  }

  static TLowTeeFunction()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFunci.Units.TeeFunci).TypeHandle);
  }

  public TLowTeeFunction(Component AOwner) : base(AOwner)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class LowTeeFunctionFactory : TTeeFunction.FunctionClass
  {
    public LowTeeFunctionFactory()
    {
      this.FInstanceTypeHandle = typeof(TLowTeeFunction).TypeHandle;
      this.FClassParent = TTeeFunction.FunctionClass.ccy;
    }

    static LowTeeFunctionFactory()
    {
      TLowTeeFunction.LowTeeFunctionFactory.cen = new TLowTeeFunction.LowTeeFunctionFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLowTeeFunction).TypeHandle);
    }

    public override object CreateInstance(Component AOwner)
    {
      object result = new TLowTeeFunction(AOwner);
      return result;
    }
  } // !LowTeeFunctionFactory

} // !TLowTeeFunction

} // !TeeFunci
