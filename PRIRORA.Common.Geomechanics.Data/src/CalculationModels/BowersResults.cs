using PRIRORA.Common.Geomechanics.Data.PorePressureData;

namespace PRIRORA.Common.Geomechanics.Data.CalculationModels
{
    /// <summary>
    /// Container class for the calculated results of the Bowers model.
    /// </summary>
    public class BowersResults
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BowersResults()
        {
            // Two separate instances, both NaN with Unknown status. IsDepthUnloaded starts false,
            // so the composite values read from Virgin.
            Virgin = new ModelResults();
            Unloaded = new ModelResults();
            IsDepthUnloaded = false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BowersResults(ModelResults virginResult, ModelResults unloadedResult, bool isUnloaded)
        {
            // The results are stored as given. If the branch that IsDepthUnloaded selects is null,
            // reading the composite values throws NullReferenceException.
            Virgin = virginResult;
            Unloaded = unloadedResult;
            IsDepthUnloaded = isUnloaded;
        }

        /// <summary>
        /// Gets or sets the pore pressure at this depth.
        /// </summary>
        public ModelResults Virgin { get; set; }

        /// <summary>
        /// Gets or sets the pore pressure at this depth.
        /// </summary>
        public ModelResults Unloaded { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this depth is unloaded or not.
        /// </summary>
        public bool IsDepthUnloaded { get; set; }
        
        /// <summary>
        /// Gets the composite pore pressure based on the depth being loaded or unloaded.
        /// </summary>
        public double CompositePorePressurePsi
        {
            get
            {
                // Only one branch is used and the other is ignored even if it was computed. For
                // example, with Virgin at 4800 psi, Unloaded at 5200 psi and IsDepthUnloaded true,
                // this returns 5200.
                if (IsDepthUnloaded)
                {
                    return Unloaded.PorePressurePsi;
                }

                return Virgin.PorePressurePsi;
            }
        }

        /// <summary>
        /// Gets the composite pore pressure gradient based on the depth being loaded or unloaded.
        /// </summary>
        public double CompositePorePressureGradientPsiPerFt
        {
            get
            {
                // Uses the same switch as the pressure so that the composite pressure and gradient
                // always come from the same branch.
                if (IsDepthUnloaded)
                {
                    return Unloaded.PorePressureGradientPsiPerFt;
                }

                return Virgin.PorePressureGradientPsiPerFt;
            }
        }
    }
}
