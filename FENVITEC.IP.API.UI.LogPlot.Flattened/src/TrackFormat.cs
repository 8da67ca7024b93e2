/*
 * Makes a TrackFormat usable by flat callers through 64-bit GCHandle values. Create returns a
 * handle to a new track format. The accessors resolve that handle to read or write the width, grid
 * flags, grid line count, name and depth-line mode. The depth-line mode crosses as an int, and the
 * nested log format crosses as another handle.
 */
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
	public class TrackFormat
	{
		/// <summary>
		/// Handle 0 maps to the default value. Other handles must target a TrackFormat, or the cast
		/// throws.
		/// </summary>
		private static FENVITEC.IP.API.UI.LogPlot.TrackFormat InternalGetInstance(long instance)
		{
			if (instance == 0L)
			{
				return default(FENVITEC.IP.API.UI.LogPlot.TrackFormat);
			}
			return (FENVITEC.IP.API.UI.LogPlot.TrackFormat)InternalGetObjectFromHandle(instance);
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

		public static long TrackFormat_Create()
		{
			return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.TrackFormat());
		}

		public static float TrackFormat_get_TrackWidth(ref long instance)
		{
			return InternalGetInstance(instance).TrackWidth;
		}

		public static void TrackFormat_set_TrackWidth(ref long instance, ref float value)
		{
			InternalGetInstance(instance).TrackWidth = value;
		}

		public static bool TrackFormat_get_Grid(ref long instance)
		{
			return InternalGetInstance(instance).Grid;
		}

		public static void TrackFormat_set_Grid(ref long instance, ref bool value)
		{
			InternalGetInstance(instance).Grid = value;
		}

		public static int TrackFormat_get_GridLines(ref long instance)
		{
			return InternalGetInstance(instance).GridLines;
		}

		public static void TrackFormat_set_GridLines(ref long instance, ref int value)
		{
			InternalGetInstance(instance).GridLines = value;
		}

		public static bool TrackFormat_get_LogGrid(ref long instance)
		{
			return InternalGetInstance(instance).LogGrid;
		}

		public static void TrackFormat_set_LogGrid(ref long instance, ref bool value)
		{
			InternalGetInstance(instance).LogGrid = value;
		}

		public static string TrackFormat_get_TrackName(ref long instance)
		{
			return InternalGetInstance(instance).TrackName;
		}

		public static void TrackFormat_set_TrackName(ref long instance, ref string value)
		{
			InternalGetInstance(instance).TrackName = value;
		}

		/// <summary>
		/// The DepthLines enum is returned as its underlying int. The setter casts any int back,
		/// whether or not it is a defined member.
		/// </summary>
		public static int TrackFormat_get_TrackDepthLines(ref long instance)
		{
			return (int)InternalGetInstance(instance).TrackDepthLines;
		}

		public static void TrackFormat_set_TrackDepthLines(ref long instance, ref int value)
		{
			InternalGetInstance(instance).TrackDepthLines = (DepthLines)value;
		}

		/// <summary>
		/// Returns a new handle to whatever object the LogFormat property returns, or 0 when it is
		/// null; no copy is made here.
		/// </summary>
		public static long TrackFormat_get_LogFormat(ref long instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).LogFormat);
		}

		/// <summary>
		/// A zero handle stores null. A handle to anything other than a LogTrackFormat makes the
		/// cast throw.
		/// </summary>
		public static void TrackFormat_set_LogFormat(ref long instance, ref long value)
		{
			InternalGetInstance(instance).LogFormat = ((FENVITEC.IP.API.UI.LogPlot.LogTrackFormat)InternalGetObjectFromHandle(value));
		}
	}
}
