using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Charting.PolarPlot;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Rendering;
using FENVITEC.IP.ImageAnalysis.CustomStructures;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services.Commands;
using FENVITEC.IP.Services.Interfaces.HighlightablePlot;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    /// <summary>
    /// The borehole cross-section: the wall of the hole, as the settings' tool measures it at the
    /// depths the interaction settings give, drawn on a polar plot, with the pick set's breakouts,
    /// holes, key seats and wellbore-parallel fractures at those depths. A pick tool chosen in
    /// CurrentPickToolType adds a pick with the mouse; the picks shown are moved and resized by
    /// their handles. Every change goes through CommandHistory, so it can be undone.
    /// </summary>
    public class BoreViewer : PolarPlot, IHighlightablePlot
    {
        /// <summary>The unit of every angle the picks draw and save.</summary>
        public static readonly Unit Degrees = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degrees);

        private BoreViewerSettings boreViewerSettings;
        private readonly TCommandHistory commandHistory = new TCommandHistory();
        private DepthInformationList lastDepthInformation = new DepthInformationList();
        private ToolRenderer toolRenderer;
        private PickToolType currentPickToolType = PickToolType.None;
        private CrossSectionPickBase addPick;
        private CrossSectionPickBase activePick;
        private readonly List<DataTypePickBase> picks = new List<DataTypePickBase>();

        public BoreViewer()
        {
            // A command changes a pick, so the picks are read again and drawn.
            commandHistory.StepUpdateCallBack += delegate { LoadPicks(); Refresh(); };
        }

        public BoreViewerSettings BoreViewerSettings
        {
            get { return boreViewerSettings; }
        }

        public TCommandHistory CommandHistory
        {
            get { return commandHistory; }
        }

        /// <summary>The depths of the tool's data last read, top first.</summary>
        public DepthInformationList LastDepthInformation
        {
            get { return lastDepthInformation; }
        }

        /// <summary>The picks shown, shallowest first.</summary>
        public IList<DataTypePickBase> Picks
        {
            get { return picks.AsReadOnly(); }
        }

        public IHighlightablePlotInteractionSettings InteractionSettings
        {
            get { return boreViewerSettings == null ? null : boreViewerSettings.InteractionSettings; }
        }

        /// <summary>
        /// The pick being added: breakout axis or vector (by its angle and width, or, with the "2"
        /// tools, by its two edges) or hole. None ends adding.
        /// </summary>
        public PickToolType CurrentPickToolType
        {
            get { return currentPickToolType; }
            set
            {
                currentPickToolType = value;
                switch (value)
                {
                    case PickToolType.BreakoutAxis:
                    case PickToolType.BreakoutAxis2:
                        addPick = new AddBreakoutAxisPick(this);
                        break;
                    case PickToolType.BreakoutVector:
                    case PickToolType.BreakoutVector2:
                        addPick = new AddBreakoutVectorPick(this);
                        break;
                    case PickToolType.Hole:
                        addPick = new AddHolePick(this);
                        break;
                    default:
                        addPick = null;
                        break;
                }
            }
        }

        /// <summary>Takes on the settings (their constructor and loaders call this) and reads the data they name.</summary>
        public void Fixup(BoreViewerSettings settings)
        {
            boreViewerSettings = settings;
        }

        /// <summary>The screen angle of an azimuth at a depth: the azimuth turned by the depth's orientation offset.</summary>
        public Angle CalculatePickDrawingAngle(Angle azimuth, DepthInformation depth)
        {
            double degrees = azimuth.GetValue(Degrees);
            if (depth != null)
                degrees += depth.OrientationOffsetDegrees;
            return new Angle(Angle.NormaliseAngleInDegrees(degrees), Degrees);
        }

        /// <summary>
        /// Reads the tool's data over the depths drawn (at most MaxNumberDataLevelsDisplayed
        /// levels) into LastDepthInformation, puts the wall of each level on the plot and reads
        /// the picks there.
        /// </summary>
        public void LoadData()
        {
            lastDepthInformation = new DepthInformationList();
            if (toolRenderer != null)
            {
                toolRenderer.Dispose();
                toolRenderer = null;
            }
            ClearDataCollection();
            BoreViewerSettings settings = boreViewerSettings;
            if (settings != null && settings.Well != null && settings.CanToolBeRendered)
            {
                BoreViewerInteractionSettings interaction = settings.InteractionSettings;
                double top = interaction.CurrentDrawingTopDepth;
                double bottom = interaction.CurrentDrawingBottomDepth;
                ToolDrawingSettings drawing = new ToolDrawingSettings();
                drawing.Well = settings.Well;
                drawing.ReferenceCurve = settings.Well.DefaultCurveSet.DepthCurve;
                drawing.TopDepth = drawing.TopDrawDepth = drawing.TopHistogramDepth = top;
                drawing.BottomDepth = drawing.BottomDrawDepth = drawing.BottomHistogramDepth = bottom;
                drawing.ImageSize = new Rectangle(0, 0, 360, Math.Max(1, interaction.MaxNumberDataLevelsDisplayed));
                drawing.ReturnIntermediateProgress = false;
                drawing.UseCenterOffsets = settings.DrawingSettings.UseCenterOffsets;
                drawing.ToolSettings = settings.ToolSettings;
                drawing.PaletteSettings = settings.DrawingSettings.PaletteSettings;
                toolRenderer = settings.GetToolRenderer();
                RenderingProgress progress = toolRenderer.DrawNonThreaded(drawing);
                if (progress != null && progress.ImageInformation != null)
                {
                    foreach (DepthInformation depth in progress.ImageInformation.Depths)
                        if (depth != null && depth.SampleSets != null)
                            lastDepthInformation.Add(depth);
                }
                AddWalls(settings.DrawingSettings);
            }
            LoadPicks();
        }

        /// <summary>
        /// Puts the wall of each level on the plot, in the drawing settings' unit, as they ask:
        /// the samples coloured from the image (the pads of a pad-based tool each on their own,
        /// their radii spline fitted and the gaps between them filled when asked), one closed line,
        /// or the points alone. A transparent stack draws every level see-through.
        /// </summary>
        private void AddWalls(BoreViewerDrawingSettings drawingSettings)
        {
            BoreViewerDrawingSettings.DrawBoreFromSetting drawFrom = drawingSettings.DrawWellFrom;
            bool padBased = boreViewerSettings.Tool is PadBasedTool && drawFrom == BoreViewerDrawingSettings.DrawBoreFromSetting.ImagePixels;
            int alpha = drawingSettings.TransparentStack ? 255 / drawingSettings.TransparentLineDivisor : 255;
            Color lineColor = Color.FromArgb(alpha * drawingSettings.LineDrawingColor.A / 255, drawingSettings.LineDrawingColor);
            int width = drawingSettings.LineDrawingWidth;
            PolarPlotData data = new PolarPlotData();
            foreach (DepthInformation depth in lastDepthInformation)
            {
                SplineInterp arms = padBased && (drawingSettings.SplineFitRadiusInformation || drawingSettings.FillGapsBetweenPads) ? FitArmLengths(depth) : null;
                SimplePolarPlotPointClosedSplinedLine wall = new SimplePolarPlotPointClosedSplinedLine();
                wall.Color = lineColor;
                wall.Width = width;
                SampleInformation previous = null;
                foreach (SampleSetInformation sampleSet in depth.SampleSets)
                {
                    if (sampleSet == null || sampleSet.Samples == null)
                        continue;
                    ComplexPolarPlotCurvedPointLine pixels = new ComplexPolarPlotCurvedPointLine();
                    if (padBased)
                        pixels.EndStyle = ComplexPolarPlotCurvedPointLine.EndDrawingStyle.Open;
                    foreach (SampleInformation sample in sampleSet.Samples)
                    {
                        if (sample == null)
                            continue;
                        if (arms != null && drawingSettings.FillGapsBetweenPads && previous != null && previous.SampleSet != sampleSet)
                            data.AddComplexPointLine(FillGap(previous.Angle, sample.Angle, arms, drawingSettings, alpha));
                        previous = sample;
                        Angle angle = new Angle(Angle.NormaliseAngleInDegrees(sample.Angle), Degrees);
                        double radius = ToDrawingUnit(arms == null ? sample.Radius : arms.interp(angle.Value));
                        if (drawFrom == BoreViewerDrawingSettings.DrawBoreFromSetting.SolidLines)
                            wall.Values.Add(new PolarPlotPoint(angle, radius));
                        else if (drawFrom == BoreViewerDrawingSettings.DrawBoreFromSetting.PointsOnly)
                            data.AddValue(new SinglePolarPlotValue(angle, radius, lineColor, lineColor, width, PointDrawingStyle.Circle));
                        else if (sample.IsColourVisible)
                            pixels.Values.Add(new PolarPlotValue(angle, radius, Color.FromArgb(alpha * sample.Value[3] / 255, sample.Value[2], sample.Value[1], sample.Value[0]), width));
                    }
                    if (pixels.Values.Count > 0)
                        data.AddComplexPointLine(pixels);
                }
                if (arms != null && drawingSettings.FillGapsBetweenPads && previous != null && previous.SampleSet != depth.SampleSets[0])
                    data.AddComplexPointLine(FillGap(previous.Angle, depth.SampleSets[0].Samples[0].Angle, arms, drawingSettings, alpha));
                if (wall.Values.Count > 0)
                {
                    wall.Values.Sort(PolarPlotPoint.SortByAngle);
                    data.AddSimplePointLine(wall);
                }
            }
            DataCollection.Add(data);
            PolarPlotSettings.Dirty = true;
        }

        /// <summary>A length in inches in the unit the wall is drawn in, the drawing settings' unit.</summary>
        private double ToDrawingUnit(double inches)
        {
            return new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), inches).GetValue(boreViewerSettings.DrawingSettings.ProcessingUnit);
        }

        /// <summary>A spline through the pads' arm lengths (inches) by their angle, once round the hole and carried on either side.</summary>
        private static SplineInterp FitArmLengths(DepthInformation depth)
        {
            SortedList<double, double> arms = new SortedList<double, double>();
            foreach (SampleSetInformation sampleSet in depth.SampleSets)
                for (int turn = -360; turn <= 360; turn += 360)
                    arms[Angle.NormaliseAngleInDegrees(sampleSet.AngleDegrees) + turn] = sampleSet.ArmLengthInches;
            return new SplineInterp(arms.Keys, arms.Values);
        }

        /// <summary>The wall across the gap from one pad's last sample to the next pad's first, on the spline every SplineFitEveryDegrees.</summary>
        private ComplexPolarPlotCurvedPointLine FillGap(double fromDegrees, double toDegrees, SplineInterp arms, BoreViewerDrawingSettings drawingSettings, int alpha)
        {
            ComplexPolarPlotCurvedPointLine gap = new ComplexPolarPlotCurvedPointLine();
            gap.EndStyle = ComplexPolarPlotCurvedPointLine.EndDrawingStyle.Open;
            Color color = Color.FromArgb(alpha * drawingSettings.FillGapLineDrawingColor.A / 255, drawingSettings.FillGapLineDrawingColor);
            double span = Angle.NormaliseAngleInDegrees(toDegrees - fromDegrees);
            for (double step = 0; ; step = Math.Min(span, step + drawingSettings.SplineFitEveryDegrees))
            {
                double degrees = Angle.NormaliseAngleInDegrees(fromDegrees + step);
                gap.Values.Add(new PolarPlotValue(new Angle(degrees, Degrees), ToDrawingUnit(arms.interp(degrees)), color, drawingSettings.LineDrawingWidth));
                if (step == span)
                    return gap;
            }
        }

        /// <summary>The bit's circle and the tool's body, each under the wall or on top of it as the settings ask.</summary>
        private void DrawBitAndTool(Graphics canvas, bool onTop)
        {
            BoreViewerDrawingSettings drawing = boreViewerSettings.DrawingSettings;
            if (drawing.DrawTool && drawing.DrawToolOnTop == onTop)
                DrawCircle(canvas, boreViewerSettings.Tool.Diameter / 2, drawing.LineDrawingColor, drawing.ToolLineThickness, drawing.ToolFillColor);
            if (drawing.DrawBitDiameter && drawing.DrawBitOnTop == onTop)
                DrawCircle(canvas, boreViewerSettings.Tool.GetBitSizeInches(boreViewerSettings.InteractionSettings.CurrentDrawingMidPoint, null) / 2,
                    drawing.BitDrawingColor, drawing.BitDiameterLineThickness, Color.Empty);
        }

        private void DrawCircle(Graphics canvas, double radiusInches, Color lineColor, int lineWidth, Color fillColor)
        {
            float radius = CalculateRadiusForValue(0, ToDrawingUnit(radiusInches));
            RectangleF circle = new RectangleF(Centre.X - radius, Centre.Y - radius, 2 * radius, 2 * radius);
            if (fillColor != Color.Empty)
                using (Brush brush = new SolidBrush(GetSafeDrawingColor(fillColor)))
                    canvas.FillEllipse(brush, circle);
            using (Pen pen = new Pen(GetSafeDrawingColor(lineColor), lineWidth))
                canvas.DrawEllipse(pen, circle);
        }

        /// <summary>Makes a drawing of each pick of the pick set that lies in the depths drawn and whose kind is shown.</summary>
        private void LoadPicks()
        {
            picks.Clear();
            BoreViewerSettings settings = boreViewerSettings;
            if (settings == null || settings.Well == null || settings.ToolSettings == null || lastDepthInformation.Count == 0)
                return;
            BoreViewerDrawingSettings drawing = settings.DrawingSettings;
            BoreViewerInteractionSettings interaction = settings.InteractionSettings;
            Unit depthUnit = FENVITEC.IP.Charting.Helpers.DataHelper.GetDepthUnitForWell(settings.Well);
            double top = interaction.CurrentDrawingTopDepth;
            double bottom = interaction.CurrentDrawingBottomDepth;
            foreach (PickBase pick in settings.PickSet.DataTypes.Values)
            {
                double depth = pick.NominalDepth.GetValue(depthUnit);
                if (depth < top || depth > bottom)
                    continue;
                if (pick is BreakoutAxis && drawing.DisplayBreakoutPicks)
                    picks.Add(new BreakoutAxisPick((BreakoutAxis)pick, this));
                else if (pick is BreakoutVector && pick.Type == DataTypes.PickType_Hole && drawing.DisplayBreakoutPicks)
                    picks.Add(new HolePick((BreakoutVector)pick, this));
                else if (pick is BreakoutVector && drawing.DisplayBreakoutPicks)
                    picks.Add(new BreakoutVectorPick((BreakoutVector)pick, this));
                else if (pick is KeySeatType && drawing.DisplayKeySeatPicks)
                {
                    foreach (Trace trace in ((KeySeatType)pick).Traces)
                        picks.Add(new KeySeatPick((KeySeatType)pick, trace, this));
                }
                else if (pick is SurfaceTraceType && drawing.DisplayWellboreParallelFracturePicks)
                    picks.Add(new FracturePick((SurfaceTraceType)pick, this));
            }
            picks.Sort();
        }

        /// <summary>Draws the plot again, with the picks and the pick being added.</summary>
        public override void Refresh()
        {
            if (PolarPlotSettings != null)
                PolarPlotSettings.Dirty = true;
            base.Refresh();
        }

        protected override void OnDrawingData(Graphics canvas)
        {
            base.OnDrawingData(canvas);
            if (lastDepthInformation.Count > 0)
                DrawBitAndTool(canvas, false);
        }

        protected override void OnFinishedDrawingData(Graphics canvas)
        {
            base.OnFinishedDrawingData(canvas);
            if (lastDepthInformation.Count == 0)
                return;
            DrawBitAndTool(canvas, true);
            foreach (DataTypePickBase pick in picks)
                pick.Draw(canvas);
            if (addPick != null)
                addPick.Draw(canvas);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || lastDepthInformation.Count == 0)
                return;
            activePick = addPick;
            if (activePick == null)
                activePick = picks.Find(pick => pick.IsMouseOverHandles());
            if (activePick != null)
                activePick.MouseDown();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (lastDepthInformation.Count == 0)
                return;
            CrossSectionPickBase pick = activePick ?? addPick;
            if (pick != null)
                pick.MouseMove();
            if (pick == null)
                pick = picks.Find(p => p.IsMouseOverHandles());
            Cursor = pick == null ? Cursors.Default : pick.GetCurrentCursorForPosition();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left || activePick == null)
                return;
            CrossSectionPickBase pick = activePick;
            activePick = null;
            pick.MouseUp();
            Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolRenderer != null)
            {
                toolRenderer.Dispose();
                toolRenderer = null;
            }
            base.Dispose(disposing);
        }
    }
}
