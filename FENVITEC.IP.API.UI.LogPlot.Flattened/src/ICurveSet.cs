/*
 * Flattens an API curve set into static methods keyed by long GCHandle values, covering depth
 * resampling, irregular depths, curve and array-curve creation, curve lookup, merging and
 * descriptive properties. Every wrapper resolves its instance through InternalGetInstance, so 0
 * throws NullReferenceException. Enum arguments arrive as ints and are cast without a range check.
 * Results that are objects come back as newly allocated handles, with 0 for null. Strings, bools,
 * ints and doubles pass through unchanged. The ref errorMessage parameters let the wrapped call's
 * message flow straight back to the caller.
 */
using System;
using System.Linq;
using FENVITEC.IP.API;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    /// <summary>
    /// The class has no fields, so every call acts only on the curve set its instance handle
    /// resolves to.
    /// </summary>
    public class ICurveSet
    {
        private static FENVITEC.IP.API.ICurveSet InternalGetInstance(long instance)
        {
            if (instance == 0)
                return null;
            return ((FENVITEC.IP.API.ICurveSet)(InternalGetObjectFromHandle(instance)));
        }
        /// <summary>
        /// Each call allocates a new normal GCHandle, so repeated reads of the same property return
        /// different values for the same object.
        /// </summary>
        private static long InternalGetHandle(object obj)
        {
            if (obj == null)
                return 0;
            return ((long)(((IntPtr)(GCHandle.Alloc(obj)))));
        }
        /// <summary>
        /// IntPtr.Zero is screened out because GCHandle.FromIntPtr does not accept it; any other
        /// value must be a live handle.
        /// </summary>
        private static object InternalGetObjectFromHandle(long handle)
        {
            IntPtr ptr = ((IntPtr)(handle));
            if (ptr == IntPtr.Zero)
                return null;
            return ((GCHandle.FromIntPtr(ptr)).Target);
        }
        public static bool ICurveSet_ChangeDepthsToIrregular(ref long instance)
        {
            return InternalGetInstance(instance).ChangeDepthsToIrregular();
        }
        /// <summary>
        /// topDepth, bottomDepth and spacing are forwarded as given, and the wrapped call's bool
        /// result is returned.
        /// </summary>
        public static bool ICurveSet_ChangeDepths(ref long instance, ref double topDepth, ref double bottomDepth, ref double spacing)
        {
            return InternalGetInstance(instance).ChangeDepths(topDepth, bottomDepth, spacing);
        }
        public static bool ICurveSet_Delete(ref long instance)
        {
            return InternalGetInstance(instance).Delete();
        }
        public static bool ICurveSet_RemoveUnusedIrregularDepths(ref long instance)
        {
            return InternalGetInstance(instance).RemoveUnusedIrregularDepths();
        }
        /// <summary>
        /// errorMessage is passed by ref straight into the wrapped call, so whatever the call
        /// assigns is what the caller sees on return. The wrapper does not clear it first, so the
        /// incoming string stays if the call leaves it alone.
        /// </summary>
        public static bool ICurveSet_AddIrregularDepth(ref long instance, ref double newDepth, ref double tolerance, ref string errorMessage)
        {
            return InternalGetInstance(instance).AddIrregularDepth(newDepth, tolerance, ref errorMessage);
        }
        /// <summary>
        /// newDepths must be a handle to an object implementing IEnumerable&lt;double&gt;, such as
        /// a double[]. The out collection of added indexes is wrapped in a new handle and written
        /// to addedIndexes, which becomes 0 when that collection is null.
        /// </summary>
        public static bool ICurveSet_AddIrregularDepths(ref long instance, ref long newDepths, ref double tolerance, ref string errorMessage, ref long addedIndexes)
        {
            IEnumerable<int> _addedIndexes;
            bool __ret =  InternalGetInstance(instance).AddIrregularDepths(((IEnumerable<double>)(InternalGetObjectFromHandle(newDepths))), tolerance, ref errorMessage, out _addedIndexes);
            // This assignment runs only after the wrapped call returns, so if the call throws,
            // addedIndexes keeps the caller's incoming value.
            addedIndexes = InternalGetHandle(_addedIndexes);
            return __ret;
        }
        /// <summary>
        /// This form calls the overload that returns the indexes as an int[] directly and reports
        /// no separate bool.
        /// </summary>
        public static int[] ICurveSet_AddIrregularDepths2(ref long instance, ref long newDepths, ref double tolerance, ref string errorMessage)
        {
            return InternalGetInstance(instance).AddIrregularDepths(((IEnumerable<double>)(InternalGetObjectFromHandle(newDepths))), tolerance, ref errorMessage);
        }
        /// <summary>
        /// The six NewCurve wrappers reach overloads according to which of curveType (a string),
        /// curveDataType and dataType they pass; the last two are ints cast to CurveDataType and
        /// DataType. Each new curve is returned as a handle.
        /// </summary>
        public static long ICurveSet_NewCurve1(ref long instance, ref string curveName)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewCurve(curveName))));
        }
        public static long ICurveSet_NewCurve2(ref long instance, ref string curveName, ref int curveDataType)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewCurve(curveName, ((FENVITEC.IP.API.CurveDataType)(curveDataType))))));
        }
        public static long ICurveSet_NewCurve3(ref long instance, ref string curveName, ref int curveDataType, ref int dataType)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewCurve(curveName, ((FENVITEC.IP.API.CurveDataType)(curveDataType)), ((FENVITEC.IP.API.DataType)(dataType))))));
        }
        public static long ICurveSet_NewCurve4(ref long instance, ref string curveName, ref string curveType)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewCurve(curveName, curveType))));
        }
        public static long ICurveSet_NewCurve5(ref long instance, ref string curveName, ref string curveType, ref int curveDataType)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewCurve(curveName, curveType, ((FENVITEC.IP.API.CurveDataType)(curveDataType))))));
        }
        public static long ICurveSet_NewCurve6(ref long instance, ref string curveName, ref string curveType, ref int curveDataType, ref int dataType)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewCurve(curveName, curveType, ((FENVITEC.IP.API.CurveDataType)(curveDataType)), ((FENVITEC.IP.API.DataType)(dataType))))));
        }
        /// <summary>
        /// The NewArrayCurve wrappers follow the same pattern and add xDimension, yDimension and
        /// isPackedArray. In the forms that take curveType, it sits before isPackedArray in the
        /// argument list.
        /// </summary>
        public static long ICurveSet_NewArrayCurve1(ref long instance, ref string curveName, ref int xDimension, ref int yDimension, ref bool isPackedArray)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewArrayCurve(curveName, xDimension, yDimension, isPackedArray))));
        }
        public static long ICurveSet_NewArrayCurve2(ref long instance, ref string curveName, ref int xDimension, ref int yDimension, ref bool isPackedArray, ref int curveDataType)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewArrayCurve(curveName, xDimension, yDimension, isPackedArray, ((FENVITEC.IP.API.CurveDataType)(curveDataType))))));
        }
        public static long ICurveSet_NewArrayCurve3(ref long instance, ref string curveName, ref int xDimension, ref int yDimension, ref bool isPackedArray, ref int curveDataType, ref int dataType)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewArrayCurve(curveName, xDimension, yDimension, isPackedArray, ((FENVITEC.IP.API.CurveDataType)(curveDataType)), ((FENVITEC.IP.API.DataType)(dataType))))));
        }
        public static long ICurveSet_NewArrayCurve4(ref long instance, ref string curveName, ref int xDimension, ref int yDimension, ref string curveType, ref bool isPackedArray)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewArrayCurve(curveName, xDimension, yDimension, curveType, isPackedArray))));
        }
        public static long ICurveSet_NewArrayCurve5(ref long instance, ref string curveName, ref int xDimension, ref int yDimension, ref string curveType, ref bool isPackedArray, ref int curveDataType)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewArrayCurve(curveName, xDimension, yDimension, curveType, isPackedArray, ((FENVITEC.IP.API.CurveDataType)(curveDataType))))));
        }
        public static long ICurveSet_NewArrayCurve6(ref long instance, ref string curveName, ref int xDimension, ref int yDimension, ref string curveType, ref bool isPackedArray, ref int curveDataType, ref int dataType)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewArrayCurve(curveName, xDimension, yDimension, curveType, isPackedArray, ((FENVITEC.IP.API.CurveDataType)(curveDataType)), ((FENVITEC.IP.API.DataType)(dataType))))));
        }
        /// <summary>
        /// A curve handle of 0 forwards null, and a handle to a non-ICurve object throws
        /// InvalidCastException.
        /// </summary>
        public static void ICurveSet_DeleteCurve(ref long instance, ref long curve)
        {
            InternalGetInstance(instance).DeleteCurve(((FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(curve))));
        }
        /// <summary>
        /// groupName is forwarded as is, and the whole result is wrapped in one handle.
        /// </summary>
        public static long ICurveSet_GetGroupedCurves(ref long instance, ref string groupName)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).GetGroupedCurves(groupName))));
        }
        /// <summary>
        /// The instance handle is the set MergeWith is called on, and destination is resolved as an
        /// ICurveSet and passed as its argument; CanMergeWith below takes the same pair.
        /// </summary>
        public static bool ICurveSet_MergeWith(ref long instance, ref long destination)
        {
            return InternalGetInstance(instance).MergeWith(((FENVITEC.IP.API.ICurveSet)(InternalGetObjectFromHandle(destination))));
        }
        public static bool ICurveSet_CanMergeWith(ref long instance, ref long destination)
        {
            return InternalGetInstance(instance).CanMergeWith(((FENVITEC.IP.API.ICurveSet)(InternalGetObjectFromHandle(destination))));
        }
        /// <summary>
        /// Well and DepthCurve come back as handles, and each read allocates a new one.
        /// </summary>
        public static long ICurveSet_get_Well(
                    ref long instance)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).Well)));
        }
        public static long ICurveSet_get_DepthCurve(
                    ref long instance)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).DepthCurve)));
        }
        public static int ICurveSet_get_ID(
                    ref long instance)
        {
            return InternalGetInstance(instance).ID;
        }
        public static string ICurveSet_get_ShortName(
                    ref long instance)
        {
            return InternalGetInstance(instance).ShortName;
        }
        public static void ICurveSet_set_ShortName(
                    ref long instance,
                    ref string value)
        {
            InternalGetInstance(instance).ShortName = value;
        }
        public static string ICurveSet_get_LongName(
                    ref long instance)
        {
            return InternalGetInstance(instance).LongName;
        }
        public static void ICurveSet_set_LongName(
                    ref long instance,
                    ref string value)
        {
            InternalGetInstance(instance).LongName = value;
        }
        public static string ICurveSet_get_LongDisplayName(
                    ref long instance)
        {
            return InternalGetInstance(instance).LongDisplayName;
        }
        public static string ICurveSet_get_DisplayName(
                    ref long instance)
        {
            return InternalGetInstance(instance).DisplayName;
        }
        /// <summary>
        /// Colour is read-only here and returned as an int, while ColourName has both a getter and
        /// a setter.
        /// </summary>
        public static int ICurveSet_get_Colour(
                    ref long instance)
        {
            return InternalGetInstance(instance).Colour;
        }
        public static string ICurveSet_get_ColourName(
                    ref long instance)
        {
            return InternalGetInstance(instance).ColourName;
        }
        public static void ICurveSet_set_ColourName(
                    ref long instance,
                    ref string value)
        {
            InternalGetInstance(instance).ColourName = value;
        }
        public static bool ICurveSet_get_IsIrregular(
                    ref long instance)
        {
            return InternalGetInstance(instance).IsIrregular;
        }
        public static double ICurveSet_get_Spacing(
                    ref long instance)
        {
            return InternalGetInstance(instance).Spacing;
        }
        public static int ICurveSet_get_DepthCurveID(
                    ref long instance)
        {
            return InternalGetInstance(instance).DepthCurveID;
        }
        public static int ICurveSet_get_NumberOfDepthSamples(
                    ref long instance)
        {
            return InternalGetInstance(instance).NumberOfDepthSamples;
        }
        public static int ICurveSet_get_CurveCount(
                    ref long instance)
        {
            return InternalGetInstance(instance).CurveCount;
        }
        /// <summary>
        /// Returns the whole Curves collection under one handle; get_Curves1 returns a single
        /// element instead.
        /// </summary>
        public static long ICurveSet_get_Curves(
                    ref long instance)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).Curves)));
        }
        /// <summary>
        /// ElementAtOrDefault yields null for an index out of range, so with two curves an index of
        /// 2 returns 0 instead of throwing.
        /// </summary>
        public static long ICurveSet_get_Curves1(ref long instance, ref int index)
        {
            FENVITEC.IP.API.ICurve __item = System.Linq.Enumerable.ElementAtOrDefault(InternalGetInstance(instance).Curves, index);
            if (__item == null)
                return 0;
            return ((long)(InternalGetHandle(__item)));
        }
    }
}
