/*
 * Exposes an API curve data iterator value through static methods keyed by long GCHandle values,
 * using the same private helpers as the other wrappers: 0 maps to null, and any other value must
 * be a live handle to an ICurveDataIteratorValue. A value is read or written either whole, as a
 * double or string, or by x and y index inside an array value.
 */
using System;
using FENVITEC.IP.API;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class ICurveDataIteratorValue
    {
        /// <summary>
        /// A zero instance gives null, so every public method here throws NullReferenceException
        /// for it; a handle to another type throws InvalidCastException.
        /// </summary>
        private static FENVITEC.IP.API.ICurveDataIteratorValue InternalGetInstance(long instance)
        {
            if (instance == 0)
                return null;
            return ((FENVITEC.IP.API.ICurveDataIteratorValue)(InternalGetObjectFromHandle(instance)));
        }
        private static long InternalGetHandle(object obj)
        {
            if (obj == null)
                return 0;
            return ((long)(((IntPtr)(GCHandle.Alloc(obj)))));
        }
        private static object InternalGetObjectFromHandle(long handle)
        {
            IntPtr ptr = ((IntPtr)(handle));
            if (ptr == IntPtr.Zero)
                return null;
            return ((GCHandle.FromIntPtr(ptr)).Target);
        }
        /// <summary>
        /// xIndex and yIndex are forwarded without any check, so range handling is left to the
        /// wrapped object.
        /// </summary>
        public static double ICurveDataIteratorValue_get_ArrayValue(
                    ref long instance,
                    ref int xIndex,
                    ref int yIndex)
        {
            return InternalGetInstance(instance).get_ArrayValue(xIndex, yIndex);
        }
        public static void ICurveDataIteratorValue_set_ArrayValue(
                    ref long instance,
                    ref int xIndex,
                    ref int yIndex,
                    ref double value)
        {
            InternalGetInstance(instance).set_ArrayValue(xIndex, yIndex, value);
        }
        public static string ICurveDataIteratorValue_get_ArrayValueAsString(
                    ref long instance,
                    ref int xIndex,
                    ref int yIndex)
        {
            return InternalGetInstance(instance).get_ArrayValueAsString(xIndex, yIndex);
        }
        public static void ICurveDataIteratorValue_set_ArrayValueAsString(
                    ref long instance,
                    ref int xIndex,
                    ref int yIndex,
                    ref string value)
        {
            InternalGetInstance(instance).set_ArrayValueAsString(xIndex, yIndex, value);
        }
        /// <summary>
        /// Value and ValueAsString are properties on the wrapped type, exposed here as separate get
        /// and set methods.
        /// </summary>
        public static double ICurveDataIteratorValue_get_Value(
                    ref long instance)
        {
            return InternalGetInstance(instance).Value;
        }
        public static void ICurveDataIteratorValue_set_Value(
                    ref long instance,
                    ref double value)
        {
            InternalGetInstance(instance).Value = value;
        }
        public static string ICurveDataIteratorValue_get_ValueAsString(
                    ref long instance)
        {
            return InternalGetInstance(instance).ValueAsString;
        }
        public static void ICurveDataIteratorValue_set_ValueAsString(
                    ref long instance,
                    ref string value)
        {
            InternalGetInstance(instance).ValueAsString = value;
        }
    }
}
