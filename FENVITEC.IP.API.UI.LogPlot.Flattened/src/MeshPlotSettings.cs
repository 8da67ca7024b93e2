/*
 * Lets callers work with a LogPlot MeshPlotSettings through long GCHandle values. Create takes a
 * curve handle, and the accessors resolve the instance handle and read or write one property each.
 * The azimuth offset curve crosses as a handle, the offset as double, the radial scale limits as
 * float, and widths, labels and line styles as int. Each ref parameter must point to a value of
 * exactly the declared width.
 */
using System;
using PRIRORA.NativeAPI;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class MeshPlotSettings
    {
		/// <summary>
		/// A zero handle gives null, so every accessor throws NullReferenceException when passed
		/// zero.
		/// </summary>
		static FENVITEC.IP.API.UI.LogPlot.MeshPlotSettings InternalGetInstance(long instance)
         {
			if (instance == 0)
	            return null;
			return (FENVITEC.IP.API.UI.LogPlot.MeshPlotSettings)InternalGetObjectFromHandle(instance); 
		}
		
		/// <summary>
		/// Each call allocates a new Normal GCHandle that keeps obj reachable while it exists; null
		/// maps to 0.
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
        /// A zero curve handle passes null to the constructor, and a target that is not an ICurve
        /// throws InvalidCastException.
        /// </summary>
        public static long MeshPlotSettings_Create(ref long curve)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.MeshPlotSettings((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve))); 
        }
        
        /// <summary>
        /// Only a getter for Curve is exposed here, so the curve is fixed through Create; each call
        /// allocates a new handle.
        /// </summary>
        public static long MeshPlotSettings_get_Curve(ref long instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).Curve); 
        }
        
        /// <summary>
        /// A null offset curve yields 0, so callers can test whether one is set.
        /// </summary>
        public static long MeshPlotSettings_get_AzimuthOffsetCurve(ref long instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).AzimuthOffsetCurve); 
        }
        
        public static void MeshPlotSettings_set_AzimuthOffsetCurve(ref long instance, ref long value)
        {
            // Zero clears the offset curve to null.
            InternalGetInstance(instance).AzimuthOffsetCurve = (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(value); 
        }
        
        public static bool MeshPlotSettings_get_AddAzimuthValue(ref long instance)
        {
            return InternalGetInstance(instance).AddAzimuthValue; 
        }
        
        public static void MeshPlotSettings_set_AddAzimuthValue(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).AddAzimuthValue = value; 
        }
        
        /// <summary>
        /// AzimuthOffset is a double (8 bytes), unlike the float radial limits below, so the ref
        /// argument must point to an 8-byte value.
        /// </summary>
        public static double MeshPlotSettings_get_AzimuthOffset(ref long instance)
        {
            return InternalGetInstance(instance).AzimuthOffset; 
        }
        
        public static void MeshPlotSettings_set_AzimuthOffset(ref long instance, ref double value)
        {
            InternalGetInstance(instance).AzimuthOffset = value; 
        }
        
        public static bool MeshPlotSettings_get_VariableShading(ref long instance)
        {
            return InternalGetInstance(instance).VariableShading; 
        }
        
        public static void MeshPlotSettings_set_VariableShading(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).VariableShading = value; 
        }
        
        /// <summary>
        /// The radial start and stop limits are separate float properties, and nothing here checks
        /// how one compares with the other.
        /// </summary>
        public static float MeshPlotSettings_get_RadialScaleStart(ref long instance)
        {
            return InternalGetInstance(instance).RadialScaleStart; 
        }
        
        public static void MeshPlotSettings_set_RadialScaleStart(ref long instance, ref float value)
        {
            InternalGetInstance(instance).RadialScaleStart = value; 
        }
        
        public static float MeshPlotSettings_get_RadialScaleStop(ref long instance)
        {
            return InternalGetInstance(instance).RadialScaleStop; 
        }
        
        public static void MeshPlotSettings_set_RadialScaleStop(ref long instance, ref float value)
        {
            InternalGetInstance(instance).RadialScaleStop = value; 
        }
        
        public static int MeshPlotSettings_get_LineWidth(ref long instance)
        {
            return InternalGetInstance(instance).LineWidth; 
        }
        
        public static void MeshPlotSettings_set_LineWidth(ref long instance, ref int value)
        {
            InternalGetInstance(instance).LineWidth = value; 
        }
        
        public static bool MeshPlotSettings_get_DrawAziReferences(ref long instance)
        {
            return InternalGetInstance(instance).DrawAziReferences; 
        }
        
        public static void MeshPlotSettings_set_DrawAziReferences(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).DrawAziReferences = value; 
        }
        
        /// <summary>
        /// AzimuthCurveLabel and AzimuthLineStyle are plain int properties, not enums, so values
        /// pass through with no cast.
        /// </summary>
        public static int MeshPlotSettings_get_AzimuthCurveLabel(ref long instance)
        {
            return InternalGetInstance(instance).AzimuthCurveLabel; 
        }
        
        public static void MeshPlotSettings_set_AzimuthCurveLabel(ref long instance, ref int value)
        {
            InternalGetInstance(instance).AzimuthCurveLabel = value; 
        }
        
        public static int MeshPlotSettings_get_AzimuthLineStyle(ref long instance)
        {
            return InternalGetInstance(instance).AzimuthLineStyle; 
        }
        
        public static void MeshPlotSettings_set_AzimuthLineStyle(ref long instance, ref int value)
        {
            InternalGetInstance(instance).AzimuthLineStyle = value; 
        }
        
        public static bool MeshPlotSettings_get_DrawInReverse(ref long instance)
        {
            return InternalGetInstance(instance).DrawInReverse; 
        }
        
        public static void MeshPlotSettings_set_DrawInReverse(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).DrawInReverse = value; 
        }
        
        public static bool MeshPlotSettings_get_DrawBackFace(ref long instance)
        {
            return InternalGetInstance(instance).DrawBackFace; 
        }
        
        public static void MeshPlotSettings_set_DrawBackFace(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).DrawBackFace = value; 
        }
        
        public static bool MeshPlotSettings_get_Visible(ref long instance)
        {
            return InternalGetInstance(instance).Visible; 
        }
        
        public static void MeshPlotSettings_set_Visible(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).Visible = value; 
        }
        
    }
}
