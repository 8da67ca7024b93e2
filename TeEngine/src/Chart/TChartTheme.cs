/*
 * Provides a base chart theme that walks a chart's axes, plus the persistence and class-inspection
 * plumbing it needs as an IPersistent object. Apply visits each entry of the chart's Axes list and
 * then each of CustomAxes, handing every axis to ChangeAxis. ChangeAxis does nothing here, so a
 * derived theme supplies the per-axis changes by overriding it. The explicit IPersistent members
 * forward to protected virtual methods, and those, like the remaining public members, delegate to
 * TPersistentHelper or TObjectHelper. The nested ChartThemeClass creates themes with or without a
 * chart.
 */
namespace Chart
{

using System;
using Borland.Delphi;
using Borland.Vcl;
using TeeEngine;
using System.Reflection;
using System.Runtime.InteropServices;

[TUnitNameAttribute("Chart")]
public partial class TChartTheme : MarshalByRefObject, IPersistent
{
  [ComVisible(false)]
  [TUnitNameAttribute("Chart")]
  [CLSCompliant(false)]
  public partial class ChartThemeClass : ClassReference
  {
    public ChartThemeClass()
    {
      FInstanceTypeHandle = typeof(TChartTheme).TypeHandle;
    }

    /// <summary>
    /// Creates the shared ChartThemeClass instance and forces TChartTheme's static constructor,
    /// which in turn forces the Chart unit's.
    /// </summary>
    static ChartThemeClass()
    {
      TChartTheme.ChartThemeClass.ced = new TChartTheme.ChartThemeClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartTheme).TypeHandle);
    }

    public virtual object CreateInstance(TCustomChart AChart)
    {
      object result = new TChartTheme(AChart);
      return result;
    }

    public virtual object CreateInstance()
    {
      object result = new TChartTheme();
      return result;
    }
  } // !ChartThemeClass

  /// <summary>
  /// Per-axis hook called by Apply for built-in and custom axes alike; the empty body means the
  /// base theme leaves every axis unchanged.
  /// </summary>
  protected internal virtual void ChangeAxis(TChartAxis Axis)
  {
  }

  /// <summary>
  /// The parameterless constructor runs first, so TPersistentHelper.Create has already run by the
  /// time Chart is assigned.
  /// </summary>
  public TChartTheme(TCustomChart AChart) : this()
  {
    this.Chart = AChart;
  }

  public virtual void Apply()
  {
    // Without a chart there are no axes to walk, and Apply does nothing.
    if ((object)this.Chart != null)
    {
      {
        int Last;
        int I;
        // Last is Count minus one, so an empty list gives Last = -1 and the body never runs.
        // Built-in Axes are always handled before CustomAxes.
        for (I = 0, Last = this.Chart.Axes.Count - 1; I <= Last; I++)
          this.ChangeAxis(this.Chart.Axes[I]);
      }

      {
        int Last;
        int I;
        for (I = 0, Last = this.Chart.CustomAxes.Count - 1; I <= Last; I++)
          this.ChangeAxis(this.Chart.CustomAxes[I]);
      }
    }
  }

  public virtual string Description()
  {
    string result = TeeConst.Units.TeeConst.TeeMsg_ThemeDefault;
    return result;
  }

  protected internal virtual void AssignTo(MarshalByRefObject Dest)
  {
    TPersistentHelper.AssignTo(this, Dest);
  }

  /// <summary>
  /// The explicit interface members forward to the protected virtual versions, so a derived theme
  /// can override them and callers going through IPersistent still reach the override.
  /// </summary>
  void IPersistent.AssignTo(MarshalByRefObject Dest)
  {
    this.AssignTo(Dest);
  }

  protected internal virtual void DefineProperties(TFiler Filer)
  {
    TPersistentHelper.DefineProperties(this, Filer);
  }

  void IPersistent.DefineProperties(TFiler Filer)
  {
    this.DefineProperties(Filer);
  }

  protected internal virtual MarshalByRefObject GetOwner()
  {
    MarshalByRefObject result;
    result = TPersistentHelper.GetOwner(this);
    return result;
  }

  MarshalByRefObject IPersistent.GetOwner()
  {
    MarshalByRefObject result = this.GetOwner();
    return result;
  }

  static TChartTheme()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
  }

  public TChartTheme()
  {
    TPersistentHelper.Create(this);
  }

  public virtual void Assign(MarshalByRefObject Source)
  {
    TPersistentHelper.Assign(this, Source);
  }

  public virtual string GetNamePath()
  {
    string result = TPersistentHelper.GetNamePath(this);
    return result;
  }

  public virtual IDesignerNotify GetRootDesigner()
  {
    IDesignerNotify result = TPersistentHelper.GetRootDesigner(this);
    return result;
  }

  public void Free()
  {
    TObjectHelper.Free(this);
  }

  [return: TAliasTypeAttribute(typeof(ClassReference))]
  public ClassReference ClassType()
  {
    return TObjectHelper.ClassType(this);
  }

  [TMethodAttribute(4u)]
  public static string ClassName(ChartThemeClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }

  [TMethodAttribute(4u)]
  public static bool ClassNameIs(ChartThemeClass Self, [In] string Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethodAttribute(4u)]
  [return: TAliasTypeAttribute(typeof(ClassReference))]
  public static ClassReference ClassParent(ChartThemeClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }

  [TMethodAttribute(4u)]
  public static Type ClassInfo(ChartThemeClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }

  [TMethodAttribute(4u)]
  public static bool InheritsFrom(ChartThemeClass Self, ClassReference AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }

  [TMethodAttribute(4u)]
  public static MemberInfo MethodAddress(ChartThemeClass Self, [In] string AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethodAttribute(4u)]
  public static string MethodName(ChartThemeClass Self, MemberInfo ACode)
  {
    return TObjectHelper.MethodName(Self, ACode);
  }

  public object FieldAddress([In] string AName)
  {
    return TObjectHelper.FieldAddress(this, AName);
  }

  public void Dispatch(ref object Message)
  {
    TObjectHelper.Dispatch(this, ref Message);
  }
} // !TChartTheme

} // !Chart
