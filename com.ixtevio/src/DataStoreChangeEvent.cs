/*
 * Wraps a native data store change event. getQueryType reads the query type through a native call
 * on the pointer from @unmanaged(), and the other two pointer accessors forward to that same
 * virtual method. Native teardown runs only through the explicit Dispose path.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]

    [DescriptionAttribute("Event class for data store change events.")] public partial class DataStoreChangeEvent : Event, IDataStoreChangeEvent, IDisposable {

        /** Returns the query type of the event. */
        [DescriptionAttribute("Returns the query type of the event.")]public virtual unsafe QueryType getQueryType() {
            // The native result is cast straight to QueryType, so a value outside the enum is kept
            // as an undefined member rather than rejected.
            return (QueryType)NativeMethods.galrinia_DataStoreChangeEvent_getQueryType(this.@unmanaged());
        }

        [DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_DataStoreChangeEvent object.")]public unsafe galrinia_DataStoreChangeEvent* dataStoreChangeEvent() {
            return this.@unmanaged();
        }

        [DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_DataStoreChangeEvent object.")]public virtual unsafe galrinia_DataStoreChangeEvent* @unmanaged() {
           // The stored pointer is reinterpreted as galrinia_DataStoreChangeEvent* without any check.
           // It is valid only if the wrapped native object is of that type.
           return (galrinia_DataStoreChangeEvent*)this._unmanaged;
        }
 
        [SpecialName()][DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_DataStoreChangeEvent object.")]public unsafe galrinia_DataStoreChangeEvent* op_Implicit() {
           return this.@unmanaged();
        }
 
        /// <summary>
        /// When isDisposing is false, nothing is released here.
        /// </summary>
        protected override void Dispose(Boolean isDisposing){
if (isDisposing){
 DataStoreChangeEvent_Dtor();
}
}
public void Dispose(){
Dispose(true);
System.GC.SuppressFinalize(this);
}
    }
}
