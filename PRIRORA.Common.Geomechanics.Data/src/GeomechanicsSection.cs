using System;
using System.ComponentModel;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// Enumeration containing the flags to indicate the section of geomechanics calculations for loading and unloading options.
    /// </summary>
    [Flags]
    [Serializable]
    public enum GeomechanicsSection
    {
        /// <summary>
        /// Mechanical properties section.
        /// </summary>
        [Description("Mechanical Properties")]
        RockProperties = 1,

        /// <summary>
        /// Horizontal stress section.
        /// </summary>
        [Description("Horizontal Stress")]
        HorizontalStress = 2,

        /// <summary>
        /// Pore pressure data.
        /// </summary>
        [Description("Pore Pressure")]
        PorePressure = 4,

        /// <summary>
        /// Wellbore Stability Section.
        /// </summary>
        [Description("Wellbore Stability")]
        WellboreStability = 8,

        /// <summary>
        /// Sand Failure against failure corrected to flow maps.
        /// </summary>
        [Description("SandPit 3D")]
        SandFailure = 16,

        /// <summary>
        /// Mud/cuttings density estimation.
        /// </summary>
        [Description("Density Estimation")]
        DensityEstimation = 32,

        /// <summary>
        /// Calculated or user input vertical stress.
        /// </summary>
        [Description("Vertical Stress")]
        VerticalStress = 64,

        /// <summary>
        /// The poro-thermo elastic stress section.
        /// </summary>
        [Description("Poro-Thermo Elastic Stress")]
        PoroThermoElasticStress = 128,

        /// <summary>
        /// The depth parameters section.
        /// </summary>
        [Description("Depth Options")]
        DepthOptions = 256,

        /// <summary>
        /// The Fracture/Fault section.
        /// </summary>
        [Description("Fractures and Faults Stress")]
        FractureFaultStress = 512,

        /// <summary>
        /// The Monte Carlo section.
        /// </summary>
        [Description("Monte Carlo")]
        MonteCarlo = 1024,

        /// <summary>
        /// The Bowers pore pressure type.
        /// </summary>
        [Description("Bowers")]
        Bowers = 2048,

        /// <summary>
        /// All of geomechanics output.
        /// </summary>
        [Description("Geomechanics")]
        All = 2047,
        // The names the discrete depth analysis loads the sections by.
        ShearFailure = WellboreStability,
        FaultFractureData = FractureFaultStress
    }
}
