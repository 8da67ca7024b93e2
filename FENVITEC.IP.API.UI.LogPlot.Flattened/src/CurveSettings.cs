/*
 * Lets callers work with a LogPlot CurveSettings through long GCHandle values, and adds
 * object-level helpers so that callers holding only handles can compare identity and read the
 * hash, type and text. Create takes a curve handle. The accessors resolve the instance handle and
 * read or write the scale limits, the log flag, the width and the colour, with colour crossing as
 * a Win32 value. Curve and Visible are reached through a CurveSettingsBase cast, and Curve comes
 * back as a new handle.
 */
using System;
using PRIRORA.NativeAPI;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class CurveSettings
    {
		/// <summary>
		/// A zero handle gives null, and a handle whose target is another type throws
		/// InvalidCastException.
		/// </summary>
		static FENVITEC.IP.API.UI.LogPlot.CurveSettings InternalGetInstance(long instance)
         {
			if (instance == 0)
	            return null;
			return (FENVITEC.IP.API.UI.LogPlot.CurveSettings)InternalGetObjectFromHandle(instance); 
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
        /// Compares the targets, not the handle values. Two handles from separate get calls on the
        /// same object differ as numbers but return true here, and two zero handles compare null
        /// with null, which is also true.
        /// </summary>
        public static bool CurveSettings_ReferenceEquals(ref long objA, ref long objB)
        {
            return Object.ReferenceEquals(InternalGetObjectFromHandle(objA), InternalGetObjectFromHandle(objB)); 
        }
        
        /// <summary>
        /// The cast to Object does not stop virtual dispatch, so an override of GetHashCode on the
        /// type still runs. A zero handle throws NullReferenceException.
        /// </summary>
        public static int CurveSettings_GetHashCode(ref long instance)
        {
            return ((Object)InternalGetInstance(instance)).GetHashCode(); 
        }
        
        /// <summary>
        /// Returns a new handle to the runtime Type object. Since each type has a single Type
        /// instance, passing two such handles to ReferenceEquals tells whether two instances share
        /// a type.
        /// </summary>
        public static long CurveSettings_GetType(ref long instance)
        {
            return InternalGetHandle(((Object)InternalGetInstance(instance)).GetType()); 
        }
        
        public static string CurveSettings_ToString(ref long instance)
        {
            return ((Object)InternalGetInstance(instance)).ToString(); 
        }


        /// <summary>
        /// A zero curve handle passes null to the constructor.
        /// </summary>
        public static long CurveSettings_Create(ref long curve)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.CurveSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve))); 
        }

        public static float CurveSettings_get_LeftScale(ref long instance)
        {
            return InternalGetInstance(instance).LeftScale; 
        }
        
        public static void CurveSettings_set_LeftScale(ref long instance, ref float value)
        {
            InternalGetInstance(instance).LeftScale = value; 
        }
        
        public static float CurveSettings_get_RightScale(ref long instance)
        {
            return InternalGetInstance(instance).RightScale; 
        }
        
        public static void CurveSettings_set_RightScale(ref long instance, ref float value)
        {
            InternalGetInstance(instance).RightScale = value; 
        }
        
        public static bool CurveSettings_get_IsLogarithmic(ref long instance)
        {
            return InternalGetInstance(instance).IsLogarithmic; 
        }
        
        public static void CurveSettings_set_IsLogarithmic(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).IsLogarithmic = value; 
        }
        
        public static int CurveSettings_get_Width(ref long instance)
        {
            return InternalGetInstance(instance).Width; 
        }
        
        public static void CurveSettings_set_Width(ref long instance, ref int value)
        {
            InternalGetInstance(instance).Width = value; 
        }

        public static int CurveSettings_get_Color(ref long instance)
        {
            // The alpha channel is dropped. An opaque colour with red 0, green 128 and blue 255
            // reads as 0xFF8000 (16744448).
            return ColorTranslator.ToWin32(InternalGetInstance(instance).Color); 
        }
        
        public static void CurveSettings_set_Color(ref long instance, ref int value)
        {
            InternalGetInstance(instance).Color = ColorTranslator.FromWin32(value); 
        }

        public static long CurveSettings_get_Curve(ref long instance)
        {
            // The cast binds to the member declared on CurveSettingsBase, so a member hidden with
            // new on the derived class is bypassed, while an override still runs.
            return InternalGetHandle(((CurveSettingsBase)InternalGetInstance(instance)).Curve); 
        }
        
        public static bool CurveSettings_get_Visible(ref long instance)
        {
            return ((CurveSettingsBase)InternalGetInstance(instance)).Visible; 
        }
        
        public static void CurveSettings_set_Visible(ref long instance, ref bool value)
        {
            ((CurveSettingsBase)InternalGetInstance(instance)).Visible = value; 
        }
        
    }
}
