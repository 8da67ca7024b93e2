/*
 * Wraps native data arrays in managed classes that each keep a raw pointer to a native object.
 * AbstractDataArray stores that pointer, returns it from unmanaged() and deletes it in C_delete.
 * The 1d and 2d subclasses reinterpret the same pointer as their own native type and free it from
 * Dispose. ByteDataArray1d declares its own typed pointer field, which hides the inherited one, so
 * the two fields are separate storage.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace com.ixtevio
{
  /// <summary>
  /// Common interface of the 1d, 2d and 3d data arrays.
  /// </summary>
  public interface IAbstractDataArray
  {
  }

  /// <summary>
  /// Base of the data arrays: holds the wrapped native galrinia_cppUtil::AbstractDataArray.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  public abstract class AbstractDataArray : IAbstractDataArray
  {
    /// <summary>
    /// The owned native object; it is null until a pointer-taking constructor sets it and null
    /// again after C_delete.
    /// </summary>
    protected unsafe galrinia_cppUtil.AbstractDataArray* _unmanaged;

    public unsafe virtual galrinia_cppUtil.AbstractDataArray* unmanaged()
    {
      return _unmanaged;
    }

    /// <summary>
    /// This is an instance method carrying the operator name, not a static conversion operator. It
    /// calls the base virtual unmanaged(), which subclass methods declared with new do not
    /// override.
    /// </summary>
    [SpecialName]
    public unsafe galrinia_cppUtil.AbstractDataArray* op_Implicit()
    {
      return unmanaged();
    }

    /// <summary>
    /// Deletes the wrapped native array, once.
    /// </summary>
    protected unsafe void C_delete()
    {
      // Clearing the pointer after delete makes a second call do nothing instead of deleting
      // twice.
      if (_unmanaged != null)
      {
        Module1.delete(_unmanaged);
        _unmanaged = null;
      }
    }
  }

  [ClassInterface(ClassInterfaceType.None)]
  public partial class DataArray1d : AbstractDataArray, IDataArray1d, IDisposable
  {
    new public unsafe virtual galrinia_cppUtil.DataArray1d* unmanaged()
    {
      return (galrinia_cppUtil.DataArray1d*)_unmanaged;
    }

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
  }

  [ClassInterface(ClassInterfaceType.None)]
  public partial class DataArray2d : AbstractDataArray, IDataArray2d, IDisposable
  {
    new public unsafe virtual galrinia_cppUtil.DataArray2d* unmanaged()
    {
      return (galrinia_cppUtil.DataArray2d*)_unmanaged;
    }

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
  }

  [ClassInterface(ClassInterfaceType.None)]
  public partial class ByteDataArray1d : DataArray1d, IByteDataArray1d
  {
    /// <summary>
    /// Kept apart from the inherited _unmanaged, so C_delete frees only the inherited field.
    /// </summary>
    private new unsafe com.ixtevio.NativeByteDataArray1d* _unmanaged = null;

    public new unsafe virtual com.ixtevio.NativeByteDataArray1d* unmanaged()
    {
      return _unmanaged;
    }
  }
}
