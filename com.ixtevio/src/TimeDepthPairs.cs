using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  /// <summary> Contains the time and a depth array, representing the time/depth
  /// function, from the well velocity data. </summary>
  [ Description("Contains the time and a depth array, representing the " +
    "time/depth function, from the well velocity data."),
    ClassInterface( ClassInterfaceType.None ) ]
  public partial class TimeDepthPairs : ITimeDepthPairs, IDisposable
  {
    /// <summary> Default destructor. </summary>
    [ Description("Default destructor.") ]
    private unsafe void finalize()
    {
      // Because the pointer is nulled after delete, a repeated call does nothing, and Dispose may
      // run more than once.
      if (_unmanaged != null)
      {
        // fsc gets the object before delete frees its memory; swapping these two lines would hand
        // fsc freed memory.
        Module1.fsc(_unmanaged);
        Module1.delete(_unmanaged);
        _unmanaged = null;
      }
    }
    
    /// <summary> Array of time values. </summary>
    [ Description("Array of time values.") ]
    public virtual unsafe com.ixtevio.WellTypes.Times times
    {
      get
      {
        // The TimeDepthPairs pointer is reinterpreted as a Times pointer, so the times part must
        // sit at offset zero of the native object.
        return new com.ixtevio.WellTypes.Times((galrinia_WellTypes.Times *)this.unmanaged());
      }
      set
      {
        NativeMethods.AssignTimes((galrinia_WellTypes.Times*)this.unmanaged(), value.unmanaged());
      }
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::TimeDepthPairs object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::TimeDepthPairs object.") ]
    public unsafe galrinia_WellVelocity.TimeDepthPairs* timeDepthPairs()
    {
      // Goes through the virtual unmanaged(), so a subclass override is used.
      return this.unmanaged();
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::TimeDepthPairs object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::TimeDepthPairs object.") ]
	  public virtual unsafe galrinia_WellVelocity.TimeDepthPairs* unmanaged()
    {
      return _unmanaged;
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::TimeDepthPairs object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::TimeDepthPairs object."),
      SpecialName ]
    public unsafe galrinia_WellVelocity.TimeDepthPairs* op_Implicit()
    {
      return this.unmanaged();
    }

    /// <summary> Releases the wrapped unmanaged object when 'disposing' is true. </summary>
    protected virtual void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
    {
      if (disposing)
      {
        // finalize() is private, so a subclass overriding Dispose(bool) reaches it only by calling
        // base.Dispose(disposing).
        finalize();
      }
    }

    /// <summary> Dispose method provided by the IDisposable interface. </summary>
    public void Dispose()
    {
      Dispose(true);
      // Follows Dispose(true), so finalisation is skipped only after the native object has been
      // handled.
      GC.SuppressFinalize(this);
    }

    /// <summary> The pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::TimeDepthPairs object. </summary>
    private unsafe galrinia_WellVelocity.TimeDepthPairs* _unmanaged;
  } // End of TimeDepthPairs class.
} // End of com.ixtevio namespace.
