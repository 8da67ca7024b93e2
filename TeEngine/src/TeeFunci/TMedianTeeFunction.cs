/*
 * Computes the median of the first ICount values in tmp, which must already be in ascending order.
 * It also supplies a factory that builds the function for an owner component. Static constructors
 * chain so that unit initialisation runs first.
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
public partial class TMedianTeeFunction : TCustomSortedFunction
{
  /// <summary>
  /// Returns the middle value, or the mean of the two middle values when the count is even.
  /// </summary>
  protected internal override double CalcResult()
  {
    double result;
    int I;
    // A single value is returned directly.
    if (this.ICount == 1)
      result = this.tmp[0];
    else
    {
      I = this.ICount / 2;
      result = this.tmp[I];
      if ((this.ICount & 1) == 0)
        result = (result + this.tmp[I - 1]) * 0.5;
    }

    return result;
  }

  /// <summary>
  /// Redeclared only to publish the inherited IncludeNulls in the designer.
  /// </summary>
  [Browsable(true)]
  [DefaultValue((short)(-1))]
  public new bool IncludeNulls
  {
    get
    {
      bool result = base.IncludeNulls;
      return result;
    }

    [param: In]
    set
    {
      base.IncludeNulls = value;
    }
  }

  /// <summary>
  /// Runs the unit's class constructor before this class is used.
  /// </summary>
  static TMedianTeeFunction()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFunci.Units.TeeFunci).TypeHandle);
  }

  public TMedianTeeFunction(Component AOwner) : base(AOwner)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public partial class MedianTeeFunctionFactory : TCustomSortedFunction.qv
  {
    public MedianTeeFunctionFactory()
    {
      this.FInstanceTypeHandle = typeof(TMedianTeeFunction).TypeHandle;
      this.FClassParent = TCustomSortedFunction.qv.cer;
    }

    /// <summary>
    /// Creates the shared factory held in ceq, then initialises TMedianTeeFunction.
    /// </summary>
    static MedianTeeFunctionFactory()
    {
      TMedianTeeFunction.MedianTeeFunctionFactory.ceq = new TMedianTeeFunction.MedianTeeFunctionFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMedianTeeFunction).TypeHandle);
    }

    /// <summary>
    /// Each call returns a new function owned by AOwner.
    /// </summary>
    public override object CreateInstance(Component AOwner)
    {
      object result = new TMedianTeeFunction(AOwner);
      return result;
    }
  } // !MedianTeeFunctionFactory

} // !TMedianTeeFunction

} // !TeeFunci
