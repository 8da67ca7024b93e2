using System;
using System.Collections.Generic;
using PRIRORA.Common.WellboreStability.Data;
using PRIRORA.Common.WellboreStability.Data.Enums;

namespace PRIRORA.Common.WellboreStability.Engine
{
    /// <summary>
    /// The wellbore stability engine that the geomechanics service loads by name and calls
    /// through static methods: mud weight sensitivities, damage (breakout width) against mud
    /// weight, near-wellbore stresses, stress polygon failure lines, trajectory grids, Mohr
    /// circles and the proximity to failure of fracture planes. Pressures go out in psi (the
    /// service converts them by the true vertical depth), trajectory grids in ppg. Inputs that
    /// lack a stress, the pore pressure, a direction or a rock property give null.
    /// </summary>
    public class WellboreStabilityProcessor
    {
        private const double DegreesToRadians = Math.PI / 180.0;

        /// <summary>psi/ft of a 1 ppg fluid column, the factor of the ppg unit of FENVITEC.IP.Units.</summary>
        private const double PsiPerFtPerPpg = 0.0519480519;

        /// <summary>Pore pressure sweeps start at the fresh water gradient (ppg).</summary>
        private const double HydrostaticPpg = 8.33;

        #region Sensitivities

        /// <summary>
        /// Mud pressure (psi) against the swept input over its default range: deviation 0 to 90
        /// degrees by 5, azimuth 0 to 360 by 10, pore pressure from hydrostatic to the minimum
        /// horizontal stress by 0.25 ppg, any other input from half to one and a half times its
        /// value in 20 steps. The HFG models give the fracture initiation pressure, the others the
        /// least mud pressure that keeps the breakout within the allowed width.
        /// </summary>
        public static Dictionary<double, double> CalculateWellboreSensitivity(SingleDepthWellboreInputData inputs, WellboreSensitivityModel model, WellboreSensitivityPlotType plotType)
        {
            if (!WellboreWall.HasRequiredInputs(inputs))
                return null;
            double minimum, maximum, step;
            switch (model)
            {
                case WellboreSensitivityModel.Deviation:
                case WellboreSensitivityModel.DeviationHFG:
                    minimum = 0; maximum = 90; step = 5;
                    break;
                case WellboreSensitivityModel.Azimuth:
                case WellboreSensitivityModel.AzimuthHFG:
                case WellboreSensitivityModel.MaximumHorizontalStressAzimuth:
                    minimum = 0; maximum = 360; step = 10;
                    break;
                case WellboreSensitivityModel.PorePressure:
                    minimum = HydrostaticPpg; maximum = ToPpg(inputs.MinHorizontalStressPsi, inputs); step = 0.25;
                    break;
                default:
                    var swept = Sweep(model);
                    double value = swept.ToKey(inputs, swept.Get(inputs));
                    minimum = value / 2; maximum = value * 1.5; step = value / 20;
                    break;
            }
            return CalculateWellboreSensitivity(inputs, model, minimum, maximum, step, plotType);
        }

        /// <summary>
        /// Mud pressure (psi) against the swept input from minimum to maximum by step. Keys are
        /// in the input's plotting unit: angles in degrees, stresses and pore pressure in ppg,
        /// strengths in psi. The inputs are restored afterwards.
        /// </summary>
        public static Dictionary<double, double> CalculateWellboreSensitivity(SingleDepthWellboreInputData inputs, WellboreSensitivityModel model, double minimum, double maximum, double step, WellboreSensitivityPlotType plotType)
        {
            if (!WellboreWall.HasRequiredInputs(inputs) || !(step > 0))
                return null;
            bool fractureGradient = model == WellboreSensitivityModel.AzimuthHFG || model == WellboreSensitivityModel.DeviationHFG;
            var sweep = Sweep(model);
            double original = sweep.Get(inputs);
            var result = new Dictionary<double, double>();
            try
            {
                for (int i = 0; minimum + i * step <= maximum + step * 1e-9; i++)
                {
                    double key = Math.Round(minimum + i * step, 9);
                    sweep.Set(inputs, sweep.FromKey(inputs, key));
                    var wall = new WellboreWall(inputs, plotType);
                    result[key] = fractureGradient ? wall.FractureInitiationPressurePsi() : wall.RequiredMudPressurePsi(AllowedBreakoutDeg(inputs));
                }
            }
            finally
            {
                sweep.Set(inputs, original);
            }
            return result;
        }

        /// <summary>
        /// Least mud pressure (psi) for each allowed breakout width (degrees) from 0 to 90 by
        /// stepDeg, the intact rock and, for the anisotropic failure model, the planes of weakness.
        /// </summary>
        public static Dictionary<double, double> CalculateWellboreDamage(SingleDepthWellboreInputData inputs, double stepDeg)
        {
            if (!WellboreWall.HasRequiredInputs(inputs) || !(stepDeg > 0))
                return null;
            var wall = new WellboreWall(inputs, FailureMode(inputs));
            var result = new Dictionary<double, double>();
            for (double width = 0; width <= 90 + 1e-9; width += stepDeg)
                result[width] = wall.RequiredMudPressurePsi(width);
            return result;
        }

        #endregion

        #region Near-wellbore stresses

        /// <summary>
        /// Effective "Axial", "Radial" and "Hoop" stress (psi) at the wall against the angle from
        /// the high side (0 to 360 by 5 degrees), at the planned mud pressure.
        /// </summary>
        public static Dictionary<string, Dictionary<double, double>> CalculateLocalWellStress(SingleDepthWellboreInputData inputs)
        {
            if (!WellboreWall.HasRequiredInputs(inputs))
                return null;
            var wall = new WellboreWall(inputs, WellboreSensitivityPlotType.Isotropic);
            double mudPressure = PlannedMudPressurePsi(inputs);
            var axial = new Dictionary<double, double>();
            var radial = new Dictionary<double, double>();
            var hoop = new Dictionary<double, double>();
            for (int angle = 0; angle <= 360; angle += 5)
            {
                double r, h, a, shear;
                wall.StressesAt(angle, mudPressure, out r, out h, out a, out shear);
                axial[angle] = a;
                radial[angle] = r;
                hoop[angle] = h;
            }
            return new Dictionary<string, Dictionary<double, double>> { { "Axial", axial }, { "Radial", radial }, { "Hoop", hoop } };
        }

        #endregion

        #region Stress polygon

        /// <summary>
        /// The shear failure line of the stress polygon: for points minimum horizontal stresses
        /// spread evenly from minimumPsi to maximumPsi, the maximum horizontal stress (psi) at
        /// which the breakout at the planned mud pressure grows wider than breakoutAngleDeg. NaN
        /// where no stress up to maximumPsi does.
        /// </summary>
        public static double[] CalculateShearFailure(SingleDepthWellboreInputData inputs, double minimumPsi, double maximumPsi, double breakoutAngleDeg, double ucsPsi, double ucsMultiplier, double frictionAngleDeg, int points)
        {
            double mudPressure = PlannedMudPressurePsi(inputs);
            return FailureLine(inputs, minimumPsi, maximumPsi, ucsPsi, ucsMultiplier, frictionAngleDeg, points,
                wall => wall.BreakoutWidthDeg(mudPressure, breakoutAngleDeg) > breakoutAngleDeg);
        }

        /// <summary>
        /// The tensile failure line of the stress polygon: the maximum horizontal stress (psi) at
        /// which the wall at the planned mud pressure cracks under the tensile strength.
        /// </summary>
        public static double[] CalculateTensileFailure(SingleDepthWellboreInputData inputs, double minimumPsi, double maximumPsi, double tensileStrengthPsi, double ucsPsi, double ucsMultiplier, double frictionAngleDeg, int points)
        {
            double mudPressure = PlannedMudPressurePsi(inputs);
            double tensileStrength = WellboreWall.OrDefault(tensileStrengthPsi, 0.0);
            return FailureLine(inputs, minimumPsi, maximumPsi, ucsPsi, ucsMultiplier, frictionAngleDeg, points,
                wall => wall.LeastWallStress(mudPressure) <= -tensileStrength);
        }

        private static double[] FailureLine(SingleDepthWellboreInputData inputs, double minimumPsi, double maximumPsi, double ucsPsi, double ucsMultiplier, double frictionAngleDeg, int points, Func<WellboreWall, bool> fails)
        {
            if (points < 2)
                return null;
            double savedMax = inputs.MaxHorizontalStressPsi, savedMin = inputs.MinHorizontalStressPsi;
            double savedUcs = inputs.UnconfinedCompressiveStrengthPsi, savedMultiplier = inputs.UnconfinedCompressiveStrengthMultiplier, savedFriction = inputs.FrictionAngleDeg;
            var line = new double[points];
            try
            {
                inputs.UnconfinedCompressiveStrengthPsi = ucsPsi;
                inputs.UnconfinedCompressiveStrengthMultiplier = ucsMultiplier;
                inputs.FrictionAngleDeg = frictionAngleDeg;
                for (int i = 0; i < points; i++)
                {
                    double minimumHorizontal = minimumPsi + i * (maximumPsi - minimumPsi) / (points - 1);
                    inputs.MinHorizontalStressPsi = minimumHorizontal;
                    Func<double, bool> failsAt = maximumHorizontal =>
                    {
                        inputs.MaxHorizontalStressPsi = maximumHorizontal;
                        return WellboreWall.HasRequiredInputs(inputs) && fails(new WellboreWall(inputs, FailureMode(inputs)));
                    };
                    if (failsAt(minimumHorizontal))
                        line[i] = minimumHorizontal;
                    else if (!failsAt(maximumPsi))
                        line[i] = double.NaN;
                    else
                        line[i] = WellboreWall.Bisect(minimumHorizontal, maximumPsi, failsAt);
                }
            }
            finally
            {
                inputs.MaxHorizontalStressPsi = savedMax;
                inputs.MinHorizontalStressPsi = savedMin;
                inputs.UnconfinedCompressiveStrengthPsi = savedUcs;
                inputs.UnconfinedCompressiveStrengthMultiplier = savedMultiplier;
                inputs.FrictionAngleDeg = savedFriction;
            }
            return line;
        }

        #endregion

        #region Trajectory

        /// <summary>
        /// Least mud weight (ppg) keeping the breakout within the allowed width, for well
        /// azimuths 0 to 360 by azimuthStepDeg (rows) and deviations 0 to 90 by
        /// inclinationStepDeg (columns). The inputs keep their trajectory.
        /// </summary>
        public static double[,] CalculateTrajectoryEMWSensitivityArray(SingleDepthWellboreInputData inputs, double azimuthStepDeg, double inclinationStepDeg, WellboreSensitivityPlotType plotType)
        {
            double allowed = AllowedBreakoutDeg(inputs);
            return TrajectoryGrid(inputs, azimuthStepDeg, inclinationStepDeg, plotType, wall => wall.RequiredMudPressurePsi(allowed));
        }

        /// <summary>Fracture initiation gradient (ppg) on the same grid of well trajectories.</summary>
        public static double[,] CalculateTrajectoryHFGSensitivity(SingleDepthWellboreInputData inputs, double azimuthStepDeg, double inclinationStepDeg)
        {
            return TrajectoryGrid(inputs, azimuthStepDeg, inclinationStepDeg, WellboreSensitivityPlotType.Isotropic, wall => wall.FractureInitiationPressurePsi());
        }

        private static double[,] TrajectoryGrid(SingleDepthWellboreInputData inputs, double azimuthStepDeg, double inclinationStepDeg, WellboreSensitivityPlotType plotType, Func<WellboreWall, double> pressure)
        {
            if (!WellboreWall.HasRequiredInputs(inputs) || !(azimuthStepDeg > 0) || !(inclinationStepDeg > 0))
                return null;
            double savedAzimuth = inputs.AzimuthRad, savedDeviation = inputs.DeviationRad;
            int rows = (int)Math.Floor(360 / azimuthStepDeg + 1e-9) + 1, columns = (int)Math.Floor(90 / inclinationStepDeg + 1e-9) + 1;
            var grid = new double[rows, columns];
            try
            {
                for (int i = 0; i < rows; i++)
                    for (int j = 0; j < columns; j++)
                    {
                        inputs.AzimuthRad = i * azimuthStepDeg * DegreesToRadians;
                        inputs.DeviationRad = j * inclinationStepDeg * DegreesToRadians;
                        grid[i, j] = ToPpg(pressure(new WellboreWall(inputs, plotType)), inputs);
                    }
            }
            finally
            {
                inputs.AzimuthRad = savedAzimuth;
                inputs.DeviationRad = savedDeviation;
            }
            return grid;
        }

        #endregion

        #region Mohr circles and fracture planes

        /// <summary>
        /// The Mohr circles of the effective principal stresses: "MohrCircle1" between the
        /// greatest and least, "MohrCircle2" between the greatest and intermediate, "MohrCircle3"
        /// between the intermediate and least, each as shear stress against normal stress. Also
        /// sets the stresses, the greatest effective stress and the greatest shear of the data.
        /// </summary>
        public static Dictionary<string, Dictionary<double, double>> CalculateMohrPlotSeries(MohrCircleData data)
        {
            var inputs = data.Inputs;
            double biot = WellboreWall.OrDefault(data.BiotAlphaFactor, WellboreWall.OrDefault(inputs.BiotFactor, 1.0));
            double[] principal = { inputs.VerticalStressPsi, inputs.MaxHorizontalStressPsi, inputs.MinHorizontalStressPsi };
            for (int i = 0; i < 3; i++)
                principal[i] -= biot * inputs.PorePressurePsi;
            Array.Sort(principal);
            double s1 = principal[2], s2 = principal[1], s3 = principal[0];

            data.VerticalStress = inputs.VerticalStressPsi;
            data.MaxHorizontalStress = inputs.MaxHorizontalStressPsi;
            data.MinHorizontalStress = inputs.MinHorizontalStressPsi;
            data.MaxEffectiveStress = s1;
            data.MaxShearStress = (s1 - s3) / 2;

            var circle = new PoWMohrCoulombData();
            return new Dictionary<string, Dictionary<double, double>>
            {
                { MohrCircleData.Mohrcircle1, ToSeries(circle.CalculateMohrCoulombValues(s1, s3)) },
                { MohrCircleData.Mohrcircle2, ToSeries(circle.CalculateMohrCoulombValues(s1, s2)) },
                { MohrCircleData.Mohrcircle3, ToSeries(circle.CalculateMohrCoulombValues(s2, s3)) }
            };
        }

        private static Dictionary<double, double> ToSeries(List<PrecisePoint> points)
        {
            var series = new Dictionary<double, double>();
            foreach (var point in points)
            {
                if (!series.ContainsKey(point.X))
                    series.Add(point.X, point.Y);
            }
            return series;
        }

        /// <summary>
        /// The failure line of the fault or fracture: shear strength = cohesion + tan(friction
        /// angle) x normal effective stress, from zero to the greatest effective stress.
        /// </summary>
        public static List<PrecisePoint> CalculateFaultFailureSeries(MohrCircleData data)
        {
            double cohesion = WellboreWall.OrDefault(data.CohesionFractureFault, 0.0);
            double slope = Math.Tan(data.FrictionAngleFracture * DegreesToRadians);
            double end = data.MaxEffectiveStress;
            return new List<PrecisePoint> { new PrecisePoint(0, cohesion), new PrecisePoint(end, cohesion + slope * end) };
        }

        /// <summary>
        /// Proximity to failure of fracture planes: shear stress over shear strength (1 or more
        /// is critically stressed) for each orientation of the grid (see PlaneGrid).
        /// </summary>
        public static double[,] CalculateProximityToFailureStressRatioValues(CriticallyStressedFractureData inputs, double azimuthStepDeg, double inclinationStepDeg, FractureFaultPlotType plotType)
        {
            return PlaneGrid(inputs, azimuthStepDeg, inclinationStepDeg, plotType, (normal, shear, cohesion, friction, biot) =>
            {
                double strength = cohesion + friction * normal;
                return strength > 0 ? shear / strength : double.PositiveInfinity;
            });
        }

        /// <summary>
        /// Critical pore pressure change (psi) of fracture planes: the injection that brings each
        /// plane of the grid to slip; negative where the plane is already critically stressed.
        /// </summary>
        public static double[,] CalculateCriticalInjectionDrawdownValues(CriticallyStressedFractureData inputs, double azimuthStepDeg, double inclinationStepDeg, FractureFaultPlotType plotType)
        {
            return PlaneGrid(inputs, azimuthStepDeg, inclinationStepDeg, plotType,
                (normal, shear, cohesion, friction, biot) => (cohesion + friction * normal - shear) / (friction * biot));
        }

        /// <summary>
        /// Rows step the azimuth from 0 to 360, columns the inclination from 0 to 90. For Planes
        /// they are the dip azimuth and dip of the plane, for Poles the trend and plunge of its
        /// normal. Each cell gets value(normal effective stress, shear stress, cohesion, friction
        /// coefficient, Biot factor) for the stresses of the fracture/fault data.
        /// </summary>
        private static double[,] PlaneGrid(CriticallyStressedFractureData data, double azimuthStepDeg, double inclinationStepDeg, FractureFaultPlotType plotType, Func<double, double, double, double, double, double> value)
        {
            if (data == null || double.IsNaN(data.FractureFaultVerticalStress + data.FractureFaultMaxHorzStress + data.FractureFaultMinHorzStress
                + data.FractureFaultMaxHorzStressDirection + data.FractureFaultPorePressure + data.FractureFaultFrictionAngle)
                || !(azimuthStepDeg > 0) || !(inclinationStepDeg > 0))
                return null;
            double biot = WellboreWall.OrDefault(data.Inputs == null ? double.NaN : data.Inputs.BiotFactor, 1.0);
            double cohesion = WellboreWall.OrDefault(data.FractureFaultCohesionFracture, 0.0);
            double friction = Math.Tan(data.FractureFaultFrictionAngle * DegreesToRadians);
            double a = data.FractureFaultMaxHorzStressDirection * DegreesToRadians;
            double ca = Math.Cos(a), sa = Math.Sin(a), sH = data.FractureFaultMaxHorzStress, sh = data.FractureFaultMinHorzStress;
            double snn = sH * ca * ca + sh * sa * sa, see = sH * sa * sa + sh * ca * ca, sne = (sH - sh) * ca * sa, szz = data.FractureFaultVerticalStress;

            int rows = (int)Math.Floor(360 / azimuthStepDeg + 1e-9) + 1, columns = (int)Math.Floor(90 / inclinationStepDeg + 1e-9) + 1;
            var grid = new double[rows, columns];
            for (int i = 0; i < rows; i++)
                for (int j = 0; j < columns; j++)
                {
                    double azimuth = i * azimuthStepDeg, inclination = j * inclinationStepDeg;
                    double dipAzimuth = plotType == FractureFaultPlotType.Poles ? azimuth + 180 : azimuth;
                    double dip = plotType == FractureFaultPlotType.Poles ? 90 - inclination : inclination;
                    double n1 = Math.Sin(dip * DegreesToRadians) * Math.Cos(dipAzimuth * DegreesToRadians);
                    double n2 = Math.Sin(dip * DegreesToRadians) * Math.Sin(dipAzimuth * DegreesToRadians);
                    double n3 = Math.Cos(dip * DegreesToRadians);
                    double t1 = snn * n1 + sne * n2, t2 = sne * n1 + see * n2, t3 = szz * n3;
                    double normal = t1 * n1 + t2 * n2 + t3 * n3;
                    double shear = Math.Sqrt(Math.Max(0.0, t1 * t1 + t2 * t2 + t3 * t3 - normal * normal));
                    grid[i, j] = value(normal - biot * data.FractureFaultPorePressure, shear, cohesion, friction, biot);
                }
            return grid;
        }

        #endregion

        #region Helpers

        private static WellboreSensitivityPlotType FailureMode(SingleDepthWellboreInputData inputs)
        {
            return inputs.FailureModel == ShearFailureCriteria.Anisotropic ? WellboreSensitivityPlotType.Combined : WellboreSensitivityPlotType.Isotropic;
        }

        private static double AllowedBreakoutDeg(SingleDepthWellboreInputData inputs)
        {
            return WellboreWall.OrDefault(inputs.MaxAllowableBreakoutDeg, 0.0);
        }

        /// <summary>The planned mud pressure, from the planned mud weight when it is not set, else the pore pressure.</summary>
        private static double PlannedMudPressurePsi(SingleDepthWellboreInputData inputs)
        {
            if (!double.IsNaN(inputs.WellborePlannedMudweightParamPsi))
                return inputs.WellborePlannedMudweightParamPsi;
            if (!double.IsNaN(inputs.MudweightPlannedOrActualPpg))
                return FromPpg(inputs.MudweightPlannedOrActualPpg, inputs);
            return inputs.PorePressurePsi;
        }

        private static double ToPpg(double psi, SingleDepthWellboreInputData inputs)
        {
            return psi / inputs.TrueVerticalDepthFt / PsiPerFtPerPpg;
        }

        private static double FromPpg(double ppg, SingleDepthWellboreInputData inputs)
        {
            return ppg * PsiPerFtPerPpg * inputs.TrueVerticalDepthFt;
        }

        /// <summary>
        /// How a sensitivity model reads and sets its input (in psi and radians), and the unit of
        /// its keys: degrees for angles, ppg for stresses and pore pressure, else the input's own.
        /// </summary>
        private sealed class SweptInput
        {
            public Func<SingleDepthWellboreInputData, double> Get;
            public Action<SingleDepthWellboreInputData, double> Set;
            public char Unit;

            public double ToKey(SingleDepthWellboreInputData d, double value)
            {
                return Unit == 'a' ? value / DegreesToRadians : Unit == 'p' ? ToPpg(value, d) : value;
            }

            public double FromKey(SingleDepthWellboreInputData d, double key)
            {
                return Unit == 'a' ? key * DegreesToRadians : Unit == 'p' ? FromPpg(key, d) : key;
            }
        }

        private static SweptInput Sweep(WellboreSensitivityModel model)
        {
            switch (model)
            {
                case WellboreSensitivityModel.Deviation:
                case WellboreSensitivityModel.DeviationHFG:
                    return Swept('a', d => d.DeviationRad, (d, v) => d.DeviationRad = v);
                case WellboreSensitivityModel.Azimuth:
                case WellboreSensitivityModel.AzimuthHFG:
                    return Swept('a', d => d.AzimuthRad, (d, v) => d.AzimuthRad = v);
                case WellboreSensitivityModel.MaximumHorizontalStressAzimuth:
                    return Swept('a', d => d.MaxHorizStressAzimuthRad, (d, v) => d.MaxHorizStressAzimuthRad = v);
                case WellboreSensitivityModel.PorePressure:
                    return Swept('p', d => d.PorePressurePsi, (d, v) => d.PorePressurePsi = v);
                case WellboreSensitivityModel.VerticalStress:
                    return Swept('p', d => d.VerticalStressPsi, (d, v) => d.VerticalStressPsi = v);
                case WellboreSensitivityModel.MaximumHorizontalStress:
                    return Swept('p', d => d.MaxHorizontalStressPsi, (d, v) => d.MaxHorizontalStressPsi = v);
                case WellboreSensitivityModel.MinimumHorizontalStress:
                    return Swept('p', d => d.MinHorizontalStressPsi, (d, v) => d.MinHorizontalStressPsi = v);
                case WellboreSensitivityModel.UnconfinedCompressiveStrength:
                    return Swept('v', d => d.UnconfinedCompressiveStrengthPsi, (d, v) => d.UnconfinedCompressiveStrengthPsi = v);
                case WellboreSensitivityModel.TensileStrength:
                    return Swept('v', d => d.T0Psi, (d, v) => d.T0Psi = v);
                case WellboreSensitivityModel.FrictionAngle:
                    return Swept('v', d => d.FrictionAngleDeg, (d, v) => d.FrictionAngleDeg = v);
                case WellboreSensitivityModel.PoissonRatio:
                    return Swept('v', d => d.PoissonRatio, (d, v) => d.PoissonRatio = v);
                case WellboreSensitivityModel.BiotConstant:
                    return Swept('v', d => d.BiotFactor, (d, v) => d.BiotFactor = v);
                case WellboreSensitivityModel.AngleOfDamage:
                    return Swept('v', d => d.MaxAllowableBreakoutDeg, (d, v) => d.MaxAllowableBreakoutDeg = v);
                default:
                    throw new ArgumentOutOfRangeException("model", model, "No wellbore sensitivity for this model.");
            }
        }

        private static SweptInput Swept(char unit, Func<SingleDepthWellboreInputData, double> get, Action<SingleDepthWellboreInputData, double> set)
        {
            return new SweptInput { Unit = unit, Get = get, Set = set };
        }

        #endregion
    }
}
