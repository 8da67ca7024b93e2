/*
 * Wraps a ShadingAppearance for flat callers. Create builds one from a pattern name and returns a
 * GCHandle value, and the only accessor reads that name back through the handle.
 */
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
	public class ShadingAppearance
	{
		private static FENVITEC.IP.API.UI.LogPlot.ShadingAppearance InternalGetInstance(long instance)
		{
			if (instance == 0L)
			{
				return default(FENVITEC.IP.API.UI.LogPlot.ShadingAppearance);
			}
			return (FENVITEC.IP.API.UI.LogPlot.ShadingAppearance)InternalGetObjectFromHandle(instance);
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

		/// <summary>
		/// The string arrives by reference but is only read, and it goes to the constructor as
		/// received.
		/// </summary>
		public static long ShadingAppearance_Create(ref string patternName)
		{
			return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.ShadingAppearance(patternName));
		}

		public static string ShadingAppearance_get_PatternName(ref long instance)
		{
			return InternalGetInstance(instance).PatternName;
		}
	}
}
