/*
 * Exposes text curve display settings to handle-based callers. It covers creation from a curve,
 * cloning, deserialization fix-up against a well, and reading or writing visibility, name,
 * alignment, color, render style and font. Objects cross as Int64 GCHandle values, with zero
 * meaning null. The four enum-typed properties cross as single bytes, and Color crosses as a Win32
 * int. Create yields a first instance handle, which every instance method then takes.
 */
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{	
	public class TextCurveSettings
	{
		static FENVITEC.IP.API.UI.LogPlot.TextCurveSettings InternalGetInstance(Int64 instance)
		{
			if(instance == 0) return null;
			return (FENVITEC.IP.API.UI.LogPlot.TextCurveSettings)InternalGetObjectFromHandle(instance);
		}
		static Int64 InternalGetHandle(object obj)
		{
			if(obj == null) return 0;
			return (Int64)(IntPtr)GCHandle.Alloc(obj);
		}
		static object InternalGetObjectFromHandle(Int64 handle)
		{
			IntPtr ptr = (IntPtr)handle;
			if(ptr == IntPtr.Zero) return null;
			return GCHandle.FromIntPtr(ptr).Target;
		}
		/// <summary>
		/// well is unwrapped and cast to IWell before the call, and the bool result is returned as
		/// is.
		/// </summary>
		public static bool TextCurveSettings_PostDeserializationFixUp(ref Int64 instance, ref Int64 well)
		{
			return InternalGetInstance(instance).PostDeserializationFixUp((FENVITEC.IP.API.IWell)InternalGetObjectFromHandle(well));
		}
		public static Int64 TextCurveSettings_Clone(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).Clone());
		}
		public static bool TextCurveSettings_ReferenceEquals(ref Int64 objA, ref Int64 objB)
		{
			return object.ReferenceEquals(InternalGetObjectFromHandle(objA), InternalGetObjectFromHandle(objB));
		}
		public static Int32 TextCurveSettings_GetHashCode(ref Int64 instance)
		{
			return ((object)InternalGetInstance(instance)).GetHashCode();
		}
		public static Int64 TextCurveSettings_GetType(ref Int64 instance)
		{
			return InternalGetHandle(((object)InternalGetInstance(instance)).GetType());
		}
		public static string TextCurveSettings_ToString(ref Int64 instance)
		{
			return ((object)InternalGetInstance(instance)).ToString();
		}
		/// <summary>
		/// curve must be a handle to an ICurve, or zero to pass null to the constructor. The new
		/// settings object is kept alive by the returned handle.
		/// </summary>
		public static Int64 TextCurveSettings_Create(ref Int64 curve)
		{
			return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.TextCurveSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve)));
		}
		public static Int64 TextCurveSettings_get_Curve(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).Curve);
		}
		public static bool TextCurveSettings_get_Visible(ref Int64 instance)
		{
			return InternalGetInstance(instance).Visible;
		}
		public static void TextCurveSettings_set_Visible(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).Visible = value;
		}
		public static string TextCurveSettings_get_TextCurveName(ref Int64 instance)
		{
			return InternalGetInstance(instance).TextCurveName;
		}
		public static void TextCurveSettings_set_TextCurveName(ref Int64 instance, ref string value)
		{
			InternalGetInstance(instance).TextCurveName = value;
		}
		/// <summary>
		/// The getter narrows the enum to Byte, so only values 0 to 255 round-trip. The setter
		/// casts any byte to the enum without checking that it names a member, and the same holds
		/// for AnchorAlignment, ValueRenderStyle and FontStyle.
		/// </summary>
		public static Byte TextCurveSettings_get_Alignment(ref Int64 instance)
		{
			return (Byte)InternalGetInstance(instance).Alignment;
		}
		public static void TextCurveSettings_set_Alignment(ref Int64 instance, ref Byte value)
		{
			InternalGetInstance(instance).Alignment = (TextCurveLogPlotAlignment)value;
		}
		public static Byte TextCurveSettings_get_AnchorAlignment(ref Int64 instance)
		{
			return (Byte)InternalGetInstance(instance).AnchorAlignment;
		}
		public static void TextCurveSettings_set_AnchorAlignment(ref Int64 instance, ref Byte value)
		{
			InternalGetInstance(instance).AnchorAlignment = (TextCurveLogPlotAnchorAlignment)value;
		}
		/// <summary>
		/// ColourAsInt is a separate Int32 property passed through without conversion, unlike Color
		/// below.
		/// </summary>
		public static Int32 TextCurveSettings_get_ColourAsInt(ref Int64 instance)
		{
			return InternalGetInstance(instance).ColourAsInt;
		}
		public static void TextCurveSettings_set_ColourAsInt(ref Int64 instance, ref Int32 value)
		{
			InternalGetInstance(instance).ColourAsInt = value;
		}
		/// <summary>
		/// ToWin32 packs red into the low byte and blue into bits 16 to 23 and drops alpha, so
		/// opaque red gives 255. The setter rebuilds a color from that same layout.
		/// </summary>
		public static Int32 TextCurveSettings_get_Color(ref Int64 instance)
		{
			return System.Drawing.ColorTranslator.ToWin32(InternalGetInstance(instance).Color);
		}
		public static void TextCurveSettings_set_Color(ref Int64 instance, ref Int32 value)
		{
			InternalGetInstance(instance).Color = System.Drawing.ColorTranslator.FromWin32(value);
		}
		public static Byte TextCurveSettings_get_ValueRenderStyle(ref Int64 instance)
		{
			return (Byte)InternalGetInstance(instance).ValueRenderStyle;
		}
		public static void TextCurveSettings_set_ValueRenderStyle(ref Int64 instance, ref Byte value)
		{
			InternalGetInstance(instance).ValueRenderStyle = (TextCurveLogPlotStyle)value;
		}
		public static string TextCurveSettings_get_FontName(ref Int64 instance)
		{
			return InternalGetInstance(instance).FontName;
		}
		public static void TextCurveSettings_set_FontName(ref Int64 instance, ref string value)
		{
			InternalGetInstance(instance).FontName = value;
		}
		public static Int32 TextCurveSettings_get_FontSize(ref Int64 instance)
		{
			return InternalGetInstance(instance).FontSize;
		}
		public static void TextCurveSettings_set_FontSize(ref Int64 instance, ref Int32 value)
		{
			InternalGetInstance(instance).FontSize = value;
		}
		public static Byte TextCurveSettings_get_FontStyle(ref Int64 instance)
		{
			return (Byte)InternalGetInstance(instance).FontStyle;
		}
		public static void TextCurveSettings_set_FontStyle(ref Int64 instance, ref Byte value)
		{
			InternalGetInstance(instance).FontStyle = (TextCurveFontStyle)value;
		}
	}
}
