/*
 * Wraps a pointer to a native galrinia_BaseShape held in the protected _unmanaged field. The
 * accessors baseShape and op_Implicit both go through the virtual unmanaged(), so an override
 * changes what all three return. Dispose(true) passes release to C_delete and then suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace com.ixtevio
{
  [ClassInterface(ClassInterfaceType.None)]
  public partial class BaseShape : IBaseShape, IDisposable
  {

    #region Class constants

    public const string FEATURE_KIND = "BaseShape";

    #endregion

    #region Class attributes
    /// <summary>
    /// Protected, so derived wrappers can read or set the native pointer directly.
    /// </summary>
    protected unsafe galrinia_BaseShape* _unmanaged;
    #endregion

    #region Calling object methods
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_BaseShape object.")]
    public unsafe galrinia_BaseShape *baseShape()
    {
      return unmanaged();
    }
    #endregion

    #region Returns the unmanaged pointer.
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_BaseShape object.")]
    public unsafe virtual galrinia_BaseShape * unmanaged()
    {
      return _unmanaged;
    }
    #endregion

    #region Implicit conversion operator
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_BaseShape object.")]
    public unsafe galrinia_BaseShape * op_Implicit()
    {
      return unmanaged();
    }
    #endregion

    #region IDisposable Members
    /// <summary>
    /// Only a true argument releases anything; Dispose(false) does nothing, and the MarshalAs
    /// attribute marshals the flag as one byte.
    /// </summary>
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
