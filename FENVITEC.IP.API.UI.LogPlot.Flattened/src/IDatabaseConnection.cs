/*
 * Lets code outside the managed runtime drive a FENVITEC.IP.API.IDatabaseConnection: it can check
 * and create the database, move settings to and from command-line text, and read or write paths,
 * alias, ID and last-opened date. Each public method resolves instance through InternalGetInstance
 * and makes one call on the target. Strings and Booleans pass straight back, objects become new
 * handles, and DateTime travels as its ToBinary form. The class keeps no state of its own, so all
 * state shared between calls lives in the target object behind the handle.
 */
using FENVITEC.IP.API;
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    /// <summary>
    /// Flat static wrappers over FENVITEC.IP.API.IDatabaseConnection for unmanaged callers; every
    /// object crosses the boundary as a GCHandle value held in an Int64, and zero stands for null.
    /// </summary>
    public class IDatabaseConnection
    {
        /// <summary>
        /// A zero instance returns null, so the public method that called this then throws
        /// NullReferenceException at its member access. A handle whose target is not an
        /// IDatabaseConnection throws InvalidCastException at the cast.
        /// </summary>
        private static FENVITEC.IP.API.IDatabaseConnection InternalGetInstance(System.Int64 instance)
        {
            if (instance == 0/*IntPtr.Zero*/) return null;
            return (FENVITEC.IP.API.IDatabaseConnection)InternalGetObjectFromHandle(instance);
        }

        /// <summary>
        /// GCHandle.Alloc with no type argument makes a normal handle, which keeps obj reachable
        /// for the garbage collector while the handle exists. A fresh handle is made on every call.
        /// </summary>
        private static System.Int64 InternalGetHandle(Object obj)
        {
            if (obj == null) return 0/*IntPtr.Zero*/;
            GCHandle handle = GCHandle.Alloc(obj);
            return (System.Int64)GCHandle.ToIntPtr(handle);
        }

        /// <summary>
        /// Reverses InternalGetHandle: GCHandle.FromIntPtr rebuilds the handle from its integer
        /// value, and Target gives back the object it refers to.
        /// </summary>
        private static Object InternalGetObjectFromHandle(System.Int64 handle)
        {
            IntPtr val = (IntPtr)handle;
            if (val == IntPtr.Zero) return null;
            GCHandle gCHandle = GCHandle.FromIntPtr(val);
            return gCHandle.Target;
        }


        /// <summary>
        /// errorMessage is declared ref but passed as out, so whatever the caller put in it is
        /// ignored and replaced by the target's message.
        /// </summary>
        public static System.Boolean IDatabaseConnection_IsConnectionValid(ref System.Int64 instance, ref System.String errorMessage)
        {
            return InternalGetInstance(instance).IsConnectionValid(out errorMessage);
        }

        /// <summary>
        /// The Boolean carries the outcome, and errorMessage is overwritten the same way as in
        /// IsConnectionValid.
        /// </summary>
        public static System.Boolean IDatabaseConnection_CreateDatabase(ref System.Int64 instance, ref System.String errorMessage)
        {
            return InternalGetInstance(instance).CreateDatabase(out errorMessage);
        }

        public static System.Boolean IDatabaseConnection_PopulateFromCommandLineArguments1(ref System.Int64 instance, ref System.String commandLineArguments)
        {
            return InternalGetInstance(instance).PopulateFromCommandLineArguments(commandLineArguments);
        }

        public static System.String IDatabaseConnection_GenerateCommandLineArguments(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).GenerateCommandLineArguments();
        }

        public static System.Boolean IDatabaseConnection_AreCommandLineArgumentsEquivalent(ref System.Int64 instance, ref System.String commandLineArguments)
        {
            return InternalGetInstance(instance).AreCommandLineArgumentsEquivalent(commandLineArguments);
        }

        /// <summary>
        /// options is an output: after the call it holds a new handle to the parsed post-connect
        /// options, or 0 when the target gave null. If the call throws, options keeps its old
        /// value, because the assignment comes after the call.
        /// </summary>
        public static System.Boolean IDatabaseConnection_PopulateFromCommandLineArguments2(ref System.Int64 instance, ref System.String commandLineArguments, ref System.Int64 options)
        {
            FENVITEC.IP.API.IDatabaseConnectionPostConnectOptions postConnectOptions;
            var result = InternalGetInstance(instance).PopulateFromCommandLineArguments(commandLineArguments, out postConnectOptions);
            options = InternalGetHandle(postConnectOptions);
            return result;
        }

        /// <summary>
        /// Returns the parsed options as a new handle rather than through a ref parameter; 0 means
        /// the target returned null.
        /// </summary>
        public static System.Int64 IDatabaseConnection_ParsePostConnectOptionsFromCommandLineArguments(ref System.Int64 instance, ref System.String commandLineArguments)
        {
            return InternalGetHandle(InternalGetInstance(instance).ParsePostConnectOptionsFromCommandLineArguments(commandLineArguments));
        }

        public static System.Boolean IDatabaseConnection_LoadPreviousSession(ref System.Int64 instance, ref System.Int64 options)
        {
            // options must be 0 or a handle whose target is an
            // IDatabaseConnectionPostConnectOptions, such as one written by
            // PopulateFromCommandLineArguments2. A value of 0 passes null to LoadPreviousSession.
            return InternalGetInstance(instance).LoadPreviousSession((FENVITEC.IP.API.IDatabaseConnectionPostConnectOptions)InternalGetObjectFromHandle(options));
        }

        public static System.String IDatabaseConnection_get_ConnectionString(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).ConnectionString;
        }

        public static void IDatabaseConnection_set_ConnectionString(ref System.Int64 instance, ref System.String value)
        {
            InternalGetInstance(instance).ConnectionString = (System.String)value;
        }

        public static System.String IDatabaseConnection_get_DatabasePath(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).DatabasePath;
        }

        public static System.String IDatabaseConnection_get_SavePath(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).SavePath;
        }

        public static void IDatabaseConnection_set_SavePath(ref System.Int64 instance, ref System.String value)
        {
            InternalGetInstance(instance).SavePath = (System.String)value;
        }

        public static System.String IDatabaseConnection_get_LoadPath(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).LoadPath;
        }

        public static void IDatabaseConnection_set_LoadPath(ref System.Int64 instance, ref System.String value)
        {
            InternalGetInstance(instance).LoadPath = (System.String)value;
        }

        public static System.String IDatabaseConnection_get_FormulaPath(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).FormulaPath;
        }

        public static void IDatabaseConnection_set_FormulaPath(ref System.Int64 instance, ref System.String value)
        {
            InternalGetInstance(instance).FormulaPath = (System.String)value;
        }

        /// <summary>
        /// DateTime.ToBinary packs the ticks and the Kind into one Int64, so the caller should
        /// treat the value as opaque and hand it back only through the setter below.
        /// </summary>
        public static System.Int64 IDatabaseConnection_get_DateLastOpened(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).DateLastOpened.ToBinary();
        }

        public static void IDatabaseConnection_set_DateLastOpened(ref System.Int64 instance, ref System.Int64 value)
        {
            // FromBinary reverses ToBinary. A value outside the DateTime range throws
            // ArgumentException.
            InternalGetInstance(instance).DateLastOpened = System.DateTime.FromBinary(value);
        }

        public static System.String IDatabaseConnection_get_Alias(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).Alias;
        }

        public static void IDatabaseConnection_set_Alias(ref System.Int64 instance, ref System.String value)
        {
            InternalGetInstance(instance).Alias = (System.String)value;
        }

        public static System.String IDatabaseConnection_get_DisplayAlias(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).DisplayAlias;
        }

        public static System.Int32 IDatabaseConnection_get_ID(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).ID;
        }

        public static void IDatabaseConnection_set_ID(ref System.Int64 instance, ref System.Int32 value)
        {
            InternalGetInstance(instance).ID = (System.Int32)value;
        }

        public static System.String IDatabaseConnection_get_Description(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).Description;
        }

        public static System.String IDatabaseConnection_get_CommandLineSwitch(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).CommandLineSwitch;
        }

        public static System.Boolean IDatabaseConnection_get_SupportsCreatingDatabases(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).SupportsCreatingDatabases;
        }

        public static System.Boolean IDatabaseConnection_get_SupportsZoneSetBackups(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).SupportsZoneSetBackups;
        }


        /// <summary>
        /// Only the target is disposed; this method does not free the GCHandle behind instance, so
        /// that value still resolves to the disposed object. A target that does not implement
        /// IDisposable throws InvalidCastException.
        /// </summary>
        public static void IDatabaseConnection_Dispose(ref System.Int64 instance)
        {
            ((IDisposable)InternalGetInstance(instance)).Dispose();
        }


    }
}
