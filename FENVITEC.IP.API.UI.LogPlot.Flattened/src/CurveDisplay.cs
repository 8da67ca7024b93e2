/*
 * Lets callers that can only pass primitives by reference work with a LogPlot CurveDisplay, by
 * turning object references into long handles and back. Each create method, and the getter that
 * returns an object, wraps its result in a new GCHandle and returns that handle's pointer value as
 * a long. Every other entry point takes such a long back, resolves it to its target object and
 * reads or writes one property. Enums cross as their underlying int, colours as Win32 colour
 * values, and the ref parameters are only read, never written back.
 */
using System;
using PRIRORA.NativeAPI;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class CurveDisplay
    {
		/// <summary>
		/// Resolves an instance handle to the wrapped CurveDisplay. A zero handle gives null, so
		/// every accessor below throws NullReferenceException when passed zero. A handle whose
		/// target is another type throws InvalidCastException.
		/// </summary>
		static FENVITEC.IP.API.UI.LogPlot.CurveDisplay InternalGetInstance(long instance)
         {
			if (instance == 0)
	            return null;
			return (FENVITEC.IP.API.UI.LogPlot.CurveDisplay)InternalGetObjectFromHandle(instance); 
		}
		
		/// <summary>
		/// Allocates a Normal, not pinned, GCHandle, which keeps obj reachable while the handle
		/// exists. Null maps to 0 so callers can test for absence. Two calls on the same object
		/// return two different handle values.
		/// </summary>
		static long InternalGetHandle(object obj)
        {
			if (obj == null)
	            return 0;
			return (long)(IntPtr)GCHandle.Alloc(obj);
		}
		
		/// <summary>
		/// Reverses InternalGetHandle by reading the long back as a pointer and returning the
		/// handle's target. Zero maps to null without touching GCHandle.
		/// </summary>
		static object InternalGetObjectFromHandle(long handle)
        {
			IntPtr ptr = (IntPtr)handle;
			if (ptr == IntPtr.Zero)
	            return null;
			return GCHandle.FromIntPtr(ptr).Target;
		}
        

        public static long CurveDisplay_Create1()
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.CurveDisplay()); 
        }
        
        /// <summary>
        /// style and pointShape are cast to DashStyle and LogPlotPointStyle with no range check,
        /// and numericPointAppearance is a handle that may be zero to pass null. curveColour is a
        /// Win32 value whose low byte is red, so 255 (0x0000FF) becomes opaque red.
        /// </summary>
        public static long CurveDisplay_Create2(ref int thickness, ref int style, ref bool isBlocked, ref int curveColour, ref bool plotAsPoints, ref int pointShape, ref long numericPointAppearance, ref string styleName)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.CurveDisplay(thickness, (DashStyle)style, isBlocked, ColorTranslator.FromWin32(curveColour), plotAsPoints, (LogPlotPointStyle)pointShape, (FENVITEC.IP.API.UI.LogPlot.NumericPointFormat)InternalGetObjectFromHandle(numericPointAppearance), styleName)); 
        }
        
        /// <summary>
        /// The curve handle is resolved and cast to ICurve, so zero passes null to the constructor.
        /// </summary>
        public static long CurveDisplay_Create3(ref long curve)
        {
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.CurveDisplay((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve))); 
        }
        
        public static int CurveDisplay_get_Thickness(ref long instance)
        {
            return InternalGetInstance(instance).Thickness; 
        }
        
        public static void CurveDisplay_set_Thickness(ref long instance, ref int value)
        {
            InternalGetInstance(instance).Thickness = value; 
        }
        
        public static int CurveDisplay_get_Style(ref long instance)
        {
            // Returns the DashStyle's underlying integer, the same numbering that set_Style
            // accepts.
            return (int)InternalGetInstance(instance).Style; 
        }
        
        public static void CurveDisplay_set_Style(ref long instance, ref int value)
        {
            InternalGetInstance(instance).Style = (DashStyle)value; 
        }
        
        public static int CurveDisplay_get_CurveColor(ref long instance)
        {
            // ToWin32 packs red, green and blue as 0x00BBGGRR and drops alpha. For example, red 0,
            // green 128, blue 255 reads as 0xFF8000 (16744448). Writing that value back through
            // set_CurveColor gives an opaque colour, because FromWin32 sets alpha to 255.
            return ColorTranslator.ToWin32(InternalGetInstance(instance).CurveColor); 
        }
        
        public static void CurveDisplay_set_CurveColor(ref long instance, ref int value)
        {
            InternalGetInstance(instance).CurveColor = ColorTranslator.FromWin32(value); 
        }
        
        public static bool CurveDisplay_get_PlotAsPoints(ref long instance)
        {
            return InternalGetInstance(instance).PlotAsPoints; 
        }
        
        public static void CurveDisplay_set_PlotAsPoints(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).PlotAsPoints = value; 
        }
        
        public static int CurveDisplay_get_PointShape(ref long instance)
        {
            return (int)InternalGetInstance(instance).PointShape; 
        }
        
        public static void CurveDisplay_set_PointShape(ref long instance, ref int value)
        {
            InternalGetInstance(instance).PointShape = (LogPlotPointStyle)value; 
        }


        public static long CurveDisplay_get_NumericPointAppearance(ref long instance)
        {
            // Allocates a new handle on every call, even when the NumericPointFormat is the same
            // object, so equal objects can come back as different longs; a null property yields 0.
            return InternalGetHandle(InternalGetInstance(instance).NumericPointAppearance); 
        }
        
        public static void CurveDisplay_set_NumericPointAppearance(ref long instance, ref long value)
        {
            // A zero handle sets the property to null, and a handle to anything other than a
            // NumericPointFormat throws InvalidCastException.
            InternalGetInstance(instance).NumericPointAppearance = (FENVITEC.IP.API.UI.LogPlot.NumericPointFormat)InternalGetObjectFromHandle(value); 
        }

        public static bool CurveDisplay_get_IsBlocked(ref long instance)
        {
            return InternalGetInstance(instance).IsBlocked; 
        }
        
        public static void CurveDisplay_set_IsBlocked(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).IsBlocked = value; 
        }
        
        public static string CurveDisplay_get_StyleName(ref long instance)
        {
            return InternalGetInstance(instance).StyleName; 
        }
        
        public static void CurveDisplay_set_StyleName(ref long instance, ref string value)
        {
            InternalGetInstance(instance).StyleName = value; 
        }

        public static int CurveDisplay_get_XIndex(ref long instance)
        {
            return InternalGetInstance(instance).XIndex; 
        }
        
        public static void CurveDisplay_set_XIndex(ref long instance, ref int value)
        {
            InternalGetInstance(instance).XIndex = value; 
        }
        
        public static bool CurveDisplay_get_Visible(ref long instance)
        {
            return InternalGetInstance(instance).Visible; 
        }
        
        public static void CurveDisplay_set_Visible(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).Visible = value; 
        }
        
    }
}
