/*
 * Lets callers that hold only 64-bit integers work with a well object and the objects it hands
 * out, by wrapping each managed reference in a GCHandle and unwrapping it again. Every public
 * method takes the well as a handle passed by reference and resolves it through
 * InternalGetInstance. It then forwards the call to the IWell member of matching name and converts
 * the result: objects become new handles through InternalGetHandle, enums become their int value,
 * and strings, numbers, bools and Guid pass straight through. Handle arguments for curves, save
 * options and curve lists are turned back into objects the same way. The class keeps no fields, so
 * the only state shared between calls is the runtime's handle table and the objects the handles
 * keep alive.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot.Flattened;
using System;
using FENVITEC.IP.Units;
using PRIRORA.Common.WellDiagrams.Data;
using System.Data;
using System.Collections.Generic;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using System.Collections;
using System.Runtime.InteropServices;
using System.Linq;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    /// <summary>
    /// Each method works only from the handles passed to it, so exports can be called in any order
    /// as long as the handles involved still refer to live GCHandles.
    /// </summary>
    public class IWell
    {
        /// <summary>
        /// Turns a well handle back into the well. Zero gives null, and every export below uses the
        /// result without a null check, so a zero handle ends in a NullReferenceException. A handle
        /// to an object of another type fails the cast with InvalidCastException.
        /// </summary>
        private static FENVITEC.IP.API.IWell InternalGetInstance(long instance)
        {
            if (instance == 0)
            {
                return null;
            }

            return (FENVITEC.IP.API.IWell)(InternalGetObjectFromHandle(instance));
        }

        /// <summary>
        /// Allocates a new normal GCHandle on every call, so returning the same object twice yields
        /// two different numbers. Each handle keeps its object reachable until GCHandle.Free is
        /// called on it, and no method in this class frees one. Null maps to 0, which gives callers
        /// a plain "no object" value.
        /// </summary>
        private static long InternalGetHandle(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            // The IntPtr is widened to long so that one integer type carries handles in both
            // 32-bit and 64-bit processes; InternalGetObjectFromHandle narrows it back.
            return (long)(IntPtr)GCHandle.Alloc(obj);
        }

        /// <summary>
        /// The inverse of InternalGetHandle. It reads Target without freeing the handle, so the
        /// same handle can be passed again in later calls.
        /// </summary>
        private static object InternalGetObjectFromHandle(long handle)
        {
            IntPtr ptr = (IntPtr)handle;

            // Zero is answered with null before GCHandle.FromIntPtr, which does not accept
            // IntPtr.Zero.
            if (ptr == IntPtr.Zero)
            {
                return null;
            }

            return GCHandle.FromIntPtr(ptr).Target;
        }

        /// <summary>
        /// Log attributes are looked up by name together with a run number. Whatever string the
        /// well returns is passed through unchanged.
        /// </summary>
        public static string IWell_get_LogAttribute(ref long instance, ref string name, ref int run)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.get_LogAttribute(name, run);
        }

        public static void IWell_set_LogAttribute(ref long instance, ref string name, ref int run, ref string value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.set_LogAttribute(name, run, value);
        }

        public static string IWell_get_WellAttribute(ref long instance, ref string name)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.get_WellAttribute(name);
        }

        public static void IWell_set_WellAttribute(ref long instance, ref string name, ref string value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.set_WellAttribute(name, value);
        }

        public static bool IWell_LoadDataFromDB(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.LoadDataFromDB();
        }

        /// <summary>
        /// askUserToConfirmSave is forwarded by reference, so any value the well writes to it
        /// reaches the caller after the call returns.
        /// </summary>
        public static bool IWell_SaveDataToDB(ref long instance, ref bool askUserToConfirmSave, ref int requestedWellNumber)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.SaveDataToDB(ref askUserToConfirmSave, requestedWellNumber);
        }

        /// <summary>
        /// Does the same save as IWell_SaveDataToDB but adds an options object given as a handle. A
        /// saveOptions of 0 reaches the well as null options, and a handle to any other type throws
        /// InvalidCastException.
        /// </summary>
        public static bool IWell_SaveDataToDB2(ref long instance, ref bool askUserToConfirmSave, ref long saveOptions, ref int requestedWellNumber)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.SaveDataToDB(ref askUserToConfirmSave, (FENVITEC.IP.API.IWellSaveOptions)(InternalGetObjectFromHandle(saveOptions)), requestedWellNumber);
        }

        public static bool IWell_Close(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.Close();
        }

        public static long IWell_NewDepthCurve(ref long instance, ref string units, ref float spacing, ref double topDepth, ref double bottomDepth)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // The new depth curve comes back as a fresh handle, or 0 if the well returns null.
    return InternalGetHandle(instance2.NewDepthCurve(units, spacing, topDepth, bottomDepth));
        }

        public static bool IWell_ChangeUnits(ref long instance, ref string units)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.ChangeUnits(units);
        }

        /// <summary>
        /// SizeParamIndex counts parameters from zero, so 3 names dataLength as the element count
        /// of data when this is called through interop marshaling. dataLength is also passed on to
        /// SaveBinaryData as its own argument.
        /// </summary>
        public static bool IWell_SaveBinaryData(ref long instance, ref string key, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 3)] ref byte[] data, ref int dataLength)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.SaveBinaryData(key, data, dataLength);
        }

        public static int IWell_GetBinaryData1(ref long instance, ref string key, ref byte[] data)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // The caller's data reference is replaced by whatever array GetBinaryData writes to its out
    // parameter, and the int result of that call is returned as is.
    return instance2.GetBinaryData(key, out data);
        }

        /// <summary>
        /// This filter overload returns its result object as a handle instead of filling an array.
        /// </summary>
        public static long IWell_GetBinaryData2(ref long instance, ref string filter)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.GetBinaryData(filter));
        }

        public static void IWell_PreloadCurveData(ref long instance, ref long curves)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // curves must be a handle to an IEnumerable of ICurve. A handle of 0 passes null on to
    // PreloadCurveData, and a handle to any other type throws InvalidCastException before the well
    // is called.
    instance2.PreloadCurveData((System.Collections.Generic.IEnumerable<FENVITEC.IP.API.ICurve>)(InternalGetObjectFromHandle(curves)));
        }

        public static long IWell_GetCurveDataIterator(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // Each call allocates a new handle around the iterator the well returns.
    return InternalGetHandle(instance2.GetCurveDataIterator());
        }

        /// <summary>
        /// The curve finders in this class all wrap their result with InternalGetHandle, so 0 is
        /// how "no curve found" reaches the caller whenever the well returns null.
        /// </summary>
        public static long IWell_FindCurve1(ref long instance, ref string curveName)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindCurve(curveName));
        }

        public static long IWell_FindCurve2(ref long instance, ref string curveName, ref bool enforceSetName)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindCurve(curveName, enforceSetName));
        }

        public static long IWell_FindOutputCurve(ref long instance, ref string curveName)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindOutputCurve(curveName));
        }

        public static long IWell_FindCurveByNumber(ref long instance, ref int curveNumber)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindCurveByNumber(curveNumber));
        }

        /// <summary>
        /// All three lookup values go to the well in a single call, so the choice between number
        /// and name is made inside FindCurveByNumberThenByName, not here.
        /// </summary>
        public static long IWell_FindCurveByNumberThenByName(ref long instance, ref int curveNumber, ref string curveName, ref bool enforceSetName)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindCurveByNumberThenByName(curveNumber, curveName, enforceSetName));
        }

        public static long IWell_FindCurveByInsiteRunNumber(ref long instance, ref string runNumber)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindCurveByInsiteRunNumber(runNumber));
        }

        public static long IWell_FindCurveByInsiteRecord(ref long instance, ref string record)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindCurveByInsiteRecord(record));
        }

        public static long IWell_FindCurveByInsiteDescription(ref long instance, ref string description)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindCurveByInsiteDescription(description));
        }

        public static long IWell_FindCurveByType(ref long instance, ref string curveType)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindCurveByType(curveType));
        }

        /// <summary>
        /// The three NewCurveSet exports map to the three overloads by the arguments they take: a
        /// name only, a name with an irregular flag, or a name with a depth range and a spacing.
        /// </summary>
        public static long IWell_NewCurveSet1(ref long instance, ref string shortName)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.NewCurveSet(shortName));
        }

        public static long IWell_NewCurveSet2(ref long instance, ref string shortName, ref bool irregular)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.NewCurveSet(shortName, irregular));
        }

        /// <summary>
        /// The argument order here is top, bottom, spacing. IWell_NewDepthCurve takes spacing
        /// before the two depths, so arguments are not interchangeable between the two exports.
        /// </summary>
        public static long IWell_NewCurveSet3(ref long instance, ref string shortName, ref double topDepth, ref double bottomDepth, ref float spacing)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.NewCurveSet(shortName, topDepth, bottomDepth, spacing));
        }

        public static long IWell_FindCurveSet(ref long instance, ref string shortName)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.FindCurveSet(shortName));
        }

        public static string IWell_OutDirectory(ref long instance, ref string fileName)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.OutDirectory(fileName);
        }

        public static long IWell_get_Database(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.Database);
        }

        public static bool IWell_get_IsLoaded(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.IsLoaded;
        }

        public static int IWell_get_WellVersion(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.WellVersion;
        }

        public static System.Guid IWell_get_CurrentUserSessionId(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.CurrentUserSessionId;
        }

        public static int IWell_get_WellStatus(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // The enum is returned as its numeric value, so the caller compares against member numbers,
    // not names.
    return (int)(instance2.WellStatus);
        }

        public static int IWell_get_IndexUnits(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return (int)(instance2.IndexUnits);
        }

        public static bool IWell_get_IsTODWell(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.IsTODWell;
        }

        public static void IWell_set_IsTODWell(ref long instance, ref bool value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.IsTODWell = value;
        }

        public static bool IWell_get_IsTimeWell(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.IsTimeWell;
        }

        /// <summary>
        /// Whole-collection getters like this one return one handle to the collection object. The
        /// indexed companion below hands out single items.
        /// </summary>
        public static long IWell_get_Attributes(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.Attributes);
        }

        public static long IWell_get_Attributes1(ref long instance, ref int index)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // ElementAtOrDefault gives null for a negative index or one at or past the end. For example,
    // index 5 on three attributes gives null, and that null becomes 0. Unless the collection
    // supports indexing, each call enumerates from the start, so visiting every item through this
    // export walks the sequence again for each index.
    FENVITEC.IP.API.IWellAttribute first = instance2.Attributes.ElementAtOrDefault(index);

    // A null element inside the collection also comes back as 0, so 0 alone does not tell an
    // out-of-range index from a null entry.
    if (first == null)
    {
        return 0L;
    }

    return InternalGetHandle(first);
        }

        public static long IWell_get_LogAttributes(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.LogAttributes);
        }

        public static long IWell_get_LogAttributes1(ref long instance, ref int index)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // This uses the same index rule as IWell_get_Attributes1: out-of-range indexes and null
    // entries both return 0.
    FENVITEC.IP.API.ILogAttribute first = instance2.LogAttributes.ElementAtOrDefault(index);

    if (first == null)
    {
        return 0L;
    }

    return InternalGetHandle(first);
        }

        public static long IWell_get_BinaryData(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.BinaryData);
        }

        public static long IWell_get_Identity(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.Identity);
        }

        public static int IWell_get_IndexNumber(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.IndexNumber;
        }

        public static int IWell_get_DatabaseNumber(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.DatabaseNumber;
        }

        public static int IWell_get_DisplayWellNumber(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.DisplayWellNumber;
        }

        public static string IWell_get_UWI(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.UWI;
        }

        public static void IWell_set_UWI(ref long instance, ref string value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.UWI = value;
        }

        public static string IWell_get_APINumber(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.APINumber;
        }

        public static void IWell_set_APINumber(ref long instance, ref string value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.APINumber = value;
        }

        public static string IWell_get_DisplayName(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.DisplayName;
        }

        public static long IWell_get_Curves(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.Curves);
        }

        public static long IWell_get_Curves1(ref long instance, ref int index)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // Indexes run from 0. Results outside that range come back as 0, the same as
    // IWell_get_Attributes1.
    FENVITEC.IP.API.ICurve first = instance2.Curves.ElementAtOrDefault(index);

    if (first == null)
    {
        return 0L;
    }

    return InternalGetHandle(first);
        }

        public static int IWell_get_CurveCount(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.CurveCount;
        }

        public static long IWell_get_CurveGroups(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.CurveGroups);
        }

        public static long IWell_get_CurveGroups1(ref long instance, ref int index)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // Curve groups are strings, so the handle returned wraps a string object instead of passing
    // the text back directly, as the string-returning exports do.
    string first = instance2.CurveGroups.ElementAtOrDefault(index);

    if (first == null)
    {
        return 0L;
    }

    return InternalGetHandle(first);
        }

        public static long IWell_get_CurveSets(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.CurveSets);
        }

        public static long IWell_get_DefaultCurveSet(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.DefaultCurveSet);
        }

        public static long IWell_get_ZoneSets(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.ZoneSets);
        }

        public static long IWell_get_ZoneSets1(ref long instance, ref int index)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // This is the same index-to-handle rule as the other indexed getters. ZoneSets is enumerated
    // again on every call.
    FENVITEC.IP.API.IZoneSet first = instance2.ZoneSets.ElementAtOrDefault(index);

    if (first == null)
    {
        return 0L;
    }

    return InternalGetHandle(first);
        }

        public static long IWell_get_ZoneSetManager(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.ZoneSetManager);
        }

        public static int IWell_get_WellPathFormat(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return (int)(instance2.WellPathFormat);
        }

        public static void IWell_set_WellPathFormat(ref long instance, ref int value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // C# lets any int be cast to an enum, so numbers with no named WellPathFormat member are
    // stored as given. Nothing here checks the range.
    instance2.WellPathFormat = (FENVITEC.IP.API.WellPathFormat)value;
        }

        public static int IWell_get_LogDepthDatum(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return (int)(instance2.LogDepthDatum);
        }

        public static void IWell_set_LogDepthDatum(ref long instance, ref int value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // This uses the same unchecked int-to-enum cast as IWell_set_WellPathFormat.
    instance2.LogDepthDatum = (FENVITEC.IP.API.LogDepthDatum)value;
        }

        public static float IWell_get_LogElevation(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.LogElevation;
        }

        public static void IWell_set_LogElevation(ref long instance, ref float value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.LogElevation = value;
        }

        public static float IWell_get_ElevationAbovePermanentDatum(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.ElevationAbovePermanentDatum;
        }

        public static void IWell_set_ElevationAbovePermanentDatum(ref long instance, ref float value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.ElevationAbovePermanentDatum = value;
        }

        public static string IWell_get_PermanentDatumType(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.PermanentDatumType;
        }

        public static int IWell_get_PermanentDatum(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return (int)(instance2.PermanentDatum);
        }

        public static void IWell_set_PermanentDatum(ref long instance, ref int value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // PermanentDatum is set by the same unchecked int-to-enum cast. The getter above returns the
    // stored numeric value, named or not.
    instance2.PermanentDatum = (FENVITEC.IP.API.PermanentDatum)value;
        }

        public static double IWell_get_PermanentDatumElevation(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.PermanentDatumElevation;
        }

        public static void IWell_set_PermanentDatumElevation(ref long instance, ref double value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.PermanentDatumElevation = value;
        }

        public static double IWell_get_KellyBushingElevation(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.KellyBushingElevation;
        }

        public static void IWell_set_KellyBushingElevation(ref long instance, ref double value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.KellyBushingElevation = value;
        }

        public static double IWell_get_GroundLevelElevation(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.GroundLevelElevation;
        }

        public static void IWell_set_GroundLevelElevation(ref long instance, ref double value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.GroundLevelElevation = value;
        }

        public static double IWell_get_DrillFloorElevation(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.DrillFloorElevation;
        }

        public static void IWell_set_DrillFloorElevation(ref long instance, ref double value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.DrillFloorElevation = value;
        }

        public static bool IWell_get_IsMDCurve(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.IsMDCurve;
        }

        public static void IWell_set_IsMDCurve(ref long instance, ref bool value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.IsMDCurve = value;
        }

        public static long IWell_get_LocationInfo(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.LocationInfo);
        }

        public static long IWell_get_TVDCurve(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.TVDCurve);
        }

        public static void IWell_set_TVDCurve(ref long instance, ref long value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // A value of 0 sets the TVD curve to null. Any other value must be a live handle to an ICurve,
    // or the cast throws.
    instance2.TVDCurve = (FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(value));
        }

        public static long IWell_get_NorthDistanceCurve(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.NorthDistanceCurve);
        }

        public static void IWell_set_NorthDistanceCurve(ref long instance, ref long value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // This follows the same handle-to-curve rule as IWell_set_TVDCurve: 0 clears the curve.
    instance2.NorthDistanceCurve = (FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(value));
        }

        public static long IWell_get_EastDistanceCurve(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.EastDistanceCurve);
        }

        public static void IWell_set_EastDistanceCurve(ref long instance, ref long value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // This follows the same handle-to-curve rule as IWell_set_TVDCurve: 0 clears the curve.
    instance2.EastDistanceCurve = (FENVITEC.IP.API.ICurve)(InternalGetObjectFromHandle(value));
        }

        public static string IWell_get_DepthCurveUnits(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.DepthCurveUnits;
        }

        public static long IWell_get_DepthCurve(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // The depth curve is wrapped in a new handle on each call, so repeated reads return different
    // numbers that refer to the same object.
    return InternalGetHandle(instance2.DepthCurve);
        }

        public static string IWell_get_Name(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.Name;
        }

        public static void IWell_set_Name(ref long instance, ref string value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.Name = value;
        }

        public static string IWell_get_DisplayLabel(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return instance2.DisplayLabel;
        }

        public static string IWell_get_APInum(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // APInum is forwarded to its own property, separate from APINumber, and the two are read and
    // written independently here.
    return instance2.APInum;
        }

        public static void IWell_set_APInum(ref long instance, ref string value)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    instance2.APInum = value;
        }

        public static long IWell_get_LogAttributeIterator(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // A caller that keeps this handle keeps stepping the same iterator object. Reading the
    // property again allocates another handle around whatever the well returns then.
    return InternalGetHandle(instance2.LogAttributeIterator);
        }

        public static long IWell_get_WellAttributeIterator(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    return InternalGetHandle(instance2.WellAttributeIterator);
        }

        public static long IWell_get_Security(ref long instance)
        {
            FENVITEC.IP.API.IWell instance2 = InternalGetInstance(instance);
    // The security object is handed out as a handle like the other object-valued properties, and
    // it stays reachable until that handle is freed.
    return InternalGetHandle(instance2.Security);
        }
    }
}
