/*
 * Gives flat callers a handle-based way to build and edit a ShadingFacies: low and high float
 * values plus text, shading name and description. Create returns a GCHandle value, and each getter
 * and setter resolves it and touches one property.
 */
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
	public class ShadingFacies
	{
		/// <summary>
		/// A zero handle yields the type's default value instead of an error from GCHandle. Any
		/// failure therefore surfaces at the property access that follows, not here.
		/// </summary>
		private static FENVITEC.IP.API.UI.LogPlot.ShadingFacies InternalGetInstance(long instance)
		{
			if (instance == 0L)
			{
				return default(FENVITEC.IP.API.UI.LogPlot.ShadingFacies);
			}
			return (FENVITEC.IP.API.UI.LogPlot.ShadingFacies)InternalGetObjectFromHandle(instance);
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

		public static long ShadingFacies_Create()
		{
			return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.ShadingFacies());
		}

		public static float ShadingFacies_get_LowValue(ref long instance)
		{
			return InternalGetInstance(instance).LowValue;
		}

		/// <summary>
		/// Low and high values are stored exactly as given. Nothing here checks how they compare to
		/// each other.
		/// </summary>
		public static void ShadingFacies_set_LowValue(ref long instance, ref float value)
		{
			InternalGetInstance(instance).LowValue = value;
		}

		public static float ShadingFacies_get_HighValue(ref long instance)
		{
			return InternalGetInstance(instance).HighValue;
		}

		public static void ShadingFacies_set_HighValue(ref long instance, ref float value)
		{
			InternalGetInstance(instance).HighValue = value;
		}

		public static string ShadingFacies_get_TextValue(ref long instance)
		{
			return InternalGetInstance(instance).TextValue;
		}

		/// <summary>
		/// The string crosses through the ref parameter, and the setter never writes back to it.
		/// </summary>
		public static void ShadingFacies_set_TextValue(ref long instance, ref string value)
		{
			InternalGetInstance(instance).TextValue = value;
		}

		public static string ShadingFacies_get_ShadingName(ref long instance)
		{
			return InternalGetInstance(instance).ShadingName;
		}

		public static void ShadingFacies_set_ShadingName(ref long instance, ref string value)
		{
			InternalGetInstance(instance).ShadingName = value;
		}

		public static string ShadingFacies_get_Description(ref long instance)
		{
			return InternalGetInstance(instance).Description;
		}

		public static void ShadingFacies_set_Description(ref long instance, ref string value)
		{
			InternalGetInstance(instance).Description = value;
		}
	}
}
