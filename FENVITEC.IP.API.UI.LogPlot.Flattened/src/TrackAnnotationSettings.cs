/*
 * Lets callers work with a LogPlot TrackAnnotationSettings through long GCHandle values. Each
 * entry point resolves the instance handle and reads or writes one property. Colour is exposed two
 * ways: ColourAsInt passes through as a raw int, while LineColor goes through ColorTranslator's
 * Win32 format.
 */
using System;
using PRIRORA.NativeAPI;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class TrackAnnotationSettings
    {
		/// <summary>
		/// A zero handle gives null, so every accessor throws NullReferenceException when passed
		/// zero.
		/// </summary>
		static FENVITEC.IP.API.UI.LogPlot.TrackAnnotationSettings InternalGetInstance(long instance)
         {
			if (instance == 0)
	            return null;
			return (FENVITEC.IP.API.UI.LogPlot.TrackAnnotationSettings)InternalGetObjectFromHandle(instance); 
		}
		
		/// <summary>
		/// Each call allocates a new Normal GCHandle; null maps to 0.
		/// </summary>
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
        /// No ColorTranslator conversion is applied here, so the int is read and written as the
        /// property holds it, unlike LineColor below.
        /// </summary>
        public static int TrackAnnotationSettings_get_ColourAsInt(ref long instance)
        {
            return InternalGetInstance(instance).ColourAsInt; 
        }
        
        public static void TrackAnnotationSettings_set_ColourAsInt(ref long instance, ref int value)
        {
            InternalGetInstance(instance).ColourAsInt = value; 
        }
        
        public static int TrackAnnotationSettings_get_LineColor(ref long instance)
        {
            // ToWin32 drops alpha. An opaque colour with red 0, green 128 and blue 255 reads as
            // 0xFF8000 (16744448), and setting that value back gives alpha 255.
            return ColorTranslator.ToWin32(InternalGetInstance(instance).LineColor); 
        }
        
        public static void TrackAnnotationSettings_set_LineColor(ref long instance, ref int value)
        {
            InternalGetInstance(instance).LineColor = ColorTranslator.FromWin32(value); 
        }
        
        public static int TrackAnnotationSettings_get_LineWidth(ref long instance)
        {
            return InternalGetInstance(instance).LineWidth; 
        }
        
        public static void TrackAnnotationSettings_set_LineWidth(ref long instance, ref int value)
        {
            InternalGetInstance(instance).LineWidth = value; 
        }
        
        public static bool TrackAnnotationSettings_get_Visible(ref long instance)
        {
            return InternalGetInstance(instance).Visible; 
        }
        
        public static void TrackAnnotationSettings_set_Visible(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).Visible = value; 
        }
        
        public static string TrackAnnotationSettings_get_Group(ref long instance)
        {
            return InternalGetInstance(instance).Group; 
        }
        
        public static void TrackAnnotationSettings_set_Group(ref long instance, ref string value)
        {
            InternalGetInstance(instance).Group = value; 
        }
    }
}
