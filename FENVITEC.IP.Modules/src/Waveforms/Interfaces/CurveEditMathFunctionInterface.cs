using FENVITEC.IP.API;
using FENVITEC.IP.Modules.Waveforms.Tools;

namespace FENVITEC.IP.Modules.Waveforms.Interfaces
{
    /// <summary>
    /// Functions that locate peaks, troughs and zero crossings in VDL curves during curve editing.
    /// </summary>
    interface CurveEditMathFunctionInterface
    {
        double FindVDLPeakInRange(ICurve VDLCurve, double depth, double[] searchRange);
        double FindVDLTroughInRange(ICurve VDLCurve, double depth, double[] searchRange);
        double FindVDLZeroInRange(ICurve VDLCurve, double depth, double[] searchRange);

        /// <remarks>when editing a VDL, you want to set one slowness value for 
        /// all points across a range of depths.</remarks>
        double[] VDLPeakAtSlowness(ICurve VDLCurve, double depth, double slowness);

        /// <summary>
        /// minEle and maxEle are element indexes bounding the search, and findTrough and findZero
        /// choose what kind of point to look for.
        /// </summary>
        double FindPeakVDLSlownessInRange(ICurve VDLCurve, double depth, int minEle, int maxEle, bool findTrough, bool findZero);
        double VDLMinScale(ICurve VDLCurve);
        double VDLMaxScale(ICurve VDLCurve);
        double VDLScaleStep(ICurve VDLCurve);
        bool ValidateVDL(ICurve VDLCurve);


  
    }
}
