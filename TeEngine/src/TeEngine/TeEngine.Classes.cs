/*
 * Declares small chart-engine support types: a designer hook whose refresh and repaint methods do
 * nothing until overridden, a series event holder, a list that owns its value lists, and a
 * chart-specific exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;


namespace TeEngine
{
  [TUnitName("TeEngine")]
  public class TTeeCustomDesigner 
  {
    virtual public void Refresh() 
    {
    }
    virtual public void Repaint() 
    {
    }
  }

  [TUnitName("TeEngine")]
  public class TTeeSeriesEvent : TeeProcs.TTeeEvent 
  {
    public TChartSeriesEvent Event;
    
  }

  [TUnitName("TeEngine")]
  public sealed class TChartValueLists : TList 
  {
    internal TChartValueList Get(int Index)
    {
      // The as-cast returns null when the stored item is not a value list, rather than throwing.
      return List[Index] as TChartValueList;
    }

    [IndexerName("ValueList")]
    [Browsable(false)]
    public TChartValueList this[int Index] 
    {
      get 
      {
        TChartValueList __result = Get(Index);
        return __result;
      }
    }
    
    public override void Clear() 
    {
      int ChartValueList_I;
      for ( ChartValueList_I = 0; ChartValueList_I <= Count - 1; ChartValueList_I++ )
      {
        // Each value list is freed before the base clear drops the references, so the collection
        // owns its elements.
        this[ChartValueList_I].Free();
      }
        base.Clear();
    }
  }

  [TUnitName("TeEngine")]
  public class ChartException : Exception 
  {
    public ChartException() {}
    public ChartException (String message) : base (message) {}
    public ChartException (String message, Exception innerException) : base (message, innerException) {}
    
  }

}
