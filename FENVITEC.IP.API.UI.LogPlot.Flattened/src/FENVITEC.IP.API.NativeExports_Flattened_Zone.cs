/*
 * Exports a zone's members to callers that hold only GCHandle values, resolving the zone on each
 * call and forwarding to the IZone member of matching name. Beyond the handle conversions shared
 * with the other export classes, colors cross the boundary as Win32 integers through
 * ColorTranslator, and the options int for setting depths is cast to its enum. Parameters can be
 * reached as one collection handle, by index into that collection, or through FindParameter by
 * name or number. No state is kept here; every value is read from or written to the zone object
 * itself.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot.Flattened;
using System;
using FENVITEC.IP.Units;
using PRIRORA.Common.WellDiagrams.Data;
using System.Data;
using System.Drawing;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using System.Runtime.InteropServices;
using System.Linq;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IZone
    {
        /// <summary>
        /// A zero handle gives null, and every export below then dereferences it, so the call ends
        /// in a NullReferenceException.
        /// </summary>
        private static FENVITEC.IP.API.IZone InternalGetInstance(long instance)
        {
            if (instance == 0)
            {
                return null;
            }

            return (FENVITEC.IP.API.IZone)(InternalGetObjectFromHandle(instance));
        }

        /// <summary>
        /// Every call allocates a new handle, and the returned object stays reachable until that
        /// handle is freed. No method here frees one.
        /// </summary>
        private static long InternalGetHandle(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return (long)(IntPtr)GCHandle.Alloc(obj);
        }

        private static object InternalGetObjectFromHandle(long handle)
        {
            IntPtr ptr = (IntPtr)handle;

            if (ptr == IntPtr.Zero)
            {
                return null;
            }

            return GCHandle.FromIntPtr(ptr).Target;
        }

        public static string IZone_get_Attribute(ref long instance, ref string name)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.get_Attribute(name);
        }

        public static void IZone_set_Attribute(ref long instance, ref string name, ref string value)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    instance2.set_Attribute(name, value);
        }

        public static bool IZone_Calculate1(ref long instance, ref long parameter)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    // A parameter handle of 0 passes null to this overload. That is a different call from
    // IZone_Calculate2, which uses the overload without arguments.
    return instance2.Calculate((FENVITEC.IP.API.IParameter)(InternalGetObjectFromHandle(parameter)));
        }

        public static bool IZone_Calculate2(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.Calculate();
        }

        public static long IZone_FindParameter1(ref long instance, ref string name)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindParameter(name));
        }

        /// <summary>
        /// The parameter comes back as 0 only when the zone returns null; anything FindParameter
        /// throws reaches the caller.
        /// </summary>
        public static long IZone_FindParameter2(ref long instance, ref int parameterIndex)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindParameter(parameterIndex));
        }

        public static void IZone_SetTopAndBottomDepths1(ref long instance, ref double topDepth, ref string topDepthPickName, ref double bottomDepth, ref string bottomDepthPickName)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    instance2.SetTopAndBottomDepths(topDepth, topDepthPickName, bottomDepth, bottomDepthPickName);
        }

        public static void IZone_SetTopAndBottomDepths2(ref long instance, ref double topDepth, ref string topDepthPickName, ref double bottomDepth, ref string bottomDepthPickName, ref int options)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    // options is cast straight to SetTopBottomOptions, so any int, including combinations of
    // member values, is passed on as given.
    instance2.SetTopAndBottomDepths(topDepth, topDepthPickName, bottomDepth, bottomDepthPickName, (FENVITEC.IP.API.SetTopBottomOptions)options);
        }

        public static void IZone_SetZoneDetails1(ref long instance, ref string zoneName, ref double topDepth, ref string topDepthPickName, ref double bottomDepth, ref string bottomDepthPickName, ref int color, ref bool locked)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    // color is read as a Win32 COLORREF laid out as 0x00BBGGRR, so 0x0000FF gives red and 0xFF0000
    // gives blue. FromWin32 ignores the top byte and always produces an opaque color.
    instance2.SetZoneDetails(zoneName, topDepth, topDepthPickName, bottomDepth, bottomDepthPickName, System.Drawing.ColorTranslator.FromWin32(color), locked);
        }

        public static void IZone_SetZoneDetails2(ref long instance, ref string zoneName, ref double topDepth, ref string topDepthPickName, ref double bottomDepth, ref string bottomDepthPickName, ref bool locked, ref bool colorAuto)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    // This overload takes no color value and passes colorAuto in its place.
    instance2.SetZoneDetails(zoneName, topDepth, topDepthPickName, bottomDepth, bottomDepthPickName, locked, colorAuto);
        }

        public static long IZone_get_ZoneSet(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.ZoneSet);
        }

        public static int IZone_get_ZoneIndex(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.ZoneIndex;
        }

        public static int IZone_get_Number(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.Number;
        }

        public static string IZone_get_ID(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.ID;
        }

        public static string IZone_get_ZoneName(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.ZoneName;
        }

        public static void IZone_set_ZoneName(ref long instance, ref string value)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    instance2.ZoneName = value;
        }

        public static double IZone_get_TopDepth(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.TopDepth;
        }

        public static string IZone_get_TopDepthPickName(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.TopDepthPickName;
        }

        public static void IZone_set_TopDepthPickName(ref long instance, ref string value)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    instance2.TopDepthPickName = value;
        }

        public static string IZone_get_BottomDepthPickName(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.BottomDepthPickName;
        }

        public static void IZone_set_BottomDepthPickName(ref long instance, ref string value)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    instance2.BottomDepthPickName = value;
        }

        public static double IZone_get_BottomDepth(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.BottomDepth;
        }

        public static string IZone_get_Units(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.Units;
        }

        public static int IZone_get_Color(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    // ToWin32 drops the alpha channel, so a set-then-get round trip through these exports keeps
    // only red, green and blue.
    return System.Drawing.ColorTranslator.ToWin32(instance2.Color);
        }

        public static void IZone_set_Color(ref long instance, ref int value)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    // Uses the same 0x00BBGGRR layout as IZone_SetZoneDetails1; for example, 0x00FF00 stores
    // green.
    instance2.Color = System.Drawing.ColorTranslator.FromWin32(value);
        }

        public static bool IZone_get_ColorAuto(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.ColorAuto;
        }

        public static void IZone_set_ColorAuto(ref long instance, ref bool value)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    instance2.ColorAuto = value;
        }

        public static bool IZone_get_Locked(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.Locked;
        }

        public static System.Guid IZone_get_BedID(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return instance2.BedID;
        }

        public static void IZone_set_BedID(ref long instance, ref System.Guid value)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    instance2.BedID = value;
        }

        public static long IZone_get_Parameters(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.Parameters);
        }

        public static long IZone_get_Parameters1(ref long instance, ref int index)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    // A negative index, one at or past the end, or a null entry all return 0, the same as the
    // well's indexed getters.
    FENVITEC.IP.API.IParameter first = instance2.Parameters.ElementAtOrDefault(index);

    if (first == null)
    {
        return 0L;
    }

    return InternalGetHandle(first);
        }

        public static long IZone_get_Attributes(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.Attributes);
        }

        public static string IZone_get_DisplayName(ref long instance)
        {
            FENVITEC.IP.API.IZone instance2 = InternalGetInstance(instance);
    // The value is read through IDomainObject rather than IZone, so it returns the DisplayName
    // defined on that interface. A zone object that does not implement IDomainObject throws
    // InvalidCastException.
    return ((FENVITEC.IP.API.IDomainObject)instance2).DisplayName;
        }
    }
}
