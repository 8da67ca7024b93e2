using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  /// <summary> PostStack3d point set accessor that can be used to retrieve specific samples
  /// from a volume.  This accessor should only be used when retrieving
  /// small amounts of data since it is very inefficient. </summary>
  [ Description("PostStack3d point set accessor that can be used to retrieve " +
     "specific samples from a volume. This accessor should only be used " +
     "when retrieving small amounts of data since it is very inefficient.") ]
  public partial class PostStack3dPointSetAccessor :
    PostStack3dAccessor, IPostStack3dPointSetAccessor, IDisposable
  {
    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_PostStack3dPointSetAccessor object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_PostStack3dPointSetAccessor object.") ]
    public unsafe galrinia_PostStack3dPointSetAccessor* postStack3dPointSetAccessor()
    {
      // Goes through the virtual unmanaged(), so an override in a subclass also changes what this
      // returns.
      return this.unmanaged();
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_PostStack3dPointSetAccessor object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_PostStack3dPointSetAccessor object.") ]
	  public virtual unsafe galrinia_PostStack3dPointSetAccessor* unmanaged()
    {
      // _unmanaged is declared outside this file. The cast is unchecked and assumes the field
      // points at an galrinia_PostStack3dPointSetAccessor.
      return ((galrinia_PostStack3dPointSetAccessor*)_unmanaged);
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_PostStack3dPointSetAccessor object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_PostStack3dPointSetAccessor object."),
      SpecialName ]
    public unsafe galrinia_PostStack3dPointSetAccessor* op_Implicit()
    {
      // Returns exactly what unmanaged() returns, so both stay in step if unmanaged() is
      // overridden.
      return this.unmanaged();
    }

    /// <summary> Releases the wrapped unmanaged object when 'disposing' is true. </summary>
    protected override void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
    {
      // finalize() runs only on the explicit Dispose path; when disposing is false nothing is
      // released here.
      if (disposing)
      {
        finalize();
      }
    }

    /// <summary> Dispose method provided by the IDisposable interface. </summary>
    public void Dispose()
    {
      Dispose(true);
      // Comes after Dispose(true), so finalisation is suppressed only once the release has been
      // attempted.
      GC.SuppressFinalize(this);
    }

  } // End of PostStack3dPointSetAccessor class.
} // End of com.ixtevio namespace.
