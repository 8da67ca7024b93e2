using System.Collections.Generic;
using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Contains the result data returned when the user selects 'Azimuth Sensitivity' plot.
    /// </summary>
    public class AzimuthSensitivityData : ISingleDepthData
    {
        /// <summary>
        /// Backing field for Inputs; it starts null until a caller assigns the inputs the
        /// sensitivity sweep was run with.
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
        /// Contains the key/value pairs for Azimuth vs Mudweight Required at Well Deviation.
        /// Key = Azimuth (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAtWellDeviation { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Azimuth vs Mudweight Required at Zero Deviation. Used to draw the vertical well FG line.
        /// Key = Azimuth (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAtZeroDeviation { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Azimuth vs Mudweight Required at 90 degrees Deviation. Used to draw the horizontal well FG curve.
        /// Key = Azimuth (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAt90DegreesDeviation { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Azimuth vs HFG at Well Deviation.
        /// Key = Azimuth (degrees), Value = HFG (ppg-eqv).
        /// </summary>
        public Dictionary<double, double> HFGPpgAtWellDeviation { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Azimuth vs Mudweight Required at Well Deviation including RSA.
        /// Key = Azimuth (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAtWellDeviationInclRSA { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Azimuth vs Mudweight Required at Zero Deviation including RSA. Used to draw the vertical well FG line.
        /// Key = Azimuth (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAtZeroDeviationInclRSA { get; set; }

        /// <summary>
        /// Contains the key/value pairs for Azimuth vs Mudweight Required at 90 degrees Deviation including RSA. Used to draw the horizontal well FG curve.
        /// Key = Azimuth (degrees), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpgAt90DegreesDeviationInclRSA { get; set; }
        #region Constructor

        /// <summary>
        /// Every dictionary property stays null after construction; callers must assign them before
        /// the plot reads them.
        /// </summary>
        public AzimuthSensitivityData()
        {
        }

        #endregion Constructor
    }
}
