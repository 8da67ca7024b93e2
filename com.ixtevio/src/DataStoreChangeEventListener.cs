using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]

    [ DescriptionAttribute("Listener for data store change events.") ] [ ComSourceInterfaces(typeof(IDataStoreChangeEvents)) ] public partial class DataStoreChangeEventListener : IDataStoreChangeEventListener, IDisposable {

        /** Called when a data store change event is received.
         *  @param event The data store change event.
         */
        [DescriptionAttribute("Called when a data store change event is received.")]public event DataStoreChangeDelegate OnReceivedDataStoreChangeEvent;

        /// <summary>
        /// Copying the delegate to a local before the null check means a handler removed on another
        /// thread between check and call cannot cause a NullReferenceException.
        /// </summary>
        protected void raise_OnReceivedDataStoreChangeEvent(DataStoreChangeEvent value0){DataStoreChangeDelegate tmp;tmp = OnReceivedDataStoreChangeEvent;if(tmp != null)tmp(value0);}

        // if true then this listener has been registered
        bool _registered;

        // pointer to the underlying c++ listener
		unsafe private umDataStoreChangeEventListener* _unmanaged;

        /** Default constructor.
         */
		[DescriptionAttribute("Default constructor.")]public unsafe DataStoreChangeEventListener() : 
                base() {
            // The listener starts unregistered and without a native listener. Until one exists,
            // suspend and resume do nothing and registered() returns false.
            _registered = false;
            _unmanaged = null;
		}

        /** Default destructor.
         */
		[DescriptionAttribute("Default destructor.")]unsafe private void DataStoreChangeEventListener_Dtor() {
            // Teardown here is gated on _registered. By contrast, unregisterListener checks only
            // the pointer.
            if ( _registered ) {
                _registered = false;
                if ( _unmanaged != null ){
                    // The native destructor runs before the memory is freed. The pointer is then
                    // nulled so a later call finds null and skips the release.
                    NativeMethods.umDataStoreChangeEventListener_destructor(_unmanaged);
                    NativeMethods.delete(_unmanaged);
                    _unmanaged = null;
                }
            }
		}

       /** Unregisters the data store change event listener. */
       [DescriptionAttribute("Unregisters the data store change event listener.")]public virtual unsafe void unregisterListener() {
            // A second call does nothing native, because the pointer was nulled by the first. It
            // still clears _registered.
            if ( _unmanaged != null ){
                NativeMethods.umDataStoreChangeEventListener_destructor(_unmanaged);
                NativeMethods.delete(_unmanaged);
                _unmanaged = null;
            }
            _registered = false;
       }

        /** Suspend the data store change event listener. */
		[DescriptionAttribute("Suspend the data store change event listener.")]public virtual unsafe void suspendListener() {
            // Without a native listener this is a no-op rather than an error.
            if ( _unmanaged != null )
                NativeMethods.galrinia_DataStoreChangeEventListener_suspendListener((galrinia_DataStoreChangeEventListener*)_unmanaged);
        }

        /** Resume the data store change event listener. */
        [DescriptionAttribute("Resume the data store change event listener.")]public virtual unsafe void resumeListener() {
            if ( _unmanaged != null )
                NativeMethods.galrinia_DataStoreChangeEventListener_resumeListener((galrinia_DataStoreChangeEventListener*)_unmanaged);
        }

		/** Returns true if the event listener is registered and listening on events. A
		 *  suspended listener will return false to this call.
		 */
		[DescriptionAttribute("Returns true if the event listener is registered and listening on events.\nA suspended listener will return false to this call.")]public virtual unsafe Boolean registered() {
            // Returns false both when no native listener exists and when the native side reports
            // it is not listening, for example while suspended.
            if ( _unmanaged != null && NativeMethods.galrinia_DataStoreChangeEventListener_registered((galrinia_DataStoreChangeEventListener*)_unmanaged) )
                return true;
            else
                return false;
		}

		/** Fires a data data store change event.
		 * @param dataStoreChangeEvent The data store change event.
	   	 */
		[DescriptionAttribute("Fires a data data store change event.\n   @param dataStoreChangeEvent The data store change event.")]public virtual void fireDataStoreChangeEvent(DataStoreChangeEvent dataStoreChangeEvent) {
			// Handlers run synchronously on the caller's thread, in subscription order. An
			// exception from a handler propagates to the caller.
			DataStoreChangeDelegate tmp;
			tmp = OnReceivedDataStoreChangeEvent;
			if ( tmp != null )
				tmp(dataStoreChangeEvent);
		}
 
        protected virtual void Dispose(Boolean isDisposing){
if (isDisposing){
 DataStoreChangeEventListener_Dtor();
}
}
public void Dispose(){
Dispose(true);
System.GC.SuppressFinalize(this);
}
}
}
