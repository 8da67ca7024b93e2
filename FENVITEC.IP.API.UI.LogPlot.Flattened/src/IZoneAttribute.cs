/*
 * Exposes one zone attribute, with its Name, its string Value and the Zone it reports, to callers
 * that hold it as a 64-bit GCHandle number. Each method decodes the number with
 * InternalGetInstance and then reads or writes one property. A zero or invalid instance makes the
 * member access throw. The zone comes back as a newly allocated handle, and 0 stands for a null
 * zone.
 */
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IZoneAttribute
    {
        private static global::FENVITEC.IP.API.IZoneAttribute InternalGetInstance(Int64 instance)
        {
            if (instance == 0L)
            {
                return null;
            }
            object objectfromhandle = InternalGetObjectFromHandle(instance);
            return (global::FENVITEC.IP.API.IZoneAttribute)objectfromhandle;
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

        public static System.String IZoneAttribute_get_Name(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IZoneAttribute izoneattribute = InternalGetInstance(instance);
            return izoneattribute.Name;
        }

        public static System.String IZoneAttribute_get_Value(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IZoneAttribute izoneattribute = InternalGetInstance(instance);
            return izoneattribute.Value;
        }

        /// <summary>
        /// This sets Value on the wrapped object itself, so the new text is seen by any later call
        /// through a handle to the same attribute. A null string is passed on as null.
        /// </summary>
        public static void IZoneAttribute_set_Value(ref Int64 instance, ref System.String value)
        {
            global::FENVITEC.IP.API.IZoneAttribute izoneattribute = InternalGetInstance(instance);
            izoneattribute.Value = value;
        }

        /// <summary>
        /// Each call allocates a fresh handle, even for the same zone, so handle values cannot be
        /// compared to check identity.
        /// </summary>
        public static Int64 IZoneAttribute_get_Zone(ref Int64 instance)
        {
            global::FENVITEC.IP.API.IZoneAttribute izoneattribute = InternalGetInstance(instance);
            global::FENVITEC.IP.API.IZone result = izoneattribute.Zone;
            return InternalGetHandle(result);
        }
    }
}
