using System.Collections.Generic;
using PRIRORA.Common.WellboreStability.Data.Enums;
using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Mohr Circle calculated data.
    /// </summary>
    public class MohrCircleData : ISingleDepthData
    {
        /// <summary>
        /// Static constant for giving name to output.
        /// </summary>
        public const string Mohrcircle1 = "MohrCircle1";
        /// <summary>
        /// These names match the MohrCircle1 to MohrCircle3 properties, so output can be labelled
        /// by the same strings.
        /// </summary>
        public const string Mohrcircle2 = "MohrCircle2";
        public const string Mohrcircle3 = "MohrCircle3";

        /// <summary>
        /// Backing field for Inputs; it stays null until assigned.
        /// </summary>
        private SingleDepthWellboreInputData _inputs;
        /// <summary>
        /// Inputs to the calculations.
        /// </summary>
        public SingleDepthWellboreInputData Inputs
        {
            get
            {
                return _inputs;
            }
            set
            {
                _inputs = value;
            }
        }

        /// <summary>
        /// Mohr Circle 1.
        /// </summary>
        public Dictionary<double, double> MohrCircle1 { get; set; }

        /// <summary>
        /// Mohr Circle 2.
        /// </summary>
        public Dictionary<double, double> MohrCircle2 { get; set; }

        /// <summary>
        /// Mohr Circle 3.
        /// </summary>
        public Dictionary<double, double> MohrCircle3 { get; set; }

        /// <summary>
        /// List of points representing the failure line.
        /// </summary>
        public List<PrecisePoint> FailureLine { get; set; }

        /// <summary>
        /// Represents Max. Effective Stress.
        /// </summary>
        public double MaxEffectiveStress { get; set; }

        /// <summary>
        /// Represents Max. Shear Stress.
        /// </summary>
        public double MaxShearStress { get; set; }

        /// <summary>
        /// Represents Vertical Stress.
        /// </summary>
        public double VerticalStress { get; set; }

        /// <summary>
        /// Represents Min. Horizontal Stress.
        /// </summary>
        public double MinHorizontalStress { get; set; }

        /// <summary>
        /// Represents Max. Horizontal Stress.
        /// </summary>
        public double MaxHorizontalStress { get; set; }

        /// <summary>
        /// Represents BiotAlphaFactor.
        /// </summary>
        public double BiotAlphaFactor { get; set; }

        /// <summary>
        /// Represents cohesion.
        /// </summary>
        public double CohesionFractureFault { get; set; }

        /// <summary>
        /// Represents Fault dip azimuth.
        /// </summary>
        public double FaultDipAzimuth { get; set; }

        /// <summary>
        /// Represents Fault dip angle.
        /// </summary>
        public double FaultDipAngle { get; set; }

        /// <summary>
        /// Represents friction angle.
        /// </summary>
        public double FrictionAngleFracture { get; set; }

        /// <summary>
        /// Represents fracture_fault_SNP_EFF.
        /// </summary>
        public double FractureFault_SNP_EFF { get; set; }

        /// <summary>
        /// Represents fracture_fault_TAUP.
        /// </summary>
        public double FractureFault_TAUP { get; set; }

        /// <summary>
        /// Represents fracture_fault_isCriticallyStressed.
        /// </summary>
        public bool FractureFaultIsCriticallyStressed { get; set; }

        /// <summary>
        /// Represents top depth.
        /// </summary>
        public double TopDepth { get; set; }

        /// <summary>
        /// Represents bottom depth.
        /// </summary>
        public double BottomDepth { get; set; }

        /// <summary>
        /// Represents the plot type of the fracture fault.
        /// </summary>
        public FractureFaultPlotType PlotType { get; set; }

        /// <summary>
        /// Represents the fractures to plot.
        /// </summary>
        public List<PrecisePoint> Fractures;

        /// <summary>
        /// Represents the critically stressed fractures to plot.
        /// </summary>
        public List<PrecisePoint> CriticallyStressedFractures;
    }
}
