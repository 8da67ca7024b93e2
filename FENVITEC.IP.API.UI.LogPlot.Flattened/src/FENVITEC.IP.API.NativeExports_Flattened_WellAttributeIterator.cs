/*
 * Lets handle-based callers step through a sequence of well attributes. Each call resolves the
 * iterator from its GCHandle value, Reset and MoveNext move its position, and the getters read
 * Name, DisplayAlias, Value, LASOutput and LISOutput at that position. The position lives in the
 * managed iterator, so it is whatever the last Reset or MoveNext on that same object left behind,
 * and the caller must keep passing one handle throughout a loop.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot.Flattened;
using System;
using FENVITEC.IP.Units;
using PRIRORA.Common.WellDiagrams.Data;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IWellAttributeIterator
    {
        /// <summary>
        /// A zero instance resolves to null, and the forwarded call then throws
        /// NullReferenceException.
        /// </summary>
        private static FENVITEC.IP.API.IWellAttributeIterator InternalGetInstance(long instance)
        {
            if (instance == 0)
            {
                return null;
            }

            return (FENVITEC.IP.API.IWellAttributeIterator)(InternalGetObjectFromHandle(instance));
        }

        private static long InternalGetHandle(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return (long)(IntPtr)GCHandle.Alloc(obj);
        }

        private static object InternalGetObjectFromHandle(long handle)
        {
            IntPtr ptr = (IntPtr)handle;

            if (ptr == IntPtr.Zero)
            {
                return null;
            }

            return GCHandle.FromIntPtr(ptr).Target;
        }

        public static void IWellAttributeIterator_Reset(ref long instance)
        {
            FENVITEC.IP.API.IWellAttributeIterator instance2 = InternalGetInstance(instance);
    instance2.Reset();
        }

        /// <summary>
        /// The iterator's own result is returned unchanged, so false is the caller's signal to stop
        /// looping.
        /// </summary>
        public static bool IWellAttributeIterator_MoveNext(ref long instance)
        {
            FENVITEC.IP.API.IWellAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.MoveNext();
        }

        public static string IWellAttributeIterator_get_Name(ref long instance)
        {
            FENVITEC.IP.API.IWellAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.Name;
        }

        public static string IWellAttributeIterator_get_DisplayAlias(ref long instance)
        {
            FENVITEC.IP.API.IWellAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.DisplayAlias;
        }

        public static string IWellAttributeIterator_get_Value(ref long instance)
        {
            FENVITEC.IP.API.IWellAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.Value;
        }

        public static string IWellAttributeIterator_get_LASOutput(ref long instance)
        {
            FENVITEC.IP.API.IWellAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.LASOutput;
        }

        public static string IWellAttributeIterator_get_LISOutput(ref long instance)
        {
            FENVITEC.IP.API.IWellAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.LISOutput;
        }
    }
}
