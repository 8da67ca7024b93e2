/*
 * Lets callers work with a LogPlot TickPlotSettings through long GCHandle values, adding Clone and
 * identity, hash, type and text helpers. The accessors resolve the instance handle and read or
 * write the curve name, visibility, tick position and tick weight. TickSettings crosses as a
 * handle to a List<TickSetting>, and TickPosition as the underlying int of TickMarkPosition.
 */
using System;
using PRIRORA.NativeAPI;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class TickPlotSettings
    {
		/// <summary>
		/// A zero handle gives null, so every accessor throws NullReferenceException when passed
		/// zero.
		/// </summary>
		static FENVITEC.IP.API.UI.LogPlot.TickPlotSettings InternalGetInstance(long instance)
         {
			if (instance == 0)
	            return null;
			return (FENVITEC.IP.API.UI.LogPlot.TickPlotSettings)InternalGetObjectFromHandle(instance); 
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
        /// Whatever Clone returns is given a handle of its own; a null result yields 0.
        /// </summary>
        public static long TickPlotSettings_Clone(ref long instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).Clone()); 
        }
        
        /// <summary>
        /// Compares the targets, not the numbers, so a handle can be checked against the handle
        /// from TickPlotSettings_Clone.
        /// </summary>
        public static bool TickPlotSettings_ReferenceEquals(ref long objA, ref long objB)
        {
            return Object.ReferenceEquals(InternalGetObjectFromHandle(objA), InternalGetObjectFromHandle(objB)); 
        }
        
        public static int TickPlotSettings_GetHashCode(ref long instance)
        {
            return ((Object)InternalGetInstance(instance)).GetHashCode(); 
        }
        
        public static long TickPlotSettings_GetType(ref long instance)
        {
            return InternalGetHandle(((Object)InternalGetInstance(instance)).GetType()); 
        }
        
        public static string TickPlotSettings_ToString(ref long instance)
        {
            return ((Object)InternalGetInstance(instance)).ToString(); 
        }
        
        public static string TickPlotSettings_get_CurveName(ref long instance)
        {
            return InternalGetInstance(instance).CurveName; 
        }
        
        public static void TickPlotSettings_set_CurveName(ref long instance, ref string value)
        {
            InternalGetInstance(instance).CurveName = value; 
        }
        
        public static bool TickPlotSettings_get_Visible(ref long instance)
        {
            return InternalGetInstance(instance).Visible; 
        }
        
        public static void TickPlotSettings_set_Visible(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).Visible = value; 
        }
        
        public static int TickPlotSettings_get_TickPosition(ref long instance)
        {
            return (int)InternalGetInstance(instance).TickPosition; 
        }
        
        public static void TickPlotSettings_set_TickPosition(ref long instance, ref int value)
        {
            // The cast accepts any int, whether or not it names a defined TickMarkPosition.
            InternalGetInstance(instance).TickPosition = (TickMarkPosition)value; 
        }


        public static int TickPlotSettings_get_TickWeight(ref long instance)
        {
            return InternalGetInstance(instance).TickWeight; 
        }
        
        public static void TickPlotSettings_set_TickWeight(ref long instance, ref int value)
        {
            InternalGetInstance(instance).TickWeight = value; 
        }
        
        public static long TickPlotSettings_get_TickSettings(ref long instance)
        {
            // A new handle is allocated for the list on every call, and a null list yields 0.
            return InternalGetHandle(InternalGetInstance(instance).TickSettings); 
        }
        
        public static void TickPlotSettings_set_TickSettings(ref long instance, ref long value)
        {
            // The target must be exactly a List<TickSetting>, so a handle to another collection,
            // such as a TickSetting array, throws InvalidCastException. Zero assigns null.
            InternalGetInstance(instance).TickSettings = (List<TickSetting>)InternalGetObjectFromHandle(value); 
        }
        
    }
}
