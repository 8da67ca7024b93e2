/*
 * Gives handle-based callers access to LogPlot VariableShadingSpectrumSettings objects: creating
 * them, reading and writing their own members, and reaching members through casts to
 * VariableShadingSettings, ShadingSettings and ShadingSettingsBase. Each method is stateless and
 * follows one path. It resolves every handle argument, runs one constructor or property accessor,
 * and returns any object through a freshly allocated GCHandle, with 0 used for null on both sides.
 * A handle to such an object, as returned by a Create method, is what every later call expects as
 * instance.
 */
using System;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.API;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class VariableShadingSpectrumSettings
    {
        /// <summary>
        /// Zero returns null, after which each caller's member access throws
        /// NullReferenceException. Any other type behind the handle throws InvalidCastException at
        /// the cast.
        /// </summary>
        private static FENVITEC.IP.API.UI.LogPlot.VariableShadingSpectrumSettings InternalGetInstance(long instance)
        {
            if (instance == 0) return null;
            return (FENVITEC.IP.API.UI.LogPlot.VariableShadingSpectrumSettings)InternalGetObjectFromHandle(instance);
        }
        
        /// <summary>
        /// Each call allocates a fresh Normal handle that keeps obj from being collected until it
        /// is freed, and no method in this class frees it. A curve read twice therefore comes back
        /// as two distinct numbers.
        /// </summary>
        private static long InternalGetHandle(object obj)
        {
            if (obj == null) return 0;
            return (long)(IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj); 
        }
        
        private static object InternalGetObjectFromHandle(long handle)
        {
            // The long-to-IntPtr conversion is checked against pointer size, so a value that does
            // not fit in a 32-bit process throws OverflowException. Values produced by
            // InternalGetHandle always fit.
            IntPtr h = (IntPtr)handle;
            // The zero test is needed because GCHandle.FromIntPtr throws for IntPtr.Zero rather
            // than returning null.
            if (h == IntPtr.Zero) return null;
            return System.Runtime.InteropServices.GCHandle.FromIntPtr(h).Target;
        }
        
        /// <summary>
        /// Resolves both handles first, so identity is judged on objects. Handles 0 and 0 give
        /// true, and two different handles to one object also give true.
        /// </summary>
        public static bool VariableShadingSpectrumSettings_ReferenceEquals(ref long objA, ref long objB)
        {
            return ReferenceEquals(InternalGetObjectFromHandle(objA), InternalGetObjectFromHandle(objB));
        }

        public static Int32 VariableShadingSpectrumSettings_GetHashCode(ref long instance)
        {
            // Same object, same hash, whichever of its handles is passed.
            return InternalGetInstance(instance).GetHashCode();
        }

        public static long VariableShadingSpectrumSettings_GetType(ref long instance)
        {
            // The returned handle points at a System.Type. It cannot serve as instance for the
            // methods here because the cast in InternalGetInstance would fail.
            return InternalGetHandle(InternalGetInstance(instance).GetType());
        }

        public static string VariableShadingSpectrumSettings_ToString(ref long instance)
        {
            return InternalGetInstance(instance).ToString();
        }

        /// <summary>
        /// Every Create overload takes the variable curve first and then the two sides, each as a
        /// curve handle or a fixed number: Create1 takes curve and curve, Create2 number and curve,
        /// Create3 curve and number. For example, Create2 with variableCurve 0 and leftValue 5
        /// calls the constructor with null, 5 and the resolved right curve.
        /// </summary>
        public static long VariableShadingSpectrumSettings_Create1(ref long variableCurve, ref long leftCurve, ref long rightCurve)
        {
            // The ref arguments are read and never written back. The new settings object is held
            // only by the returned handle.
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingSpectrumSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(variableCurve), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(leftCurve), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(rightCurve)));
        }
        
        public static long VariableShadingSpectrumSettings_Create2(ref long variableCurve, ref Double leftValue, ref long rightCurve)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingSpectrumSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(variableCurve), leftValue, (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(rightCurve)));
        }
        
        public static long VariableShadingSpectrumSettings_Create3(ref long variableCurve, ref long leftCurve, ref Double rightValue)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingSpectrumSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(variableCurve), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(leftCurve), rightValue));
        }
        
        /// <summary>
        /// LowValue and HighValue are passed through unchanged, with no ordering check between them
        /// here.
        /// </summary>
        public static Double VariableShadingSpectrumSettings_get_LowValue(ref long instance)
        {
            return InternalGetInstance(instance).LowValue;
        }

        public static void VariableShadingSpectrumSettings_set_LowValue(ref long instance, ref Double value)
        {
            InternalGetInstance(instance).LowValue = value;
        }
        
        public static Double VariableShadingSpectrumSettings_get_HighValue(ref long instance)
        {
            return InternalGetInstance(instance).HighValue;
        }

        public static void VariableShadingSpectrumSettings_set_HighValue(ref long instance, ref Double value)
        {
            InternalGetInstance(instance).HighValue = value;
        }
        
        /// <summary>
        /// LowColor and HighColor travel as raw Int32 values; no conversion to or from a colour
        /// type is done at this layer.
        /// </summary>
        public static Int32 VariableShadingSpectrumSettings_get_LowColor(ref long instance)
        {
            return InternalGetInstance(instance).LowColor;
        }

        public static void VariableShadingSpectrumSettings_set_LowColor(ref long instance, ref Int32 value)
        {
            InternalGetInstance(instance).LowColor = value;
        }
        
        public static Int32 VariableShadingSpectrumSettings_get_HighColor(ref long instance)
        {
            return InternalGetInstance(instance).HighColor;
        }

        public static void VariableShadingSpectrumSettings_set_HighColor(ref long instance, ref Int32 value)
        {
            InternalGetInstance(instance).HighColor = value;
        }
        
        public static Boolean VariableShadingSpectrumSettings_get_ClipValues(ref long instance)
        {
            return InternalGetInstance(instance).ClipValues;
        }

        public static void VariableShadingSpectrumSettings_set_ClipValues(ref long instance, ref Boolean value)
        {
            InternalGetInstance(instance).ClipValues = value;
        }
        
        /// <summary>
        /// Casts to VariableShadingSettings. The curve is read-only here and returns a new handle
        /// per call, or 0 when null, whereas its index has both accessors.
        /// </summary>
        public static long VariableShadingSpectrumSettings_get_VariableCurve(ref long instance)
        {
            return InternalGetHandle(((VariableShadingSettings)InternalGetInstance(instance)).VariableCurve);
        }

        
        public static Int32 VariableShadingSpectrumSettings_get_VariableCurveIndex(ref long instance)
        {
            return ((VariableShadingSettings)InternalGetInstance(instance)).VariableCurveIndex;
        }

        public static void VariableShadingSpectrumSettings_set_VariableCurveIndex(ref long instance, ref Int32 value)
        {
            ((VariableShadingSettings)InternalGetInstance(instance)).VariableCurveIndex = value;
        }
        
        /// <summary>
        /// Only a getter is exposed for Pattern, read via ShadingSettings.
        /// </summary>
        public static string VariableShadingSpectrumSettings_get_Pattern(ref long instance)
        {
            return ((ShadingSettings)InternalGetInstance(instance)).Pattern;
        }

        
        /// <summary>
        /// All members from here go through ShadingSettingsBase. The left and right curves can be
        /// read as new handles but not assigned; LeftCurveIndex and RightCurveIndex can be set.
        /// </summary>
        public static long VariableShadingSpectrumSettings_get_LeftCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurve);
        }

        
        public static long VariableShadingSpectrumSettings_get_RightCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).RightCurve);
        }

        
        public static Int32 VariableShadingSpectrumSettings_get_LeftCurveIndex(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveIndex;
        }

        public static void VariableShadingSpectrumSettings_set_LeftCurveIndex(ref long instance, ref Int32 value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveIndex = value;
        }
        
        public static Int32 VariableShadingSpectrumSettings_get_RightCurveIndex(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveIndex;
        }

        public static void VariableShadingSpectrumSettings_set_RightCurveIndex(ref long instance, ref Int32 value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveIndex = value;
        }
        
        /// <summary>
        /// LeftValue, RightValue and the UseLeftValue and UseRightValue flags are each set by their
        /// own call; this layer does not tie one to another.
        /// </summary>
        public static Double VariableShadingSpectrumSettings_get_LeftValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftValue;
        }

        public static void VariableShadingSpectrumSettings_set_LeftValue(ref long instance, ref Double value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).LeftValue = value;
        }
        
        public static Double VariableShadingSpectrumSettings_get_RightValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).RightValue;
        }

        public static void VariableShadingSpectrumSettings_set_RightValue(ref long instance, ref Double value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).RightValue = value;
        }
        
        public static Boolean VariableShadingSpectrumSettings_get_UseLeftValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).UseLeftValue;
        }

        public static void VariableShadingSpectrumSettings_set_UseLeftValue(ref long instance, ref Boolean value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).UseLeftValue = value;
        }
        
        public static Boolean VariableShadingSpectrumSettings_get_UseRightValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).UseRightValue;
        }

        public static void VariableShadingSpectrumSettings_set_UseRightValue(ref long instance, ref Boolean value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).UseRightValue = value;
        }
        
        public static long VariableShadingSpectrumSettings_get_LeftValueScaleCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).LeftValueScaleCurve);
        }

        /// <summary>
        /// A zero handle clears the scale curve by assigning null. The passed handle is only read,
        /// so it remains the caller's.
        /// </summary>
        public static void VariableShadingSpectrumSettings_set_LeftValueScaleCurve(ref long instance, ref long value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).LeftValueScaleCurve = (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(value);
        }
        
        public static long VariableShadingSpectrumSettings_get_RightValueScaleCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).RightValueScaleCurve);
        }

        public static void VariableShadingSpectrumSettings_set_RightValueScaleCurve(ref long instance, ref long value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).RightValueScaleCurve = (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(value);
        }
        
        /// <summary>
        /// Curve ids are exposed read-only.
        /// </summary>
        public static Int32 VariableShadingSpectrumSettings_get_LeftCurveId(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveId;
        }

        
        public static Int32 VariableShadingSpectrumSettings_get_RightCurveId(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveId;
        }

        
        public static Boolean VariableShadingSpectrumSettings_get_Visible(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).Visible;
        }

        public static void VariableShadingSpectrumSettings_set_Visible(ref long instance, ref Boolean value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).Visible = value;
        }
        
        public static Int32 VariableShadingSpectrumSettings_get_ShadingAlphaValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).ShadingAlphaValue;
        }

        /// <summary>
        /// The alpha value is assigned as given; no clamping happens in this layer.
        /// </summary>
        public static void VariableShadingSpectrumSettings_set_ShadingAlphaValue(ref long instance, ref Int32 value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).ShadingAlphaValue = value;
        }
        
        public static string VariableShadingSpectrumSettings_get_Description(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).Description;
        }

        /// <summary>
        /// A zero instance reaches the assignment as null and throws NullReferenceException before
        /// any value is stored.
        /// </summary>
        public static void VariableShadingSpectrumSettings_set_Description(ref long instance, ref string value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).Description = value;
        }
        

    }

}
