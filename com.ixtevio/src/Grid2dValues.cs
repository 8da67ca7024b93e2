/*
 * Each constructor reserves 56 bytes through galrinia_wrapper.@new, runs a native construct call
 * in that storage and frees the storage if construction throws. The gridData property reads and
 * replaces the grid through the same pointer. Dispose(true) runs C_delete, which runs the native
 * destructor and then frees the storage. A second Dispose finds the pointer null and does nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace com.ixtevio
{
  /// <summary>
  /// Owns one native galrinia_Grid2dValues. Each constructor allocates raw storage and then constructs
  /// the object in place.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  public partial class Grid2dValues : IGrid2dValues, IDisposable
  {
    private unsafe galrinia_Grid2dValues * _unmanaged;

    #region Constructors
    [Description(" constructor.")]
    public unsafe Grid2dValues(DataArray2d aDataArray2d)
    {
      galrinia_Grid2dValues *objPtr = (galrinia_Grid2dValues *)galrinia_wrapper.@new(56ul);
      // Stays false until construction returns, so the finally block frees the raw storage only
      // when construct_Grid2dValues throws; when @new returned null the flag is also set and no
      // free is attempted.
      bool ownMemory = false;

      galrinia_Grid2dValues *finalResult;
      try
      {
        if (objPtr != null)
        {
          galrinia_cppUtil.DataArray2d *aDataArray2dPtr = aDataArray2d.unmanaged();
          galrinia_wrapper.construct_Grid2dValues((galrinia_cppUtil.DataArray2d *)objPtr, aDataArray2dPtr);
          finalResult = objPtr;
        }
        else
        {
          // A null allocation leaves the wrapper holding a null pointer instead of throwing.
          finalResult = null;
        }
        ownMemory = true;
      }
      finally
      {
        if (!ownMemory)
        {
          galrinia_wrapper.delete((void *)objPtr);
        }
      }
      _unmanaged = finalResult;
    }

    [Description("Default constructor.")]
    public unsafe Grid2dValues()
    {
      galrinia_Grid2dValues *objPtr = (galrinia_Grid2dValues *)galrinia_wrapper.@new(56ul);
      bool ownMemory = false;

      galrinia_Grid2dValues *finalResult;
      try
      {
        if (objPtr != null)
        {
          // Constructs with the arguments 1, 1 and DataType.eLongType in place of a
          // caller-supplied DataArray2d.
          galrinia_wrapper.construct_Grid2dValues((galrinia_cppUtil.DataArray2d *)objPtr, 1u, 1u, DataType.eLongType);
          finalResult = objPtr;
        }
        else
        {
          finalResult = null;
        }
        ownMemory = true;
      }
      finally
      {
        if (!ownMemory)
        {
          galrinia_wrapper.delete((void *)objPtr);
        }
      }
      _unmanaged = finalResult;
    }
    #endregion

    #region Default destructor
    [Description("Default destructor.")]
    private unsafe void C_delete()
    {
      galrinia_Grid2dValues *objPtr = _unmanaged;
      // The field is cleared before the native calls, so a repeated call sees null and skips them.
      _unmanaged = null;
      if (objPtr != null)
      {
        galrinia_wrapper.delete_Grid2dValues((galrinia_cppUtil.AbstractDataArray *)objPtr);
        // The condition is always true, so the storage is always freed after the native destructor
        // runs.
        if ((1 & 0x1) != 0)
        {
          galrinia_wrapper.delete((void *)objPtr);
        }
      }
    }
    #endregion

    #region Getters/Setters
    [Description("Contains the grid values.")]
    public unsafe virtual DataArray2d gridData
    {
      get
      {
        // Each read wraps this object's own native pointer, cast to DataArray2d, in a new
        // DataArray2d.
        return new DataArray2d((galrinia_cppUtil.DataArray2d*)unmanaged());
      }
      set
      {
        // A null value throws NullReferenceException here, before set_Grid2d is called.
        galrinia_cppUtil.DataArray2d* newValuePtr = value.unmanaged();
        galrinia_wrapper.set_Grid2d((galrinia_cppUtil.DataArray2d *)unmanaged(), newValuePtr);
      }
    }
    #endregion

    #region Calling object methods
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dValues object.")]
    public unsafe galrinia_Grid2dValues *grid2dValues()
    {
      return unmanaged();
    }
    #endregion

    #region Returns the unmanaged pointer.
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dValues object.")]
    public unsafe virtual galrinia_Grid2dValues * unmanaged()
    {
      return _unmanaged;
    }
    #endregion

    #region Implicit conversion operator
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dValues object.")]
    public unsafe galrinia_Grid2dValues * op_Implicit()
    {
      return unmanaged();
    }
    #endregion

    #region IDisposable Members
    protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
