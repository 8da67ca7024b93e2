/*
 * Lets flat callers create and edit a NumericPointFormat through 64-bit GCHandle values instead of
 * object references. Create allocates the object and returns its handle. Each accessor resolves
 * that handle and reads or writes one property. The tick-format object itself is passed in and out
 * as another handle.
 */
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
	public class NumericPointFormat
	{
		/// <summary>
		/// Handle 0 gives the type's default value. A nonzero handle whose target is not a
		/// NumericPointFormat makes the cast throw.
		/// </summary>
		private static FENVITEC.IP.API.UI.LogPlot.NumericPointFormat InternalGetInstance(long instance)
		{
			if (instance == 0L)
			{
				return default(FENVITEC.IP.API.UI.LogPlot.NumericPointFormat);
			}
			return (FENVITEC.IP.API.UI.LogPlot.NumericPointFormat)InternalGetObjectFromHandle(instance);
		}

		/// <summary>
		/// Each call allocates a fresh handle, so repeated reads of the same property return
		/// different numbers for the same object.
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

		public static long NumericPointFormat_Create()
		{
			return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.NumericPointFormat());
		}

		public static int NumericPointFormat_get_NumericDecimalPlaces(ref long instance)
		{
			return InternalGetInstance(instance).NumericDecimalPlaces;
		}

		public static void NumericPointFormat_set_NumericDecimalPlaces(ref long instance, ref int value)
		{
			InternalGetInstance(instance).NumericDecimalPlaces = value;
		}

		public static bool NumericPointFormat_get_NumericUseDepthSpacing(ref long instance)
		{
			return InternalGetInstance(instance).NumericUseDepthSpacing;
		}

		public static void NumericPointFormat_set_NumericUseDepthSpacing(ref long instance, ref bool value)
		{
			InternalGetInstance(instance).NumericUseDepthSpacing = value;
		}

		public static bool NumericPointFormat_get_NumericPlotAllValues(ref long instance)
		{
			return InternalGetInstance(instance).NumericPlotAllValues;
		}

		public static void NumericPointFormat_set_NumericPlotAllValues(ref long instance, ref bool value)
		{
			InternalGetInstance(instance).NumericPlotAllValues = value;
		}

		/// <summary>
		/// Returns a new handle to the CurveTicks object held by the format, or 0 if the property
		/// returns null.
		/// </summary>
		public static long NumericPointFormat_get_NumericTickFormat(ref long instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).NumericTickFormat);
		}

		/// <summary>
		/// A zero handle stores null. Otherwise the handle's target must be a CurveTicks, or the
		/// cast throws.
		/// </summary>
		public static void NumericPointFormat_set_NumericTickFormat(ref long instance, ref long value)
		{
			InternalGetInstance(instance).NumericTickFormat = ((FENVITEC.IP.API.UI.LogPlot.CurveTicks)InternalGetObjectFromHandle(value));
		}

		public static bool NumericPointFormat_get_NumericTickUse(ref long instance)
		{
			return InternalGetInstance(instance).NumericTickUse;
		}

		public static void NumericPointFormat_set_NumericTickUse(ref long instance, ref bool value)
		{
			InternalGetInstance(instance).NumericTickUse = value;
		}
	}
}
