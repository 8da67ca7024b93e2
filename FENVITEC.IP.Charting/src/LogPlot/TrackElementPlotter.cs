using System.Collections.Generic;
using System.Drawing;
using FENVITEC.IP.API;
using FENVITEC.IP.Core;
using FENVITEC.IP.Kernel.GDITCanvas;
using System.Drawing.Imaging;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services.Interfaces.Drawing;
using FENVITEC.IP.Services;
using System;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using PRIRORA.Common.Charting;
using FENVITEC.IP.UI.Services;

namespace FENVITEC.IP.Charting.LogPlot
{
    /// <summary>
    /// The TrackElementPlotter abstract class
    /// Implements the IDisposable interface so that Graphics state can be restored as
    /// appropriate.
    /// </summary>
    public abstract class TrackElementPlotter : IDisposable
    {
        /// <summary>
        /// Base class for drawing one element of a track. The constructor saves the canvas state
        /// and Dispose restores it, so each plotter should be used in a using block.
        /// </summary>
        protected Rectangle boundaries = Rectangle.Empty;

        protected bool drawDebugInfo;

        protected IPCanvas canvas;
        protected IGraphicsState graphicsState;
        protected bool isMetaFile;
        protected bool isHardCopy;

        protected double dpi = 96;
        protected double topOverallDepth;
        protected double bottomOverallDepth;
        protected double topDrawDepth;
        protected double bottomDrawDepth;
        protected double topDrawDepthIndexCurve;
        protected double bottomDrawDepthIndexCurve;
        protected double depthGain = 1.0;
        protected double depthOffset = 0.0;
        protected double plotRangeTopDepth;
        protected double plotRangeBottomDepth;

        protected DepthHelper depthHelper;

        protected List<IDiscriminatorSet> Discriminators;
        protected double padding;

        public TrackElementPlotter(TrackElementPlotterSettings settings)
            : this(settings.Canvas, settings.Boundaries,
                   settings.TopOverallDepth, settings.BottomOverallDepth,
                   settings.TopDrawDepth, settings.BottomDrawDepth,
                   settings.PlotRangeTopDepth, settings.PlotRangeBottomDepth,
                   settings.IsMetaFile, settings.IsHardCopy,
                   settings.IndexCurve, settings.WorkingCurveSet,
                   settings.DepthGain, settings.DepthOffset, settings.Dpi,
                   settings.Discriminators, settings.Padding)
        {
            // Intentionally blank
        }

        /// <summary>
        /// Initializes a new instance of the TrackElementPlotter class.
        /// </summary>
        /// <param name="canvas">An <see cref="IPCanvas"/> which to perform the drawing.</param>
        /// <param name="boundaries">The available <see cref="Rectangle"/> in which to do the drawing.</param>
        /// <param name="topOverallDepth">The number which represents the top overall depth.</param>
        /// <param name="bottomOverallDepth">The number which represents the bottom overall depth.</param>
        /// <param name="topDrawDepth">The number which represents the top draw depth.</param>
        /// <param name="bottomDrawDepth">The number which represents the bottom draw depth.</param>
        /// <param name="plotRangeTopDepth">The number which represents the plot range top depth.</param>
        /// <param name="plotRangeBottomDepth">The number which represents the plot range bottom depth.</param>
        /// <param name="isMetaFile">A boolean which indicates whether the output is being printed to a MetaFile.</param>
        /// <param name="isHardCopy">A boolean which indicates whether the output is being printed to a HardCopy device.</param>
        /// /// <param name="indexCurve">The curve through which to calculate the index depths.</param>
        /// <param name="workingCurveSet">The curveSet in which to calculate the index depths.</param>
        /// <param name="dpi">The dpi of the display for this plotter</param>
        private TrackElementPlotter(
                IPCanvas canvas,
                Rectangle boundaries,
                double topOverallDepth,
                double bottomOverallDepth,
                double topDrawDepth,
                double bottomDrawDepth,
                double plotRangeTopDepth,
                double plotRangeBottomDepth,
                bool isMetaFile,
                bool isHardCopy,
                ICurve indexCurve,
                ICurveSet workingCurveSet,
                double depthGain,
                double depthOffset,
                double dpi,
                List<IDiscriminatorSet> discriminators,
                double padding)
        {
            // The helper must be built first, because the depth conversions below depend on it.
            this.depthHelper = new DepthHelper(indexCurve, workingCurveSet);
            //saves current state of the canvas
            this.canvas = canvas;
            // Saved before any state change such as the interpolation mode, so that Dispose undoes
            // those changes as well.
            this.graphicsState = ((ICanvas)this.canvas).Save();
            this.canvas.InterpolationMode = InterpolationMode.HighQualityBicubic;

            this.boundaries = boundaries;
            this.topOverallDepth = depthHelper.ConvertToMeasuredDepth(topOverallDepth);
            this.bottomOverallDepth = depthHelper.ConvertToMeasuredDepth(bottomOverallDepth);
            // Draw depths are kept as measured depths for comparisons, while the raw index-curve
            // values are kept separately below.
            this.topDrawDepth = depthHelper.ConvertToMeasuredDepth(topDrawDepth);
            this.bottomDrawDepth = depthHelper.ConvertToMeasuredDepth(bottomDrawDepth);
            this.topDrawDepthIndexCurve = topDrawDepth;
            this.bottomDrawDepthIndexCurve = bottomDrawDepth;
            this.plotRangeTopDepth = plotRangeTopDepth;
            this.plotRangeBottomDepth = plotRangeBottomDepth;
            this.isMetaFile = isMetaFile;
            this.isHardCopy = isHardCopy;
            this.depthGain = depthGain;
            this.depthOffset = depthOffset;
            this.dpi = dpi;
            this.Discriminators = discriminators;
            this.padding = padding;
        }

        /// <summary>
        /// Default implementation draws nothing.
        /// </summary>
        public virtual void Draw()
        {
            // Default to nothing
        }

        /// <summary>
        /// Calculates the Y position for a given depth, accounting for non-linear depth curves.
        /// </summary>
        /// <param name="depth">The depth to calculate the position for.</param>
        /// <returns>The position of the depth.</returns>
        protected float CalculateYPositionForDepth(double depth)
        {
            // With an alternative depth curve, a measured depth is first mapped to the index
            // curve, because gain and offset are linear in index depth.
            if (depthHelper.GetDepthCurveType() == DepthHelper.DepthCurveType.AlternativeDepthCurve)
            {
                // Convert to depth in index curve
                depth = depthHelper.ConvertToIndexDepth(depth);
            }

            // A linear mapping: y = depth * gain + offset. For example, with gain 2 and offset 10,
            // depth 100 gives y = 210.
            double position = depth * this.depthGain + this.depthOffset;

            // Now convert to y position in log plot
            return Convert.ToSingle(position);
        }

        /// <summary>
        /// Calculates the depth for a given Y position, accounting for non-linear depth curves.
        /// </summary>
        /// <param name="yPosition">The position to calculate the depth for.</param>
        /// <returns>The depth at the position.</returns>
        protected double CalculateDepthForYPosition(double yPosition)
        {
            // The exact inverse of CalculateYPositionForDepth. A gain of 0 would divide by zero.
            double depth = (yPosition - this.depthOffset) / this.depthGain;
            if (depthHelper.GetDepthCurveType() == DepthHelper.DepthCurveType.AlternativeDepthCurve)
            {
                depth = depthHelper.ConvertToMeasuredDepth(depth);
            }

            return depth;
        }

        /// <summary>
        /// Converts a given angle in degrees to radians
        /// </summary>
        /// <param name="angle">The angle in degrees to convert.</param>
        /// <returns>The angle converted to radians.</returns>
        protected double ConvertDegreeToRadian(double angle)
        {
            return Math.PI * (angle / 180.0);
        }

        /// <summary>
        /// Calculates the point reached from the start position, rotated using the angle, a given distance in pixels away.
        /// </summary>
        /// <param name="startPosition">The start position.</param>
        /// <param name="angleDegrees">The angle to rotate.</param>
        /// <param name="distancePixels">The distance.</param>
        /// <returns>The point reached along the rotated angle.</returns>
        protected PointF CalculatePosition(PointF startPosition, double angleDegrees, double distancePixels)
        {
            //We need to offset the angle by 90 degrees, so we can support all four degrees of freedom.
            //The input angle is always out of 360 degree circle.

            angleDegrees -= 90.0;

            // The angle is shifted by -90, so 0 degrees points up (negative Y on screen) and
            // angles increase clockwise. For example, 90 degrees with distance 10 gives (+10, 0).
            double angleRadians = this.ConvertDegreeToRadian(angleDegrees);

            return new PointF
            {
                X = startPosition.X + (float)(distancePixels * Math.Cos(angleRadians)),
                Y = startPosition.Y + (float)(distancePixels * Math.Sin(angleRadians))
            };
        }

        /// <summary>
        /// Restores the canvas state saved on construction.
        /// </summary>
        public void Dispose()
        {
            // Restoring only if a state was saved makes a second Dispose harmless to guard.
            if (this.graphicsState != null && this.canvas != null)
            {
                //switches back the canvas to the  previous state
                ((ICanvas)this.canvas).Restore(graphicsState);
            }
        }
    }
}
