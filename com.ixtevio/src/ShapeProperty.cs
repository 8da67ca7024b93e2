/*
 * Manages one native galrinia_ShapeProperty through a private pointer. Disposing with true calls
 * C_delete, which runs the native destructor, frees the storage and clears the pointer. The
 * accessors shapeProperty and op_Implicit read the same pointer through the virtual unmanaged().
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace com.ixtevio
{
  /// <summary>
  /// Owns one native galrinia_ShapeProperty, released through C_delete when the wrapper is disposed.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  public partial class ShapeProperty : IShapeProperty, IDisposable
  {
    private unsafe galrinia_ShapeProperty * _unmanaged;

    #region Default destructor
    [Description("Default destructor.")]
    private unsafe void C_delete()
    {
      // A null pointer makes this a no-op, so a second Dispose after a successful first one does
      // nothing.
      galrinia_ShapeProperty *objPtr = _unmanaged;
      if (objPtr != null)
      {
        galrinia_wrapper.delete_ShapeProperty(objPtr);
        // Always true, so freeing the storage always follows the destructor.
        if ((1 & 0x1) != 0)
        {
          galrinia_wrapper.delete((void *)objPtr);
        }
        // Cleared only after both native calls return; if either throws, the pointer stays set.
        _unmanaged = null;
      }
    }
    #endregion

    #region Calling object methods
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_ShapeProperty object.")]
    public unsafe galrinia_ShapeProperty *shapeProperty()
    {
      return unmanaged();
    }
    #endregion

    #region Returns the unmanaged pointer.
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_ShapeProperty object.")]
    public unsafe virtual galrinia_ShapeProperty * unmanaged()
    {
      return _unmanaged;
    }
    #endregion

    #region Implicit conversion operator
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_ShapeProperty object.")]
    public unsafe galrinia_ShapeProperty * op_Implicit()
    {
      return unmanaged();
    }
    #endregion

    #region IDisposable Members
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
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
