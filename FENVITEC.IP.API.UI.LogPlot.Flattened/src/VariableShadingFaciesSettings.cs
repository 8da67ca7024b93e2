/*
 * Exposes a VariableShadingFaciesSettings object to flat callers through 64-bit GCHandle values.
 * It provides identity helpers, three constructors, and accessors for the object's own and
 * inherited members. Each constructor takes a variable curve plus a left and a right boundary,
 * where either boundary may be a curve handle or a fixed double, and returns the new object's
 * handle. Accessors resolve the handle, cast to the base class that declares the member, and read
 * or write it. Curves and the facies object come back as new handles, with zero meaning null.
 */
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
	public class VariableShadingFaciesSettings
	{
		/// <summary>
		/// Handle 0 yields the default value. Other handles must target a
		/// VariableShadingFaciesSettings, or the cast throws.
		/// </summary>
		private static FENVITEC.IP.API.UI.LogPlot.VariableShadingFaciesSettings InternalGetInstance(long instance)
		{
			if (instance == 0L)
			{
				return default(FENVITEC.IP.API.UI.LogPlot.VariableShadingFaciesSettings);
			}
			return (FENVITEC.IP.API.UI.LogPlot.VariableShadingFaciesSettings)InternalGetObjectFromHandle(instance);
		}

		/// <summary>
		/// Each call allocates a new normal handle for the object, so identity has to be tested
		/// with the ReferenceEquals wrapper rather than by comparing numbers.
		/// </summary>
		private static long InternalGetHandle(object obj)
		{
			if (obj == null)
			{
				return 0L;
			}
			return (long)(IntPtr)GCHandle.Alloc(obj);
		}

		private static object InternalGetObjectFromHandle(long handle)
		{
			IntPtr value = (IntPtr)handle;
			if (value == IntPtr.Zero)
			{
				return null;
			}
			return GCHandle.FromIntPtr(value).Target;
		}

		/// <summary>
		/// Resolves both handles and compares their targets. Two handles made separately for one
		/// object compare true, and two zero handles also compare true because both resolve to
		/// null.
		/// </summary>
		public static bool VariableShadingFaciesSettings_ReferenceEquals(ref long objA, ref long objB)
		{
			return object.ReferenceEquals(InternalGetObjectFromHandle(objA), InternalGetObjectFromHandle(objB));
		}

		public static int VariableShadingFaciesSettings_GetHashCode(ref long instance)
		{
			return InternalGetInstance(instance).GetHashCode();
		}

		/// <summary>
		/// Returns a newly allocated handle to the runtime Type object.
		/// </summary>
		public static long VariableShadingFaciesSettings_GetType(ref long instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).GetType());
		}

		public static string VariableShadingFaciesSettings_ToString(ref long instance)
		{
			return InternalGetInstance(instance).ToString();
		}

		/// <summary>
		/// All three handles are resolved and cast to ICurve, and a zero handle passes null for
		/// that curve.
		/// </summary>
		public static long VariableShadingFaciesSettings_Create1(ref long variableCurve, ref long leftCurve, ref long rightCurve)
		{
			return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingFaciesSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(variableCurve), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(leftCurve), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(rightCurve)));
		}

		/// <summary>
		/// The left boundary is a fixed double, and the right boundary is a curve handle.
		/// </summary>
		public static long VariableShadingFaciesSettings_Create2(ref long variableCurve, ref double leftValue, ref long rightCurve)
		{
			return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingFaciesSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(variableCurve), leftValue, (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(rightCurve)));
		}

		/// <summary>
		/// Mirror of the previous overload: the left boundary is a curve handle, and the right
		/// boundary is a fixed double.
		/// </summary>
		public static long VariableShadingFaciesSettings_Create3(ref long variableCurve, ref long leftCurve, ref double rightValue)
		{
			return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.VariableShadingFaciesSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(variableCurve), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(leftCurve), rightValue));
		}

		/// <summary>
		/// Read-only: returns a new handle to the object held in Facies, or 0 when the property
		/// returns null.
		/// </summary>
		public static long VariableShadingFaciesSettings_get_Facies(ref long instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).Facies);
		}

		/// <summary>
		/// VariableCurve is declared on VariableShadingSettings, so the instance is cast there.
		/// Only the curve index has a setter in this wrapper.
		/// </summary>
		public static long VariableShadingFaciesSettings_get_VariableCurve(ref long instance)
		{
			return InternalGetHandle(((VariableShadingSettings)InternalGetInstance(instance)).VariableCurve);
		}

		public static int VariableShadingFaciesSettings_get_VariableCurveIndex(ref long instance)
		{
			return ((VariableShadingSettings)InternalGetInstance(instance)).VariableCurveIndex;
		}

		public static void VariableShadingFaciesSettings_set_VariableCurveIndex(ref long instance, ref int value)
		{
			((VariableShadingSettings)InternalGetInstance(instance)).VariableCurveIndex = value;
		}

		/// <summary>
		/// Pattern comes from ShadingSettings and can only be read through this wrapper.
		/// </summary>
		public static string VariableShadingFaciesSettings_get_Pattern(ref long instance)
		{
			return ((ShadingSettings)InternalGetInstance(instance)).Pattern;
		}

		/// <summary>
		/// The left and right curves can only be read here. The curve indexes, fixed values,
		/// use-value flags and scale curves below have setters.
		/// </summary>
		public static long VariableShadingFaciesSettings_get_LeftCurve(ref long instance)
		{
			return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurve);
		}

		public static long VariableShadingFaciesSettings_get_RightCurve(ref long instance)
		{
			return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).RightCurve);
		}

		public static int VariableShadingFaciesSettings_get_LeftCurveIndex(ref long instance)
		{
			return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveIndex;
		}

		public static void VariableShadingFaciesSettings_set_LeftCurveIndex(ref long instance, ref int value)
		{
			((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveIndex = value;
		}

		public static int VariableShadingFaciesSettings_get_RightCurveIndex(ref long instance)
		{
			return ((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveIndex;
		}

		public static void VariableShadingFaciesSettings_set_RightCurveIndex(ref long instance, ref int value)
		{
			((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveIndex = value;
		}

		/// <summary>
		/// Writing a fixed value does not change UseLeftValue. The value and the flag are set by
		/// separate calls.
		/// </summary>
		public static double VariableShadingFaciesSettings_get_LeftValue(ref long instance)
		{
			return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftValue;
		}

		public static void VariableShadingFaciesSettings_set_LeftValue(ref long instance, ref double value)
		{
			((ShadingSettingsBase)InternalGetInstance(instance)).LeftValue = value;
		}

		public static double VariableShadingFaciesSettings_get_RightValue(ref long instance)
		{
			return ((ShadingSettingsBase)InternalGetInstance(instance)).RightValue;
		}

		public static void VariableShadingFaciesSettings_set_RightValue(ref long instance, ref double value)
		{
			((ShadingSettingsBase)InternalGetInstance(instance)).RightValue = value;
		}

		public static bool VariableShadingFaciesSettings_get_UseLeftValue(ref long instance)
		{
			return ((ShadingSettingsBase)InternalGetInstance(instance)).UseLeftValue;
		}

		public static void VariableShadingFaciesSettings_set_UseLeftValue(ref long instance, ref bool value)
		{
			((ShadingSettingsBase)InternalGetInstance(instance)).UseLeftValue = value;
		}

		public static bool VariableShadingFaciesSettings_get_UseRightValue(ref long instance)
		{
			return ((ShadingSettingsBase)InternalGetInstance(instance)).UseRightValue;
		}

		public static void VariableShadingFaciesSettings_set_UseRightValue(ref long instance, ref bool value)
		{
			((ShadingSettingsBase)InternalGetInstance(instance)).UseRightValue = value;
		}

		public static long VariableShadingFaciesSettings_get_LeftValueScaleCurve(ref long instance)
		{
			return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).LeftValueScaleCurve);
		}

		/// <summary>
		/// Handle 0 clears the scale curve by storing null. A handle whose target does not
		/// implement ICurve makes the cast throw.
		/// </summary>
		public static void VariableShadingFaciesSettings_set_LeftValueScaleCurve(ref long instance, ref long value)
		{
			((ShadingSettingsBase)InternalGetInstance(instance)).LeftValueScaleCurve = (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(value);
		}

		public static long VariableShadingFaciesSettings_get_RightValueScaleCurve(ref long instance)
		{
			return InternalGetHandle(((ShadingSettingsBase)InternalGetInstance(instance)).RightValueScaleCurve);
		}

		public static void VariableShadingFaciesSettings_set_RightValueScaleCurve(ref long instance, ref long value)
		{
			((ShadingSettingsBase)InternalGetInstance(instance)).RightValueScaleCurve = (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(value);
		}

		/// <summary>
		/// The curve ids have only getters in this wrapper.
		/// </summary>
		public static int VariableShadingFaciesSettings_get_LeftCurveId(ref long instance)
		{
			return ((ShadingSettingsBase)InternalGetInstance(instance)).LeftCurveId;
		}

		public static int VariableShadingFaciesSettings_get_RightCurveId(ref long instance)
		{
			return ((ShadingSettingsBase)InternalGetInstance(instance)).RightCurveId;
		}

		public static bool VariableShadingFaciesSettings_get_Visible(ref long instance)
		{
			return ((ShadingSettingsBase)InternalGetInstance(instance)).Visible;
		}

		public static void VariableShadingFaciesSettings_set_Visible(ref long instance, ref bool value)
		{
			((ShadingSettingsBase)InternalGetInstance(instance)).Visible = value;
		}

		/// <summary>
		/// The alpha int is passed through without a range check here.
		/// </summary>
		public static int VariableShadingFaciesSettings_get_ShadingAlphaValue(ref long instance)
		{
			return ((ShadingSettingsBase)InternalGetInstance(instance)).ShadingAlphaValue;
		}

		public static void VariableShadingFaciesSettings_set_ShadingAlphaValue(ref long instance, ref int value)
		{
			((ShadingSettingsBase)InternalGetInstance(instance)).ShadingAlphaValue = value;
		}

		public static string VariableShadingFaciesSettings_get_Description(ref long instance)
		{
			return ((ShadingSettingsBase)InternalGetInstance(instance)).Description;
		}

		/// <summary>
		/// Description is declared on ShadingSettingsBase and is passed through as received.
		/// </summary>
		public static void VariableShadingFaciesSettings_set_Description(ref long instance, ref string value)
		{
			((ShadingSettingsBase)InternalGetInstance(instance)).Description = value;
		}
	}
}
