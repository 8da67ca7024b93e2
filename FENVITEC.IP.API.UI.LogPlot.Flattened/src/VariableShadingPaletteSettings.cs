/*
 * Lets code that holds only 64-bit integers create and edit VariableShadingPaletteSettings objects
 * from the LogPlot namespace. Every public method resolves its handle arguments with
 * InternalGetObjectFromHandle, makes one constructor call or one property read or write, and wraps
 * any object it returns in a new GCHandle through InternalGetHandle. Zero means null in both
 * directions. The class keeps no state of its own: the settings object lives only behind the
 * handle a Create method returns, and a handle to such an object is what every getter and setter
 * expects as instance.
 */
using System;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.API;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class VariableShadingPaletteSettings
    {
        /// <summary>
        /// Returns null for a zero handle, so the member access in each caller then throws
        /// NullReferenceException. A nonzero handle to some other type fails the cast with
        /// InvalidCastException instead.
        /// </summary>
        private static FENVITEC.IP.API.UI.LogPlot.VariableShadingPaletteSettings InternalGetInstance(long instance)
        {
            if (instance == 0) return null;
            return (FENVITEC.IP.API.UI.LogPlot.VariableShadingPaletteSettings)InternalGetObjectFromHandle(instance);
        }
        
        /// <summary>
        /// Allocates a Normal GCHandle, which keeps obj reachable until Free is called on it;
        /// nothing in this class calls Free. A new handle is made on every call, so fetching the
        /// same curve twice gives two different numbers. That is why identity has to be tested with
        /// the ReferenceEquals method below rather than by comparing handles.
        /// </summary>
        private static long InternalGetHandle(object obj)
        {
            if (obj == null) return 0;
            return (long)(IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj); 
        }
        
        private static object InternalGetObjectFromHandle(long handle)
        {
            // Narrowing long to IntPtr throws OverflowException in a 32-bit process when the value
            // does not fit. Handles made by InternalGetHandle always fit, since they started as an
            // IntPtr.
            IntPtr h = (IntPtr)handle;
            if (h == IntPtr.Zero) return null;
            // Target returns the object and leaves the handle allocated, so the same handle can be
            // resolved any number of times.
            return System.Runtime.InteropServices.GCHandle.FromIntPtr(h).Target;
        }
        
        /// <summary>
        /// Compares the resolved objects, not the numbers: two separate handles to one settings
        /// object give true, and passing 0 for both compares null with null and also gives true.
        /// Like every method here, it only reads its ref arguments and never writes to the caller's
        /// variables.
        /// </summary>
        public static bool VariableShadingPaletteSettings_ReferenceEquals(ref long objA, ref long objB)
        {
            return ReferenceEquals(InternalGetObjectFromHandle(objA), InternalGetObjectFromHandle(objB));
        }

        public static Int32 VariableShadingPaletteSettings_GetHashCode(ref long instance)
        {
            // Two handles to the same object yield the same hash, since both resolve to that one
            // instance.
            return InternalGetInstance(instance).GetHashCode();
        }

        public static long VariableShadingPaletteSettings_GetType(ref long instance)
        {
            // Returns a new handle to the System.Type object, not to the settings object. Passing
            // it back as instance to this class would fail the cast in InternalGetInstance.
            return InternalGetHandle(InternalGetInstance(instance).GetType());
        }

        public static string VariableShadingPaletteSettings_ToString(ref long instance)
        {
            return InternalGetInstance(instance).ToString();
        }

        /// <summary>
        /// The three Create overloads differ only in how the left and right sides are given.
        /// Create1 takes two curves, Create2 takes a fixed left value with a right curve, and
        /// Create3 takes a left curve with a fixed right value. A zero curve handle reaches the
        /// constructor as null.
        /// </summary>
        public static long VariableShadingPaletteSettings_Create1(ref long variableCurve, ref long leftCurve, ref long rightCurve)
        {
            // The returned handle is the caller's only route to the new object, which stays alive
            // for as long as that handle is allocated.
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingPaletteSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(variableCurve), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(leftCurve), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(rightCurve)));
        }
        
        public static long VariableShadingPaletteSettings_Create2(ref long variableCurve, ref Double leftValue, ref long rightCurve)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingPaletteSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(variableCurve), leftValue, (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(rightCurve)));
        }
        
        public static long VariableShadingPaletteSettings_Create3(ref long variableCurve, ref long leftCurve, ref Double rightValue)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingPaletteSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(variableCurve), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(leftCurve), rightValue));
        }
        
        /// <summary>
        /// LowValue and HighValue pass straight through; this layer does not check that one is
        /// below the other.
        /// </summary>
        public static Double VariableShadingPaletteSettings_get_LowValue(ref long instance)
        {
            return InternalGetInstance(instance).LowValue;
        }

        public static void VariableShadingPaletteSettings_set_LowValue(ref long instance, ref Double value)
        {
            InternalGetInstance(instance).LowValue = value;
        }
        
        public static Double VariableShadingPaletteSettings_get_HighValue(ref long instance)
        {
            return InternalGetInstance(instance).HighValue;
        }

        public static void VariableShadingPaletteSettings_set_HighValue(ref long instance, ref Double value)
        {
            InternalGetInstance(instance).HighValue = value;
        }
        
        /// <summary>
        /// Strings cross as ordinary managed strings rather than as handles, so no GCHandle is
        /// allocated for them.
        /// </summary>
        public static string VariableShadingPaletteSettings_get_PaletteName(ref long instance)
        {
            return InternalGetInstance(instance).PaletteName;
        }

        public static void VariableShadingPaletteSettings_set_PaletteName(ref long instance, ref string value)
        {
            InternalGetInstance(instance).PaletteName = value;
        }
        
        public static Boolean VariableShadingPaletteSettings_get_ClipValues(ref long instance)
        {
            return InternalGetInstance(instance).ClipValues;
        }

        public static void VariableShadingPaletteSettings_set_ClipValues(ref long instance, ref Boolean value)
        {
            InternalGetInstance(instance).ClipValues = value;
        }
        
        /// <summary>
        /// The cast to VariableShadingSettings reads the member as declared on that type. The curve
        /// itself has only a getter, and each call allocates a new handle to it, or returns 0 if it
        /// is null. VariableCurveIndex below can be both read and written.
        /// </summary>
        public static long VariableShadingPaletteSettings_get_VariableCurve(ref long instance)
        {
            return InternalGetHandle(((VariableShadingSettings)InternalGetInstance(instance)).VariableCurve);
        }

        
        public static Int32 VariableShadingPaletteSettings_get_VariableCurveIndex(ref long instance)
        {
            return ((VariableShadingSettings)InternalGetInstance(instance)).VariableCurveIndex;
        }

        public static void VariableShadingPaletteSettings_set_VariableCurveIndex(ref long instance, ref Int32 value)
        {
            ((VariableShadingSettings)InternalGetInstance(instance)).VariableCurveIndex = value;
        }
        
        /// <summary>
        /// Pattern has no setter in this class; it is read through ShadingSettings.
        /// </summary>
        public static string VariableShadingPaletteSettings_get_Pattern(ref long instance)
        {
            return ((ShadingSettings)InternalGetInstance(instance)).Pattern;
        }

        
        /// <summary>
        /// From here on every member is reached through ShadingSettingsBase. LeftCurve and
        /// RightCurve are read-only here and come back as fresh handles, or 0 when null.
        /// </summary>
        public static long VariableShadingPaletteSettings_get_LeftCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurve);
        }

        
        public static long VariableShadingPaletteSettings_get_RightCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).RightCurve);
        }

        
        public static Int32 VariableShadingPaletteSettings_get_LeftCurveIndex(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveIndex;
        }

        public static void VariableShadingPaletteSettings_set_LeftCurveIndex(ref long instance, ref Int32 value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveIndex = value;
        }
        
        public static Int32 VariableShadingPaletteSettings_get_RightCurveIndex(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveIndex;
        }

        public static void VariableShadingPaletteSettings_set_RightCurveIndex(ref long instance, ref Int32 value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveIndex = value;
        }
        
        public static Double VariableShadingPaletteSettings_get_LeftValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftValue;
        }

        public static void VariableShadingPaletteSettings_set_LeftValue(ref long instance, ref Double value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).LeftValue = value;
        }
        
        public static Double VariableShadingPaletteSettings_get_RightValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).RightValue;
        }

        public static void VariableShadingPaletteSettings_set_RightValue(ref long instance, ref Double value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).RightValue = value;
        }
        
        public static Boolean VariableShadingPaletteSettings_get_UseLeftValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).UseLeftValue;
        }

        public static void VariableShadingPaletteSettings_set_UseLeftValue(ref long instance, ref Boolean value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).UseLeftValue = value;
        }
        
        public static Boolean VariableShadingPaletteSettings_get_UseRightValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).UseRightValue;
        }

        public static void VariableShadingPaletteSettings_set_UseRightValue(ref long instance, ref Boolean value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).UseRightValue = value;
        }
        
        public static long VariableShadingPaletteSettings_get_LeftValueScaleCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).LeftValueScaleCurve);
        }

        /// <summary>
        /// A zero value assigns null and so clears the scale curve. The handle passed in is only
        /// read, not freed, so the caller still owns it.
        /// </summary>
        public static void VariableShadingPaletteSettings_set_LeftValueScaleCurve(ref long instance, ref long value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).LeftValueScaleCurve = (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(value);
        }
        
        public static long VariableShadingPaletteSettings_get_RightValueScaleCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).RightValueScaleCurve);
        }

        public static void VariableShadingPaletteSettings_set_RightValueScaleCurve(ref long instance, ref long value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).RightValueScaleCurve = (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(value);
        }
        
        /// <summary>
        /// LeftCurveId and RightCurveId have getters only.
        /// </summary>
        public static Int32 VariableShadingPaletteSettings_get_LeftCurveId(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveId;
        }

        
        public static Int32 VariableShadingPaletteSettings_get_RightCurveId(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveId;
        }

        
        public static Boolean VariableShadingPaletteSettings_get_Visible(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).Visible;
        }

        public static void VariableShadingPaletteSettings_set_Visible(ref long instance, ref Boolean value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).Visible = value;
        }
        
        /// <summary>
        /// The alpha value is passed through as given, with no range check at this layer.
        /// </summary>
        public static Int32 VariableShadingPaletteSettings_get_ShadingAlphaValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).ShadingAlphaValue;
        }

        public static void VariableShadingPaletteSettings_set_ShadingAlphaValue(ref long instance, ref Int32 value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).ShadingAlphaValue = value;
        }
        
        public static string VariableShadingPaletteSettings_get_Description(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).Description;
        }

        public static void VariableShadingPaletteSettings_set_Description(ref long instance, ref string value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).Description = value;
        }
        

    }

}
