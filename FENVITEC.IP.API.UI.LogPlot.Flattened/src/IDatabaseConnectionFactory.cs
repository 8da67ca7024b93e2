/*
 * Turns a FENVITEC.IP.API.IDatabaseConnectionFactory handle into new connection objects, which it
 * creates from a database path, from a sequence of command-line arguments, or as demo data. Each
 * result returns as a new Int64 GCHandle. Zero stands for null in both directions, and the
 * factory's SupportsCreatingDatabases flag passes through as a Boolean.
 */
using FENVITEC.IP.API;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IDatabaseConnectionFactory
    {
        private static FENVITEC.IP.API.IDatabaseConnectionFactory InternalGetInstance(System.Int64 instance)
        {
            if (instance == 0/*IntPtr.Zero*/) return null;
            return (FENVITEC.IP.API.IDatabaseConnectionFactory)InternalGetObjectFromHandle(instance);
        }

        /// <summary>
        /// Each call allocates a new normal GCHandle, which keeps obj alive while it exists; null
        /// gives 0.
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


        public static System.Int64 IDatabaseConnectionFactory_CreateFileBasedDatabaseConnection(ref System.Int64 instance, ref System.String databasePath)
        {
            return InternalGetHandle(InternalGetInstance(instance).CreateFileBasedDatabaseConnection(databasePath));
        }

        public static System.Int64 IDatabaseConnectionFactory_CreateConnectionFromCommandLineArguments1(ref System.Int64 instance, ref System.Int64 commandLineArguments)
        {
            // commandLineArguments is itself a handle whose target must implement
            // IEnumerable<string>, otherwise the cast throws InvalidCastException. A value of 0
            // passes null to the factory.
            return InternalGetHandle(InternalGetInstance(instance).CreateConnectionFromCommandLineArguments((IEnumerable<string>)InternalGetObjectFromHandle(commandLineArguments)));
        }

        /// <summary>
        /// Two results leave this method: the connection handle as the return value, and the
        /// options handle written into options, which is 0 for a null options object. options is
        /// set only after the factory call returns.
        /// </summary>
        public static System.Int64 IDatabaseConnectionFactory_CreateConnectionFromCommandLineArguments2(ref System.Int64 instance, ref System.Int64 commandLineArguments, ref System.Int64 options)
        {
            FENVITEC.IP.API.IDatabaseConnectionPostConnectOptions postConnectOptions;
            var connection = InternalGetInstance(instance).CreateConnectionFromCommandLineArguments((IEnumerable<string>)InternalGetObjectFromHandle(commandLineArguments), out postConnectOptions);
            options = InternalGetHandle(postConnectOptions);
            return InternalGetHandle(connection);
        }

        public static System.Int64 IDatabaseConnectionFactory_CreateDemoDataConnection(ref System.Int64 instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).CreateDemoDataConnection());
        }

        public static System.Boolean IDatabaseConnectionFactory_get_SupportsCreatingDatabases(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).SupportsCreatingDatabases;
        }


    }
}
