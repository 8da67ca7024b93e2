/*
 * Exposes each member of a borehole profile settings object as a static method that callers can
 * reach using only Int64 values, bools, doubles, ints and strings. An object crosses as a GCHandle
 * turned into an Int64. InternalGetHandle turns a managed result into such a number, and
 * InternalGetInstance or InternalGetObjectFromHandle turn an incoming number back into the object,
 * with zero meaning null both ways. No method here creates a settings object from nothing, so the
 * caller needs an existing instance handle; Clone only copies one. Every getter and setter then
 * acts on the live object behind that handle.
 */
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{	
	public class BoreholeProfileSettings
	{
		/// <summary>
		/// Turns an instance number back into the settings object. Zero gives null, and each
		/// wrapper that takes an instance then reads a member of it, so a zero instance ends in
		/// NullReferenceException. A handle to an object of another type throws
		/// InvalidCastException at the cast.
		/// </summary>
		static FENVITEC.IP.API.UI.LogPlot.BoreholeProfileSettings InternalGetInstance(Int64 instance)
		{
			if(instance == 0) return null;
			return (FENVITEC.IP.API.UI.LogPlot.BoreholeProfileSettings)InternalGetObjectFromHandle(instance);
		}
		/// <summary>
		/// Allocates a new Normal GCHandle, which keeps obj from being collected until
		/// GCHandle.Free is called on that value. Each call makes a fresh handle, so asking twice
		/// for the same object yields two different numbers: two reads of CasingCurve give unequal
		/// Int64 values for one curve settings object.
		/// </summary>
		static Int64 InternalGetHandle(object obj)
		{
			if(obj == null) return 0;
			return (Int64)(IntPtr)GCHandle.Alloc(obj);
		}
		/// <summary>
		/// Zero is checked first because GCHandle.FromIntPtr cannot accept a zero pointer. Any
		/// other value has to be a handle that InternalGetHandle allocated and that is still
		/// allocated.
		/// </summary>
		static object InternalGetObjectFromHandle(Int64 handle)
		{
			IntPtr ptr = (IntPtr)handle;
			if(ptr == IntPtr.Zero) return null;
			return GCHandle.FromIntPtr(ptr).Target;
		}
		/// <summary>
		/// Clones the object and returns a new handle to the result. The handle passed in still
		/// refers to the original.
		/// </summary>
		public static Int64 BoreholeProfileSettings_Clone(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).Clone());
		}
		/// <summary>
		/// Compares the objects behind the handles rather than the numbers, because separate
		/// handles to one object differ. Two zero arguments compare null with null and return true;
		/// one zero and one live handle return false.
		/// </summary>
		public static bool BoreholeProfileSettings_ReferenceEquals(ref Int64 objA, ref Int64 objB)
		{
			return object.ReferenceEquals(InternalGetObjectFromHandle(objA), InternalGetObjectFromHandle(objB));
		}
		/// <summary>
		/// The cast to object only selects Object's member. The call still dispatches to any
		/// override on the settings type, and the same holds for ToString below.
		/// </summary>
		public static Int32 BoreholeProfileSettings_GetHashCode(ref Int64 instance)
		{
			return ((object)InternalGetInstance(instance)).GetHashCode();
		}
		/// <summary>
		/// Returns a handle to the runtime Type object, which the caller holds like any other
		/// object handle.
		/// </summary>
		public static Int64 BoreholeProfileSettings_GetType(ref Int64 instance)
		{
			return InternalGetHandle(((object)InternalGetInstance(instance)).GetType());
		}
		public static string BoreholeProfileSettings_ToString(ref Int64 instance)
		{
			return ((object)InternalGetInstance(instance)).ToString();
		}
		/// <summary>
		/// Plain bool, double and int properties pass straight through in both directions. The ref
		/// parameters are only read and never written back.
		/// </summary>
		public static bool BoreholeProfileSettings_get_Visible(ref Int64 instance)
		{
			return InternalGetInstance(instance).Visible;
		}
		public static void BoreholeProfileSettings_set_Visible(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).Visible = value;
		}
		/// <summary>
		/// No range check happens here. RadiusMinimumScale and RadiusMaximumScale are set
		/// separately, so nothing in these wrappers keeps the minimum below the maximum.
		/// </summary>
		public static double BoreholeProfileSettings_get_RadiusMinimumScale(ref Int64 instance)
		{
			return InternalGetInstance(instance).RadiusMinimumScale;
		}
		public static void BoreholeProfileSettings_set_RadiusMinimumScale(ref Int64 instance, ref double value)
		{
			InternalGetInstance(instance).RadiusMinimumScale = value;
		}
		public static double BoreholeProfileSettings_get_RadiusMaximumScale(ref Int64 instance)
		{
			return InternalGetInstance(instance).RadiusMaximumScale;
		}
		public static void BoreholeProfileSettings_set_RadiusMaximumScale(ref Int64 instance, ref double value)
		{
			InternalGetInstance(instance).RadiusMaximumScale = value;
		}
		/// <summary>
		/// The whole list crosses as a single handle to the List object that the property returns.
		/// </summary>
		public static Int64 BoreholeProfileSettings_get_RadiusCurves(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).RadiusCurves);
		}
		/// <summary>
		/// The incoming handle must target a List&lt;BoreholeProfileCurveSettings&gt;; any other
		/// object throws InvalidCastException, and zero stores null.
		/// </summary>
		public static void BoreholeProfileSettings_set_RadiusCurves(ref Int64 instance, ref Int64 value)
		{
			InternalGetInstance(instance).RadiusCurves = (System.Collections.Generic.List<BoreholeProfileCurveSettings>)InternalGetObjectFromHandle(value);
		}
		public static bool BoreholeProfileSettings_get_DrawCasingRadii(ref Int64 instance)
		{
			return InternalGetInstance(instance).DrawCasingRadii;
		}
		public static void BoreholeProfileSettings_set_DrawCasingRadii(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).DrawCasingRadii = value;
		}
		public static Int64 BoreholeProfileSettings_get_CasingCurve(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).CasingCurve);
		}
		/// <summary>
		/// All curve setters follow one rule: the handle must point at a
		/// BoreholeProfileCurveSettings, and zero assigns null. For example, passing 0 to
		/// set_CasingCurve clears CasingCurve.
		/// </summary>
		public static void BoreholeProfileSettings_set_CasingCurve(ref Int64 instance, ref Int64 value)
		{
			InternalGetInstance(instance).CasingCurve = (BoreholeProfileCurveSettings)InternalGetObjectFromHandle(value);
		}
		public static bool BoreholeProfileSettings_get_DrawBitRadii(ref Int64 instance)
		{
			return InternalGetInstance(instance).DrawBitRadii;
		}
		public static void BoreholeProfileSettings_set_DrawBitRadii(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).DrawBitRadii = value;
		}
		public static Int64 BoreholeProfileSettings_get_BitCurve(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).BitCurve);
		}
		public static void BoreholeProfileSettings_set_BitCurve(ref Int64 instance, ref Int64 value)
		{
			InternalGetInstance(instance).BitCurve = (BoreholeProfileCurveSettings)InternalGetObjectFromHandle(value);
		}
		public static bool BoreholeProfileSettings_get_DrawBoreholeVolume(ref Int64 instance)
		{
			return InternalGetInstance(instance).DrawBoreholeVolume;
		}
		public static void BoreholeProfileSettings_set_DrawBoreholeVolume(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).DrawBoreholeVolume = value;
		}
		public static Int64 BoreholeProfileSettings_get_BoreholeVolumeCurve(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).BoreholeVolumeCurve);
		}
		public static void BoreholeProfileSettings_set_BoreholeVolumeCurve(ref Int64 instance, ref Int64 value)
		{
			InternalGetInstance(instance).BoreholeVolumeCurve = (BoreholeProfileCurveSettings)InternalGetObjectFromHandle(value);
		}
		public static bool BoreholeProfileSettings_get_DrawCementVolume(ref Int64 instance)
		{
			return InternalGetInstance(instance).DrawCementVolume;
		}
		public static void BoreholeProfileSettings_set_DrawCementVolume(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).DrawCementVolume = value;
		}
		public static Int64 BoreholeProfileSettings_get_CementVolumeCurve(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).CementVolumeCurve);
		}
		public static void BoreholeProfileSettings_set_CementVolumeCurve(ref Int64 instance, ref Int64 value)
		{
			InternalGetInstance(instance).CementVolumeCurve = (BoreholeProfileCurveSettings)InternalGetObjectFromHandle(value);
		}
		public static Int64 BoreholeProfileSettings_get_AzimuthCurve(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).AzimuthCurve);
		}
		public static void BoreholeProfileSettings_set_AzimuthCurve(ref Int64 instance, ref Int64 value)
		{
			InternalGetInstance(instance).AzimuthCurve = (BoreholeProfileCurveSettings)InternalGetObjectFromHandle(value);
		}
		public static bool BoreholeProfileSettings_get_AddAzimuthCurve(ref Int64 instance)
		{
			return InternalGetInstance(instance).AddAzimuthCurve;
		}
		public static void BoreholeProfileSettings_set_AddAzimuthCurve(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).AddAzimuthCurve = value;
		}
		public static double BoreholeProfileSettings_get_AzimuthOffset(ref Int64 instance)
		{
			return InternalGetInstance(instance).AzimuthOffset;
		}
		public static void BoreholeProfileSettings_set_AzimuthOffset(ref Int64 instance, ref double value)
		{
			InternalGetInstance(instance).AzimuthOffset = value;
		}
		public static double BoreholeProfileSettings_get_ViewProjectionAngle(ref Int64 instance)
		{
			return InternalGetInstance(instance).ViewProjectionAngle;
		}
		public static void BoreholeProfileSettings_set_ViewProjectionAngle(ref Int64 instance, ref double value)
		{
			InternalGetInstance(instance).ViewProjectionAngle = value;
		}
		public static double BoreholeProfileSettings_get_DefaultViewRotationAngle(ref Int64 instance)
		{
			return InternalGetInstance(instance).DefaultViewRotationAngle;
		}
		public static void BoreholeProfileSettings_set_DefaultViewRotationAngle(ref Int64 instance, ref double value)
		{
			InternalGetInstance(instance).DefaultViewRotationAngle = value;
		}
		/// <summary>
		/// The Int32 is stored as is; no check for a zero or negative slice count happens here.
		/// </summary>
		public static Int32 BoreholeProfileSettings_get_RadialSlices(ref Int64 instance)
		{
			return InternalGetInstance(instance).RadialSlices;
		}
		public static void BoreholeProfileSettings_set_RadialSlices(ref Int64 instance, ref Int32 value)
		{
			InternalGetInstance(instance).RadialSlices = value;
		}
		public static bool BoreholeProfileSettings_get_PerformRecenter(ref Int64 instance)
		{
			return InternalGetInstance(instance).PerformRecenter;
		}
		public static void BoreholeProfileSettings_set_PerformRecenter(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).PerformRecenter = value;
		}
		public static bool BoreholeProfileSettings_get_ReverseRotation(ref Int64 instance)
		{
			return InternalGetInstance(instance).ReverseRotation;
		}
		public static void BoreholeProfileSettings_set_ReverseRotation(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).ReverseRotation = value;
		}
		public static bool BoreholeProfileSettings_get_DrawOutlines(ref Int64 instance)
		{
			return InternalGetInstance(instance).DrawOutlines;
		}
		public static void BoreholeProfileSettings_set_DrawOutlines(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).DrawOutlines = value;
		}
		public static Int32 BoreholeProfileSettings_get_OutlineWeight(ref Int64 instance)
		{
			return InternalGetInstance(instance).OutlineWeight;
		}
		public static void BoreholeProfileSettings_set_OutlineWeight(ref Int64 instance, ref Int32 value)
		{
			InternalGetInstance(instance).OutlineWeight = value;
		}
		/// <summary>
		/// The string is returned as the property gives it, including null.
		/// </summary>
		public static string BoreholeProfileSettings_get_ShadingPaletteName(ref Int64 instance)
		{
			return InternalGetInstance(instance).ShadingPaletteName;
		}
		/// <summary>
		/// The value is stored as given; null is not replaced with an empty string here.
		/// </summary>
		public static void BoreholeProfileSettings_set_ShadingPaletteName(ref Int64 instance, ref string value)
		{
			InternalGetInstance(instance).ShadingPaletteName = value;
		}
		public static bool BoreholeProfileSettings_get_ReversePalette(ref Int64 instance)
		{
			return InternalGetInstance(instance).ReversePalette;
		}
		public static void BoreholeProfileSettings_set_ReversePalette(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).ReversePalette = value;
		}
		public static bool BoreholeProfileSettings_get_LogarithmicShading(ref Int64 instance)
		{
			return InternalGetInstance(instance).LogarithmicShading;
		}
		public static void BoreholeProfileSettings_set_LogarithmicShading(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).LogarithmicShading = value;
		}
		/// <summary>
		/// Like the other curve getters, this allocates a new handle on every call.
		/// </summary>
		public static Int64 BoreholeProfileSettings_get_ImageToolCurve(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).ImageToolCurve);
		}
		public static void BoreholeProfileSettings_set_ImageToolCurve(ref Int64 instance, ref Int64 value)
		{
			InternalGetInstance(instance).ImageToolCurve = (BoreholeProfileCurveSettings)InternalGetObjectFromHandle(value);
		}
		/// <summary>
		/// PlotMinimumScale and PlotMaximumScale are set independently of UsePlotScales; this class
		/// does not consult that flag when writing them.
		/// </summary>
		public static double BoreholeProfileSettings_get_PlotMinimumScale(ref Int64 instance)
		{
			return InternalGetInstance(instance).PlotMinimumScale;
		}
		public static void BoreholeProfileSettings_set_PlotMinimumScale(ref Int64 instance, ref double value)
		{
			InternalGetInstance(instance).PlotMinimumScale = value;
		}
		public static double BoreholeProfileSettings_get_PlotMaximumScale(ref Int64 instance)
		{
			return InternalGetInstance(instance).PlotMaximumScale;
		}
		public static void BoreholeProfileSettings_set_PlotMaximumScale(ref Int64 instance, ref double value)
		{
			InternalGetInstance(instance).PlotMaximumScale = value;
		}
		public static bool BoreholeProfileSettings_get_UsePlotScales(ref Int64 instance)
		{
			return InternalGetInstance(instance).UsePlotScales;
		}
		public static void BoreholeProfileSettings_set_UsePlotScales(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).UsePlotScales = value;
		}
	}
}
