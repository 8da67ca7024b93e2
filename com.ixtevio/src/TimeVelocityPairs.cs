using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  /// <summary> Contains the time and a velocity array, representing a time/velocity
  /// function, from the well velocity data. </summary>
  [ Description("Contains the time and a velocity array, representing a " +
    "time/velocity function, from the well velocity data. "),
    ClassInterface( ClassInterfaceType.None ) ]
  public partial class TimeVelocityPairs : ITimeVelocityPairs, IDisposable
  {
    /// <summary> Default destructor. </summary>
    [ Description("Default destructor.") ]
    private unsafe void finalize()
    {
      // Nulling the pointer after delete makes any later call a no-op, so Dispose may run more
      // than once.
      if (_unmanaged != null)
      {
        // fsh is called on the object before delete frees it; swapping the two lines would give
        // fsh freed memory.
        Module1.fsh(_unmanaged);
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
        // The TimeVelocityPairs pointer is reinterpreted as a Times pointer, which requires the
        // times part to lie at offset zero of the native object.
        return new com.ixtevio.WellTypes.Times((galrinia_WellTypes.Times *)this.unmanaged());
      }
      set
      {
        NativeMethods.AssignTimes((galrinia_WellTypes.Times*)this.unmanaged(), value.unmanaged());
      }
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::TimeVelocityPairs object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::TimeVelocityPairs object.") ]
    public unsafe galrinia_WellVelocity.TimeVelocityPairs* timeVelocityPairs()
    {
      // Routed through the virtual unmanaged(), so a subclass override applies.
      return this.unmanaged();
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::TimeVelocityPairs object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::TimeVelocityPairs object.") ]
	  public virtual unsafe galrinia_WellVelocity.TimeVelocityPairs* unmanaged()
    {
      return _unmanaged;
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::TimeVelocityPairs object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::TimeVelocityPairs object."),
      SpecialName ]
    public unsafe galrinia_WellVelocity.TimeVelocityPairs* op_Implicit()
    {
      return this.unmanaged();
    }

    /// <summary> Releases the wrapped unmanaged object when 'disposing' is true. </summary>
    protected virtual void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
    {
      if (disposing)
      {
        // finalize() is private. A subclass overriding Dispose(bool) must call
        // base.Dispose(disposing) for the native object to be released.
        finalize();
      }
    }

    /// <summary> Dispose method provided by the IDisposable interface. </summary>
    public void Dispose()
    {
      Dispose(true);
      // Placed after Dispose(true), so finalisation is suppressed only once the release step has
      // run.
      GC.SuppressFinalize(this);
    }

    /// <summary> The pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::TimeVelocityPairs object. </summary>
    private unsafe galrinia_WellVelocity.TimeVelocityPairs* _unmanaged;
  } // End of TimeVelocityPairs class.
} // End of com.ixtevio namespace.
