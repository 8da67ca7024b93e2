/*
 * Lets callers work with a LogPlot CurveScale through long GCHandle values. Create methods
 * allocate a handle for the new object, and each accessor resolves an instance handle and reads or
 * writes one property. Scale limits cross as float, the backup method as an int cast to
 * BackUpType, and flags as bool. A zero instance handle resolves to null, so the accessors throw
 * instead of returning defaults.
 */
using System;
using PRIRORA.NativeAPI;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class CurveScale
    {
		/// <summary>
		/// The cast means that a handle created by another wrapper class, whose target is a
		/// different type, throws InvalidCastException here.
		/// </summary>
		static FENVITEC.IP.API.UI.LogPlot.CurveScale InternalGetInstance(long instance)
         {
			if (instance == 0)
	            return null;
			return (FENVITEC.IP.API.UI.LogPlot.CurveScale)InternalGetObjectFromHandle(instance); 
		}
		
		/// <summary>
		/// Each call allocates a new Normal GCHandle that keeps obj reachable while the handle
		/// exists; null maps to 0.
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
        

        public static long CurveScale_Create1()
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.CurveScale()); 
        }
        
        /// <summary>
        /// backupMethod is cast to BackUpType with no range check, so any int is accepted and
        /// passed to the constructor.
        /// </summary>
        public static long CurveScale_Create2(ref float leftScale, ref float rightScale, ref int backupMethod, ref bool isLogarithmic, ref bool isCumulative)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.CurveScale(leftScale, rightScale, (BackUpType)backupMethod, isLogarithmic, isCumulative)); 
        }
        
        /// <summary>
        /// A zero curve handle passes null as the curve, while isCumulative is passed through
        /// unchanged.
        /// </summary>
        public static long CurveScale_Create3(ref long curve, ref bool isCumulative)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.CurveScale((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve), isCumulative)); 
        }
        
        public static float CurveScale_get_LeftScale(ref long instance)
        {
            return InternalGetInstance(instance).LeftScale; 
        }
        
        public static void CurveScale_set_LeftScale(ref long instance, ref float value)
        {
            InternalGetInstance(instance).LeftScale = value; 
        }
        
        public static float CurveScale_get_RightScale(ref long instance)
        {
            return InternalGetInstance(instance).RightScale; 
        }
        
        public static void CurveScale_set_RightScale(ref long instance, ref float value)
        {
            InternalGetInstance(instance).RightScale = value; 
        }
        
        public static int CurveScale_get_BackupMethod(ref long instance)
        {
            // Returns the enum's underlying value, in the same numbering that set_BackupMethod
            // accepts.
            return (int)InternalGetInstance(instance).BackupMethod; 
        }
        
        public static void CurveScale_set_BackupMethod(ref long instance, ref int value)
        {
            // The cast does not check that value names a defined BackUpType member.
            InternalGetInstance(instance).BackupMethod = (BackUpType)value; 
        }
        
        public static bool CurveScale_get_LogCurve(ref long instance)
        {
            return InternalGetInstance(instance).LogCurve; 
        }
        
        public static void CurveScale_set_LogCurve(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).LogCurve = value; 
        }
        
        public static bool CurveScale_get_Cumulative(ref long instance)
        {
            return InternalGetInstance(instance).Cumulative; 
        }
        
        public static void CurveScale_set_Cumulative(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).Cumulative = value; 
        }
        
    }
}
