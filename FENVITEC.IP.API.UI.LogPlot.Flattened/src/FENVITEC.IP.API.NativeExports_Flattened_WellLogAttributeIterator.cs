/*
 * Exposes an iterator over a well's log attributes to callers that hold only GCHandle values. Each
 * call resolves the iterator from its handle. Reset and MoveNext move the shared position, and the
 * getters read the current entry's RunNumber, Name, DisplayAlias, Value, LASOutput and LISOutput.
 * The position lives in the managed iterator, so reads reflect the last Reset or MoveNext made
 * through the same handle.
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
    public class IWellLogAttributeIterator
    {
        /// <summary>
        /// A zero instance resolves to null, and the forwarded call then throws
        /// NullReferenceException.
        /// </summary>
        private static FENVITEC.IP.API.IWellLogAttributeIterator InternalGetInstance(long instance)
        {
            if (instance == 0)
            {
                return null;
            }

            return (FENVITEC.IP.API.IWellLogAttributeIterator)(InternalGetObjectFromHandle(instance));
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

        public static void IWellLogAttributeIterator_Reset(ref long instance)
        {
            FENVITEC.IP.API.IWellLogAttributeIterator instance2 = InternalGetInstance(instance);
    instance2.Reset();
        }

        /// <summary>
        /// The iterator's own result is returned unchanged, so false is the caller's signal to stop
        /// looping.
        /// </summary>
        public static bool IWellLogAttributeIterator_MoveNext(ref long instance)
        {
            FENVITEC.IP.API.IWellLogAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.MoveNext();
        }

        /// <summary>
        /// The run number sits beside Name here, just as IWell_get_LogAttribute takes both a name
        /// and a run.
        /// </summary>
        public static int IWellLogAttributeIterator_get_RunNumber(ref long instance)
        {
            FENVITEC.IP.API.IWellLogAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.RunNumber;
        }

        public static string IWellLogAttributeIterator_get_Name(ref long instance)
        {
            FENVITEC.IP.API.IWellLogAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.Name;
        }

        public static string IWellLogAttributeIterator_get_DisplayAlias(ref long instance)
        {
            FENVITEC.IP.API.IWellLogAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.DisplayAlias;
        }

        public static string IWellLogAttributeIterator_get_Value(ref long instance)
        {
            FENVITEC.IP.API.IWellLogAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.Value;
        }

        public static string IWellLogAttributeIterator_get_LASOutput(ref long instance)
        {
            FENVITEC.IP.API.IWellLogAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.LASOutput;
        }

        public static string IWellLogAttributeIterator_get_LISOutput(ref long instance)
        {
            FENVITEC.IP.API.IWellLogAttributeIterator instance2 = InternalGetInstance(instance);
    return instance2.LISOutput;
        }
    }
}
