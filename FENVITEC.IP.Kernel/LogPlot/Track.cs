/*
 * Holds what one log-plot track shows as an ordered list of Item records. Each record carries a
 * kind string, a settings object (or null) and the non-null curves it draws. Every Add method goes
 * through the private Add, and many then call WithParameters to store loose options by name. The
 * queries (DataCurves, ZoneSets, ShadingPatterns, ShadingPalettes, the Get...Settings methods)
 * filter that same list by kind or by settings type. Methods that take curve numbers, curve names
 * or zone-set names look them up in the owning plot's well at the moment of the call. Width, grid
 * and title live in a TrackFormat shared by reference, which GetStyles copies out and ApplyStyles
 * writes back into.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;

namespace FENVITEC.IP.Kernel.LogPlot
{
    /// <summary>
    /// A track of a log plot: what it shows, in the order it was added, each with its settings.
    /// What comes as loose settings (images, stacks, zone-set parameters, well diagrams) is kept
    /// by name in an item's parameters.
    /// </summary>
    public class Track : ITrack
    {
        /// <summary>
        /// The owning plot: returned as ParentPlot, and read through Well each time a curve or zone
        /// set has to be looked up.
        /// </summary>
        private readonly Plot plot;
        /// <summary>
        /// The single store every query reads; its order is the order of the Add calls, except that
        /// ReplaceCurve swaps an entry in place.
        /// </summary>
        private readonly List<Item> items = new List<Item>();

        /// <summary>
        /// The format object is kept, not copied, so later writes through TrackTitle or ApplyStyles
        /// change the caller's TrackFormat too; a new track starts visible.
        /// </summary>
        internal Track(Plot plot, TrackFormat format)
        {
            this.plot = plot;
            Format = format;
            IsVisible = true;
        }

        /// <summary>Something a track shows: its kind, its settings object (or loose settings) and its curves.</summary>
        internal class Item
        {
            /// <summary>
            /// Null curves are dropped here, so Curves holds only real curves. For example, a
            /// shading with a left curve and no right curve ends up with one curve, and a call with
            /// no curves gets an empty array. Parameters always starts empty.
            /// </summary>
            public Item(string kind, object settings, params ICurve[] curves)
            {
                Kind = kind;
                Settings = settings;
                Curves = curves.Where(c => c != null).ToArray();
                Parameters = new Dictionary<string, object>();
            }

            /// <summary>
            /// Compared literally and case-sensitively by the queries ("Zones", "Shading", "Image",
            /// ...), so a kind must be spelled exactly as those comparisons expect.
            /// </summary>
            public string Kind { get; private set; }

            public object Settings { get; private set; }

            public ICurve[] Curves { get; private set; }

            /// <summary>
            /// Filled by WithParameters or AddWellDiagram; readers index it directly and cast
            /// values back, for example ShadingPalettes casts "PaletteName" to string.
            /// </summary>
            public Dictionary<string, object> Parameters { get; private set; }
        }

        /// <summary>A curve drawn as a line on its scale.</summary>
        internal class DataCurve
        {
            public DataCurve(ICurve curve, CurveScale scale, CurveDisplay display)
            {
                Curve = curve;
                Scale = scale;
                Display = display;
            }

            public ICurve Curve { get; private set; }

            public CurveScale Scale { get; private set; }

            public CurveDisplay Display { get; private set; }
        }

        internal TrackFormat Format { get; private set; }

        internal IEnumerable<DataCurve> DataCurves
        {
            // Chosen by settings type, not by kind. ToArray takes a snapshot, so callers can
            // enumerate it while items change.
            get { return items.Select(i => i.Settings).OfType<DataCurve>().ToArray(); }
        }

        /// <summary>The settings of what the track shows, in the order it was added.</summary>
        internal IEnumerable<object> ItemSettings
        {
            // Includes the null settings of kinds that keep their options only in parameters
            // (Flag, Image, Function, Crossplot and the zone-set ParameterLine).
            get { return items.Select(i => i.Settings).ToArray(); }
        }

        internal IEnumerable<IZoneSet> ZoneSets
        {
            // The cast cannot fail for items made here, since only AddZones(IZoneSet) adds "Zones"
            // items and it passes an IZoneSet that is not null.
            get { return items.Where(i => i.Kind == "Zones").Select(i => (IZoneSet)i.Settings).ToArray(); }
        }

        private T First<T>() where T : class
        {
            // The first match in list order, or null; the Get...Settings methods and the
            // Contains... properties rest on this.
            return items.Select(i => i.Settings).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Returns the new item so callers can fill its Parameters after it is already in the list.
        /// </summary>
        private Item Add(string kind, object settings, params ICurve[] curves)
        {
            var item = new Item(kind, settings, curves);
            items.Add(item);
            return item;
        }

        private IWell Well
        {
            get { return plot.Well; }
        }

        private ICurve CurveByNumber(int curveId)
        {
            // Turns a missing curve into an ArgumentException before any item is added; otherwise
            // Item would drop the null and add an item with no curve.
            var curve = Well.FindCurveByNumber(curveId);
            if (curve == null)
                throw new ArgumentException("The well has no curve numbered " + curveId + ".", "curveId");
            return curve;
        }

        public IPlot ParentPlot
        {
            get { return plot; }
        }

        public string TrackTitle
        {
            // Reads and writes the shared format directly, so the title has no copy of its own.
            get { return Format.TrackName; }
            set { Format.TrackName = value; }
        }

        public bool IsVisible { get; set; }

        public bool IsOverviewTrack { get; set; }

        public ImageAnalysisPlotType ImageAnalysisPlotType
        {
            get { return ImageAnalysisPlotType.ImageTool; }
        }

        public IEnumerable<ICurve> Curves
        {
            // Flattens every item's curves and removes repeats by default equality, so a curve
            // that is both a data curve and a shading boundary appears once.
            get { return items.SelectMany(i => i.Curves).Distinct().ToArray(); }
        }

        /// <summary>The share (0 at the left edge, 1 at the right) of the track's width at which the scale puts the value.</summary>
        internal static double ScaleFraction(CurveScale scale, double value)
        {
            // The log branch needs both ends and the value above zero; otherwise the scale is
            // linear. Log example: left 1, right 1000, value 10 gives (1 − 0)/(3 − 0) = 1/3.
            // Linear example: left 0, right 150, value 75 gives 0.5. Values beyond an end give
            // fractions below 0 or above 1, and a reversed scale (left > right) runs right to
            // left. Equal ends make the linear division give infinity or NaN.
            if (scale.LogCurve && scale.LeftScale > 0 && scale.RightScale > 0 && value > 0)
                return (Math.Log10(value) - Math.Log10(scale.LeftScale)) / (Math.Log10(scale.RightScale) - Math.Log10(scale.LeftScale));
            return (value - scale.LeftScale) / (scale.RightScale - scale.LeftScale);
        }

        /// <summary>The value at the pixel (at 96 to the inch of the track's width) on the curve's scale in the track, or its own scale.</summary>
        public double PixelValueToScale(int pixelValue, ICurve curve)
        {
            // Uses the scale the curve has as a data curve in this track; a curve not shown that
            // way gets a fresh scale built from the curve itself.
            var dataCurve = DataCurves.FirstOrDefault(d => d.Curve == curve);
            var scale = dataCurve != null ? dataCurve.Scale : new CurveScale(curve, false);
            // The pixel's share of the track's width in pixels, which is the same fraction that
            // ScaleFraction produces.
            double fraction = pixelValue / (Format.TrackWidth * BitmapDimensions.DotsPerInch);
            // The inverse of ScaleFraction's log branch: with left 1, right 1000 and fraction 1/3,
            // it gives 10^(0 + 1/3 × 3) = 10. It checks only the ends, since the value comes from
            // the fraction.
            if (scale.LogCurve && scale.LeftScale > 0 && scale.RightScale > 0)
                return Math.Pow(10, Math.Log10(scale.LeftScale) + fraction * (Math.Log10(scale.RightScale) - Math.Log10(scale.LeftScale)));
            return scale.LeftScale + fraction * (scale.RightScale - scale.LeftScale);
        }

        public bool AddDataCurve(ICurve curve, CurveScale curveScale, CurveDisplay curveDisplay)
        {
            // Null and curves already shown as data curves are refused, with false telling the
            // caller nothing was added.
            if (curve == null || DataCurves.Any(d => d.Curve == curve))
                return false;
            // The scale's and display's values are copied: callers reuse one CurveScale or CurveDisplay,
            // changing it between curves.
            var scale = curveScale == null ? new CurveScale(curve, false)
                : new CurveScale(curveScale.LeftScale, curveScale.RightScale, curveScale.BackupMethod, curveScale.LogCurve, curveScale.Cumulative);
            var display = curveDisplay == null ? new CurveDisplay(curve)
                : new CurveDisplay(curveDisplay.Thickness, curveDisplay.Style, curveDisplay.IsBlocked, curveDisplay.CurveColor, curveDisplay.PlotAsPoints,
                    curveDisplay.PointShape, curveDisplay.NumericPointAppearance, curveDisplay.StyleName) { XIndex = curveDisplay.XIndex, Visible = curveDisplay.Visible };
            // The curve is passed as an item curve so that Curves, RemoveCurve and ClearAllCurves
            // see it.
            Add("Data", new DataCurve(curve, scale, display), curve);
            return true;
        }

        public bool AddDataCurve(ICurve curve, bool isCumulative)
        {
            // Short-circuits on null to false; the fresh scale and display built here are copied
            // again by the other overload.
            return curve != null && AddDataCurve(curve, new CurveScale(curve, isCumulative), new CurveDisplay(curve));
        }

        public void AddIndexCurve(IndexCurveSettings settings)
        {
            // There is no duplicate check, and reading settings.Curve makes null settings throw; a
            // null Curve gives an item with no curves, which ClearAllCurves keeps.
            Add("Index", settings, settings.Curve);
        }

        public void AddNumericCurve(NumericCurveSettings settings)
        {
            Add("Numeric", settings, settings.Curve);
        }

        public bool AddWellDiagram(string wellDiagramId, string wellDiagramName, bool visible, object settings)
        {
            // The kind test comes first, so the "Id" indexer is only read on well-diagram items,
            // which always have it. Ids are compared with object Equals, so strings match
            // ordinally and case-sensitively.
            if (items.Any(i => i.Kind == "WellDiagram" && Equals(i.Parameters["Id"], wellDiagramId)))
                return false;
            // A well diagram has no curves, so RemoveCurve and ClearAllCurves never remove it.
            var item = Add("WellDiagram", settings);
            item.Parameters["Id"] = wellDiagramId;
            item.Parameters["Name"] = wellDiagramName;
            item.Parameters["Visible"] = visible;
            return true;
        }

        public void AddWaveform(WaveformSettings settings)
        {
            Add("Waveform", settings, settings.Curve);
        }

        public void AddPipCurve(CurveSettings settings)
        {
            Add("Pip", settings, settings.Curve);
        }

        private static Item WithParameters(Item item, params object[] namesAndValues)
        {
            // Reads the arguments as pairs: names at even positions, values at odd ones. A
            // repeated name keeps the later value, an odd count throws on the last name, and a
            // name that is not a string throws InvalidCastException.
            for (int i = 0; i < namesAndValues.Length; i += 2)
                item.Parameters[(string)namesAndValues[i]] = namesAndValues[i + 1];
            return item;
        }

        public void AddFlag(ZoneSet zoneSet, int parameterNumber)
        {
            // The zone set and parameter number are kept only as parameters; with no settings and
            // no curves, the flag survives ClearAllCurves.
            WithParameters(Add("Flag", null), "ZoneSet", zoneSet, "ParameterNumber", parameterNumber);
        }

        public bool AddZones(IZoneSet zoneSet)
        {
            // Null means nothing was found, and it returns false. The same zone set can be added
            // more than once.
            if (zoneSet == null)
                return false;
            Add("Zones", zoneSet);
            return true;
        }

        /// <summary>The well's first zone set of that kind, else its parameter set of that kind.</summary>
        public bool AddZones(ZoneSet zoneSetType)
        {
            var manager = Well.ZoneSetManager;
            // The search by kind comes first; only when it finds nothing is the kind turned into
            // its string name for the parameter-set lookup. If both come back null, the result is
            // false.
            return AddZones(manager.FindZoneSets(zoneSetType).FirstOrDefault() ?? manager.GetExecutableZoneSet(manager.GetStringFromZoneSet(zoneSetType)));
        }

        /// <summary>The well's zone set of that name, else its parameter set of that name.</summary>
        public bool AddZones(string zoneSetType)
        {
            var manager = Well.ZoneSetManager;
            // The same fallback as the overload above, keyed by name from the start.
            return AddZones(manager.FindZoneSet(zoneSetType) ?? manager.GetExecutableZoneSet(zoneSetType));
        }

        public void AddTops(string zoneSetName, bool renderNames)
        {
            // The lookup result is stored even when null, while the name is kept in parameters so
            // the item still records what was asked for; "Tops" items do not show in ZoneSets.
            WithParameters(Add("Tops", Well.ZoneSetManager.FindZoneSet(zoneSetName)), "ZoneSetName", zoneSetName, "RenderNames", renderNames);
        }

        public void AddMiniPlot(IMiniPlotSettings settings)
        {
            Add("MiniPlot", settings);
        }

        public void AddVDL(VDLSettings settings)
        {
            Add("VDL", settings, settings.Curve);
        }

        public void AddImageLog(int curveId, string paletteName, bool clipOutliers, float paletteMinimumValue, float paletteMaximumValue, float headerLeftScale, float headerRightScale,
            bool dynamicShadingNormalization, bool dynamicShadingNormalizationUseWindow, double dynamicShadingNormalizationWindowLength, int transparentColor, bool visible, bool reversePalette, bool smoothImage)
        {
            // An unknown curve number throws before anything is added; the int colour is read as a
            // Win32 colour value through ColorTranslator.FromWin32.
            AddImageCurve(CurveByNumber(curveId), paletteName, clipOutliers, paletteMinimumValue, paletteMaximumValue, headerLeftScale, headerRightScale,
                dynamicShadingNormalization, dynamicShadingNormalizationUseWindow, dynamicShadingNormalizationWindowLength, ColorTranslator.FromWin32(transparentColor), visible, reversePalette, smoothImage);
        }

        public void AddImageCurve(ICurve curve, string paletteName, bool clipOutliers, float paletteMinimumValue, float paletteMaximumValue, float headerLeftScale, float headerRightScale,
            bool dynamicShadingNormalization, bool dynamicShadingNormalizationUseWindow, double dynamicShadingNormalizationWindowLength, Color transparentColor, bool visible, bool reversePalette, bool smoothImage)
        {
            // Image options exist only as parameters (settings are null); ShadingPalettes later
            // reads "PaletteName" from here.
            WithParameters(Add("Image", null, curve), "PaletteName", paletteName, "ClipOutliers", clipOutliers, "PaletteMinimumValue", paletteMinimumValue,
                "PaletteMaximumValue", paletteMaximumValue, "HeaderLeftScale", headerLeftScale, "HeaderRightScale", headerRightScale,
                "DynamicShadingNormalization", dynamicShadingNormalization, "DynamicShadingNormalizationUseWindow", dynamicShadingNormalizationUseWindow,
                "DynamicShadingNormalizationWindowLength", dynamicShadingNormalizationWindowLength, "TransparentColor", transparentColor,
                "Visible", visible, "ReversePalette", reversePalette, "SmoothImage", smoothImage);
        }

        public void AddStackCurve(ICurve curve, float leftScale, float rightScale, Color curveColor, StackCurveDisplay settings)
        {
            // The display settings object is stored as settings, while the scale ends and colour
            // go into parameters next to it.
            WithParameters(Add("Stack", settings, curve), "LeftScale", leftScale, "RightScale", rightScale, "CurveColor", curveColor);
        }

        public void AddStackArrayCurve(ICurve curve, float leftScale, float rightScale, Color curveColor, StackArrayCurveDisplay settings)
        {
            WithParameters(Add("StackArray", settings, curve), "LeftScale", leftScale, "RightScale", rightScale, "CurveColor", curveColor);
        }

        /// <summary>alignmentText, when it names an alignment, stands before alignment.</summary>
        public void AddTextCurve(int curveId, int color, string alignmentText, TextCurveLogPlotAlignment alignment, TextCurveLogPlotAnchorAlignment anchorAlignment, TextCurveLogPlotStyle style,
            string fontName, int fontSize, TextCurveFontStyle fontStyle, bool visible)
        {
            TextCurveLogPlotAlignment named;
            // Matches the text to an alignment name ignoring case. Numeric text also parses, as
            // Enum.TryParse allows. Null, empty or unmatched text falls back to alignment.
            AddTextCurve(CurveByNumber(curveId), ColorTranslator.FromWin32(color), Enum.TryParse(alignmentText, true, out named) ? named : alignment,
                anchorAlignment, style, fontName, fontSize, fontStyle, visible);
        }

        public void AddTextCurve(ICurve curve, Color color, TextCurveLogPlotAlignment alignment, TextCurveLogPlotAnchorAlignment anchorAlignment, TextCurveLogPlotStyle style,
            string fontName, int fontSize, TextCurveFontStyle fontStyle, bool visible)
        {
            // Builds the settings from the loose values and adds them through the overload that
            // takes settings.
            AddTextCurve(new TextCurveSettings(curve)
            {
                Color = color, Alignment = alignment, AnchorAlignment = anchorAlignment, ValueRenderStyle = style,
                FontName = fontName, FontSize = fontSize, FontStyle = fontStyle, Visible = visible
            });
        }

        public void AddTextCurve(TextCurveSettings textCurveSettings)
        {
            Add("Text", textCurveSettings, textCurveSettings.Curve);
        }

        public void AddParameterLine(ZoneSet zoneSet, int parameterNumber, ICurve curve, Color lineColor, double minimumValue, double maximumValue)
        {
            // Passes a null zone-set name and otherwise adds the same item.
            AddParameterLine(zoneSet, parameterNumber, curve, lineColor, minimumValue, maximumValue, null);
        }

        public void AddParameterLine(ZoneSet zoneSet, int parameterNumber, ICurve curve, Color lineColor, double minimumValue, double maximumValue, string zoneSetName)
        {
            // A null curve gives a line item with no curves, which RemoveCurve and ClearAllCurves
            // then never remove.
            WithParameters(Add("ParameterLine", null, curve), "ZoneSet", zoneSet, "ParameterNumber", parameterNumber, "ZoneSetName", zoneSetName,
                "LineColor", lineColor, "MinimumValue", minimumValue, "MaximumValue", maximumValue);
        }

        public void AddParameterLine(IParameter parameter, ICurve curve, Color lineColor, double minimumValue, double maximumValue)
        {
            // The parameter object itself becomes the settings, unlike the zone-set overloads,
            // which store null.
            WithParameters(Add("ParameterLine", parameter, curve), "LineColor", lineColor, "MinimumValue", minimumValue, "MaximumValue", maximumValue);
        }

        private static string Pattern(ShadingAppearance appearance)
        {
            // A missing appearance means "Solid"; only the pattern name is taken from an
            // appearance.
            return appearance == null ? "Solid" : appearance.PatternName;
        }

        public void AddShading(ICurve leftCurve, ICurve rightCurve, string description, ShadingAppearance appearance)
        {
            AddShading(new ShadingSettings(leftCurve, rightCurve, Pattern(appearance)) { Description = description });
        }

        public void AddShading(ICurve leftCurve, double rightValue, string description, ShadingAppearance appearance, ICurve valueScale)
        {
            // UseRightValue marks the right side as a fixed value; valueScale, the curve whose
            // scale that value is read on, also becomes an item curve.
            AddShading(new ShadingSettings(leftCurve, null, Pattern(appearance))
            {
                Description = description, RightValue = rightValue, UseRightValue = true, RightValueScaleCurve = valueScale
            });
        }

        public void AddShading(double leftValue, ICurve rightCurve, string description, ShadingAppearance appearance, ICurve valueScale)
        {
            AddShading(new ShadingSettings(null, rightCurve, Pattern(appearance))
            {
                Description = description, LeftValue = leftValue, UseLeftValue = true, LeftValueScaleCurve = valueScale
            });
        }

        public void AddShading(double leftValue, double rightValue, string description, ShadingAppearance appearance, ICurve leftValueScale, ICurve rightValueScale)
        {
            // Both sides are fixed values, each with its own scale curve; these two scale curves
            // may be the item's only curves.
            AddShading(new ShadingSettings(null, null, Pattern(appearance))
            {
                Description = description, LeftValue = leftValue, UseLeftValue = true, LeftValueScaleCurve = leftValueScale,
                RightValue = rightValue, UseRightValue = true, RightValueScaleCurve = rightValueScale
            });
        }

        private void AddShadingItem(ShadingSettingsBase settings, ICurve variableCurve)
        {
            // All five curves go to the item, and nulls are dropped there, so removing any one of
            // them with RemoveCurve also removes the shading.
            Add("Shading", settings, settings.LeftCurve, settings.RightCurve, variableCurve, settings.LeftValueScaleCurve, settings.RightValueScaleCurve);
        }

        public void AddShading(ShadingSettings settings)
        {
            // Only the variable-shading settings bring a variable curve; plain shading passes
            // null.
            var variable = settings as VariableShadingSettings;
            AddShadingItem(settings, variable == null ? null : variable.VariableCurve);
        }

        public void AddShading(VariableShadingSpectrumSettings settings)
        {
            // The cast picks the ShadingSettings overload instead of calling this method again;
            // the runtime "as" test there still finds the variable curve.
            AddShading((ShadingSettings)settings);
        }

        public void AddShading(VariableShadingPaletteSettings settings)
        {
            AddShading((ShadingSettings)settings);
        }

        public void AddShading(VariableShadingFaciesSettings settings)
        {
            AddShading((ShadingSettings)settings);
        }

        public void AddShading(VariableShadingRgbSettings settings)
        {
            AddShading((ShadingSettings)settings);
        }

        public void AddShading(CustomBrushShadingSettings settings)
        {
            // Goes straight to AddShadingItem with no variable curve.
            AddShadingItem(settings, null);
        }

        public bool RemoveCurve(ICurve curve)
        {
            // Removes every item that uses the curve, such as its data line and any shading
            // bounded by it; true when at least one went. A null curve never matches, since item
            // curves hold no nulls.
            return items.RemoveAll(i => i.Curves.Contains(curve)) > 0;
        }

        /// <summary>Replaces a data curve, keeping its scale and line.</summary>
        public bool ReplaceCurve(string oldCurveName, string newCurveName)
        {
            var newCurve = Well.FindCurve(newCurveName, true);
            // Only data items are searched, by full name ignoring case, and only the first match
            // is taken.
            int index = items.FindIndex(i => i.Settings is DataCurve && string.Equals(((DataCurve)i.Settings).Curve.FullName, oldCurveName, StringComparison.OrdinalIgnoreCase));
            if (newCurve == null || index < 0)
                return false;
            var old = (DataCurve)items[index].Settings;
            // The new item takes the old one's place and shares its Scale and Display objects.
            // Shadings and other items that use the old curve are not changed.
            items[index] = new Item("Data", new DataCurve(newCurve, old.Scale, old.Display), newCurve);
            return true;
        }

        public void ClearAllCurves()
        {
            // Keeps the items with no curves, such as flags, functions, well diagrams, mini plots
            // and zone sets added without curves.
            items.RemoveAll(i => i.Curves.Length > 0);
        }

        public void ClearAllShading()
        {
            items.RemoveAll(i => i.Kind == "Shading");
        }

        public void AddCrossplot(ZoneSet zoneSet, ICurve curveX, ICurve curveY, int parameterNumber)
        {
            WithParameters(Add("Crossplot", null, curveX, curveY), "ZoneSet", zoneSet, "ParameterNumber", parameterNumber);
        }

        public void AddFunction(ZoneSet zoneSet, int parameterNumber)
        {
            WithParameters(Add("Function", null), "ZoneSet", zoneSet, "ParameterNumber", parameterNumber);
        }

        public MeshPlotSettings GetMeshPlotSettings()
        {
            return First<MeshPlotSettings>();
        }

        public void AddMeshPlot(MeshPlotSettings settings)
        {
            Add("Mesh", settings, settings.Curve, settings.AzimuthOffsetCurve);
        }

        public void AddTickCurve(TickPlotSettings settings)
        {
            // The curve is looked up by name once, when the tick curve is added; if the name is
            // not found, the item has no curves.
            Add("Tick", settings, Well.FindCurve(settings.CurveName, true));
        }

        public BoreholeProfileSettings GetBoreholeProfileSettings()
        {
            return First<BoreholeProfileSettings>();
        }

        public void AddBoreholeProfilePlot(BoreholeProfileSettings settings)
        {
            // Curve holders that are null are skipped before .Curve is read, and a null curve
            // inside a holder is dropped later by Item.
            var curves = new[] { settings.AzimuthCurve, settings.ImageToolCurve, settings.CasingCurve, settings.BitCurve, settings.BoreholeVolumeCurve, settings.CementVolumeCurve }
                .Concat(settings.RadiusCurves).Where(c => c != null).Select(c => c.Curve);
            Add("BoreholeProfile", settings, curves.ToArray());
        }

        public VDLSettings GetVDLSettings()
        {
            return First<VDLSettings>();
        }

        /// <summary>The track's width, grid and depth lines.</summary>
        public TrackStyles GetStyles()
        {
            // Returns a copy, so changes to the returned styles do not reach the track until
            // ApplyStyles is called.
            return new TrackStyles(new TrackFormat
            {
                TrackWidth = Format.TrackWidth, Grid = Format.Grid, GridLines = Format.GridLines, LogGrid = Format.LogGrid,
                TrackDepthLines = Format.TrackDepthLines, LogFormat = Format.LogFormat, TrackName = Format.TrackName
            });
        }

        /// <summary>Takes the styles' width, grid and depth lines; the track keeps its title.</summary>
        public void ApplyStyles(TrackStyles styles)
        {
            var format = styles.Format;
            // Writes field by field into the track's existing format object, so holders of that
            // object, such as the creator of the track, see the new values.
            Format.TrackWidth = format.TrackWidth;
            Format.Grid = format.Grid;
            Format.GridLines = format.GridLines;
            Format.LogGrid = format.LogGrid;
            Format.TrackDepthLines = format.TrackDepthLines;
            Format.LogFormat = format.LogFormat;
        }

        public bool ContainsVDL
        {
            get { return GetVDLSettings() != null; }
        }

        public bool ContainsMeshPlot
        {
            get { return GetMeshPlotSettings() != null; }
        }

        public bool ContainsBoreholeProfilePlot
        {
            get { return GetBoreholeProfileSettings() != null; }
        }

        public bool ContainsSegmentedPresentation
        {
            // Crossplot and Function items are the segmented kinds; each carries a zone set and a
            // parameter number.
            get { return items.Any(i => i.Kind == "Crossplot" || i.Kind == "Function"); }
        }

        public IEnumerable<string> ShadingPatterns
        {
            // Taken only from ShadingSettings items; empty names are dropped and repeats removed
            // by ordinal string equality.
            get { return items.Select(i => i.Settings).OfType<ShadingSettings>().Select(s => s.Pattern).Where(p => !string.IsNullOrEmpty(p)).Distinct().ToArray(); }
        }

        public IEnumerable<string> ShadingPalettes
        {
            get
            {
                // Palette names come from four sources: palette shading, VDL, borehole profiles
                // and image items. A null image palette still passes the cast and is filtered out
                // below.
                var palettes = items.Select(i => i.Settings).OfType<VariableShadingPaletteSettings>().Select(s => s.PaletteName)
                    .Concat(items.Select(i => i.Settings).OfType<VDLSettings>().Select(s => s.PaletteName))
                    .Concat(items.Select(i => i.Settings).OfType<BoreholeProfileSettings>().Select(s => s.ShadingPaletteName))
                    .Concat(items.Where(i => i.Kind == "Image").Select(i => (string)i.Parameters["PaletteName"]));
                return palettes.Where(p => !string.IsNullOrEmpty(p)).Distinct().ToArray();
            }
        }
    }
}
