/*
 * Picks which target curve a match criteria maps onto, trying in order: an exact full-name match,
 * then the last curve of the current curve type, then either the last curve with the same short
 * display name (when no default type is set) or the last curve of the default type. An empty
 * string means no match, which derived rules can treat as a cue to fall back.
 */
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Utils;

namespace FENVITEC.IP.GraphicalWorkflow.CurveMatching
{
  public class ReplaceCurveMatchRule : ICurveMatchRule
  {
    public virtual string GetMatch(IList<ICurve> targetCurves, ICurveMatchCriteria criteria)
    {
      if (targetCurves.Any(x => x.FullName == criteria.CurveFullName))
        return ( criteria.CurveFullName );

      if (!string.IsNullOrWhiteSpace(criteria.CurrentCurveType) && targetCurves.Any(x => x.CurveType == criteria.CurrentCurveType))
        return ( targetCurves.Last(x => x.CurveType == criteria.CurrentCurveType).FullName );

      if (string.IsNullOrWhiteSpace(criteria.DefaultCurveType))
      {
        // The short name is the full name with its set header prefix removed by
        // CurveUtils.GetCurveName, or the full name unchanged when that call fails.
        string shortName = RemoveSetHeaderPrefix(criteria.CurveFullName);
        if ( targetCurves.Any( x => x.DisplayName == shortName ) )
          return ( targetCurves.Last( x => x.DisplayName == shortName ).FullName );

        return ( string.Empty );
      }

      if (targetCurves.Any(x => x.CurveType == criteria.DefaultCurveType))
        return ( targetCurves.Last(x => x.CurveType == criteria.DefaultCurveType).FullName );

      return ( string.Empty );
    }

    private static string RemoveSetHeaderPrefix( string fullName )
    {
      string curveName;
      if ( !CurveUtils.GetCurveName( fullName, out curveName ) )
      {
        return fullName;
      }
      return curveName;
    }
  }
}
