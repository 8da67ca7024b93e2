using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Critically Stressed Fracture calculated data.
    /// </summary>
    public class CriticallyStressedFractureData : ISingleDepthData
    {
        /// <summary>
        /// Inputs to the calculations.
        /// </summary>
        public SingleDepthWellboreInputData Inputs { get; set; }

        /// <summary>
        /// Fracture Fault Max. Horizontal Stress Direction (deg).
        /// </summary>
        public double FractureFaultMaxHorzStressDirection { get; set; }

        /// <summary>
        /// Fracture Fault Vertical Stress (psi).
        /// </summary>
        public double FractureFaultVerticalStress { get; set; }

        /// <summary>
        /// Fracture Fault Max. Horizontal Stress.
        /// </summary>
        public double FractureFaultMaxHorzStress { get; set; }

        /// <summary>
        /// Fracture Fault Min. Horizontal Stress.
        /// </summary>
        public double FractureFaultMinHorzStress { get; set; }

        /// <summary>
        /// Fracture Fault Pore Pressure (psi).
        /// </summary>
        public double FractureFaultPorePressure { get; set; }

        /// <summary>
        /// Fracture Fault Friction Angle.
        /// </summary>
        public double FractureFaultFrictionAngle { get; set; }

        /// <summary>
        /// Fracture Fault Cohesion.
        /// </summary>
        public double FractureFaultCohesionFracture { get; set; }

        /// <summary>
        /// Fracture Fault Dip Azimuth (deg).
        /// </summary>
        public double FractureFaultDipAzimuth { get; set; }

        /// <summary>
        /// Fracture Fault Dip Angle (deg).
        /// </summary>
        public double FractureFaultDipAngle { get; set; }
    }
}
