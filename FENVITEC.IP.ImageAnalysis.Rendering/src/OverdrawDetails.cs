/*
 * Holds overdraw settings: whether depth shifting is required, and the overdraw as a row count and
 * in well units.
 */
using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public class OverdrawDetails: IOverdrawDetails
    {
        #region Public Properties
        public bool DepthShiftingRequired { get; set; }
        public int OverdrawInRows { get; set; }
        public double OverdrawInWellUnits { get; set; }
        #endregion
    }
}
