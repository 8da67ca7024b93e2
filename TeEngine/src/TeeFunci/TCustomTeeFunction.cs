/*
 * Generates a series from a user callback rather than from source data. AddPoints clears the
 * owning series and asks OnCalculate for a Y at each of NumPoints X positions, starting at StartX
 * and stepping by Period. The event keeps a single handler in FCalculate, so adding one replaces
 * any earlier handler. The X property exposes the X currently being calculated, and the factory
 * names TCustomFunctionEditor as its editor class.
 */
namespace TeeFunci
{

using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using TeCanvas;
using TeeEngine;
using System.ComponentModel;

[TUnitNameAttribute("TeeFunci")]
public partial class TCustomTeeFunction : TTeeFunction
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class CustomTeeFunctionFactory : TTeeFunction.FunctionClass
  {
    public CustomTeeFunctionFactory()
    {
      this.FInstanceTypeHandle = typeof(TCustomTeeFunction).TypeHandle;
      this.FClassParent = TTeeFunction.FunctionClass.ccy;
    }

    static CustomTeeFunctionFactory()
    {
      TCustomTeeFunction.CustomTeeFunctionFactory.cep = new TCustomTeeFunction.CustomTeeFunctionFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomTeeFunction).TypeHandle);
    }

    protected internal override string GetEditorClass()
    {
      string result = "TCustomFunctionEditor";
      return result;
    }

    public override object CreateInstance(Component AOwner)
    {
      object result = new TCustomTeeFunction(AOwner);
      return result;
    }
  } // !CustomTeeFunctionFactory

  public TCustomTeeFunction(Component AOwner) : base(AOwner)
  {
    this.NoSourceRequired = true;
    this.Period = 1.0;
    this.FNumPoints = 100;
  }

  public override void AddPoints(TChartSeries Source)
  {
    double XValue;
    int Remaining;
    double Y = default(double);
    // With no handler the series is left untouched, not cleared.
    if (this.FCalculate != null)
    {
      this.ParentSeries.Clear();
      // Remaining counts down, so exactly NumPoints points are added, and zero or a negative count
      // adds none. For example, StartX 2, Period 0.5 and NumPoints 3 give X values 2, 2.5 and 3.
      for (XValue = this.FStartX, Remaining = this.FNumPoints; 
            Remaining > 0; --Remaining, XValue += this.Period)
      {
        // FX is set before the call and read back after it, so a handler that assigns X moves this
        // point. The next step still advances from XValue.
        this.FX = XValue;
        this.FCalculate(this, XValue, ref Y);
        // When the series does not mark Y as mandatory, the arguments are swapped: the calculated
        // value goes in the first slot and the position in the second.
        if (this.ParentSeries.YMandatory)
          this.ParentSeries.AddXY(this.FX, Y, "", (TColor)536870912);
        else
          this.ParentSeries.AddXY(Y, this.FX, "", (TColor)536870912);
      }
    }
  }

  [Browsable(false)]
  public double X
  {
    get { double result = this.FX; return result; }
    set { this.FX = value; }
  }

  [Browsable(true)]
  public int NumPoints
  {
    get { int result = this.FNumPoints; return result; }
    set { this.FNumPoints = value; }
  }

  [Browsable(true)]
  public double StartX
  {
    get { double result = this.FStartX; return result; }
    set { this.FStartX = value; }
  }

  public event TCalculateEvent OnCalculate
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add
    {
      this.set_OnCalculate(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove
    {
      // Only the stored handler is cleared; removing any other delegate leaves FCalculate as it
      // is.
      if (this.FCalculate == value)
        this.set_OnCalculate(null);
    }
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TCalculateEvent get_OnCalculate()
  {
    TCalculateEvent result = this.FCalculate;
    return result;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnCalculate(TCalculateEvent Value)
  {
    this.FCalculate = Value;
  }

  static TCustomTeeFunction()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFunci.Units.TeeFunci).TypeHandle);
  }

} // !TCustomTeeFunction

} // !TeeFunci
