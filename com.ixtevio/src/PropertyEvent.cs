using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  /// <summary> Event class for property events. </summary>
  [ Description("Event class for property events."),
    ClassInterface( ClassInterfaceType.None ) ]
  public partial class PropertyEvent : Event, IPropertyEvent, IDisposable
  {
    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_PropertyEvent
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_PropertyEvent object.") ]
    public unsafe galrinia_PropertyEvent* propertyEvent()
    {
      // Routed through the virtual unmanaged(), so a subclass override applies here too.
      return this.unmanaged();
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_PropertyEvent
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_PropertyEvent object.") ]
    public virtual unsafe galrinia_PropertyEvent* unmanaged()
    {
      // _unmanaged is declared outside this file. The unchecked cast assumes it points at an
      // galrinia_PropertyEvent.
      return ((galrinia_PropertyEvent*)_unmanaged);
    }

    /// <summary> Returns the pointer to the (unmanaged) wrapped galrinia_PropertyEvent
    /// object. </summary>
    [ Description("Returns the pointer to the (unmanaged) wrapped " +
      "galrinia_PropertyEvent object."),
      SpecialName ]
    public unsafe galrinia_PropertyEvent* op_Implicit()
    {
      // Returns exactly what unmanaged() returns.
      return this.unmanaged();
    }

    /// <summary> Releases the wrapped unmanaged object when 'disposing' is true. </summary>
    protected override void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
    {
      // Only the explicit Dispose path calls finalize(); with disposing false this method does
      // nothing.
      if (disposing)
      {
        finalize();
      }
    }

    /// <summary> Dispose method provided by the IDisposable interface. </summary>
    public void Dispose()
    {
      Dispose(true);
      // Placed after Dispose(true), so the collector skips finalisation only after the release
      // step has run.
      GC.SuppressFinalize(this);
    }
  } // End of PropertyEvent class.
} // End of com.ixtevio namespace.
