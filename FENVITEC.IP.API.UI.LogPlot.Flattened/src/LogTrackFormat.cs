/*
 * Exposes a LogTrackFormat object through numeric GCHandle values, using the same handle scheme as
 * the plot and track functions. LogTrackFormat_Create builds a new instance and returns its
 * handle. The getter and setter pairs then read and write LogDecades, LogStart and LogMinor on the
 * object that handle refers to.
 */
namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    using System;
    using System.Runtime.InteropServices;
    using FENVITEC.IP.Units;

    public class LogTrackFormat
    {
        /// <summary>
        /// Returns null for 0, so calling a getter or setter with an instance of 0 throws
        /// NullReferenceException.
        /// </summary>
        private static FENVITEC.IP.API.UI.LogPlot.LogTrackFormat InternalGetInstance(long instance)
        {
            if (instance == 0)
                return null;
            return (FENVITEC.IP.API.UI.LogPlot.LogTrackFormat)InternalGetObjectFromHandle(instance);
        }

        private static long InternalGetHandle(object obj)
        {
            if (obj == null)
                return 0;
            return (long)(IntPtr)GCHandle.Alloc(obj);
        }

        private static object InternalGetObjectFromHandle(long handle)
        {
            IntPtr obj = (IntPtr)handle;
            if (obj == IntPtr.Zero)
                return null;
            return GCHandle.FromIntPtr(obj).Target;
        }

        public static long LogTrackFormat_Create()
        {
            // This is the only function here that needs no existing handle. Its result is the
            // instance argument for every getter and setter, and it stays allocated because
            // nothing here frees it.
            return InternalGetHandle(new FENVITEC.IP.API.UI.LogPlot.LogTrackFormat());
        }

        public static int LogTrackFormat_get_LogDecades(ref long instance)
        {
            return InternalGetInstance(instance).LogDecades;
        }

        public static void LogTrackFormat_set_LogDecades(ref long instance, ref int value)
        {
            // The int is stored as given, so any value reaches LogDecades without a range check in
            // this code.
            InternalGetInstance(instance).LogDecades = value;
        }

        public static float LogTrackFormat_get_LogStart(ref long instance)
        {
            return InternalGetInstance(instance).LogStart;
        }

        public static void LogTrackFormat_set_LogStart(ref long instance, ref float value)
        {
            InternalGetInstance(instance).LogStart = value;
        }

        public static bool LogTrackFormat_get_LogMinor(ref long instance)
        {
            return InternalGetInstance(instance).LogMinor;
        }

        public static void LogTrackFormat_set_LogMinor(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).LogMinor = value;
        }
    }
}
