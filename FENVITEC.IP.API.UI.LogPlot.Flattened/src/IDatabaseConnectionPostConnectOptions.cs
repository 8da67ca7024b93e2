/*
 * Reads a FENVITEC.IP.API.IDatabaseConnectionPostConnectOptions through Int64 handles. Either
 * well-identifier collection can be fetched whole as one handle or one element at a time by index.
 * The active identifier comes back as a plain string.
 */
using FENVITEC.IP.API;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IDatabaseConnectionPostConnectOptions
    {
        private static FENVITEC.IP.API.IDatabaseConnectionPostConnectOptions InternalGetInstance(System.Int64 instance)
        {
            if (instance == 0/*IntPtr.Zero*/) return null;
            return (FENVITEC.IP.API.IDatabaseConnectionPostConnectOptions)InternalGetObjectFromHandle(instance);
        }

        private static System.Int64 InternalGetHandle(Object obj)
        {
            if (obj == null) return 0/*IntPtr.Zero*/;
            GCHandle handle = GCHandle.Alloc(obj);
            return (System.Int64)GCHandle.ToIntPtr(handle);
        }

        private static Object InternalGetObjectFromHandle(System.Int64 handle)
        {
            IntPtr val = (IntPtr)handle;
            if (val == IntPtr.Zero) return null;
            GCHandle gCHandle = GCHandle.FromIntPtr(val);
            return gCHandle.Target;
        }


        public static System.Int64 IDatabaseConnectionPostConnectOptions_get_WellIdentifiersToOpen(ref System.Int64 instance)
        {
            // The whole collection is wrapped as one handle, or 0 if the property is null.
            return InternalGetHandle(InternalGetInstance(instance).WellIdentifiersToOpen);
        }

        public static System.Int64 IDatabaseConnectionPostConnectOptions_get_WellIdentifiersToOpen1(ref System.Int64 instance, ref System.Int32 index)
        {
            // ElementAtOrDefault walks the sequence to index and returns the default value when
            // index is negative or past the end. With three items, index 3 gives null and so 0,
            // while index 1 gives a new handle to the second item. Each call allocates another
            // handle, even for the same index.
            var item = InternalGetInstance(instance).WellIdentifiersToOpen.ElementAtOrDefault(index);
            if (item == null) return 0;
            return InternalGetHandle(item);
        }

        public static System.Int64 IDatabaseConnectionPostConnectOptions_get_WellIdentifiersAvailable(ref System.Int64 instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).WellIdentifiersAvailable);
        }

        public static System.Int64 IDatabaseConnectionPostConnectOptions_get_WellIdentifiersAvailable1(ref System.Int64 instance, ref System.Int32 index)
        {
            // Same index rule as get_WellIdentifiersToOpen1, applied to WellIdentifiersAvailable.
            var item = InternalGetInstance(instance).WellIdentifiersAvailable.ElementAtOrDefault(index);
            if (item == null) return 0;
            return InternalGetHandle(item);
        }

        public static System.String IDatabaseConnectionPostConnectOptions_get_ActiveWellIdentifier(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).ActiveWellIdentifier;
        }


    }
}
