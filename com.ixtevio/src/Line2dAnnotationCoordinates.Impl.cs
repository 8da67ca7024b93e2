/*
 * Holds a pointer to a native galrinia_Line2dAnnotationCoordinates and returns it through two
 * named getters and op_Implicit, each routed through the virtual unmanaged(). Dispose() runs
 * Dispose(true), which calls iji, then suppresses finalization.
 */
namespace com.ixtevio {
  using System;
  using System.ComponentModel;
  public unsafe partial class Line2dAnnotationCoordinates {
    [Description(@"Returns the pointer to the (unmanaged) wrapped galrinia_Line2dAnnotationCoordinates object.")]
    public galrinia_Line2dAnnotationCoordinates* line2dAnnotationCoordinates() {
      return unmanaged();
    }
    [Description(@"Returns the pointer to the (unmanaged) wrapped galrinia_Line2dAnnotationCoordinates object.")]
    public virtual galrinia_Line2dAnnotationCoordinates* unmanaged() {
      // Returns the stored field as is, with no null check on this path.
      return _unmanaged;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    [Description(@"Returns the pointer to the (unmanaged) wrapped galrinia_Line2dAnnotationCoordinates object.")]
    public galrinia_Line2dAnnotationCoordinates* op_Implicit() {
      return unmanaged();
    }
    protected virtual void Dispose(
                [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
                bool disposing) {
      // iji runs only when disposing is true, so a call with false does nothing here.
      if ((disposing == true)) {
        iji();
      }
    }
    public void Dispose() {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
