/*
 * Wraps the LogPlot VariableShadingRgbSettings type so that callers working with 64-bit integer
 * handles can build one and read or change its properties. Control always runs the same way.
 * Handle arguments are resolved through InternalGetObjectFromHandle, a single constructor or
 * property member of the resolved object runs, and any object result is handed back through a
 * newly allocated GCHandle. A zero handle stands for null going in and coming out. Apart from the
 * handle table the class holds no state, so the object made by a Create method is reachable only
 * through the handle it returns.
 */
using System;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.API;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class VariableShadingRgbSettings
    {
        /// <summary>
        /// A zero handle gives null, which makes the caller's next member access throw
        /// NullReferenceException. A handle to an object of any other type fails the cast with
        /// InvalidCastException.
        /// </summary>
        private static FENVITEC.IP.API.UI.LogPlot.VariableShadingRgbSettings InternalGetInstance(long instance)
        {
            if (instance == 0) return null;
            return (FENVITEC.IP.API.UI.LogPlot.VariableShadingRgbSettings)InternalGetObjectFromHandle(instance);
        }
        
        /// <summary>
        /// GCHandle.Alloc with no type argument makes a Normal handle, which keeps the object from
        /// being collected without fixing its address, until Free is called. This class never calls
        /// Free. Because each call allocates again, the same object can appear under many numbers.
        /// </summary>
        private static long InternalGetHandle(object obj)
        {
            if (obj == null) return 0;
            // Widening the IntPtr to long sign-extends it in a 32-bit process, so the narrowing
            // back to IntPtr in InternalGetObjectFromHandle restores it without overflow.
            return (long)(IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj); 
        }
        
        private static object InternalGetObjectFromHandle(long handle)
        {
            IntPtr h = (IntPtr)handle;
            // The zero test comes first because GCHandle.FromIntPtr rejects IntPtr.Zero with an
            // exception instead of returning null.
            if (h == IntPtr.Zero) return null;
            return System.Runtime.InteropServices.GCHandle.FromIntPtr(h).Target;
        }
        
        /// <summary>
        /// Gives true when both handles lead to the same object even though the numbers differ, as
        /// happens after fetching one curve twice. 0 against 0 is null against null and also gives
        /// true.
        /// </summary>
        public static bool VariableShadingRgbSettings_ReferenceEquals(ref long objA, ref long objB)
        {
            return ReferenceEquals(InternalGetObjectFromHandle(objA), InternalGetObjectFromHandle(objB));
        }

        public static Int32 VariableShadingRgbSettings_GetHashCode(ref long instance)
        {
            // The hash belongs to the resolved object, so any two handles to it return the same
            // value.
            return InternalGetInstance(instance).GetHashCode();
        }

        public static long VariableShadingRgbSettings_GetType(ref long instance)
        {
            // The Type object comes back behind a new handle of its own. It is not a
            // VariableShadingRgbSettings, so using it as instance elsewhere in this class fails
            // the cast.
            return InternalGetHandle(InternalGetInstance(instance).GetType());
        }

        public static string VariableShadingRgbSettings_ToString(ref long instance)
        {
            return InternalGetInstance(instance).ToString();
        }

        /// <summary>
        /// Unlike the palette and spectrum constructors, these three take no variable curve.
        /// Create1 takes two curve handles, Create2 takes a fixed left number and a right curve,
        /// and Create3 takes a left curve and a fixed right number. A zero curve handle is passed
        /// on as null.
        /// </summary>
        public static long VariableShadingRgbSettings_Create1(ref long leftCurve, ref long rightCurve)
        {
            // The ref arguments are only read, so the caller's variables keep their values. The
            // new object is kept alive solely by the returned handle.
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingRgbSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(leftCurve), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(rightCurve)));
        }
        
        public static long VariableShadingRgbSettings_Create2(ref Double leftValue, ref long rightCurve)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingRgbSettings(leftValue, (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(rightCurve)));
        }
        
        public static long VariableShadingRgbSettings_Create3(ref long leftCurve, ref Double rightValue)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingRgbSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(leftCurve), rightValue));
        }
        
        /// <summary>
        /// The nine CurveOrValue properties are plain strings for red, green and blue, each in a
        /// plain, Low and High form. They are passed through here without parsing or checking.
        /// </summary>
        public static string VariableShadingRgbSettings_get_RedCurveOrValue(ref long instance)
        {
            return InternalGetInstance(instance).RedCurveOrValue;
        }

        /// <summary>
        /// The value, null included, is handed to the setter as is; no conversion happens at this
        /// layer.
        /// </summary>
        public static void VariableShadingRgbSettings_set_RedCurveOrValue(ref long instance, ref string value)
        {
            InternalGetInstance(instance).RedCurveOrValue = value;
        }
        
        public static string VariableShadingRgbSettings_get_GreenCurveOrValue(ref long instance)
        {
            return InternalGetInstance(instance).GreenCurveOrValue;
        }

        public static void VariableShadingRgbSettings_set_GreenCurveOrValue(ref long instance, ref string value)
        {
            InternalGetInstance(instance).GreenCurveOrValue = value;
        }
        
        public static string VariableShadingRgbSettings_get_BlueCurveOrValue(ref long instance)
        {
            return InternalGetInstance(instance).BlueCurveOrValue;
        }

        public static void VariableShadingRgbSettings_set_BlueCurveOrValue(ref long instance, ref string value)
        {
            InternalGetInstance(instance).BlueCurveOrValue = value;
        }
        
        public static string VariableShadingRgbSettings_get_RedLowCurveOrValue(ref long instance)
        {
            return InternalGetInstance(instance).RedLowCurveOrValue;
        }

        public static void VariableShadingRgbSettings_set_RedLowCurveOrValue(ref long instance, ref string value)
        {
            InternalGetInstance(instance).RedLowCurveOrValue = value;
        }
        
        public static string VariableShadingRgbSettings_get_GreenLowCurveOrValue(ref long instance)
        {
            return InternalGetInstance(instance).GreenLowCurveOrValue;
        }

        public static void VariableShadingRgbSettings_set_GreenLowCurveOrValue(ref long instance, ref string value)
        {
            InternalGetInstance(instance).GreenLowCurveOrValue = value;
        }
        
        public static string VariableShadingRgbSettings_get_BlueLowCurveOrValue(ref long instance)
        {
            return InternalGetInstance(instance).BlueLowCurveOrValue;
        }

        public static void VariableShadingRgbSettings_set_BlueLowCurveOrValue(ref long instance, ref string value)
        {
            InternalGetInstance(instance).BlueLowCurveOrValue = value;
        }
        
        public static string VariableShadingRgbSettings_get_RedHighCurveOrValue(ref long instance)
        {
            return InternalGetInstance(instance).RedHighCurveOrValue;
        }

        public static void VariableShadingRgbSettings_set_RedHighCurveOrValue(ref long instance, ref string value)
        {
            InternalGetInstance(instance).RedHighCurveOrValue = value;
        }
        
        public static string VariableShadingRgbSettings_get_GreenHighCurveOrValue(ref long instance)
        {
            return InternalGetInstance(instance).GreenHighCurveOrValue;
        }

        public static void VariableShadingRgbSettings_set_GreenHighCurveOrValue(ref long instance, ref string value)
        {
            InternalGetInstance(instance).GreenHighCurveOrValue = value;
        }
        
        public static string VariableShadingRgbSettings_get_BlueHighCurveOrValue(ref long instance)
        {
            return InternalGetInstance(instance).BlueHighCurveOrValue;
        }

        public static void VariableShadingRgbSettings_set_BlueHighCurveOrValue(ref long instance, ref string value)
        {
            InternalGetInstance(instance).BlueHighCurveOrValue = value;
        }
        
        /// <summary>
        /// Pattern is only readable here, through the ShadingSettings type.
        /// </summary>
        public static string VariableShadingRgbSettings_get_Pattern(ref long instance)
        {
            return ((ShadingSettings)InternalGetInstance(instance)).Pattern;
        }

        
        /// <summary>
        /// The remaining members all go through ShadingSettingsBase. Each curve getter allocates a
        /// new handle per call, or returns 0 for a null curve. The curves themselves have no setter
        /// here; only their indexes can be set.
        /// </summary>
        public static long VariableShadingRgbSettings_get_LeftCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurve);
        }

        
        public static long VariableShadingRgbSettings_get_RightCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).RightCurve);
        }

        
        public static Int32 VariableShadingRgbSettings_get_LeftCurveIndex(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveIndex;
        }

        /// <summary>
        /// The index goes through unchanged, and no bounds are checked here.
        /// </summary>
        public static void VariableShadingRgbSettings_set_LeftCurveIndex(ref long instance, ref Int32 value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveIndex = value;
        }
        
        public static Int32 VariableShadingRgbSettings_get_RightCurveIndex(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveIndex;
        }

        public static void VariableShadingRgbSettings_set_RightCurveIndex(ref long instance, ref Int32 value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveIndex = value;
        }
        
        public static Double VariableShadingRgbSettings_get_LeftValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftValue;
        }

        public static void VariableShadingRgbSettings_set_LeftValue(ref long instance, ref Double value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).LeftValue = value;
        }
        
        public static Double VariableShadingRgbSettings_get_RightValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).RightValue;
        }

        public static void VariableShadingRgbSettings_set_RightValue(ref long instance, ref Double value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).RightValue = value;
        }
        
        public static Boolean VariableShadingRgbSettings_get_UseLeftValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).UseLeftValue;
        }

        public static void VariableShadingRgbSettings_set_UseLeftValue(ref long instance, ref Boolean value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).UseLeftValue = value;
        }
        
        public static Boolean VariableShadingRgbSettings_get_UseRightValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).UseRightValue;
        }

        public static void VariableShadingRgbSettings_set_UseRightValue(ref long instance, ref Boolean value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).UseRightValue = value;
        }
        
        public static long VariableShadingRgbSettings_get_LeftValueScaleCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).LeftValueScaleCurve);
        }

        /// <summary>
        /// Passing 0 sets the scale curve to null. The value handle is read, not released, so it
        /// stays the caller's to keep or free.
        /// </summary>
        public static void VariableShadingRgbSettings_set_LeftValueScaleCurve(ref long instance, ref long value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).LeftValueScaleCurve = (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(value);
        }
        
        public static long VariableShadingRgbSettings_get_RightValueScaleCurve(ref long instance)
        {
            return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).RightValueScaleCurve);
        }

        public static void VariableShadingRgbSettings_set_RightValueScaleCurve(ref long instance, ref long value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).RightValueScaleCurve = (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(value);
        }
        
        /// <summary>
        /// The curve ids are read-only at this layer.
        /// </summary>
        public static Int32 VariableShadingRgbSettings_get_LeftCurveId(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveId;
        }

        
        public static Int32 VariableShadingRgbSettings_get_RightCurveId(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveId;
        }

        
        public static Boolean VariableShadingRgbSettings_get_Visible(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).Visible;
        }

        public static void VariableShadingRgbSettings_set_Visible(ref long instance, ref Boolean value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).Visible = value;
        }
        
        /// <summary>
        /// No range check is applied to the alpha value before it is assigned.
        /// </summary>
        public static Int32 VariableShadingRgbSettings_get_ShadingAlphaValue(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).ShadingAlphaValue;
        }

        public static void VariableShadingRgbSettings_set_ShadingAlphaValue(ref long instance, ref Int32 value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).ShadingAlphaValue = value;
        }
        
        public static string VariableShadingRgbSettings_get_Description(ref long instance)
        {
            return ((ShadingSettingsBase)InternalGetInstance(instance)).Description;
        }

        /// <summary>
        /// With a zero instance the cast succeeds on null and the assignment then throws
        /// NullReferenceException, so nothing is stored.
        /// </summary>
        public static void VariableShadingRgbSettings_set_Description(ref long instance, ref string value)
        {
            ((ShadingSettingsBase)InternalGetInstance(instance)).Description = value;
        }
        

    }

}
