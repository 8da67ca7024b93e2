/*
 * Gets database objects from a FENVITEC.IP.API.IDatabaseFactory handle in one of three ways: built
 * from a path, built from a connection handle, or the one the factory reports as connected. Each
 * result is returned as a new Int64 GCHandle, with 0 standing for null.
 */
using FENVITEC.IP.API;
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IDatabaseFactory
    {
        private static FENVITEC.IP.API.IDatabaseFactory InternalGetInstance(System.Int64 instance)
        {
            if (instance == 0/*IntPtr.Zero*/) return null;
            return (FENVITEC.IP.API.IDatabaseFactory)InternalGetObjectFromHandle(instance);
        }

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


        public static System.Int64 IDatabaseFactory_CreateDatabase1(ref System.Int64 instance, ref System.String databasePath)
        {
            return InternalGetHandle(InternalGetInstance(instance).CreateDatabase(databasePath));
        }

        public static System.Int64 IDatabaseFactory_CreateDatabase2(ref System.Int64 instance, ref System.Int64 connection)
        {
            // connection must be 0 or a handle whose target is a
            // FENVITEC.IP.API.IDatabaseConnection. A value of 0 passes null, and any other target
            // type throws InvalidCastException.
            return InternalGetHandle(InternalGetInstance(instance).CreateDatabase((FENVITEC.IP.API.IDatabaseConnection)InternalGetObjectFromHandle(connection)));
        }

        public static System.Int64 IDatabaseFactory_GetConnectedDatabase(ref System.Int64 instance)
        {
            // Every call wraps the result in a new handle, so two calls give different values even
            // when the factory returns the same object.
            return InternalGetHandle(InternalGetInstance(instance).GetConnectedDatabase());
        }


    }
}
