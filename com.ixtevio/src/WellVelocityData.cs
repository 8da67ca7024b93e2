using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  /// <summary> Contains all data arrays associated with a WellVelocity, including raw
  /// data ('twoWayTime', 'md' and 'tvd') and velocity data computed from the
  /// raw data 'Vi' and 'Ve'). </summary>
  [ Description("Contains all data arrays associated with a WellVelocity, " +
    "including raw data ('twoWayTime', 'md' and 'tvd') and velocity data " +
    "computed from the raw data 'Vi' and 'Ve')."),
    ClassInterface( ClassInterfaceType.None ) ]
  public partial class WellVelocityData : IWellVelocityData, IDisposable
  {
    /// <summary> Default destructor. </summary>
    [ Description("Default destructor.") ]
    private unsafe void finalize()
    {
      // Clearing the pointer after delete turns any later call into a no-op, so Dispose can be
      // called repeatedly.
      if (_unmanaged != null)
      {
        // fsj must run while the object is still allocated; calling it after delete would pass
        // freed memory.
        Module1.fsj(_unmanaged);
        Module1.delete(_unmanaged);
        _unmanaged = null;
      }
    }
    
    /// <summary> Array of values intended to hold the well velocities' two-way time values. </summary>
    [ Description("Array of values intended to hold the well velocities' two-way time values.") ]
    public virtual unsafe FloatQuantities twoWayTime
    {
      get
      {
        // The WellVelocityData pointer is cast directly to galrinia_FloatQuantities, so the two-way
        // times must be the leading part of the native object. Each read wraps that pointer anew.
		    return new FloatQuantities((galrinia_FloatQuantities *)this.unmanaged());
      }
      set
      {
        NativeMethods.AssignFloatQuantities((galrinia_FloatQuantities*)this.unmanaged(), value.@unmanaged());
      }
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::WellVelocityData object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::WellVelocityData object.") ]
    public unsafe galrinia_WellVelocity.WellVelocityData* wellVelocityData()
    {
      // Goes through the virtual unmanaged(), so an override changes this result too.
      return this.unmanaged();
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::WellVelocityData object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::WellVelocityData object.") ]
	  public virtual unsafe galrinia_WellVelocity.WellVelocityData* unmanaged()
    {
      return _unmanaged;
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::WellVelocityData object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::WellVelocityData object."),
      SpecialName ]
    public unsafe galrinia_WellVelocity.WellVelocityData* op_Implicit()
    {
      return this.unmanaged();
    }

    /// <summary> Releases the wrapped unmanaged object when 'disposing' is true. </summary>
    protected virtual void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
    {
      if (disposing)
      {
        // finalize() is private, so a subclass overriding Dispose(bool) has to call
        // base.Dispose(disposing), or the native object stays allocated.
        finalize();
      }
    }

    /// <summary> Dispose method provided by the IDisposable interface. </summary>
    public void Dispose()
    {
      Dispose(true);
      // Follows Dispose(true), so the collector skips finalisation only after the release has been
      // attempted.
      GC.SuppressFinalize(this);
    }

    /// <summary> The pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::WellVelocityData object. </summary>
    private unsafe galrinia_WellVelocity.WellVelocityData* _unmanaged;
  } // End of WellVelocityData class.
} // End of com.ixtevio namespace.
