/*
 * Wraps a native grid-node object behind a raw pointer. The object's leading integer is exposed as
 * row, and the pointer is handed out through grid2dNodes(), op_Implicit() and the virtual
 * unmanaged(). Dispose frees the block once and clears the field, so later Dispose calls do
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace com.ixtevio
{
  /// <summary>
  /// Owns one native galrinia_Grid2dNodes; it is freed with galrinia_wrapper.delete alone, with no native
  /// destructor call.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  public partial class Grid2dNodes : IGrid2dNodes, IDisposable
  {
    private unsafe galrinia_Grid2dNodes * _unmanaged;

    #region Default destructor
    [Description("Default destructor.")]
    private unsafe void C_delete()
    {
      galrinia_wrapper.delete((void *)_unmanaged);
    }
    #endregion

    #region Getters/Setters
    [Description("Contains the row offset into a 2d grid.")]
    public unsafe virtual uint row
    {
      get
      {
        // Reads the first 4 bytes of the native object as an int and reinterprets them as a uint,
        // so a stored -1 reads back as 4294967295; it dereferences unmanaged() and so needs a live
        // pointer, not one cleared by Dispose.
        return (uint)(*(int *)unmanaged());
      }
      // In an unchecked context a value above int.MaxValue, such as 3000000000, is stored as a
      // negative int and still reads back as the same uint.
      set
      {
        *(int *)unmanaged() = (int)value;
      }
    }
    #endregion

    #region Calling object methods
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dNodes object.")]
    public unsafe galrinia_Grid2dNodes *grid2dNodes()
    {
      return unmanaged();
    }
    #endregion

    #region Returns the unmanaged pointer.
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dNodes object.")]
    public unsafe virtual galrinia_Grid2dNodes * unmanaged()
    {
      return _unmanaged;
    }
    #endregion

    #region Implicit conversion operator
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dNodes object.")]
    public unsafe galrinia_Grid2dNodes * op_Implicit()
    {
      return unmanaged();
    }
    #endregion

    #region IDisposable Members
    /// <summary>
    /// Frees the block directly instead of through C_delete. Both do the same.
    /// </summary>
    protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing && _unmanaged != null)
      {
        galrinia_wrapper.delete((void *)_unmanaged);
        // Clearing the field makes a repeated Dispose skip the free.
        _unmanaged = null;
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
