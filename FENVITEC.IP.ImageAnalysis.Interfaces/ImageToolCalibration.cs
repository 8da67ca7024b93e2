using FENVITEC.IP.API;

namespace FENVITEC.IP.ImageAnalysis.Interfaces
{
    /// <summary>The caliper calibrations recorded for the runs of imaging tools.</summary>
    public interface IImageToolCalibrationHelper
    {
        /// <summary>
        /// The additive and multiplicative corrections of each arm of the tool whose source tools,
        /// run and trip are given; false when none are recorded.
        /// </summary>
        bool GetCalibrationsForImageTool(IWell well, string sourceToolNames, string runNumber, string tripNumber, ref double[] additiveCorrections, ref double[] multiplicativeCorrections);
    }
}
