/*
 * Lets callers build a log plot creation request through long GCHandle values. Create resolves a
 * well handle to an IWell, and the other entry points get or set display flags along with two
 * object-valued settings, DepthCurve and DisplaySettings, which cross as handles. The object
 * getters allocate a new handle per call, and the object setters resolve a handle, where zero
 * means null.
 */
using System;
using PRIRORA.NativeAPI;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class LogPlotCreationSettings
    {
		/// <summary>
		/// A zero handle gives null, so every accessor throws NullReferenceException when passed
		/// zero.
		/// </summary>
		static FENVITEC.IP.API.UI.LogPlot.LogPlotCreationSettings InternalGetInstance(long instance)
         {
			if (instance == 0)
	            return null;
			return (FENVITEC.IP.API.UI.LogPlot.LogPlotCreationSettings)InternalGetObjectFromHandle(instance); 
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
        /// A zero well handle passes null to the constructor, and a handle to something that is not
        /// an IWell throws InvalidCastException.
        /// </summary>
        public static long LogPlotCreationSettings_Create(ref long well)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.LogPlotCreationSettings((FENVITEC.IP.API.IWell)InternalGetObjectFromHandle(well))); 
        }
        
        /// <summary>
        /// Only a getter for Well is exposed here, so callers set the well through Create.
        /// </summary>
        public static long LogPlotCreationSettings_get_Well(ref long instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).Well); 
        }
        
        public static bool LogPlotCreationSettings_get_ShowForm(ref long instance)
        {
            return InternalGetInstance(instance).ShowForm; 
        }
        
        public static void LogPlotCreationSettings_set_ShowForm(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).ShowForm = value; 
        }
        
        public static bool LogPlotCreationSettings_get_ShowAsDetatched(ref long instance)
        {
            return InternalGetInstance(instance).ShowAsDetatched; 
        }
        
        public static void LogPlotCreationSettings_set_ShowAsDetatched(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).ShowAsDetatched = value; 
        }
        
        public static bool LogPlotCreationSettings_get_PlotAsHorizontal(ref long instance)
        {
            return InternalGetInstance(instance).PlotAsHorizontal; 
        }
        
        public static void LogPlotCreationSettings_set_PlotAsHorizontal(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).PlotAsHorizontal = value; 
        }

        
        public static bool LogPlotCreationSettings_get_LoadDefaultPresentation(ref long instance)
        {
            return InternalGetInstance(instance).LoadDefaultPresentation; 
        }
        
        public static void LogPlotCreationSettings_set_LoadDefaultPresentation(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).LoadDefaultPresentation = value; 
        }
        
        public static bool LogPlotCreationSettings_get_SetPresentationAsDefault(ref long instance)
        {
            return InternalGetInstance(instance).SetPresentationAsDefault; 
        }
        
        public static void LogPlotCreationSettings_set_SetPresentationAsDefault(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).SetPresentationAsDefault = value; 
        }

        public static long LogPlotCreationSettings_get_DepthCurve(ref long instance)
        {
            // Each call allocates a new handle for the same curve, and a null DepthCurve yields 0.
            return InternalGetHandle(InternalGetInstance(instance).DepthCurve); 
        }
        
        public static void LogPlotCreationSettings_set_DepthCurve(ref long instance, ref long value)
        {
            // The handle's target must implement ICurve; zero sets DepthCurve to null.
            InternalGetInstance(instance).DepthCurve = (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(value); 
        }
        
        public static long LogPlotCreationSettings_get_DisplaySettings(ref long instance)
        {
            // A new handle is allocated on every call, so callers compare the results through
            // their targets, not by the long values.
            return InternalGetHandle(InternalGetInstance(instance).DisplaySettings); 
        }
        
        public static void LogPlotCreationSettings_set_DisplaySettings(ref long instance, ref long value)
        {
            // A zero handle sets DisplaySettings to null, and a target of any type other than
            // LogPlotDisplaySettings throws InvalidCastException.
            InternalGetInstance(instance).DisplaySettings = (LogPlotDisplaySettings)InternalGetObjectFromHandle(value); 
        }
    }
}
