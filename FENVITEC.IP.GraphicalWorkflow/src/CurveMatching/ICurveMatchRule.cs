using System.Collections.Generic;
using FENVITEC.IP.API;

namespace FENVITEC.IP.GraphicalWorkflow.CurveMatching
{
    /// <summary>
    /// The CurveMatchRule used by the ICurveMatcher should return the matching CurveName based on the criteria.
    /// Typically based on some priority of name or curve type.
    /// </summary>
    public interface ICurveMatchRule
    {
        /// <summary>
        /// Returns the matched curve name; this becomes the module's input curve name.
        /// </summary>
        string GetMatch(IList<ICurve> targetCurves, ICurveMatchCriteria criteria);
    }
}
