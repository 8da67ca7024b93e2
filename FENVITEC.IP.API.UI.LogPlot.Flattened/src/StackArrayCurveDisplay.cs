/*
 * Exposes a StackArrayCurveDisplay to callers that work only with 64-bit handles and primitive
 * values. Create allocates the display and returns a GCHandle value. The accessors resolve that
 * handle to read or write the shading colors, stack width, amplitude scale, curve width, alpha and
 * visibility. The two shading colors are nullable and travel as handles to boxed Color values, so
 * 0 means no color.
 */
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Drawing;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
	public class StackArrayCurveDisplay
	{
		/// <summary>
		/// Handle 0 maps to the default value. Any other handle must target a
		/// StackArrayCurveDisplay, or the cast throws.
		/// </summary>
		private static FENVITEC.IP.API.UI.LogPlot.StackArrayCurveDisplay InternalGetInstance(long instance)
		{
			if (instance == 0L)
			{
				return default(FENVITEC.IP.API.UI.LogPlot.StackArrayCurveDisplay);
			}
			return (FENVITEC.IP.API.UI.LogPlot.StackArrayCurveDisplay)InternalGetObjectFromHandle(instance);
		}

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

		public static long StackArrayCurveDisplay_Create()
		{
			return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.StackArrayCurveDisplay());
		}

		/// <summary>
		/// Boxing a Color? with no value gives null, which becomes handle 0. A set color becomes a
		/// handle to a boxed Color, and every read allocates a new one.
		/// </summary>
		public static long StackArrayCurveDisplay_get_LeftShading(ref long instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).LeftShading);
		}

		/// <summary>
		/// Handle 0 unboxes to a Color? without a value. A nonzero handle must target a boxed
		/// Color, and any other target makes the unbox cast throw.
		/// </summary>
		public static void StackArrayCurveDisplay_set_LeftShading(ref long instance, ref long value)
		{
			InternalGetInstance(instance).LeftShading = (Color?)InternalGetObjectFromHandle(value);
		}

		public static long StackArrayCurveDisplay_get_RightShading(ref long instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).RightShading);
		}

		public static void StackArrayCurveDisplay_set_RightShading(ref long instance, ref long value)
		{
			InternalGetInstance(instance).RightShading = (Color?)InternalGetObjectFromHandle(value);
		}

		public static float StackArrayCurveDisplay_get_StackWidthAsPercentageOfTrack(ref long instance)
		{
			return InternalGetInstance(instance).StackWidthAsPercentageOfTrack;
		}

		public static void StackArrayCurveDisplay_set_StackWidthAsPercentageOfTrack(ref long instance, ref float value)
		{
			InternalGetInstance(instance).StackWidthAsPercentageOfTrack = value;
		}

		public static float StackArrayCurveDisplay_get_AmplitudeScaleFactor(ref long instance)
		{
			return InternalGetInstance(instance).AmplitudeScaleFactor;
		}

		public static void StackArrayCurveDisplay_set_AmplitudeScaleFactor(ref long instance, ref float value)
		{
			InternalGetInstance(instance).AmplitudeScaleFactor = value;
		}

		public static int StackArrayCurveDisplay_get_CurveWidth(ref long instance)
		{
			return InternalGetInstance(instance).CurveWidth;
		}

		public static void StackArrayCurveDisplay_set_CurveWidth(ref long instance, ref int value)
		{
			InternalGetInstance(instance).CurveWidth = value;
		}

		/// <summary>
		/// The int is passed straight through, with no range enforced in this wrapper.
		/// </summary>
		public static int StackArrayCurveDisplay_get_AlphaTransparency(ref long instance)
		{
			return InternalGetInstance(instance).AlphaTransparency;
		}

		public static void StackArrayCurveDisplay_set_AlphaTransparency(ref long instance, ref int value)
		{
			InternalGetInstance(instance).AlphaTransparency = value;
		}

		public static bool StackArrayCurveDisplay_get_Visible(ref long instance)
		{
			return InternalGetInstance(instance).Visible;
		}

		public static void StackArrayCurveDisplay_set_Visible(ref long instance, ref bool value)
		{
			InternalGetInstance(instance).Visible = value;
		}
	}
}
