using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio.WellTypes
{
  ///<summary> Contains a value intended for a depth of a particular depth type.
  /// value: The depth value.
  /// type: Type of depth represented by 'value'. </summary>
  [ Description("Contains a value intended for a depth of a particular depth type." +
    "\n value: The depth value.\n type: Type of depth represented by 'value'."),
    ClassInterface( ClassInterfaceType.None ) ]
  public partial class Depth : IDepth, IDisposable
	{
		///<summary> Default constructor. </summary>
		[ Description("Default constructor.") ]
	  public unsafe Depth()
    {
      // The 96-byte block is allocated first and constructed in place afterwards, mirroring a C++
      // new-expression.
      galrinia_WellTypes.Depth* raw = (galrinia_WellTypes.Depth*)Module1.@new(96UL);
      bool constructed = false;
      try
      {
        // On a null allocation, eof is skipped and null ends up in _unmanaged.
        if (raw != null)
        {
          // The Depth memory is set up as an galrinia_FloatQuantity, so that part must start at offset
          // zero. The values getter relies on the same cast.
          Module1.eof((galrinia_FloatQuantity*)raw);
        }
        constructed = true;
      }
      finally
      {
        // This branch runs only when eof threw. The block is freed, the exception continues
        // outward, and _unmanaged stays unassigned.
        if (!constructed)
        {
          Module1.delete(raw);
        }
      }
      _unmanaged = raw;
    }
    
    /// <summary> Data values intended for Depth. </summary>
    [ Description("Data values intended for Depth.") ]
    public virtual unsafe FloatQuantity values
    {
      get
      {
        // Every read wraps this object's pointer, reinterpreted as its leading galrinia_FloatQuantity,
        // in a fresh FloatQuantity.
		    return new FloatQuantity((galrinia_FloatQuantity *)this.unmanaged());
      }
      set
      {
        NativeMethods.AssignFloatQuantity((galrinia_FloatQuantity*)this.unmanaged(), value.@unmanaged());
      }
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_WellTypes::Depth
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellTypes::Depth object.") ]
    public unsafe galrinia_WellTypes.Depth* depth()
    {
      // Routed through the virtual unmanaged(), so a subclass override is honoured.
      return this.unmanaged();
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_WellTypes::Depth
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellTypes::Depth object.") ]
	  public virtual unsafe galrinia_WellTypes.Depth* unmanaged()
    {
      return _unmanaged;
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_WellTypes::Depth
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellTypes::Depth object."),
      SpecialName ]
    public unsafe galrinia_WellTypes.Depth* op_Implicit()
    {
      return this.unmanaged();
    }

    /// <summary> Releases the wrapped unmanaged object when 'disposing' is true. </summary>
    protected virtual void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
    {
      if (disposing)
      {
        // Only the explicit Dispose path reaches finalize().
        finalize();
      }
    }

    /// <summary> Dispose method provided by the IDisposable interface. </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary> The pointer to the (unmanaged) wrapped galrinia_WellTypes::Depth object. </summary>
    private unsafe galrinia_WellTypes.Depth* _unmanaged;
  } // End of Depth class.
} // End of com.ixtevio.WellTypes namespace.
