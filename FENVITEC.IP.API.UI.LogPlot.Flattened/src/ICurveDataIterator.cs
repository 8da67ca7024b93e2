/*
 * Exposes the members of an API curve data iterator as static methods that take and return only
 * numbers, strings and bools, so a caller that holds no managed references can still drive the
 * iterator. Objects cross this boundary as long values that are GCHandle addresses.
 * InternalGetHandle turns an object into such a value, and InternalGetObjectFromHandle turns the
 * value back into the object. Each public wrapper resolves its instance handle and any object
 * arguments, forwards the call to the same-named member, and wraps any object result in a fresh
 * handle. The value 0 stands for null in both directions.
 */
using System;
using System.Linq;
using FENVITEC.IP.API;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    /// <summary>
    /// The class has no fields and every member is static, so all iterator state lives in the
    /// wrapped object; calls made on the same handle, such as MoveNext followed by get_Value, see
    /// each other's effects.
    /// </summary>
    public class ICurveDataIterator
    {
        /// <summary>
        /// Maps a handle to the iterator it refers to; 0 gives null, and every public wrapper then
        /// calls a member on that null, so an instance of 0 throws NullReferenceException.
        /// </summary>
        private static FENVITEC.IP.API.ICurveDataIterator InternalGetInstance(long instance)
        {
            if (instance == 0)
                return null;
            // A handle whose target is not an ICurveDataIterator throws InvalidCastException at
            // this cast.
            return ((FENVITEC.IP.API.ICurveDataIterator)(InternalGetObjectFromHandle(instance)));
        }
        /// <summary>
        /// Allocates a new normal (unpinned) GCHandle and returns its address as a long; the handle
        /// keeps obj reachable until GCHandle.Free is called on it.
        /// </summary>
        private static long InternalGetHandle(object obj)
        {
            if (obj == null)
                return 0;
            // Each call makes a separate handle, so wrapping the same object twice yields two
            // different values that both resolve to that object.
            return ((long)(((IntPtr)(GCHandle.Alloc(obj)))));
        }
        /// <summary>
        /// Reverses InternalGetHandle, so the value must come from a handle allocation that has not
        /// been freed.
        /// </summary>
        private static object InternalGetObjectFromHandle(long handle)
        {
            IntPtr ptr = ((IntPtr)(handle));
            // IntPtr.Zero is screened out first because GCHandle.FromIntPtr does not accept it.
            if (ptr == IntPtr.Zero)
                return null;
            return ((GCHandle.FromIntPtr(ptr)).Target);
        }
        public static long ICurveDataIterator_Clone(ref long instance)
        {
            // The clone comes back under its own newly allocated handle, distinct from instance.
            return ((long)(InternalGetHandle(InternalGetInstance(instance).Clone())));
        }
        /// <summary>
        /// The three SetRange wrappers differ only in how the range is given: by a zone handle, by
        /// top and bottom depth, or by top and bottom index. A zone handle of 0 forwards null.
        /// </summary>
        public static void ICurveDataIterator_SetRange1(ref long instance, ref long zone)
        {
            InternalGetInstance(instance).SetRange(((FENVITEC.IP.API.IZone)(InternalGetObjectFromHandle(zone))));
        }
        public static void ICurveDataIterator_SetRange2(ref long instance, ref double topDepth, ref double bottomDepth)
        {
            InternalGetInstance(instance).SetRange(topDepth, bottomDepth);
        }
        public static void ICurveDataIterator_SetRange3(ref long instance, ref int topIndex, ref int bottomIndex)
        {
            InternalGetInstance(instance).SetRange(topIndex, bottomIndex);
        }
        /// <summary>
        /// SetReferenceCurveSet1 and SetReferenceCurveSet2 reach different overloads through the
        /// cast alone: the first treats the handle's target as an ICurve and the second as an
        /// ICurveSet, so a handle that does not match the wrapper chosen throws
        /// InvalidCastException.
        /// </summary>
        public static void ICurveDataIterator_SetReferenceCurveSet1(ref long instance, ref long curve)
        {
            InternalGetInstance(instance).SetReferenceCurveSet(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))));
        }
        public static void ICurveDataIterator_SetReferenceCurveSet2(ref long instance, ref long curveSet)
        {
            InternalGetInstance(instance).SetReferenceCurveSet(((FENVITEC.IP.API.ICurveSet)(InternalGetObjectFromHandle(curveSet))));
        }
        /// <summary>
        /// The curve handle is resolved and step is passed through unchanged; a handle of 0
        /// forwards null as the curve.
        /// </summary>
        public static void ICurveDataIterator_SetReferenceCurve1(ref long instance, ref long referenceCurve, ref double step)
        {
            InternalGetInstance(instance).SetReferenceCurve(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(referenceCurve))), step);
        }
        public static void ICurveDataIterator_SetArrayReferenceCurve(ref long instance, ref long arrayReferenceCurve)
        {
            InternalGetInstance(instance).SetArrayReferenceCurve(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(arrayReferenceCurve))));
        }
        /// <summary>
        /// The object returned by Add is wrapped in a new handle, and a null result comes back as
        /// 0.
        /// </summary>
        public static long ICurveDataIterator_Add(ref long instance, ref long curve)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).Add(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve)))))));
        }
        public static void ICurveDataIterator_Remove(ref long instance, ref long curve)
        {
            InternalGetInstance(instance).Remove(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))));
        }
        /// <summary>
        /// Contains and IndexOf return the wrapped result directly, since a bool or int needs no
        /// handle.
        /// </summary>
        public static bool ICurveDataIterator_Contains(ref long instance, ref long curve)
        {
            return InternalGetInstance(instance).Contains(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))));
        }
        public static int ICurveDataIterator_IndexOf(ref long instance, ref long curve)
        {
            return InternalGetInstance(instance).IndexOf(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))));
        }
        public static void ICurveDataIterator_SetIndexDirectly(ref long instance, ref int index)
        {
            InternalGetInstance(instance).SetIndexDirectly(index);
        }
        /// <summary>
        /// Each Move wrapper returns the wrapped iterator's bool unchanged, so the caller can use
        /// it as a loop condition exactly as it would with the iterator itself.
        /// </summary>
        public static bool ICurveDataIterator_MoveFirst(ref long instance)
        {
            return InternalGetInstance(instance).MoveFirst();
        }
        public static bool ICurveDataIterator_MoveLast(ref long instance)
        {
            return InternalGetInstance(instance).MoveLast();
        }
        public static bool ICurveDataIterator_MoveNext(ref long instance)
        {
            return InternalGetInstance(instance).MoveNext();
        }
        public static bool ICurveDataIterator_MovePrevious(ref long instance)
        {
            return InternalGetInstance(instance).MovePrevious();
        }
        public static void ICurveDataIterator_ResetRange(ref long instance)
        {
            InternalGetInstance(instance).ResetRange();
        }
        /// <summary>
        /// Reset1 calls the parameterless Reset, and Reset2 passes moveToEnd to the overload that
        /// takes it.
        /// </summary>
        public static void ICurveDataIterator_Reset1(ref long instance)
        {
            InternalGetInstance(instance).Reset();
        }
        public static void ICurveDataIterator_Reset2(ref long instance, ref bool moveToEnd)
        {
            InternalGetInstance(instance).Reset(moveToEnd);
        }
        /// <summary>
        /// MoveToDepth1 and MoveToDepth2 pick overloads by bool flags, while MoveToDepth3 and
        /// MoveToDepth4 take a tolerance enum instead.
        /// </summary>
        public static bool ICurveDataIterator_MoveToDepth1(ref long instance, ref double depth, ref bool enforceIrregularDepthTolerance)
        {
            return InternalGetInstance(instance).MoveToDepth(depth, enforceIrregularDepthTolerance);
        }
        public static bool ICurveDataIterator_MoveToDepth2(ref long instance, ref double depth, ref bool enforceIrregularDepthTolerance, ref bool restrictWithinReferenceCurveSet)
        {
            return InternalGetInstance(instance).MoveToDepth(depth, enforceIrregularDepthTolerance, restrictWithinReferenceCurveSet);
        }
        /// <summary>
        /// toleranceOptions arrives as an int and is cast to IndexToleranceOptions without a check;
        /// a C# enum cast accepts any int, so a value outside the defined members still reaches
        /// MoveToDepth as that raw number.
        /// </summary>
        public static bool ICurveDataIterator_MoveToDepth3(ref long instance, ref double depth, ref int toleranceOptions)
        {
            return InternalGetInstance(instance).MoveToDepth(depth, ((FENVITEC.IP.API.IndexToleranceOptions)(toleranceOptions)));
        }
        public static bool ICurveDataIterator_MoveToDepth4(ref long instance, ref double depth, ref int toleranceOptions, ref bool restrictWithinReferenceCurveSet)
        {
            return InternalGetInstance(instance).MoveToDepth(depth, ((FENVITEC.IP.API.IndexToleranceOptions)(toleranceOptions)), restrictWithinReferenceCurveSet);
        }
        /// <summary>
        /// The result is returned as a new handle, or 0 when it is null.
        /// </summary>
        public static long ICurveDataIterator_GetCurveDataValue(ref long instance, ref long curve)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).GetCurveDataValue(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve)))))));
        }
        /// <summary>
        /// The Value family addresses a curve by its position, through curveIndex. The ByCurve
        /// family below takes a curve handle instead. Doubles and strings pass straight through,
        /// with no handles involved.
        /// </summary>
        public static double ICurveDataIterator_get_Value(
                    ref long instance,
                    ref int curveIndex)
        {
            return InternalGetInstance(instance).get_Value(curveIndex);
        }
        public static void ICurveDataIterator_set_Value(
                    ref long instance,
                    ref int curveIndex,
                    ref double value)
        {
            InternalGetInstance(instance).set_Value(curveIndex, value);
        }
        public static double ICurveDataIterator_get_ValueAsAngle(
                    ref long instance,
                    ref int curveIndex)
        {
            return InternalGetInstance(instance).get_ValueAsAngle(curveIndex);
        }
        /// <summary>
        /// The string getter returns the wrapped string as is, and the setter forwards the caller's
        /// string unchanged.
        /// </summary>
        public static string ICurveDataIterator_get_ValueAsString(
                    ref long instance,
                    ref int curveIndex)
        {
            return InternalGetInstance(instance).get_ValueAsString(curveIndex);
        }
        public static void ICurveDataIterator_set_ValueAsString(
                    ref long instance,
                    ref int curveIndex,
                    ref string value)
        {
            InternalGetInstance(instance).set_ValueAsString(curveIndex, value);
        }
        /// <summary>
        /// ArrayCurrent takes only x and y indexes. ArrayValue adds a curveIndex in front of them,
        /// and ArrayValueByCurve takes a curve handle in that place.
        /// </summary>
        public static double ICurveDataIterator_get_ArrayCurrent(
                    ref long instance,
                    ref int xIndex,
                    ref int yIndex)
        {
            return InternalGetInstance(instance).get_ArrayCurrent(xIndex, yIndex);
        }
        public static void ICurveDataIterator_set_ArrayCurrent(
                    ref long instance,
                    ref int xIndex,
                    ref int yIndex,
                    ref double value)
        {
            InternalGetInstance(instance).set_ArrayCurrent(xIndex, yIndex, value);
        }
        public static string ICurveDataIterator_get_ArrayCurrentAsString(
                    ref long instance,
                    ref int xIndex,
                    ref int yIndex)
        {
            return InternalGetInstance(instance).get_ArrayCurrentAsString(xIndex, yIndex);
        }
        public static void ICurveDataIterator_set_ArrayCurrentAsString(
                    ref long instance,
                    ref int xIndex,
                    ref int yIndex,
                    ref string value)
        {
            InternalGetInstance(instance).set_ArrayCurrentAsString(xIndex, yIndex, value);
        }
        public static double ICurveDataIterator_get_ArrayValue(
                    ref long instance,
                    ref int curveIndex,
                    ref int xIndex,
                    ref int yIndex)
        {
            return InternalGetInstance(instance).get_ArrayValue(curveIndex, xIndex, yIndex);
        }
        public static void ICurveDataIterator_set_ArrayValue(
                    ref long instance,
                    ref int curveIndex,
                    ref int xIndex,
                    ref int yIndex,
                    ref double value)
        {
            InternalGetInstance(instance).set_ArrayValue(curveIndex, xIndex, yIndex, value);
        }
        public static string ICurveDataIterator_get_ArrayValueAsString(
                    ref long instance,
                    ref int curveIndex,
                    ref int xIndex,
                    ref int yIndex)
        {
            return InternalGetInstance(instance).get_ArrayValueAsString(curveIndex, xIndex, yIndex);
        }
        public static void ICurveDataIterator_set_ArrayValueAsString(
                    ref long instance,
                    ref int curveIndex,
                    ref int xIndex,
                    ref int yIndex,
                    ref string value)
        {
            InternalGetInstance(instance).set_ArrayValueAsString(curveIndex, xIndex, yIndex, value);
        }
        /// <summary>
        /// A curve handle of 0 forwards null as the curve, and a handle to a non-ICurve object
        /// throws InvalidCastException.
        /// </summary>
        public static double ICurveDataIterator_get_ValueByCurve(
                    ref long instance,
                    ref long curve)
        {
            return InternalGetInstance(instance).get_ValueByCurve(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))));
        }
        public static void ICurveDataIterator_set_ValueByCurve(
                    ref long instance,
                    ref long curve,
                    ref double value)
        {
            InternalGetInstance(instance).set_ValueByCurve(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))), value);
        }
        public static double ICurveDataIterator_get_ValueByCurveAsAngle(
                    ref long instance,
                    ref long curve)
        {
            return InternalGetInstance(instance).get_ValueByCurveAsAngle(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))));
        }
        public static string ICurveDataIterator_get_ValueByCurveAsString(
                    ref long instance,
                    ref long curve)
        {
            return InternalGetInstance(instance).get_ValueByCurveAsString(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))));
        }
        public static void ICurveDataIterator_set_ValueByCurveAsString(
                    ref long instance,
                    ref long curve,
                    ref string value)
        {
            InternalGetInstance(instance).set_ValueByCurveAsString(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))), value);
        }
        public static double ICurveDataIterator_get_ArrayValueByCurve(
                    ref long instance,
                    ref long curve,
                    ref int xIndex,
                    ref int yIndex)
        {
            return InternalGetInstance(instance).get_ArrayValueByCurve(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))), xIndex, yIndex);
        }
        public static void ICurveDataIterator_set_ArrayValueByCurve(
                    ref long instance,
                    ref long curve,
                    ref int xIndex,
                    ref int yIndex,
                    ref double value)
        {
            InternalGetInstance(instance).set_ArrayValueByCurve(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))), xIndex, yIndex, value);
        }
        public static string ICurveDataIterator_get_ArrayValueByCurveAsString(
                    ref long instance,
                    ref long curve,
                    ref int xIndex,
                    ref int yIndex)
        {
            return InternalGetInstance(instance).get_ArrayValueByCurveAsString(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))), xIndex, yIndex);
        }
        public static void ICurveDataIterator_set_ArrayValueByCurveAsString(
                    ref long instance,
                    ref long curve,
                    ref int xIndex,
                    ref int yIndex,
                    ref string value)
        {
            InternalGetInstance(instance).set_ArrayValueByCurveAsString(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))), xIndex, yIndex, value);
        }
        /// <summary>
        /// Returns the whole Curves collection under one handle; get_Curves1 below instead returns
        /// a single element without handing out the collection.
        /// </summary>
        public static long ICurveDataIterator_get_Curves(ref long instance)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).Curves)));
        }
        /// <summary>
        /// ElementAtOrDefault returns null for an index below 0 or at or past the end. With three
        /// curves, for example, an index of 3 or -1 yields 0 rather than an exception. For a
        /// collection that is not an IList, it enumerates from the start to reach the index.
        /// </summary>
        public static long ICurveDataIterator_get_Curves1(ref long instance, ref int index)
        {
            FENVITEC.IP.API.ICurve __item = System.Linq.Enumerable.ElementAtOrDefault(InternalGetInstance(instance).Curves, index);
            if (__item == null)
                return 0;
            return ((long)(InternalGetHandle(__item)));
        }
        public static int ICurveDataIterator_get_Count(ref long instance)
        {
            return InternalGetInstance(instance).Count;
        }
        public static bool ICurveDataIterator_get_ReadOnly(ref long instance)
        {
            return InternalGetInstance(instance).ReadOnly;
        }
        /// <summary>
        /// Mode is cast to int, so the caller receives the enum's underlying number.
        /// </summary>
        public static int ICurveDataIterator_get_Mode(ref long instance)
        {
            return ((int)(InternalGetInstance(instance).Mode));
        }
        public static long ICurveDataIterator_get_ReferenceCurve(ref long instance)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).ReferenceCurve)));
        }
        /// <summary>
        /// Index can be both read and written through this pair, while ArrayIndex and Depth below
        /// are read-only here.
        /// </summary>
        public static int ICurveDataIterator_get_Index(ref long instance)
        {
            return InternalGetInstance(instance).Index;
        }
        public static void ICurveDataIterator_set_Index(
                    ref long instance,
                    ref int value)
        {
            InternalGetInstance(instance).Index = value;
        }
        public static int ICurveDataIterator_get_ArrayIndex(ref long instance)
        {
            return InternalGetInstance(instance).ArrayIndex;
        }
        public static double ICurveDataIterator_get_Depth(ref long instance)
        {
            return InternalGetInstance(instance).Depth;
        }
        /// <summary>
        /// Current and CurrentAsString take no curve argument and read or write through whatever
        /// the wrapped iterator treats as current.
        /// </summary>
        public static double ICurveDataIterator_get_Current(
                    ref long instance)
        {
            return InternalGetInstance(instance).Current;
        }
        public static void ICurveDataIterator_set_Current(
                    ref long instance,
                    ref double value)
        {
            InternalGetInstance(instance).Current = value;
        }
        public static string ICurveDataIterator_get_CurrentAsString(
                    ref long instance)
        {
            return InternalGetInstance(instance).CurrentAsString;
        }
        public static void ICurveDataIterator_set_CurrentAsString(
                    ref long instance,
                    ref string value)
        {
            InternalGetInstance(instance).CurrentAsString = value;
        }
        /// <summary>
        /// The iterator is cast to the non-generic IEnumerable, so the handle refers to a plain
        /// IEnumerator whose Current is object. An iterator that does not implement IEnumerable
        /// throws InvalidCastException here.
        /// </summary>
        public static long ICurveDataIterator_GetEnumerator(ref long instance)
        {
            return ((long)(InternalGetHandle(((System.Collections.IEnumerable)(InternalGetInstance(instance))).GetEnumerator())));
        }
        /// <summary>
        /// Dispose goes through an IDisposable cast and disposes the wrapped iterator only. The
        /// instance handle itself stays allocated and still resolves to the disposed object
        /// afterwards.
        /// </summary>
        public static void ICurveDataIterator_Dispose(ref long instance)
        {
            ((IDisposable)(InternalGetInstance(instance))).Dispose();
        }
    }
}
