/*
 * Declares three calibration choices: Shift, VelocityAndShift and Gravity.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public enum CalibrationMode
    {
        Shift,
        VelocityAndShift,
        Gravity
    }
}
