using System;
using System.Collections.Generic;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    /// <summary>The depths of a tool's image that a view processed, in the order processed.</summary>
    public class DepthInformationList : List<DepthInformation>
    {
        /// <summary>The processed depth nearest to depth; null when none was processed.</summary>
        public DepthInformation FindNearestProcessedDepth(Scalar depth)
        {
            DepthInformation nearest = null;
            double nearestDistance = double.MaxValue;
            foreach (DepthInformation information in this)
            {
                double distance = Math.Abs(information.Depth.Value - depth.GetValue(information.Depth.Unit));
                if (distance < nearestDistance)
                {
                    nearest = information;
                    nearestDistance = distance;
                }
            }
            return nearest;
        }

        /// <summary>The sample whose angle lies nearest angleDegrees; null when the depth has no samples.</summary>
        public static SampleInformation FindButtonNearestButtonToAngle(DepthInformation depth, double angleDegrees)
        {
            SampleInformation nearest = null;
            double nearestDistance = double.MaxValue;
            foreach (SampleSetInformation sampleSet in depth.SampleSets)
            {
                if (sampleSet == null || sampleSet.Samples == null)
                    continue;
                foreach (SampleInformation sample in sampleSet.Samples)
                {
                    double distance = Angle.CalculateDistanceBetweenAnglesInDegrees(sample.Angle, angleDegrees);
                    if (distance < nearestDistance)
                    {
                        nearest = sample;
                        nearestDistance = distance;
                    }
                }
            }
            return nearest;
        }

        /// <summary>Twice the mean radius (inches) of the depth's samples; 0 when it has none.</summary>
        public static double CalculateAverageDiameterInches(DepthInformation depth)
        {
            double sum = 0;
            int count = 0;
            foreach (SampleSetInformation sampleSet in depth.SampleSets)
            {
                if (sampleSet == null || sampleSet.Samples == null)
                    continue;
                foreach (SampleInformation sample in sampleSet.Samples)
                {
                    sum += sample.Radius;
                    count++;
                }
            }
            return count == 0 ? 0 : 2 * sum / count;
        }

        /// <summary>
        /// The hole's width (inches) across the angle: the radius of the sample nearest the angle
        /// plus that of the sample nearest the opposite angle; 0 when the depth has no samples.
        /// </summary>
        public static double CalculateDiameterInchesAtAngle(DepthInformation depth, double angleDegrees)
        {
            SampleInformation near = FindButtonNearestButtonToAngle(depth, angleDegrees);
            SampleInformation opposite = FindButtonNearestButtonToAngle(depth, Angle.NormaliseAngleInDegrees(angleDegrees + 180));
            return near == null ? 0 : near.Radius + opposite.Radius;
        }
    }
}
