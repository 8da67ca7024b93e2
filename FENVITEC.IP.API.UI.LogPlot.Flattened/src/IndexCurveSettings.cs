/*
 * Lets callers work with a LogPlot IndexCurveSettings through long GCHandle values, mirroring
 * CurveSettings with identity, hash, type and text helpers. Create takes a curve handle. The
 * accessors resolve the instance handle and read or write the font size, font colour, text
 * position and text rotation. Colour crosses as a Win32 value and the two enums as their
 * underlying int. Curve and Visible are reached through a CurveSettingsBase cast.
 */
using System;
using PRIRORA.NativeAPI;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IndexCurveSettings
    {
		/// <summary>
		/// A zero handle gives null, so every accessor throws NullReferenceException when passed
		/// zero.
		/// </summary>
		static FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings InternalGetInstance(long instance)
         {
			if (instance == 0)
	            return null;
			return (FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings)InternalGetObjectFromHandle(instance); 
		}
		
		static long InternalGetHandle(object obj)
        {
			if (obj == null)
	            return 0;
			return (long)(IntPtr)GCHandle.Alloc(obj);
		}
		
		static object InternalGetObjectFromHandle(long handle)
        {
			IntPtr ptr = (IntPtr)handle;
			if (ptr == IntPtr.Zero)
	            return null;
			return GCHandle.FromIntPtr(ptr).Target;
		}
        

        /// <summary>
        /// Compares the targets, not the numbers, so two different handles to one object return
        /// true.
        /// </summary>
        public static bool IndexCurveSettings_ReferenceEquals(ref long objA, ref long objB)
        {
            return Object.ReferenceEquals(InternalGetObjectFromHandle(objA), InternalGetObjectFromHandle(objB)); 
        }
        
        public static int IndexCurveSettings_GetHashCode(ref long instance)
        {
            return ((Object)InternalGetInstance(instance)).GetHashCode(); 
        }
        
        public static long IndexCurveSettings_GetType(ref long instance)
        {
            return InternalGetHandle(((Object)InternalGetInstance(instance)).GetType()); 
        }
        
        public static string IndexCurveSettings_ToString(ref long instance)
        {
            return ((Object)InternalGetInstance(instance)).ToString(); 
        }
        

        /// <summary>
        /// A zero curve handle passes null to the constructor, and a handle to a non-ICurve throws
        /// InvalidCastException.
        /// </summary>
        public static long IndexCurveSettings_Create(ref long curve)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve))); 
        }
        

        
        public static int IndexCurveSettings_get_FontSize(ref long instance)
        {
            return InternalGetInstance(instance).FontSize; 
        }
        
        public static void IndexCurveSettings_set_FontSize(ref long instance, ref int value)
        {
            InternalGetInstance(instance).FontSize = value; 
        }

        public static int IndexCurveSettings_get_FontColor(ref long instance)
        {
            // ToWin32 drops alpha. After a set of 65280 (0x00FF00), the getter returns 65280
            // again, and the colour is opaque green because FromWin32 sets alpha to 255.
            return ColorTranslator.ToWin32(InternalGetInstance(instance).FontColor); 
        }
        
        public static void IndexCurveSettings_set_FontColor(ref long instance, ref int value)
        {
            InternalGetInstance(instance).FontColor = ColorTranslator.FromWin32(value); 
        }


        public static int IndexCurveSettings_get_Position(ref long instance)
        {
            // Position and Rotation cross as their enum's underlying int, and the casts in the
            // setters accept any int without checking that it names a defined member.
            return (int)InternalGetInstance(instance).Position; 
        }
        
        public static void IndexCurveSettings_set_Position(ref long instance, ref int value)
        {
            InternalGetInstance(instance).Position = (TextPosition)value; 
        }
        
        public static int IndexCurveSettings_get_Rotation(ref long instance)
        {
            return (int)InternalGetInstance(instance).Rotation; 
        }
        
        public static void IndexCurveSettings_set_Rotation(ref long instance, ref int value)
        {
            InternalGetInstance(instance).Rotation = (TextRotation)value; 
        }

        public static long IndexCurveSettings_get_Curve(ref long instance)
        {
            // The cast binds to the Curve declared on CurveSettingsBase, and a new handle is
            // allocated on each call; a null curve yields 0.
            return InternalGetHandle(((CurveSettingsBase)InternalGetInstance(instance)).Curve); 
        }
        
        public static bool IndexCurveSettings_get_Visible(ref long instance)
        {
            return ((CurveSettingsBase)InternalGetInstance(instance)).Visible; 
        }
        
        public static void IndexCurveSettings_set_Visible(ref long instance, ref bool value)
        {
            ((CurveSettingsBase)InternalGetInstance(instance)).Visible = value; 
        }
        
    }
}
