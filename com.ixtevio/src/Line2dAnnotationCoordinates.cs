namespace com.ixtevio {
  using System;
  using System.ComponentModel;
  
  
  /// <summary>
  ///Data values intended for depths.
  /// values: Data values intended for depths.
  /// type: Type of depth represented by 'values'.
  ///</summary>
  [Description("Data values intended for depths.\n values: Data values intended for depths.\n type: Type of depth represented by 'values'.")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public partial class Line2dAnnotationCoordinates : ILine2dAnnotationCoordinates, 
      System.IDisposable {
    
    /// <summary>
    /// Pointer to the native record. It is null until assigned, and the accessors hand it out
    /// unchecked.
    /// </summary>
    private unsafe galrinia_Line2dAnnotationCoordinates* _unmanaged;
  }
}
