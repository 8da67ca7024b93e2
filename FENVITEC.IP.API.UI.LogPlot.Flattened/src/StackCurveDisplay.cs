/*
 * Exposes a StackCurveDisplay to flat callers through 64-bit GCHandle values. Create allocates the
 * display and returns its handle. Each accessor resolves the handle and reads or writes one
 * setting, such as the trace repeat count, stack width, amplitude scale, curve width, alpha or
 * visibility. The left and right shading colors are nullable and cross as handles to boxed Color
 * values, with 0 meaning no color.
 */
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Drawing;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
	public class StackCurveDisplay
	{
		/// <summary>
		/// A zero handle returns the default value. Other handles must point at a
		/// StackCurveDisplay, or the cast throws.
		/// </summary>
		private static FENVITEC.IP.API.UI.LogPlot.StackCurveDisplay InternalGetInstance(long instance)
		{
			if (instance == 0L)
			{
				return default(FENVITEC.IP.API.UI.LogPlot.StackCurveDisplay);
			}
			return (FENVITEC.IP.API.UI.LogPlot.StackCurveDisplay)InternalGetObjectFromHandle(instance);
		}

		/// <summary>
		/// Null gives 0. Otherwise each call allocates a new normal handle, which keeps its target
		/// reachable.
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

		public static long StackCurveDisplay_Create()
		{
			return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.StackCurveDisplay());
		}

		/// <summary>
		/// The count is passed through unchanged, and nothing in this wrapper checks its range.
		/// </summary>
		public static int StackCurveDisplay_get_TraceRepeatCount(ref long instance)
		{
			return InternalGetInstance(instance).TraceRepeatCount;
		}

		public static void StackCurveDisplay_set_TraceRepeatCount(ref long instance, ref int value)
		{
			InternalGetInstance(instance).TraceRepeatCount = value;
		}

		public static long StackCurveDisplay_get_LeftShading(ref long instance)
		{
			// An empty Color? boxes to null and returns 0. A set color returns a handle to a boxed
			// Color, and each read produces a distinct handle.
			return InternalGetHandle(InternalGetInstance(instance).LeftShading);
		}

		public static void StackCurveDisplay_set_LeftShading(ref long instance, ref long value)
		{
			// Handle 0 clears the shading, because null unboxes to an empty Color?. A handle whose
			// target is not a Color throws on the cast.
			InternalGetInstance(instance).LeftShading = (Color?)InternalGetObjectFromHandle(value);
		}

		public static long StackCurveDisplay_get_RightShading(ref long instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).RightShading);
		}

		public static void StackCurveDisplay_set_RightShading(ref long instance, ref long value)
		{
			InternalGetInstance(instance).RightShading = (Color?)InternalGetObjectFromHandle(value);
		}

		public static float StackCurveDisplay_get_StackWidthAsPercentageOfTrack(ref long instance)
		{
			return InternalGetInstance(instance).StackWidthAsPercentageOfTrack;
		}

		public static void StackCurveDisplay_set_StackWidthAsPercentageOfTrack(ref long instance, ref float value)
		{
			InternalGetInstance(instance).StackWidthAsPercentageOfTrack = value;
		}

		public static float StackCurveDisplay_get_AmplitudeScaleFactor(ref long instance)
		{
			return InternalGetInstance(instance).AmplitudeScaleFactor;
		}

		public static void StackCurveDisplay_set_AmplitudeScaleFactor(ref long instance, ref float value)
		{
			InternalGetInstance(instance).AmplitudeScaleFactor = value;
		}

		public static int StackCurveDisplay_get_CurveWidth(ref long instance)
		{
			return InternalGetInstance(instance).CurveWidth;
		}

		public static void StackCurveDisplay_set_CurveWidth(ref long instance, ref int value)
		{
			InternalGetInstance(instance).CurveWidth = value;
		}

		public static int StackCurveDisplay_get_AlphaTransparency(ref long instance)
		{
			return InternalGetInstance(instance).AlphaTransparency;
		}

		public static void StackCurveDisplay_set_AlphaTransparency(ref long instance, ref int value)
		{
			InternalGetInstance(instance).AlphaTransparency = value;
		}

		public static bool StackCurveDisplay_get_Visible(ref long instance)
		{
			return InternalGetInstance(instance).Visible;
		}

		public static void StackCurveDisplay_set_Visible(ref long instance, ref bool value)
		{
			InternalGetInstance(instance).Visible = value;
		}
	}
}
