/*
 * Evaluates whether a planar fracture or fault is close to shear slip under a given in-situ stress
 * state. RunCalculations copies the inputs and the plane's dip and dip azimuth into instance
 * fields and converts the angles to radians. DoCalculation then rotates the principal stresses
 * into north/east/vertical axes, resolves them onto the plane, and applies a Mohr-Coulomb test
 * using cohesion and friction angle. RunCalculations finally packs the stored results and two
 * ratios into a new outputs object. The field-based state means the fields must be set before
 * DoCalculation runs, which RunCalculations does in that order.
 */
using PRIRORA.Common.Geomechanics.Data;
using System;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class FractureFaultStressCalcs
    {
        #region Private Variables
        private double _tvd;
        private double _VerticalStress;
        private double _MinHorizStress;
        private double _MaxHorizStress;
        private double _PorePressure;
        private double _BiotAlphaFactor;
        private double _MaxHorizStressDirectionDeg;
        private double _MaxHorizStressDirectionRad;
        private double _FrictionAngleDeg;
        private double _FrictionAngleRad;
        private double _CohesionFracture;
        private double _DipAzimuthDeg;
        private double _DipAzimuthRad;
        private double _DipAngleDeg;
        private double _DipAngleRad;
        private double _DipDepth;

        private bool FractureFaultCriticallyStressed;

        /// <summary>
        /// Start at -999 until the first run; DoCalculation overwrites every one of these on each
        /// call, so later runs never show the placeholder.
        /// </summary>
        private double SNP_EFF_Fracture = -999;               // Fracture effective normal stress
        private double SNG_EFF_Fracture = -999;               // Fracture effective normal stress per unit TVD
        private double SNN_EFF_Fracture = -999;               // Fracture effective normal stress normalised by vertical stress
        private double TAUP_Fracture = -999;                  // Fracture shear stress
        private double TAUG_Fracture = -999;                  // Fracture shear stress per unit TVD
        private double TAUN_Fracture = -999;                  // Fracture shear stress normalised by vertical stress
        private double SNF_EFF_Fracture = -999;               // Fracture effective normal stress at failure
        private double PPCP_Fracture = -999;                  // Fracture critical pore pressure
        private double PPCG_Fracture = -999;                  // Fracture critical pore pressure per unit TVD
        private double PPCN_Fracture = -999;                  // Fracture critical pore pressure normalised by vertical stress
        private double DPCP_Fracture = -999;                  // Fracture critical pore pressure increase
        private double DPCG_Fracture = -999;                  // Fracture critical pore pressure increase per unit TVD
        private double DPCN_Fracture = -999;                  // Fracture critical pore pressure increase normalised by vertical stress
        private double TAUF_Fracture = -999;                  // Fracture shear stress at failure
        #endregion
        public FractureFaultStressCalcs()
        {

        }
        #region Public Methods
        /// <summary>
        /// Takes the plane's geometry as separate arguments and the stress, pore pressure and
        /// strength values from inputs, so one inputs object can be reused for many planes. Angles
        /// are expected in degrees; the depth argument is stored but not read by the calculation
        /// below.
        /// </summary>
        public void RunCalculations(double depth, double dipAngle, double dipAzimuth, FaultFractureCalcInputs inputs, out FaultFractureCalcOutputs outputs)
        {
            _tvd = inputs.FractureFaultTVD;
            _VerticalStress = inputs.FractureFaultVerticalStress;
            _MinHorizStress = inputs.FractureFaultMinHorzStress;
            _MaxHorizStress = inputs.FractureFaultMaxHorzStress;
            _PorePressure = inputs.FractureFaultPorePressure;
            _BiotAlphaFactor = inputs.FractureFaultBiotAlphaFactor;
            _MaxHorizStressDirectionDeg = inputs.FractureFaultMaxHorzStressDirection;
            _FrictionAngleDeg = inputs.FractureFaultFrictionAngle;
            _CohesionFracture = inputs.FractureFaultCohesionFracture;
            _DipAzimuthDeg = dipAzimuth;
            _DipAngleDeg = dipAngle;
            _DipDepth = depth;

            // DoCalculation uses only the radian fields, so these conversions must happen before
            // it is called.
            _MaxHorizStressDirectionRad = degreesToRadians(_MaxHorizStressDirectionDeg);
            _FrictionAngleRad = degreesToRadians(_FrictionAngleDeg);
            _DipAzimuthRad = degreesToRadians(_DipAzimuthDeg);
            _DipAngleRad = degreesToRadians(_DipAngleDeg);

            // Cleared on every call because DoCalculation only ever sets the flag to true, never
            // back to false.
            FractureFaultCriticallyStressed = false;

            DoCalculation();

            // Each ratio stays NaN when either of its operands is NaN. For example, shear 10 and
            // effective normal stress 30 give a stress ratio of about 0.33.
            double StressRatio = double.NaN;
            if (!double.IsNaN(TAUP_Fracture) && !double.IsNaN(SNP_EFF_Fracture))
            {
                 StressRatio = TAUP_Fracture / SNP_EFF_Fracture;
            }

            double ShearRatio = double.NaN;
            if (!double.IsNaN(TAUP_Fracture) && !double.IsNaN(TAUF_Fracture))
            {
                ShearRatio = TAUP_Fracture / TAUF_Fracture;
            }

            // SNF_EFF_Fracture is computed but has no slot in the outputs, so it is not returned.
            outputs = new FaultFractureCalcOutputs()
            {
                //Fracture/fault calc outputs
                FractureFaultSNP_EFF_Fracture = this.SNP_EFF_Fracture,
                FractureFaultSNG_EFF_Fracture = this.SNG_EFF_Fracture,
                FractureFaultSNN_EFF_Fracture = this.SNN_EFF_Fracture,
                FractureFaultTAUP_Fracture = this.TAUP_Fracture,
                FractureFaultTAUG_Fracture = this.TAUG_Fracture,
                FractureFaultTAUN_Fracture = this.TAUN_Fracture,
                FractureFaultPPCP_Fracture = this.PPCP_Fracture,
                FractureFaultPPCG_Fracture = this.PPCG_Fracture,
                FractureFaultPPCN_Fracture = this.PPCN_Fracture,
                FractureFaultDPCP_Fracture = this.DPCP_Fracture,
                FractureFaultDPCG_Fracture = this.DPCG_Fracture,
                FractureFaultDPCN_Fracture = this.DPCN_Fracture,
                FractureFaultTAUF_Fracture = this.TAUF_Fracture,
                FractureFaultStressRatio = StressRatio,
                FractureFaultShearRatio = ShearRatio,
                FractureFaultCriticallyStressed = FractureFaultCriticallyStressed
            };
        }
        #endregion

        #region Private Methods

        private void DoCalculation()
        {
            // inputs
            double[,] Sig = new double[3, 3];
            // Principal stresses on the diagonal, with x along the maximum horizontal stress, y
            // along the minimum and z vertical; off-diagonal terms stay zero.
            Sig[0, 0] = _MaxHorizStress;
            Sig[1, 1] = _MinHorizStress;
            Sig[2, 2] = _VerticalStress;

            // A
            double[,] A = new double[3, 3];
            // Rotation about the vertical axis by the maximum horizontal stress direction, mapping
            // the principal x axis onto that azimuth measured from north toward east.
            A[0, 0] = Math.Cos(_MaxHorizStressDirectionRad);
            A[0, 1] = -Math.Sin(_MaxHorizStressDirectionRad);
            A[0, 2] = 0.0;
            A[1, 0] = Math.Sin(_MaxHorizStressDirectionRad);
            A[1, 1] = Math.Cos(_MaxHorizStressDirectionRad);
            A[1, 2] = 0.0;
            A[2, 0] = 0.0;
            A[2, 1] = 0.0;
            A[2, 2] = 1.0;

            // T
            double[,] T = new double[3, 3];
            // T is the transpose of A, so the two products below form A·Sig·Aᵀ.
            T[0, 0] = Math.Cos(_MaxHorizStressDirectionRad);
            T[0, 1] = Math.Sin(_MaxHorizStressDirectionRad);
            T[0, 2] = 0.0;
            T[1, 0] = -Math.Sin(_MaxHorizStressDirectionRad);
            T[1, 1] = Math.Cos(_MaxHorizStressDirectionRad);
            T[1, 2] = 0.0;
            T[2, 0] = 0.0;
            T[2, 1] = 0.0;
            T[2, 2] = 1.0;

            // B
            double[,] B = new double[3, 3];
            // B = A·Sig, written out element by element.
            B[0, 0] = A[0, 0] * Sig[0, 0] + A[0, 1] * Sig[1, 0] + A[0, 2] * Sig[2, 0];
            B[0, 1] = A[0, 0] * Sig[0, 1] + A[0, 1] * Sig[1, 1] + A[0, 2] * Sig[2, 1];
            B[0, 2] = A[0, 0] * Sig[0, 2] + A[0, 1] * Sig[1, 2] + A[0, 2] * Sig[2, 2];
            B[1, 0] = A[1, 0] * Sig[0, 0] + A[1, 1] * Sig[1, 0] + A[1, 2] * Sig[2, 0];
            B[1, 1] = A[1, 0] * Sig[0, 1] + A[1, 1] * Sig[1, 1] + A[1, 2] * Sig[2, 1];
            B[1, 2] = A[1, 0] * Sig[0, 2] + A[1, 1] * Sig[1, 2] + A[1, 2] * Sig[2, 2];
            B[2, 0] = A[2, 0] * Sig[0, 0] + A[2, 1] * Sig[1, 0] + A[2, 2] * Sig[2, 0];
            B[2, 1] = A[2, 0] * Sig[0, 1] + A[2, 1] * Sig[1, 1] + A[2, 2] * Sig[2, 1];
            B[2, 2] = A[2, 0] * Sig[0, 2] + A[2, 1] * Sig[1, 2] + A[2, 2] * Sig[2, 2];

            // SIGNG
            double[,] SIGNG = new double[3, 3];
            // SIGNG = B·T, the stress tensor in north/east/vertical axes. With direction 0° it
            // equals Sig; with 90° the north entry becomes the minimum horizontal stress and the
            // east entry the maximum.
            SIGNG[0, 0] = B[0, 0] * T[0, 0] + B[0, 1] * T[1, 0] + B[0, 2] * T[2, 0];
            SIGNG[0, 1] = B[0, 0] * T[0, 1] + B[0, 1] * T[1, 1] + B[0, 2] * T[2, 1];
            SIGNG[0, 2] = B[0, 0] * T[0, 2] + B[0, 1] * T[1, 2] + B[0, 2] * T[2, 2];
            SIGNG[1, 0] = B[1, 0] * T[0, 0] + B[1, 1] * T[1, 0] + B[1, 2] * T[2, 0];
            SIGNG[1, 1] = B[1, 0] * T[0, 1] + B[1, 1] * T[1, 1] + B[1, 2] * T[2, 1];
            SIGNG[1, 2] = B[1, 0] * T[0, 2] + B[1, 1] * T[1, 2] + B[1, 2] * T[2, 2];
            SIGNG[2, 0] = B[2, 0] * T[0, 0] + B[2, 1] * T[1, 0] + B[2, 2] * T[2, 0];
            SIGNG[2, 1] = B[2, 0] * T[0, 1] + B[2, 1] * T[1, 1] + B[2, 2] * T[2, 1];
            SIGNG[2, 2] = B[2, 0] * T[0, 2] + B[2, 1] * T[1, 2] + B[2, 2] * T[2, 2];

            VectorNEZ NN = new VectorNEZ();
            VectorNEZ NP = new VectorNEZ();
            VectorNEZ NG = new VectorNEZ();
            VectorNEZ NF = new VectorNEZ();

            // Unit normal to the plane from dip and dip azimuth. For dip 0 it is (0, 0, -1), a
            // horizontal plane.
            NN.N = Math.Sin(_DipAngleRad) * Math.Cos(_DipAzimuthRad);
            NN.E = Math.Sin(_DipAngleRad) * Math.Sin(_DipAzimuthRad);
            NN.Z = -Math.Cos(_DipAngleRad);

            // Unit vector in the plane pointing down-dip, at right angles to NN.
            NP.N = Math.Cos(_DipAzimuthRad) * Math.Cos(_DipAngleRad);
            NP.E = Math.Sin(_DipAzimuthRad) * Math.Cos(_DipAngleRad);
            NP.Z = Math.Sin(_DipAngleRad);

            // Horizontal unit vector along strike, at right angles to both NN and NP.
            NG.N = Math.Sin(_DipAzimuthRad);
            NG.E = -Math.Cos(_DipAzimuthRad);
            NG.Z = 0.0;

            // Traction on the plane: the stress tensor times the unit normal.
            NF.N = SIGNG[0, 0] * NN.N + SIGNG[0, 1] * NN.E + SIGNG[0, 2] * NN.Z;
            NF.E = SIGNG[1, 0] * NN.N + SIGNG[1, 1] * NN.E + SIGNG[1, 2] * NN.Z;
            NF.Z = SIGNG[2, 0] * NN.N + SIGNG[2, 1] * NN.E + SIGNG[2, 2] * NN.Z;

            // Projecting the traction onto the three plane axes. For a horizontal plane the normal
            // stress equals the vertical stress and both shear parts are zero.
            double SIGNN_Fracture = NF.N * NN.N + NF.E * NN.E + NF.Z * NN.Z;      // normal stress on the plane
            double SIGNP_Fracture = NF.N * NP.N + NF.E * NP.E + NF.Z * NP.Z;      // shear component along dip
            double TAU3_Fracture = NF.N * NG.N + NF.E * NG.E + NF.Z * NG.Z;         // shear component along strike

            // FRACTURE / FAULT INSTABILITY CALCULATION 

            // effective normal stress and resolved shear stress
            this.SNP_EFF_Fracture = SIGNN_Fracture - _BiotAlphaFactor * _PorePressure;
            // Total resolved shear is the length of the dip and strike components; the effective
            // normal stress above subtracts the Biot-scaled pore pressure from the total normal
            // stress.
            this.TAUP_Fracture = Math.Sqrt(SIGNP_Fracture * SIGNP_Fracture + TAU3_Fracture * TAU3_Fracture);

            // effective normal stress at failure, critical pore pressure and its increase over pore pressure
            this.SNF_EFF_Fracture = (this.TAUP_Fracture - _CohesionFracture) / Math.Tan(_FrictionAngleRad);
            // The normal stress at failure solves shear = cohesion + tan(friction)·σ′ for σ′; this
            // line then finds the pore pressure that lowers the effective stress to that value.
            // Example: shear 10, cohesion 0 and friction 30° give about 17.32; with normal stress
            // 50 and Biot factor 1 the critical pore pressure is about 32.68, so pore pressure 20
            // leaves a margin of about 12.68.
            this.PPCP_Fracture = (SIGNN_Fracture - this.SNF_EFF_Fracture) / _BiotAlphaFactor;
            this.DPCP_Fracture = this.PPCP_Fracture - _PorePressure;

            #region Convert to output units

            // Each quantity is given twice more: divided by vertical stress (N) and divided by TVD
            // (G), the latter a gradient in pressure units per depth unit.
            this.SNN_EFF_Fracture = this.SNP_EFF_Fracture / _VerticalStress;
            this.SNG_EFF_Fracture = this.SNP_EFF_Fracture / _tvd;

            this.TAUN_Fracture = this.TAUP_Fracture / _VerticalStress;
            this.TAUG_Fracture = this.TAUP_Fracture / _tvd;

            this.PPCN_Fracture = this.PPCP_Fracture / _VerticalStress;
            this.PPCG_Fracture = this.PPCP_Fracture / _tvd;

            this.DPCN_Fracture = this.DPCP_Fracture / _VerticalStress;
            this.DPCG_Fracture = this.DPCP_Fracture / _tvd;

            #endregion

            // Mohr-Coulomb shear strength at the current effective normal stress; with the example
            // values it is about 0.577 × 30 ≈ 17.32.
            this.TAUF_Fracture = _CohesionFracture + Math.Tan(_FrictionAngleRad) * this.SNP_EFF_Fracture;

            // Check for critically stressed plane
            if (this.TAUP_Fracture >= this.TAUF_Fracture)
            {
                // Shear at or above strength marks the plane critical; the example's 10 against
                // 17.32 leaves it false.
                FractureFaultCriticallyStressed = true;
            }
        }


        #region helper methods

        /// <summary>
        /// Vector with north, east and vertical components, starting at zero.
        /// </summary>
        private class VectorNEZ
        {
            public double N { get; set; }
            public double E { get; set; }
            public double Z { get; set; }

            public VectorNEZ()
            {
                N = 0.0;
                E = 0.0;
                Z = 0.0;
            }
        }

        private double degreesToRadians(double degrees)
        {
            // Multiplies by π/180, so 30 becomes about 0.5236.
            return Math.PI / 180.0 * degrees;
        }

        #endregion

        #endregion
    }
}
