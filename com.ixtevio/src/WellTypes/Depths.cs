using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio.WellTypes
{
  ///<summary> Data values intended for depths.
  /// values: Data values intended for depths.
  /// type: Type of depth represented by 'values'. </summary>
  [ Description("Data values intended for depths.\n values: Data values " +
    "intended for depths.\n type: Type of depth represented by 'values'."),
    ClassInterface( ClassInterfaceType.None ) ]
  public partial class Depths : IDepths, IDisposable
	{
		///<summary> Default constructor. </summary>
		[ Description("Default constructor.") ]
	  public unsafe Depths()
    {
      // Allocation and construction are separate steps, as in a C++ new-expression: 96 bytes are
      // requested first and initialised in place afterwards.
      galrinia_WellTypes.Depths* raw = (galrinia_WellTypes.Depths*)Module1.@new(96UL);
      bool constructed = false;
      try
      {
        // If the allocation returns null, initialisation is skipped and null is still stored in
        // _unmanaged.
        if (raw != null)
        {
          // The Depths memory is initialised as an galrinia_FloatQuantities, so that layout must begin
          // at offset zero. The values getter casts the same way.
          Module1.eoi((galrinia_FloatQuantities*)raw);
        }
        constructed = true;
      }
      finally
      {
        // constructed is still false here only if eoi threw. The raw block is then freed, the
        // exception propagates, and _unmanaged is never assigned.
        if (!constructed)
        {
          Module1.delete(raw);
        }
      }
      _unmanaged = raw;
    }
    
    /// <summary> Data values intended for depths. </summary>
    [ Description("Data values intended for depths.") ]
    public virtual unsafe FloatQuantities values
    {
      get
      {
        // Each read builds a new FloatQuantities around this object's own pointer, cast to its
        // leading galrinia_FloatQuantities part.
		    return new FloatQuantities((galrinia_FloatQuantities *)this.unmanaged());
      }
      set
      {
        NativeMethods.AssignFloatQuantities((galrinia_FloatQuantities*)this.unmanaged(), value.@unmanaged());
      }
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_WellTypes::Depths
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellTypes::Depths object.") ]
    public unsafe galrinia_WellTypes.Depths* depths()
    {
      // Goes through the virtual unmanaged(), so overrides apply.
      return this.unmanaged();
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_WellTypes::Depths
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellTypes::Depths object.") ]
	  public virtual unsafe galrinia_WellTypes.Depths* unmanaged()
    {
      return _unmanaged;
    }
    
    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_WellTypes::Depths
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_WellTypes::Depths object."),
      SpecialName ]
    public unsafe galrinia_WellTypes.Depths* op_Implicit()
    {
      return this.unmanaged();
    }

    /// <summary> Releases the wrapped unmanaged object when 'disposing' is true. </summary>
    protected virtual void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
    {
      if (disposing)
      {
        // finalize() is called only when disposing is true; the finaliser path releases nothing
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

    /// <summary> The pointer to the (unmanaged) wrapped galrinia_WellTypes::Depths object. </summary>
    private unsafe galrinia_WellTypes.Depths* _unmanaged;
  } // End of Depths class.
} // End of com.ixtevio.WellTypes namespace.
