/*
 * Holds the sample data for one depth of an image as a tree: the DepthInformation owns an array of
 * SampleSetInformation entries, and each of those owns SampleInformation entries. Fixup must run
 * once the arrays are filled, to set each set's Depth and each sample's SampleSet back links. The
 * counting properties and GetSample walk every set and every sample. Dispose tears the tree down
 * and leaves SampleSets null.
 */
using System;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class DepthInformation: IDisposable
    {
        public Scalar Depth;


        public double HoleCircumferenceInches;
        public double OrientationOffsetDegrees;
        public double ToolAzimuthOffsetDegrees;
        public Deviation HoleDeviation;
        public Angle MagneticDeclination;
        public double DepthOfInvestigation;
        public double ReferenceAzimuthDegrees;

        //Internal
        public SampleSetInformation[] SampleSets;

        /// <summary>
        /// The array gets sampleSetCount slots that all start null. The caller must fill them
        /// before Fixup or either counting property runs, because those loops do not skip nulls.
        /// </summary>
        public DepthInformation(int sampleSetCount, double depth, FENVITEC.IP.Units.Unit depthUnit)
        {
            SampleSets = new SampleSetInformation[sampleSetCount];
            Depth = new Scalar(depthUnit, depth);
        }

        /// <summary>
        /// The ImageInformation constructor calls this, and every set and every sample must be
        /// non-null by then.
        /// </summary>
        internal void Fixup()
        {
            //Fix up the links to parents
            foreach (SampleSetInformation sampleSet in SampleSets)
            {
                sampleSet.Depth = this;
                foreach (SampleInformation sample in sampleSet.Samples)
                    sample.SampleSet = sampleSet;
            }
        }

        public int NullSampleCount
        {
            get
            {
                int count = 0;

                foreach (SampleSetInformation sampleSet in SampleSets)
                    count += sampleSet.NullSampleCount;

                return count;
            }
        }

        public int SampleCount
        {
            get
            {
                int sampleCount = 0;
                foreach (SampleSetInformation sampleSet in SampleSets)
                    sampleCount += sampleSet.Samples.Length;

                return sampleCount;
            }
        }

        /// <summary>
        /// A linear scan for the sample whose angle is nearest by magnitude. The difference of the
        /// absolute values is used, so candidates at -30 and 30 both score 0 against 30, and the
        /// first one found wins the tie. Returns null when SampleSets is null or holds no samples.
        /// </summary>
        public SampleInformation GetSample(double angle)
        {
            if (SampleSets == null)
                return null;

            SampleInformation closestMatch = null;
            double bestMatch = Single.MaxValue;

            double tempValue;
            foreach (SampleSetInformation sampleSet in SampleSets)
                foreach (SampleInformation candidate in sampleSet.Samples)
                {
                    tempValue = 0;
                    if (Math.Abs(candidate.Angle) > Math.Abs(angle))
                        tempValue = (Math.Abs(candidate.Angle) - Math.Abs(angle));
                    else
                        tempValue = (Math.Abs(angle) - Math.Abs(candidate.Angle));

                    if (tempValue < bestMatch)
                    {
                        bestMatch = tempValue;
                        closestMatch = candidate;
                    }
                }

            return closestMatch;
        }

        /// <summary>
        /// Finds currentSet's index, taking the last match if it appears twice. Steps back one slot
        /// with wrap-around, and steps back once more if that set is not Direct; the second set is
        /// not checked for attachment. With four sets and current at 0, it tries 3, then 2 if 3 is
        /// not Direct. The set is returned only if its Centre is not NaN.
        /// </summary>
        internal SampleSetInformation GetPreviousProcessedDirectlyAttachedSampleSet(SampleSetInformation currentSet)
        {
            int index = 0;
            int currentIndex = -1;

            foreach (SampleSetInformation sampleSet in SampleSets)
            {
                if (sampleSet == currentSet)
                    currentIndex = index;
                index++;
            }

            if (currentIndex != -1)
            {
                currentIndex--;
                if (currentIndex < 0)
                    currentIndex = SampleSets.Length - 1;
                if (SampleSets[currentIndex].ToolAttachment != ToolAttachment.Direct)
                {
                    currentIndex--;
                    if (currentIndex < 0)
                        currentIndex = SampleSets.Length - 1;
                }
                if (!Double.IsNaN(SampleSets[currentIndex].Centre))
                    return SampleSets[currentIndex];
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// A second call does nothing because SampleSets is nulled. After disposal, the counting
        /// properties and Fixup throw, while GetSample returns null.
        /// </summary>
        public void Dispose()
        {
            if (SampleSets != null)
            {
                foreach (SampleSetInformation sample in SampleSets)
                    if (sample != null)
                        sample.Dispose();
                SampleSets = null;
            }
        }
    }
}
