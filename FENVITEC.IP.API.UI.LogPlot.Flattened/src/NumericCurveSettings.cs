/*
 * Exposes a NumericCurveSettings object to callers that can pass only integers, floats, bools and
 * strings, by identifying each object with a 64-bit GCHandle value. Create wraps a new settings
 * object around a curve and returns its handle. Every other static method takes that handle by
 * reference, resolves it back to the object, and reads or writes one property. Enum properties
 * cross as int, colors cross as Win32 color integers, and object-valued results come back as newly
 * allocated handles. A zero handle stands for null in both directions.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Drawing;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
	public class NumericCurveSettings
	{
		/// <summary>
		/// Handle 0 maps to the type's default value without calling GCHandle. Any other value is
		/// treated as a GCHandle pointer, and the cast throws if its target is not a
		/// NumericCurveSettings.
		/// </summary>
		private static FENVITEC.IP.API.UI.LogPlot.NumericCurveSettings InternalGetInstance(long instance)
		{
			if (instance == 0L)
			{
				return default(FENVITEC.IP.API.UI.LogPlot.NumericCurveSettings);
			}
			return (FENVITEC.IP.API.UI.LogPlot.NumericCurveSettings)InternalGetObjectFromHandle(instance);
		}

		/// <summary>
		/// Null becomes 0. Otherwise each call allocates a new normal GCHandle, which keeps the
		/// object reachable, so asking twice for the same object gives two different numbers.
		/// </summary>
		private static long InternalGetHandle(object obj)
		{
			if (obj == null)
			{
				return 0L;
			}
			return (long)(IntPtr)GCHandle.Alloc(obj);
		}

		/// <summary>
		/// Zero is checked first so that it can mean null, because GCHandle.FromIntPtr rejects a
		/// zero pointer.
		/// </summary>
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
		/// Compares the resolved targets rather than the raw numbers, because two handles made
		/// separately for one object differ. Two zero handles compare equal, since both resolve to
		/// null.
		/// </summary>
		public static bool NumericCurveSettings_ReferenceEquals(ref long objA, ref long objB)
		{
			return object.ReferenceEquals(InternalGetObjectFromHandle(objA), InternalGetObjectFromHandle(objB));
		}

		public static int NumericCurveSettings_GetHashCode(ref long instance)
		{
			return InternalGetInstance(instance).GetHashCode();
		}

		/// <summary>
		/// Returns a new handle to the runtime Type object, not a numeric type code.
		/// </summary>
		public static long NumericCurveSettings_GetType(ref long instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).GetType());
		}

		public static string NumericCurveSettings_ToString(ref long instance)
		{
			return InternalGetInstance(instance).ToString();
		}

		/// <summary>
		/// The curve handle is resolved and cast to ICurve, and a zero handle passes null to the
		/// constructor. The caller gets back a new handle and needs it to reach the object later.
		/// </summary>
		public static long NumericCurveSettings_Create(ref long curve)
		{
			return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.NumericCurveSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve)));
		}

		public static int NumericCurveSettings_get_DecimalPlaces(ref long instance)
		{
			return InternalGetInstance(instance).DecimalPlaces;
		}

		public static void NumericCurveSettings_set_DecimalPlaces(ref long instance, ref int value)
		{
			InternalGetInstance(instance).DecimalPlaces = value;
		}

		/// <summary>
		/// The enum crosses as its underlying int value. The setter below casts any int back
		/// without checking that it names a defined member.
		/// </summary>
		public static int NumericCurveSettings_get_IntervalMode(ref long instance)
		{
			return (int)InternalGetInstance(instance).IntervalMode;
		}

		public static void NumericCurveSettings_set_IntervalMode(ref long instance, ref int value)
		{
			InternalGetInstance(instance).IntervalMode = (NumericIntervalMode)value;
		}

		public static float NumericCurveSettings_get_MajorInterval(ref long instance)
		{
			return InternalGetInstance(instance).MajorInterval;
		}

		public static void NumericCurveSettings_set_MajorInterval(ref long instance, ref float value)
		{
			InternalGetInstance(instance).MajorInterval = value;
		}

		public static float NumericCurveSettings_get_MinorInterval(ref long instance)
		{
			return InternalGetInstance(instance).MinorInterval;
		}

		public static void NumericCurveSettings_set_MinorInterval(ref long instance, ref float value)
		{
			InternalGetInstance(instance).MinorInterval = value;
		}

		public static bool NumericCurveSettings_get_PlotAllData(ref long instance)
		{
			return InternalGetInstance(instance).PlotAllData;
		}

		public static void NumericCurveSettings_set_PlotAllData(ref long instance, ref bool value)
		{
			InternalGetInstance(instance).PlotAllData = value;
		}

		public static int NumericCurveSettings_get_TickPosition(ref long instance)
		{
			return (int)InternalGetInstance(instance).TickPosition;
		}

		public static void NumericCurveSettings_set_TickPosition(ref long instance, ref int value)
		{
			InternalGetInstance(instance).TickPosition = (TickMarkPosition)value;
		}

		/// <summary>
		/// The inherited font and text members are reached through a cast to IndexCurveSettings, so
		/// the base class's member is the one used.
		/// </summary>
		public static int NumericCurveSettings_get_FontSize(ref long instance)
		{
			return ((FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings)InternalGetInstance(instance)).FontSize;
		}

		public static void NumericCurveSettings_set_FontSize(ref long instance, ref int value)
		{
			((FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings)InternalGetInstance(instance)).FontSize = value;
		}

		/// <summary>
		/// ColorTranslator.ToWin32 puts red in the low byte, then green, then blue, and drops
		/// alpha. Pure red reads as 255, and pure blue reads as 16711680 (255 shifted left 16
		/// bits).
		/// </summary>
		public static int NumericCurveSettings_get_FontColor(ref long instance)
		{
			return ColorTranslator.ToWin32(((FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings)InternalGetInstance(instance)).FontColor);
		}

		/// <summary>
		/// FromWin32 reverses that packing and returns a fully opaque color, so any alpha set
		/// elsewhere is lost after a round trip through these two calls.
		/// </summary>
		public static void NumericCurveSettings_set_FontColor(ref long instance, ref int value)
		{
			((FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings)InternalGetInstance(instance)).FontColor = ColorTranslator.FromWin32(value);
		}

		public static int NumericCurveSettings_get_Position(ref long instance)
		{
			return (int)((FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings)InternalGetInstance(instance)).Position;
		}

		public static void NumericCurveSettings_set_Position(ref long instance, ref int value)
		{
			((FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings)InternalGetInstance(instance)).Position = (TextPosition)value;
		}

		public static int NumericCurveSettings_get_Rotation(ref long instance)
		{
			return (int)((FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings)InternalGetInstance(instance)).Rotation;
		}

		public static void NumericCurveSettings_set_Rotation(ref long instance, ref int value)
		{
			((FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings)InternalGetInstance(instance)).Rotation = (TextRotation)value;
		}

		/// <summary>
		/// Read-only through this wrapper: the curve comes back as a new handle, or 0 when the
		/// property returns null.
		/// </summary>
		public static long NumericCurveSettings_get_Curve(ref long instance)
		{
			return InternalGetHandle(((CurveSettingsBase)InternalGetInstance(instance)).Curve);
		}

		public static bool NumericCurveSettings_get_Visible(ref long instance)
		{
			return ((CurveSettingsBase)InternalGetInstance(instance)).Visible;
		}

		public static void NumericCurveSettings_set_Visible(ref long instance, ref bool value)
		{
			((CurveSettingsBase)InternalGetInstance(instance)).Visible = value;
		}
	}
}
