using System.Collections.Generic;
using System.Drawing;
using FENVITEC.IP.API;
using FENVITEC.IP.Kernel.GDITCanvas;

namespace FENVITEC.IP.Charting.LogPlot
{
    /// <summary>
    /// Settings when constructing an instance of <see cref="TrackElementPlotter"/>.
    /// </summary>
    public class TrackElementPlotterSettings
    {
        /// <summary>
        /// Defaults give an identity depth mapping (gain 1, offset 0) at 96 dpi.
        /// </summary>
        public TrackElementPlotterSettings()
        {
            this.Boundaries = Rectangle.Empty;
            this.IsMetaFile = false;
            this.IsHardCopy = false;
            this.Dpi = 96;
            this.DepthGain = 1.0;
            this.DepthOffset = 0.0;
            this.LeftScale = 0.0;
            this.RightScale = 0.0;
        }

        /// <summary>The canvas to draw on.</summary>
        public IPCanvas Canvas { get; set; }

        /// <summary>The boundaries within which to draw.</summary>
        public Rectangle Boundaries { get; set; }

        /// <summary>Specifies whether the canvas is a metafile.</summary>
        public bool IsMetaFile { get; set; }

        /// <summary>Specifies whether the canvas is a hardcopy.</summary>
        public bool IsHardCopy { get; set; }

        /// <summary>The dpi.</summary>
        public double Dpi { get; set; }

        /// <summary>The top of the well depth.</summary>
        public double TopOverallDepth { get; set; }

        /// <summary>The bottom of the well depth.</summary>
        public double BottomOverallDepth { get; set; }

        /// <summary>The top of the drawing depth.</summary>
        public double TopDrawDepth { get; set; }

        /// <summary>The bottom of the drawing depth.</summary>
        public double BottomDrawDepth { get; set; }

        /// <summary>The plot range top depth.</summary>
        public double PlotRangeTopDepth { get; set; }

        /// <summary>The plot range bottom depth.</summary>
        public double PlotRangeBottomDepth { get; set; }

        /// <summary>The Depth Gain.</summary>
        public double DepthGain { get; set; }

        /// <summary>The depth offset.</summary>
        public double DepthOffset { get; set; }

        /// <summary>The left scale value.</summary>
        public double LeftScale { get; set; }

        /// <summary>The right scale value.</summary>
        public double RightScale { get; set; }

        /// <summary>The index curve</summary>
        public ICurve IndexCurve { get; set; }

        /// <summary>The work curveset</summary>
        public ICurveSet WorkingCurveSet { get; set; }

        /// <summary>
        /// The discriminators to use during plotting.
        /// </summary>
        public List<IDiscriminatorSet> Discriminators { get; set; }

        /// <summary>
        /// Gets and sets the padding
        /// </summary>
        public double Padding { get; set; }
    }
}
