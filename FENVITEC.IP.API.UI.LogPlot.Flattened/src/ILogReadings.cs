/*
 * Drives a FENVITEC.IP.API.ILogReadings through Int64 handles. MoveToDepth and MoveNext are
 * forwarded to the target, and the getters and setters then read or write whatever that target
 * reports for Depth, Value, ValueAsString, Index and the other properties. The wrapper keeps no
 * position of its own, so callers using the same handle share the target's state and see each
 * other's moves. Numbers and strings pass through unchanged, ArrayLogReadings comes back as a new
 * handle, and the two type properties come back as Int32 values.
 */
using FENVITEC.IP.API;
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class ILogReadings
    {
        /// <summary>
        /// Zero yields null, and the member call after it then throws NullReferenceException. A
        /// target that is not an ILogReadings throws InvalidCastException.
        /// </summary>
        private static FENVITEC.IP.API.ILogReadings InternalGetInstance(System.Int64 instance)
        {
            if (instance == 0/*IntPtr.Zero*/) return null;
            return (FENVITEC.IP.API.ILogReadings)InternalGetObjectFromHandle(instance);
        }

        /// <summary>
        /// Allocates a new normal GCHandle per call, which keeps obj alive for as long as the
        /// handle exists.
        /// </summary>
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


        public static System.Boolean ILogReadings_MoveToDepth(ref System.Int64 instance, ref System.Double depth)
        {
            return InternalGetInstance(instance).MoveToDepth(depth);
        }

        public static System.Boolean ILogReadings_MoveNext(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).MoveNext();
        }

        public static System.Int64 ILogReadings_get_ArrayLogReadings(ref System.Int64 instance)
        {
            // Each call wraps ArrayLogReadings in a new handle, or returns 0 if it is null.
            return InternalGetHandle(InternalGetInstance(instance).ArrayLogReadings);
        }

        public static System.Double ILogReadings_get_Depth(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).Depth;
        }

        public static System.Double ILogReadings_get_Value(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).Value;
        }

        public static void ILogReadings_set_Value(ref System.Int64 instance, ref System.Double value)
        {
            // The (System.Double) cast changes nothing; value arrives by ref but is only read.
            InternalGetInstance(instance).Value = (System.Double)value;
        }

        public static System.String ILogReadings_get_ValueAsString(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).ValueAsString;
        }

        public static void ILogReadings_set_ValueAsString(ref System.Int64 instance, ref System.String value)
        {
            InternalGetInstance(instance).ValueAsString = (System.String)value;
        }

        public static System.Int32 ILogReadings_get_Index(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).Index;
        }

        public static System.Int32 ILogReadings_get_Count(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).Count;
        }

        public static System.Double ILogReadings_get_TopNonNullDepthValue(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).TopNonNullDepthValue;
        }

        public static System.Double ILogReadings_get_BottomNonNullDepthValue(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).BottomNonNullDepthValue;
        }

        public static System.Int32 ILogReadings_get_CurveDataType(ref System.Int64 instance)
        {
            // The explicit Int32 cast turns CurveDataType into its integer value, so the caller
            // needs the matching definition to map numbers back.
            return (System.Int32)InternalGetInstance(instance).CurveDataType;
        }

        public static System.Int32 ILogReadings_get_DataType(ref System.Int64 instance)
        {
            // DataType is converted the same way.
            return (System.Int32)InternalGetInstance(instance).DataType;
        }

        public static System.Double ILogReadings_get_DepthStep(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).DepthStep;
        }

        public static System.Boolean ILogReadings_get_IsIrregularlySampled(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).IsIrregularlySampled;
        }


    }
}
