/*
 * Wraps an IZoneAttributes collection, addressed by attribute name, for callers that hold it as a
 * 64-bit GCHandle number. Each method decodes the number into the collection and forwards a single
 * operation to it. Lookups that produce objects, a single attribute or an enumerator, return them
 * as newly allocated handles, with 0 standing for null. String arguments are read from their refs
 * and never written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IZoneAttributes
    {
        private static global::FENVITEC.IP.API.IZoneAttributes InternalGetInstance(Int64 instance)
        {
            if (instance == 0L)
            {
                return null;
            }
            object objectfromhandle = InternalGetObjectFromHandle(instance);
            return (global::FENVITEC.IP.API.IZoneAttributes)objectfromhandle;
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
        /// name and value pass through unchanged, null included. The collection's own Add decides
        /// what happens with a duplicate or null name.
        /// </summary>
        public static void IZoneAttributes_Add(ref Int64 instance, ref System.String name, ref System.String value)
        {
            global::FENVITEC.IP.API.IZoneAttributes izoneattributes = InternalGetInstance(instance);
            System.String name2 = name;
            System.String value2 = value;
            izoneattributes.Add(name2, value2);
        }

        public static System.Boolean IZoneAttributes_Contains(ref Int64 instance, ref System.String name)
        {
            global::FENVITEC.IP.API.IZoneAttributes izoneattributes = InternalGetInstance(instance);
            System.String name2 = name;
            return izoneattributes.Contains(name2);
        }

        /// <summary>
        /// The boolean is whatever the collection's Remove reports for that name.
        /// </summary>
        public static System.Boolean IZoneAttributes_Remove(ref Int64 instance, ref System.String name)
        {
            global::FENVITEC.IP.API.IZoneAttributes izoneattributes = InternalGetInstance(instance);
            System.String name2 = name;
            return izoneattributes.Remove(name2);
        }

        public static void IZoneAttributes_Clear(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IZoneAttributes izoneattributes = InternalGetInstance(instance);
            izoneattributes.Clear();
        }

        /// <summary>
        /// A null attribute from the indexer is returned as 0. If the indexer throws for an unknown
        /// name, that exception propagates to the caller.
        /// </summary>
        public static Int64 IZoneAttributes_get_Item(ref Int64 instance, ref System.String name)
        {
            global::FENVITEC.IP.API.IZoneAttributes izoneattributes = InternalGetInstance(instance);
            System.String name2 = name;
            global::FENVITEC.IP.API.IZoneAttribute result = izoneattributes[name2];
            return InternalGetHandle(result);
        }

        public static System.Int32 IZoneAttributes_get_Count(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IZoneAttributes izoneattributes = InternalGetInstance(instance);
            return izoneattributes.Count;
        }

        /// <summary>
        /// The instance is cast to IEnumerable&lt;IZoneAttribute&gt;, so the object must implement
        /// that interface or InvalidCastException is thrown. A handle of 0 becomes null, and
        /// GetEnumerator then throws NullReferenceException. The returned handle keeps the
        /// enumerator alive, and it starts before the first element, as IEnumerator requires.
        /// </summary>
        public static System.Int64 IZoneAttributes_GetEnumerator(ref System.Int64 instance)
        {
            global::System.Collections.Generic.IEnumerator<global::FENVITEC.IP.API.IZoneAttribute> result = 
                ((IEnumerable<global::FENVITEC.IP.API.IZoneAttribute>)InternalGetInstance(instance)).GetEnumerator();
            return InternalGetHandle(result);
        }
    }
}
