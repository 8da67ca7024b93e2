using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
  /// <summary>
  /// Event class for entity selection events.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Description("Event class for entity selection events.")]
  public partial class EntitySelectionEvent : Event, IEntitySelectionEvent, IDisposable 
  {

    #region C++ exports
    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_EntitySelectionEvent object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_EntitySelectionEvent pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_EntitySelectionEvent object.")]
    public unsafe new galrinia_EntitySelectionEvent* entitySelectionEvent() {
      // Goes through the virtual unmanaged(), so an override there changes what this and
      // op_Implicit return.
      return unmanaged();
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_EntitySelectionEvent object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_EntitySelectionEvent pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_EntitySelectionEvent object.")]
    public unsafe new virtual galrinia_EntitySelectionEvent* unmanaged() {
      // The new modifier hides the base member, so a call through an Event reference reaches the
      // base version. The cast does no type check, so the stored pointer must really refer to an
      // galrinia_EntitySelectionEvent.
      return (galrinia_EntitySelectionEvent*) _unmanaged;
    }

    /// <summary>
    /// Implicit conversion operator overload to return the pointer 
    /// to the (unmanaged) wrapped galrinia_EntitySelectionEvent object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_EntitySelectionEvent pointer.</returns>
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_EntitySelectionEvent object.")]
    public unsafe galrinia_EntitySelectionEvent* op_Implicit() {
      return unmanaged();
    }

    /// <summary>
    /// Destructor
    /// </summary>
    /// <param name="disposing">bool value for C++ code</param>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // The native object is released only when disposing is true. The false path leaves it alone.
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
      // Called after the native release, so the runtime skips finalizing an object that is already
      // cleaned up.
      GC.SuppressFinalize(this);
    }
    #endregion
  } //End of EntitySelectionEvent

  /// <summary>
  /// Handler to be used by single/multi-threaded applications to listen to IxteVio Events.
  /// Applications should not instantiate more than one EventHandler object per process.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Description("Handler to be used by single/multi-threaded applications to listen to IxteVio Events.\nApplications should not instantiate more than one EventHandler object per process.")]
  public partial class EventHandler : IEventHandler, IDisposable 
  {
    /// <summary>
    /// Native handler, released in Dispose(true).
    /// </summary>
    private unsafe galrinia_EventHandler* _unmanaged;

    #region C++ exports

    /// <summary>
    /// Destructor
    /// </summary>
    /// <param name="disposing">bool value for C++ code</param>
    protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if(disposing) {
        // dispose managed code
        // call unmanaged destructor
        unsafe
        {
          // Passes the field directly rather than through an accessor, so no override can change
          // which pointer is destroyed.
          if(_unmanaged != null) {
            Module1.galrinia_EventHandler_destruct(_unmanaged,1);
            _unmanaged = null;
          }
        }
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
  } //End of EventHandler
} //End of namespace
