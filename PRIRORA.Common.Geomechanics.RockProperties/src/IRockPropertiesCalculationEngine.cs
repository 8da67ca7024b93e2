/*
 * Contract for calculators that read and update a shared GeomechanicsData object.
 */
using PRIRORA.Common.Geomechanics.Data;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public interface IRockPropertiesCalculationEngine
    {
        void RunCalculations(GeomechanicsData data);
    }
}
