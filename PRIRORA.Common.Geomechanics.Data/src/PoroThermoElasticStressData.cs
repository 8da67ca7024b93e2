/*
 * Holds the inputs to a stress adjustment that can include poroelastic and thermoelastic terms,
 * plus slots for the adjusted stresses and gradients. The constructor sets every numeric input and
 * result to NaN. Unit strings, enums and bools keep their language defaults. Clone copies only the
 * inputs, so a copy can be reused for a new calculation without stale results.
 */
namespace PRIRORA.Common.Geomechanics.Data
{
    public class PoroThermoElasticStressData
    {
        /// <summary>
        /// Each stress is paired with its own unit string. The strings default to null, so set the
        /// unit together with the value.
        /// </summary>
        public double MinHorizontalStress { get; set; }
        public string MinHorizontalStressUnit { get; set; }
        public double MaxHorizontalStress { get; set; }
        public string MaxHorizontalStressUnit { get; set; }
        public double VerticalStress { get; set; }
        public string VerticalStressUnit { get; set; }
        public double BiotFactorParam { get; set; }
        public PoissonTypes PoissonModel { get; set; }
        public double PoissonsRatio { get; set; }
        public double YoungsModulus { get; set; }
        /// <summary>
        /// The bool switches default to false, so neither adjustment is included unless it is
        /// turned on.
        /// </summary>
        public bool IncludePoroelasticStress { get; set; }
        public PoroelasticStressChangeModelType PoroelasticStressChangeModel { get; set; }
        public bool IncludeThermoelasticStress { get; set; }
        public double LinearThermalExpansionCoefficient { get; set; }
        public double StressPathFactor { get; set; }
        /// <summary>
        /// Presumably the adjustments depend on the difference between current and initial values.
        /// All four default to NaN, so any left unset makes that difference NaN too.
        /// </summary>
        public double InitialPressure { get; set; }
        public double CurrentPressure { get; set; }
        public double InitialTemperature { get; set; }
        public double CurrentTemperature { get; set; }

        /// <summary>
        /// These six properties are result slots. They are not copied by Clone.
        /// </summary>
        public double VerticalStressIncPoroTherm { get; set; }
        public double MinimumHorizontalStressIncPoroTherm { get; set; }
        public double MaximumHorizontalStressIncPoroTherm { get; set; }
        public double VerticalStressGradientIncPoroTherm { get; set; }
        public double MinimumHorizontalStressGradientIncPoroTherm { get; set; }
        public double MaximumHorizontalStressGradientIncPoroTherm { get; set; }

        /// <summary>
        /// Eighteen doubles are set to NaN. YoungsModulus and the other inputs use NaN to mean "not
        /// supplied".
        /// </summary>
        public PoroThermoElasticStressData()
        {
            MinHorizontalStress = double.NaN;
            MaxHorizontalStress = double.NaN;
            VerticalStress = double.NaN;
            BiotFactorParam = double.NaN;
            PoissonsRatio = double.NaN;
            YoungsModulus = double.NaN;
            LinearThermalExpansionCoefficient = double.NaN;
            StressPathFactor = double.NaN;
            InitialPressure = double.NaN;
            CurrentPressure = double.NaN;
            InitialTemperature = double.NaN;
            CurrentTemperature = double.NaN;
            VerticalStressIncPoroTherm = double.NaN;
            MinimumHorizontalStressIncPoroTherm = double.NaN;
            MaximumHorizontalStressIncPoroTherm = double.NaN;
            VerticalStressGradientIncPoroTherm = double.NaN;
            MinimumHorizontalStressGradientIncPoroTherm = double.NaN;
            MaximumHorizontalStressGradientIncPoroTherm = double.NaN;
        }

        /// <summary>
        /// Returns a new instance with the nineteen input members copied. The unit strings are
        /// shared references, which is harmless because strings are immutable.
        /// </summary>
        public PoroThermoElasticStressData Clone()
        {
            // The object initializer runs after the constructor. The six IncPoroTherm results are
            // not assigned, so they stay NaN on the copy.
            return new PoroThermoElasticStressData()
            {
                MinHorizontalStress = MinHorizontalStress,
                MinHorizontalStressUnit = MinHorizontalStressUnit,
                MaxHorizontalStress = MaxHorizontalStress,
                MaxHorizontalStressUnit = MaxHorizontalStressUnit,
                VerticalStress = VerticalStress,
                VerticalStressUnit = VerticalStressUnit,
                BiotFactorParam = BiotFactorParam,
                PoissonModel = PoissonModel,
                PoissonsRatio = PoissonsRatio,
                YoungsModulus = YoungsModulus,
                IncludePoroelasticStress = IncludePoroelasticStress,
                PoroelasticStressChangeModel = PoroelasticStressChangeModel,
                IncludeThermoelasticStress = IncludeThermoelasticStress,
                LinearThermalExpansionCoefficient = LinearThermalExpansionCoefficient,
                StressPathFactor = StressPathFactor,
                InitialPressure = InitialPressure,
                CurrentPressure = CurrentPressure,
                InitialTemperature = InitialTemperature,
                CurrentTemperature = CurrentTemperature
            };
        }
    }
}
