/*
 * Draws a well-bore schematic into one log-plot track: drilled hole sections, casing pipes, tubing
 * strings, and the perforations, collars, hardware and size labels on them. Draw calls Initialise,
 * then paints the layers that ElementsToRender enables in a fixed back-to-front order, then calls
 * Finalise. Initialise saves the canvas, shifts the origin to the track's left edge, sets the
 * clip, works out the pipe and tube sizes, widthScale and widthOffset, and measures the tubes
 * without drawing them. Horizontal positions come from the proportional scale times widthScale
 * plus widthOffset; vertical positions come from CalculateYPositionForDepth. The hardwareDrawn
 * list is shared by all hardware passes, so each hardware item is painted at most once per Draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.LogPlot;
using FENVITEC.IP.Charting.WellDiagram.Hardware;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.Project.Well;
using FENVITEC.IP.Services.Interfaces.Drawing;
using FENVITEC.Utils.Resx;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Hardware;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;
using WellDiagramElementsToRender = PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering.WellDiagramRenderingElements;

namespace FENVITEC.IP.Charting.WellDiagram
{
    /// <summary>
    /// Uses the inherited canvas, boundaries, depthHelper, dpi and plot-range depths. An instance
    /// passes itself to HorizontalScalingControlPoints and WellDiagramHardwareRenderer, which then
    /// call back into its public scaling and depth-conversion members.
    /// </summary>
    public class WellDiagramTrackElementPlotter : TrackElementPlotter, IWellDiagramRenderingUtils
    {
        private const int ignoreVerticalOffset = 0;
        /// <summary>
        /// Width in pixels of the rounded cap each collar adds beyond the outer edge of its casing
        /// rectangle.
        /// </summary>
        private const int collarProtrusion = 5;
        /// <summary>
        /// A collar whose rounded top and bottom y positions are equal still gets a band at least
        /// this many pixels tall.
        /// </summary>
        private const int minimumCollarHeight = 1;
        /// <summary>
        /// Label sizes are given in pixels at this dpi and multiplied by dpi / 96 before use, so
        /// labels keep their physical size on denser outputs.
        /// </summary>
        internal const int baseDpi = 96;
        /// <summary>
        /// One-pixel gap kept between a top-aligned label and the top of its section or of the
        /// track.
        /// </summary>
        private const int sectionSizeTextHorizontalOffset = 1;
        /// <summary>
        /// Fills and left borders start one pixel left of each boundary and keep the same right
        /// edge, so neighbouring fills meet without a seam. The same pixel also separates adjacent
        /// tube strings.
        /// </summary>
        private const int fillPadding = 1;

        private bool drawDebug;
        /// <summary>
        /// Pixel x position that diameters are measured from, set by CalculateWidthScaleAndOffset
        /// during Initialise and read by every rendering-boundary calculation.
        /// </summary>
        private int widthOffset;
        
        private readonly IWellDiagram diagram;
        private readonly WellDiagramDisplaySettings diagramSettings;
        private readonly PaletteCache paletteCache;
        private readonly TrackElementPlotterSettings trackSettings;
        private readonly IWellDiagramRenderingPreferences renderingPreferences;
        /// <summary>
        /// Both size objects are refilled by WellDiagramHorizontalSizesStrategyHelper on each
        /// Initialise. Initialise also overwrites RightHandNarrowWidth after measuring the tubes.
        /// </summary>
        private readonly PipeRenderingSizes pipeRenderingSizes = new PipeRenderingSizes();
        private readonly TubeRenderingSizes tubeRenderingSizes = new TubeRenderingSizes();

        /// <summary>
        /// Canvas state captured at the start of Initialise and restored by Finalise.
        /// </summary>
        private IGraphicsState state;

        /// <summary>
        /// Tube size object filled during Initialise. TubeScalingFactor is read from it when tube
        /// boundaries are built.
        /// </summary>
        private TubeRenderingSizes TubeRenderingSizes
        {
            get { return tubeRenderingSizes; }
        }

        /// <summary>
        /// Multiplier applied on top of the proportional scale. It stays at 1 until
        /// CalculateWidthScaleAndOffset runs.
        /// </summary>
        private float widthScale = 1;
        /// <summary>
        /// Non-collar hardware already painted in the current Draw. It is cleared in Initialise, so
        /// every Draw starts with nothing marked.
        /// </summary>
        private readonly List<IHardwareItem> hardwareDrawn = new List<IHardwareItem>();

        /// <summary>
        /// Only stores its arguments; no sizes are computed until Draw runs.
        /// </summary>
        public WellDiagramTrackElementPlotter(IWellDiagram diagram, WellDiagramDisplaySettings diagramSettings, TrackElementPlotterSettings trackSettings, PaletteCache paletteCache, IWellDiagramRenderingPreferences renderingPreferences)
            : base(trackSettings)
        {
            this.diagram = diagram;
            this.diagramSettings = diagramSettings;
            this.paletteCache = paletteCache;
            this.trackSettings = trackSettings;
            this.renderingPreferences = renderingPreferences;
        }

        /// <summary>
        /// Sets widthScale and widthOffset from the track's left and right scale values. A zero or
        /// negative range uses a fallback that fits the diagram to the track; otherwise the track
        /// scale decides how many pixels one diameter unit gets.
        /// </summary>
        private void CalculateWidthScaleAndOffset()
        {
            double lo = trackSettings.LeftScale;
            double ro = trackSettings.RightScale;
            double rangex = ro - lo;

            double proportionalScale = GetProportionalScale();
            double largestOutsideDiameter = GetLargestOutsideDiameter();
            // Worked example of the fallback: if the proportional largest diameter is 100 px and
            // BottomMarkerMargin is 5, widthScale = 100 / (100 + 2 × 5) ≈ 0.909 and widthOffset =
            // 5. That leaves room for a bottom marker on each side of the widest section.
            if (rangex <= 0)
            {
                // ranges are sometimes set to zero at certain stages of the app's
                // lifecycle. Avoid div0 errors by early exit.
                widthScale = 1;
                widthOffset = 0;

                double proportionalLargestOutsideDiameter = largestOutsideDiameter * proportionalScale;
                widthScale =
                    (float)(proportionalLargestOutsideDiameter /
                            (proportionalLargestOutsideDiameter + 2*
                                pipeRenderingSizes.BottomMarkerMargin));
                widthOffset = pipeRenderingSizes.BottomMarkerMargin;
            }
            else
            {
                // Worked example: track 200 px wide, left scale -0.5, right 0.5. Then rangex = 1
                // and xPerMetre = 200. With a largest diameter of 0.3, widthOffset = (0.5 - 0.15)
                // × 200 = 70, which puts the widest section's left edge 70 px into the track.
                // widthScale = 200 / proportionalScale, so proportionalScale × widthScale equals
                // xPerMetre.
                double xPerMetre = boundaries.Width/rangex;
                double dataOff = -lo;

                widthScale = (float) (xPerMetre/proportionalScale);
                widthOffset = (int)((dataOff - largestOutsideDiameter/2) * xPerMetre);
            }
        }

        /// <summary>
        /// The diagram this plotter was built for.
        /// </summary>
        internal IWellDiagram Diagram
        {
            get { return diagram; }
        }

        /// <summary>
        /// Renders the base element first, then the enabled well-diagram layers. Layers drawn later
        /// paint over earlier ones.
        /// </summary>
        public override void Draw()
        {
            base.Draw();

            // Initialise is called before the try, so Finalise runs only after Initialise has
            // returned.
            Initialise();
            try
            {
                // ElementsToRender is a flag set; each layer is drawn only when its own bit is
                // set, in the order formation, pipes, tubes, then hardware.
                if ((diagramSettings.ElementsToRender & WellDiagramElementsToRender.Formation) ==
                    WellDiagramElementsToRender.Formation)
                {
                    DrawFormation();
                }

                if ((diagramSettings.ElementsToRender & WellDiagramElementsToRender.Pipes) ==
                    WellDiagramElementsToRender.Pipes)
                {
                    DrawPipes();
                }
                if ((diagramSettings.ElementsToRender & WellDiagramElementsToRender.Tubes) ==
                    WellDiagramElementsToRender.Tubes)
                {
                    DrawTubes();
                }

                //these should be plotted last because they are plotted on top of the tubes and pipes
                if ((diagramSettings.ElementsToRender & WellDiagramElementsToRender.Hardware) ==
                    WellDiagramElementsToRender.Hardware)
                {
                    // Only hardware that no pipe or tube pass has already drawn is left for this
                    // pass.
                    DrawNonCollarUnassociatedHardware();
                }
            }
            finally
            {
                Finalise();
            }
        }

        /// <summary>
        /// Prepares shared state for one Draw: saved canvas state, transform, clip, sizes, collars,
        /// width scaling and the right-hand narrow width. The steps depend on each other, so their
        /// order matters.
        /// </summary>
        private void Initialise()
        {
            // The state is saved before the translate, so Restore in Finalise gives back the
            // canvas as it was before this Draw.
            state = canvas.Save();

            // From here on, x coordinates are relative to the track's left edge; Finalise undoes
            // this shift.
            InitialiseTransform();

            ResetClipRegion();

            // Fills pipeRenderingSizes and tubeRenderingSizes from the sections that fall in the
            // plot range and from the display mode. This runs before CalculateWidthScaleAndOffset,
            // which reads BottomMarkerMargin.
            WellDiagramHorizontalSizesStrategyHelper.CalculateHorizontalSizes(
                boundaries,
                GetDrilledSectionsToRender(),
                GetPipesToRender(),
                GetTubesToRender(),
                diagramSettings.HorizontalDisplay,
                pipeRenderingSizes,
                TubeRenderingSizes);

            // Clearing here lets hardware drawn in an earlier Draw be drawn again.
            hardwareDrawn.Clear();
            // Builds the diagram's collars from the well's curves before any DrawCollars call
            // reads them.
            WellDiagramCollarHelper.CreateCollarsFromCurves(trackSettings.WorkingCurveSet.Well, Diagram);
            // Must run before DrawOrCalcTubes, because TubeCanvas reads widthScale and
            // widthOffset.
            CalculateWidthScaleAndOffset();

            // figure out sizes of tubes
            int left;
            int width;
            int tubeLeft, tubeRight;
            // Measures the tubes without drawing them. RightHandNarrowWidth is updated only when
            // at least one tube is visible.
            if (DrawOrCalcTubes(false, out left, out width, out tubeLeft, out tubeRight))
            {
                // Example: innermost interior left 40, width 60, so the centre is 70. If the
                // tubes' right edge is 95, RightHandNarrowWidth = 25, and narrow-mode fills stop
                // 25 px right of the pipe centre.
                int innerMostPipeCenter = left + width/2;
                pipeRenderingSizes.RightHandNarrowWidth = tubeRight - innerMostPipeCenter;
            }
        }

        /// <summary>
        /// Undoes Initialise: reverses the translation, clears the clip, then restores the saved
        /// state if one was captured.
        /// </summary>
        private void Finalise()
        {
            RemoveTransform();
            canvas.ClearClipPolygon();
            if (state != null)
            {
                canvas.Restore(state);
            }
        }

        /// <summary>
        /// Shifts the origin right by the track's X. RemoveTransform applies the opposite shift.
        /// </summary>
        private void InitialiseTransform()
        {
            canvas.TranslateTransform(boundaries.X, 0);
        }

        private void RemoveTransform()
        {
            canvas.TranslateTransform(-boundaries.X, 0);
        }

        /// <summary>
        /// Clips drawing to the track's width in translated coordinates, starting at the track top.
        /// The fourth value is computed as top plus height, the same form DrawSizeLabel uses.
        /// </summary>
        private void ResetClipRegion()
        {
            canvas.SelectClipRect(0, boundaries.Top, boundaries.Width, boundaries.Top + boundaries.Height);
        }

        /// <summary>
        /// Paints the interior of every drilled section in the combined ordered list whose depth
        /// span overlaps the drawn range. The full list is passed on so each section's index can be
        /// found.
        /// </summary>
        private void DrawFormation()
        {
            var hasCasingOrTubingSections = GetTubesToRender().Count > 0;
            IList<IDiameteredCompletionItem> orderedPipesAndHoleSections = GetOrderedHolesAndCasing();
            foreach (var orderedPipesAndHoleSection in orderedPipesAndHoleSections)
            {
                if (orderedPipesAndHoleSection is IDrilledSection &&
                    SectionIsVisibleInRenderedDepthRange(orderedPipesAndHoleSection.TopDepth,
                                                         orderedPipesAndHoleSection.BottomDepth))
                {
                    DrawDrilledSection(orderedPipesAndHoleSections,
                                       orderedPipesAndHoleSection as IDrilledSection,
                                       hasCasingOrTubingSections);
                }
            }
        }

        /// <summary>
        /// Draws each visible pipe from the combined ordered holes-and-casing list, skipping
        /// drilled sections. The whole list goes to DrawPipe.
        /// </summary>
        private void DrawPipes()
        {
            IList<IDiameteredCompletionItem> orderedPipesAndHoles = GetOrderedHolesAndCasing();
            foreach (var orderedPipesAndHole in orderedPipesAndHoles)
            {
                if (orderedPipesAndHole is IPipe &&
                    SectionIsVisibleInRenderedDepthRange(orderedPipesAndHole.TopDepth,
                                                         orderedPipesAndHole.BottomDepth))
                {
                    DrawPipe(orderedPipesAndHoles, orderedPipesAndHole as IPipe);
                }
            }
        }

        /// <summary>
        /// The ordering and plot-range filtering are done by WellDiagramTrackElementFilter using
        /// the current plot range and display settings.
        /// </summary>
        internal IList<IPipe> GetOrderedPipes()
        {
            return
                WellDiagramTrackElementFilter.GetOrderedPipes(diagram.Pipes, plotRangeTopDepth, plotRangeBottomDepth,
                                                              diagramSettings, diagram);
        }

        internal IList<IDrilledSection> GetOrderedDrilledSections()
        {
            return
                WellDiagramTrackElementFilter.GetOrderedDrilledSections(diagram.DrilledSections, plotRangeTopDepth,
                                                                        plotRangeBottomDepth, diagramSettings, diagram);
        }

        /// <summary>
        /// Drilled sections and pipes in one ordered list. GetTubeBoundary takes its last entry as
        /// the innermost section that tubes fit into.
        /// </summary>
        internal IList<IDiameteredCompletionItem> GetOrderedHolesAndCasing()
        {
            return
                WellDiagramTrackElementFilter.GetOrderedHolesAndCasing(diagram.DrilledSections, diagram.Pipes,
                                                                       plotRangeTopDepth, plotRangeBottomDepth,
                                                                       diagramSettings, diagram);
        }

        private List<IDrilledSection> GetDrilledSectionsToRender()
        {
            return
                WellDiagramTrackElementFilter.GetDrilledSectionsToRender(diagram.DrilledSections, plotRangeTopDepth,
                                                                         plotRangeBottomDepth, diagramSettings, diagram);
        }

        private List<IPipe> GetPipesToRender()
        {
            return
                WellDiagramTrackElementFilter.GetPipesToRender(diagram.Pipes, plotRangeTopDepth, plotRangeBottomDepth,
                                                               diagramSettings, diagram);
        }

        /// <summary>
        /// Pipes come first, then drilled sections. This list feeds the proportional-scale
        /// calculation.
        /// </summary>
        private List<IDiameteredCompletionItem> GetHolesAndPipesToRender()
        {
            var holesAndPipes = new List<IDiameteredCompletionItem>();

            foreach (IPipe pipe in GetPipesToRender())
            {
                holesAndPipes.Add(pipe);
            }

            foreach (var drilledSection in GetDrilledSectionsToRender())
            {
                holesAndPipes.Add(drilledSection);
            }

            return holesAndPipes;
        }

        /// <summary>
        /// Tubes are ordered by string so that Strings can split them by depth continuity.
        /// </summary>
        public List<ITube> GetTubesToRender()
        {
            var tubesToRender = WellDiagramTrackElementFilter.GetTubesToRender(diagram.Tubes, plotRangeTopDepth,
                                                                               plotRangeBottomDepth, diagramSettings,
                                                                               diagram);
            return WellDiagramTubeHelper.OrderTubesByString(tubesToRender);
        }

        /// <summary>
        /// Copies every cylindrical section in the diagram, visible or not. Used by the collar
        /// overlap test and to find hardware with no section.
        /// </summary>
        private List<ICylindricalSection> GetAllCylindricalSections()
        {
            return new List<ICylindricalSection>(diagram.CylindricalSections);
        }

        /// <summary>
        /// Pipes followed by tubes in the plot range, cast to the common section type, for matching
        /// hardware to sections.
        /// </summary>
        private List<ICylindricalSection> GetVisibleCylindricalSections()
        {
            var sectionsToRender = new List<ICylindricalSection>();
            sectionsToRender.AddRange(GetPipesToRender().ConvertAll(x => (ICylindricalSection)x));
            sectionsToRender.AddRange(GetTubesToRender().ConvertAll(x => (ICylindricalSection)x));
            return sectionsToRender;
        }

        /// <summary>
        /// Converts both measured depths to index-curve depths before comparing them with the drawn
        /// range.
        /// </summary>
        public bool SectionIsVisibleInRenderedDepthRange(double topDepthMD, double bottomDepthMD)
        {
            var topIndexDepth = depthHelper.ConvertToIndexDepth(topDepthMD);
            var bottomIndexDepth = depthHelper.ConvertToIndexDepth(bottomDepthMD);

            return SectionIsVisibleInRenderedDepthRange(
                topIndexDepth, bottomIndexDepth, topDrawDepthIndexCurve, bottomDrawDepthIndexCurve);
        }

        /// <summary>
        /// Both ranges are normalised with Min and Max, so either ordering of top and bottom works.
        /// Ends are inclusive. Example with a window of 100–200: a section of 150–300 passes the
        /// first test, 50–150 passes the second, 50–250 passes the third, and 50–90 returns false.
        /// </summary>
        internal static bool SectionIsVisibleInRenderedDepthRange(
            double topDepthIndexCurve, double bottomDepthIndexCurve, double topDrawDepthIndexCurve, double bottomDrawDepthIndexCurve)
        {
            var sectionTopDepth = Math.Min(topDepthIndexCurve, bottomDepthIndexCurve);
            var sectionBottomDepth = Math.Max(topDepthIndexCurve, bottomDepthIndexCurve);

            var topDrawDepth = Math.Min(topDrawDepthIndexCurve, bottomDrawDepthIndexCurve);
            var bottomDrawDepth = Math.Max(topDrawDepthIndexCurve, bottomDrawDepthIndexCurve);

            if (sectionTopDepth >= topDrawDepth && sectionTopDepth <= bottomDrawDepth)
            {
                return true;
            }
            if (sectionBottomDepth >= topDrawDepth && sectionBottomDepth <= bottomDrawDepth)
            {
                return true;
            }
            if (sectionTopDepth <= topDrawDepth && sectionBottomDepth >= bottomDrawDepth)
            {
                return true;
            }
            return false;
        }

        private bool DepthIsVisible(double depthMD)
        {
            var depth = depthHelper.ConvertToIndexDepth(depthMD);
            return DepthIsVisible(depth, topDrawDepthIndexCurve, bottomDrawDepthIndexCurve);
        }

        /// <summary>
        /// Inclusive test of one index depth against the drawn range, accepting either ordering of
        /// its ends.
        /// </summary>
        internal static bool DepthIsVisible(double depthIndexCurve, double topDrawDepthIndexCurve, double bottomDrawDepthIndexCurve)
        {
            var topDrawDepth = Math.Min(topDrawDepthIndexCurve, bottomDrawDepthIndexCurve);
            var bottomDrawDepth = Math.Max(topDrawDepthIndexCurve, bottomDrawDepthIndexCurve);

            if (depthIndexCurve >= topDrawDepth && depthIndexCurve <= bottomDrawDepth)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Draws one casing pipe in layers: gradient interior, hatched casing, optional curve
        /// shading, borders, bottom markers, associated hardware, perforations, collars, label, and
        /// debug overlay. Later layers cover earlier ones.
        /// </summary>
        private void DrawPipe(IList<IDiameteredCompletionItem> orderedPipesAndHoles, IPipe pipe)
        {
            var sectionCount = orderedPipesAndHoles.Count;
            var pipeIndex = orderedPipesAndHoles.IndexOf(pipe);
            var isFullScreenWellDiagram = diagramSettings.HorizontalDisplay == HorizontalDisplayMode.Full;
            var renderingBoundaries = GetPipeRenderingBoundaries(pipe, pipeIndex, sectionCount, widthOffset, widthScale);

            // In Full mode, -1 makes DrawInterior use the whole interior width. In other modes the
            // fill covers the left half of the interior plus RightHandNarrowWidth, so it ends at
            // the tubes' right edge instead of the pipe's.
            int width = isFullScreenWellDiagram ? -1 : renderingBoundaries.InteriorBoundary.Width / 2 + pipeRenderingSizes.RightHandNarrowWidth;

            // The right-hand casing, borders, markers and perforations are drawn only in Full
            // mode; other modes show the left wall only.
            DrawInterior(renderingBoundaries, renderingPreferences.PipeOuterColour, renderingPreferences.PipeInnerColour, width);
            DrawCasing(renderingBoundaries, renderingPreferences.PipeHatchStyle, renderingPreferences.PipeCasingBaseColour, 
                       renderingPreferences.PipeCasingStripeColour, isFullScreenWellDiagram);

            IPlotElement element;
            ICurve curve;
            IShadingPlotSettings shadedSettings;
            int curveXDimension;

            // Shading replaces the hatched casing fill only when a display item names a curve that
            // exists in the well and has shading settings.
            if (IsCylindricalSectionShaded(pipe, diagramSettings.GetDisplaySectionsForDiagram(diagram), trackSettings.WorkingCurveSet.Well, out element, out curve, out shadedSettings, out curveXDimension))
            {
                FillCylindricalSectionCasingBoundaryWithShadedCurve(renderingBoundaries, curve, shadedSettings, trackSettings, paletteCache,
                    isFullScreenWellDiagram, curveXDimension);
            }

            // Borders are drawn after shading so the shaded fill cannot cover them.
            DrawCasingBorders(renderingBoundaries, renderingPreferences.BorderColour, isFullScreenWellDiagram);
            DrawPipeBottomMarkers(renderingBoundaries, pipe, isFullScreenWellDiagram);

            if ((diagramSettings.ElementsToRender & WellDiagramElementsToRender.Hardware) ==WellDiagramElementsToRender.Hardware)
            {
                DrawAssociatedHardware(pipe, isFullScreenWellDiagram);
            }

            if ((diagramSettings.ElementsToRender & WellDiagramElementsToRender.PerforationSections) ==
                WellDiagramElementsToRender.PerforationSections)
            {
                DrawPerforations(pipe, renderingBoundaries, renderingPreferences.PerforationColour, renderingPreferences.PerforationSymbol,
                isFullScreenWellDiagram);
            }

            if ((diagramSettings.ElementsToRender & WellDiagramElementsToRender.Collars) == WellDiagramElementsToRender.Collars)
            {
                DrawCollars(pipe, renderingBoundaries, isFullScreenWellDiagram);
            }

            if (diagramSettings.DisplayLabels)
            {
                // The label suffix is "CSG" for the Files abbreviation style and "casing"
                // otherwise. Pipe labels use DrawOnlyIfTextFits, so no background box is drawn
                // behind them.
                DrawSectionSizeText(renderingBoundaries, pipe, renderingPreferences.LabelAbbreviationStyle == AbbreviationStyle.Files  ? "CSG" : "casing", TextBehaviour.DrawOnlyIfTextFits,
                                    renderingPreferences.PipeSizeTextBackgroundColour, renderingPreferences.PipeSizeTextColour, renderingPreferences.PipeSizeTextOverlapColour,
                                    renderingPreferences.IncludeDepthInLabels, renderingPreferences.LabelAlignment, TextLocation.Left);
            }

            if (drawDebug)
                DrawDebug(renderingBoundaries, pipe);
        }

        /// <summary>
        /// Returns the first pipe after thisIndex in the ordered list. It returns null when the
        /// list is null, when thisIndex is the last position, or when only drilled sections follow.
        /// An index of -1 starts the search at the first entry.
        /// </summary>
        private IPipe GetNextPipe(IList<IDiameteredCompletionItem> orderedPipesAndHoles, int thisIndex)
        {
            IPipe pipe = null;

            // early exits
            if (orderedPipesAndHoles == null)
                return pipe;
            if (thisIndex == orderedPipesAndHoles.Count - 1)
                return pipe;

            for (int i = thisIndex+1; i < orderedPipesAndHoles.Count; i++)
            {
                if (orderedPipesAndHoles[i] is IPipe)
                    return orderedPipesAndHoles[i] as IPipe;
            }

            return pipe;
        }

        /// <summary>
        /// Paints only the drilled section's gradient interior and optional "bit" label. The width
        /// rule is the same as for pipes.
        /// </summary>
        private void DrawDrilledSection(IList<IDiameteredCompletionItem> orderedPipesAndHoleSections, IDrilledSection drilledSection, bool hasCasingOrTubingSections)
        {
            var sectionCount = orderedPipesAndHoleSections.Count;
            var drilledSectionIndex = orderedPipesAndHoleSections.IndexOf(drilledSection);
            var isFullScreenWellDiagram = diagramSettings.HorizontalDisplay == HorizontalDisplayMode.Full;
            var renderingBoundaries = GetDrilledSectionRenderingBoundaries(
                drilledSection, drilledSectionIndex, sectionCount, widthOffset, widthScale);

            int width = isFullScreenWellDiagram ? -1 : renderingBoundaries.InteriorBoundary.Width / 2 + pipeRenderingSizes.RightHandNarrowWidth;
            DrawInterior(renderingBoundaries, renderingPreferences.FormationOuterColour, renderingPreferences.FormationInnerColour, width);

            if (diagramSettings.DisplayLabels)
            {
                DrawSectionSizeText(renderingBoundaries, drilledSection, "bit", TextBehaviour.DrawOnlyIfTextFits,
                                    renderingPreferences.PipeSizeTextBackgroundColour,
                                    renderingPreferences.PipeSizeTextColour, renderingPreferences.PipeSizeTextOverlapColour,
                                    renderingPreferences.IncludeDepthInLabels, renderingPreferences.LabelAlignment, TextLocation.Left);
            }
        }

        /// <summary>
        /// Draws a band on the casing wall for each perforation of the section, on the left only
        /// unless renderRhs is set. A section whose Perforations is null draws nothing.
        /// </summary>
        private void DrawPerforations(ICylindricalSection cylindricalSection, ISectionRenderingBoundaries renderingBoundaries, Color color, PerforationSymbolType perforationSymbolType, bool renderRhs)
        {
            if (cylindricalSection.Perforations != null)
            {
                int topIndex, bottomIndex, perforationBandHeight;
                Rectangle perforationBand;
                foreach (var perforation in cylindricalSection.Perforations)
                {
                    // The perforation depths are clamped to the section first, so a band never
                    // extends past its section. The y values are rounded half away from zero.
                    topIndex = (int)Math.Round(CalculateYPositionForDepth(Math.Max(perforation.TopDepth, cylindricalSection.TopDepth)), MidpointRounding.AwayFromZero);
                    bottomIndex = (int)Math.Round(CalculateYPositionForDepth(Math.Min(perforation.BottomDepth, cylindricalSection.BottomDepth)), MidpointRounding.AwayFromZero);
                    perforationBandHeight = bottomIndex - topIndex;
                    // The visibility test uses the unclamped perforation depths. A negative band
                    // height skips the perforation; a height of zero is kept.
                    if (SectionIsVisibleInRenderedDepthRange(perforation.TopDepth, perforation.BottomDepth) && perforationBandHeight > -1)
                    {
                        // The minimum height of perforation is 5 pixels so tweak the top index to fit this.
                        if (perforationBandHeight < 5)
                        {
                            // Example: a top y of 100 and a bottom y of 102 give a height of 2.
                            // The band becomes 5 px tall, running from 95 to 100, so it sits above
                            // the computed top.
                            perforationBandHeight = 5;
                            topIndex -= 5;
                        }

                        // LHS
                        perforationBand = new Rectangle(renderingBoundaries.LeftCasingBoundary.X, topIndex, renderingBoundaries.LeftCasingBoundary.Width, perforationBandHeight);
                        DrawPerforation(PerforationSymbolDirection.Left, perforationBand, color, perforationSymbolType);

                        if (renderRhs)
                        {
                            // RHS
                            perforationBand = new Rectangle(renderingBoundaries.RightCasingBoundary.X, topIndex, renderingBoundaries.RightCasingBoundary.Width, perforationBandHeight);
                            DrawPerforation(PerforationSymbolDirection.Right, perforationBand, color, perforationSymbolType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Outlines the band, then stacks perforation symbols down it, each half the band's width.
        /// </summary>
        private void DrawPerforation(PerforationSymbolDirection symbolDirection, Rectangle boundary,
                                     Color color, PerforationSymbolType perforationSymbolType)
        {
            using (var perforationPen = new Pen(color))
            {
                // The outline is one pixel narrower than the band so its right edge falls inside
                // the band.
                var drawRect = new Rectangle(boundary.X, boundary.Y, boundary.Width - 1, boundary.Height);
                canvas.DrawRectangle(perforationPen, drawRect);
            }

            // Symbol squares are half the band width and centred horizontally. A band narrower
            // than 2 px gives a zero-size symbol, so only the outline is drawn.
            int halfWidth = (boundary.Width)/2;
            int dimensions = halfWidth;
            var perfSymbolRect = new Rectangle(boundary.X + (halfWidth)/2, boundary.Y, halfWidth, dimensions);
            if (perfSymbolRect.Height > 0 && perfSymbolRect.Width > 0)
            {
                // In a band shorter than one symbol, the symbol shrinks to a square of the band's
                // height.
                if (boundary.Height < perfSymbolRect.Height)
                {
                    perfSymbolRect.Height = boundary.Height;
                    perfSymbolRect.Width = boundary.Height;
                }

                // Spare pixels are split evenly into gaps before, between and after the symbols.
                // Example: a band 10 wide and 14 tall gives 5 px symbols, 2 of them, 4 px left
                // over and a 1 px gap. The symbols start at y + 1 and y + 7.
                var symbolsPerPerfSection = boundary.Height/perfSymbolRect.Height;
                var spacer = boundary.Height%perfSymbolRect.Height;
                var spacing = spacer/(symbolsPerPerfSection + 1);
                perfSymbolRect.Y = perfSymbolRect.Y + spacing;

                DrawPerforationSymbols(symbolDirection, color, perforationSymbolType, perfSymbolRect, symbolsPerPerfSection, spacing);
            }
        }

        /// <summary>
        /// Draws the symbols top to bottom; each one moves down by its height plus the gap.
        /// </summary>
        private void DrawPerforationSymbols(PerforationSymbolDirection symbolDirection, Color color,
                                            PerforationSymbolType perforationSymbolType, Rectangle perfSymbolRect,
                                            int symbolsPerPerfSection, int spacer)
        {
            for (var symbol = 0; symbol < symbolsPerPerfSection; symbol++)
            {
                var symbolRect = new Rectangle(perfSymbolRect.X, 
                                               perfSymbolRect.Y + (symbol * (perfSymbolRect.Height + spacer)), 
                                               perfSymbolRect.Width, 
                                               perfSymbolRect.Height);

                using (var symbolBrush = new SolidBrush(color))
                {
                    // Square symbols are filled with FillEllipse over the symbol rectangle.
                    // Triangle fills a three-point polygon. Any other symbol type draws nothing.
                    switch (perforationSymbolType)
                    {
                        case PerforationSymbolType.Square:
                            canvas.FillEllipse(symbolBrush, symbolRect);
                            break;
                        case PerforationSymbolType.Triangle:
                            var points = GetTriangleSymbolPoints(symbolDirection, symbolRect);
                            canvas.FillPolygon(symbolBrush, points);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Left triangles have a vertical base on the rectangle's right side and their tip at the
        /// middle of its left side; Right triangles are the mirror image. Each points away from the
        /// bore on its own wall.
        /// </summary>
        private static Point[] GetTriangleSymbolPoints(PerforationSymbolDirection symbolDirection, Rectangle drawRect)
        {
            var points = new Point[3];
            switch (symbolDirection)
            {
                case PerforationSymbolDirection.Left:
                    points[0] = new Point(drawRect.X + drawRect.Width, drawRect.Y);
                    points[1] = new Point(drawRect.X + drawRect.Width, drawRect.Y + drawRect.Height);
                    points[2] = new Point(drawRect.X, drawRect.Y + (drawRect.Height/2));
                    break;
                case PerforationSymbolDirection.Right:
                    points[0] = new Point(drawRect.X, drawRect.Y);
                    points[1] = new Point(drawRect.X, drawRect.Y + drawRect.Height);
                    points[2] = new Point(drawRect.X + drawRect.Width, drawRect.Y + (drawRect.Height/2));
                    break;
            }

            return points;
        }

        /// <summary>
        /// Fills the left casing band with the curve shaded through the palette. When renderRhs is
        /// set, the right band is filled the same way. A new renderer is created and disposed for
        /// each side.
        /// </summary>
        private static void FillCylindricalSectionCasingBoundaryWithShadedCurve(ISectionRenderingBoundaries renderingBoundaries, ICurve curve, IShadingPlotSettings shadedSettings,
                                                                                TrackElementPlotterSettings trackSettings, PaletteCache paletteCache, bool renderRhs, int curveXDimension = 0)
        {
            var shadedRenderSettings = new SimpleShadedCurveRendererSettings
                                           {
                                               BoundaryToFill = renderingBoundaries.LeftCasingBoundary,
                                               Palette = shadedSettings.PaletteFileName,
                                               PaletteMinimum =  shadedSettings.MinimumScaleValue,
                                               PaletteMaximum = shadedSettings.MaximumScaleValue,
                                               RenderCurve = curve,
                                               CurveXDimension = curveXDimension,
                                               PaletteCache = paletteCache
                                           };

            using (var renderer = new SimpleShadedCurveRenderer(trackSettings, shadedRenderSettings))
            {
                renderer.Draw();
            }

            if (renderRhs)
            {
                // The same settings object is reused with only the target boundary changed, so
                // both walls get the same palette and range.
                shadedRenderSettings.BoundaryToFill = renderingBoundaries.RightCasingBoundary;
                using (var renderer = new SimpleShadedCurveRenderer(trackSettings, shadedRenderSettings))
                {
                    renderer.Draw();
                }

            }
        }

        /// <summary>
        /// Finds the shading curve and settings for a section. It returns true only when a display
        /// element, a matching curve in the well, and shading plot settings are all present. The
        /// out values are set first, so a false result still leaves them defined.
        /// </summary>
        private static bool IsCylindricalSectionShaded(ICylindricalSection cylindricalSection, IEnumerable<WellDiagramDisplaySettingsItem> displaySettings, IWell well,
                                                       out IPlotElement shadedCurveElement, out ICurve curve, out IShadingPlotSettings shadedSettings, out int curveXDimension)
        {
            curve = null;
            shadedSettings = null;
            curveXDimension = 0;
            shadedCurveElement = WellDiagramTrackElementFilter.ShouldCyclindricalSectionBeShaded(cylindricalSection, displaySettings);
            if (shadedCurveElement != null)
            {
                // Looks the curve up by number first, then by name.
                curve = well.FindCurveByNumberThenByName(shadedCurveElement.CurveId, shadedCurveElement.CurveName, true);
                if(curve != null)
                {
                    // curveXDimension comes from the first display item whose Id matches the
                    // element's Id as a string. If none matches, it stays 0.
                    foreach(var settingsItem in displaySettings)
                    {
                        if(shadedCurveElement.Id.ToString() == settingsItem.Id)
                        { 
                            curveXDimension = settingsItem.CurveXDimension; 
                            break; 
                        }
                    }
                }
                
                shadedSettings = shadedCurveElement.PlotSettings as IShadingPlotSettings;
            }
            
            return shadedCurveElement != null && curve != null && shadedSettings != null;
        }

        /// <summary>
        /// Diagnostic overlay: short orange and red ticks at the section's top and bottom y, plus
        /// translucent fills over the interior and casing boundaries.
        /// </summary>
        private void DrawDebug(ISectionRenderingBoundaries renderingBoundaries, ICylindricalSection section)
        {
            using (var topOfSectionPen = new Pen(Color.Orange))
            {
                using (var bottomOfSectionPen = new Pen(Color.Red))
                {
                    var top = CalculateYPositionForDepth(section.TopDepth);
                    canvas.DrawLine(topOfSectionPen, 0, top, 3, top);

                    var bottom = CalculateYPositionForDepth(section.BottomDepth);
                    canvas.DrawLine(bottomOfSectionPen, 0, bottom, 3, bottom);
                }
            }

            using (var brush = new SolidBrush(Color.FromArgb(100, Color.Orange)))
            {
                canvas.FillRectangle(brush, renderingBoundaries.InteriorBoundary);
            }

            using (var brush = new SolidBrush(Color.FromArgb(100, Color.GreenYellow)))
            {
                canvas.FillRectangle(brush, renderingBoundaries.LeftCasingBoundary);
                canvas.FillRectangle(brush, renderingBoundaries.RightCasingBoundary);
            }
        }

        /// <summary>
        /// Builds the pipe's interior and casing rectangles from its diameter and wall thickness,
        /// with the combined scale and offset. The y positions come from the depth-to-position
        /// delegate and the track's top and bottom.
        /// </summary>
        private ISectionRenderingBoundaries GetPipeRenderingBoundaries(IPipe pipe, int pipeIndex, int pipeCount, int offset = 0, double scale = 1)
        {
            double proportionalScale = GetProportionalScale();
            return new PipeRenderingBoundaries(
                proportionalScale * scale,
                GetLargestOutsideDiameter(),
                pipe.OutsideDiameter, pipe.Thickness,
                pipe.TopDepth, pipe.BottomDepth,
                CalculateYPositionForDepth,
                boundaries.Top, boundaries.Bottom,
                offset);
        }

        /// <summary>
        /// Same as for pipes, but a drilled section has a diameter and no wall thickness.
        /// </summary>
        private ISectionRenderingBoundaries GetDrilledSectionRenderingBoundaries(IDrilledSection drilledSection, int dsIndex, int dsCount, int offset = 0, double scale = 1)
        {
            double proportionalScale = GetProportionalScale();

            return new BoreholeRenderingBoundaries(
                proportionalScale * scale,
                GetLargestOutsideDiameter(),
                drilledSection.OutsideDiameter, 
                drilledSection.TopDepth, drilledSection.BottomDepth,
                CalculateYPositionForDepth,
                boundaries.Top, boundaries.Bottom,
                offset);
        }

        /// <summary>
        /// Fills the interior with a horizontal gradient. Nothing is drawn when the interior width
        /// is zero or less.
        /// </summary>
        private void DrawInterior(ISectionRenderingBoundaries renderingBoundaries,  Color outerColour, Color innerColour, int width = -1)
        {
            if (renderingBoundaries.InteriorBoundary.Width > 0)
            {
                using (var interiorFill = new LinearGradientBrush(renderingBoundaries.InteriorBoundary,
                                                                  outerColour, innerColour,
                                                                  LinearGradientMode.Horizontal))
                {
                    // The bell shape puts the inner colour at 55% of the way across and fades to
                    // the outer colour at both sides, which gives a rounded look.
                    interiorFill.SetSigmaBellShape(0.55f);

                    // -1 means the full interior width. The fill starts one pixel left of the
                    // interior, and its width grows by the same pixel, so the right edge stays
                    // where it was.
                    width = width == -1 ? renderingBoundaries.InteriorBoundary.Width : width;
                    canvas.FillRectangle(interiorFill, renderingBoundaries.InteriorBoundary.Left - fillPadding,
                                         renderingBoundaries.InteriorBoundary.Top,
                                         width + fillPadding,
                                         renderingBoundaries.InteriorBoundary.Height);
                }
            }
        }

        /// <summary>
        /// Fills the left casing band, and the right one when asked, with a hatch of stripe colour
        /// on base colour. Each fill is widened one pixel to the left.
        /// </summary>
        private void DrawCasing(ISectionRenderingBoundaries renderingBoundaries,
                                HatchStyle hatchStyle, Color baseColour, Color stripeColour, bool plotRightCasing)
        {
            using (var casingBrush = new HatchBrush(hatchStyle, stripeColour, baseColour))
            {
                canvas.FillRectangle(casingBrush, renderingBoundaries.LeftCasingBoundary.Left - fillPadding,
                                     renderingBoundaries.LeftCasingBoundary.Top,
                                     renderingBoundaries.LeftCasingBoundary.Width + fillPadding,
                                     renderingBoundaries.LeftCasingBoundary.Height);

                if (plotRightCasing)
                {
                    canvas.FillRectangle(casingBrush, renderingBoundaries.RightCasingBoundary.Left - fillPadding,
                                     renderingBoundaries.RightCasingBoundary.Top,
                                     renderingBoundaries.RightCasingBoundary.Width + fillPadding,
                                     renderingBoundaries.RightCasingBoundary.Height);
                }
            }
        }

        /// <summary>
        /// Draws vertical lines on both edges of each casing band. The left line sits on the fill's
        /// padded left edge.
        /// </summary>
        private void DrawCasingBorders(ISectionRenderingBoundaries renderingBoundaries, Color colour, bool plotRightCasing)
        {
            using (var borderPen = new Pen(colour))
            {
                // left casing
                canvas.DrawLine(borderPen, renderingBoundaries.LeftCasingBoundary.Left - fillPadding,
                                renderingBoundaries.LeftCasingBoundary.Top, renderingBoundaries.LeftCasingBoundary.Left - fillPadding,
                                renderingBoundaries.LeftCasingBoundary.Bottom - 1);
                // Lines end one pixel above Bottom so they stay within the band's last row.
                canvas.DrawLine(borderPen, renderingBoundaries.LeftCasingBoundary.Right,
                                renderingBoundaries.LeftCasingBoundary.Top, renderingBoundaries.LeftCasingBoundary.Right,
                                renderingBoundaries.LeftCasingBoundary.Bottom - 1);

                if (plotRightCasing)
                {
                    // right casing
                    canvas.DrawLine(borderPen, renderingBoundaries.RightCasingBoundary.Left - fillPadding,
                                    renderingBoundaries.RightCasingBoundary.Top, renderingBoundaries.RightCasingBoundary.Left - fillPadding,
                                    renderingBoundaries.RightCasingBoundary.Bottom - 1);
                    canvas.DrawLine(borderPen, renderingBoundaries.RightCasingBoundary.Right,
                                    renderingBoundaries.RightCasingBoundary.Top, renderingBoundaries.RightCasingBoundary.Right,
                                    renderingBoundaries.RightCasingBoundary.Bottom - 1);
                }
            }
        }


        /// <summary>
        /// Builds a label such as "9.625in CSG @ 2500.0'" and draws it rotated to run down the
        /// section. The part that runs past the section bottom is drawn in the overlap colour.
        /// </summary>
        private void DrawSectionSizeText(ISectionRenderingBoundaries renderingBoundaries, IDiameteredCompletionItem section,
                                         string postFix, TextBehaviour textBehaviour, Color backgroundColour,
                                         Color textColour, Color textOverlapColour, bool includeDepths, LabelAlignment alignment, TextLocation location)
        {
            var pointSizeOfLabelFont = renderingPreferences.LabelFontSizePixels;

            // make sure the pipe size text is in a sane range
            pointSizeOfLabelFont = Math.Min(pointSizeOfLabelFont, 20);
            pointSizeOfLabelFont = Math.Max(pointSizeOfLabelFont, 6);

            // Example: 144 dpi with a 12 px setting gives 1.5 × 12 = 18 px.
            var dpiAdjustedTextSize = (int)Math.Round((dpi / (double)baseDpi) * pointSizeOfLabelFont, MidpointRounding.AwayFromZero);

            // "0.0###" always shows at least one decimal and at most four. When depths are
            // included, the bottom depth is appended with the short unit from GetLabelUnitSymbol.
            string depthString = includeDepths ? 
                string.Format(" @ {0:0.0###}{1}", section.BottomDepth, GetLabelUnitSymbol(section.WellDiagram.DepthUnitSymbol)) : "";
            string pipeSizeLabel = string.Format("{0:0.0###}{1} {2}{3}", section.OutsideDiameter,
                                                 section.WellDiagram.SizeUnitSymbol, postFix, depthString);

            int textY;
            // Top alignment starts the text one pixel below the interior top, but never above one
            // pixel below the track top.
            if (alignment == LabelAlignment.Top)
            {
                textY = renderingBoundaries.InteriorBoundary.Top + sectionSizeTextHorizontalOffset;
                if (textY < boundaries.Top + sectionSizeTextHorizontalOffset)
                    textY = boundaries.Top + sectionSizeTextHorizontalOffset;
            }
            else
            {
                // In the rotated text, the measured string width is its vertical length. The label
                // is placed so it ends at the interior bottom, and moved up if it would run past
                // the track bottom.
                using (var labelFont = GetLabelFont(dpiAdjustedTextSize))
                {
                    int labelWidth = (int)canvas.MeasureString(pipeSizeLabel, labelFont).Width - 1;
                    textY = renderingBoundaries.InteriorBoundary.Bottom - labelWidth;
                    if (textY > (boundaries.Bottom - labelWidth))
                        textY = (boundaries.Bottom - labelWidth);
                }
            }

            // A background box is drawn only for the BackgroundBoxIfTextDoesntFit behaviour and
            // only when the text height is at least the interior width.
            bool needBackgroundBox = ShouldBackgroundBoxBeDrawn(textBehaviour, dpiAdjustedTextSize, renderingBoundaries.InteriorBoundary.Width);
            // First pass: the label in the normal colour, clipped from one pixel above its start
            // down to the interior bottom.
            DrawSizeLabel(
                renderingBoundaries.InteriorBoundary, 
                textY,
                textY - 1, 
                renderingBoundaries.InteriorBoundary.Bottom - textY + 1, 
                dpiAdjustedTextSize,
                pipeSizeLabel, 
                textColour, 
                needBackgroundBox, 
                backgroundColour,
                location);

            // Second pass: the same label in the overlap colour, clipped from the interior bottom
            // down a further 999 px. Only the part hanging below the section shows in this colour.
            DrawSizeLabel(
                renderingBoundaries.InteriorBoundary,
                textY,
                renderingBoundaries.InteriorBoundary.Bottom, 
                999, 
                dpiAdjustedTextSize,
                pipeSizeLabel, 
                textOverlapColour,
                false, 
                backgroundColour,
                location);
        }

        /// <summary>
        /// Shortens depth units for labels: null gives an empty string, "ft" gives an apostrophe,
        /// and "m" gives "m". Matching ignores case; any other unit is returned unchanged.
        /// </summary>
        private string GetLabelUnitSymbol(string depthUnitSymbol)
        {
            if (depthUnitSymbol == null)
            {
                return "";
            }

            if (depthUnitSymbol.Equals("ft", StringComparison.OrdinalIgnoreCase))
            {
                return "'";
            }
            
            if (depthUnitSymbol.Equals("m", StringComparison.OrdinalIgnoreCase))
            {
                return "m";
            }

            return depthUnitSymbol;
        }

        /// <summary>
        /// Example: text 12 px tall in a 10 px wide interior gives true under
        /// BackgroundBoxIfTextDoesntFit. Under DrawOnlyIfTextFits it is always false.
        /// </summary>
        internal static bool ShouldBackgroundBoxBeDrawn(TextBehaviour textBehaviour, int textHeightInPixels, int availableWidth)
        {
            return textBehaviour == TextBehaviour.BackgroundBoxIfTextDoesntFit && textHeightInPixels >= availableWidth;
        }

        internal enum TextBehaviour
        {
            DrawOnlyIfTextFits,
            BackgroundBoxIfTextDoesntFit
        }

        private enum PerforationSymbolDirection
        {
            Left,
            Right
        }

        /// <summary>
        /// Draws one rotated label inside a temporary clip band. The clip and transforms are undone
        /// before the saved state is restored.
        /// </summary>
        private void DrawSizeLabel(Rectangle boundary, int textY, int clipTop, int clipHeight, int textHeightInPixels,
                                   string text, Color colour, bool drawBackgroundBox, Color backgroundColour, TextLocation location)
        {
            var graphicsState = canvas.Save();

            // The clip covers the track width from clipTop down by clipHeight, which limits this
            // pass to one vertical stretch.
            canvas.SelectClipRect(0, clipTop, boundaries.Width, clipTop + clipHeight);

            StringFormat format = new StringFormat();
            // After the 90-degree rotation the text runs downward and its line height lies to the
            // left of textX. Placing the origin one text height plus one pixel from the left edge
            // keeps the glyphs inside the section.
            int textX = boundary.Left + textHeightInPixels + 1;
            if (location == TextLocation.Centre)
            {
                format.LineAlignment = StringAlignment.Center;
                // For centred labels, centring on the line axis centres the text horizontally on
                // the section after rotation.
                textX = boundary.Left + boundary.Width / 2;
            }
            else if (location == TextLocation.Right)
            {
                // Right placement puts the text's far side one pixel inside the right edge.
                textX = boundary.Right - 1;
            }

            using (var labelFont = GetLabelFont(textHeightInPixels))
            {
                if (drawBackgroundBox)
                {
                    using (var textBackground = new SolidBrush(backgroundColour))
                    {
                        var textSize = canvas.MeasureString(text, labelFont, int.MaxValue, format);
                        // The box is one text height wide, centred across the boundary. It runs
                        // down from clipTop for the measured text length plus one pixel.
                        var x = (int) (boundary.Left + Math.Ceiling((double)boundary.Width - textHeightInPixels)/2);
                        var width = (int) (Math.Ceiling(textSize.Width) + 1);
                        canvas.FillRectangle(textBackground, x, clipTop, textHeightInPixels, width);
                    }
                }

                // Translate, then rotate, so the string is drawn at the local origin along the
                // rotated axis.
                canvas.TranslateTransform(textX, textY);
                canvas.RotateTransform(90);
                using (var labelFontBrush = new SolidBrush(colour))
                {
                    canvas.DrawString(text, labelFont, labelFontBrush, 0, 0, format);
                }
            }

            // The transforms are undone in reverse order before the clip is reset and the saved
            // state restored.
            canvas.RotateTransform(-90);
            canvas.TranslateTransform(-textX, -textY);

            ResetClipRegion();
            canvas.Restore(graphicsState);
        }

        /// <summary>
        /// Returns a new Tahoma font that the caller must dispose. The size is in pixels, but on a
        /// PdfCanvas it is the point size that PdfCanvas finds to fit the pixel height.
        /// </summary>
        private Font GetLabelFont(int textHeightInPixels)
        {
            var fontName = "Tahoma";
            var pointSize = textHeightInPixels;
            GraphicsUnit unit = GraphicsUnit.Pixel;
            if (canvas is PdfCanvas)
            {
                pointSize = (canvas as PdfCanvas).FindFontSizeToFitHeight(fontName, textHeightInPixels);
                unit = GraphicsUnit.Point;
            }

            return new Font(fontName, pointSize, unit);
        }

        /// <summary>
        /// Draws small filled triangles at the bottom of a pipe, pointing outward from the casing
        /// walls. Smoothing and pixel offset modes are changed for the drawing and restored in
        /// finally.
        /// </summary>
        private void DrawPipeBottomMarkers(ISectionRenderingBoundaries renderingBoundaries, ICylindricalSection section, bool renderRhs)
        {
            var smoothingMode = canvas.SmoothingMode;
            canvas.SmoothingMode = SmoothingMode.AntiAlias;

            PixelOffsetMode pixelMode = canvas.PixelOffsetMode;
            canvas.PixelOffsetMode = PixelOffsetMode.Half;
            try
            {
                // Example: a casing width of 5 px gives markers 3 px tall that stick out 5 px,
                // plus the padding pixel.
                var width = (int)Math.Ceiling(pipeRenderingSizes.PipeCasingWidth / 2.0);
                var protrusion = pipeRenderingSizes.PipeCasingWidth;

                double markerPositionY = CalculateYPositionForDepth(section.TopDepth);
                double markerPositionYB = CalculateYPositionForDepth(section.BottomDepth);

                // A top y below the bottom y means the depth axis runs upward on screen. The
                // triangle is then built in the opposite vertical direction.
                bool orderIsReversed = false;
                if (markerPositionY > markerPositionYB)
                {
                    orderIsReversed = true;
                }
                // convert to Y position value
                // The 1 added to the bottom y axis  value and -width of bottom marker height is to align with section bottom.
                int yTop = (int)Math.Round(CalculateYPositionForDepth(section.BottomDepth), MidpointRounding.AwayFromZero);
                int yBottom = yTop;
                if (orderIsReversed)
                    yTop += width;
                else
                    yBottom -= width;
                // The marker is drawn if either the section bottom or the depth at the marker's
                // far edge is inside the drawn range, so a partly visible marker is still shown.
                double bottomdep = CalculateDepthForYPosition(yBottom);

                if (DepthIsVisible(bottomdep) || DepthIsVisible(section.BottomDepth))
                {
                using (var borderBrush = new SolidBrush(renderingPreferences.BorderColour))
                {
                    // Two points run along the left casing edge. The third sticks out to the left
                    // at the section-bottom end, which gives a right triangle.
                    Point[] pointsLeft = new[]                                              
                    {
                        new Point(renderingBoundaries.LeftCasingBoundary.Left, yBottom),        //  |  
                        new Point(renderingBoundaries.LeftCasingBoundary.Left, (yTop + 1)),
                        orderIsReversed
                            ? new Point(renderingBoundaries.LeftCasingBoundary.Left - protrusion - fillPadding, yBottom)            //  /
                            : new Point(renderingBoundaries.LeftCasingBoundary.Left - protrusion - fillPadding, (yTop + 1))
                    };

                    if (renderRhs)
                    {
                        // Mirror of the left marker, sticking out to the right of the right casing
                        // band.
                        Point[] pointsRight = new[]
                        {
                            new Point(renderingBoundaries.RightCasingBoundary.Right, yBottom),        //  |  
                            new Point(renderingBoundaries.RightCasingBoundary.Right, (yTop + 1)),
                            orderIsReversed
                                ? new Point(renderingBoundaries.RightCasingBoundary.Right + protrusion + fillPadding, yBottom )            //  /
                                : new Point(renderingBoundaries.RightCasingBoundary.Right + protrusion + fillPadding, (yTop + 1))
                        };

                        canvas.FillPolygon(borderBrush, pointsRight);
                    }

                    canvas.FillPolygon(borderBrush, pointsLeft);
                }
            }
            }
            finally
            {
                canvas.SmoothingMode = smoothingMode;
                canvas.PixelOffsetMode = pixelMode;
            }
        }

        /// <summary>
        /// Splits consecutive tubes into strings. A new string starts whenever a tube's top depth
        /// is not exactly equal to the previous tube's bottom depth. Example: 0–100, 100–200,
        /// 50–150 gives [0–100, 100–200] and [50–150]. Empty input yields one empty string.
        /// </summary>
        private IEnumerable<IEnumerable<ITube>> Strings(IEnumerable<ITube> tubes)
        {
            List<ITube> tubestring = new List<ITube>();

            double bottom = 0;
            bool first = true;

            foreach (ITube tube in tubes)
            {
                if (first) // adjust the first tube for the categorising criteria
                {
                    tubestring.Add(tube);
                    bottom = tube.BottomDepth;
                    first = false;
                }
                else
                {
                    if (tube.TopDepth != bottom)
                    {
                        // The same list object is yielded and then cleared, so a caller must
                        // finish with each string before asking for the next.
                        yield return tubestring;
                        tubestring.Clear();
                    }

                    tubestring.Add(tube);
                    bottom = tube.BottomDepth;
                }
            }

            yield return tubestring;
        }

        /// <summary>
        /// Works out the horizontal space for tubes. With pipes present, the tubes fit inside the
        /// innermost section's interior. With none, a space is built around widthOffset. Returns
        /// the string count, that space's left and width, and the gap between strings.
        /// </summary>
        private void TubeCanvas(IList<ITube> tubes, int pipeCount, out int stringCount, out int innerMostPipeLeft, out int innerMostPipeWidth, out int tubeGapWidth)
        {
            innerMostPipeLeft = 0;
            innerMostPipeWidth = 0;
            if (pipeCount > 0)
            {
                GetTubeBoundary(out innerMostPipeLeft, out innerMostPipeWidth);
            }

            int totalTubeCount = tubes.Count; // count just the tubes
            int interTubeGap = tubeRenderingSizes.TubeGapWidth;

            stringCount = 0;
            int tubePixelWidth = 0;
            // Each string contributes its largest outside diameter, scaled to pixels. The string
            // count includes the single empty string produced when there are no tubes.
            double scale = GetProportionalScale() * widthScale;
            foreach (var @string in Strings(tubes))
            {
                // get the greatest tube diameter for this string of tubes
                double greatestOd = 0;
                foreach (ITube tube in @string)
                {
                    greatestOd = Math.Max(greatestOd, tube.OutsideDiameter);
                }
                // the pixel width of the internal diameter of the tube at this depth
                tubePixelWidth += (int)(greatestOd * scale);

                stringCount = stringCount + 1;
            }

            if (pipeCount > 0)
            {
                // spread across existing pipes
                int spacer = innerMostPipeWidth - tubePixelWidth;
                // Example: an interior of 100 px, 70 px of tubes and 2 strings leave 30 px. That
                // is more than 3, so each of the 3 gaps is 10 px. Too little spare space sets the
                // gap to 0.
                if (spacer > stringCount + 1)
                {
                    tubeGapWidth = spacer / (stringCount + 1);

                }
                else
                {
                    tubeGapWidth = 0;
                }
            }
            else
            {
                // derive the integer tube and interstring gaps
                innerMostPipeWidth = tubePixelWidth + 3 * interTubeGap;
                innerMostPipeLeft = widthOffset - tubePixelWidth / 2 - interTubeGap;
                tubeGapWidth = interTubeGap; // in pixels

            }
        }

        // draws or calcs tubes. It still returns right edge if it is only drawing tubes - simplifies code
        private bool DrawOrCalcTubes(bool draw, out int innerMostPipeLeft, out int innerMostPipeWidth, out int tubeLeft, out int tubeRight)
        {
            // Walks the strings left to right, and the tubes of each string top to bottom. It
            // draws only visible tubes, but updates the positions for every tube, so measuring and
            // drawing give the same layout.
            bool anyVisibleTubes = false;
            int pipeCount = GetOrderedHolesAndCasing().Count;
            // get tubes for calc and to render
            IList<ITube> tubes = GetTubesToRender();

            int stringCount;
            int tubeGap;

            TubeCanvas(tubes, pipeCount, out stringCount, out innerMostPipeLeft, out innerMostPipeWidth, out tubeGap);

            tubeLeft = innerMostPipeLeft; // adjusted while iterating
            tubeRight = innerMostPipeLeft + innerMostPipeWidth; // widened while iterating

            int stringIndex = 0;

            // Each string starts at the running tubeLeft and tracks its own right edge.
            foreach (var @string in Strings(tubes))
            {
                bool first = true;
                tubeRight = tubeLeft;
                int externalWidth = 0;
                double externalTubeDiameterOfOuterTube = 0;
                int sectionIndex = 0;
                foreach (var tube in @string)
                {
                    // Example: an outer tube 40 px wide with an OD of 7, followed by an OD of 3.5,
                    // moves the left edge by 20 × (1 - 0.5) = 10. The narrower tube stays centred
                    // on the one above it.
                    if (!first)
                    {
                        // move in a bit (i.e. try to complete a concentric circle) if the outer part of tube is smaller than the outer part of the tube it is embedded in
                        tubeLeft = tubeLeft +
                                   (int) (externalWidth/2.0*(1 - tube.OutsideDiameter/externalTubeDiameterOfOuterTube));
                    }
                    bool isSectionVisible = SectionIsVisibleInRenderedDepthRange(tube.TopDepth, tube.BottomDepth);
                    if (isSectionVisible)
                    {
                        anyVisibleTubes = true;
                    }

                    if (draw)
                    {
                        if (isSectionVisible)
                        {
                            int localTubeRight = tubeLeft; // we need to resize this tube before the other tubes an strings are rendered

                            DrawTube(tube, stringIndex, stringCount, tubeGap, innerMostPipeLeft, tubeLeft, out localTubeRight, out externalWidth, sectionIndex);
                        }
                    }
                    // Boundaries are computed whether or not the tube is drawn, so the measuring
                    // pass from Initialise gets the same right edge and exterior width.
                    ISectionRenderingBoundaries rB = GetTubeRenderingBoundaries(tube, stringIndex, tubeGap, innerMostPipeLeft, tubeLeft, sectionIndex);
                    tubeRight = Math.Max(rB.RightCasingBoundary.Right, tubeRight);
                    externalWidth = rB.ExteriorWidth;
                    externalTubeDiameterOfOuterTube = tube.OutsideDiameter;

                    first = false;
                    sectionIndex++;
                }
                // The next string starts one padding pixel right of this string's widest right
                // edge.
                tubeLeft = tubeRight + fillPadding;
                stringIndex++;
            }

            return anyVisibleTubes;
        }

        /// <summary>
        /// Drawing pass over the tubes; the measured values it returns are not needed here.
        /// </summary>
        private void DrawTubes()
        {
            int left, width, tubeLeft, tubeRight;
            DrawOrCalcTubes(true, out left, out width, out tubeLeft, out tubeRight);
        }

        /// <summary>
        /// Recomputed on every call from the tube string count, the pipes and holes in range, and
        /// the display mode. It changes if the plot range or diagram changes.
        /// </summary>
        public double GetProportionalScale()
        {
            int stringCount = WellDiagramHorizontalSizesHelper.GetStringCountFromTubes(GetTubesToRender());
            return WellDiagramHorizontalSizesHelper.GetProportionalScale(boundaries, GetHolesAndPipesToRender(),
                                                                  stringCount, diagramSettings.HorizontalDisplay);
        }

        /// <summary>
        /// Bundles the proportional scale with widthScale and widthOffset. These are only
        /// meaningful after Initialise has run.
        /// </summary>
        public ProportionalScaling GetProportionalScaling()
        {
            return new ProportionalScaling(GetProportionalScale(), widthScale, widthOffset);
        }

        public double GetWidestPipeOutsideDiameter()
        {
            return WellDiagramHorizontalSizesHelper.GetWidestPipeOutsideDiameter(GetPipesToRender());
        }

        public double GetLargestOutsideDiameter()
        {
            return WellDiagramHorizontalSizesHelper.GetWidestOutsideDiameter(GetOrderedHolesAndCasing());

        }

        /// <summary>
        /// Gives the interior of the last entry in the ordered holes-and-casing list, which may be
        /// a pipe or a drilled section. With no pipes, the left is 0 and the width is the track
        /// width, or twice the track width in Cluster mode.
        /// </summary>
        public void GetTubeBoundary(out int left, out int width)
        {
            // get the widest pipe
            left = 0;
            width = diagramSettings.HorizontalDisplay == HorizontalDisplayMode.Cluster ? boundaries.Width * 2 : boundaries.Width;

            IList<IPipe> pipes = GetOrderedPipes();
            IList<IDiameteredCompletionItem> orderedPipesAndHoles = GetOrderedHolesAndCasing();
            int pipeCount = pipes.Count;
            if (pipeCount > 0)
            {
                ISectionRenderingBoundaries rB = null;

                // The pipe count decides whether to look at all, but the section itself is taken
                // from the combined list of pipes and holes.
                var pipeIndex = orderedPipesAndHoles.Count - 1;
                var item = orderedPipesAndHoles[pipeIndex];

                var pipe = item as IPipe;
                if (pipe != null)
                {
                    rB = GetPipeRenderingBoundaries(pipe, pipeIndex, orderedPipesAndHoles.Count, widthOffset, widthScale);
                }
                if (item is IDrilledSection)
                {
                    var ds = (item as IDrilledSection);
                    rB = GetDrilledSectionRenderingBoundaries(ds, pipeIndex, orderedPipesAndHoles.Count, widthOffset, widthScale);
                }

                if (rB != null)
                {
                    left = rB.InteriorBoundary.Left;
                    width = rB.InteriorBoundary.Width;
                }
            }
        }

        /// <summary>
        /// Draws a tube in the same layers as a pipe, but always on both walls. Hardware is
        /// positioned from the tube's own boundaries. Returns the tube's right casing edge and
        /// exterior width.
        /// </summary>
        private void DrawTube(ITube tube, int stringIndex, int tubeCount, int tubeGap, int innerMostPipeLeft, int tubeLeft, out int tubeRight, out int externalWidth, int sectionIndex = 0)
        {
            ISectionRenderingBoundaries renderingBoundaries = GetTubeRenderingBoundaries(tube, stringIndex, tubeGap, innerMostPipeLeft, tubeLeft, sectionIndex);

            DrawInterior(renderingBoundaries, renderingPreferences.TubeOuterColour, renderingPreferences.TubeInnerColour);
            DrawCasing(renderingBoundaries, renderingPreferences.TubeHatchStyle, renderingPreferences.TubeCasingBaseColour,
                       renderingPreferences.TubeCasingStripeColour, true);

            IPlotElement tubeShadeElement;
            ICurve tubeShadedCurve;
            IShadingPlotSettings shadedSettings;
            int curveXDimension;
            if (IsCylindricalSectionShaded(tube, diagramSettings.GetDisplaySectionsForDiagram(diagram), trackSettings.WorkingCurveSet.Well, out tubeShadeElement, out tubeShadedCurve, out shadedSettings, out curveXDimension))
            {
                FillCylindricalSectionCasingBoundaryWithShadedCurve(renderingBoundaries, tubeShadedCurve, shadedSettings, trackSettings, paletteCache, true, curveXDimension);
            }

            DrawCasingBorders(renderingBoundaries, renderingPreferences.BorderColour, true);
            if ((diagramSettings.ElementsToRender & WellDiagramElementsToRender.Hardware) ==
                WellDiagramElementsToRender.Hardware)
            {
                DrawAssociatedHardware(tube, true, renderingBoundaries);
            }

            if ((diagramSettings.ElementsToRender & WellDiagramElementsToRender.PerforationSections) ==
                WellDiagramElementsToRender.PerforationSections)
            {
                DrawPerforations(tube, renderingBoundaries, renderingPreferences.PerforationColour, renderingPreferences.PerforationSymbol, true);
            }

            if ((diagramSettings.ElementsToRender & WellDiagramElementsToRender.Collars) ==
                WellDiagramElementsToRender.Collars)
            {
                DrawCollars(tube, renderingBoundaries, true);
            }

            var isFullScreenWellDiagram = diagramSettings.HorizontalDisplay == HorizontalDisplayMode.Full;
            // tubeCount receives the string count from the caller. Labels are centred in Full mode
            // or when there is more than one string, and otherwise placed on the left.
            bool centreSizeLabel = isFullScreenWellDiagram || (tubeCount > 1);

            if (diagramSettings.DisplayLabels)
            {
                DrawSectionSizeText(renderingBoundaries, tube, "tube", TextBehaviour.BackgroundBoxIfTextDoesntFit,
                                    renderingPreferences.TubeSizeTextBackgroundColour,
                                    renderingPreferences.TubeSizeTextColour, renderingPreferences.TubeSizeTextOverlapColour,
                                    renderingPreferences.IncludeDepthInLabels, renderingPreferences.LabelAlignment, 
                                    centreSizeLabel ? TextLocation.Centre : TextLocation.Left);
            }

            if (drawDebug)
                DrawDebug(renderingBoundaries, tube);

            tubeRight = renderingBoundaries.RightCasingBoundary.Right;
            externalWidth = renderingBoundaries.ExteriorWidth;
        }

        private enum TextLocation
        {
            Left,
            Centre,
            Right
        };

        /// <summary>
        /// The position comes from tubeLeft and the gap between strings; the size comes from the
        /// combined scale times the tube scaling factor, applied to the tube's diameter and wall
        /// thickness.
        /// </summary>
        private ISectionRenderingBoundaries GetTubeRenderingBoundaries(ITube tube, int stringIndex, int tubeGap, int innerMostPipeLeft, int tubeLeft, int sectionIndex = 0)
        {
            return new TubeRenderingBoundaries(GetProportionalScale() * widthScale,
                tubeLeft, tubeGap, TubeRenderingSizes.TubeScalingFactor,
                tube.OutsideDiameter, tube.Thickness,
                tube.TopDepth, tube.BottomDepth,
                CalculateYPositionForDepth,
                boundaries.Top, boundaries.Bottom);
        }

        /// <summary>
        /// Public depth-to-pixel conversion that objects receiving this plotter use to place
        /// hardware vertically.
        /// </summary>
        public float ConvertDepthToVerticalPosition(double depth)
        {
            return CalculateYPositionForDepth(depth);
        }

        /// <summary>
        /// Draws the not-yet-drawn hardware that the helper matches to this pipe among the visible
        /// pipes and tubes. DrawHardware marks those items drawn, so later passes skip them.
        /// </summary>
        private void DrawAssociatedHardware(IPipe pipe, bool renderRhs)
        {
            var hardwareAssociatedWithCylindricalSection = WellDiagramHardwareRenderingHelper.GetHardwareAssociatedWithCylindricalSection(
                GetNonCollarHardwareStillToBeDrawn(), pipe, GetVisibleCylindricalSections());

            if (hardwareAssociatedWithCylindricalSection.Count > 0)
                DrawHardware(hardwareAssociatedWithCylindricalSection, renderRhs);
        }

        /// <summary>
        /// Passes the tube and its boundaries to DrawHardware, so the hardware is scaled to this
        /// tube rather than to the pipes.
        /// </summary>
        private void DrawAssociatedHardware(ITube tube, bool renderRhs, ISectionRenderingBoundaries renderingBoundaries = null)
        {
            List<IHardwareItem> hardwareItemsToRender = WellDiagramHardwareRenderingHelper.GetHardwareAssociatedWithCylindricalSection(
                GetNonCollarHardwareStillToBeDrawn(), tube, GetVisibleCylindricalSections());

            if (hardwareItemsToRender.Count > 0)
                DrawHardware(hardwareItemsToRender, renderRhs, tube, renderingBoundaries);
        }

        /// <summary>
        /// Final hardware pass. The helper checks the remaining items against every section in the
        /// diagram, not only the visible ones, to find those belonging to none.
        /// </summary>
        private void DrawNonCollarUnassociatedHardware()
        {
            List<IHardwareItem> hardwareItemsToRender = WellDiagramHardwareRenderingHelper.GetUnassociatedHardware(
                GetNonCollarHardwareStillToBeDrawn(), GetAllCylindricalSections());

            if (hardwareItemsToRender.Count > 0)
                DrawHardware(hardwareItemsToRender, true);
        }

        /// <summary>
        /// Evaluated lazily, and each item is checked against the drawn list with a linear search.
        /// The result reflects hardwareDrawn at the moment it is enumerated.
        /// </summary>
        private IEnumerable<IHardwareItem> GetNonCollarHardwareStillToBeDrawn()
        {
            foreach (var hardwareItem in diagram.NonCollarHardware)
            {
                if (!hardwareDrawn.Contains(hardwareItem))
                {
                    yield return hardwareItem;
                }
            }
        }

        private void DrawHardware(List<IHardwareItem> hardwareToRender, bool renderRhs, ITube tube = null, ISectionRenderingBoundaries tubeRenderingBoundaries = null)
        {
            foreach (var hardwareItem in hardwareToRender)
            {
                // Items are marked before rendering, so they stay marked even if the renderer
                // fails partway.
                hardwareDrawn.Add(hardwareItem);
            }

            var orderedPipes = GetOrderedPipes();
            // Horizontal control points are built from the ordered pipes, this plotter's scaling,
            // the pipe sizes and the optional tube, so the hardware lines up with the drawn walls.
            var scalingControlPoints = new HorizontalScalingControlPoints(orderedPipes, this, boundaries, pipeRenderingSizes, tube, tubeRenderingBoundaries);
            var hardwareRenderer = new WellDiagramHardwareRenderer(hardwareToRender, canvas, scalingControlPoints, this, plotRangeTopDepth, plotRangeBottomDepth, boundaries, renderingPreferences.BorderColour);

            hardwareRenderer.Draw(renderRhs);
        }

        /// <summary>
        /// Draws a rounded collar band on the casing wall, and on the right wall when renderRhs is
        /// set, for each of the section's collars that overlaps it, is visible, and is not hidden
        /// by a smaller section.
        /// </summary>
        private void DrawCollars(ICylindricalSection cylindricalSection, ISectionRenderingBoundaries renderingBoundaries, bool renderRhs)
        {
            IWellDiagram diagram = cylindricalSection.WellDiagram;
            var collars = diagram.GetCollars(cylindricalSection);

            foreach (var collar in collars)
            {
                // Collars wholly above or below the section are skipped; collars that only touch
                // it at an end are kept.
                if (collar.TopDepth > cylindricalSection.BottomDepth || collar.BottomDepth < cylindricalSection.TopDepth)
                    continue;

                if (!SectionIsVisibleInRenderedDepthRange(collar.TopDepth, collar.BottomDepth)) //render in area of interest
                    continue;

                // don't draw collars on the bottom of a larger id cylinder
                if (SmallerCylinderExistsAtThisDepth(cylindricalSection, collar.TopDepth, true))
                    continue;

                // The collar is clamped to the section and rounded to whole pixels. Example: y
                // values of 100.4 and 100.6 round to 100 and 101, a height of 1. If both round to
                // 100, minimumCollarHeight still gives a height of 1.
                int top = (int)Math.Round(CalculateYPositionForDepth(Math.Max(collar.TopDepth, cylindricalSection.TopDepth)), MidpointRounding.AwayFromZero);
                int bottom = (int)Math.Round(CalculateYPositionForDepth(Math.Min(collar.BottomDepth, cylindricalSection.BottomDepth)), MidpointRounding.AwayFromZero);

                int height = Math.Max(minimumCollarHeight, bottom - top);

                using (var collarBrush = new HatchBrush(renderingPreferences.CollarHatchStyle, renderingPreferences.CollarStripeColour, renderingPreferences.CollarBaseColour))
                using (var collarBorderPen = new Pen(renderingPreferences.BorderColour))
                {
                    DrawLeftCollar(
                        new Rectangle(renderingBoundaries.LeftCasingBoundary.Left - fillPadding, top,
                                      renderingBoundaries.LeftCasingBoundary.Width + fillPadding, height),
                        collarBorderPen, collarBrush);

                    if (renderRhs)
                    {
                        // right hand side
                        DrawRightCollar(
                            new Rectangle(renderingBoundaries.RightCasingBoundary.Left - fillPadding, top,
                                          renderingBoundaries.RightCasingBoundary.Width + fillPadding, height),
                            collarBorderPen, collarBrush);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when another section with a smaller outside diameter covers collarDepth,
        /// inclusive of its ends. When withDifferentCollarCurve is set, candidates are first
        /// filtered by collar curve. A diagram with zero or one section returns false at once.
        /// </summary>
        private bool SmallerCylinderExistsAtThisDepth(ICylindricalSection cylindricalSection, double collarDepth, bool withDifferentCollarCurve)
        {
            var section = GetAllCylindricalSections();
            if (section.Count <= 1) return false;

            foreach (ICylindricalSection otherSection in section)
            {
                // ignore if it has an od equal or greater than the cylinder being tested
                if (otherSection.OutsideDiameter >= cylindricalSection.OutsideDiameter)
                    continue;

                // ignore if these cylinders do not intersect
                if (otherSection.TopDepth > collarDepth || otherSection.BottomDepth < collarDepth)
                    continue;

                // this significantly improves the look of this section of rendering.
                // does risk hiding a scenario where we want it drawn, however.
                if (withDifferentCollarCurve)
                {
                    // A candidate is skipped when this section names a collar curve that differs
                    // from the candidate's, compared without case. An empty or null name skips
                    // this test.
                    if (!string.IsNullOrEmpty(cylindricalSection.CollarsCurveName) &&
                        !cylindricalSection.CollarsCurveName.Equals(otherSection.CollarsCurveName,
                                                                    StringComparison.OrdinalIgnoreCase))
                        continue;

                    // A candidate is also skipped when this section's collar curve id is above 1
                    // and differs from the candidate's. An id of 1 or less skips this test.
                    if (cylindricalSection.CollarsCurveId > 1 && cylindricalSection.CollarsCurveId != otherSection.CollarsCurveId)
                        continue;
                }

                // The first candidate that passes every test suppresses the collar.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds a closed path around the collar rectangle whose left side is a curved cap bulging
        /// up to collarProtrusion pixels left of the casing. The path is filled, then outlined, and
        /// the smoothing mode is restored afterwards.
        /// </summary>
        private void DrawLeftCollar(Rectangle collarBounds, Pen pen, Brush brush)
        {
            SmoothingMode mode = canvas.SmoothingMode;
            canvas.SmoothingMode = SmoothingMode.AntiAlias;
            using (IGraphicsPath path = canvas.NewGraphicsPath())
            {
                // Upper-left quarter of an ellipse that spans the full collar height in a box
                // collarProtrusion wide just left of the rectangle. It runs from the leftmost
                // point to the top.
                path.AddArc(collarBounds.X - collarProtrusion, collarBounds.Y, collarProtrusion, collarBounds.Height, 180, 90);
                path.AddLine(collarBounds.X, collarBounds.Y, collarBounds.X + collarBounds.Width, collarBounds.Y);
                path.AddLine(collarBounds.X + collarBounds.Width, collarBounds.Y, collarBounds.X + collarBounds.Width, collarBounds.Y + collarBounds.Height);
                path.AddLine(collarBounds.X + collarBounds.Width, collarBounds.Y + collarBounds.Height, collarBounds.X, collarBounds.Y + collarBounds.Height);
                // Lower-left quarter of the same ellipse, from the bottom back to the leftmost
                // point, so the cap closes.
                path.AddArc(collarBounds.X - collarProtrusion, collarBounds.Y, collarProtrusion, collarBounds.Height, 90, 90);

                path.CloseFigure();

                canvas.FillPath(brush, path);
                canvas.DrawPath(pen, path);
            }
            canvas.SmoothingMode = mode;
        }

        /// <summary>
        /// Mirror of the left collar: a curved cap up to collarProtrusion pixels right of the
        /// casing, then straight bottom and left edges.
        /// </summary>
        private void DrawRightCollar(Rectangle collarBounds, Pen pen, Brush brush)
        {
            SmoothingMode mode = canvas.SmoothingMode;
            canvas.SmoothingMode = SmoothingMode.AntiAlias;
            using (IGraphicsPath path = canvas.NewGraphicsPath())
            {
                // Two quarter arcs run from the top through the rightmost point to the bottom of
                // an ellipse in a box just right of the rectangle.
                path.AddArc(collarBounds.X + collarBounds.Width, collarBounds.Y, collarProtrusion, collarBounds.Height, 270, 90);
                path.AddArc(collarBounds.X + collarBounds.Width, collarBounds.Y, collarProtrusion, collarBounds.Height, 0, 90);

                path.AddLine(collarBounds.X + collarBounds.Width, collarBounds.Y + collarBounds.Height, collarBounds.X, collarBounds.Y + collarBounds.Height);
                path.AddLine(collarBounds.X, collarBounds.Y + collarBounds.Height, collarBounds.X, collarBounds.Y);

                path.CloseFigure();

                canvas.FillPath(brush, path);
                canvas.DrawPath(pen, path);
            }

            canvas.SmoothingMode = mode;
        }

        /// <summary>
        /// Returns the value Initialise set from the tube layout when at least one tube was
        /// visible. Otherwise it returns what the sizes object already held.
        /// </summary>
        public int NarrowWidth()
        {
            return pipeRenderingSizes.RightHandNarrowWidth;
        }
    }
}
