/*
 * Lets code outside the runtime call a path-resolution service through static functions that take
 * the service's GCHandle value as a 64-bit integer passed by reference. Each export turns that
 * number back into the service with InternalGetInstance and turns any well or resolver handle
 * argument back into an object with InternalGetObjectFromHandle. It copies the remaining
 * by-reference arguments into locals and forwards them to one member of the service. Result
 * strings are returned directly. The caller owns every handle it passes and must keep each one
 * allocated for as long as these exports may receive it.
 */
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    /// <summary>
    /// Flat exports for the file-path service. They resolve well, plot, formula, project and
    /// profile locations and get or set the current paths and session names.
    /// </summary>
    public class IFilePath
    {
        /// <summary>
        /// A zero instance yields null, so each export throws NullReferenceException on it. None of
        /// these exports returns a handle. Strings cross directly.
        /// </summary>
        private static global::FENVITEC.IP.API.Services.IFilePath InternalGetInstance(Int64 instance)
        {
            // Zero is the null marker in every export, and it is caught here before any handle
            // lookup is attempted.
            if (instance == 0L)
            {
                return null;
            }
            object objectfromhandle = InternalGetObjectFromHandle(instance);
            // The cast throws InvalidCastException when a live handle holds some other object, for
            // example a well handle passed in the instance slot.
            return (global::FENVITEC.IP.API.Services.IFilePath)objectfromhandle;
        }

        private static Int64 InternalGetHandle(System.Object obj)
        {
            if (obj == null)
            {
                return 0L;
            }
            // GCHandle.Alloc without a type argument makes a Normal handle, which keeps obj alive
            // until Free is called. The IntPtr is widened to Int64 so one signature fits both
            // 32-bit and 64-bit processes.
            return (Int64)((IntPtr)GCHandle.Alloc(obj));
        }

        private static System.Object InternalGetObjectFromHandle(Int64 handle)
        {
            // In a 32-bit process, converting an Int64 outside the 32-bit range to IntPtr throws
            // OverflowException.
            IntPtr intptr = (IntPtr)handle;
            if (intptr == System.IntPtr.Zero)
            {
                return null;
            }
            // A non-zero value is not checked here, so callers must pass only handles that were
            // allocated and not yet freed.
            GCHandle gchandle = GCHandle.FromIntPtr(intptr);
            return gchandle.Target;
        }

        /// <summary>
        /// A zero well handle is passed to GetWellSavePath as null.
        /// </summary>
        public static System.String IFilePath_GetWellSavePath(ref Int64 instance, ref Int64 well)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            // Casting null succeeds, so a zero well becomes null. A handle to a non-well object
            // throws InvalidCastException here, before the service is called.
            global::FENVITEC.IP.API.IWell well2 = (global::FENVITEC.IP.API.IWell)InternalGetObjectFromHandle(well);
            return ifilepath.GetWellSavePath(well2);
        }

        public static System.String IFilePath_GetWellLoadPath(ref Int64 instance, ref Int64 well)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            // The well is the only input, so the load and save well exports differ only in which
            // service member they call.
            global::FENVITEC.IP.API.IWell well2 = (global::FENVITEC.IP.API.IWell)InternalGetObjectFromHandle(well);
            return ifilepath.GetWellLoadPath(well2);
        }

        /// <summary>
        /// The flag is copied into a local, so any change made by the service is not seen by the
        /// caller.
        /// </summary>
        public static System.String IFilePath_ResolveApplicationFilePath(ref Int64 instance, ref System.String filename, ref System.Boolean ignoreMissingProfileFolder)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            System.String filename2 = filename;
            System.Boolean ignoreMissingProfileFolder2 = ignoreMissingProfileFolder;
            return ifilepath.ResolveApplicationFilePath(filename2, ignoreMissingProfileFolder2);
        }

        public static System.String IFilePath_ResolveProtectionFilePath(ref Int64 instance, ref System.String filename)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            // Strings arrive by reference but are copied into locals, so the service never holds a
            // reference to the caller's variable and cannot replace the caller's string.
            System.String filename2 = filename;
            return ifilepath.ResolveProtectionFilePath(filename2);
        }

        public static System.String IFilePath_ResolvePlotFilePath(ref Int64 instance, ref System.String filename)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            System.String filename2 = filename;
            return ifilepath.ResolvePlotFilePath(filename2);
        }

        /// <summary>
        /// Overload that takes a resolver handle. A zero handle passes a null resolver, which
        /// should behave like the one-argument form only if the service treats null that way.
        /// </summary>
        public static System.String IFilePath_ResolvePlotFilePath2(ref Int64 instance, ref System.String filename, ref Int64 missingFolderResolver)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            System.String filename2 = filename;
            // Arguments are resolved in order. A bad resolver handle therefore throws
            // InvalidCastException before a zero instance would cause NullReferenceException on
            // the next line.
            global::FENVITEC.IP.API.Services.IMissingDefaultPlotFolderResolver missingFolderResolver2 = (global::FENVITEC.IP.API.Services.IMissingDefaultPlotFolderResolver)InternalGetObjectFromHandle(missingFolderResolver);
            // This export and the one-argument export call the same service method name. The
            // service overload is chosen by argument count, while the export needs the trailing 2
            // to have its own name.
            return ifilepath.ResolvePlotFilePath(filename2, missingFolderResolver2);
        }

        /// <summary>
        /// wellIndex is passed straight through, and its range is validated, if at all, by the
        /// service.
        /// </summary>
        public static System.String IFilePath_ResolveFormulaFilePath(ref Int64 instance, ref System.String name, ref System.Int32 wellIndex)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            System.String name2 = name;
            System.Int32 wellIndex2 = wellIndex;
            return ifilepath.ResolveFormulaFilePath(name2, wellIndex2);
        }

        /// <summary>
        /// ok is the only argument passed by reference into the service. Its result is written back
        /// to the caller's variable, unlike the flags in the other exports.
        /// </summary>
        public static System.String IFilePath_ResolveProjectFilePath(ref Int64 instance, ref System.String name, ref System.Boolean ok)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            System.String name2 = name;
            // Because ok is forwarded by reference, the service sees whatever value the caller put
            // in it on entry, as well as setting it on return.
            return ifilepath.ResolveProjectFilePath(name2, ref ok);
        }

        public static System.String IFilePath_ResolveWellLoadFilePath(ref Int64 instance, ref System.String filename, ref System.Int32 wellIndex)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            System.String filename2 = filename;
            System.Int32 wellIndex2 = wellIndex;
            // The index is forwarded unconverted, so it must follow whatever numbering the service
            // uses for well indices.
            return ifilepath.ResolveWellLoadFilePath(filename2, wellIndex2);
        }

        /// <summary>
        /// This variant takes a database number instead of a well index. Mixing the two up still
        /// compiles because both are Int32.
        /// </summary>
        public static System.String IFilePath_ResolveWellLoadFilePathWithDBNumber(ref Int64 instance, ref System.String filename, ref System.Int32 wellDatabaseNumber)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            System.String filename2 = filename;
            System.Int32 wellDatabaseNumber2 = wellDatabaseNumber;
            return ifilepath.ResolveWellLoadFilePathWithDBNumber(filename2, wellDatabaseNumber2);
        }

        public static System.String IFilePath_ResolveWellSaveFilePath(ref Int64 instance, ref System.String filename, ref System.Int32 wellNumber)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            System.String filename2 = filename;
            System.Int32 wellNumber2 = wellNumber;
            // The save export names its integer wellNumber, whereas the load export names it
            // wellIndex. Neither export converts the value, so the service receives it exactly as
            // given.
            return ifilepath.ResolveWellSaveFilePath(filename2, wellNumber2);
        }

        public static System.String IFilePath_ResolveWellSaveFilePathWithDBNumber(ref Int64 instance, ref System.String filename, ref System.Int32 wellDatabaseNumber)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            System.String filename2 = filename;
            System.Int32 wellDatabaseNumber2 = wellDatabaseNumber;
            return ifilepath.ResolveWellSaveFilePathWithDBNumber(filename2, wellDatabaseNumber2);
        }

        public static System.String IFilePath_get_ApplicationInstallationPath(ref Int64 instance)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            // This property, ApplicationProfilePath, DatabasePath and DatabaseUserPath have
            // getters only here. Of the path and name properties, only DefaultPlotFormatsPath,
            // SavePath, LoadPath, FormulaPath and the two session names have setter exports.
            return ifilepath.ApplicationInstallationPath;
        }

        public static System.String IFilePath_get_ApplicationProfilePath(ref Int64 instance)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            return ifilepath.ApplicationProfilePath;
        }

        public static System.String IFilePath_get_DefaultPlotFormatsPath(ref Int64 instance)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            return ifilepath.DefaultPlotFormatsPath;
        }

        /// <summary>
        /// The setter assigns without checks, so a null or relative path reaches the service as
        /// given.
        /// </summary>
        public static void IFilePath_set_DefaultPlotFormatsPath(ref Int64 instance, ref System.String value)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            ifilepath.DefaultPlotFormatsPath = value;
        }

        public static System.String IFilePath_get_DatabasePath(ref Int64 instance)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            return ifilepath.DatabasePath;
        }

        public static System.String IFilePath_get_DatabaseUserPath(ref Int64 instance)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            return ifilepath.DatabaseUserPath;
        }

        public static System.String IFilePath_get_SavePath(ref Int64 instance)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            return ifilepath.SavePath;
        }

        public static void IFilePath_set_SavePath(ref Int64 instance, ref System.String value)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            // SavePath and LoadPath are separate properties, so setting one here leaves the other
            // unchanged. The getter reads back from the service, so it returns whatever the
            // service stored.
            ifilepath.SavePath = value;
        }

        public static System.String IFilePath_get_LoadPath(ref Int64 instance)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            return ifilepath.LoadPath;
        }

        public static void IFilePath_set_LoadPath(ref Int64 instance, ref System.String value)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            ifilepath.LoadPath = value;
        }

        public static System.String IFilePath_get_FormulaPath(ref Int64 instance)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            return ifilepath.FormulaPath;
        }

        public static void IFilePath_set_FormulaPath(ref Int64 instance, ref System.String value)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            // ResolveFormulaFilePath is answered by the service. Whether a newly set FormulaPath
            // affects later resolutions therefore depends on the service.
            ifilepath.FormulaPath = value;
        }

        public static System.String IFilePath_get_SessionName(ref Int64 instance)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            return ifilepath.SessionName;
        }

        /// <summary>
        /// SessionName and LastLoadedSessionName are separate properties. Setting one does not
        /// update the other here.
        /// </summary>
        public static void IFilePath_set_SessionName(ref Int64 instance, ref System.String value)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            ifilepath.SessionName = value;
        }

        public static System.String IFilePath_get_LastLoadedSessionName(ref Int64 instance)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            return ifilepath.LastLoadedSessionName;
        }

        public static void IFilePath_set_LastLoadedSessionName(ref Int64 instance, ref System.String value)
        {
            global::FENVITEC.IP.API.Services.IFilePath ifilepath = InternalGetInstance(instance);
            // The value is read from the by-reference parameter once, during the assignment. Later
            // changes to the caller's variable do not reach the service.
            ifilepath.LastLoadedSessionName = value;
        }
    }
}
