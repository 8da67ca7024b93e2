/*
 * Exposes construction, service lookup and Exit of FENVITEC.IP.API.FenleVexAPI as static methods
 * that take and return Int64 GCHandle values instead of object references. A caller first gets a
 * value from FenleVexAPI_Create1 or FenleVexAPI_Create2. It then passes that value by ref as
 * instance to the other methods, which resolve it back to the object before calling it.
 */
using FENVITEC.IP.API;
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class FenleVexAPI
    {
        private static FENVITEC.IP.API.FenleVexAPI InternalGetInstance(System.Int64 instance)
        {
            // Zero maps to null, so the member call that follows in the public methods then throws
            // NullReferenceException.
            if (instance == 0/*IntPtr.Zero*/) return null;
            return (FENVITEC.IP.API.FenleVexAPI)InternalGetObjectFromHandle(instance);
        }

        /// <summary>
        /// Each call allocates a new handle, so wrapping the same object twice gives two different
        /// values.
        /// </summary>
        private static System.Int64 InternalGetHandle(Object obj)
        {
            if (obj == null) return 0/*IntPtr.Zero*/;
            GCHandle handle = GCHandle.Alloc(obj);
            return (System.Int64)GCHandle.ToIntPtr(handle);
        }

        private static Object InternalGetObjectFromHandle(System.Int64 handle)
        {
            IntPtr val = (IntPtr)handle;
            if (val == IntPtr.Zero) return null;
            GCHandle gCHandle = GCHandle.FromIntPtr(val);
            return gCHandle.Target;
        }


        public static System.Int64 FenleVexAPI_GetService2(ref System.Int64 instance, ref System.String name)
        {
            // The service is wrapped in a new handle, and a null service comes back as 0.
            return InternalGetHandle(InternalGetInstance(instance).GetService(name));
        }

        public static void FenleVexAPI_Exit(ref System.Int64 instance)
        {
            InternalGetInstance(instance).Exit();
        }


        public static System.Int64 FenleVexAPI_Create1()
        {
            return InternalGetHandle(new FENVITEC.IP.API.FenleVexAPI());
        }

        /// <summary>
        /// path is passed straight to the constructor; its meaning is set by FenleVexAPI.
        /// </summary>
        public static System.Int64 FenleVexAPI_Create2(ref System.String path)
        {
            return InternalGetHandle(new FENVITEC.IP.API.FenleVexAPI(path));
        }


    }
}
