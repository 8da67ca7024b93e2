// Stand-in for the native IxteVio Core Devkit (C++) functions that the first-commit code of
// IxteVio.NET2 calls through Module1, NativeMethods and galrinia_wrapper. Memory blocks and
// plain value parts (dates, counts, copies) work here; whatever needs the IxteVio data store,
// user, session, event or licence servers refuses with a DevkitUnavailableException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

public static unsafe partial class Module1
{
    private static readonly HashSet<IntPtr> s_blocks = new HashSet<IntPtr>();

    /// <summary>
    /// operator new: a zeroed block, owned until delete.
    /// </summary>
    public static void* @new(ulong size)
    {
        IntPtr block = Marshal.AllocHGlobal(new IntPtr((long)size));
        byte* bytes = (byte*)block;
        for (ulong i = 0; i < size; i++)
        {
            bytes[i] = 0;
        }
        lock (s_blocks)
        {
            s_blocks.Add(block);
        }
        return (void*)block;
    }

    /// <summary>
    /// operator delete: frees a block that new gave out; a null pointer or one into a block owned
    /// elsewhere is left alone.
    /// </summary>
    public static void delete(void* pointer)
    {
        IntPtr block = new IntPtr(pointer);
        lock (s_blocks)
        {
            if (!s_blocks.Remove(block))
            {
                return;
            }
        }
        Marshal.FreeHGlobal(block);
    }

    // Scalar deleting destructors: bit 0 of flags asks for the memory to be freed.
    private static void destruct(void* self, uint flags)
    {
        if ((flags & 1) != 0)
        {
            delete(self);
        }
    }

    public static void eqg(galrinia_AliasInfo* self, uint flags) { destruct(self, flags); }
    public static void fmg(galrinia_PolygonalArea2dLayer* self, uint flags) { destruct(self, flags); }
    public static void galrinia_EventHandler_destruct(galrinia_EventHandler* self, int flags) { destruct(self, (uint)flags); }
    public static void galrinia_PointFeature_destruct(galrinia_PointFeature* self, int flags) { destruct(self, (uint)flags); }
    public static void* galrinia_PointLayer_destruct(galrinia_PointLayer* self, int flags) { destruct(self, (uint)flags); return self; }
    public static void galrinia_PolygonalArea2dFeature_destruct(galrinia_PolygonalArea2dFeature* self, int flags) { destruct(self, (uint)flags); }
    public static void galrinia_PolygonalArea2d_destruct(galrinia_PolygonalArea2d* self, int flags) { destruct(self, (uint)flags); }
    public static void galrinia_PolylineFeature_destruct(galrinia_PolylineFeature* self, int flags) { destruct(self, (uint)flags); }
    public static void* galrinia_PolylineLayer_destruct(galrinia_PolylineLayer* self, int flags) { destruct(self, (uint)flags); return self; }

    // Constructors and destructors of value records: the block from new is already zeroed (an
    // empty record) and holds nothing to release.
    public static void eof(galrinia_FloatQuantity* self) { }
    public static void eoi(galrinia_FloatQuantities* self) { }
    public static void epp(galrinia_SessionInfo* self) { }
    public static void epq(galrinia_UserInfo* self) { }
    public static void epr(galrinia_ProjectSetInfo* self) { }
    public static void fsc(galrinia_WellVelocity.TimeDepthPairs* self) { }
    public static void fse(galrinia_WellVelocity.VelocityDataPairs* self) { }
    public static void fsh(galrinia_WellVelocity.TimeVelocityPairs* self) { }
    public static void fsj(galrinia_WellVelocity.WellVelocityData* self) { }
    public static void gge(galrinia_ProjectIdentifier* self) { }
    public static void galrinia_WellPick_PickValue_PickValue(void* self) { }
    public static void erh(bn* self) { }

    /// <summary>
    /// Copies a 96-byte pick value record.
    /// </summary>
    public static void fsl(void* destination, void* source)
    {
        Buffer.MemoryCopy(source, destination, 96, 96);
    }

    // Date parts.
    public static bool gdf(galrinia_Date* date)
    {
        return date->year == 0 && date->month == 0 && date->day == 0 && date->hour == 0 && date->minute == 0 && date->second == 0;
    }
    public static int gdg(galrinia_Date* date) { return date->year; }
    public static int gdh(galrinia_Date* date) { return date->month; }
    public static int gdi(galrinia_Date* date) { return date->day; }
    public static int gdj(galrinia_Date* date) { return date->hour; }
    public static int gdk(galrinia_Date* date) { return date->minute; }
    public static int gdl(galrinia_Date* date) { return date->second; }

    private static void* date(DateTime value)
    {
        galrinia_Date* date = (galrinia_Date*)@new((ulong)sizeof(galrinia_Date));
        date->year = value.Year - 1900;
        date->month = value.Month - 1;
        date->day = value.Day;
        date->hour = value.Hour;
        date->minute = value.Minute;
        date->second = value.Second;
        return date;
    }

    public static void* galrinia_Date_getCurrentDate()
    {
        return date(DateTime.Now);
    }

    /// <summary>
    /// Reads 'yyyy-MM-dd HH:mm:ss' with an optional time zone after it; an empty string gives the
    /// null date.
    /// </summary>
    public static void* galrinia_Date_fromString(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return @new((ulong)sizeof(galrinia_Date));
        }
        string[] parts = str.Trim().Split(' ');
        DateTime value;
        if (parts.Length < 2 || !DateTime.TryParseExact(parts[0] + " " + parts[1], "yyyy-MM-dd HH:mm:ss",
                CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
        {
            throw new FormatException("Not an IxteVio date string: '" + str + "'.");
        }
        return date(value);
    }

    // Polygon and polyline counts.
    public static int galrinia_PolygonalArea2d_getNumInnerBoundaries(galrinia_PolygonalArea2d* self) { return (int)self->numInnerBoundaries; }
    public static void galrinia_PolygonalArea2d_setNumInnerBoundaries(galrinia_PolygonalArea2d* self, uint count) { self->numInnerBoundaries = count; }
    public static int galrinia_PolylineFeature_getNumLines(galrinia_PolylineFeature* self) { return (int)self->numLines; }
    public static void galrinia_PolylineFeature_setNumLines(galrinia_PolylineFeature* self, uint count) { self->numLines = count; }

    /// <summary>
    /// No IxteVio user server runs on this machine.
    /// </summary>
    public static bool isUserServerRunning() { return false; }

    // Need the IxteVio servers or data that only they hand out.
    public static void erd(br* row, uint j, galrinia_StringPair* value) { throw Devkit.Absent("StringPairArrayArray.set"); }
    public static galrinia_StringPair* ere(br* row, uint j) { throw Devkit.Absent("StringPairArrayArray.get"); }
    public static br* erj(bn* self, uint i) { throw Devkit.Absent("StringPairArrayArray.get"); }
    public static void fve(galrinia_GridSelectionEvent* self, galrinia_CoordPoint* p1, galrinia_CoordPoint* p2, galrinia_CoordPoint* p3, galrinia_CoordPoint* p4) { throw Devkit.Absent("GridSelectionEvent.getExtent"); }
    public static void fvk(galrinia_GridSelectionEvent* self, com.ixtevio.UnmanagedFloatDataArray2d* zValues) { throw Devkit.Absent("GridSelectionEvent.zValues"); }
    public static int galrinia_Event_getUserID(galrinia_Event* self) { throw Devkit.Absent("Event.getUserID"); }
    public static void galrinia_PointLayer_setCoordinateSystem(galrinia_PointLayer* self, galrinia_CoordSystem* cs) { throw Devkit.Absent("PointLayer.setCoordinateSystem"); }
    public static void galrinia_PolylineLayer_setCoordinateSystem(galrinia_PolylineLayer* self, galrinia_CoordSystem* cs) { throw Devkit.Absent("PolylineLayer.setCoordinateSystem"); }
    public static float[] galrinia_FloatQuantities_get_values(galrinia_FloatQuantities* self) { throw Devkit.Absent("FloatQuantities.values"); }
    public static com.ixtevio.UnmanagedFloatDataArray2d* galrinia_GridSelectionEvent_get_zValues(galrinia_GridSelectionEvent* self) { throw Devkit.Absent("GridSelectionEvent.zValues"); }
    public static void gxp(galrinia_PolygonalArea2dLayer* self, galrinia_CoordSystem* cs) { throw Devkit.Absent("PolygonalArea2dLayer.setCoordinateSystem"); }

    /// <summary>
    /// The IxteVio licence daemon is not here: every check-out is refused.
    /// </summary>
    public static void galrinia_LicenseService_checkOutLicense(string userName, string featureLicense)
    {
        throw new DevkitUnavailableException("Licence feature '" + featureLicense + "' could not be checked out for '" + userName + "': no IxteVio licence daemon.");
    }

    /// <summary>
    /// Nothing was checked out, so there is nothing to check in.
    /// </summary>
    public static void galrinia_LicenseService_checkInLicense(string userName, string featureLicense)
    {
        throw new DevkitUnavailableException("Licence feature '" + featureLicense + "' is not checked out for '" + userName + "': no IxteVio licence daemon.");
    }
}
