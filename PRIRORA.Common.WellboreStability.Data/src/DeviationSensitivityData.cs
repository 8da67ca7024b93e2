using System.Collections.Generic;
using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Contains the result data returned when the user selects 'Deviation Sensitivity' plot.
    /// </summary>
    public class DeviationSensitivityData : ISingleDepthData
    {
        /// <summary>
        /// Backing field for Inputs; it starts null until a caller assigns the inputs the deviation
        /// sweep used.
        /// </summary>
        private SingleDepthWellboreInputData _inputs;

        /// <summary>
        /// Contains the inputs used in the calculations.
        /// </summary>
        public SingleDepthWellboreInputData Inputs
        {
            get
            {
                return _inputs;
            }
            set
            {
                _inputs = value;
            }
        }

        /// <summary>
        /// Contains the key/value pairs for Deviation vs Mudweight Required at Well Azimuth.
        /// Key = Deviation (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAtWellAzimuth { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Deviation vs HFG at Well Azimuth.
        /// Key = Deviation (degrees), Value = HFG (ppg-eqv).
        /// </summary>
        public Dictionary<double, double> HFGPpgAtWellAzimuth { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Deviation vs Mudweight Required at Azimuth Aligned to SHMin Row.
        /// Key = Deviation (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAtAzimuthAlignedToSHMin { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Deviation vs Mudweight Required at Azimuth Aligned to SHMax Row.
        /// Key = Deviation (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAtAzimuthAlignedToSHMax { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Deviation vs Mudweight Required at Well Azimuth including RSA.
        /// Key = Deviation (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAtWellAzimuthInclRSA { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Deviation vs Mudweight Required at Azimuth Aligned to SHMin Row including RSA.
        /// Key = Deviation (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAtAzimuthAlignedToSHMinInclRSA { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Deviation vs Mudweight Required at Azimuth Aligned to SHMax Row including RSA.
        /// Key = Deviation (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAtAzimuthAlignedToSHMaxInclRSA { get; set; }

        #region Constructor

        /// <summary>
        /// The constructor leaves every dictionary null; the producer of the plot data is expected
        /// to fill them.
        /// </summary>
        public DeviationSensitivityData()
        {
        }

        #endregion Constructor
    }
}
