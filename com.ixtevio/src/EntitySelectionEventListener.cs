using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace com.ixtevio
{
  /// <summary>
  /// Listener for entity selection events.
  /// </summary>
  [ComSourceInterfaces("com.ixtevio.IEntitySelectionEvents")]
  [ClassInterface(ClassInterfaceType.None)]
  [Description("Listener for entity selection events.")]
  public partial class EntitySelectionEventListener : IEntitySelectionEventListener, IDisposable 
  {
    /// <summary>
    /// Native counterpart of this listener. Only Dispose(true) releases it, through
    /// UnmanagedDestruct.
    /// </summary>
    private unsafe umEntitySelectionEventListener* _unmanaged;
    private bool _registered;

    #region C++ exports
    [Description("Default constructor.")]
    public unsafe EntitySelectionEventListener() {
      // Both fields are reset before UnmanagedInstantiate runs, so it starts from an unregistered
      // state with a null pointer.
      _registered = false;
      _unmanaged = null;
      UnmanagedInstantiate();
    }

    /// <summary>
    /// Destructor
    /// </summary>
    /// <param name="disposing">bool value for C++ code</param>
    protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Native state is released only on explicit disposal. With disposing false, nothing happens
      // here.
      if(disposing) {
        // dispose managed code
        // call unmanaged destructor
        UnmanagedDestruct();
      }
    }

    /// <summary>
    /// Must be called by user.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

    /// <summary>
    /// Called when a entity selection Event is received.
    /// </summary>
    [Description("Called when a entity selection Event is received.")]
    public event EntitySelectionDelegate OnReceivedEntitySelectionEvent;

    /// <summary>
    /// Called when a entity selection Event is received.
    /// </summary>
    /// <param name="value0">The received EntitySelectionEvent</param>
    /// <returns>void</returns>
    [SpecialName]
    protected void raise_OnReceivedEntitySelectionEvent(EntitySelectionEvent value0) {
      // Copying the delegate first means a subscriber removed on another thread between the check
      // and the call cannot cause a null invocation.
      EntitySelectionDelegate handler = OnReceivedEntitySelectionEvent;
      if (handler != null) {
        handler(value0);
      }
    }

    /// <summary>
    /// Fires a entity selection Event.
    /// @param EntitySelectionEvent The EntitySelection Event.
    /// </summary>
    [Description("Fires a entity selection Event.\n @param EntitySelectionEvent The EntitySelection Event.")]
    public virtual void fireEntitySelectionEvent(EntitySelectionEvent @event) {
      // Handlers run synchronously on the caller's thread. An exception from one handler stops the
      // remaining handlers and reaches the caller.
      EntitySelectionDelegate handler = OnReceivedEntitySelectionEvent;
      if (handler != null) {
        handler(@event);
      }
    }
  } //End of EntitySelectionEventListener.cs
} //End of namespace com.ixtevio
