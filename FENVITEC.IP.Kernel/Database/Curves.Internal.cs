/*
 * Checks whether a curve's samples can serve as a depth curve. Every value must be a real reading
 * inside the top–bottom range, no value may repeat the one before it, and every step must run in
 * the direction of the first step.
 */
using System;
using FENVITEC.IP.API.Internal;

namespace FENVITEC.IP.Kernel.Database
{
    public partial class Curve : ICurveInternal
    {
        public bool CheckValidDepthCurve(double topDepth, double bottomDepth, out bool isDecreasing, out bool duplicates, ref double previousDepth)
        {
            isDecreasing = false;
            duplicates = false;
            double low = Math.Min(topDepth, bottomDepth), high = Math.Max(topDepth, bottomDepth);
            bool valid = Values.Length > 0;
            for (int i = 0; i < Values.Length; i++)
            {
                double depth = Values[i];
                if (double.IsNaN(depth) || depth == NullValue || depth < low || depth > high)
                    valid = false;
                else if (i > 0)
                {
                    // The step from sample 0 to sample 1 fixes the direction. For example, 100,
                    // 99.5, 99 sets isDecreasing, while 100, 99.5, 100.5 fails at index 2. On
                    // exit, previousDepth holds the last sample.
                    if (depth == previousDepth)
                        duplicates = true;
                    else if (i == 1)
                        isDecreasing = depth < previousDepth;
                    else if ((depth < previousDepth) != isDecreasing)
                        valid = false;
                }
                previousDepth = depth;
            }
            return valid && !duplicates;
        }
    }
}
