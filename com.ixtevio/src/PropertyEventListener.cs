using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  ///<summary> Listener for property events. </summary>
  [ Description("Listener for property events."),
    ComSourceInterfaces( "com.ixtevio.IPropertyEvents" ),
    ClassInterface( ClassInterfaceType.None ) ]
  public partial class PropertyEventListener : IPropertyEventListener, IDisposable
  {
    [ Description("Called when a Property Event is received.") ]
    public event PropertyDelegate OnReceivedPropertyEvent;

    [ SpecialName ]
    protected void raise_OnReceivedPropertyEvent( PropertyEvent value0 )
    {
	    // The delegate is copied to a local before the null test. A handler removed on another
	    // thread between the test and the call then cannot turn the call into a null invocation.
	    PropertyDelegate tmp = null;
	    tmp = OnReceivedPropertyEvent;
	    // With no subscribers the event is dropped silently.
	    if ( tmp != null )
      {
	      tmp(value0);
      }
    }

    [ Description("Default constructor.") ]
    public unsafe PropertyEventListener()
    {
      // A new listener starts unregistered and without a native listener, so Dispose has nothing
      // to tear down.
      _registered = false;
      _unmanaged = null;
    }
  
    [ Description("Fires a Property Event." + 
      "\n @param PropertyEvent The Property Event.") ]
    public virtual void firePropertyEvent( PropertyEvent PropertyEvent )
    {
	    // Uses the same local-copy pattern as raise_OnReceivedPropertyEvent. Handlers run
	    // synchronously on the caller's thread.
	    PropertyDelegate tmp = null;
	    tmp = OnReceivedPropertyEvent;
	    if ( tmp != null )
      {
	      tmp(PropertyEvent);
      }     
    }
  
    private unsafe umPropertyEventListener * _unmanaged;
  
    private bool _registered;

	  /// <summary> Protected Dispose method that is called by the Dispose method
	  /// provided in the IDisposable interface.  The flag 'disposing' tells
	  /// whether the unmanaged listener should be released. </summary>
  	protected virtual unsafe void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
    {
      if (disposing)
      {
        if (_unmanaged != null)
        {
          // tearDown is called only when a native listener exists and is registered.
          if (_registered)
          {
            galrinia_PropertyEventListener.tearDown(_unmanaged);
          }
        }
      }
    }
  
	  /// <summary> Dispose method provided by the IDisposable interface. </summary>
    public void Dispose()
    {
      // Invoke the manual Dispose method.
      Dispose(true);
      
      // Suppress finalisation of this object.
      GC.SuppressFinalize(this);
    }
  } // End of PropertyEventListener class.
} // End of com.ixtevio namespace.
