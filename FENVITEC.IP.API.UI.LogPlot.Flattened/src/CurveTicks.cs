using System;
using PRIRORA.NativeAPI;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    /// <summary>
    /// Native entry points for numeric tick spacing and alignment on a curve.
    /// </summary>
    public class CurveTicks
    {
		static FENVITEC.IP.API.UI.LogPlot.CurveTicks InternalGetInstance(long instance)
         {
			if (instance == 0)
	            return null;
			return (FENVITEC.IP.API.UI.LogPlot.CurveTicks)InternalGetObjectFromHandle(instance); 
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
        /// Takes no arguments. All spacing values start at the constructor's defaults.
        /// </summary>
        public static long CurveTicks_Create()
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.CurveTicks()); 
        }
        
        public static float CurveTicks_get_NumericTickSpacing(ref long instance)
        {
            return InternalGetInstance(instance).NumericTickSpacing; 
        }
        
        public static void CurveTicks_set_NumericTickSpacing(ref long instance, ref float value)
        {
            InternalGetInstance(instance).NumericTickSpacing = value; 
        }
        
        /// <summary>
        /// Alignment is a free string, passed through without validation.
        /// </summary>
        public static string CurveTicks_get_NumericTickAlignment(ref long instance)
        {
            return InternalGetInstance(instance).NumericTickAlignment; 
        }
        
        public static void CurveTicks_set_NumericTickAlignment(ref long instance, ref string value)
        {
            InternalGetInstance(instance).NumericTickAlignment = value; 
        }
        
        public static float CurveTicks_get_NumericTickMinorSpacing(ref long instance)
        {
            return InternalGetInstance(instance).NumericTickMinorSpacing; 
        }
        
        public static void CurveTicks_set_NumericTickMinorSpacing(ref long instance, ref float value)
        {
            InternalGetInstance(instance).NumericTickMinorSpacing = value; 
        }
    }
}
