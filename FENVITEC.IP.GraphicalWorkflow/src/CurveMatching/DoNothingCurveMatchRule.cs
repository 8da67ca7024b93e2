/*
 * Curve match rule that ignores the target curves and always returns the criteria's own full curve
 * name unchanged.
 */
using System.Collections.Generic;
using FENVITEC.IP.API;

namespace FENVITEC.IP.GraphicalWorkflow.CurveMatching
{
  public class DoNothingCurveMatchRule : ICurveMatchRule
  {
    public string GetMatch(IList<ICurve> targetCurves, ICurveMatchCriteria criteria)
    {
      return criteria.CurveFullName;
    }
  }
}
