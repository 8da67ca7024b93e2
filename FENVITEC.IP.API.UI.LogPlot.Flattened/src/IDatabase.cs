/*
 * Flattens an API database object into static methods keyed by long GCHandle values, covering
 * connection, connect-event subscription, well creation, loading, saving and closing, and the
 * active well. Each wrapper resolves its instance, where 0 throws NullReferenceException, and
 * forwards the call. Object arguments are resolved from handles, with 0 passing null, and object
 * results are wrapped in new handles. Collections of wells are passed in as a single handle to an
 * IEnumerable<IWell>.
 */
using System;
using System.Linq;
using FENVITEC.IP.API;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    /// <summary>
    /// The class has no fields, so connection and well state live only in the wrapped database.
    /// </summary>
    public class IDatabase
    {
        private static FENVITEC.IP.API.IDatabase InternalGetInstance(long instance)
        {
            if (instance == 0)
                return null;
            return ((FENVITEC.IP.API.IDatabase)(InternalGetObjectFromHandle(instance)));
        }
        private static long InternalGetHandle(object obj)
        {
            if (obj == null)
                return 0;
            return ((long)(((IntPtr)(GCHandle.Alloc(obj)))));
        }
        private static object InternalGetObjectFromHandle(long handle)
        {
            IntPtr ptr = ((IntPtr)(handle));
            if (ptr == IntPtr.Zero)
                return null;
            return ((GCHandle.FromIntPtr(ptr)).Target);
        }
        /// <summary>
        /// Connect1 calls the parameterless Connect, and Connect2 passes prompt to the overload
        /// that takes it.
        /// </summary>
        public static bool IDatabase_Connect1(
                    ref long instance)
        {
            return InternalGetInstance(instance).Connect();
        }
        public static bool IDatabase_Connect2(
                    ref long instance,
                    ref bool prompt)
        {
            return InternalGetInstance(instance).Connect(prompt);
        }
        public static bool IDatabase_Close(ref long instance, ref bool prompt)
        {
            return InternalGetInstance(instance).Close(prompt);
        }
        /// <summary>
        /// eventHandler must be a handle to an EventHandler delegate. For removal, any handle that
        /// resolves to the same delegate object yields that object, even if it is a different
        /// handle from the one used to add it.
        /// </summary>
        public static void IDatabase_AddOnConnect(ref long instance, ref long eventHandler)
        {
            InternalGetInstance(instance).AddOnConnect(((EventHandler)(InternalGetObjectFromHandle(eventHandler))));
        }
        public static void IDatabase_RemoveOnConnect(ref long instance, ref long eventHandler)
        {
            InternalGetInstance(instance).RemoveOnConnect(((EventHandler)(InternalGetObjectFromHandle(eventHandler))));
        }
        public static void IDatabase_ProcessDatabaseConnectionPostConnectOptions(ref long instance, ref long options)
        {
            InternalGetInstance(instance).ProcessDatabaseConnectionPostConnectOptions(((FENVITEC.IP.API.IDatabaseConnectionPostConnectOptions)(InternalGetObjectFromHandle(options))));
        }
        public static long IDatabase_NewWell1(ref long instance, ref string wellName)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewWell(wellName))));
        }
        public static long IDatabase_NewWell2(ref long instance, ref string wellName, ref bool setToActiveWell)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).NewWell(wellName, setToActiveWell))));
        }
        public static bool IDatabase_SaveAllWells(ref long instance)
        {
            return InternalGetInstance(instance).SaveAllWells();
        }
        /// <summary>
        /// wells must be a handle to an IEnumerable&lt;IWell&gt;, such as an IWell[] or a
        /// List&lt;IWell&gt;; a handle to any other type throws InvalidCastException.
        /// </summary>
        public static bool IDatabase_SaveWells(ref long instance, ref long wells)
        {
            return InternalGetInstance(instance).SaveWells(((System.Collections.Generic.IEnumerable<FENVITEC.IP.API.IWell>)(InternalGetObjectFromHandle(wells))));
        }
        public static bool IDatabase_CloseWells(ref long instance, ref long wells)
        {
            return InternalGetInstance(instance).CloseWells(((System.Collections.Generic.IEnumerable<FENVITEC.IP.API.IWell>)(InternalGetObjectFromHandle(wells))));
        }
        public static bool IDatabase_CloseAllWells(ref long instance)
        {
            return InternalGetInstance(instance).CloseAllWells();
        }
        /// <summary>
        /// LoadWell's result is returned as a new handle, while DuplicateWell returns its int
        /// directly.
        /// </summary>
        public static long IDatabase_LoadWell(ref long instance, ref int databaseWellNumber)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).LoadWell(databaseWellNumber))));
        }
        public static int IDatabase_DuplicateWell(ref long instance, ref int databaseWellNumber)
        {
            return InternalGetInstance(instance).DuplicateWell(databaseWellNumber);
        }
        public static string IDatabase_get_ConnectionString(
                    ref long instance)
        {
            return InternalGetInstance(instance).ConnectionString;
        }
        public static int IDatabase_get_MaxSupportedVersion(
                    ref long instance)
        {
            return InternalGetInstance(instance).MaxSupportedVersion;
        }
        public static long IDatabase_get_Wells(
                    ref long instance)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).Wells)));
        }
        /// <summary>
        /// An index out of range makes ElementAtOrDefault return null, so the caller gets 0 rather
        /// than an exception.
        /// </summary>
        public static long IDatabase_get_Wells1(ref long instance, ref int index)
        {
            FENVITEC.IP.API.IWell __item = System.Linq.Enumerable.ElementAtOrDefault(InternalGetInstance(instance).Wells, index);
            if (__item == null)
                return 0;
            return ((long)(InternalGetHandle(__item)));
        }
        public static long IDatabase_get_ActiveWell(
                    ref long instance)
        {
            return ((long)(InternalGetHandle(InternalGetInstance(instance).ActiveWell)));
        }
        /// <summary>
        /// A value of 0 resolves to null, so ActiveWell is set to null.
        /// </summary>
        public static void IDatabase_set_ActiveWell(
                    ref long instance,
                    ref long value)
        {
            InternalGetInstance(instance).ActiveWell = ((FENVITEC.IP.API.IWell)(InternalGetObjectFromHandle(value)));
        }
        public static string IDatabase_get_WorkingDirectory(
                    ref long instance)
        {
            return InternalGetInstance(instance).WorkingDirectory;
        }
    }
}
