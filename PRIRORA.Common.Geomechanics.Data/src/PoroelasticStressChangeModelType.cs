using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Options for computing poroelastic stress change.
    /// </summary>
    public enum PoroelasticStressChangeModelType
    {
        /// <summary>
        /// Perform calculations using the Linear Elastic Equation.
        /// </summary>
        [Description("Linear Elastic Equation")]
        LinearElasticEquation,

        /// <summary>
        /// Perform calculations using the Stress Path Factor.
        /// </summary>
        [Description("Stress Path Factor")]
        StressPathFactor
    }
}
