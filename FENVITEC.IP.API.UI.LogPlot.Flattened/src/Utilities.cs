/*
 * Stands for objects with Int64 values that are GCHandle addresses, and lets a caller walk a
 * collection behind such a handle through one shared enumerator. The expected order is
 * IEnumerator_Initialize, then MoveNext and get_Current in a loop, then IEnumerator_Free. Each
 * handle stays allocated until it is passed to IpApi_Free, and that includes each element handle.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class Utilities
    {
        /// <summary>
        /// Single static slot, so only one enumeration can run at a time across all callers, and a
        /// second Initialize replaces the first.
        /// </summary>
        private static IEnumerator _enumerator;

        private static IEnumerable GetInstanceAsIEnumerable(Int64 instance)
        {
            if (instance == 0)
                return null;
            return (IEnumerable)InternalGetObjectFromHandle(instance);
        }
        private static Int64 InternalGetHandle(Object obj)
        {
            if (obj == null) return 0;
            return (Int64)(IntPtr)GCHandle.Alloc(obj);
        }
        private static Object InternalGetObjectFromHandle(Int64 handle)
        {
            IntPtr intPtrHandle = (IntPtr)handle;
            return (intPtrHandle == IntPtr.Zero) ? null : GCHandle.FromIntPtr(intPtrHandle).Target;
        }

        public static void IpApi_Free(ref Int64 instance) {
            GCHandle gch = GCHandle.FromIntPtr((IntPtr)instance);
            gch.Free();
        }

        public static void IEnumerator_Initialize(ref Int64 instance)
        {
            _enumerator = GetInstanceAsIEnumerable(instance).GetEnumerator();
        }

        public static bool IEnumerator_MoveNext() { return _enumerator.MoveNext(); }
        public static void IEnumerator_Reset() { _enumerator.Reset(); }
        public static Int64 IEnumerator_get_Current() { return InternalGetHandle(_enumerator.Current); }

        /// <summary>
        /// Frees the collection handle passed in, not a handle to the enumerator, then clears the
        /// shared slot so MoveNext cannot reuse it.
        /// </summary>
        public static void IEnumerator_Free(ref Int64 instance)
        {
            IpApi_Free(ref instance);
            _enumerator = null;
        }
    }
}
