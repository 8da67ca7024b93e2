/*
 * Lets code that holds an IArrayLogReadings only as a 64-bit number read and drive it through
 * static methods. The number is a GCHandle stored as an integer. InternalGetInstance turns it back
 * into the object, and each public method forwards one call or property access to that object and
 * returns the result. Enum results come back as their underlying Int32. The wrapper keeps no state
 * of its own. Anything MoveToDepth or MoveNext changes lives in the wrapped object, so later calls
 * through the same handle see it.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IArrayLogReadings
    {
        /// <summary>
        /// Zero means no object and gives null. Any other value must come from a GCHandle that is
        /// still allocated, and its target must be an IArrayLogReadings, or the cast throws
        /// InvalidCastException. The public methods use the result without a check, so passing 0
        /// makes them throw NullReferenceException.
        /// </summary>
        private static global::FENVITEC.IP.API.IArrayLogReadings InternalGetInstance(Int64 instance)
        {
            if (instance == 0L)
            {
                return null;
            }
            object objectfromhandle = InternalGetObjectFromHandle(instance);
            return (global::FENVITEC.IP.API.IArrayLogReadings)objectfromhandle;
        }

        /// <summary>
        /// GCHandle.Alloc makes a normal handle, so obj is not collected while that handle stays
        /// allocated. Each call allocates a new handle, so passing the same object twice gives two
        /// different numbers, and comparing numbers does not show whether two objects are the same.
        /// Null maps to 0, which matches the 0 check on the way back in.
        /// </summary>
        private static Int64 InternalGetHandle(System.Object obj)
        {
            if (obj == null)
            {
                return 0L;
            }
            return (Int64)((IntPtr)GCHandle.Alloc(obj));
        }

        /// <summary>
        /// Reverses InternalGetHandle: the Int64 goes back to an IntPtr, and GCHandle.FromIntPtr
        /// recovers the handle whose Target is the object. Zero returns null at once. Any non-zero
        /// value must be one that GCHandle itself produced.
        /// </summary>
        private static System.Object InternalGetObjectFromHandle(Int64 handle)
        {
            IntPtr intptr = (IntPtr)handle;
            if (intptr == System.IntPtr.Zero)
            {
                return null;
            }
            GCHandle gchandle = GCHandle.FromIntPtr(intptr);
            return gchandle.Target;
        }

        /// <summary>
        /// depth is only read through the ref, and nothing is written back to the caller. The
        /// boolean is whatever the wrapped MoveToDepth reports.
        /// </summary>
        public static System.Boolean IArrayLogReadings_MoveToDepth(ref Int64 instance, ref System.Double depth)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.MoveToDepth(depth);
        }

        /// <summary>
        /// The result is the wrapped MoveNext's own return value, passed through unchanged.
        /// </summary>
        public static System.Boolean IArrayLogReadings_MoveNext(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.MoveNext();
        }

        public static System.Int32 IArrayLogReadings_get_MaximumXDimension(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.MaximumXDimension;
        }

        public static System.Int32 IArrayLogReadings_get_MaximumYDimension(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.MaximumYDimension;
        }

        public static System.Boolean IArrayLogReadings_get_IsPackedArray(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.IsPackedArray;
        }

        public static System.Int32 IArrayLogReadings_get_XDimension(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.XDimension;
        }

        public static System.Int32 IArrayLogReadings_get_MaximumXDimensionForCurrentDepth(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.MaximumXDimensionForCurrentDepth;
        }

        public static System.Int32 IArrayLogReadings_get_YDimension(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.YDimension;
        }

        public static System.Double IArrayLogReadings_get_Depth(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.Depth;
        }

        public static System.Double IArrayLogReadings_get_Value(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.Value;
        }

        /// <summary>
        /// This writes through the handle, so the new value is seen by every later call on that
        /// handle and by any other holder of the same object.
        /// </summary>
        public static void IArrayLogReadings_set_Value(ref Int64 instance, ref System.Double value)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            iarraylogreadings.Value = value;
        }

        public static System.String IArrayLogReadings_get_ValueAsString(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.ValueAsString;
        }

        /// <summary>
        /// The string in the ref is passed on as it is, null included, and the caller's variable is
        /// left unchanged.
        /// </summary>
        public static void IArrayLogReadings_set_ValueAsString(ref Int64 instance, ref System.String value)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            iarraylogreadings.ValueAsString = value;
        }

        public static System.Int32 IArrayLogReadings_get_Index(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.Index;
        }

        public static System.Int32 IArrayLogReadings_get_Count(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.Count;
        }

        public static System.Double IArrayLogReadings_get_TopNonNullDepthValue(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.TopNonNullDepthValue;
        }

        public static System.Double IArrayLogReadings_get_BottomNonNullDepthValue(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.BottomNonNullDepthValue;
        }

        /// <summary>
        /// The LogCurveDataType value is returned as its underlying integer, so the caller must map
        /// numbers to enum members itself. Any value, named or not, passes through as its number.
        /// </summary>
        public static System.Int32 IArrayLogReadings_get_CurveDataType(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            global::Units.Api.LogCurveDataType result = iarraylogreadings.CurveDataType;
            return (System.Int32)result;
        }

        /// <summary>
        /// This uses the same conversion as the CurveDataType wrapper, but reads the DataType
        /// property, which has the same enum type.
        /// </summary>
        public static System.Int32 IArrayLogReadings_get_DataType(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            global::Units.Api.LogCurveDataType result = iarraylogreadings.DataType;
            return (System.Int32)result;
        }

        public static System.Double IArrayLogReadings_get_DepthStep(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.DepthStep;
        }

        public static System.Boolean IArrayLogReadings_get_IsIrregularlySampled(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IArrayLogReadings iarraylogreadings = InternalGetInstance(instance);
            return iarraylogreadings.IsIrregularlySampled;
        }
    }
}
