/*
 * Copies an ICurveSet into a new CurveSet entity. A blank short name is replaced with "default".
 * The depth sample count and spacing are copied only when the source has a depth curve.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.Database.Entities.Consumer.Parsers
{
    class CurveSetParser : IParse<ICurveSet, CurveSet>
    {
        public CurveSet APIToEF(ICurveSet theAPIObject)
        {
            CurveSet efSet = new CurveSet();
            efSet.ShortName = theAPIObject.ShortName;
            if(string.IsNullOrEmpty(efSet.ShortName))
            {
                efSet.ShortName = "default";
            }
            efSet.LongName = theAPIObject.LongName;
            efSet.LongDisplayName = theAPIObject.LongDisplayName;
            efSet.CurveCount = theAPIObject.CurveCount;
            efSet.IsIrregular = theAPIObject.IsIrregular;
            // With no depth curve, NumberOfDepthSamples and Spacing keep their defaults of 0 and
            // 0.0.
            if (theAPIObject.DepthCurve != null)
            {
                efSet.NumberOfDepthSamples = theAPIObject.NumberOfDepthSamples;
                efSet.Spacing = theAPIObject.Spacing;
            }
            return efSet;
        }
    }
}
