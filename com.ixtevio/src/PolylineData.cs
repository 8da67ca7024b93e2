/*
 * Wraps a pointer to a native galrinia_PolylineData. polylineData and op_Implicit both return it
 * through the virtual unmanaged(), so a subclass override redirects all three. Dispose(true)
 * passes release to C_delete before finalization is suppressed.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace com.ixtevio
{
  [ClassInterface(ClassInterfaceType.None)]
  public partial class PolylineData : IPolylineData, IDisposable
  {
    /// <summary>
    /// Private, so only members of this class read or change the native pointer.
    /// </summary>
    private unsafe galrinia_PolylineData * _unmanaged;

    #region Calling object methods
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolylineData object.")]
    public unsafe galrinia_PolylineData *polylineData()
    {
      return unmanaged();
    }
    #endregion

    #region Returns the unmanaged pointer.
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolylineData object.")]
    public unsafe virtual galrinia_PolylineData * unmanaged()
    {
      return _unmanaged;
    }
    #endregion

    #region Implicit conversion operator
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolylineData object.")]
    public unsafe galrinia_PolylineData * op_Implicit()
    {
      return unmanaged();
    }
    #endregion

    #region IDisposable Members
    /// <summary>
    /// Nothing is released when disposing is false; the MarshalAs attribute marshals the flag as a
    /// single byte.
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
