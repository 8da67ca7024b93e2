/*
 * Holds a pointer to a native galrinia_Line2dAnnotation and exposes its leading int as traceIndex.
 * Every pointer getter returns what the virtual unmanaged() yields, so an override changes all
 * three. Dispose() calls ijh, then suppresses finalization.
 */
namespace com.ixtevio {
  using System;
  using System.ComponentModel;
  public unsafe partial class Line2dAnnotation {
    [Description("trace index")]
    public virtual uint traceIndex {
      get {
        // Reads the first four bytes of the native object as an int and casts it to uint, so a
        // stored -1 reads back as 4294967295 in an unchecked context. The setter casts the other
        // way.
        return ((uint)(*((int*)(unmanaged()))));
      }
      set {
        *((int*)(unmanaged())) = ((int)(value));
      }
    }
    [Description(@"Returns the pointer to the (unmanaged) wrapped galrinia_Line2dAnnotation object.")]
    public galrinia_Line2dAnnotation* line2dAnnotation() {
      return unmanaged();
    }
    [Description(@"Returns the pointer to the (unmanaged) wrapped galrinia_Line2dAnnotation object.")]
    public virtual galrinia_Line2dAnnotation* unmanaged() {
      return _unmanaged;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    [Description(@"Returns the pointer to the (unmanaged) wrapped galrinia_Line2dAnnotation object.")]
    public galrinia_Line2dAnnotation* op_Implicit() {
      return unmanaged();
    }
    protected virtual void Dispose(
                [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
                bool disposing) {
      if ((disposing == true)) {
        ijh();
      }
    }
    public void Dispose() {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
