/*
 * Exposes a LogPlot VDLSettings object to callers that can pass only integers, floats, bools and
 * strings, by standing for it with an Int64 GCHandle address. VDLSettings_Create wraps a new
 * settings object around the curve behind a handle and returns the settings handle. Every other
 * function takes that handle, resolves it to the object, and reads or writes one property. Enums
 * cross as Int32, and object-valued properties come back as fresh handles that the caller releases
 * through Utilities.IpApi_Free, like the settings handle itself.
 */
using System;
using System.Runtime.InteropServices;
using FENVITEC.IP.API.UI.LogPlot;
namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class VDLSettings
    {
        
        
        /// <summary>
        /// A zero handle yields null, so every accessor below then throws NullReferenceException. A
        /// handle to an object of another type throws InvalidCastException here.
        /// </summary>
        private static FENVITEC.IP.API.UI.LogPlot.VDLSettings InternalGetInstance(Int64 instance)
        {
            if (instance == 0)
                return null;
            return (FENVITEC.IP.API.UI.LogPlot.VDLSettings)InternalGetObjectFromHandle(instance);
        }
        /// <summary>
        /// Allocates a normal GCHandle, which keeps obj reachable until it is freed. Each call
        /// makes a new handle even for the same object, and null maps to 0 so callers can test for
        /// absence.
        /// </summary>
        private static Int64 InternalGetHandle(Object obj)
        {
            if (obj == null) return 0;
            return (Int64)(IntPtr)GCHandle.Alloc(obj);
        }
        /// <summary>
        /// Reverses InternalGetHandle: 0 gives null, and any other value is read back as the
        /// GCHandle's Target.
        /// </summary>
        private static Object InternalGetObjectFromHandle(Int64 handle) {
            IntPtr intPtrHandle = (IntPtr)handle;
            return (intPtrHandle == IntPtr.Zero) ? null : GCHandle.FromIntPtr(intPtrHandle).Target;
        }
        /// <summary>
        /// A curve handle of 0 passes a null ICurve to the constructor, and a handle to a
        /// non-ICurve object throws InvalidCastException. The new settings object stays alive until
        /// its returned handle goes to Utilities.IpApi_Free.
        /// </summary>
        public static Int64 VDLSettings_Create(ref Int64 curve) {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VDLSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve)));
        }
        /// <summary>
        /// Allocates another handle to the curve, distinct from the one given to Create, so each is
        /// freed separately.
        /// </summary>
        public static Int64 VDLSettings_get_Curve(ref Int64 instance) {
            return InternalGetHandle(InternalGetInstance(instance).Curve);
        }
        /// <summary>
        /// Returns the enum's underlying value. The setter below casts the Int32 back without
        /// checking that it is a defined VDLShadingType member, so an out-of-range number is stored
        /// as is.
        /// </summary>
        public static Int32 VDLSettings_get_ShadingType(ref Int64 instance) {
            return (Int32)InternalGetInstance(instance).ShadingType;
        }
        public static void VDLSettings_set_ShadingType(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).ShadingType = (FENVITEC.IP.API.UI.LogPlot.VDLShadingType)value;
        }
        public static Int32 VDLSettings_get_OutsideRangeHandling(ref Int64 instance) {
            return (Int32)InternalGetInstance(instance).OutsideRangeHandling;
        }
        public static void VDLSettings_set_OutsideRangeHandling(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).OutsideRangeHandling = (FENVITEC.IP.API.UI.LogPlot.VDLOutsideRangeHandling)value;
        }
        /// <summary>
        /// The low and high data-range values are set independently, and nothing in this layer
        /// keeps low below high.
        /// </summary>
        public static float VDLSettings_get_DataRangeLowValue(ref Int64 instance) {
            return InternalGetInstance(instance).DataRangeLowValue;
        }
        public static void VDLSettings_set_DataRangeLowValue(ref Int64 instance, ref float value) {
            InternalGetInstance(instance).DataRangeLowValue = value;
        }
        public static float VDLSettings_get_DataRangeHighValue(ref Int64 instance) {
            return InternalGetInstance(instance).DataRangeHighValue;
        }
        public static void VDLSettings_set_DataRangeHighValue(ref Int64 instance, ref float value) {
            InternalGetInstance(instance).DataRangeHighValue = value;
        }
        public static Int32 VDLSettings_get_SpectrumLowColorIndex(ref Int64 instance) {
            return InternalGetInstance(instance).SpectrumLowColorIndex;
        }
        public static void VDLSettings_set_SpectrumLowColorIndex(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).SpectrumLowColorIndex = value;
        }
        public static Int32 VDLSettings_get_SpectrumHighColorIndex(ref Int64 instance) {
            return InternalGetInstance(instance).SpectrumHighColorIndex;
        }
        public static void VDLSettings_set_SpectrumHighColorIndex(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).SpectrumHighColorIndex = value;
        }
        /// <summary>
        /// Strings cross directly rather than through a handle, so there is nothing to free.
        /// </summary>
        public static string VDLSettings_get_PaletteName(ref Int64 instance) {
            return InternalGetInstance(instance).PaletteName;
        }
        public static void VDLSettings_set_PaletteName(ref Int64 instance, ref string value) {
            InternalGetInstance(instance).PaletteName = value;
        }
        /// <summary>
        /// The handle refers to whatever object FaciesDefinitions returns.
        /// Utilities.IEnumerator_Initialize accepts it only if that object implements IEnumerable,
        /// because it casts to that interface.
        /// </summary>
        public static Int64 VDLSettings_get_FaciesDefinitions(ref Int64 instance) {
            return InternalGetHandle(InternalGetInstance(instance).FaciesDefinitions);
        }
        /// <summary>
        /// WaveformScalesType, the same enum the waveform settings use, crosses as its Int32 value
        /// with no range check on set.
        /// </summary>
        public static Int32 VDLSettings_get_ScaleType(ref Int64 instance) {
            return (Int32)InternalGetInstance(instance).ScaleType;
        }
        public static void VDLSettings_set_ScaleType(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).ScaleType = (FENVITEC.IP.API.UI.LogPlot.WaveformScalesType)value;
        }
        public static float VDLSettings_get_LeftScale(ref Int64 instance) {
            return InternalGetInstance(instance).LeftScale;
        }
        public static void VDLSettings_set_LeftScale(ref Int64 instance, ref float value) {
            InternalGetInstance(instance).LeftScale = value;
        }
        public static float VDLSettings_get_RightScale(ref Int64 instance) {
            return InternalGetInstance(instance).RightScale;
        }
        public static void VDLSettings_set_RightScale(ref Int64 instance, ref float value) {
            InternalGetInstance(instance).RightScale = value;
        }
        public static bool VDLSettings_get_Visible(ref Int64 instance) {
            return InternalGetInstance(instance).Visible;
        }
        public static void VDLSettings_set_Visible(ref Int64 instance, ref bool value) {
            InternalGetInstance(instance).Visible = value;
        }
        public static bool VDLSettings_get_SmoothImage(ref Int64 instance) {
            return InternalGetInstance(instance).SmoothImage;
        }
        public static void VDLSettings_set_SmoothImage(ref Int64 instance, ref bool value) {
            InternalGetInstance(instance).SmoothImage = value;
        }
        public static bool VDLSettings_get_LogarithmicXScale(ref Int64 instance) {
            return InternalGetInstance(instance).LogarithmicXScale;
        }
        public static void VDLSettings_set_LogarithmicXScale(ref Int64 instance, ref bool value) {
            InternalGetInstance(instance).LogarithmicXScale = value;
        }
        public static bool VDLSettings_get_LogarithmicShadingScale(ref Int64 instance) {
            return InternalGetInstance(instance).LogarithmicShadingScale;
        }
        public static void VDLSettings_set_LogarithmicShadingScale(ref Int64 instance, ref bool value) {
            InternalGetInstance(instance).LogarithmicShadingScale = value;
        }
    }
}
