/*
 * Depth and time pair with no units attached; GenerateTimeCurveParameters stores its checkshot
 * pairs as a list of these.
 */
using System;

namespace FENVITEC.IP.SyntheticSeismic.Data
{
    [Serializable]
    public struct UnitlessDepthTimePair
    {
        public double Depth;
        public double Time;

        public UnitlessDepthTimePair( double depth, double time )
        {
            Depth = depth;
            Time = time;
        }
    }
}
