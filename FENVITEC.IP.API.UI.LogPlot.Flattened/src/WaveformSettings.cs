/*
 * Flattens a LogPlot WaveformSettings object into static functions over an Int64 GCHandle address,
 * in the same way as the VDL settings wrapper. Create builds the object around a curve handle, and
 * each accessor resolves the handle and reads or writes one property. Besides plain numbers, bools
 * and strings, three conversions happen here. Enums cross as Int32, colors cross as Win32 COLORREF
 * integers, and the nullable shading cutoff crosses as a handle to a boxed float, or 0 for no
 * value. Every handle returned must later be freed through Utilities.IpApi_Free.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using FENVITEC.IP.API.UI.LogPlot;
namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class WaveformSettings
    {

        /// <summary>
        /// Handle 0 returns null, so each accessor then fails with NullReferenceException. A handle
        /// to another type throws InvalidCastException.
        /// </summary>
        private static FENVITEC.IP.API.UI.LogPlot.WaveformSettings InternalGetInstance(Int64 instance)
        {
            if (instance == 0) return null;
            return (FENVITEC.IP.API.UI.LogPlot.WaveformSettings)InternalGetObjectFromHandle(instance);
        }
        /// <summary>
        /// Each call allocates a new normal, unpinned GCHandle that keeps obj reachable until it is
        /// freed, and null becomes 0. A value type such as float? is boxed first, so the handle
        /// refers to the box.
        /// </summary>
        private static Int64 InternalGetHandle(Object obj)
        {
            if (obj == null) return 0;
            return (Int64)(IntPtr)GCHandle.Alloc(obj);
        }
        /// <summary>
        /// 0 maps back to null. Other values are resolved through GCHandle.FromIntPtr and its
        /// Target.
        /// </summary>
        private static Object InternalGetObjectFromHandle(Int64 handle) {
            IntPtr intPtrHandle = (IntPtr)handle;
            return (intPtrHandle == IntPtr.Zero) ? null : GCHandle.FromIntPtr(intPtrHandle).Target;
        }
        /// <summary>
        /// Curve handle 0 hands the constructor a null ICurve. The new settings live until the
        /// returned handle is freed.
        /// </summary>
        public static Int64 WaveformSettings_Create(ref Int64 curve) {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.WaveformSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve)));
        }
        /// <summary>
        /// Returns a fresh handle on each call, separate from the one passed to Create, so each
        /// must be freed.
        /// </summary>
        public static Int64 WaveformSettings_get_Curve(ref Int64 instance) {
            return InternalGetHandle(InternalGetInstance(instance).Curve);
        }
        public static float WaveformSettings_get_HeightInches(ref Int64 instance) {
            return InternalGetInstance(instance).HeightInches;
        }
        public static void WaveformSettings_set_HeightInches(ref Int64 instance, ref float value) {
            InternalGetInstance(instance).HeightInches = value;
        }
        /// <summary>
        /// Scale bounds and HeightInches pass straight through. This layer does not check that the
        /// minimum stays below the maximum or that the height is positive.
        /// </summary>
        public static float WaveformSettings_get_MinimumScaleValue(ref Int64 instance) {
            return InternalGetInstance(instance).MinimumScaleValue;
        }
        public static void WaveformSettings_set_MinimumScaleValue(ref Int64 instance, ref float value) {
            InternalGetInstance(instance).MinimumScaleValue = value;
        }
        public static float WaveformSettings_get_MaximumScaleValue(ref Int64 instance) {
            return InternalGetInstance(instance).MaximumScaleValue;
        }
        public static void WaveformSettings_set_MaximumScaleValue(ref Int64 instance, ref float value) {
            InternalGetInstance(instance).MaximumScaleValue = value;
        }
        /// <summary>
        /// A null cutoff boxes to null and returns 0. A value such as 0.5f is boxed and returned as
        /// a new handle whose Target is that float, and the caller must free it.
        /// </summary>
        public static Int64 WaveformSettings_get_ShadingCutoffValue(ref Int64 instance) {
            return InternalGetHandle(InternalGetInstance(instance).ShadingCutoffValue);
        }
        /// <summary>
        /// Handle 0 clears the cutoff. Any other handle must hold a boxed float, for example one
        /// returned by the getter above; a boxed double or int makes the unboxing cast throw
        /// InvalidCastException.
        /// </summary>
        public static void WaveformSettings_set_ShadingCutoffValue(ref Int64 instance, ref Int64 value) {
            InternalGetInstance(instance).ShadingCutoffValue = (float?)InternalGetObjectFromHandle(value);
        }
        public static float WaveformSettings_get_DistanceBetweenWaveformsInWellUnits(ref Int64 instance) {
            return InternalGetInstance(instance).DistanceBetweenWaveformsInWellUnits;
        }
        public static void WaveformSettings_set_DistanceBetweenWaveformsInWellUnits(ref Int64 instance, ref float value) {
            InternalGetInstance(instance).DistanceBetweenWaveformsInWellUnits = value;
        }
        /// <summary>
        /// ColorTranslator.ToWin32 packs the color as 0x00BBGGRR and drops alpha. Opaque red
        /// (255,0,0) becomes 255, and pure blue becomes 16711680 (0xFF0000).
        /// </summary>
        public static Int32 WaveformSettings_get_LineColor(ref Int64 instance) {
            return ColorTranslator.ToWin32(InternalGetInstance(instance).LineColor);
        }
        /// <summary>
        /// FromWin32 reads the low three bytes as red, green and blue and returns an opaque color,
        /// so a get-then-set round trip loses any alpha the color had.
        /// </summary>
        public static void WaveformSettings_set_LineColor(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).LineColor = ColorTranslator.FromWin32(value);
        }
        /// <summary>
        /// Uses the same COLORREF packing as LineColor, with the same loss of alpha.
        /// </summary>
        public static Int32 WaveformSettings_get_ShadingColor(ref Int64 instance) {
            return ColorTranslator.ToWin32(InternalGetInstance(instance).ShadingColor);
        }
        public static void WaveformSettings_set_ShadingColor(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).ShadingColor = ColorTranslator.FromWin32(value);
        }
        public static Int32 WaveformSettings_get_LineWidth(ref Int64 instance) {
            return InternalGetInstance(instance).LineWidth;
        }
        public static void WaveformSettings_set_LineWidth(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).LineWidth = value;
        }
        /// <summary>
        /// Both color accessors drop alpha, so this Int32 is the only transparency value that
        /// crosses this layer. No range is enforced here.
        /// </summary>
        public static Int32 WaveformSettings_get_AlphaTransparency(ref Int64 instance) {
            return InternalGetInstance(instance).AlphaTransparency;
        }
        public static void WaveformSettings_set_AlphaTransparency(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).AlphaTransparency = value;
        }
        public static bool WaveformSettings_get_AverageData(ref Int64 instance) {
            return InternalGetInstance(instance).AverageData;
        }
        public static void WaveformSettings_set_AverageData(ref Int64 instance, ref bool value) {
            InternalGetInstance(instance).AverageData = value;
        }
        public static float WaveformSettings_get_LeftScale(ref Int64 instance) {
            return InternalGetInstance(instance).LeftScale;
        }
        public static void WaveformSettings_set_LeftScale(ref Int64 instance, ref float value) {
            InternalGetInstance(instance).LeftScale = value;
        }
        public static float WaveformSettings_get_RightScale(ref Int64 instance) {
            return InternalGetInstance(instance).RightScale;
        }
        public static void WaveformSettings_set_RightScale(ref Int64 instance, ref float value) {
            InternalGetInstance(instance).RightScale = value;
        }
        /// <summary>
        /// StartSampleNumber and StopSampleNumber are set separately, with no ordering or bounds
        /// check in this layer.
        /// </summary>
        public static Int32 WaveformSettings_get_StartSampleNumber(ref Int64 instance) {
            return InternalGetInstance(instance).StartSampleNumber;
        }
        public static void WaveformSettings_set_StartSampleNumber(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).StartSampleNumber = value;
        }
        public static Int32 WaveformSettings_get_StopSampleNumber(ref Int64 instance) {
            return InternalGetInstance(instance).StopSampleNumber;
        }
        public static void WaveformSettings_set_StopSampleNumber(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).StopSampleNumber = value;
        }
        public static bool WaveformSettings_get_Visible(ref Int64 instance) {
            return InternalGetInstance(instance).Visible;
        }
        public static void WaveformSettings_set_Visible(ref Int64 instance, ref bool value) {
            InternalGetInstance(instance).Visible = value;
        }
        public static bool WaveformSettings_get_RenderAsHistograms(ref Int64 instance) {
            return InternalGetInstance(instance).RenderAsHistograms;
        }
        public static void WaveformSettings_set_RenderAsHistograms(ref Int64 instance, ref bool value) {
            InternalGetInstance(instance).RenderAsHistograms = value;
        }
        /// <summary>
        /// The bin count passes through unchecked, so zero or negative values reach the underlying
        /// settings as given.
        /// </summary>
        public static Int32 WaveformSettings_get_HistogramBinCount(ref Int64 instance) {
            return InternalGetInstance(instance).HistogramBinCount;
        }
        public static void WaveformSettings_set_HistogramBinCount(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).HistogramBinCount = value;
        }
        public static bool WaveformSettings_get_HistogramNormalize(ref Int64 instance) {
            return InternalGetInstance(instance).HistogramNormalize;
        }
        public static void WaveformSettings_set_HistogramNormalize(ref Int64 instance, ref bool value) {
            InternalGetInstance(instance).HistogramNormalize = value;
        }
        public static bool WaveformSettings_get_HistogramRenderEmptyBins(ref Int64 instance) {
            return InternalGetInstance(instance).HistogramRenderEmptyBins;
        }
        public static void WaveformSettings_set_HistogramRenderEmptyBins(ref Int64 instance, ref bool value) {
            InternalGetInstance(instance).HistogramRenderEmptyBins = value;
        }
        public static bool WaveformSettings_get_HistogramLogarithmicScale(ref Int64 instance) {
            return InternalGetInstance(instance).HistogramLogarithmicScale;
        }
        public static void WaveformSettings_set_HistogramLogarithmicScale(ref Int64 instance, ref bool value) {
            InternalGetInstance(instance).HistogramLogarithmicScale = value;
        }
        /// <summary>
        /// Shares WaveformScalesType with the VDL settings. The setter casts any Int32 to it
        /// without checking that it names a defined member.
        /// </summary>
        public static Int32 WaveformSettings_get_ScaleType(ref Int64 instance) {
            return (Int32)InternalGetInstance(instance).ScaleType;
        }
        public static void WaveformSettings_set_ScaleType(ref Int64 instance, ref Int32 value) {
            InternalGetInstance(instance).ScaleType = (FENVITEC.IP.API.UI.LogPlot.WaveformScalesType)value;
        }
        public static bool WaveformSettings_get_YAxisLogScale(ref Int64 instance) {
            return InternalGetInstance(instance).YAxisLogScale;
        }
        public static void WaveformSettings_set_YAxisLogScale(ref Int64 instance, ref bool value) {
            InternalGetInstance(instance).YAxisLogScale = value;
        }
        /// <summary>
        /// LineStyle crosses as a plain string, so no handle is created or freed.
        /// </summary>
        public static string WaveformSettings_get_LineStyle(ref Int64 instance) {
            return InternalGetInstance(instance).LineStyle;
        }
        public static void WaveformSettings_set_LineStyle(ref Int64 instance, ref string value) {
            InternalGetInstance(instance).LineStyle = value;
        }
    }
}
