using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    /// <summary>
    /// Static flat entry points over the managed curve object, so native callers can reach it with
    /// only integer handles. Each export takes its target as a handle in "instance", resolves it,
    /// and forwards the call. Every parameter is passed by ref, so the native side passes addresses
    /// rather than values.
    /// </summary>
    public class ICurve
    {
        #region Flattened Functions

        /// <summary>
        /// Resolves a native handle to the curve it pins. Zero maps to null. Any export that
        /// dereferences the result then throws NullReferenceException, so a zero handle is never a
        /// silent no-op. A nonzero handle that pins some other type fails the cast with
        /// InvalidCastException.
        /// </summary>
        private static FENVITEC.IP.API.ICurve InternalGetInstance(long instance)
        {
            // This zero check is what makes a zero handle mean "no object" on every input path.
            if (instance == 0)
                return null;

            return (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(instance);
        }

        /// <summary>
        /// Wraps a managed object in a new GCHandle and returns its pointer as a long, so it
        /// survives a 64-bit native boundary. Null maps to zero so native callers can test for "no
        /// object". Each call allocates a separate handle, even for the same object. That handle
        /// keeps the object rooted until GCHandle.Free is called on it, so the caller owns and must
        /// release every nonzero value it receives.
        /// </summary>
        private static long InternalGetHandle(Object obj)
        {
            if (obj == null)
                return 0;

            // GCHandle.Alloc with no type argument makes a Normal handle, which keeps the target
            // alive but does not pin its memory.
            return (long)(IntPtr)GCHandle.Alloc(obj);
        }

        /// <summary>
        /// Converts a long back to the object its GCHandle refers to. Zero yields null, so optional
        /// object arguments such as curve sets or destination curves can be omitted by passing
        /// zero. The value must have come from InternalGetHandle and must not have been freed yet.
        /// </summary>
        private static Object InternalGetObjectFromHandle(long handle)
        {
            IntPtr obj = (IntPtr)handle;
            
            // GCHandle.FromIntPtr rejects IntPtr.Zero, so zero has to be turned into null before
            // the lookup.
            if (obj == IntPtr.Zero)
                return null;
            
            var target = GCHandle.FromIntPtr(obj);
            // Target returns the object and does not release the handle; the caller keeps
            // ownership of it.
            return target.Target;
        }

        /// <summary>
        /// Gets the index for the specified input depth curve and check depth tolerance option.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value from the input depth curve</param>
        /// <param name="checkIrregularTolerance">The check depth tolerance option. True to check depths within the irregular tolerance of the response curve, False otherwise.</param>
        /// <returns>Index of the curve's value for the specified depth of the input depth curve.</returns>
        /// <remarks><see cref="GetIndexFromDepthCurve(double, bool)"/> 
        /// does not apply alignment or decimation logic. 
        /// <para/>If this response curve does not have a matching depth with the input depth curve, returns -1.
        /// <para/>Primarily used for NASPG where the input depth curve is for 
        /// a different precision than the response curve.</remarks>
        public static int ICurve_GetIndexFromDepthCurve3(ref long instance, ref double depth, ref Boolean checkIrregularTolerance)
        {
            // Unlike the GetIndex exports, this overload does no alignment or decimation. It
            // returns -1 when no matching depth is found.
            return InternalGetInstance(instance).GetIndexFromDepthCurve(depth, checkIrregularTolerance);
        }

        /// <summary>
        /// Gets the index, for the specified input depth curve and tolerance options.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value from the input depth curve</param>
        /// <param name="toleranceOptions">Tolerance options to be used to locate the depth</param>
        /// <returns>Index of the curves value for the specified depth of the input depth curve.</returns>
        public static int ICurve_GetIndexFromDepthCurve4(ref long instance, ref double depth, ref int toleranceOptions)
        {
            // The int is cast to IndexToleranceOptions without a range check. Any integer,
            // including combinations or undefined values, reaches the callee as is.
            return InternalGetInstance(instance).GetIndexFromDepthCurve(depth, (FENVITEC.IP.API.IndexToleranceOptions)toleranceOptions);
        }

        /// <summary>
        /// Gets the index, for the specified input depth curve and tolerance options with a given tolerance value.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value from the input depth curve</param>
        /// <param name="toleranceOptions">Tolerance options to be used to locate the depth</param>
        /// <param name="tolerance">Tolerance value to be used with the tolerance options</param>
        /// <returns>Index of the curves value for the specified depth of the input depth curve.</returns>
        public static int ICurve_GetIndexFromDepthCurve5(ref long instance, ref double depth, ref int toleranceOptions, ref float tolerance)
        {
            // The same unchecked enum cast as the overload above. The tolerance is a float, so a
            // double computed on the native side loses precision before it arrives here.
            return InternalGetInstance(instance).GetIndexFromDepthCurve(depth, (FENVITEC.IP.API.IndexToleranceOptions)toleranceOptions, tolerance);
        }

        /// <summary>
        /// Determines if the curve sample also contains a formula.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="referenceCurveSetID">ID of the <see cref="ICurveSet"/> used to resolve any formula references in the curve.</param>
        /// <returns>A flag indicating whether the curve contains a formula or not</returns>
        public static Boolean ICurve_IsFormula(ref long instance, ref int depthIndex, ref int referenceCurveSetID)
        {
            // The curve set is passed as an integer ID, not a handle, unlike GetValues and
            // GetXValues, which take handles.
            return InternalGetInstance(instance).IsFormula(depthIndex, referenceCurveSetID);
        }

        /// <summary>
        /// Determines if a sample of a dimensional (x) curve also contains a formula.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="xIndex">Index of x-axis of curves for dimensional curves.</param>
        /// <param name="yIndex">Index of y-axis of curves for dimensional curves.</param>
        /// <param name="referenceCurveSetID">ID of the <see cref="ICurveSet"/> used to resolve any formula references in the curve.</param>
        /// <returns>A flag indicating whether the curve contains a formula or not</returns>
        public static Boolean ICurve_IsFormula2(ref long instance, ref int depthIndex, ref int xIndex, ref int yIndex, ref int referenceCurveSetID)
        {
            // The dimensional form addresses a single x/y cell at the given depth. The curve set
            // is again passed by ID.
            return InternalGetInstance(instance).IsFormula(depthIndex, xIndex, yIndex, referenceCurveSetID);
        }


        /// <summary>
        /// Gets the value at depth from the curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="referenceCurveSetID">ID of the <see cref="ICurveSet"/> used to resolve any formula references in the curve.</param>
        /// <returns>Value of the curve and the index</returns>
        public static double ICurve_Value(ref long instance, ref int depthIndex, ref int referenceCurveSetID)
        {
            // The value is read after resolving formula references against the curve set with this
            // ID.
            return InternalGetInstance(instance).Value(depthIndex, referenceCurveSetID);
        }

        /// <summary>
        /// Gets the value at depth from the dimensional curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="xIndex">Index of x-axis of curves for dimensional curves.</param>
        /// <param name="yIndex">Index of y-axis of curves for dimensional curves.</param>
        /// <param name="referenceCurveSetID">ID of the <see cref="ICurveSet"/> used to resolve any formula references in the curve.</param>
        /// <returns>Value of the curve and the index</returns>
        public static double ICurve_Value2(ref long instance, ref int depthIndex, ref int xIndex, ref int yIndex, ref int referenceCurveSetID)
        {
            // Dimensional read. The indexes go to the callee in the order depth, x, y.
            return InternalGetInstance(instance).Value(depthIndex, xIndex, yIndex, referenceCurveSetID);
        }

        /// <summary>
        /// Gets the string representation of the value at the specified depth.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="referenceCurveSetID">ID of the curve set used to resolve any formula references in the curve</param>
        /// <returns>String representation of the value of the curve at the specified depth.</returns>
        public static string ICurve_ValueAsString(ref long instance, ref int depthIndex, ref int referenceCurveSetID)
        {
            // Returns a managed string, which the interop layer marshals for the native caller.
            return InternalGetInstance(instance).ValueAsString(depthIndex, referenceCurveSetID);
        }

        /// <summary>
        /// Gets the string representation of the value at the specified depth.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="xIndex">Index of x-axis of curves for dimensional curves.</param>
        /// <param name="yIndex">Index of y-axis of curves for dimensional curves.</param>
        /// <param name="referenceCurveSetID">ID of the curve set used to resolve any formula references in the curve</param>
        /// <returns>String representation of the value of the curve at the specified depth.</returns>
        public static string ICurve_ValueAsString2(ref long instance, ref int depthIndex, ref int xIndex, ref int yIndex, ref int referenceCurveSetID)
        {
            // The string counterpart of Value2, with the same index order.
            return InternalGetInstance(instance).ValueAsString(depthIndex, xIndex, yIndex, referenceCurveSetID);
        }

        /// <summary>
        /// Sets the value of the curve at the specified depth.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="value">Value of the curve at the specified depth.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        public static void ICurve_SetValue1(ref long instance, ref double value, ref int depthIndex)
        {
            // Note the argument order: value comes before depthIndex here, while set_Item puts the
            // indexes first and the value last.
            InternalGetInstance(instance).SetValue(value, depthIndex);
        }

        /// <summary>
        /// Sets the value of the curve from the string at the specified depth.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="value">String Value of the curve at the specified depth.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        public static void ICurve_SetValueAsString1(ref long instance, ref String value, ref int depthIndex)
        {
            // String write at one depth. The callee decides how the text is parsed into the
            // sample.
            InternalGetInstance(instance).SetValueAsString(value, depthIndex);
        }

        /// <summary>
        /// Sets the value of the curve at the specified depth.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="value">Value of the curve at the specified depth.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="xIndex">Index of x-axis of curves for dimensional curves.</param>
        /// <param name="yIndex">Index of y-axis of curves for dimensional curves.</param>
        public static void ICurve_SetValue2(ref long instance, ref double value, ref int depthIndex, ref int xIndex, ref int yIndex)
        {
            // Here value is again first, followed by depth, x, y, which is the reverse of
            // ICurve_set_Item.
            InternalGetInstance(instance).SetValue(value, depthIndex, xIndex, yIndex);
        }

        /// <summary>
        /// Sets the value of the curve as a string at the specified depth.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="value">Value of the curve at the specified depth.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="xIndex">Index of x-axis of curves for dimensional curves.</param>
        /// <param name="yIndex">Index of y-axis of curves for dimensional curves.</param>
        public static void ICurve_SetValueAsString2(ref long instance, ref string value, ref int depthIndex, ref int xIndex, ref int yIndex)
        {
            // String form of SetValue2, with the same argument order.
            InternalGetInstance(instance).SetValueAsString(value, depthIndex, xIndex, yIndex);
        }

        /// <summary>
        /// Sets the list of values from the given depth index to from the given values.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to set value to.</param>
        /// <param name="valueCount">Number of values to export. Any existing values at index greater than this value is nulled out.</param>
        /// <param name="values">Values to set.</param>
        public static void ICurve_SetValues(ref long instance, ref int depthIndex, ref double[] values, ref int valueCount)
        {
            // The native signature lists values before valueCount, and the managed call passes
            // them in the same relative order after depthIndex. The parameter comment states that
            // samples past valueCount are nulled out.
            InternalGetInstance(instance).SetValues(depthIndex, values, valueCount);
        }

        /// <summary>
        /// Sets the x values for the given depth and y index.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to set value to.</param>
        /// <param name="yIndex">Index in the y axis of dimensional curves.</param>
        /// <param name="values">Values to set.</param>
        public static void ICurve_SetXValues(ref long instance, ref int depthIndex, ref int yIndex, ref double[] values)
        {
            // Writes a whole x row for one depth and y index from a managed array marshalled from
            // the native side.
            InternalGetInstance(instance).SetXValues(depthIndex, yIndex, values);
        }

        /// <summary>
        /// Sets the x values as strings for the given depth and y index.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to set value to.</param>
        /// <param name="yIndex">Index in the y axis of dimensional curves.</param>
        /// <param name="values">String array of sampled values for the x axis for the given depth and y index.</param>
        public static void ICurve_SetXValuesAsStrings(ref long instance, ref int depthIndex, ref int yIndex, ref string[] values)
        {
            // String counterpart of SetXValues. Each array element becomes one x sample.
            InternalGetInstance(instance).SetXValuesAsStrings(depthIndex, yIndex, values);
        }

        /// <summary>
        /// Gets a list of values from the given depth index, up to the specified length.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to start</param>
        /// <param name="valueCount">Length of the values requested</param>
        /// <param name="referenceCurveSet">ID of the curve set used to resolve any formula references in the curve</param>
        /// <returns>List of values requested.</returns>
        public static double[] ICurve_GetValues(ref long instance, ref int depthIndex, ref int valueCount, ref long referenceCurveSet)
        {
            // The reference curve set arrives as a handle, not an ID. Zero passes null to
            // GetValues, and a handle of another type throws InvalidCastException in the cast.
            return InternalGetInstance(instance).GetValues(depthIndex, valueCount, (FENVITEC.IP.API.ICurveSet)InternalGetObjectFromHandle(referenceCurveSet));
        }

        /// <summary>
        /// Gets the x axis values for dimensional curves, for the given depth and y index.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to start</param>
        /// <param name="yIndex">Index in the y axis of dimensional curves.</param>
        /// <param name="referenceCurveSet">ID of the curve set used to resolve any formula references in the curve</param>
        /// <returns>An array of x axis values of a dimensional curves for the given depth and y index.</returns>
        public static double[] ICurve_GetXValues(ref long instance, ref int depthIndex, ref int yIndex, ref long referenceCurveSet)
        {
            // The handle to the reference set resolves to null when it is zero, as in GetValues.
            return InternalGetInstance(instance).GetXValues(depthIndex, yIndex, (FENVITEC.IP.API.ICurveSet)InternalGetObjectFromHandle(referenceCurveSet));
        }

        /// <summary>
        /// Gets the x axis values as strings for dimensional curves, for the given depth and y index.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">The depth index of the response curves. This should not be null.</param>
        /// <param name="yIndex">Index in the y axis of dimensional curves.</param>
        /// <param name="referenceCurveSet">ID of the curve set used to resolve any formula references in the curve.</param>
        /// <returns>An array of x axis values of a dimensional curves for the given depth and y index.</returns>
        public static string[] ICurve_GetXValuesAsStrings(ref long instance, ref int depthIndex, ref int yIndex, ref long referenceCurveSet)
        {
            // Same handle conversion as GetXValues. The resulting string array is returned to the
            // native side.
            return InternalGetInstance(instance).GetXValuesAsStrings(depthIndex, yIndex, (FENVITEC.IP.API.ICurveSet)InternalGetObjectFromHandle(referenceCurveSet));
        }

        /// <summary>
        /// Sets the value of a (<see cref="DimensionalCurve">Dimensional</see>/<see cref="VectorCurve">Vector</see>/<see cref="Tensor2Curve">Tensor2</see>/<see cref="Tensor3Curve">Tensor3</see>/<see cref="Tensor4Curve">Tensor4</see> ) Curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="xIndex">Index of x-axis of curves for dimensional curves.</param>
        /// <param name="yIndex">Index of y-axis of curves for dimensional curves.</param>
        /// <param name="value">Value to set.</param>        
        public static void ICurve_set_Item(ref long instance, ref int depthIndex, ref int xIndex, ref int yIndex, ref double value)
        {
            // Indexer setter exposed under the name of its compiled accessor. Order is depth, x,
            // y, then value.
            InternalGetInstance(instance).set_Item(depthIndex, xIndex, yIndex, value);        
        }

        /// <summary>
        /// Gets the value of a (<see cref="DimensionalCurve">Dimensional</see>/<see cref="VectorCurve">Vector</see>/<see cref="Tensor2Curve">Tensor2</see>/<see cref="Tensor3Curve">Tensor3</see>/<see cref="Tensor4Curve">Tensor4</see>) Curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="xIndex">Index of x-axis of curves for dimensional curves.</param>
        /// <param name="yIndex">Index of y-axis of curves for dimensional curves.</param>
        public static double ICurve_get_Item(ref long instance, ref int depthIndex, ref int xIndex, ref int yIndex)
        {
            // Indexer getter with the same index order as the setter.
            return InternalGetInstance(instance).get_Item(depthIndex, xIndex, yIndex);
        }

        /// <summary>
        /// Sets the string value of a (<see cref="DimensionalCurve">Dimensional</see>/<see cref="VectorCurve">Vector</see>/<see cref="Tensor2Curve">Tensor2</see>/<see cref="Tensor3Curve">Tensor3</see>/<see cref="Tensor4Curve">Tensor4</see>) Curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="xIndex">Index of x-axis of curves for dimensional curves.</param>
        /// <param name="yIndex">Index of y-axis of curves for dimensional curves.</param>
        /// <param name="value">String representation of the value.</param>
        public static void ICurve_set_ItemAsString(ref long instance, ref int depthIndex, ref int xIndex, ref int yIndex, ref String value)
        {
            // String indexer setter. The value comes last, unlike SetValueAsString2.
            InternalGetInstance(instance).set_ItemAsString(depthIndex, xIndex, yIndex, value);
        }

        /// <summary>
        /// Gets the string value of a (<see cref="DimensionalCurve">Dimensional</see>/<see cref="VectorCurve">Vector</see>/<see cref="Tensor2Curve">Tensor2</see>/<see cref="Tensor3Curve">Tensor3</see>/<see cref="Tensor4Curve">Tensor4</see>) Curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index of depth to get value from.</param>
        /// <param name="xIndex">Index of x-axis of curves for dimensional curves.</param>
        /// <param name="yIndex">Index of y-axis of curves for dimensional curves.</param>
        /// <returns>String representation of the value at the specified location.</returns>
        public static String ICurve_get_ItemAsString(ref long instance, ref int depthIndex, ref int xIndex, ref int yIndex)
        {
            // String indexer getter, indexed depth, x, y.
            return InternalGetInstance(instance).get_ItemAsString(depthIndex, xIndex, yIndex);
        }

        /// <summary>
        /// Gets the correct Y-sample for the given depth curve and Y-index tolerance.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">The depth index.</param>
        /// <param name="yIndex">Y-index.</param>
        /// <param name="yDimensionSize">The 'y' dimensional size of this curve. This is like an x index tolerance.</param>
        /// <returns>Corrected Y-sample for the given depthCurve and yIndex combination.</returns>
        public static double ICurve_GetDepthAtIndex(ref long instance, ref int depthIndex, ref int yIndex, ref int yDimensionSize)
        {
            // Forwards yDimensionSize as given. The returned value is a depth, not an index.
            return InternalGetInstance(instance).GetDepthAtIndex(depthIndex, yIndex, yDimensionSize);
        }

        /// <summary>
        /// Changes the array size of this curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="xDimension">The new 'x' dimension.</param>
        /// <param name="yDimension">The new 'y' dimension.</param>
        public static void ICurve_ChangeArraySize(ref long instance, ref int xDimension, ref int yDimension)
        {
            // Forwards the new x and y sizes unchanged.
            InternalGetInstance(instance).ChangeArraySize(xDimension, yDimension);
        }

        /// <summary>
        /// Gets the size of the Dim2 array.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depthIndex">Index to the current displayed depth.</param>
        /// <param name="yIndex">Index to array before reaching the Dim2 array. To get the Dim2 array which contains the value at the displayed depth for a selected log curve.</param>
        /// <returns>Integer representing the array size.</returns>
        public static int ICurve_get_XArraySize(ref long instance, ref int depthIndex, ref int yIndex)
        {
            // The x size may vary per depth and y index, which is why both are required.
            return InternalGetInstance(instance).get_XArraySize(depthIndex, yIndex);
        }

        /// <summary>
        /// Gets the depth (tvd) where we find the minimum curve data value.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <returns> Depth (tvd) where we find the minimum curve data value.</returns>
        public static double ICurve_CMin(ref long instance)
        {
            // Parameterless forwards. The meaning of the returned value comes from the callee, as
            // the summary describes.
            return InternalGetInstance(instance).CMin();
        }

        /// <summary>
        /// Gets the depth (tvd) where we find the maximum curve data value.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <returns> Depth (tvd) where we find the maximum curve data value.</returns>
        public static double ICurve_CMax(ref long instance)
        {
            // Counterpart of CMin for the maximum.
            return InternalGetInstance(instance).CMax();
        }

        /// <summary>
        /// Determines if the curve <see cref="CurveDataType">Data Type</see> is a PointCurve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        public static bool ICurve_IsPointCurve(ref long instance)
        {
            // Forwards the point-curve check.
            return InternalGetInstance(instance).IsPointCurve();
        }

        /// <summary>
        /// Gets the value for the given attribute.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="name">Name of the attribute.</param>
        /// <returns>The values of the named attribute.</returns>
        public static String ICurve_get_Attribute(ref long instance, ref String name)
        {
            // Attribute lookup by name. The name string is marshalled in from native code on each
            // call.
            return InternalGetInstance(instance).get_Attribute(name);
        }

        /// <summary>
        /// Sets the value for the specified curve attribute.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="name">Name of the attribute.</param>
        /// <param name="value">The value of the specified attribute.</param>
        public static void ICurve_set_Attribute(ref long instance, ref String name, ref String value)
        {
            // Sets the attribute named by "name" to "value" on the curve.
            InternalGetInstance(instance).set_Attribute(name, value);
        }

        /// <summary>
        /// Raises the <see cref="CurveChanged">CurveChanged</see> event.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <remarks>
        /// This method can be called by third-party developers to notify interested modules of operations they have performed on a curve.
        /// </remarks>
        public static void ICurve_RaiseCurveChanged(ref long instance)
        {
            // Lets native code fire the managed CurveChanged event after changing a curve.
            InternalGetInstance(instance).RaiseCurveChanged();
        }

        /// <summary>
        /// Pack/unpack the curve data according to the curves current properties.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="moduleName">moduleName The name of the module doing the pack/unpack operation.</param>
        /// <remarks>
        /// This method can be called by third-party developers to notify interested modules of operations they have performed on a curve.
        /// </remarks>
        public static void ICurve_Update(ref long instance, ref String moduleName)
        {
            // The module name is handed to Update so the curve can record which module performed
            // the pack or unpack.
            InternalGetInstance(instance).Update(moduleName);
        }

        /// <summary>
        /// Gets the tvd depth index.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">The tvd depth.</param>
        /// <returns>Index of the curve's tvd value.</returns>
        public static int ICurve_GetTvdDepthIndex(ref long instance, ref double depth)
        {
            // The depth given is a TVD depth, not a measured depth.
            return InternalGetInstance(instance).GetTvdDepthIndex(depth);
        }

        /// <summary>
        /// Gets the index, using sample interval as the tolerance for the given depth.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value where index needs to be found on the depth curve</param>
        /// <returns>Index of the curves value for the specified depth of the depth curve.</returns>
        public static int ICurve_GetIndex1(ref long instance, ref double depth)
        {
            // Single-argument overload. Uses the sample interval as the tolerance.
            return InternalGetInstance(instance).GetIndex(depth);
        }

        /// <summary>
        /// Get the index
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value where index needs to be found on the depth curve</param>
        /// <param name="checkIrregularTolerance">Consider the tolerance value to be used to locate a depth</param>
        /// <param name="irregularTolerance">Tolerance to be used to locate a depth</param>
        /// <returns>Index of the curves value for the specified depth of the depth curve.</returns>
        /// <remarks>Includes alignment and decimation logic.</remarks>
        public static int ICurve_GetIndex2(ref long instance, ref double depth, ref Boolean checkIrregularTolerance, ref float irregularTolerance)
        {
            // The irregular tolerance matters only when checkIrregularTolerance is true, per the
            // parameter comments.
            return InternalGetInstance(instance).GetIndex(depth, checkIrregularTolerance, irregularTolerance);
        }

        /// <summary>
        /// Get the index
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value where index needs to be found on the depth curve</param>
        /// <param name="checkIrregularTolerance">Consider the tolerance value to be used to locate a depth</param>
        /// <returns>Index of the curves value for the specified depth of the depth curve.</returns>
        /// <remarks>Includes alignment and decimation logic.</remarks>
        public static int ICurve_GetIndex3(ref long instance, ref double depth, ref Boolean checkIrregularTolerance)
        {
            // Same as GetIndex2 but without an explicit tolerance.
            return InternalGetInstance(instance).GetIndex(depth, checkIrregularTolerance);
        }

        /// <summary>
        /// Get the index
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value where index needs to be found on the depth curve</param>
        /// <param name="toleranceOptions">Enum value indicating the options to be used when calculating the passed depth value in relative to the passed tolerance</param>
        /// <returns>Index of the curves value for the specified depth of the depth curve.</returns>
        /// <remarks>Includes alignment and decimation logic.</remarks>
        public static int ICurve_GetIndex4(ref long instance, ref double depth, ref  int toleranceOptions)
        {
            // Unchecked int-to-IndexToleranceOptions cast, as in the other tolerance overloads.
            return InternalGetInstance(instance).GetIndex(depth, (FENVITEC.IP.API.IndexToleranceOptions)toleranceOptions);
        }

        /// <summary>
        /// Get the index
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value where index needs to be found on the depth curve</param>
        /// <param name="toleranceOptions">Enum value indicating the options to be used when calculating the passed depth value in relative to the passed tolerance</param>
        /// <param name="tolerance">Tolerance to be used to locate a depth value</param>
        /// <returns>Index of the curves value for the specified depth of the depth curve.</returns>
        /// <remarks>Includes alignment and decimation logic.</remarks>
        public static int ICurve_GetIndex5(ref long instance, ref double depth, ref int toleranceOptions, ref float tolerance)
        {
            // Options and an explicit float tolerance are both forwarded.
            return InternalGetInstance(instance).GetIndex(depth, (FENVITEC.IP.API.IndexToleranceOptions)toleranceOptions, tolerance);
        }

        /// <summary>
        /// Gets the dimensional index.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value where index needs to be found on the depth curve</param>
        /// <param name="yIndex">Index of y-axis of curves for dimensional curves</param>
        /// <param name="checkIrregularTolerance">Consider the tolerance value to be used to locate a depth</param>
        /// <param name="irregularTolerance">Tolerance to be used to locate a depth if 'checkIrregularTolerance' flags is set</param>
        /// <returns>Index of the curves value for the specified depth of the depth curve.</returns>
        /// <remarks>Includes alignment and decimation logic.</remarks>
        public static int ICurve_GetIndex6(ref long instance, ref double depth, ref int yIndex, ref Boolean checkIrregularTolerance, ref float irregularTolerance)
        {
            // yIndex is passed by ref through to GetIndex. Whatever the callee writes into it is
            // therefore visible in the native caller's variable when the call returns.
            return InternalGetInstance(instance).GetIndex(depth, ref yIndex, checkIrregularTolerance, irregularTolerance);
        }

        /// <summary>
        /// Gets the dimensional index.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value where index needs to be found on the depth curve</param>
        /// <param name="yIndex">Index of y-axis of curves for dimensional curves</param>
        /// <param name="depthCurve">depth curve</param>
        /// <param name="checkIrregularTolerance">Consider the tolerance value to be used to locate a depth</param>
        /// <param name="irregularTolerance">Tolerance to be used to locate a depth if 'checkIrregularTolerance' flags is set</param>
        /// <returns>Index of the curves value for the specified depth of the depth curve.</returns>
        /// <remarks>Includes alignment and decimation logic.</remarks>
        public static int ICurve_GetIndex7(ref long instance, ref double depth, ref int yIndex, ref long depthCurve,ref  Boolean checkIrregularTolerance, ref float irregularTolerance)
        {
            // As in GetIndex6, yIndex may come back changed. A zero depthCurve handle passes null
            // as the depth curve.
            return InternalGetInstance(instance).GetIndex(depth, ref yIndex, (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(depthCurve), checkIrregularTolerance, irregularTolerance);
        }

        /// <summary>
        /// Fills the gaps a curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="maximumSamples">Maximum samples to be filled in, in a single go. -1 if no maximum constraint</param>
        public static void ICurve_FillGaps(ref long instance, ref int maximumSamples)
        {
            // Per the parameter comment, -1 means no limit on how many samples are filled in one
            // pass.
            InternalGetInstance(instance).FillGaps(maximumSamples);
        }

        /// <summary>
        /// Nulls out all the data for the given curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        public static void ICurve_NullCurve(ref long instance)
        {
            // Nulls every sample of the curve. Checking ContainsOnlyNullSamples afterwards is the
            // way to confirm it.
            InternalGetInstance(instance).NullCurve();
        }

        /// <summary>
        /// Returns true if the curve contains null samples only.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <returns>A boolean value indicating whether the curve is empty or not.</returns>
        public static Boolean ICurve_ContainsOnlyNullSamples(ref long instance)
        {
            // Returns the callee's result unchanged as a Boolean.
            return InternalGetInstance(instance).ContainsOnlyNullSamples();
        }

        /// <summary>
        /// Copies the values from this curve to the destination curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="destinationCurve">Curve to which we need to copy to.</param>
        /// <returns>A boolean value indicating whether the operation succeeded or not.</returns>
        public static Boolean ICurve_CopyTo1(ref long instance, ref long destinationCurve)
        {
            // A zero destination handle passes null. The outcome is reported through the Boolean
            // result, not an exception raised here.
            return InternalGetInstance(instance).CopyTo((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(destinationCurve));
        }

        /// <summary>
        /// Copies the values from this curve to the destination curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="destinationCurve">Curve to which we need to copy to.</param>
        /// <param name="addDepthsToIrregularSet">Flag indicating if the destination curve needs to be matched to an irregular axis curve.</param>
        /// <returns>A boolean value indicating whether the operation succeeded or not.</returns>
        public static Boolean ICurve_CopyTo2(ref long instance, ref long destinationCurve, ref Boolean addDepthsToIrregularSet)
        {
            // Same as CopyTo1, with the irregular-set flag forwarded.
            return InternalGetInstance(instance).CopyTo((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(destinationCurve), addDepthsToIrregularSet);
        }

        /// <summary>
        /// Copies the values from this curve to a new curve in the destination curve set with the passed curve name
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="destinationCurveSet">Curve set to which we need to copy to.</param>
        /// <param name="newCurveName">Name of the curve to be created in the curve</param>
        /// <returns>The created curve, if the copy operation succeeded, otherwise null.</returns>
        public static long ICurve_CopyTo3(ref long instance, ref long destinationCurveSet, ref String newCurveName)
        {
            // The new curve is returned as a freshly allocated handle, which the caller must free.
            // When the copy returns null, the result is zero, so native code tests for zero rather
            // than catching an error.
            return InternalGetHandle(InternalGetInstance(instance).CopyTo((FENVITEC.IP.API.ICurveSet)InternalGetObjectFromHandle(destinationCurveSet), newCurveName));
        }

        /// <summary>
        /// Copies the values from this curve to a new curve in the destination curve set with the passed curve name
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="destinationCurveSet">Curve set to which we need to copy to.</param>
        /// <param name="newCurveName">Name of the curve to be created in the curve</param>
        /// <param name="addDepthsToIrregularSet">Flag indicating if the destination curve needs to be matched to an irregular axis curve.</param>
        /// <returns>The created curve, if the copy operation succeeded, otherwise null.</returns>
        public static long ICurve_CopyTo4(ref long instance, ref long destinationCurveSet, ref  string newCurveName, ref bool addDepthsToIrregularSet)
        {
            // Same handle rules as CopyTo3: zero on failure, and a new handle to free on success.
            return InternalGetHandle(InternalGetInstance(instance).CopyTo((FENVITEC.IP.API.ICurveSet)InternalGetObjectFromHandle(destinationCurveSet), newCurveName, addDepthsToIrregularSet));
        }

        /// <summary>
        /// Copies the values from this curve to a new curve in the destination curve set with the passed curve name
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="destinationCurveSet">Curve set to which we need to copy to.</param>
        /// <param name="newCurveName">Name of the curve to be created in the curve</param>
        /// <param name="addDepthsToIrregularSet">Flag indicating if the destination curve needs to be matched to an irregular axis curve.</param>
        /// <param name="curveDataType">Curve data type required for the copied curve. If the a data type is not specified create the output curve</param>
        ///<param name="dataType">Enum value to specify the output curve's internal data type</param>
        /// <returns>The created curve, if the copy operation succeeded, otherwise null.</returns>
        public static long ICurve_CopyTo5(ref long instance, ref long destinationCurveSet, ref string newCurveName, ref bool addDepthsToIrregularSet, ref int curveDataType, ref int dataType)
        {
            // Both enum arguments are cast from int unchecked. The result follows the same
            // zero-or-new-handle rule as the other CopyTo overloads.
            return InternalGetHandle(InternalGetInstance(instance).CopyTo((FENVITEC.IP.API.ICurveSet)InternalGetObjectFromHandle(destinationCurveSet), newCurveName, addDepthsToIrregularSet, (FENVITEC.IP.API.CurveDataType)curveDataType, (FENVITEC.IP.API.DataType)dataType));
        }

        /// <summary>
        /// Gets the index for the specified input depth curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value from the input depth curve</param>
        /// <returns>Index of the curve's value for the specified depth of the input depth curve.</returns>
        /// <remarks><see cref="GetIndexFromDepthCurve(double)"/> does not apply alignment or decimation logic. 
        /// <para/>If this response curve does not have a matching depth with the input depth curve, it tries to locate the
        /// matching depth using the irregular tolerance. If it cannot locate the depth within the tolerance, returns -1.
        /// <para/>Primarily used for NASPG where the input depth curve is for 
        /// a different precision than the response curve. So, the depth will probably
        /// not be an exact match, so we use a depth tolerance to get an approximate match.</remarks>
        public static int ICurve_GetIndexFromDepthCurve1(ref long instance, ref double depth)
        {
            // Uses the curve's own irregular tolerance. Returns -1 when no depth is within it.
            return InternalGetInstance(instance).GetIndexFromDepthCurve(depth);
        }

        /// <summary>
        /// Gets the index for the specified input depth curve.
        /// </summary>
        /// <param name="instance">An <see cref="ICurve" /> instance, for which to find this information.</param>
        /// <param name="depth">Depth value from the input depth curve</param>
        /// <param name="checkIrregularTolerance">The check depth tolerance option. True to check depths within the irregular tolerance of the response curve, False otherwise.</param>
        /// <param name="irregularTolerance">Depth tolerance to check, used only when checkIrregularTolerance is true.</param>
        /// <returns>Index of the curve's value for the specified depth of the input depth curve.</returns>
        /// <remarks><see cref="GetIndexFromDepthCurve(double)"/> does not apply alignment or decimation logic. 
        /// <para/>If this response curve does not have a matching depth with the input depth curve, it tries to locate the
        /// matching depth using the given tolerance. If it cannot locate the depth within the tolerance, returns -1.
        /// <para/>Primarily used for NASPG where the input depth curve is for 
        /// a different precision than the response curve.</remarks>
        public static int ICurve_GetIndexFromDepthCurve2(ref long instance, ref double depth, ref Boolean checkIrregularTolerance, ref float irregularTolerance)
        {
            // Uses the supplied tolerance when the flag is set. Returns -1 when nothing matches.
            return InternalGetInstance(instance).GetIndexFromDepthCurve(depth, checkIrregularTolerance, irregularTolerance);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the CurveSet that contains this curve.
        /// </summary>
        public static long ICurve_get_CurveSet(ref long instance)
        {
            // Each call returns a new handle to the containing set, even though the set is the
            // same object. Callers that poll this must free every returned value.
            return InternalGetHandle(InternalGetInstance(instance).CurveSet);
        }

        /// <summary>
        /// Gets a value indicating whether the curve has changed since it was committed.
        /// </summary>
        public static bool ICurve_get_IsDirty(ref long instance)
        {
            // Reflects changes made since the last commit, including writes made through these
            // exports.
            return InternalGetInstance(instance).IsDirty;
        }

        /// <summary>
        /// Gets the generic unique identifier for this curve.
        /// </summary>
        public static int ICurve_get_ID(ref long instance)
        {
            // This integer ID is what the referenceCurveSetID style parameters expect for curve
            // sets. For the curve itself, it is simply the ID it reports.
            return InternalGetInstance(instance).ID;
        }

        /// <summary>
        /// Gets or sets the name used to identify this curve in the user interface.
        /// </summary>
        public static string ICurve_get_DisplayName(ref long instance)
        {
            // A plain forward of the property getter.
            return InternalGetInstance(instance).DisplayName;
        }

        /// <summary>
        /// Gets or sets the name used to identify this curve in the user interface.
        /// </summary>
        public static void ICurve_set_DisplayName(ref long instance, ref string value)
        {
            // A native null string arrives as null and is assigned as is.
            InternalGetInstance(instance).DisplayName = value;
        }

        /// <summary>
        ///Gets the fully qualified name used to uniquely identify this curve.
        /// </summary>
        public static string ICurve_get_FullName(ref long instance)
        {
            // Read-only here, so no setter is exported.
            return InternalGetInstance(instance).FullName;
        }

        /// <summary>
        /// Gets or sets the measurement units of the values in the curve.
        /// </summary>
        public static string ICurve_get_Units(ref long instance)
        {
            // The units string as stored on the curve.
            return InternalGetInstance(instance).Units;
        }

        /// <summary>
        /// Gets or sets the measurement units of the values in the curve.
        /// </summary>
        public static void ICurve_set_Units(ref long instance, ref string value)
        {
            // Assigns the text directly. Any conversion that follows is up to the property setter.
            InternalGetInstance(instance).Units = value;
        }

        /// <summary>
        /// Gets the measurement unit for this curve.
        /// </summary>
        public static long ICurve_get_MeasurementUnit(ref long instance)
        {
            // Returns the unit as an object handle, unlike Units, which is a string. Returns zero
            // when there is none.
            return InternalGetHandle(InternalGetInstance(instance).MeasurementUnit);
        }

        /// <summary>
        /// Gets or sets a value that identifies the type of curve.
        /// </summary>
        /// <value>A value that indicates the type of curve.</value>
        /// <remarks>Example of <see cref="CurveType"/> are Computed (CALC), Field, RPT, etc.</remarks>
        public static string ICurve_get_CurveType(ref long instance)
        {
            // A free-form string, not an enum, so no cast is involved.
            return InternalGetInstance(instance).CurveType;
        }

        /// <summary>
        /// Gets or sets a value that identifies the type of curve.
        /// </summary>
        /// <value>A value that indicates the type of curve.</value>
        /// <remarks>Example of <see cref="CurveType"/> are Computed (CALC), Field, RPT, etc.</remarks>
        public static void ICurve_set_CurveType(ref long instance, ref string value)
        {
            // String assignment with no validation in this layer.
            InternalGetInstance(instance).CurveType = value;
        }

        /// <summary>
        /// Gets or sets the user-defined information concerning the curve.
        /// </summary>
        public static string ICurve_get_Comments(ref long instance)
        {
            // Plain getter.
            return InternalGetInstance(instance).Comments;
        }

        /// <summary>
        /// Gets or sets the user-defined information concerning the curve.
        /// </summary>
        public static void ICurve_set_Comments(ref long instance, ref string value)
        {
            // Plain setter.
            InternalGetInstance(instance).Comments = value;
        }

        /// <summary>
        /// Gets or sets a long descriptive string for the curve.
        /// </summary>
        public static string ICurve_get_Description(ref long instance)
        {
            // Plain getter.
            return InternalGetInstance(instance).Description;
        }

        /// <summary>
        /// Gets or sets a long descriptive string for the curve.
        /// </summary>
        public static void ICurve_set_Description(ref long instance, ref string value)
        {
            // Plain setter.
            InternalGetInstance(instance).Description = value;
        }

        /// <summary>
        /// Gets or sets the name of the curve to be used as the TVD reference.
        /// </summary>
        public static string ICurve_get_TvdRefCurveName(ref long instance)
        {
            // The name form of the TVD reference. TvdRefCurve exposes the same reference as an
            // object.
            return InternalGetInstance(instance).TvdRefCurveName;
        }

        /// <summary>
        /// Gets or sets the name of the curve to be used as the TVD reference.
        /// </summary>
        public static void ICurve_set_TvdRefCurveName(ref long instance, ref string value)
        {
            // Assigns the reference name directly.
            InternalGetInstance(instance).TvdRefCurveName = value;
        }

        /// <summary>
        /// Gets or sets the curve to be used as the TVD reference.
        /// </summary>
        public static long ICurve_get_TvdRefCurve(ref long instance)
        {
            // Returns a new handle to the reference curve, or zero when none is set.
            return InternalGetHandle(InternalGetInstance(instance).TvdRefCurve);
        }

        /// <summary>
        /// Gets or sets the curve to be used as the TVD reference.
        /// </summary>
        public static void ICurve_set_TvdRefCurve(ref long instance, ref long value)
        {
            // A zero handle clears the reference by assigning null. A handle to a non-curve object
            // fails the cast.
            InternalGetInstance(instance).TvdRefCurve = (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(value);
        }

        /// <summary>
        /// Gets or sets the curve reference type to be used as the depth reference (TVD/MD).
        /// </summary>
        public static int ICurve_get_TvdRefCurveType(ref long instance)
        {
            // The enum is returned as its underlying int value.
            return (int)InternalGetInstance(instance).TvdRefCurveType;
        }

        /// <summary>
        /// Gets or sets the curve reference type to be used as the depth reference (TVD/MD).
        /// </summary>
        public static void ICurve_set_TvdRefCurveType(ref long instance, ref int value)
        {
            // Unchecked cast: any int is stored as a DepthReferenceType value.
            InternalGetInstance(instance).TvdRefCurveType = (FENVITEC.IP.API.DepthReferenceType)value;
        }

        /// <summary>
        /// Gets the curve statistics.
        /// </summary>
        public static long ICurve_get_Statistics(ref long instance)
        {
            // Returns a new handle to the statistics object, which the caller must free.
            return InternalGetHandle(InternalGetInstance(instance).Statistics);
        }

        /// <summary>
        /// Gets the date the curve was last saved.
        /// </summary>
        public static long ICurve_get_CreateDate(ref long instance)
        {
            // The DateTime is converted here so it can cross the boundary as a 64-bit integer.
            var resp = InternalGetInstance(instance).CreateDate;
            // ToBinary packs the ticks and the DateTimeKind into one long. Native code must decode
            // it with DateTime.FromBinary, not treat it as raw ticks. For Local values it also
            // encodes a UTC conversion.
            return resp.ToBinary();
        }

        /// <summary>
        /// Gets the username of the user who last updated the curve.
        /// </summary>
        public static string ICurve_get_CreateUsername(ref long instance)
        {
            // Plain string getter.
            return InternalGetInstance(instance).CreateUsername;
        }

        /// <summary>
        /// Gets the date the curve was last updated (actual change to the curve.)
        /// </summary>
        public static long ICurve_get_UpdateDate(ref long instance)
        {
            // Encoded the same way as CreateDate.
            var resp = InternalGetInstance(instance).UpdateDate;
            // Decode with DateTime.FromBinary, as for CreateDate.
            return resp.ToBinary();
        }

        /// <summary>
        /// Gets the username of the user who last updated the curve.
        /// </summary>
        public static string ICurve_get_UpdateUsername(ref long instance)
        {
            // Plain string getter.
            return InternalGetInstance(instance).UpdateUsername;
        }

        /// <summary>
        /// Gets or sets the name of the log curve that is the backup.
        /// </summary>
        public static string ICurve_get_Backup(ref long instance)
        {
            // The backup is a curve name, not a handle.
            return InternalGetInstance(instance).Backup;
        }

        /// <summary>
        /// Gets or sets the name of the log curve that is the backup.
        /// </summary>
        public static void ICurve_set_Backup(ref long instance, ref string value)
        {
            // Assigns the backup curve name.
            InternalGetInstance(instance).Backup = value;
        }

        /// <summary>
        /// Gets or sets the left scale of the curve.
        /// </summary>
        public static double ICurve_get_LScale(ref long instance)
        {
            // Left end of the display scale.
            return InternalGetInstance(instance).LScale;
        }

        /// <summary>
        /// Gets or sets the left scale of the curve.
        /// </summary>
        public static void ICurve_set_LScale(ref long instance, ref double value)
        {
            // Assigned as given. No ordering against RScale is checked here.
            InternalGetInstance(instance).LScale = value;
        }

        /// <summary>
        /// Gets or sets the right scale of the curve.
        /// </summary>
        public static double ICurve_get_RScale(ref long instance)
        {
            // Right end of the display scale.
            return InternalGetInstance(instance).RScale;
        }

        /// <summary>
        /// Gets or sets the right scale of the curve.
        /// </summary>
        public static void ICurve_set_RScale(ref long instance, ref double value)
        {
            // Assigned as given.
            InternalGetInstance(instance).RScale = value;
        }

        /// <summary>
        /// Gets or sets a flag that determines whether the curve is logarithmic.
        /// </summary>
        public static bool ICurve_get_Logarithmic(ref long instance)
        {
            // Plain flag getter.
            return InternalGetInstance(instance).Logarithmic;
        }

        /// <summary>
        /// Gets or sets a flag that determines whether the curve is logarithmic.
        /// </summary>
        public static void ICurve_set_Logarithmic(ref long instance, ref bool value)
        {
            // Plain flag setter. Nothing here checks the scales for values a logarithmic scale
            // cannot show.
            InternalGetInstance(instance).Logarithmic = value;
        }

        /// <summary>
        /// Gets or sets the color of the curve in ARGB value.
        /// </summary>
        public static int ICurve_get_Color(ref long instance)
        {
            // ARGB packed into a signed int, so colours with alpha at or above 0x80 come out
            // negative.
            return InternalGetInstance(instance).Color.ToArgb();
        }

        /// <summary>
        /// Gets or sets the color of the curve in ARGB value.
        /// </summary>
        public static void ICurve_set_Color(ref long instance, ref int value)
        {
            // Stored as given. The alpha byte sits in the sign bit.
            InternalGetInstance(instance).Color = System.Drawing.Color.FromArgb(value);
        }

        /// <summary>
        /// Gets or sets the width of the line rendering the curve.
        /// </summary>
        public static int ICurve_get_LineWidth(ref long instance)
        {
            // Plain getter.
            return InternalGetInstance(instance).LineWidth;
        }

        /// <summary>
        /// Gets or sets the width of the line rendering the curve.
        /// </summary>
        public static void ICurve_set_LineWidth(ref long instance, ref int value)
        {
            // Plain setter.
            InternalGetInstance(instance).LineWidth = value;
        }
        /// <summary>
        /// Gets or sets the style of the line rendering the curve.
        /// </summary>
        public static string ICurve_get_LineStyle(ref long instance)
        {
            // The line style is a string, not an enum.
            return InternalGetInstance(instance).LineStyle;
        }

        /// <summary>
        /// Gets or sets the style of the line rendering the curve.
        /// </summary>
        public static void ICurve_set_LineStyle(ref long instance, ref string value)
        {
            // Assigned without validation here.
            InternalGetInstance(instance).LineStyle = value;
        }

        /// <summary>
        /// Gets the name of the last module that modified this curve.
        /// </summary>
        public static string ICurve_get_UpdateModule(ref long instance)
        {
            // This value is read-only through these exports. ICurve_Update is the call that passes
            // a module name in.
            return InternalGetInstance(instance).UpdateModule;
        }


        /// <summary>
        /// Gets or sets the flag indicating whether this is the final version of the curve.
        /// </summary>
        public static bool ICurve_get_FinalVersion(ref long instance)
        {
            // Plain flag getter.
            return InternalGetInstance(instance).FinalVersion;
        }


        /// <summary>
        /// Gets or sets the flag indicating whether this is the final version of the curve.
        /// </summary>
        public static void ICurve_set_FinalVersion(ref long instance, ref bool value)
        {
            // Plain flag setter.
            InternalGetInstance(instance).FinalVersion = value;
        }

        /// <summary>
        /// Gets the flag indicating whether the curve is locked.
        /// </summary>
        public static bool ICurve_get_Locked(ref long instance)
        {
            // Read-only. No setter is exported.
            return InternalGetInstance(instance).Locked;
        }

        /// <summary>
        /// Gets or sets the term provided by the logging company to group this curve with others when exporting.
        /// </summary>
        /// <value>The grouping value to be used on export.</value>
        public static string ICurve_get_Grouping(ref long instance)
        {
            // Plain getter.
            return InternalGetInstance(instance).Grouping;
        }

        /// <summary>
        /// Gets or sets the term provided by the logging company to group this curve with others when exporting.
        /// </summary>
        /// <value>The grouping value to be used on export.</value>
        public static void ICurve_set_Grouping(ref long instance, ref string value)
        {
            // Plain setter.
            InternalGetInstance(instance).Grouping = value;
        }

        /// <summary>
        /// Gets the top depth of the curve.
        /// </summary>
        public static double ICurve_get_TopDepth(ref long instance)
        {
            // Depth in the curve's own units.
            return InternalGetInstance(instance).TopDepth;
        }

        /// <summary>
        /// Gets the bottom depth of the curve.
        /// </summary>
        public static double ICurve_get_BottomDepth(ref long instance)
        {
            // Depth in the curve's own units.
            return InternalGetInstance(instance).BottomDepth;
        }

        /// <summary>
        /// Gets the X dimension of the curve.
        /// </summary>
        public static int ICurve_get_XDimension(ref long instance)
        {
            // Pairs with ChangeArraySize, which sets this value.
            return InternalGetInstance(instance).XDimension;
        }

        /// <summary>
        /// Gets the Y dimension of the curve.
        /// </summary>
        public static int ICurve_get_YDimension(ref long instance)
        {
            // Pairs with ChangeArraySize, which sets this value.
            return InternalGetInstance(instance).YDimension;
        }

        /// <summary>
        /// Gets the specific type of curve.
        /// </summary>
        /// <value>The curve data type.</value>
        public static int ICurve_get_CurveDataType(ref long instance)
        {
            // Returned as the enum's int value. CopyTo5 accepts the same encoding.
            return (int)InternalGetInstance(instance).CurveDataType;
        }

        /// <summary>
        /// Gets the c type data type of the samples in array storage.
        /// </summary>
        /// <value>The type of the data.</value>
        public static int ICurve_get_DataType(ref long instance)
        {
            // Returned as an int. CopyTo5 takes this encoding as its dataType argument.
            return (int)InternalGetInstance(instance).DataType;
        }

        /// <summary>
        /// Gets a flag indicating if the data is stored in a packed normalized format.
        /// </summary>
        /// <value>True if packed; false otherwise.</value>
        public static bool ICurve_get_IsPackedArray(ref long instance)
        {
            // Plain flag getter.
            return InternalGetInstance(instance).IsPackedArray;
        }

        /// <summary>
        /// Gets the number of data values in the curve.
        /// </summary>
        /// <value>Number of data values in the curve.</value>
        public static int ICurve_get_NumberOfValues(ref long instance)
        {
            // Count as reported by the curve.
            return InternalGetInstance(instance).NumberOfValues;
        }

        /// <summary>
        /// Gets or sets the shift of a depth in samples.
        /// </summary>
        /// <value>The depth shift in samples.</value>
        public static int ICurve_get_DepthShiftInSamples(ref long instance)
        {
            // A signed shift expressed in samples, not depth units.
            return InternalGetInstance(instance).DepthShiftInSamples;
        }

        /// <summary>
        /// Gets or sets the shift of a depth in samples.
        /// </summary>
        /// <value>The depth shift in samples.</value>
        public static void ICurve_set_DepthShiftInSamples(ref long instance, ref int value)
        {
            // Assigned unchanged.
            InternalGetInstance(instance).DepthShiftInSamples = value;
        }

        /// <summary>
        /// Gets the collection of attribute values for this curve.
        /// </summary>
        public static long ICurve_get_Attributes(ref long instance)
        {
            // Returns a handle to the whole collection. ICurve_get_Attributes1 fetches a single
            // entry by index instead.
            return InternalGetHandle(InternalGetInstance(instance).Attributes);
        }

        /// <summary>
        /// Gets the attribute at the given index in the collection of attributes for this curve.
        /// </summary>
        public static long ICurve_get_Attributes1(ref long instance, ref int index)
        {
            // ElementAtOrDefault gives null for a negative or too-large index rather than
            // throwing. With three attributes, for example, index 3 or -1 yields null.
            var attribute = InternalGetInstance(instance).Attributes.ElementAtOrDefault(index);

            // Out of range maps to zero, the same "no object" value InternalGetHandle returns for
            // null. Any hit gets a new handle the caller must free.
            return attribute == null
                       ? 0
                       : InternalGetHandle(attribute);
        }

        /// <summary>
        /// Gets or sets the curve status, this is a bit vector.
        /// </summary>
        public static int ICurve_get_CurveStatus(ref long instance)
        {
            // A bit vector returned as its int value, so flags can be tested with masks on the
            // native side.
            return (int)InternalGetInstance(instance).CurveStatus;
        }

        /// <summary>
        /// Gets or sets the row or column order of the curve.
        /// </summary>
        public static int ICurve_get_DepthCurveValueOrder(ref long instance)
        {
            // Returned as an int enum value.
            return (int)InternalGetInstance(instance).DepthCurveValueOrder;
        }

        /// <summary>
        /// Gets the readings of the curve.
        /// </summary>
        public static long ICurve_get_LogReadings(ref long instance)
        {
            // Returns a new handle, or zero when there are no readings.
            return InternalGetHandle(InternalGetInstance(instance).LogReadings);
        }

        #endregion

    }
}
