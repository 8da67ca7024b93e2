/*
 * Exposes the members of a FENVITEC.IP.API.UI.LogPlot.ITrack object as static functions over
 * numeric handles, using the same GCHandle scheme as the plot functions. InternalGetInstance
 * resolves the track, InternalGetObjectFromHandle resolves handle arguments such as curves and
 * settings objects, and InternalGetHandle wraps any object result in a new handle. Apart from
 * handles, several functions take ints that are cast to enums or turned into colours with
 * ColorTranslator.FromWin32, and bytes that are cast to the text curve enums. Collection getters
 * come in pairs: one returns a handle to the whole collection, and the other picks one element by
 * index and returns 0 when there is none. ITrack_get_ParentPlot returns a handle that the plot
 * functions accept.
 */
namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using FENVITEC.IP.Units;
    using FENVITEC.IP.API.UI.Annotations;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;

    public class ITrack
    {
        /// <summary>
        /// Returns null for 0, so any function called with an instance of 0 throws
        /// NullReferenceException when it uses the result. A handle to an object that is not a
        /// track throws InvalidCastException.
        /// </summary>
        private static FENVITEC.IP.API.UI.LogPlot.ITrack InternalGetInstance(long instance)
        {
            if (instance == 0)
                return null;
            return (FENVITEC.IP.API.UI.LogPlot.ITrack)InternalGetObjectFromHandle(instance);
        }

        /// <summary>
        /// Each call allocates a new normal GCHandle that keeps its object alive. The number
        /// belongs to the caller, because no function here frees it. Null maps to 0.
        /// </summary>
        private static long InternalGetHandle(object obj)
        {
            if (obj == null)
                return 0;
            return (long)(IntPtr)GCHandle.Alloc(obj);
        }
        /// <summary>
        /// Zero maps to null. Any other value must be a live handle from GCHandle.Alloc, whose
        /// Target is returned without a type check, so the caller's cast decides the type.
        /// </summary>
        private static object InternalGetObjectFromHandle(long handle)
        {
            IntPtr obj = (IntPtr)handle;
            if (obj == IntPtr.Zero)
                return null;
            return GCHandle.FromIntPtr(obj).Target;
        }

        public static long ITrack_GetVDLSettings(ref long instance)
        {
            // Returns 0 when GetVDLSettings returns null, and otherwise a new handle to the
            // settings object.
            return InternalGetHandle(InternalGetInstance(instance).GetVDLSettings());
        }

        public static bool ITrack_AddDataCurve1(ref long instance, ref long curve, ref long curveScale, ref long curveDisplay)
        {
            // Each of the three handles may be 0, which reaches AddDataCurve as null. The bool
            // result is passed back unchanged.
            return InternalGetInstance(instance).AddDataCurve((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve), (FENVITEC.IP.API.UI.LogPlot.CurveScale)InternalGetObjectFromHandle(curveScale), (FENVITEC.IP.API.UI.LogPlot.CurveDisplay)InternalGetObjectFromHandle(curveDisplay));
        }

        public static bool ITrack_AddDataCurve2(ref long instance, ref long curve, ref bool isCumulative)
        {
            // This variant takes only a curve handle and a cumulative flag instead of scale and
            // display objects.
            return InternalGetInstance(instance).AddDataCurve((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve), isCumulative);
        }

        public static void ITrack_AddIndexCurve(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddIndexCurve((FENVITEC.IP.API.UI.LogPlot.IndexCurveSettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddNumericCurve(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddNumericCurve((FENVITEC.IP.API.UI.LogPlot.NumericCurveSettings)InternalGetObjectFromHandle(settings));
        }

        public static bool ITrack_AddWellDiagram(ref long instance, ref string wellDiagramId, ref string wellDiagramName, ref bool visible, ref long settings)
        {
            // The diagram is identified by id and name strings, and only the display settings
            // arrive as a handle.
            return InternalGetInstance(instance).AddWellDiagram(wellDiagramId, wellDiagramName, visible, (PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering.WellDiagramDisplaySettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddWaveform(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddWaveform((FENVITEC.IP.API.UI.LogPlot.WaveformSettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddPipCurve(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddPipCurve((FENVITEC.IP.API.UI.LogPlot.CurveSettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddFlag(ref long instance, ref int zoneSet, ref int parameterNumber)
        {
            // The int is cast to ZoneSet without a range check. The same applies to the zoneSet
            // int in AddCrossplot, AddFunction and the first two AddParameterLine variants.
            InternalGetInstance(instance).AddFlag((FENVITEC.IP.API.ZoneSet)zoneSet, parameterNumber);
        }

        public static bool ITrack_AddZones1(ref long instance, ref long zoneSet)
        {
            // Three AddZones variants select the zone set in different ways: this one by a handle
            // to an IZoneSet object, the next by a ZoneSet enum value, and the third by a type
            // string.
            return InternalGetInstance(instance).AddZones((FENVITEC.IP.API.IZoneSet)InternalGetObjectFromHandle(zoneSet));
        }

        public static bool ITrack_AddZones2(ref long instance, ref int zoneSetType)
        {
            return InternalGetInstance(instance).AddZones((FENVITEC.IP.API.ZoneSet)zoneSetType);
        }

        public static bool ITrack_AddZones3(ref long instance, ref string zoneSetType)
        {
            return InternalGetInstance(instance).AddZones(zoneSetType);
        }

        public static void ITrack_AddTops(ref long instance, ref string zoneSetName, ref bool renderNames)
        {
            InternalGetInstance(instance).AddTops(zoneSetName, renderNames);
        }

        public static void ITrack_AddMiniPlot(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddMiniPlot((IMiniPlotSettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddVDL(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddVDL((FENVITEC.IP.API.UI.LogPlot.VDLSettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddImageLog(ref long instance, ref int curveId, ref string paletteName, ref bool clipOutliers, ref float paletteMinimumValue, ref float paletteMaximumValue, ref float headerLeftScale, ref float headerRightScale, ref bool dynamicShadingNormalization, ref bool dynamicShadingNormalizationUseWindow, ref double dynamicShadingNormalizationWindowLength, ref int transparentColor, ref bool visible, ref bool reversePalette, ref bool smoothImage)
        {
            // The curve is given by an int id rather than by a handle. The transparent colour is
            // forwarded as a raw int, whereas ITrack_AddImageCurve converts the same parameter
            // with ColorTranslator.FromWin32.
            InternalGetInstance(instance).AddImageLog(curveId, paletteName, clipOutliers, paletteMinimumValue, paletteMaximumValue, headerLeftScale, headerRightScale, dynamicShadingNormalization, dynamicShadingNormalizationUseWindow, dynamicShadingNormalizationWindowLength, transparentColor, visible, reversePalette, smoothImage);
        }

        public static void ITrack_AddImageCurve(ref long instance, ref long curve, ref string paletteName, ref bool clipOutliers, ref float paletteMinimumValue, ref float paletteMaximumValue, ref float headerLeftScale, ref float headerRightScale, ref bool dynamicShadingNormalization, ref bool dynamicShadingNormalizationUseWindow, ref double dynamicShadingNormalizationWindowLength, ref int transparentColor, ref bool visible, ref bool reversePalette, ref bool smoothImage)
        {
            // FromWin32 reads the int as a Win32 colour, with red in the low byte, then green,
            // then blue. For example, 255 (0x0000FF) becomes pure red and 0xFF0000 becomes pure
            // blue. Any top byte is not used as alpha.
            InternalGetInstance(instance).AddImageCurve((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve), paletteName, clipOutliers, paletteMinimumValue, paletteMaximumValue, headerLeftScale, headerRightScale, dynamicShadingNormalization, dynamicShadingNormalizationUseWindow, dynamicShadingNormalizationWindowLength, ColorTranslator.FromWin32(transparentColor), visible, reversePalette, smoothImage);
        }

        public static void ITrack_AddStackCurve(ref long instance, ref long curve, ref float leftScale, ref float rightScale, ref int curveColor, ref long settings)
        {
            // The colour int is converted with FromWin32 just as in ITrack_AddImageCurve. The
            // display settings handle must refer to a StackCurveDisplay.
            InternalGetInstance(instance).AddStackCurve((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve), leftScale, rightScale, ColorTranslator.FromWin32(curveColor), (FENVITEC.IP.API.UI.LogPlot.StackCurveDisplay)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddStackArrayCurve(ref long instance, ref long curve, ref float leftScale, ref float rightScale, ref int curveColor, ref long settings)
        {
            // The body matches ITrack_AddStackCurve except that the settings handle must refer to
            // a StackArrayCurveDisplay and the AddStackArrayCurve member is called.
            InternalGetInstance(instance).AddStackArrayCurve((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve), leftScale, rightScale, ColorTranslator.FromWin32(curveColor), (FENVITEC.IP.API.UI.LogPlot.StackArrayCurveDisplay)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddTextCurve(ref long instance, ref int curveId, ref int color, ref string alignmentText, ref byte alignment, ref byte anchorAlignment, ref byte style, ref string fontName, ref int fontSize, ref byte fontStyle, ref bool visible)
        {
            // The colour int is forwarded unconverted. Each byte is cast to its enum without a
            // check, so a value such as 200 that names no member passes through as an undefined
            // enum value.
            InternalGetInstance(instance).AddTextCurve(curveId, color, alignmentText, (TextCurveLogPlotAlignment)alignment, (TextCurveLogPlotAnchorAlignment)anchorAlignment, (TextCurveLogPlotStyle)style, fontName, fontSize, (TextCurveFontStyle)fontStyle, visible);
        }

        public static void ITrack_AddTextCurve2(ref long instance, ref long curve, ref int color, ref byte alignment, ref byte anchorAlignment, ref byte style, ref string fontName, ref int fontSize, ref byte fontStyle, ref bool visible)
        {
            // Unlike the id-based variant, this one takes the curve as a handle, converts the
            // colour with FromWin32 and has no alignment text parameter.
            InternalGetInstance(instance).AddTextCurve((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve), ColorTranslator.FromWin32(color), (TextCurveLogPlotAlignment)alignment, (TextCurveLogPlotAnchorAlignment)anchorAlignment, (TextCurveLogPlotStyle)style, fontName, fontSize, (TextCurveFontStyle)fontStyle, visible);
        }

        public static void ITrack_AddTextCurve3(ref long instance, ref long textCurveSettings)
        {
            // All text curve options arrive in one settings object, so this variant has no
            // separate colour, alignment or font arguments.
            InternalGetInstance(instance).AddTextCurve((FENVITEC.IP.API.UI.LogPlot.TextCurveSettings)InternalGetObjectFromHandle(textCurveSettings));
        }

        public static void ITrack_AddParameterLine1(ref long instance, ref int zoneSet, ref int parameterNumber, ref long curve, ref int lineColor, ref double minimumValue, ref double maximumValue)
        {
            InternalGetInstance(instance).AddParameterLine((FENVITEC.IP.API.ZoneSet)zoneSet, parameterNumber, (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve), ColorTranslator.FromWin32(lineColor), minimumValue, maximumValue);
        }

        public static void ITrack_AddParameterLine2(ref long instance, ref int zoneSet, ref int parameterNumber, ref long curve, ref int lineColor, ref double minimumValue, ref double maximumValue, ref string zoneSetName)
        {
            // This variant adds a zone set name to the enum and parameter number. The line colour
            // is converted with FromWin32 in all three variants.
            InternalGetInstance(instance).AddParameterLine((FENVITEC.IP.API.ZoneSet)zoneSet, parameterNumber, (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve), ColorTranslator.FromWin32(lineColor), minimumValue, maximumValue, zoneSetName);
        }

        public static void ITrack_AddParameterLine3(ref long instance, ref long parameter, ref long curve, ref int lineColor, ref double minimumValue, ref double maximumValue)
        {
            // Here the parameter is passed as a handle to an IParameter object instead of a zone
            // set and parameter number.
            InternalGetInstance(instance).AddParameterLine((FENVITEC.IP.API.IParameter)InternalGetObjectFromHandle(parameter), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve), ColorTranslator.FromWin32(lineColor), minimumValue, maximumValue);
        }

        public static void ITrack_AddShading1(ref long instance, ref long leftCurve, ref long rightCurve, ref string description, ref long appearance)
        {
            // The ten AddShading variants differ only in what bounds the shading and how it is
            // styled. This one bounds it by two curves.
            InternalGetInstance(instance).AddShading((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(leftCurve), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(rightCurve), description, (FENVITEC.IP.API.UI.LogPlot.ShadingAppearance)InternalGetObjectFromHandle(appearance));
        }

        public static void ITrack_AddShading2(ref long instance, ref long leftCurve, ref double rightValue, ref string description, ref long appearance, ref long valueScale)
        {
            // A fixed right value replaces the right curve. The valueScale handle may be 0, which
            // passes null.
            InternalGetInstance(instance).AddShading((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(leftCurve), rightValue, description, (FENVITEC.IP.API.UI.LogPlot.ShadingAppearance)InternalGetObjectFromHandle(appearance), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(valueScale));
        }

        public static void ITrack_AddShading3(ref long instance, ref double leftValue, ref long rightCurve, ref string description, ref long appearance, ref long valueScale)
        {
            // This is the mirror of the previous variant: a fixed left value and a right curve.
            InternalGetInstance(instance).AddShading(leftValue, (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(rightCurve), description, (FENVITEC.IP.API.UI.LogPlot.ShadingAppearance)InternalGetObjectFromHandle(appearance), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(valueScale));
        }

        public static void ITrack_AddShading4(ref long instance, ref double leftValue, ref double rightValue, ref string description, ref long appearance, ref long leftValueScale, ref long rightValueScale)
        {
            // Both edges are fixed values, each with its own scale curve handle, and either handle
            // may be 0.
            InternalGetInstance(instance).AddShading(leftValue, rightValue, description, (FENVITEC.IP.API.UI.LogPlot.ShadingAppearance)InternalGetObjectFromHandle(appearance), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(leftValueScale), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(rightValueScale));
        }

        public static void ITrack_AddShading5(ref long instance, ref long settings)
        {
            // Variants 5 to 10 each take one settings handle and select the AddShading overload by
            // the cast applied. A handle to a settings object of another kind therefore throws
            // InvalidCastException.
            InternalGetInstance(instance).AddShading((ShadingSettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddShading6(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddShading((FENVITEC.IP.API.UI.LogPlot.VariableShadingSpectrumSettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddShading7(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddShading((FENVITEC.IP.API.UI.LogPlot.VariableShadingPaletteSettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddShading8(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddShading((FENVITEC.IP.API.UI.LogPlot.VariableShadingFaciesSettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddShading9(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddShading((FENVITEC.IP.API.UI.LogPlot.VariableShadingRgbSettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddShading10(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddShading((CustomBrushShadingSettings)InternalGetObjectFromHandle(settings));
        }

        public static bool ITrack_RemoveCurve(ref long instance, ref long curve)
        {
            // The curve handle is resolved to the object itself, so RemoveCurve receives that
            // object rather than a name. The bool result is passed back unchanged.
            return InternalGetInstance(instance).RemoveCurve((FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve));
        }

        public static bool ITrack_ReplaceCurve(ref long instance, ref string oldCurveName, ref string newCurveName)
        {
            // Unlike ITrack_RemoveCurve, this function identifies the curves by name strings.
            return InternalGetInstance(instance).ReplaceCurve(oldCurveName, newCurveName);
        }

        public static void ITrack_ClearAllCurves(ref long instance)
        {
            InternalGetInstance(instance).ClearAllCurves();
        }

        public static void ITrack_ClearAllShading(ref long instance)
        {
            InternalGetInstance(instance).ClearAllShading();
        }

        public static double ITrack_PixelValueToScale(ref long instance, ref int x, ref long curve)
        {
            // Converts pixel position x to a value on the curve's scale. The curve handle selects
            // which scale to use, and 0 passes null.
            return InternalGetInstance(instance).PixelValueToScale(x, (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curve));
        }

        public static void ITrack_AddCrossplot(ref long instance, ref int zoneSet, ref long curveX, ref long curveY, ref int parameterNumber)
        {
            InternalGetInstance(instance).AddCrossplot((FENVITEC.IP.API.ZoneSet)zoneSet, (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curveX), (FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(curveY), parameterNumber);
        }

        public static void ITrack_AddFunction(ref long instance, ref int zoneSet, ref int parameterNumber)
        {
            InternalGetInstance(instance).AddFunction((FENVITEC.IP.API.ZoneSet)zoneSet, parameterNumber);
        }

        public static long ITrack_GetMeshPlotSettings(ref long instance)
        {
            // Returns a new handle to the mesh plot settings, or 0 if there are none.
            return InternalGetHandle(InternalGetInstance(instance).GetMeshPlotSettings());
        }

        public static void ITrack_AddMeshPlot(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddMeshPlot((FENVITEC.IP.API.UI.LogPlot.MeshPlotSettings)InternalGetObjectFromHandle(settings));
        }

        public static void ITrack_AddTickCurve(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddTickCurve((FENVITEC.IP.API.UI.LogPlot.TickPlotSettings)InternalGetObjectFromHandle(settings));
        }

        public static long ITrack_GetBoreholeProfileSettings(ref long instance)
        {
            // Returns a new handle to the borehole profile settings, or 0 if there are none.
            return InternalGetHandle(InternalGetInstance(instance).GetBoreholeProfileSettings());
        }

        public static void ITrack_AddBoreholeProfilePlot(ref long instance, ref long settings)
        {
            InternalGetInstance(instance).AddBoreholeProfilePlot((FENVITEC.IP.API.UI.LogPlot.BoreholeProfileSettings)InternalGetObjectFromHandle(settings));
        }

        public static long ITrack_GetStyles(ref long instance)
        {
            // Returns a new handle to the track's styles object. The handle may be passed to
            // ITrack_ApplyStyles as long as it refers to a TrackStyles object.
            return InternalGetHandle(InternalGetInstance(instance).GetStyles());
        }

        public static void ITrack_ApplyStyles(ref long instance, ref long styles)
        {
            InternalGetInstance(instance).ApplyStyles((TrackStyles)InternalGetObjectFromHandle(styles));
        }

        public static long ITrack_get_ParentPlot(ref long instance)
        {
            // Returns a handle to the owning plot that the IPlot functions accept as their
            // instance. The handle is new, so it differs numerically from any plot handle the
            // caller already holds.
            return InternalGetHandle(InternalGetInstance(instance).ParentPlot);
        }

        public static bool ITrack_get_ContainsVDL(ref long instance)
        {
            return InternalGetInstance(instance).ContainsVDL;
        }

        public static int ITrack_get_ImageAnalysisPlotType(ref long instance)
        {
            // The enum is returned as its underlying int value.
            return (int)InternalGetInstance(instance).ImageAnalysisPlotType;
        }

        public static long ITrack_get_Curves(ref long instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).Curves);
        }

        public static long ITrack_get_Curves1(ref long instance, ref int index)
        {
            // ElementAtOrDefault returns null for an index that is negative or past the end. For
            // example, with two curves, index 1 gives a handle to the second curve and index 2
            // gives 0. A null element also gives 0.
            FENVITEC.IP.API.ICurve curve = InternalGetInstance(instance).Curves.ElementAtOrDefault(index);
            if (curve == null)
                return 0;
            return InternalGetHandle(curve);
        }

        public static bool ITrack_get_IsOverviewTrack(ref long instance)
        {
            return InternalGetInstance(instance).IsOverviewTrack;
        }

        public static void ITrack_set_IsOverviewTrack(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).IsOverviewTrack = value;
        }

        public static bool ITrack_get_IsVisible(ref long instance)
        {
            return InternalGetInstance(instance).IsVisible;
        }

        public static void ITrack_set_IsVisible(ref long instance, ref bool value)
        {
            InternalGetInstance(instance).IsVisible = value;
        }

        public static string ITrack_get_TrackTitle(ref long instance)
        {
            return InternalGetInstance(instance).TrackTitle;
        }

        public static void ITrack_set_TrackTitle(ref long instance, ref string value)
        {
            InternalGetInstance(instance).TrackTitle = value;
        }

        public static long ITrack_get_ShadingPatterns(ref long instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).ShadingPatterns);
        }

        public static long ITrack_get_ShadingPatterns1(ref long instance, ref int index)
        {
            // Each pattern name is returned as a handle to the string object rather than as text,
            // so the caller must resolve the handle to read it. An out-of-range index and a null
            // entry both give 0.
            string pattern = InternalGetInstance(instance).ShadingPatterns.ElementAtOrDefault(index);
            if (pattern == null)
                return 0;
            return InternalGetHandle(pattern);
        }

        public static long ITrack_get_ShadingPalettes(ref long instance)
        {
            return InternalGetHandle(InternalGetInstance(instance).ShadingPalettes);
        }

        public static long ITrack_get_ShadingPalettes1(ref long instance, ref int index)
        {
            // This works the same way as ITrack_get_ShadingPatterns1, applied to palette names.
            string palette = InternalGetInstance(instance).ShadingPalettes.ElementAtOrDefault(index);
            if (palette == null)
                return 0;
            return InternalGetHandle(palette);
        }

        public static bool ITrack_get_ContainsMeshPlot(ref long instance)
        {
            return InternalGetInstance(instance).ContainsMeshPlot;
        }

        public static bool ITrack_get_ContainsSegmentedPresentation(ref long instance)
        {
            return InternalGetInstance(instance).ContainsSegmentedPresentation;
        }

        public static bool ITrack_get_ContainsBoreholeProfilePlot(ref long instance)
        {
            return InternalGetInstance(instance).ContainsBoreholeProfilePlot;
        }
    }
}
