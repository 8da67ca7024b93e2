/*
 * Holds one depth sample's geomechanics inputs, model choices, calculated results and per-output
 * enable switches in a single mutable object. Nearly every double starts at NaN, so a value nobody
 * has set can be told apart from a real zero. The constructor fills the 91-slot damage-angle array
 * with NaN and creates the wellbore inputs, planned mudweight and resistivity correction objects.
 * The breakout helpers convert Deviation to degrees, pick an allowed breakout angle by
 * MaxAllowableBreakoutModel, and scale that angle to a percentage of 180 degrees. Beyond defaults,
 * the two bulk enable methods and these helpers, the class does no work.
 */
using PRIRORA.Common.Geomechanics.Data.Enums;
using PRIRORA.Common.Geomechanics.Data.Interfaces;
using PRIRORA.Common.Geomechanics.Data.PorePressureData;
using PRIRORA.Common.WellboreStability.Data;
using PRIRORA.Common.WellboreStability.Data.Enums;
using PRIRORA.Common.WellboreStability.Validation;

using System;

using FENVITEC.IP.Units;

namespace PRIRORA.Common.Geomechanics.Data
{
	/// <summary>
	/// Setters accept any value, NaN included, with no checks, so consistency between a value, its
	/// unit string and its model selector is up to whoever fills the object.
	/// </summary>
	public class GeomechanicsData : IPorePressureData, IFormationPressureData, IGeomechanicsDepthInfo
	{
		/// <summary>
		/// Factor from Mpsi to psi; only StaticYoungsPsi reads it, so 1.5 Mpsi becomes 1,500,000
		/// psi.
		/// </summary>
		const double psiInMpsi = 1000000.0;
		/// <summary>
		/// These three are public fields, not properties. They start as fresh objects, so they are
		/// non-null until a caller assigns something else to them.
		/// </summary>
		public PoroThermoElasticStressData PoroThermoElasticStress = new PoroThermoElasticStressData();
		public FaultFractureCalcInputs FaultFractureInputs = new FaultFractureCalcInputs();
		public FaultFractureCalcOutputs FaultFractureOutputs = new FaultFractureCalcOutputs();
		/// <summary>
		/// 91 slots, indices 0 through 90. A new double array is zero-filled, so the constructor
		/// overwrites each slot with NaN to keep the unset convention.
		/// </summary>
		double[] _damageAngleResults = new double[91];
		/// <summary>
		/// Eaton and Bowers start as empty instances rather than null, so callers can write into
		/// their members without creating them first.
		/// </summary>
		public EatonData Eaton { get; set; } = new EatonData();

		public BowersData Bowers { get; set; } = new BowersData();

		/// <summary>
		/// Starts as Unknown until a pore pressure result status is assigned.
		/// </summary>
		public PorePressureResultStatus PorePressureResultStatus { get; set; } = PorePressureResultStatus.Unknown;

		public double GeoWellTvdFt { get; set; } = double.NaN;

		public double TvdForOutputGradientsFt { get; set; } = double.NaN;

		/// <summary>
		/// Being an int, it cannot use the NaN convention and defaults to 1 instead.
		/// </summary>
		public int TvdDepthDirection { get; set; } = 1;

		public double TvdSsFt { get; set; } = double.NaN;

		public double TvdKBFt { get; set; } = double.NaN;
		
		public double TvdGLFt { get; set; } = double.NaN;
		
		public double TvdSBFt { get; set; } = double.NaN;
		
		/// <summary>
		/// Starts true while every TVD value above is still NaN, and nothing in this class updates
		/// it when those values change.
		/// </summary>
		public bool HasValidTVD { get; set; } = true;

		/// <summary>
		/// Raw log inputs; NaN marks a sample with no reading.
		/// </summary>
		public double DensityGramsPerCC { get; set; }= double.NaN;
		public double SonicUsPerFt { get; set; }= double.NaN;

		public double ShearSonicUsPerFt { get; set; } = double.NaN;
		public double Neutron { get; set; }= double.NaN;
		public double Porosity { get; set; }= double.NaN;
		public double VClay { get; set; }= double.NaN;
		/// <summary>
		/// Core measurements, kept apart from the log-derived values further down so both can be
		/// held at once.
		/// </summary>
		public double CoreTwc { get; set; }= double.NaN;
		public double CoreUcs { get; set; }= double.NaN;
		public double CoreStaticPoissonRatio { get; set; }= double.NaN;
		public double CoreStaticYoungsModulus { get; set; }= double.NaN;
		public double CoreBiotFactor { get; set; }= double.NaN;
		public double CoreBulkCompressibility { get; set; }= double.NaN;
		public double CorePoreCompressibility { get; set; }= double.NaN;
		/// <summary>
		/// Single UCS and TWC values, separate from the per-correlation results below;
		/// SandUcsModel, ShaleUcsModel, CarbonateUcsModel, DolomiteUcsModel and TwcModel name the
		/// candidate models.
		/// </summary>
		public double UcsPsi { get; set; }= double.NaN;
		public double TwcPsi { get; set; }= double.NaN;

		/// <summary>
		/// Three separate vertical stress slots, each with its own unit string
		/// (VerticalStressUnitForWellbore, VerticalStressUnitForHorizontalStress,
		/// VerticalStressUnitForSandpit), so the same physical stress may be stored in different
		/// units here.
		/// </summary>
		public double VerticalStressWellbore { get; set; } = double.NaN;
		public double VerticalStressHorizontalStress { get; set; } = double.NaN;
		public double VerticalStressSandpit { get; set; }= double.NaN;
		/// <summary>
		/// Each stress here comes with a gradient partner in psi per foot, which is set separately;
		/// neither is derived from the other in this class.
		/// </summary>
		public double MinimumHorizontalStress { get; set; } = double.NaN;

		public double MinimumHorizontalStressGradientPsiPerFoot { get; set; }= double.NaN;
		public double MaximumHorizontalStress { get; set; } = double.NaN;

		public double MaximumHorizontalStressGradientPsiPerFoot { get; set; }= double.NaN;
		/// <summary>
		/// One pressure-and-gradient pair per SHmax method; MaxHorizStressModel holds the method
		/// choice.
		/// </summary>
		public double MaximumHorizontalStressShMin { get; set; } = double.NaN;
		public double MaximumHorizontalStressShMinGrad { get; set; } = double.NaN;
		public double MaximumHorizontalStressSvShMin { get; set; } = double.NaN;
		public double MaximumHorizontalStressSvShMinGrad { get; set; } = double.NaN;
		public double MaximumHorizontalStressTectonicStrain { get; set; } = double.NaN;
		public double MaximumHorizontalStressTectonicStrainGrad { get; set; } = double.NaN;

		/// <summary>
		/// One result per UCS correlation. Each has a matching Enable flag further down, and all of
		/// those flags default to true.
		/// </summary>
		public double UcsSardaNphiPsi { get; set; } = double.NaN;
		public double UcsSardaPhiPsi { get; set; }= double.NaN;
		public double UcsFormelNphiPsi { get; set; }= double.NaN;
		public double UcsFormelPhiPsi { get; set; }= double.NaN;
		public double UcsFormelDtPsi { get; set; }= double.NaN;
		public double UcsVernikPsi { get; set; }= double.NaN;
		public double UcsModifiedVernikPsi { get; set; }= double.NaN;
		public double UcsCoatesAndDenooPsi { get; set; }= double.NaN;
		public double UcsChangGomPsi { get; set; }= double.NaN;
		public double UcsChangGlobalPsi { get; set; }= double.NaN;
		public double UcsChangHighPhiPsi { get; set; }= double.NaN;
		public double UcsLashkaripourDusseaultPsi { get; set; }= double.NaN;
		public double UcsLalPsi { get; set; }= double.NaN;
		public double UcsHorsrudDtPsi { get; set; }= double.NaN;
		public double UcsHorsrudPhiPsi { get; set; }= double.NaN;
		public double UcsHorsrudYoungsPsi { get; set; }= double.NaN;

		public double UcsGolurevAndRabinovichPsi { get; set; }= double.NaN;
		public double UcsChangLimestone1Psi { get; set; }= double.NaN;
		public double UcsChangLimestone2Psi { get; set; }= double.NaN;
		public double UcsChangDolomitePsi { get; set; }= double.NaN;
		public double UcsMilitzerStollPsi { get; set; }= double.NaN;
		public double UcsRzhewskiPsi { get; set; }= double.NaN;

		/// <summary>
		/// TWC results per model; GenericTwcA and GenericTwcB hold the generic model's
		/// coefficients.
		/// </summary>
		public double TwcGenericPsi { get; set; } = double.NaN;
		public double TwcVeekenPsi { get; set; } = double.NaN;

		/// <summary>
		/// Dynamic elastic outputs; EnableAllElasticModuliOutputs switches on the enable flag for
		/// each of these five.
		/// </summary>
		public double DynamicEcPsi { get; set; } = double.NaN;

		public double DynamicShearModulusPsi { get; set; } = double.NaN;
		public double DynamicBulkModulusPsi { get; set; } = double.NaN;

		public double DynamicPoissonRatio { get; set; } = double.NaN;
		public double DynamicYoungsPsi { get; set; } = double.NaN;

		/// <summary>
		/// Static Poisson ratio and moduli; DynamicToStaticPoissonRatioMultiplier is kept further
		/// down alongside the other coefficients.
		/// </summary>
		public double StaticPoissonRatio { get; set; } = double.NaN;
		public double StaticBulkModulus { get; set; } = double.NaN;
		public double StaticShearModulus { get; set; } = double.NaN;
		/// <summary>
		/// These Young's modulus results are stored in Mpsi, not psi; StaticYoungsMPsi is the one
		/// that StaticYoungsPsi converts.
		/// </summary>
		public double StaticYoungsLacySandMPsi { get; set; }= double.NaN;
		public double StaticYoungsLacyShaleMPsi { get; set; }= double.NaN;
		public double StaticYoungsLacyMixedMPsi { get; set; }= double.NaN;
		public double StaticYoungsMMMPsi { get; set; }= double.NaN;
		public double StaticYoungsGenericMPsi { get; set; }= double.NaN;
		public double StaticYoungsMPsi { get; set; }= double.NaN;
		/// <summary>
		/// Read-only view with no backing field: 2.0 Mpsi reads as 2,000,000 psi, and a NaN
		/// StaticYoungsMPsi gives NaN. To change it, set StaticYoungsMPsi.
		/// </summary>
		public double StaticYoungsPsi { get { return StaticYoungsMPsi * psiInMpsi; } }

		/// <summary>
		/// Dynamic and static compressibility, uniaxial and Biot results, each with its own Enable
		/// flag.
		/// </summary>
		public double DynamicBulkCompressibility { get; set; } = double.NaN;
		public double DynamicPoreCompressibility { get; set; } = double.NaN;
		public double DynamicUniaxial { get; set; } = double.NaN;
		public double DynamicUniaxialRaaen { get; set; } = double.NaN;
		public double CalculatedDynamicBiot { get; set; } = double.NaN;
		public double StaticBulkCompressibility { get; set; } = double.NaN;
		public double StaticPoreCompressibility { get; set; } = double.NaN;
		public double StaticUniaxial { get; set; }= double.NaN;
		public double StaticUniaxialRaaen { get; set; }= double.NaN;
		public double CalculatedStaticBiot { get; set; }= double.NaN;

		/// <summary>
		/// Friction angles in degrees, one per model; FrictionAngleModel defaults to
		/// PlumbVClay1994.
		/// </summary>
		public double FrictionAngleOutDeg { get; set; }= double.NaN;
		public double FrictionAngleSonicLalDeg { get; set; }= double.NaN;
		public double FrictionAnglePhiWeingarten1995Deg { get; set; }= double.NaN;
		public double FrictionAnglePhiPerkins1988Deg { get; set; }= double.NaN;
		public double FrictionAngleVClayPlumb1994Deg { get; set; }= double.NaN;
		public double FrictionAngleVClaySandStonesDeg { get; set; }= double.NaN;
		public double FrictionAngleHorsrudDeg { get; set; }= double.NaN;

		/// <summary>
		/// Pore pressure as used by the horizontal stress step; its unit is the string in
		/// PorePressureUnitForHorizontalStress.
		/// </summary>
		public double PorePressureHorizontalStress { get; set; } = double.NaN;
		/// <summary>
		/// Shmin results per method, each as a pressure in psi plus a gradient in psi per foot;
		/// MinHorizStressModel holds the method choice.
		/// </summary>
		public double MinimumHorizontalStressAndersonPsi { get; set; } = double.NaN;
		public double MinimumHorizontalStressGradientAndersonPsiPerFoot { get; set; } = double.NaN;
		public double MinimumHorizontalStressEatonPsi { get; set; } = double.NaN;
		public double MinimumHorizontalStressGradientEatonPsiPerFoot { get; set; } = double.NaN;
		public double MinimumHorizontalStressMatthewsAndKellyPsi { get; set; } = double.NaN;
		public double MinimumHorizontalStressGradientMatthewsAndKellyPsiPerFoot { get; set; } = double.NaN;
		public double MinimumHorizontalStressBreckelsAndVanEekelenPsi { get; set; } = double.NaN;
		public double MinimumHorizontalStressGradientBreckelsAndVanEekelenPsiPerFoot { get; set; } = double.NaN;
		public double MinimumHorizontalStressDainesPsi { get; set; } = double.NaN;
		public double MinimumHorizontalStressGradientDainesPsiPerFoot { get; set; } = double.NaN;
		public double MinimumHorizontalStressTectonicStrainPsi { get; set; } = double.NaN;
		public double MinimumHorizontalStressGradientTectonicStrainPsiPerFoot { get; set; } = double.NaN;
		/// <summary>
		/// Leak-off or formation integrity test pressure and gradient, both NaN until supplied.
		/// </summary>
		public double LOT_FIT_Pressure { get; set; } = double.NaN;
		public double LOT_FIT_Gradient { get; set; } = double.NaN;
		public double PorePressureWellboreStability { get; set; } = double.NaN;
		/// <summary>
		/// User-supplied horizontal stresses; their units are held by
		/// MinimumHorizontalStressInputUnit and MaximumHorizontalStressInputUnit.
		/// </summary>
		public double MinimumHorizontalStressInput { get; set; } = double.NaN;
		public double MaximumHorizontalStressInput { get; set; } = double.NaN;
		/// <summary>
		/// Azimuth and Deviation carry no fixed unit; WellAzimuthUnit and DeviationUnit name them.
		/// GetAllowedBreakoutAngleDeg() converts Deviation to degrees before using it.
		/// </summary>
		public double Azimuth { get; set; } = double.NaN;
		public double Deviation { get; set; } = double.NaN;
		public double T0Psi { get; set; } = double.NaN;

		/// <summary>
		/// Assigned in the constructor rather than at declaration; the public setter lets a caller
		/// replace it, including with null.
		/// </summary>
		public WellboreStabilityCalculationValues WellboreCalculationInputs { get; set; }
		/// <summary>
		/// Near-wellbore effective stresses and hoop-stress angles in degrees; each has a matching
		/// EnableWellboreNearwell flag, and those flags default to false.
		/// </summary>
		public double WellboreNearwellMaxEffHoopStress { get; set; } = double.NaN;
		public double WellboreNearwellMaxHoopStressAngleDeg { get; set; } = double.NaN;
		public double WellboreNearwellMinEffHoopStress { get; set; } = double.NaN;
		public double WellboreNearwellMinHoopStressAngleDeg { get; set; } = double.NaN;
		public double WellboreNearwellEffRadialStress { get; set; } = double.NaN;
		public double WellboreNearwellMaxEffAxialStress { get; set; } = double.NaN;
		public double WellboreNearwellMinEffAxialStress { get; set; } = double.NaN;
		public double WellboreNearwellEffS1Stress { get; set; } = double.NaN;
		public double WellboreNearwellEffS2Stress { get; set; } = double.NaN;
		public double WellboreNearwellEffS3Stress { get; set; } = double.NaN;
		/// <summary>
		/// Stress and pore pressure gradients in ppg, with plot Enable flags that default to true.
		/// </summary>
		public double WellboreShMinGradPpg { get; set; } = double.NaN;
		public double WellboreShMaxGradPpg { get; set; } = double.NaN;
		public double WellboreSvGradPpg { get; set; } = double.NaN;
		public double WellborePpGradPpg { get; set; } = double.NaN;

		/// <summary>
		/// Shear failure results kept as pressure and equivalent mud weight pairs, one pair per
		/// failure criterion; ShearFailureModel defaults to Anisotropic.
		/// </summary>
		public double ShearBreakoutPsi { get; set; } = double.NaN;
		public double ShearBreakoutGradientPpg { get; set; } = double.NaN;
		public double ShearFailureEMWAnisotropicPpg { get; set; } = double.NaN;
		public double ShearFailurePressureAnisotropic { get; set; } = double.NaN;
		public double ShearFailureEMWCombinedPpg { get; set; } = double.NaN;
		public double ShearFailurePressureCombined { get; set; } = double.NaN;
		/// <summary>
		/// Planned mud weight in ppg; WellborePlannedMudweightParamPsi further down holds a
		/// psi-valued parameter alongside it.
		/// </summary>
		public double WellborePlannedMudweightPpg { get; set; } = double.NaN;

		public double HydraulicFracturePressurePsi { get; set; } = double.NaN;
		public double HydraulicFractureGradientPpg { get; set; } = double.NaN;

		/// <summary>
		/// Fracture gradient at this depth and the section minimum, both in ppg.
		/// </summary>
		public double WellboreFractureGradientPpg { get; set; } = double.NaN;
		public double WellboreFractureGradientMinimumForSectionPpg { get; set; } = double.NaN;
		/// <summary>
		/// Shear results tied to the allowed breakout. GetAllowedBreakoutPercentage returns a value
		/// without writing it into ShearMaxAllowedDamagePercent.
		/// </summary>
		public double ShearMudweightForAllowedDamagePpg { get; set; } = double.NaN;
		public double ShearMudPressureForAllowedDamage { get; set; } = double.NaN;
		public double ShearDamageAtPlannedMudweightDegrees { get; set; } = double.NaN;
		public double ShearMaxAllowedDamagePercent { get; set; } = double.NaN;

		/// <summary>
		/// Both flags start as NotCalculated until a result is recorded.
		/// </summary>
		public InputStatus InputsFlag { get; set; } = InputStatus.NotCalculated;
		public WellboreStatus ResultsFlag { get; set; } = WellboreStatus.NotCalculated;

		/// <summary>
		/// Initial reservoir pressure, in the unit named by InitialReservoirPressureUnit.
		/// </summary>
		public double InitialReservoirPressure { get; set; } = double.NaN;
		/// <summary>
		/// An open-hole value followed by cased values with suffixes 0 through 90 in steps of ten;
		/// the Cdp and LF groups below follow the same layout, and each value has its own Enable
		/// flag, defaulting to false.
		/// </summary>
		public double OpenCbhp { get; set; } = double.NaN;
		public double CasedCbhp0 { get; set; } = double.NaN;
		public double CasedCbhp10 { get; set; } = double.NaN;
		public double CasedCbhp20 { get; set; } = double.NaN;
		public double CasedCbhp30 { get; set; } = double.NaN;
		public double CasedCbhp40 { get; set; } = double.NaN;
		public double CasedCbhp50 { get; set; } = double.NaN;
		public double CasedCbhp60 { get; set; } = double.NaN;
		public double CasedCbhp70 { get; set; } = double.NaN;
		public double CasedCbhp80 { get; set; } = double.NaN;
		public double CasedCbhp90 { get; set; } = double.NaN;

		public double OpenCdp { get; set; } = double.NaN;
		public double CasedCdp0 { get; set; } = double.NaN;
		public double CasedCdp10 { get; set; } = double.NaN;
		public double CasedCdp20 { get; set; } = double.NaN;
		public double CasedCdp30 { get; set; } = double.NaN;
		public double CasedCdp40 { get; set; } = double.NaN;
		public double CasedCdp50 { get; set; } = double.NaN;
		public double CasedCdp60 { get; set; } = double.NaN;
		public double CasedCdp70 { get; set; } = double.NaN;
		public double CasedCdp80 { get; set; } = double.NaN;
		public double CasedCdp90 { get; set; } = double.NaN;

		public double OpenLF { get; set; } = double.NaN;
		public double CasedLF0 { get; set; } = double.NaN;
		public double CasedLF10 { get; set; } = double.NaN;
		public double CasedLF20 { get; set; } = double.NaN;
		public double CasedLF30 { get; set; } = double.NaN;
		public double CasedLF40 { get; set; } = double.NaN;
		public double CasedLF50 { get; set; } = double.NaN;
		public double CasedLF60 { get; set; } = double.NaN;
		public double CasedLF70 { get; set; } = double.NaN;
		public double CasedLF80 { get; set; } = double.NaN;
		public double CasedLF90 { get; set; } = double.NaN;

		/// <summary>
		/// Vertical stress used by the pore pressure step, separate from the three vertical stress
		/// slots above.
		/// </summary>
		public double VerticalStressForPorePressurePsi { get; set; } = double.NaN;

		/// <summary>
		/// Integer flag starting at 0, with a boolean SandPit result flag beside it starting false.
		/// </summary>
		public int DamageInitiationFlag { get; set; } = 0;
		public bool SandPitResultFlag { get; set; } = false;

		public double ShaleDiscriminator { get; set; } = double.NaN;
		public double TemperatureF { get; set; } = double.NaN;
		public double ObservedResistivityInShales { get; set; } = double.NaN;
		public double NormalCompactionResistivity { get; set; } = double.NaN;
		/// <summary>
		/// This one has no initializer, so it starts at 0.0 rather than NaN, and a NaN test cannot
		/// show that it is unset.
		/// </summary>
		public double CorrectedResistivity { get; set; }

		/// <summary>
		/// Shale indicator flags start false; nothing in this class sets them from the observed
		/// values below.
		/// </summary>
		public bool HaveResistivityShale { get; set; }
		public bool HaveSonicShale { get; set; }
		public bool HaveVelocityShale { get; set; }
		public bool HaveDexpShale { get; set; }

		/// <summary>
		/// Observed shale trends paired with normal-compaction trends, kept separately for Bowers
		/// and Eaton where both apply.
		/// </summary>
		public double ObservedSonicUsPerFtInShales { get; set; } = double.NaN;
		public double NormalCompactionSonicBowersUsPerFt { get; set; } = double.NaN;
		public double NormalCompactionSonicEatonUsPerFt { get; set; } = double.NaN;

		public double ObservedDExpInShales { get; set; } = double.NaN;
		public double NormalCompactionDExp { get; set; } = double.NaN;

		public double ObservedVelocityFtPerSInShales { get; set; } = double.NaN;
		public double NormalCompactionVelocityBowersFtPerS { get; set; } = double.NaN;
		public double NormalCompactionVelocityEatonFtPerS { get; set; } = double.NaN;

		/// <summary>
		/// Measured formation pressure as a pressure and as a gradient, each set independently.
		/// </summary>
		public double MeasuredFormationPressurePsi { get; set; } = double.NaN;
		public double MeasuredFormationPressurePsiPerFt { get; set; } = double.NaN;

		/// <summary>
		/// Seismic sonic input and the TVD used by Bowers, kept apart from the well TVD values
		/// above.
		/// </summary>
		public double SeismicSonicUsPerFt { get; set; } = double.NaN;
		public double TvdForBowersFt { get; set; } = double.NaN;

		/// <summary>
		/// Density estimation results. The nine RHOB and volume outputs have Enable flags further
		/// down; the sonic and temperature entries have none in this class.
		/// </summary>
		public double DensityEstimationSonic { get; set; } = double.NaN;
		public double DensityEstimationTemperature { get; set; } = double.NaN;
		public double DensityEstimationRHOB_Gard_Power { get; set; } = double.NaN;
		public double DensityEstimationRHOB_Agip_C { get; set; } = double.NaN;
		public double DensityEstimationRHOB_Agip_U { get; set; } = double.NaN;
		public double DensityEstimationRHOB_Lind { get; set; } = double.NaN;
		public double DensityEstimationRHOB_Alb_Illite { get; set; } = double.NaN;
		public double DensityEstimationRHOB_Alb_Smectite { get; set; } = double.NaN;
		public double DensityEstimationVol_Smectite_Alb { get; set; } = double.NaN;
		public double DensityEstimationRHOB_Alb_SI { get; set; } = double.NaN;
		public double DensityEstimationRHOB_Gard_Gen { get; set; } = double.NaN;

		/// <summary>
		/// Each density value has its own unit selector: sea water defaults to Sg, while the Amoco
		/// and user-defined densities default to GPerCc.
		/// </summary>
		public double VerticalStressSeaWaterDensity { get; set; } = double.NaN;
		public PressureGradientUnits VerticalStressSeaWaterUnits { get; set; } = PressureGradientUnits.Sg;
		public double VerticalStressAmocoAverageSediment { get; set; } = double.NaN;
		public PressureGradientUnits VerticalStressAmocoAverageDensityUnits { get; set; } = PressureGradientUnits.GPerCc;
		public double VerticalStressUserDefinedDensity { get; set; } = double.NaN;
		public PressureGradientUnits VerticalStressUserDefinedDensityUnits { get; set; }= PressureGradientUnits.GPerCc;
		/// <summary>
		/// Overburden gradient and pressure from the vertical stress step, both NaN until filled.
		/// </summary>
		public double VerticalStressOBGradient { get; set; }= double.NaN;
		public double VerticalStressOBPressure { get; set; }= double.NaN;

		/// <summary>
		/// Matthews and Kelly Ki parameter, chosen according to KiType, plus the Biot factor for
		/// horizontal stress.
		/// </summary>
		public double MatthewsAndKellyKiParam { get; set; } = double.NaN;
		public double HorizontalStressBiotFactorParam { get; set; } = double.NaN;

		/// <summary>
		/// Elastic inputs for horizontal stress; HorizontalStressPoissonModel selects where the
		/// Poisson ratio comes from.
		/// </summary>
		public double HorizontalStressYoungsModulus { get; set; } = double.NaN;
		public double HorizontalStressPoissonsRatio { get; set; } = double.NaN;

		/// <summary>
		/// Breckels and Van Eekelen depth and normal pore pressure inputs;
		/// BreckelsAndVanEekelenPpnModel selects between gradient and pressure forms.
		/// </summary>
		public double BreckelsAndVanEekelenTvdFt { get; set; } = double.NaN;

		public double BreckelsAndVanEekelenPpnGradientPsiPerFt { get; set; } = double.NaN;
		public double BreckelsAndVanEekelenPpnPressurePsi { get; set; } = double.NaN;

		/// <summary>
		/// Tectonic gradient and strains, plus the SHmax factors used by the ShMin- and
		/// SvShMin-based methods.
		/// </summary>
		public double TectonicStressGradientPsiPerFt { get; set; } = double.NaN;
		public double MinimumHorizontalTectonicStrain { get; set; } = double.NaN;
		public double MaximumHorizontalTectonicStrain { get; set; } = double.NaN;
		public double MaximumHorizontalStressFactorShMin { get; set; } = double.NaN;
		public double MaximumHorizontalStressFactorSvShMin { get; set; } = double.NaN;

		/// <summary>
		/// Offshore geometry in feet; IsOffshore, defaulting to false, is held separately.
		/// </summary>
		public double AirGapFeet { get; set; } = double.NaN;
		public double WaterDepthFeet { get; set; } = double.NaN;
		/// <summary>
		/// Fixed parameter values held as alternatives to computed strength, friction angle and
		/// SHmax azimuth.
		/// </summary>
		public double UcsParamPsi { get; set; } = double.NaN;
		public double FrictionAngleParamDeg { get; set; } = double.NaN;
		public double SHMaxAzimuthParamDeg { get; set; }= double.NaN;
		public double WellborePlannedMudweightParamPsi { get; set; } = double.NaN;
		/// <summary>
		/// Read by GetAllowedBreakoutAngleDeg only when MaxAllowableBreakoutModel is UserParam.
		/// Because that model is the default and this starts at NaN, a fresh instance yields a NaN
		/// breakout angle.
		/// </summary>
		public double MaxAllowableBreakoutDeg { get; set; }= double.NaN;
		/// <summary>
		/// Poisson ratio for the wellbore step, chosen according to WellboreStabilityPoissonModel.
		/// </summary>
		public double WellboreStabilityPoissonsRatio { get; set; } = double.NaN;

		/// <summary>
		/// Planes-of-weakness properties; IncludePlanesOfWeakness and CohesionMethodOfPoW are held
		/// further down.
		/// </summary>
		public double PoWFrictionAngleDeg { get; set; } = double.NaN;
		public double PoWDipAzimuth { get; set; } = double.NaN;
		public double PoWDipAngle { get; set; } = double.NaN;
		public double PoWCohesionPsi { get; set; } = double.NaN;

		/// <summary>
		/// Sand production inputs: strength reduction, drawdown, depletion, TWC strength, stress
		/// path and boost factors.
		/// </summary>
		public double UCSReductionFactor { get; set; } = double.NaN;
		public double DrawdownPsi { get; set; } = double.NaN;
		public double DepletionPsi { get; set; } = double.NaN;
		public double TwcStrengthPsi { get; set; } = double.NaN;
		public double StressPathFactor { get; set; }= double.NaN;
		public double BoostFactor { get; set; } = double.NaN;

		/// <summary>
		/// Poisson ratio for the SandPit 3D step, chosen according to SandPit3DPoissonModel.
		/// </summary>
		public double SandPit3DPoissonsRatio { get; set; } = double.NaN;

		/// <summary>
		/// Hydrostatic pressure and gradient, each also kept in a cumulative form.
		/// </summary>
		public double HydrostaticPressurePsi { get; set; } = double.NaN;
		public double CumulativeHydrostaticPressurePsi { get; set; } = double.NaN;
		public double HydrostaticPressureGradientPsiPerFt { get; set; } = double.NaN;
		public double CumulativeHydrostaticPressureGradientPsiPerFt { get; set; } = double.NaN;

		/// <summary>
		/// Mudline velocity in ft/s and sonic in microseconds per foot, each set on its own;
		/// neither is derived from the other here.
		/// </summary>
		public double MudlineVelocityFtPerS { get; set; } = double.NaN;
		public double MudlineSonicUsPerFt { get; set; } = double.NaN;

		/// <summary>
		/// Model selectors with their defaults; UseShaleCutoff starts true while ShaleCutoff itself
		/// is NaN.
		/// </summary>
		public bool UseShaleCutoff { get; set; } = true;
		public double ShaleCutoff { get; set; } = double.NaN;
		public SandUcsTypes SandUcsModel { get; set; } = SandUcsTypes.FormelPhi;
		public TwcTypes TwcModel { get; set; } = TwcTypes.Generic;
		public StaticYoungsModulusTypes StaticYoungsTransform { get; set; }= StaticYoungsModulusTypes.Generic;
		public FrictionAngleModelEnumeration FrictionAngleModel { get; set; } = FrictionAngleModelEnumeration.PlumbVClay1994;
		/// <summary>
		/// The UserParam default makes the breakout helpers depend on MaxAllowableBreakoutDeg.
		/// </summary>
		public MaximumAllowableBreakoutModels MaxAllowableBreakoutModel { get; set; } = MaximumAllowableBreakoutModels.UserParam;
		public ShearFailureCriteria ShearFailureModel { get; set; } = ShearFailureCriteria.Anisotropic;

		/// <summary>
		/// Transform coefficients, all NaN until set.
		/// </summary>
		public double GenericTwcA { get; set; } = double.NaN;
		public double GenericTwcB { get; set; } = double.NaN;
		public double T0CoefficientA { get; set; } = double.NaN;
		public double T0CoefficientB { get; set; } = double.NaN;
		public double DynamicToStaticPoissonRatioMultiplier { get; set; } = double.NaN;
		public double GenericYoungsA { get; set; } = double.NaN;
		public double GenericYoungsB { get; set; } = double.NaN;
		public double GenericYoungsC { get; set; } = double.NaN;
		public double GrainCompressibility { get; set; } = double.NaN;
		public double WellboreBiotFactorParam { get; set; } = double.NaN;
		public double UcsCalibrationMultiplier { get; set; } = double.NaN;

		/// <summary>
		/// Hoek-Brown inputs; HoekBrownParameterModel is held further down.
		/// </summary>
		public double HoekBrownGranularity { get; set; } = double.NaN;
		public double HoekBrownExponent { get; set; } = double.NaN;
		public double HoekBrownDisturbance { get; set; } = double.NaN;
		public double HoekBrownGsi { get; set; } = double.NaN;
		public double HoekBrownD { get; set; } = double.NaN;
		public double HoekBrownMi { get; set; } = double.NaN;

		/// <summary>
		/// Gardner constants and the Alberty smectite-to-illite interval bounds for density
		/// estimation.
		/// </summary>
		public double DensityEstimationGardnerConstantA { get; set; } = double.NaN;
		public double DensityEstimationGardnerConstantB { get; set; } = double.NaN;
		public double DensityEstimationAlbertySIT_begin { get; set; } = double.NaN;
		public double DensityEstimationAlbertySIT_end { get; set; } = double.NaN;

		/// <summary>
		/// Enum properties without an initializer start at the enum member whose value is 0.
		/// </summary>
		public CarbonateUcsTypes CarbonateUcsModel { get; set; }
		public DolomiteUcsTypes DolomiteUcsModel { get; set; }

		public MinimumHorizontalStressType MinHorizStressModel { get; set; }
		public MaximumHorizontalStressType MaxHorizStressModel { get; set; }

		public TrueVerticalDepthType TrueVerticalDepthType { get; set; }

		public PorePressureModels PorePressureModel { get; set; }
		/// <summary>
		/// Depth and DepthFt have no initializer and start at 0.0, not NaN.
		/// </summary>
		public double Depth { get; set; }

		public double DepthFt { get; set; }

		/// <summary>
		/// These two have private setters, so the constructor is the only place that assigns them.
		/// </summary>
		public PlannedMudweight PorePressurePlannedMudweight { get; private set; }
		public ResistivityCorrectionData ResistivityCorrection { get; private set; }

		/// <summary>
		/// Model selectors without initializers, so each starts at its enum's zero value.
		/// </summary>
		public VerticalStessDensityModels VertStressDensityModel { get; set; }
		public KiTypes KiType { get; set; }
		public PoissonTypes HorizontalStressPoissonModel { get; set; }
		public PoissonTypes SandPit3DPoissonModel { get; set; }
		public PoissonTypes WellboreStabilityPoissonModel { get; set; }
		public TrueVerticalDepthType WellTvdType { get; set; }

		/// <summary>
		/// Unit names are null until set. GetAllowedBreakoutAngleDeg() passes DeviationUnit
		/// straight to UnitCatalogue.GetUnit, so it must name a unit the catalogue knows before
		/// that call.
		/// </summary>
		public string TvdUnit { get; set; }
		public string PorePressureUnitForHorizontalStress { get; set; }
		public string VerticalStressUnitForHorizontalStress { get; set; }
		public string MinimumHorizontalStressInputUnit { get; set; }
		public string MaximumHorizontalStressInputUnit { get; set; }
		public string WellAzimuthUnit { get; set; }
		public string DeviationUnit { get; set; }
		public string PorePressureUnitForWellbore { get; set; }
		public string VerticalStressUnitForWellbore { get; set; }
		public string InitialReservoirPressureUnit { get; set; }
		public string VerticalStressUnitForSandpit { get; set; }

		/// <summary>
		/// Hoek-Brown parameter model selector, defaulting to the enum's zero value.
		/// </summary>
		public HoekBrownParameterModelEnumeration HoekBrownParameterModel { get; set; }

		/// <summary>
		/// Behaviour switches that default to false.
		/// </summary>
		public bool AllowStressSubstitution { get; set; } = false;
		public bool IsOffshore { get; set; } = false;
		public PoWCohesionTypes CohesionMethodOfPoW { get; set; }
		public bool IncludePlanesOfWeakness { get; set; } = false;

		/// <summary>
		/// Zone bounds in feet, starting at 0.0 because there is no initializer.
		/// </summary>
		public double ZoneTopDepthFt { get; set; }
		public double ZoneBottomDepthFt { get; set; }

		public bool CorrectForTemp { get; set; } = false;

		/// <summary>
		/// Lithology and shale UCS model selectors, both starting at the enum's zero value.
		/// </summary>
		public LithologyTypes Lithology { get; set; }
		public ShaleUcsTypes ShaleUcsModel { get; set; }

		public BreckelsVanEekelenPpnModel BreckelsAndVanEekelenPpnModel { get; set; }


		/// <summary>
		/// The near-well output flags have no initializer, so they start false, unlike most Enable
		/// flags below.
		/// </summary>
		public bool EnableWellboreNearwellStressHoopMax { get; set; }
		public bool EnableWellboreNearwellStressHoopMin { get; set; }
		public bool EnableWellboreNearwellStressHoopMaxAngle { get; set; }
		public bool EnableWellboreNearwellStressHoopMinAngle { get; set; }
		public bool EnableWellboreNearwellStressS1 { get; set; }
		public bool EnableWellboreNearwellStressS2 { get; set; }
		public bool EnableWellboreNearwellStressS3 { get; set; }
		public bool EnableWellboreNearwellStressRadial { get; set; }
		public bool EnableWellboreNearwellStressAxialMin { get; set; }
		public bool EnableWellboreNearwellStressAxialMax { get; set; }

		/// <summary>
		/// Damage assessment status starts at the WellboreStatus zero value;
		/// EnableDamageAngleAssessment starts false.
		/// </summary>
		public WellboreStatus DamageAssessmentStatus { get; set; }

		public bool EnableDamageAngleAssessment { get; set; } = false;

		/// <summary>
		/// Flags for the open and cased Cbhp, Cdp and LF values all start false.
		/// </summary>
		public bool EnableOpenCbhp { get; set; }
		public bool EnableCasedCbhp0 { get; set; }
		public bool EnableCasedCbhp10 { get; set; }
		public bool EnableCasedCbhp20 { get; set; }
		public bool EnableCasedCbhp30 { get; set; }
		public bool EnableCasedCbhp40 { get; set; }
		public bool EnableCasedCbhp50 { get; set; }
		public bool EnableCasedCbhp60 { get; set; }
		public bool EnableCasedCbhp70 { get; set; }
		public bool EnableCasedCbhp80 { get; set; }
		public bool EnableCasedCbhp90 { get; set; }

		public bool EnableOpenCdp { get; set; }
		public bool EnableCasedCdp0 { get; set; }
		public bool EnableCasedCdp10 { get; set; }
		public bool EnableCasedCdp20 { get; set; }
		public bool EnableCasedCdp30 { get; set; }
		public bool EnableCasedCdp40 { get; set; }
		public bool EnableCasedCdp50 { get; set; }
		public bool EnableCasedCdp60 { get; set; }
		public bool EnableCasedCdp70 { get; set; }
		public bool EnableCasedCdp80 { get; set; }
		public bool EnableCasedCdp90 { get; set; }

		public bool EnableOpenLF { get; set; }
		public bool EnableCasedLF0 { get; set; }
		public bool EnableCasedLF10 { get; set; }
		public bool EnableCasedLF20 { get; set; }
		public bool EnableCasedLF30 { get; set; }
		public bool EnableCasedLF40 { get; set; }
		public bool EnableCasedLF50 { get; set; }
		public bool EnableCasedLF60 { get; set; }
		public bool EnableCasedLF70 { get; set; }
		public bool EnableCasedLF80 { get; set; }
		public bool EnableCasedLF90 { get; set; }
		/// <summary>
		/// Starts false, like the Cbhp, Cdp and LF flags above, unlike the strength flags below.
		/// </summary>
		public bool EnableSandPitResultFlag { get; set; } = false;

		/// <summary>
		/// All strength, modulus, stress, friction angle, wellbore and density flags from here on
		/// start true.
		/// </summary>
		public bool EnableSandSardaNphi { get; set; } = true;
		public bool EnableSandSardaPhi { get; set; } = true;
		public bool EnableSandFormelNphi { get; set; } = true;
		public bool EnableSandFormelPhi { get; set; } = true;
		public bool EnableSandFormelDt { get; set; } = true;
		public bool EnableSandModifiedVernik { get; set; } = true;
		public bool EnableSandVernik { get; set; } = true;
		public bool EnableSandCoatesDenoo { get; set; } = true;

		public bool EnableShaleChangGom { get; set; } = true;
		public bool EnableShaleChangGlobal { get; set; } = true;
		public bool EnableShaleChangHighPhi { get; set; } = true;
		public bool EnableShaleLashkaripourDusseault { get; set; } = true;
		public bool EnableShaleLalUcs { get; set; } = true;
		public bool EnableShaleHorsrudDt { get; set; } = true;
		public bool EnableShaleHorsrudPhi { get; set; } = true;
		public bool EnableShaleHorsrudYoungs { get; set; } = true;

		public bool EnableCarbonateGolurevRabinovich { get; set; } = true;
		public bool EnableCarbonateChangLimestone1 { get; set; } = true;
		public bool EnableCarbonateChangLimestone2 { get; set; } = true;
		public bool EnableCarbonateMilitzerStoll { get; set; } = true;
		public bool EnableCarbonateRzhewski { get; set; } = true;

		public bool EnableDolomiteChangDolomite { get; set; } = true;

		public bool EnableUcs { get; set; } = true;

		public bool EnableTwcGeneric { get; set; } = true;
		public bool EnableTwcVeeken { get; set; } = true;

		public bool EnableTwc { get; set; } = true;

		public bool EnableT0 { get; set; } = true;

		public bool EnableDynamicEc { get; set; } = true;
		public bool EnableDynamicShearModulus { get; set; } = true;
		public bool EnableDynamicBulkModulus { get; set; } = true;
		public bool EnableDynamicPoisson { get; set; } = true;
		public bool EnableDynamicYoungsModulus { get; set; } = true;

		public bool EnableStaticLacyYoungsSand { get; set; } = true;
		public bool EnableStaticLacyYoungsShale { get; set; } = true;
		public bool EnableStaticLacyYoungsMixed { get; set; } = true;
		public bool EnableStaticMMYoungs { get; set; } = true;
		public bool EnableStaticGenericYoungs { get; set; } = true;
		public bool EnableStaticPoisson { get; set; } = true;
		public bool EnableStaticBulkModulus { get; set; } = true;
		public bool EnableStaticShearModulus { get; set; } = true;
		public bool EnableStaticYoungs { get; set; } = true;

		public bool EnableCompressibilityDynamicBulk { get; set; } = true;
		public bool EnableCompressibilityStaticBulk { get; set; } = true;
		public bool EnableCompressibilityDynamicBiot { get; set; } = true;
		public bool EnableCompressibilityDynamicUniaxial { get; set; } = true;
		public bool EnableCompressibilityDynamicUniaxialRaaen { get; set; } = true;
		public bool EnableCompressibilityStaticUniaxial { get; set; } = true;
		public bool EnableCompressibilityStaticUniaxialRaaen { get; set; } = true;
		public bool EnableCompressibilityStaticBiot { get; set; } = true;

		public bool EnableMinHorizStressEaton { get; set; } = true;
		public bool EnableMinHorizStressAnderson { get; set; } = true;
		public bool EnableMinHorizStressMattKelly { get; set; } = true;
		public bool EnableMinHorizStressBreckels { get; set; } = true;
		public bool EnableMinHorizStressDaines { get; set; } = true;
		public bool EnableMinHorizStressTectonicStrain { get; set; } = true;

		public bool EnableMaxHorizStress { get; set; } = true;

		public bool EnableVerticalStress { get; set; } = true;

		public bool EnableFrictionAngleOut { get; set; } = true;
		public bool EnableFrictionAngleSonicLal { get; set; } = true;
		public bool EnableFrictionAnglePorosityWeingarten1995 { get; set; } = true;
		public bool EnableFrictionAnglePorosityPerkins1988 { get; set; } = true;
		public bool EnableFrictionAngleVClayPlumb1994 { get; set; } = true;
		public bool EnableFrictionAngleVClaySandstones { get; set; } = true;
		public bool EnableFrictionAngleHorsrud { get; set; } = true;

		public bool EnableWellborePlotSHMinGrad { get; set; } = true;
		public bool EnableWellborePlotSHMaxGrad { get; set; } = true;
		public bool EnableWellborePlotSVGrad { get; set; } = true;
		public bool EnableWellborePlotPPGrad { get; set; } = true;

		public bool EnableShearBreakoutPressure { get; set; } = true;
		public bool EnableShearBreakoutGrad { get; set; } = true;

		public bool EnableWellborePlannedMudweight { get; set; } = true;

		public bool EnableWellboreFractureGradientPpg { get; set; } = true;
		public bool EnableWellboreFractureGradientSectionMinimumPpg { get; set; } = true;

		public bool EnableShearMudweightAllowedBreakout { get; set; } = true;
		public bool EnableShearDamageAtPlannedMudweight { get; set; } = true;
		public bool EnableShearMaxAllowedDamage { get; set; } = true;

		public bool EnableInputsFlag { get; set; } = true;
		public bool EnableResultsFlag { get; set; } = true;
		public bool EnableDamageInitiationFlag { get; set; } = true;
		public bool EnableDamageAngle { get; set; } = true;

		public bool EnableDensityEstimationRHOB_Gard_Power { get; set; } = true;
		public bool EnableDensityEstimationRHOB_Agip_C { get; set; } = true;
		public bool EnableDensityEstimationRHOB_Agip_U { get; set; } = true;
		public bool EnableDensityEstimationRHOB_Lind { get; set; } = true;
		public bool EnableDensityEstimationRHOB_Alb_Illite { get; set; } = true;
		public bool EnableDensityEstimationRHOB_Alb_Smectite { get; set; } = true;
		public bool EnableDensityEstimationVol_Smectite_Alb { get; set; } = true;
		public bool EnableDensityEstimationRHOB_Alb_SI { get; set; } = true;
		public bool EnableDensityEstimationRHOB_Gard_Gen { get; set; } = true;
		public bool EnableFractureFaultStress { get; set; } = true;

		/// <summary>
		/// Only sets flags to true and never clears any. EnableStaticLacyYoungsShale,
		/// EnableStaticLacyYoungsMixed, EnableStaticBulkModulus, EnableStaticShearModulus and
		/// EnableCompressibilityStaticUniaxialRaaen are not assigned here and keep their current
		/// values.
		/// </summary>
		public void EnableAllElasticModuliOutputs()
		{
			EnableDynamicEc = true;
			EnableDynamicShearModulus = true;
			EnableDynamicBulkModulus = true;
			EnableDynamicPoisson = true;
			EnableDynamicYoungsModulus = true;

			EnableStaticLacyYoungsSand = true;
			EnableStaticMMYoungs = true;
			EnableStaticGenericYoungs = true;
			EnableStaticPoisson = true;
			EnableStaticYoungs = true;

			EnableCompressibilityDynamicBulk = true;
			EnableCompressibilityStaticBulk = true;
			EnableCompressibilityDynamicBiot = true;
			EnableCompressibilityStaticBiot = true;
			EnableCompressibilityDynamicUniaxial = true;
			EnableCompressibilityDynamicUniaxialRaaen = true;
			EnableCompressibilityStaticUniaxial = true;
		}

		/// <summary>
		/// Sets the eight sand UCS flags and the UCS and TWC flags to true. Shale, carbonate and
		/// dolomite strength flags are left unchanged.
		/// </summary>
		public void EnableAllSandStrengthOutputs()
		{
			EnableSandSardaNphi = true;
			EnableSandFormelNphi = true;
			EnableSandSardaPhi = true;
			EnableSandFormelPhi = true;
			EnableSandFormelDt = true;
			EnableSandModifiedVernik = true;
			EnableSandVernik = true;
			EnableSandCoatesDenoo = true;
			EnableUcs = true;
			EnableTwcGeneric = true;
			EnableTwcVeeken = true;
			EnableTwc = true;
		}

		/// <summary>
		/// Creates the wellbore inputs and the two privately settable objects, and resets the
		/// damage-angle slots to NaN. Any non-NaN value must come from later assignment.
		/// </summary>
		public GeomechanicsData()
		{
			// Without this loop the slots would read 0.0, which looks like a real result.
			for (int i = 0; i < _damageAngleResults.Length; i++)
			{
				_damageAngleResults[i] = double.NaN;
			}

			// PorePressurePlannedMudweight and ResistivityCorrection cannot be assigned from
			// outside, so they are created here.
			WellboreCalculationInputs = new WellboreStabilityCalculationValues();
			PorePressurePlannedMudweight = new PlannedMudweight();
			ResistivityCorrection = new ResistivityCorrectionData();
		}

		/// <summary>
		/// Converts Deviation from the unit named by DeviationUnit to degrees, then applies the
		/// selected model. If DeviationUnit names degrees, a Deviation of 30 passes through as 30,
		/// and NinetyDegreesLessDeviation then gives 60.
		/// </summary>
		public double GetAllowedBreakoutAngleDeg()
		{
			Unit degreeUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.AngularDegree);
			double deviationDegrees = UnitCatalogue.GetUnit(DeviationUnit).ToUnit(degreeUnit, Deviation);

			return GetAllowedBreakoutAngleDeg(deviationDegrees);
		}

		/// <summary>
		/// Returns NaN for any model value not listed, and also when the selected source is NaN.
		/// </summary>
		public double GetAllowedBreakoutAngleDeg(double deviationDegrees)
		{
			double allowedBreakoutAngleDsg = double.NaN;

			switch (MaxAllowableBreakoutModel)
			{
				// Uses the absolute deviation and floors the result at zero: -30 gives 60, and 120
				// gives 90 - 120 = -30, which becomes 0. Math.Max returns NaN when deviation is
				// NaN.
				case MaximumAllowableBreakoutModels.NinetyDegreesLessDeviation:
					allowedBreakoutAngleDsg = Math.Max(0.0, 90.0 - Math.Abs(deviationDegrees));
					break;
				// Fixed at 60 degrees whatever the deviation.
				case MaximumAllowableBreakoutModels.SixtyDegrees:
					allowedBreakoutAngleDsg = 60.0;
					break;
				// Returns the stored parameter unchanged, with no range check, so NaN or values
				// above 180 pass straight through.
				case MaximumAllowableBreakoutModels.UserParam:
					allowedBreakoutAngleDsg = MaxAllowableBreakoutDeg;
					break;
				// Leaves the NaN initial value as the result.
				default:
					break;
			}

			return allowedBreakoutAngleDsg;
		}

		/// <summary>
		/// Takes the angle from the parameterless overload, so it depends on Deviation,
		/// DeviationUnit and the selected model in the same way.
		/// </summary>
		public double GetAllowedBreakoutPercentage()
		{
			double allowedBreakoutAngleDsg = GetAllowedBreakoutAngleDeg();

			return GetAllowedBreakoutPercentage(allowedBreakoutAngleDsg);
		}

		/// <summary>
		/// Expresses the angle as a share of 180 degrees, with no clamping: 60 gives about 33.33,
		/// 90 gives 50, and NaN stays NaN.
		/// </summary>
		public double GetAllowedBreakoutPercentage(double allowedBreakoutAngleDeg)
		{
			return allowedBreakoutAngleDeg / 180.0 * 100.0;
		}
	}
}
