using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  ///<summary> Contains zero or more values of a particular velocity type. </summary>
  [ Description("Contains zero or more values of a particular velocity type."),
    ClassInterface( ClassInterfaceType.None ) ]
  public partial class Velocities : IVelocities, IDisposable
	{
		///<summary> Default constructor. </summary>
		[ Description("Default constructor.") ]
	  public unsafe Velocities()
    {
      // 96 bytes are allocated first and then constructed in place; the two steps are kept apart,
      // as in a C++ new-expression.
      galrinia_WellVelocity.Velocities* raw = (galrinia_WellVelocity.Velocities*)Module1.@new(96UL);
      bool constructed = false;
      try
      {
        // If the allocation is null, eoi is skipped and _unmanaged ends up null.
        if (raw != null)
        {
          // Velocities is initialised through its galrinia_FloatQuantities part, so that part must
          // start at offset zero. The velocities getter casts the same way.
          Module1.eoi((galrinia_FloatQuantities*)raw);
        }
        constructed = true;
      }
      finally
      {
        // This branch runs only if eoi threw. The raw block is freed, the exception propagates,
        // and the field is left unassigned.
        if (!constructed)
        {
          Module1.delete(raw);
        }
      }
      _unmanaged = raw;
    }
    
    /// <summary> Array of values intended to hold the velocity data computed from the bore's
    /// time/depth function. </summary>
    [ Description("Array of values intended to hold the velocity data " +
      "computed from the bore's\ntime/depth function.") ]
    public virtual unsafe FloatQuantities velocities
    {
      get
      {
        // Each read makes a new FloatQuantities around this object's pointer, taken as its leading
        // galrinia_FloatQuantities.
		    return new FloatQuantities((galrinia_FloatQuantities *)this.unmanaged());
      }
      set
      {
        NativeMethods.AssignFloatQuantities((galrinia_FloatQuantities*)this.unmanaged(), value.@unmanaged());
      }
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::Velocities object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::Velocities object.") ]
    public unsafe galrinia_WellVelocity.Velocities* umVelocities()
    {
      // Goes through the virtual unmanaged(), so a subclass override is respected.
      return this.unmanaged();
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::Velocities object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::Velocities object.") ]
	  public virtual unsafe galrinia_WellVelocity.Velocities* unmanaged()
    {
      return _unmanaged;
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::Velocities object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellVelocity::Velocities object."),
      SpecialName ]
    public unsafe galrinia_WellVelocity.Velocities* op_Implicit()
    {
      return this.unmanaged();
    }

    /// <summary> Releases the wrapped unmanaged object when 'disposing' is true. </summary>
    protected virtual void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
    {
      if (disposing)
      {
        // finalize() is reached only when disposing is true; the finaliser path releases nothing
        // here.
        finalize();
      }
    }

    /// <summary> Dispose method provided by the IDisposable interface. </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary> The pointer to the (unmanaged) wrapped
    /// galrinia_WellVelocity::Velocities object. </summary>
    private unsafe galrinia_WellVelocity.Velocities* _unmanaged;
  } // End of Velocities class.
} // End of com.ixtevio namespace.
