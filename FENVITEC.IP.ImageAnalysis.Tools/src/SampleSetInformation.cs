/*
 * One set of samples at a depth, with its angle, width, arm length, attachment type, centre and
 * centre offset. Both constructors size the Samples array but leave every slot null, so callers
 * must fill it before NullSampleCount or DepthInformation.Fixup reads it. Depth is a back link
 * that Fixup sets and Dispose clears.
 */
using System;
using System.Drawing;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.API;
namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class SampleSetInformation : IDisposable 
    {
        public double AngleDegrees;	
        public double OriginalAngleDegrees;
        public double SampleWidth;
        public double ArmLengthInches;
        public double OriginalArmLengthInches;
        public ToolAttachment ToolAttachment;
        /// <summary>
        /// NaN means no centre has been set, and
        /// DepthInformation.GetPreviousProcessedDirectlyAttachedSampleSet returns null for such a
        /// set.
        /// </summary>
        public double Centre = Double.NaN;
        public PointF CenterOffset = PointF.Empty;

        //Internal
        public DepthInformation Depth;
        public SampleInformation[] Samples;
        public string StageIdentifier = "";

        /// <summary>
        /// One slot per pad button; StageIdentifier comes from the stage of the pad's arm.
        /// </summary>
        public SampleSetInformation(Pad pad)
        {
            Samples = new SampleInformation[pad.ButtonCount];
            StageIdentifier = pad.Arm.Stage.GetIdentifier();
        }

        public SampleSetInformation(int sampleCount)
        {
            Samples = new SampleInformation[sampleCount];
        }

        public int NullSampleCount
        {
            get
            {
                int count = 0;

                foreach (SampleInformation sample in Samples)
                    if (sample.IsColourNull)
                        count++;

                return count;
            }
        }

        /// <summary>
        /// Only when both curves are given does it add them to the iterator if absent and read
        /// element [1, 1] of each. An NA reading becomes 0, so one missing value gives an offset
        /// such as (0, 2.5). If either curve is null, the offset resets to empty, which is (0, 0).
        /// </summary>
        public void SetCenterOffsets(ICurveDataIterator iterator, ICurve xOffsetCurve, ICurve yOffsetCurve)
        {
            if (xOffsetCurve != null && yOffsetCurve != null)
            {
                if (!iterator.Contains(xOffsetCurve))
                    iterator.Add(xOffsetCurve);

                if (!iterator.Contains(yOffsetCurve))
                    iterator.Add(yOffsetCurve);

                double xOffsetValue = iterator.ArrayValueByCurve[xOffsetCurve, 1, 1];
                double yOffsetValue = iterator.ArrayValueByCurve[yOffsetCurve, 1, 1];

                if (xOffsetValue == ToolBase.NA)
                    xOffsetValue = 0;

                if (yOffsetValue == ToolBase.NA)
                    yOffsetValue = 0;

                this.CenterOffset = new PointF((float)xOffsetValue, (float)yOffsetValue);
            }
            else
                this.CenterOffset = PointF.Empty;
        }

        /// <summary>
        /// Disposes every non-null sample and nulls the array, so a second call only clears Depth
        /// again.
        /// </summary>
        public void Dispose()
        {
            this.Depth = null;
            if (Samples != null)
            {
                foreach (SampleInformation sample in Samples)
                    if (sample != null)
                        sample.Dispose();
                Samples = null;
            }
        }
    }
}
