/*
 * Wraps a native 3d extent behind a raw pointer. The pointer is handed out through
 * spatialExtent3d(), op_Implicit() and the virtual unmanaged(), and the extent's coordinate system
 * is exposed as cs. Releasing runs the native destructor, frees the block and then clears the
 * field, so a second Dispose finds null and frees nothing twice.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace com.ixtevio
{
  /// <summary>
  /// Owns one native galrinia_SpatialExtent3d, released through C_delete on Dispose.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  public partial class SpatialExtent3d : ISpatialExtent3d, IDisposable
  {
    private unsafe galrinia_SpatialExtent3d * _unmanaged;

    #region Default destructor
    [Description("Default destructor.")]
    private unsafe void C_delete()
    {
      // The pointer is copied to a local so both native calls use it before the field is cleared.
      galrinia_SpatialExtent3d *objPtr = _unmanaged;
      if (objPtr != null)
      {
        // The native destructor runs before the raw block is freed, with the pointer passed as
        // galrinia_CoordSystem*.
        galrinia_wrapper.delete_Extent3d((galrinia_CoordSystem *)objPtr);
        // 1 & 0x1 is always 1, so the block is always freed.
        if ((1 & 0x1) != 0)
        {
          galrinia_wrapper.delete((void *)objPtr);
        }
        // With the field null, a repeated C_delete or Dispose skips both native calls.
        _unmanaged = null;
      }
    }
    #endregion

    #region Getters/Setters
    [Description("The coordinate system of the 'min' and 'max' points.")]
    public unsafe virtual CoordSystem cs
    {
      get
      {
        // Each get builds a new CoordSystem wrapper around this object's pointer cast to
        // galrinia_CoordSystem*, so it needs a live pointer and should not be used after Dispose.
        return new CoordSystem((galrinia_CoordSystem*)unmanaged());
      }
      set
      {
        // value must not be null, since its unmanaged() is read first; set_Extent3d then receives
        // this object's pointer and the new one.
        galrinia_CoordSystem* newValuePtr = value.unmanaged();
        galrinia_wrapper.set_Extent3d((galrinia_CoordSystem *)unmanaged(), newValuePtr);
      }
    }
    #endregion

    #region Calling object methods
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_SpatialExtent3d object.")]
    public unsafe galrinia_SpatialExtent3d *spatialExtent3d()
    {
      return unmanaged();
    }
    #endregion

    #region Returns the unmanaged pointer.
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_SpatialExtent3d object.")]
    public unsafe virtual galrinia_SpatialExtent3d * unmanaged()
    {
      return _unmanaged;
    }
    #endregion

    #region Implicit conversion operator
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_SpatialExtent3d object.")]
    public unsafe galrinia_SpatialExtent3d * op_Implicit()
    {
      return unmanaged();
    }
    #endregion

    #region IDisposable Members
    /// <summary>
    /// Frees the native object only when disposing is true.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // When disposing is false the native extent is left in place and the field keeps its
      // pointer.
      if (disposing)
      {
        C_delete();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

  }
}
