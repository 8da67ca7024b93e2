/*
 * Wraps a pointer to a native galrinia_ShapePropertyStatistics. shapePropertyStatistics and
 * op_Implicit both return it through the virtual unmanaged(). Dispose() runs Dispose(true), which
 * calls C_delete, and then tells the garbage collector to skip finalization.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace com.ixtevio
{
  [ClassInterface(ClassInterfaceType.None)]
  public partial class ShapePropertyStatistics : IShapePropertyStatistics, IDisposable
  {
    private unsafe galrinia_ShapePropertyStatistics * _unmanaged;

    #region Calling object methods
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_ShapePropertyStatistics object.")]
    public unsafe galrinia_ShapePropertyStatistics *shapePropertyStatistics()
    {
      return unmanaged();
    }
    #endregion

    #region Returns the unmanaged pointer.
    /// <summary>
    /// Virtual, so a derived class can return a different pointer and the two accessors that call
    /// it follow.
    /// </summary>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_ShapePropertyStatistics object.")]
    public unsafe virtual galrinia_ShapePropertyStatistics * unmanaged()
    {
      return _unmanaged;
    }
    #endregion

    #region Implicit conversion operator
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_ShapePropertyStatistics object.")]
    public unsafe galrinia_ShapePropertyStatistics * op_Implicit()
    {
      return unmanaged();
    }
    #endregion

    #region IDisposable Members
    /// <summary>
    /// A false argument releases nothing.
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
      // Runs before SuppressFinalize, so if C_delete throws, finalization is not suppressed.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

  }
}
