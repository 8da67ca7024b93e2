using System;

namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    /// <summary>
    /// Subset of plot parameter settings visible through the Synthetic Seismogram form
    /// </summary>
    [Serializable]
    public class PlotParameters
    {
        /// <summary>
        /// Holds the plot choices that are saved with SyntheticSeismogramParameters.
        /// </summary>
        public PlotParameters()
        {
        }

        /// <summary>
        /// Depth curve that will be used for plot y axis 
        /// </summary>
        public int? DepthCurveNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable like DepthCurveNumber, so null can stand for "no curve chosen".
        /// </summary>
        public int? TimeCurveNumber
        {
            get;
            set;
        }

        public int PrimaryIndex
        {
            get;
            set;
        }

        public bool ShowZonesTops
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the zone tops set, used together with ShowZonesTops.
        /// </summary>
        public string ZonesTopsName
        {
            get;
            set;
        }
    }
}
