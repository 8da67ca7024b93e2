/*
 * Treats the native pointer inherited as an AbstractDataArray pointer as a
 * galrinia_cppUtil.DataArray3d. The accessors cast the stored base pointer on every call.
 * setUnmanagedHandle stores a DataArray3d pointer by casting it back to the base type, and
 * Dispose(true) releases it through C_delete.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace com.ixtevio
{
  [ClassInterface(ClassInterfaceType.None)]
  public partial class DataArray3d : AbstractDataArray, IDataArray3d, IDisposable
  {

    #region Implemented IDataArray3d interface
    /// <summary>
    /// The new modifier hides the base accessor, so this DataArray3d-typed result is reached only
    /// through a DataArray3d-typed reference; a base-typed reference calls the base version.
    /// </summary>
    new public unsafe galrinia_cppUtil.DataArray3d* dataArray3d()
    {
      return (galrinia_cppUtil.DataArray3d*)_unmanaged;
    }

    new public unsafe virtual galrinia_cppUtil.DataArray3d* unmanaged()
    {
      galrinia_cppUtil.DataArray3d* ret = (galrinia_cppUtil.DataArray3d*)_unmanaged;
      return (galrinia_cppUtil.DataArray3d*)_unmanaged;
    }

    #endregion

    #region Implicit conversion operator
    [SpecialName]
    public unsafe galrinia_cppUtil.DataArray3d* op_Implicit()
    {
      return (galrinia_cppUtil.DataArray3d*)_unmanaged;
    }
    #endregion

    #region Sets unmanaged IxteVio Object Handle

    protected unsafe void setUnmanagedHandle(galrinia_cppUtil.DataArray3d* unmanaged)
    {
      _unmanaged = (galrinia_cppUtil.AbstractDataArray*)unmanaged;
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
