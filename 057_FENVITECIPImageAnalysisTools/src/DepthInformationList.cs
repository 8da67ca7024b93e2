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
    }
}
