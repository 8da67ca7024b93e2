/*
 * Stress changes, each zero unless its calculation is switched on.
 */
namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class PoroThermalElasticStressOutputs
    {
        public double PoroelasticStressChange;
        public double ThermoElasticStressChange;
    }
}
