/*
 * Renders a 360-degree scan tool's bins as one row of points per image row. ProcessRow reads every
 * bin's value for the row from one iterator array, chosen by the first bin's sample source and the
 * iterator's array index. It places each value at an angle around the circle, optionally mirrored,
 * and plots it unless its depth-shifted row falls outside the image after overdraw.
 * CreatePointStreams builds the single stream, sized by Bins and SampleCount, that ProcessRow
 * writes to.
 */
using System.Collections.Generic;
using FENVITEC.IP.Utils;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Rendering.DataPoints;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public class Scan360ToolRenderer : ToolRenderer
    {

        #region Constructors

        public Scan360ToolRenderer(Scan360Tool tool)
            : base(tool)
        {
            this.scan360Tool = tool;
        }


        public Scan360ToolRenderer(ITool tool)
            : base(tool)
        {
            // With a tool that is not a Scan360Tool the as cast leaves scan360Tool null.
            this.scan360Tool = tool as Scan360Tool;
        }
        #endregion Constructors 

        #region Public members 

        #endregion Public members 

        #region Protected members 

        #region Properties 
        protected Scan360Tool Scan360Tool
        {
            get { return scan360Tool; }
        }
        #endregion Properties 

        #region Methods 

       

        protected override void ProcessRow(int yIndex)
        {
            if (InitialiseProcessRow(yIndex) == true)
            {
                // Nothing is drawn for the row when initialisation fails or the tool has no
                // reference curve.
                if (scan360Tool.GetReferenceCurve() == null)
                {
                    return;
                }

                PointRow pointRow = GetPointRowForY(pointStreams[0], yIndex);
                double[] samples;
                // A null iterator leaves samples unset; the null check in the loop then skips
                // every sample.
                samples = iterator == null ? null : iterator.XValuesByCurve[this.scan360Tool.GetSampleSource(0), iterator.ArrayIndex];

                for (int sampleCount = 0; sampleCount < this.scan360Tool.Bins; sampleCount++)
                {
                    if (iterator == null)
                    {
                        continue;
                    }

                    bool draw = true;
                    // A sample is drawn only when its shifted row, minus the overdraw, lies in [0,
                    // Height).
                    if (this.currentRange.OverdrawDetails.DepthShiftingRequired == true)
                    {
                        SampleInformation si = GetSampleInformation(yIndex, 0, sampleCount);
                        double depthInRows = this.indexHelper.InchesToRows(this.currentDepth, si.DepthOffset, this.wellUnit);
                        double calculatedDepth = yIndex + depthInRows;

                        draw = calculatedDepth - this.currentRange.OverdrawDetails.OverdrawInRows >= 0 &&
                                calculatedDepth - this.currentRange.OverdrawDetails.OverdrawInRows < settings.ImageSize.Height;
                    }

                    double value = samples[sampleCount];
                    double angle;
                    // Angles step by 360/SampleCount, while the loop runs over Bins; when flipped,
                    // with SampleCount 36, bin 1 goes to 350 degrees and bin 0 to 360 instead of
                    // 10 and 0.
                    if (scan360Tool.FlipImageData == true)
                    {
                        angle = 360.0d / scan360Tool.SampleCount * (scan360Tool.SampleCount - sampleCount);
                    }
                    else
                    {
                        angle = 360.0d / scan360Tool.SampleCount * sampleCount;
                    }
                    // Each bin still needs its own sample source to be drawn, even though its
                    // value comes from the shared array.
                    if (draw == true && scan360Tool.GetSampleSource(sampleCount) != null)
                    {
                        ProcessSampleNew(pointRow, value, 0, sampleCount, angle, sampleCount.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Horizontal positions are measured in degrees, so the pixel scale is pixels per degree.
        /// </summary>
        protected override double GetSamplePixelScale(RenderInformation processingInformation, SampleInformation sampleInformation)
        {
            return processingInformation.PixelsPerDegree;
        }

        protected override void CreatePointStreams(List<PointStream> pointStreams)
        {
            lock (pointStreamLock)
            {
                PointStream pointStream = new PointStream(this.scan360Tool.Bins, this.scan360Tool.SampleCount, true);
                pointStreams.Add(pointStream);
            }
        }

        #endregion Methods 

        #region Events 

        #endregion Events 

        #endregion Protected members 

        #region Class private members 

        #region Properties 
        private Scan360Tool scan360Tool;
        #endregion Properties 

        #region Methods 

        #endregion Methods 

        #region Events 

        #endregion Events 

        #endregion Class private members 
    }
}
