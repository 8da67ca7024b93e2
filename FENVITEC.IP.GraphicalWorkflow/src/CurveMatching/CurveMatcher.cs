using System.Collections.Generic;
using FENVITEC.IP.API;

namespace FENVITEC.IP.GraphicalWorkflow.CurveMatching
{
    /// <summary>
    /// Matches a step's input curves to the curves the steps before it made, by its rule; with
    /// no rule a curve keeps its name.
    /// </summary>
    public class CurveMatcher : ICurveMatcher
    {
        public CurveMatcher(IList<ICurve> upstreamCurves, ICurveMatchRule curveMatchRule)
        {
            UpstreamCurves = upstreamCurves ?? new List<ICurve>();
            CurveMatchRule = curveMatchRule;
        }

        public IList<ICurve> UpstreamCurves { get; private set; }

        public ICurveMatchRule CurveMatchRule { get; set; }

        public string MatchCurve(ICurveMatchCriteria criteria)
        {
            return CurveMatchRule == null ? criteria.CurveFullName : CurveMatchRule.GetMatch(UpstreamCurves, criteria);
        }

        /// <summary>An input curve to match: its name, the type of the curve it names now, and the slot's default type.</summary>
        public class Criteria : ICurveMatchCriteria
        {
            public Criteria(string curveFullName, string currentCurveType, string defaultCurveType)
            {
                CurveFullName = curveFullName;
                CurrentCurveType = currentCurveType;
                DefaultCurveType = defaultCurveType;
            }

            public string CurveFullName { get; private set; }

            public string CurrentCurveType { get; private set; }

            public string DefaultCurveType { get; private set; }
        }
    }
}
