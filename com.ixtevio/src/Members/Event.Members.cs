// Operations of Event: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Event
    {
        public virtual unsafe string getEventId()
        {
            // Each getter in this class is one native call on the pointer from unmanaged(),
            // returning the string as the native side gives it.
            return Module1.galrinia_Event_getEventId(unmanaged());
        }

        public virtual unsafe string getEventType()
        {
            return Module1.galrinia_Event_getEventType(unmanaged());
        }

        public virtual unsafe string getTimestamp()
        {
            // The timestamp comes back as a plain string, not wrapped as a Date the way
            // Entity.getLastModifiedDate is.
            return Module1.galrinia_Event_getTimestamp(unmanaged());
        }

        public virtual unsafe string getSenderName()
        {
            return Module1.galrinia_Event_getSenderName(unmanaged());
        }

        public virtual unsafe void setSenderName(string senderName)
        {
            // Writes the sender name into the native event; getSenderName then reads it back from
            // native code.
            Module1.galrinia_Event_setSenderName(unmanaged(), senderName);
        }

        public virtual unsafe string getSenderId()
        {
            return Module1.galrinia_Event_getSenderId(unmanaged());
        }

        public virtual unsafe string getUserName()
        {
            return Module1.galrinia_Event_getUserName(unmanaged());
        }

        public virtual unsafe string getHostName()
        {
            return Module1.galrinia_Event_getHostName(unmanaged());
        }

        public virtual unsafe string getHostType()
        {
            return Module1.galrinia_Event_getHostType(unmanaged());
        }

        public static unsafe Event[] narrowEntityArray(Entity[] entities)
        {
            // Static: it converts the entities to native pointers and wraps each returned pointer
            // as a new Event.
            return NativeArray.Wrappers(Module1.galrinia_Event_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new Event((galrinia_Event*)(void*)p));
        }

        public unsafe Event(galrinia_Event* native)
        {
            // Keeps the given native pointer; this class shows no parameterless constructor and no
            // delete method.
            _unmanaged = (galrinia_Event*)native;
        }
    }
}
