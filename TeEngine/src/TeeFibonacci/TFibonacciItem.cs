/*
 * Holds one Fibonacci level as a numeric value plus a pen of its own. The pen is created through
 * the tool reached from the owning collection when the item is constructed, and it is freed in
 * Destroy. The pen reference is never replaced after construction: the Pen setter and Assign copy
 * into it through the pen's Assign, while Value is stored directly.
 */
using System.Runtime.InteropServices;

namespace TeeFibonacci {
[Borland.Delphi.TUnitNameAttribute("TeeFibonacci")]
public class TFibonacciItem : Borland.Vcl.TCollectionItem {
    internal TeCanvas.TChartPen FPen;
    
    internal double FValue;
    
    internal void SetPen([In] TeCanvas.TChartPen Value) {
        FPen.Assign(Value);
    }
    
    internal void SetValue([In] double Value) {
        FValue = Value;
    }
    
    public TFibonacciItem(Borland.Vcl.TCollection Collection) : 
            base(Collection) {
        // The collection passed in must be a TFibonacciLevels or this cast throws. Its ITool
        // creates the pen, so every item's pen comes from that collection's tool.
        FPen = (((TFibonacciLevels)(Collection))).ITool.CreateChartPen();
    }
    
    public override void Destroy() {
        // Disposed_ stops a second Destroy from freeing the pen twice. It is set only after the
        // base Destroy has run.
        if (! Disposed_) {
            FPen.Free();
            base.Destroy();
            Disposed_ = true;
        }
    }
    
    public override void Assign(System.MarshalByRefObject Source) {
        if (Source is TFibonacciItem) {
            TFibonacciItem tickSource = ((TFibonacciItem)(Source));
            // Pen is copied through the setter, which copies the source pen's settings into this
            // item's own pen, so each item's Destroy frees only the pen it created.
            Pen = tickSource.Pen;
            FValue = tickSource.FValue;
        }
        // The base Assign runs only for sources that are not Fibonacci items.
        else
        base.Assign(Source);
    }
    
    [System.ComponentModel.Browsable(true)]
    public TeCanvas.TChartPen Pen { get {
                                        TeCanvas.TChartPen result = FPen;
                                        return result;
                                    }
                                    [param: In] set {
                                        SetPen(value);
                                    } }
    
    [System.ComponentModel.Browsable(true)]
    public double Value { get {
                              double result = FValue;
                              return result;
                          }
                          [param: In] set {
                              SetValue(value);
                          } }
    /// <summary>
    /// Forces the TeeFibonacci unit's class constructor to run before this type is first used.
    /// </summary>
    static TFibonacciItem() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFibonacci.Units.TeeFibonacci).TypeHandle);
    }
}
}
