using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio.WellTypes
{
  ///<summary> Data values intended for times.
  /// values: Data values intended for times.
  /// type: Type of depth represented by 'values'. </summary>
  [ Description("Data values intended for times.\n values: Data values " +
    "intended for times.\n type: Type of depth represented by 'values'."),
    ClassInterface( ClassInterfaceType.None ) ]
  public partial class Times : ITimes, IDisposable
	{
		///<summary> Default constructor. </summary>
		[ Description("Default constructor.") ]
	  public unsafe Times()
    {
      // The allocation of 96 bytes and the in-place construction are separate steps, as with a C++
      // new-expression.
      galrinia_WellTypes.Times* raw = (galrinia_WellTypes.Times*)Module1.@new(96UL);
      bool constructed = false;
      try
      {
        // A null allocation skips eoi, and the null pointer is still stored in _unmanaged.
        if (raw != null)
        {
          // Times is initialised through its galrinia_FloatQuantities part, which therefore has to sit
          // at offset zero. The values getter makes the same cast.
          Module1.eoi((galrinia_FloatQuantities*)raw);
        }
        constructed = true;
      }
      finally
      {
        // constructed is false only if eoi threw. The raw block is released, the exception
        // propagates, and _unmanaged is not set.
        if (!constructed)
        {
          Module1.delete(raw);
        }
      }
      _unmanaged = raw;
    }
    
    /// <summary> Data values intended for times. </summary>
    [ Description("Data values intended for times.") ]
    public virtual unsafe FloatQuantities values
    {
      get
      {
        // Each read creates a new FloatQuantities around this object's pointer, viewed as its
        // leading galrinia_FloatQuantities.
		    return new FloatQuantities((galrinia_FloatQuantities *)this.unmanaged());
      }
      set
      {
        NativeMethods.AssignFloatQuantities((galrinia_FloatQuantities*)this.unmanaged(), value.@unmanaged());
      }
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_WellTypes::Times
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellTypes::Times object.") ]
    public unsafe galrinia_WellTypes.Times* times()
    {
      // Uses the virtual unmanaged(), so overrides apply here too.
      return this.unmanaged();
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_WellTypes::Times
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellTypes::Times object.") ]
	  public virtual unsafe galrinia_WellTypes.Times* unmanaged()
    {
      return _unmanaged;
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_WellTypes::Times
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellTypes::Times object."),
      SpecialName ]
    public unsafe galrinia_WellTypes.Times* op_Implicit()
    {
      return this.unmanaged();
    }

    /// <summary> Releases the wrapped unmanaged object when 'disposing' is true. </summary>
    protected virtual void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
    {
      if (disposing)
      {
        // finalize() is reached only when disposing is true.
        finalize();
      }
    }

    /// <summary> Dispose method provided by the IDisposable interface. </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary> The pointer to the (unmanaged) wrapped galrinia_WellTypes::Times object. </summary>
    private unsafe galrinia_WellTypes.Times* _unmanaged;
  } // End of Times class.
} // End of com.ixtevio.WellTypes namespace.
