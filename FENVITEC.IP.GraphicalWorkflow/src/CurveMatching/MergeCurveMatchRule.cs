/*
 * Runs the replace rule's matching first and, when it finds no match (an empty string), falls back
 * to the criteria's own full curve name instead of returning empty.
 */
using System.Collections.Generic;
using FENVITEC.IP.API;

namespace FENVITEC.IP.GraphicalWorkflow.CurveMatching
{
  public class MergeCurveMatchRule : ReplaceCurveMatchRule
  {
    public override string GetMatch(IList<ICurve> targetCurves, ICurveMatchCriteria criteria)
    {
      var matchedCurveName = base.GetMatch(targetCurves, criteria);
      if (matchedCurveName == string.Empty)
        matchedCurveName = criteria.CurveFullName;
      return matchedCurveName;
    }
  }
}
