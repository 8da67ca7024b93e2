/*
 * Wraps three native well-data structures in managed classes: a well path, a log trace and a pick
 * value. Each class holds one raw pointer to its native object. Property getters return new
 * quantity wrappers built over that pointer. Setters pass the incoming wrapper's native pointer
 * and this object's pointer to NativeMethods assignment helpers. Every pointer accessor goes
 * through the virtual unmanaged() method, and native cleanup happens only through Dispose(true).
 */
using System;

namespace com.ixtevio
{
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.ComponentModel.Description("A raw data representation of a well's path:\n@property xoffset x offset from the well datum.\n@property yoffset y offset from the well datum.\n@property tvd Vertical depth positive downward from the well datum.\n@property md Measured depth positive downward from the well datum.\n@property time Time depth positive downward from the well datum.\nThe sequences contained in this structure are 'matched array', where the number of elements in each must be the same unless the array is not used, in which case it must be zero length. The xoffset and yoffset values are always required, as well as one of the 3 depth arrays.")]
public partial class PathData : IPathData, System.IDisposable
{
  /// <summary>
  /// Native object owned by this wrapper. DeleteUnmanaged sets it back to null, and the accessors
  /// return it unchanged, so after disposal they return a null pointer.
  /// </summary>
  unsafe private galrinia_WellBore.PathData* _unmanaged;

  /// <summary>
  /// Default destructor.
  /// </summary>
  [System.ComponentModel.Description("Default destructor.")]
  unsafe private void DeleteUnmanaged()
  {
    galrinia_WellBore.PathData* unmanagedDestructorVar0 = _unmanaged;
    // A null pointer is skipped, so a second Dispose, or one on a wrapper with no native object,
    // does nothing.
    if (unmanagedDestructorVar0 != (galrinia_WellBore.PathData*)0L)
    {
      // The native destructor runs before the block is freed. Freeing first would run the
      // destructor on released memory.
      galrinia_WellBore.PathData.delete_PathData(unmanagedDestructorVar0);
      Module1.delete((void*)unmanagedDestructorVar0);
      // Clearing the field lets the null check above block a second delete on a repeated call.
      _unmanaged = null;
    }
  }

  [System.ComponentModel.Description("x offset from the well datum.")]
  public virtual unsafe FloatQuantities xoffset
  {
    get
    {
      // Each read builds a new FloatQuantities over this object's own pointer, cast to
      // galrinia_FloatQuantities*, so two reads give two distinct wrapper objects.
      return new FloatQuantities((galrinia_FloatQuantities*)unmanaged());
    }
    set
    {
      // The target is this object's pointer with the same cast the getter uses, and the source is
      // the value's native pointer. A null value throws NullReferenceException before the native
      // call.
      NativeMethods.AssignFloatQuantities((galrinia_FloatQuantities*)this.unmanaged(), value.@unmanaged());
    }
  }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_WellBore::PathData object.
    /// </summary>
    [System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBore::PathData object.")]
    unsafe public galrinia_WellBore.PathData* pathData()
    {
      // Returns the same pointer as op_Implicit() and unmanaged(). All three go through the
      // virtual unmanaged(), so a subclass override changes what each returns.
      return unmanaged();
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_WellBore::PathData object.
    /// </summary>
    [System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBore::PathData object.")]
    unsafe public virtual galrinia_WellBore.PathData* unmanaged()
    {
      return _unmanaged;
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_WellBore::PathData object.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBore::PathData object.")]
    unsafe public galrinia_WellBore.PathData* op_Implicit()
    {
      return unmanaged();
    }

    public void Dispose()
    {
      Dispose(true);
      // Finalization is suppressed because the native memory has already been released by the call
      // above.
      System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // Frees only when called from Dispose(); with a false argument nothing is released.
      if (disposing)
        DeleteUnmanaged();
    }
}
[System.ComponentModel.Description("The trace, the index and the kind of index:\n  index: The vertical positions of the corresponding sample values.\n  trace: The sample values that was measured along the well bore.\n  ikind: the type of vertical positions.")]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public partial class TraceData : ITraceData, System.IDisposable
{
  /// <summary>
  /// Native trace object owned by this wrapper; it is null after DeleteUnmanaged.
  /// </summary>
  unsafe private galrinia_WellLogTrace.TraceData* _unmanaged;

  /// <summary>
  /// Default destructor.
  /// </summary>
  [System.ComponentModel.Description("Default destructor.")]
  unsafe private void DeleteUnmanaged()
  {
    galrinia_WellLogTrace.TraceData* unmanagedDestructorVar0 = _unmanaged;
    if (unmanagedDestructorVar0 != (galrinia_WellLogTrace.TraceData*)0L)
    {
      // Same order as in PathData: destroy the native object, free its memory, then clear the
      // field.
      galrinia_WellLogTrace.TraceData.delete_TraceData(unmanagedDestructorVar0);
      Module1.delete((void*)unmanagedDestructorVar0);
      _unmanaged = null;
    }
  }

  public virtual unsafe FloatQuantities index
  {
    get
    {
      // Each read wraps this object's pointer, cast to galrinia_FloatQuantities*, in a new
      // FloatQuantities instance.
      return new FloatQuantities((galrinia_FloatQuantities*)unmanaged());
    }
    set
    {
      // The setter writes through the same cast pointer the getter reads. A null value throws
      // before the native assignment.
      NativeMethods.AssignFloatQuantities((galrinia_FloatQuantities*)this.unmanaged(), value.@unmanaged());
    }
  }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_WellLogTrace::TraceData object.
    /// </summary>
    [System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellLogTrace::TraceData object.")]
    unsafe public galrinia_WellLogTrace.TraceData* traceData()
    {
      // Alias for unmanaged(), so it follows any override of that method.
      return unmanaged();
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_WellLogTrace::TraceData object.
    /// </summary>
    [System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellLogTrace::TraceData object.")]
    unsafe public virtual galrinia_WellLogTrace.TraceData* unmanaged()
    {
      return _unmanaged;
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_WellLogTrace::TraceData object.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellLogTrace::TraceData object.")]
    unsafe public galrinia_WellLogTrace.TraceData* op_Implicit()
    {
      return unmanaged();
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // The false path releases nothing, matching PathData.
      if (disposing)
        DeleteUnmanaged();
    }
}
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.ComponentModel.Description("Structure for pick value.\n@property value Value of the pick.\n@property reference Reference of the pick value.")]
public partial class PickValue : IPickValue, System.IDisposable
{
  unsafe private galrinia_WellPick.PickValue* _unmanaged;

  /// <summary>
  /// Default constructor.
  /// </summary>
  [System.ComponentModel.Description("Default constructor.")]
  unsafe public PickValue()
  {
    galrinia_WellPick.PickValue* unmanagedConstructorVar0;
    bool unmanagedConstructorVar3;
    galrinia_WellPick.PickValue* unmanagedPointerVar3;
    galrinia_WellPick.PickValue* unmanagedConstructorVar7;
    // Reserves a 96-byte native block through Module1.@new; the native constructor then runs on it
    // in place.
    unmanagedConstructorVar0 = (galrinia_WellPick.PickValue*)Module1.@new(96UL);
    unmanagedConstructorVar3 = false;
    try
    {
      // If allocation returned null, the constructor is skipped and _unmanaged ends up null, so
      // later accessors return a null pointer.
      if (unmanagedConstructorVar0 != (galrinia_WellPick.PickValue*)0L)
      {
        Module1.galrinia_WellPick_PickValue_PickValue(unmanagedConstructorVar0);
        unmanagedPointerVar3 = unmanagedConstructorVar0;
      }
      else
        unmanagedPointerVar3 = (galrinia_WellPick.PickValue*)0L;
      unmanagedConstructorVar7 = unmanagedPointerVar3;
      // The flag is set only after the native constructor returns. If that constructor throws, the
      // flag stays false and the finally block frees the raw block, so a failed construction does
      // not leak it.
      unmanagedConstructorVar3 = true;
    }
    finally
    {
      if (!unmanagedConstructorVar3)
        Module1.delete((void*)unmanagedConstructorVar0);
    }
    // Assigned after the try, so the field receives a pointer only once construction has finished.
    _unmanaged = unmanagedConstructorVar7;
  }

  [System.ComponentModel.Description("float value of the pick")]
  public virtual unsafe FloatQuantity value
  {
    get
    {
      // Each read creates a new FloatQuantity over this pick's pointer, cast to
      // galrinia_FloatQuantity*.
      return new FloatQuantity((galrinia_FloatQuantity*)unmanaged());
    }
    set
    {
      // The value is assigned into this pick's native memory from the argument's pointer. A null
      // argument throws before the native call.
      NativeMethods.AssignFloatQuantity((galrinia_FloatQuantity*)this.unmanaged(), value.@unmanaged());
    }
  }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_WellPick::PickValue object.
    /// </summary>
    [System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellPick::PickValue object.")]
    unsafe public galrinia_WellPick.PickValue* pickValue()
    {
      // Alias for unmanaged(), kept in step with op_Implicit().
      return unmanaged();
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_WellPick::PickValue object.
    /// </summary>
    [System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellPick::PickValue object.")]
    unsafe public virtual galrinia_WellPick.PickValue* unmanaged()
    {
      return _unmanaged;
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_WellPick::PickValue object.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellPick::PickValue object.")]
    unsafe public galrinia_WellPick.PickValue* op_Implicit()
    {
      return unmanaged();
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // Unlike the other two classes, this path calls itz() instead of DeleteUnmanaged, and only
      // when disposing is true.
      if (disposing)
        itz();
    }
}
}
