/*
 * Reads a FENVITEC.IP.API.IUnitCategory through an Int64 handle. Its Units can be fetched as one
 * collection handle or one unit at a time by index, and its Name is read as a string.
 */
using FENVITEC.IP.API;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IUnitCategory
    {
        private static FENVITEC.IP.API.IUnitCategory InternalGetInstance(System.Int64 instance)
        {
            if (instance == 0/*IntPtr.Zero*/) return null;
            return (FENVITEC.IP.API.IUnitCategory)InternalGetObjectFromHandle(instance);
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


        public static System.Int64 IUnitCategory_get_Units(ref System.Int64 instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).Units);
        }

        public static System.Int64 IUnitCategory_get_Units1(ref System.Int64 instance, ref System.Int32 index)
        {
            // ElementAtOrDefault returns the default value for a negative index or one past the
            // end, so with two units index 2 gives 0. A valid index gives a new handle on every
            // call.
            var item = InternalGetInstance(instance).Units.ElementAtOrDefault(index);
            if (item == null) return 0;
            return InternalGetHandle(item);
        }

        public static System.String IUnitCategory_get_Name(ref System.Int64 instance)
        {
            // As in IUnit, Name comes from the IConversionBase member, and a target lacking it
            // throws InvalidCastException.
            return ((FENVITEC.IP.API.IConversionBase)InternalGetInstance(instance)).Name;
        }


    }
}
