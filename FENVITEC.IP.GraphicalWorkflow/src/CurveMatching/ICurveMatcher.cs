using System.Collections.Generic;
using FENVITEC.IP.API;

namespace FENVITEC.IP.GraphicalWorkflow.CurveMatching
{
    /// <summary>
    /// The CurveMatcher manages injection of the source curve list and curve matching rule into the module workflow item.
    /// An instance is passed into each module workflow item called w/ Validate()
    /// </summary>
    public interface ICurveMatcher
    {
        /// <summary>
        /// Curves produced by the items upstream, used as match targets.
        /// </summary>
        IList<ICurve> UpstreamCurves { get; }

        /// <summary>
        /// If the CurveMatchRule is not defined, the source name should stay the same.
        /// Do not check the criteria type, but always executes the rule if defined.
        /// </summary>
        ICurveMatchRule CurveMatchRule { get; set; }

        /// <summary>
        /// Result is written straight into the program's input curve name, so it should return the
        /// original name when nothing matches.
        /// </summary>
        string MatchCurve(ICurveMatchCriteria criteria);
    }
}
