/*
 * Gives unmanaged callers the same connection operations as the IDatabaseConnection wrappers, for
 * an object resolved as FENVITEC.IP.API.IFileBasedDatabaseConnection. Each method casts the
 * resolved object to FENVITEC.IP.API.IDatabaseConnection and calls the member declared there. As a
 * result, any handle that works here also passes the cast in the IDatabaseConnection wrappers.
 * Results cross back as strings, Booleans, Int64 DateTime binary values or new GCHandle values,
 * and the class holds no state between calls.
 */
using FENVITEC.IP.API;
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IFileBasedDatabaseConnection
    {
        /// <summary>
        /// Zero yields null, and casting null to IDatabaseConnection still yields null, so the
        /// member call after it throws NullReferenceException. A target of another type throws
        /// InvalidCastException here.
        /// </summary>
        private static FENVITEC.IP.API.IFileBasedDatabaseConnection InternalGetInstance(System.Int64 instance)
        {
            if (instance == 0/*IntPtr.Zero*/) return null;
            return (FENVITEC.IP.API.IFileBasedDatabaseConnection)InternalGetObjectFromHandle(instance);
        }

        /// <summary>
        /// A normal GCHandle is allocated on every call and keeps obj alive while it exists, so
        /// repeated calls for one object return distinct values.
        /// </summary>
        private static System.Int64 InternalGetHandle(Object obj)
        {
            if (obj == null) return 0/*IntPtr.Zero*/;
            GCHandle handle = GCHandle.Alloc(obj);
            return (System.Int64)GCHandle.ToIntPtr(handle);
        }

        /// <summary>
        /// Rebuilds the GCHandle from its integer form with FromIntPtr and returns its Target.
        /// </summary>
        private static Object InternalGetObjectFromHandle(System.Int64 handle)
        {
            IntPtr val = (IntPtr)handle;
            if (val == IntPtr.Zero) return null;
            GCHandle gCHandle = GCHandle.FromIntPtr(val);
            return gCHandle.Target;
        }


        public static System.Boolean IFileBasedDatabaseConnection_IsConnectionValid(ref System.Int64 instance, ref System.String errorMessage)
        {
            // The explicit cast selects IDatabaseConnection's IsConnectionValid, which also
            // reaches an explicit interface implementation. errorMessage is written through out,
            // discarding its input value.
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).IsConnectionValid(out errorMessage);
        }

        public static System.Boolean IFileBasedDatabaseConnection_CreateDatabase(ref System.Int64 instance, ref System.String errorMessage)
        {
            // errorMessage is overwritten in the same way as in IsConnectionValid.
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).CreateDatabase(out errorMessage);
        }

        public static System.Boolean IFileBasedDatabaseConnection_PopulateFromCommandLineArguments1(ref System.Int64 instance, ref System.String commandLineArguments)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).PopulateFromCommandLineArguments(commandLineArguments);
        }

        public static System.String IFileBasedDatabaseConnection_GenerateCommandLineArguments(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).GenerateCommandLineArguments();
        }

        public static System.Boolean IFileBasedDatabaseConnection_AreCommandLineArgumentsEquivalent(ref System.Int64 instance, ref System.String commandLineArguments)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).AreCommandLineArgumentsEquivalent(commandLineArguments);
        }

        /// <summary>
        /// options receives a new handle to the parsed options, or 0 for null. It is assigned only
        /// after PopulateFromCommandLineArguments returns, so an exception leaves it unchanged.
        /// </summary>
        public static System.Boolean IFileBasedDatabaseConnection_PopulateFromCommandLineArguments2(ref System.Int64 instance, ref System.String commandLineArguments, ref System.Int64 options)
        {
            FENVITEC.IP.API.IDatabaseConnectionPostConnectOptions postConnectOptions;
            var result = ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).PopulateFromCommandLineArguments(commandLineArguments, out postConnectOptions);
            options = InternalGetHandle(postConnectOptions);
            return result;
        }

        public static System.Int64 IFileBasedDatabaseConnection_ParsePostConnectOptionsFromCommandLineArguments(ref System.Int64 instance, ref System.String commandLineArguments)
        {
            // Returns the options as a handle instead; 0 when the target gives null.
            return InternalGetHandle(((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).ParsePostConnectOptionsFromCommandLineArguments(commandLineArguments));
        }

        public static System.Boolean IFileBasedDatabaseConnection_LoadPreviousSession(ref System.Int64 instance, ref System.Int64 options)
        {
            // options must be 0 or a handle to an IDatabaseConnectionPostConnectOptions, for
            // example one written by PopulateFromCommandLineArguments2 above. A value of 0 passes
            // null.
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).LoadPreviousSession((FENVITEC.IP.API.IDatabaseConnectionPostConnectOptions)InternalGetObjectFromHandle(options));
        }

        public static System.String IFileBasedDatabaseConnection_get_ConnectionString(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).ConnectionString;
        }

        /// <summary>
        /// The (System.String) cast leaves the value unchanged, and a null value is passed on as
        /// null.
        /// </summary>
        public static void IFileBasedDatabaseConnection_set_ConnectionString(ref System.Int64 instance, ref System.String value)
        {
            ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).ConnectionString = (System.String)value;
        }

        /// <summary>
        /// DatabasePath has no setter wrapper here; of the path properties, only SavePath, LoadPath
        /// and FormulaPath can be written.
        /// </summary>
        public static System.String IFileBasedDatabaseConnection_get_DatabasePath(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).DatabasePath;
        }

        public static System.String IFileBasedDatabaseConnection_get_SavePath(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).SavePath;
        }

        public static void IFileBasedDatabaseConnection_set_SavePath(ref System.Int64 instance, ref System.String value)
        {
            ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).SavePath = (System.String)value;
        }

        public static System.String IFileBasedDatabaseConnection_get_LoadPath(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).LoadPath;
        }

        public static void IFileBasedDatabaseConnection_set_LoadPath(ref System.Int64 instance, ref System.String value)
        {
            ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).LoadPath = (System.String)value;
        }

        public static System.String IFileBasedDatabaseConnection_get_FormulaPath(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).FormulaPath;
        }

        public static void IFileBasedDatabaseConnection_set_FormulaPath(ref System.Int64 instance, ref System.String value)
        {
            ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).FormulaPath = (System.String)value;
        }

        public static System.Int64 IFileBasedDatabaseConnection_get_DateLastOpened(ref System.Int64 instance)
        {
            // DateTime.ToBinary stores ticks and Kind in one Int64; pass the value back unchanged
            // to set_DateLastOpened.
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).DateLastOpened.ToBinary();
        }

        /// <summary>
        /// FromBinary throws ArgumentException for values outside the DateTime range.
        /// </summary>
        public static void IFileBasedDatabaseConnection_set_DateLastOpened(ref System.Int64 instance, ref System.Int64 value)
        {
            ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).DateLastOpened = System.DateTime.FromBinary(value);
        }

        public static System.String IFileBasedDatabaseConnection_get_Alias(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).Alias;
        }

        public static void IFileBasedDatabaseConnection_set_Alias(ref System.Int64 instance, ref System.String value)
        {
            ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).Alias = (System.String)value;
        }

        /// <summary>
        /// DisplayAlias is read-only here, while Alias above has a setter.
        /// </summary>
        public static System.String IFileBasedDatabaseConnection_get_DisplayAlias(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).DisplayAlias;
        }

        public static System.Int32 IFileBasedDatabaseConnection_get_ID(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).ID;
        }

        public static void IFileBasedDatabaseConnection_set_ID(ref System.Int64 instance, ref System.Int32 value)
        {
            ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).ID = (System.Int32)value;
        }

        public static System.String IFileBasedDatabaseConnection_get_Description(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).Description;
        }

        public static System.String IFileBasedDatabaseConnection_get_CommandLineSwitch(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).CommandLineSwitch;
        }

        /// <summary>
        /// Reports the connection's own SupportsCreatingDatabases, not the same-named property that
        /// IDatabaseConnectionFactory reads from the factory.
        /// </summary>
        public static System.Boolean IFileBasedDatabaseConnection_get_SupportsCreatingDatabases(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).SupportsCreatingDatabases;
        }

        public static System.Boolean IFileBasedDatabaseConnection_get_SupportsZoneSetBackups(ref System.Int64 instance)
        {
            return ((FENVITEC.IP.API.IDatabaseConnection)InternalGetInstance(instance)).SupportsZoneSetBackups;
        }


        /// <summary>
        /// Disposes the target through IDisposable without freeing the GCHandle behind instance, so
        /// that value still resolves to the disposed object afterwards. A target lacking
        /// IDisposable throws InvalidCastException.
        /// </summary>
        public static void IFileBasedDatabaseConnection_Dispose(ref System.Int64 instance)
        {
            ((IDisposable)InternalGetInstance(instance)).Dispose();
        }


    }
}
