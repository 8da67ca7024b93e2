namespace com.ixtevio {
  using System;
  using System.ComponentModel;
  
  
  /// <summary>
  ///Contains the annotation attributes associated with a 
  ///            LineGeometry2d object.
  /// traceIndex: trace index
  /// x: x coordinate point.
  /// y: y coordinate point.
  ///</summary>
  [Description("Contains the annotation attributes associated with a  LineGeometry2d object.\n traceIndex: trace index\n x: x coordinate point.\n y: y coordinate point.\ncdp of line 2d annotation\nshotPoint of line 2d annotations")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public partial class Line2dAnnotation : ILine2dAnnotation, System.IDisposable {
    
    /// <summary>
    /// Pointer to the native record. Every accessor reads through it without a null check, and
    /// traceIndex reads from offset zero.
    /// </summary>
    private unsafe galrinia_Line2dAnnotation* _unmanaged;
  }
}
