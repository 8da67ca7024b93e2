/*
 * Reads a FENVITEC.IP.API.IUnit through an Int64 handle. Aliases and UnitCategory come back as new
 * handles, while DisplayName and Name come back as strings.
 */
using FENVITEC.IP.API;
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IUnit
    {
        private static FENVITEC.IP.API.IUnit InternalGetInstance(System.Int64 instance)
        {
            if (instance == 0/*IntPtr.Zero*/) return null;
            return (FENVITEC.IP.API.IUnit)InternalGetObjectFromHandle(instance);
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


        public static System.Int64 IUnit_get_Aliases(ref System.Int64 instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).Aliases);
        }

        public static System.String IUnit_get_DisplayName(ref System.Int64 instance)
        {
            return InternalGetInstance(instance).DisplayName;
        }

        public static System.Int64 IUnit_get_UnitCategory(ref System.Int64 instance)
        {
            // Each call allocates a new handle, so the returned value differs between calls; 0
            // means UnitCategory returned null.
            return InternalGetHandle(InternalGetInstance(instance).UnitCategory);
        }

        public static System.String IUnit_get_Name(ref System.Int64 instance)
        {
            // Name is read through FENVITEC.IP.API.IConversionBase, so the member declared on that
            // interface is used. A target not implementing it throws InvalidCastException.
            return ((FENVITEC.IP.API.IConversionBase)InternalGetInstance(instance)).Name;
        }


    }
}
