/*
 * Exposes the members of a FENVITEC.IP.API.UI.LogPlot.IPlot object as static functions that take
 * and return only numbers, strings, booleans and Guids. Objects cross this boundary as long values
 * made from GCHandle: InternalGetHandle turns an object into such a number,
 * InternalGetObjectFromHandle turns the number back into the object, and InternalGetInstance does
 * the same with a cast to the plot type. Each exported function first resolves its instance
 * handle, then resolves and casts any handle arguments, calls the matching member and wraps any
 * object result in a fresh handle. The value 0 stands for null in both directions. The instance
 * handle passed to every function must already refer to a plot object.
 */
namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Drawing.Imaging;
    using FENVITEC.IP.Units;
    using FENVITEC.IP.API.UI.Annotations;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;

    public class IPlot
    {
        /// <summary>
        /// Maps 0 to null and any other value to the handle's target cast to the plot type. A
        /// handle to some other kind of object throws InvalidCastException here. Every caller
        /// dereferences the result straight away, so an instance of 0 ends in a
        /// NullReferenceException rather than a silent no-op.
        /// </summary>
        private static FENVITEC.IP.API.UI.LogPlot.IPlot InternalGetInstance(long instance)
        {
            if (instance == 0)
                return null;
            return (FENVITEC.IP.API.UI.LogPlot.IPlot)InternalGetObjectFromHandle(instance);
        }

        /// <summary>
        /// Allocates a normal GCHandle, which keeps obj reachable for the garbage collector until
        /// GCHandle.Free is called on it, and returns the handle's numeric value. Each call
        /// allocates a new handle, so asking twice for the same object gives two different numbers
        /// that both resolve to it. Null becomes 0 without any allocation. The caller owns the
        /// handle, because nothing in this class frees it.
        /// </summary>
        private static long InternalGetHandle(object obj)
        {
            if (obj == null)
                return 0;
            return (long)(IntPtr)GCHandle.Alloc(obj);
        }

        /// <summary>
        /// Reverses InternalGetHandle. Zero gives null. Any other value must be a handle made by
        /// GCHandle.Alloc that has not yet been freed, because GCHandle.FromIntPtr reads its target
        /// directly.
        /// </summary>
        private static object InternalGetObjectFromHandle(long handle)
        {
            IntPtr obj = (IntPtr)handle;
            if (obj == IntPtr.Zero)
                return null;
            return GCHandle.FromIntPtr(obj).Target;
        }

        /// <summary>
        /// The ref parameters here and in the other functions are only read and never written back,
        /// so the caller sees no change to what it passed.
        /// </summary>
        public static double IPlot_ConvertToMeasuredDepth(ref long instance, ref double depth)
        {
            return InternalGetInstance(instance).ConvertToMeasuredDepth(depth);
        }

        public static long IPlot_GetDisplaySettings(ref long instance)
        {
            // Returns a new handle to the settings object. After editing it, the caller can pass
            // the handle back through IPlot_UpdateDisplaySettings.
            return InternalGetHandle(InternalGetInstance(instance).GetDisplaySettings());
        }

        public static void IPlot_UpdateDisplaySettings(ref long instance, ref long displaySettings)
        {
            // A displaySettings value of 0 passes null to UpdateDisplaySettings. A handle to an
            // object that is not LogPlotDisplaySettings throws InvalidCastException before the
            // plot is touched.
            InternalGetInstance(instance).UpdateDisplaySettings((LogPlotDisplaySettings)InternalGetObjectFromHandle(displaySettings));
        }

        public static long IPlot_AddBlankTrack1(ref long instance)
        {
            // Returns 0 when AddBlankTrack returns null, and otherwise a new handle to the added
            // track's object.
            return InternalGetHandle(InternalGetInstance(instance).AddBlankTrack());
        }

        public static long IPlot_AddBlankTrack2(ref long instance, ref long format)
        {
            return InternalGetHandle(InternalGetInstance(instance).AddBlankTrack((FENVITEC.IP.API.UI.LogPlot.TrackFormat)InternalGetObjectFromHandle(format)));
        }

        /// <summary>
        /// The four handles are resolved independently, so any of them may be 0 and reach
        /// AddDepthTrack as null. A wrong type in any one of them throws InvalidCastException
        /// before the track is added.
        /// </summary>
        public static long IPlot_AddDepthTrack(ref long instance, ref long format, ref long depthCurveScale, ref long depthCurveDisplay, ref long depthCurve)
        {
            return InternalGetHandle(InternalGetInstance(instance).AddDepthTrack((FENVITEC.IP.API.UI.LogPlot.TrackFormat)InternalGetObjectFromHandle(format), (FENVITEC.IP.API.UI.LogPlot.CurveScale)InternalGetObjectFromHandle(depthCurveScale), (FENVITEC.IP.API.UI.LogPlot.CurveDisplay)InternalGetObjectFromHandle(depthCurveDisplay), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(depthCurve)));
        }

        public static long IPlot_AddZoneTrack1(ref long instance, ref long format, ref long zoneSet)
        {
            return InternalGetHandle(InternalGetInstance(instance).AddZoneTrack((FENVITEC.IP.API.UI.LogPlot.TrackFormat)InternalGetObjectFromHandle(format), (FENVITEC.IP.API.IZoneSet)InternalGetObjectFromHandle(zoneSet)));
        }

        public static long IPlot_AddZoneTrack2(ref long instance, ref long format, ref int zoneSetType)
        {
            // The int is cast to the ZoneSet enum without a range check, so any value reaches
            // AddZoneTrack, including one that matches no named member.
            return InternalGetHandle(InternalGetInstance(instance).AddZoneTrack((FENVITEC.IP.API.UI.LogPlot.TrackFormat)InternalGetObjectFromHandle(format), (FENVITEC.IP.API.ZoneSet)zoneSetType));
        }

        public static long IPlot_AddZoneTrack3(ref long instance, ref long format, ref string zoneSetType)
        {
            // This variant names the zone set type by string instead of by enum value.
            return InternalGetHandle(InternalGetInstance(instance).AddZoneTrack((FENVITEC.IP.API.UI.LogPlot.TrackFormat)InternalGetObjectFromHandle(format), zoneSetType));
        }

        public static void IPlot_DeleteAllTracks(ref long instance)
        {
            InternalGetInstance(instance).DeleteAllTracks();
        }

        public static bool IPlot_RefreshPlot(ref long instance)
        {
            return InternalGetInstance(instance).RefreshPlot();
        }

        public static void IPlot_SavePlotFormat(ref long instance, ref string fileName)
        {
            InternalGetInstance(instance).SavePlotFormat(fileName);
        }

        public static void IPlot_LoadPlotFormat1(ref long instance, ref string fileName)
        {
            InternalGetInstance(instance).LoadPlotFormat(fileName);
        }

        public static void IPlot_LoadPlotFormat2(ref long instance, ref string fileName, ref long curveTagReplacements, ref long zoneSetTagReplacements)
        {
            // The curve tag map must be a handle to a Dictionary<string, string> and the zone set
            // list a handle to a List<ZoneSetTagReplacement>. Either can be 0 to pass null.
            InternalGetInstance(instance).LoadPlotFormat(fileName, (Dictionary<string, string>)InternalGetObjectFromHandle(curveTagReplacements), (List<ZoneSetTagReplacement>)InternalGetObjectFromHandle(zoneSetTagReplacements));
        }

        public static void IPlot_LoadPlotFormat3(ref long instance, ref string fileName, ref long curveTagReplacements, ref long zoneSetTagReplacements, ref bool hideTracksWithOnlyUnusedCurves)
        {
            InternalGetInstance(instance).LoadPlotFormat(fileName, (Dictionary<string, string>)InternalGetObjectFromHandle(curveTagReplacements), (List<ZoneSetTagReplacement>)InternalGetObjectFromHandle(zoneSetTagReplacements), hideTracksWithOnlyUnusedCurves);
        }

        public static void IPlot_LoadPlotFormat(ref long instance, ref string fileName, ref long curveTagReplacements, ref long zoneSetTagReplacements, ref bool hideTracksWithOnlyUnusedCurves, ref long customCurveNameResolver, ref long imageToolResolver, ref string zoneSetType, ref string zoneSetName)
        {
            // Takes the most parameters of the LoadPlotFormat variants. The two resolver handles
            // must refer to delegate objects of the named delegate types, so they can only come
            // from managed code that has allocated a handle for such a delegate.
            InternalGetInstance(instance).LoadPlotFormat(fileName, (Dictionary<string, string>)InternalGetObjectFromHandle(curveTagReplacements), (List<ZoneSetTagReplacement>)InternalGetObjectFromHandle(zoneSetTagReplacements), hideTracksWithOnlyUnusedCurves, (CustomCurveNameResolverDelegate)InternalGetObjectFromHandle(customCurveNameResolver), (CustomImageToolResolverDelegate)InternalGetObjectFromHandle(imageToolResolver), zoneSetType, zoneSetName);
        }

        public static void IPlot_ExportAsImage1(ref long instance, ref string fileName, ref double desiredWidthInInches, ref double desiredHeightInInches)
        {
            InternalGetInstance(instance).ExportAsImage(fileName, desiredWidthInInches, desiredHeightInInches);
        }

        public static void IPlot_ExportAsImage2(ref long instance, ref long stream, ref long imageFormat, ref double desiredWidthInInches, ref double desiredHeightInInches)
        {
            // The stream and image format arrive as handles, so the caller must already hold
            // handles to a Stream and an ImageFormat object.
            InternalGetInstance(instance).ExportAsImage((Stream)(Stream)InternalGetObjectFromHandle(stream), (ImageFormat)(ImageFormat)InternalGetObjectFromHandle(imageFormat), desiredWidthInInches, desiredHeightInInches);
        }

        public static void IPlot_ExportAsImage3(ref long instance, ref string fileName, ref double topDepth, ref double botDepth, ref double scale, ref int imageResolution)
        {
            // Unlike the other export variants, this one is bounded by a depth range and a scale
            // rather than by a size in inches.
            InternalGetInstance(instance).ExportAsImage(fileName, topDepth, botDepth, scale, imageResolution);
        }

        public static Guid IPlot_get_UniqueID(ref long instance)
        {
            return InternalGetInstance(instance).UniqueID;
        }

        public static int IPlot_get_IndexNumber(ref long instance)
        {
            return InternalGetInstance(instance).IndexNumber;
        }

        public static string IPlot_get_PlotName(ref long instance)
        {
            return InternalGetInstance(instance).PlotName;
        }

        public static void IPlot_set_PlotName(ref long instance, ref string value)
        {
            InternalGetInstance(instance).PlotName = value;
        }

        public static long IPlot_get_Tracks(ref long instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).Tracks);
        }

        public static long IPlot_get_Tracks1(ref long instance, ref int index)
        {
            // ElementAtOrDefault returns null for an index past the end and for a negative index,
            // and that null comes back as 0. For example, with three tracks, index 2 gives a
            // handle to the last track, while index 3 gives 0. A null element stored in the
            // collection also gives 0, so 0 does not tell these cases apart.
            FENVITEC.IP.API.UI.LogPlot.ITrack track = InternalGetInstance(instance).Tracks.ElementAtOrDefault(index);
            if (track == null)
                return 0;
            return InternalGetHandle(track);
        }

        public static long IPlot_get_SelectedTracks(ref long instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).SelectedTracks);
        }

        public static void IPlot_set_SelectedTracks(ref long instance, ref long value)
        {
            // The handle must refer to an ICollection of tracks. A value of 0 assigns null to
            // SelectedTracks.
            InternalGetInstance(instance).SelectedTracks = (ICollection<FENVITEC.IP.API.UI.LogPlot.ITrack>)InternalGetObjectFromHandle(value);
        }

        public static bool IPlot_get_Horizontal(ref long instance)
        {
            return InternalGetInstance(instance).Horizontal;
        }

        public static string IPlot_get_HeadTitle(ref long instance)
        {
            return InternalGetInstance(instance).HeadTitle;
        }

        public static void IPlot_set_HeadTitle(ref long instance, ref string value)
        {
            InternalGetInstance(instance).HeadTitle = value;
        }

        public static bool IPlot_get_IsValid(ref long instance)
        {
            return InternalGetInstance(instance).IsValid;
        }

        public static int IPlot_get_ImageAnalysisPlotType(ref long instance)
        {
            // The enum is returned as its underlying int value.
            return (int)InternalGetInstance(instance).ImageAnalysisPlotType;
        }

        public static long IPlot_get_CustomButtons(ref long instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).CustomButtons);
        }

        public static bool IPlot_get_EnableAreaSelection(ref long instance)
        {
            return InternalGetInstance(instance).EnableAreaSelection;
        }

        public static void IPlot_set_EnableAreaSelection(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).EnableAreaSelection = value;
        }

        public static bool IPlot_get_EnableTrackSelection(ref long instance)
        {
            return InternalGetInstance(instance).EnableTrackSelection;
        }

        public static void IPlot_set_EnableTrackSelection(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).EnableTrackSelection = value;
        }
    }
}
