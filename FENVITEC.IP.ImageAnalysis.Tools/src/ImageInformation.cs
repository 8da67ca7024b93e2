/*
 * Wraps the per-depth data of an image and finds a sample by depth and angle. The constructor runs
 * Fixup on each non-null depth, so parent links are set before GetSample walks the tree.
 */
using System;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class ImageInformation
    {
        public DepthInformation[] Depths;

        public ImageInformation(DepthInformation[] depths)
        {
            Depths = depths;

            //Fixup the contents of the class (sample sets' and their samples'
            //parent links)
            foreach (DepthInformation depth in Depths)
                if (depth != null)
                    depth.Fixup();
        }

        /// <summary>
        /// Picks the depth whose absolute value is nearest, then hands the angle search to that
        /// depth. The scan stops at the first non-null depth that is not strictly closer, so it
        /// finds the nearest one only when Depths is ordered by depth. For depths 10, 11, 12 and a
        /// target of 11.2, depth 11 wins and depth 12 ends the loop.
        /// </summary>
        public SampleInformation GetSample(double depth, double angle)
        {
            DepthInformation closestMatch = null;
            double bestMatch = Double.MaxValue;

            double tempValue;
            foreach (DepthInformation candidateDepth in Depths)
            {
                if (candidateDepth == null)
                    continue;
                tempValue = 0;
                if (Math.Abs(candidateDepth.Depth.Value) > Math.Abs(depth))
                    tempValue = (Math.Abs(candidateDepth.Depth.Value) - Math.Abs(depth));
                else
                    tempValue = (Math.Abs(depth) - Math.Abs(candidateDepth.Depth.Value));

                if (tempValue < bestMatch)
                {
                    bestMatch = tempValue;
                    closestMatch = candidateDepth;
                }
                else
                    break;
            }

            if (closestMatch != null)
                return closestMatch.GetSample(angle);

            return null;
        }
    }
}
