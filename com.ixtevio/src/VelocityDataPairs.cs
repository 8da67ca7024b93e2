using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  /// <summary> Contains zero or more pairs of values, where the first half of the pair
  /// is intended to hold time values and the second half any of the other well
  /// velocity data values (depths or velocities). </summary>
  [ Description("Contains zero or more pairs of values, where the first " +
    "half of the pair is intended to hold time values and the second half " +
    "any of the other well velocity data values (depths or velocities)."),
    ClassInterface( ClassInterfaceType.None ) ]
  public partial class VelocityDataPairs : IVelocityDataPairs, IDisposable
  {
    /// <summary> Default destructor. </summary>
    [ Description("Default destructor.") ]
    private unsafe void finalize()
    {
      // The pointer is cleared after delete, so a second call skips the release and Dispose can
      // safely repeat.
      if (_unmanaged != null)
      {
        // fse must see the object before delete frees it; reversing the order would pass freed
        // memory to fse.
        Module1.fse(_unmanaged);
        Module1.delete(_unmanaged);
        _unmanaged = null;
      }
    }
    
    /// <summary> Array of values intended to hold well velocity times. </summary>
    [ Description("Array of values intended to hold well velocity times.") ]
    public virtual unsafe FloatQuantities times
    {
      get
      {
        // The whole VelocityDataPairs pointer is cast to galrinia_FloatQuantities, so the time values
        // must be the leading part of the native object. Each read builds a new wrapper around
        // that pointer.
		    return new FloatQuantities((galrinia_FloatQuantities *)this.unmanaged());
      }
      set
      {
        NativeMethods.AssignFloatQuantities((galrinia_FloatQuantities*)this.unmanaged(), value.@unmanaged());
      }
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::VelocityDataPairs object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::VelocityDataPairs object.") ]
    public unsafe galrinia_WellVelocity.VelocityDataPairs* velocityDataPairs()
    {
      // Routed through the virtual unmanaged(), so overrides take effect.
      return this.unmanaged();
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::VelocityDataPairs object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::VelocityDataPairs object.") ]
	  public virtual unsafe galrinia_WellVelocity.VelocityDataPairs* unmanaged()
    {
      return _unmanaged;
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::VelocityDataPairs object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::VelocityDataPairs object."),
      SpecialName ]
    public unsafe galrinia_WellVelocity.VelocityDataPairs* op_Implicit()
    {
      return this.unmanaged();
    }

    /// <summary> Releases the wrapped unmanaged object when 'disposing' is true. </summary>
    protected virtual void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
    {
      if (disposing)
      {
        // finalize() is private to this class. A subclass that overrides Dispose(bool) must call
        // base.Dispose(disposing), or the native object is not released.
        finalize();
      }
    }

    /// <summary> Dispose method provided by the IDisposable interface. </summary>
    public void Dispose()
    {
      Dispose(true);
      // Runs after Dispose(true), so finalisation is suppressed only once the release has been
      // attempted.
      GC.SuppressFinalize(this);
    }

    /// <summary> The pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::VelocityDataPairs object. </summary>
    private unsafe galrinia_WellVelocity.VelocityDataPairs* _unmanaged;
  } // End of VelocityDataPairs class.
} // End of com.ixtevio namespace.
