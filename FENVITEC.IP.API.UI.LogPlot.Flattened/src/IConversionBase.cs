/*
 * Lets code that holds an IConversionBase as a 64-bit GCHandle number read its Name.
 * InternalGetInstance turns the number back into the object, with 0 giving null, and the public
 * method forwards to the property.
 */
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IConversionBase
    {
        private static global::FENVITEC.IP.API.IConversionBase InternalGetInstance(Int64 instance)
        {
            if (instance == 0L)
            {
                return null;
            }
            object objectfromhandle = InternalGetObjectFromHandle(instance);
            return (global::FENVITEC.IP.API.IConversionBase)objectfromhandle;
        }

        private static Int64 InternalGetHandle(System.Object obj)
        {
            if (obj == null)
            {
                return 0L;
            }
            return (Int64)((IntPtr)GCHandle.Alloc(obj));
        }

        private static System.Object InternalGetObjectFromHandle(Int64 handle)
        {
            IntPtr intptr = (IntPtr)handle;
            if (intptr == System.IntPtr.Zero)
            {
                return null;
            }
            GCHandle gchandle = GCHandle.FromIntPtr(intptr);
            return gchandle.Target;
        }

        /// <summary>
        /// instance must be a non-zero handle to an IConversionBase. A value of 0 yields null, and
        /// the property access then throws NullReferenceException.
        /// </summary>
        public static System.String IConversionBase_get_Name(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IConversionBase iconversionbase = InternalGetInstance(instance);
            return iconversionbase.Name;
        }
    }
}
