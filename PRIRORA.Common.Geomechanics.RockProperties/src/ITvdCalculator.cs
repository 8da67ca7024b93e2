/*
 * Contract for turning measured depth into true vertical depth and converting TVD between units
 * and depth references, with access to the well.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Units;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public interface ITvdCalculator
    {
        double GetTvdFt(double measuredDepth, DepthReferenceType depthReference);

        IWell GetWell();

        double GetTvdFromMd(double measuredDepth);

        double ConvertTvd(double tvd, Unit sourceUnit, DepthReferenceType sourceReference, Unit wellUnit, DepthReferenceType targetReference);
    }
}
