/*
 * Works out elastic properties of rock from bulk density and compressional and shear sonic
 * slowness, all read from and written back to one GeomechanicsData object. Dynamic moduli come
 * first. Static moduli are then derived from the dynamic Young's modulus through empirical
 * transforms, and bulk, pore, Biot and uniaxial compressibilities follow from those. Each result
 * is written only when its Enable flag is set. Later steps read fields that earlier steps wrote,
 * so a disabled step leaves behind whatever value the field already held, and later steps use that
 * value.
 */
using PRIRORA.Common.Geomechanics.Data;
using System;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    /// <summary>
    /// The elastic modulii calculations suite.
    /// </summary>
    /// <seealso cref="IRockPropertiesCalculationEngine" />
    public class ElasticModuliCalcs : IRockPropertiesCalculationEngine
    {
        /// <summary>
        /// Dynamic moduli are produced in psi, but the static transforms and the compressibilities
        /// work in Mpsi, so dynamic Young's is divided by this factor before it is used there.
        /// </summary>
        private const double MPsiToPsiConversionFactor = 1000000;

        /// <summary>
        /// Runs the calculations suite for Elastic Modulii.
        /// </summary>
        /// <param name="data">The input and output data for the model.</param>
        public void RunCalculations(GeomechanicsData data)
        {
            // This order is required because static moduli read DynamicYoungsPsi and
            // DynamicPoissonRatio, and compressibilities read both the dynamic and the static
            // results.
            CalculateDynamicModuli(data);
            CalculateStaticModuli(data);
            CalculateDynamicAndStaticCompressibilities(data);
        }

        private void CalculateDynamicModuli(GeomechanicsData data)
        {
            if (data.EnableDynamicEc)
            {
                data.DynamicEcPsi = CalculateECPsi(data.DensityGramsPerCC, data.SonicUsPerFt);
            }

            if (data.EnableDynamicShearModulus)
            {
                data.DynamicShearModulusPsi = CalculateShearModulusPsi(data.DensityGramsPerCC, data.ShearSonicUsPerFt);
            }

            if (data.EnableDynamicBulkModulus)
            {
                data.DynamicBulkModulusPsi = CalculateBulkModulusPsi(data.DensityGramsPerCC, data.SonicUsPerFt, data.ShearSonicUsPerFt);
            }

            if (data.EnableDynamicPoisson)
            {
                data.DynamicPoissonRatio = CalculateDynamicPoisson(data.SonicUsPerFt, data.ShearSonicUsPerFt);
            }

            if (data.EnableDynamicYoungsModulus)
            {
                data.DynamicYoungsPsi = CalculateDynamicYoungsPsi(data.DynamicShearModulusPsi, data.DynamicPoissonRatio);
            }
        }

        /// <summary>
        /// Modulus from compressional slowness is 1.34747e10 * rho / dt². For example, rho 2.5 g/cc
        /// and dt 100 us/ft give 1.34747e10 * 2.5 / 10000 = 3.37e6 psi. A zero slowness returns NaN
        /// rather than dividing by zero.
        /// </summary>
        private double CalculateECPsi(double densityGPerCC, double sonicUsPerFt)
        {
            double result = sonicUsPerFt == 0 ? double.NaN
                : 1.34747e10 * densityGPerCC / (sonicUsPerFt * sonicUsPerFt);
            return result;
        }

        private double CalculateShearModulusPsi(double densityGPerCC, double shearSonicUsPerFt)
        {
            double result = shearSonicUsPerFt == 0 ? double.NaN
                : 1.34747e10 * (densityGPerCC / (shearSonicUsPerFt * shearSonicUsPerFt));
            return result;
        }

        /// <summary>
        /// The compressional term minus 4/3 of the shear term gives the bulk modulus. If either
        /// slowness is zero, the result is NaN.
        /// </summary>
        private double CalculateBulkModulusPsi(double densityGPerCC, double sonicUsPerFt, double shearSonicUsPerFt)
        {
            double result = sonicUsPerFt == 0 || shearSonicUsPerFt == 0 ? double.NaN
                : 1.34747e10 * densityGPerCC * ((1.0 / (sonicUsPerFt * sonicUsPerFt)) - (4.0 / (3.0 * shearSonicUsPerFt * shearSonicUsPerFt)));
            return result;
        }

        private double CalculateDynamicPoisson(double sonicUsPerFt, double shearSonicUsPerFt)
        {
            double result = double.NaN;

            // The Poisson formula uses the ratio r = dts/dtc, and it returns NaN when sonic is
            // zero or when the two slownesses are equal, because equal slownesses make r² - 1
            // zero. For example, dtc 100 and dts 180 give r² = 3.24 and (1.62 - 1) / 2.24 = 0.277.
            if (sonicUsPerFt != 0 && shearSonicUsPerFt != sonicUsPerFt)
            {
                double sonicRatio = shearSonicUsPerFt / sonicUsPerFt;
                result = (0.5 * sonicRatio * sonicRatio - 1.0) / (sonicRatio * sonicRatio - 1.0);
            }

            return result;
        }

        private double CalculateDynamicYoungsPsi(double shearModulusPsi, double pois)
        {
            // Young's modulus is E = 2G(1 + v), taken from the shear modulus and Poisson fields as
            // they stand in data. A Poisson ratio of -1 returns NaN.
            double result = pois == -1 ? double.NaN
                : 2.0 * shearModulusPsi * (1 + pois);
            return result;
        }

        private void CalculateStaticModuli(GeomechanicsData data)
        {
            // Dynamic Young's is converted to Mpsi once here and shared by every transform, so a
            // NaN dynamic value makes every transform NaN.
            double dynamicYoungsModulusMpsi = data.DynamicYoungsPsi / MPsiToPsiConversionFactor;

            if (data.EnableStaticLacyYoungsSand)
            {
                data.StaticYoungsLacySandMPsi = CalculateLacySandYoungsModulusMpsi(dynamicYoungsModulusMpsi);
            }

            if (data.EnableStaticLacyYoungsShale)
            {
                data.StaticYoungsLacyShaleMPsi = CalculateLacyShaleYoungsModulusMpsi(dynamicYoungsModulusMpsi);
            }

            if (data.EnableStaticLacyYoungsMixed)
            {
                data.StaticYoungsLacyMixedMPsi = CalculateLacyMixedYoungsModulusMpsi(dynamicYoungsModulusMpsi);
            }

            if (data.EnableStaticMMYoungs)
            {
                data.StaticYoungsMMMPsi = CalculateMAndMYoungsModulusMpsi(dynamicYoungsModulusMpsi);
            }

            if (data.EnableStaticGenericYoungs)
            {
                data.StaticYoungsGenericMPsi = CalculateGenericYoungsModulusMpsi(data.GenericYoungsA, data.GenericYoungsB, data.GenericYoungsC, dynamicYoungsModulusMpsi);
            }

            if (data.EnableStaticPoisson)
            {
                data.StaticPoissonRatio = CalculateStaticPoisson(data.DynamicToStaticPoissonRatioMultiplier, data.DynamicPoissonRatio);
            }

            if (data.EnableStaticYoungs)
            {
                // This only copies a transform result already held in data. If the chosen
                // transform's Enable flag is off, the copied value is whatever the field held
                // before. Any enum value not listed yields NaN.
                switch (data.StaticYoungsTransform)
                {
                    case StaticYoungsModulusTypes.Generic:
                        data.StaticYoungsMPsi = data.StaticYoungsGenericMPsi;
                        break;

                    case StaticYoungsModulusTypes.LacySand:
                        data.StaticYoungsMPsi = data.StaticYoungsLacySandMPsi;
                        break;

                    case StaticYoungsModulusTypes.LacyShale:
                        data.StaticYoungsMPsi = data.StaticYoungsLacyShaleMPsi;
                        break;

                    case StaticYoungsModulusTypes.LacyMixed:
                        data.StaticYoungsMPsi = data.StaticYoungsLacyMixedMPsi;
                        break;

                    case StaticYoungsModulusTypes.M_and_M:
                        data.StaticYoungsMPsi = data.StaticYoungsMMMPsi;
                        break;

                    default:
                        data.StaticYoungsMPsi = double.NaN;
                        break;
                }
            }

            if (data.EnableStaticBulkModulus)
            {
                // Both static moduli stay in Mpsi because they use StaticYoungsMPsi, which is
                // already in Mpsi. For example, E = 2 and v = 0.25 give bulk 2 / 1.5 = 1.333 and
                // shear 2 / 2.5 = 0.8.
                data.StaticBulkModulus = CalculateStaticBulkModulus(data.StaticYoungsMPsi, data.StaticPoissonRatio);
            }

            if (data.EnableStaticShearModulus)
            {
                data.StaticShearModulus = CalculateStaticShearModulus(data.StaticYoungsMPsi, data.StaticPoissonRatio);
            }
        }

        /// <summary>
        /// Lacy transforms are quadratics in dynamic Young's. For the sand transform, 4 Mpsi gives
        /// 0.0293 * 16 + 0.4533 * 4 = 2.28 Mpsi.
        /// </summary>
        private double CalculateLacySandYoungsModulusMpsi(double dynamicYoungsMpsi)
        {
            return 0.0293 * dynamicYoungsMpsi * dynamicYoungsMpsi + 0.4533 * dynamicYoungsMpsi;
        }

        private double CalculateLacyShaleYoungsModulusMpsi(double dynamicYoungsMpsi)
        {
            return 0.0428 * dynamicYoungsMpsi * dynamicYoungsMpsi + 0.2334 * dynamicYoungsMpsi;
        }

        private double CalculateLacyMixedYoungsModulusMpsi(double dynamicYoungsMpsi)
        {
            return 0.0180 * dynamicYoungsMpsi * dynamicYoungsMpsi + 0.4220 * dynamicYoungsMpsi;
        }

        private double CalculateMAndMYoungsModulusMpsi(double dynamicYoungsMpsi)
        {
            return 0.956 * Math.Pow(dynamicYoungsMpsi, 0.69);
        }

        /// <summary>
        /// The generic transform is A * E^B + C, with A, B and C taken from data.
        /// </summary>
        private double CalculateGenericYoungsModulusMpsi(double staticYoungsGenA, double staticYoungsGenB, double staticYoungsGenC, double dynamicYoungsMpsi)
        {
            return staticYoungsGenA * Math.Pow(dynamicYoungsMpsi, staticYoungsGenB) + staticYoungsGenC;
        }

        private double CalculateStaticPoisson(double staticPoissonA, double dynamicPoisson)
        {
            return staticPoissonA * dynamicPoisson;
        }

        private double CalculateStaticBulkModulus(double compositeStaticYoungsModulus, double staticPoisson)
        {
            return compositeStaticYoungsModulus / (3.0 * (1.0 - 2.0 * staticPoisson));
        }

        private double CalculateStaticShearModulus(double compositeStaticYoungsModulus, double staticPoisson)
        {
            return compositeStaticYoungsModulus / (2.0 * (1.0 + staticPoisson));
        }

        private void CalculateDynamicAndStaticCompressibilities(GeomechanicsData data)
        {
            if (data.EnableCompressibilityDynamicBulk)
            {
                double dynamicYoungsModulusMpsi = data.DynamicYoungsPsi / MPsiToPsiConversionFactor;
                // Dynamic Young's is converted to Mpsi here so that dynamic compressibilities
                // share units with the static ones, which come from StaticYoungsMPsi.
                CalculateCompressibilities(data.DynamicPoissonRatio, dynamicYoungsModulusMpsi, data.GrainCompressibility, data.Porosity, out double bulkComp, out double poreComp);
                data.DynamicBulkCompressibility = bulkComp;
                data.DynamicPoreCompressibility = poreComp;
            }

            if (data.EnableCompressibilityStaticBulk)
            {
                CalculateCompressibilities(data.StaticPoissonRatio, data.StaticYoungsMPsi, data.GrainCompressibility, data.Porosity, out double bulkComp, out double poreComp);
                data.StaticBulkCompressibility = bulkComp;
                data.StaticPoreCompressibility = poreComp;
            }

            if (data.EnableCompressibilityDynamicBiot)
            {
                // Biot reads the bulk compressibility fields, so it depends on the blocks above
                // having run first or on values already in data.
                data.CalculatedDynamicBiot = CalculateBiot(data.GrainCompressibility, data.DynamicBulkCompressibility);
            }

            if (data.EnableCompressibilityStaticBiot)
            {
                data.CalculatedStaticBiot = CalculateBiot(data.GrainCompressibility, data.StaticBulkCompressibility);
            }

            if (data.EnableCompressibilityDynamicUniaxial)
            {
                data.DynamicUniaxial = CalculateUniaxialCompressibility(data.DynamicPoreCompressibility, data.CalculatedDynamicBiot, data.DynamicPoissonRatio);
            }

            if (data.EnableCompressibilityDynamicUniaxialRaaen)
            {
                data.DynamicUniaxialRaaen = CalculateUniaxialCompressibilityRaaen(data.DynamicPoreCompressibility, data.CalculatedDynamicBiot, data.DynamicPoissonRatio, data.GrainCompressibility);
            }

            if (data.EnableCompressibilityStaticUniaxial)
            {
                data.StaticUniaxial = CalculateUniaxialCompressibility(data.StaticPoreCompressibility, data.CalculatedStaticBiot, data.StaticPoissonRatio);
            }

            if (data.EnableCompressibilityStaticUniaxialRaaen)
            {
                data.StaticUniaxialRaaen = CalculateUniaxialCompressibilityRaaen(data.StaticPoreCompressibility, data.CalculatedStaticBiot, data.StaticPoissonRatio, data.GrainCompressibility);
            }

            if (data.EnableCompressibilityStaticUniaxial)
            {
                data.StaticUniaxial = CalculateUniaxialCompressibility(data.StaticPoreCompressibility, data.CalculatedStaticBiot, data.StaticPoissonRatio);
            }
        }

        /// <summary>
        /// Bulk compressibility is 3(1 - 2v) / E, and pore compressibility is (bulk - (1 + phi) *
        /// grain) / phi. For example, v 0.25 and E 2 give bulk 0.75, then phi 0.2 and grain 0.03
        /// give (0.75 - 0.036) / 0.2 = 3.57.
        /// </summary>
        private void CalculateCompressibilities(double poisson, double youngsMpsi, double grainCompressibility, double porosity, out double bulk, out double pore)
        {
            // A zero Young's modulus gives NaN bulk, and that NaN also carries into pore unless
            // porosity is zero.
            if (youngsMpsi == 0)
            {
                bulk = double.NaN;
            }
            else
            {
                bulk = 3.0 * (1 - 2 * poisson) / youngsMpsi;
            }

            // Zero porosity would divide by zero, so pore compressibility becomes NaN instead.
            if (porosity == 0)
            {
                pore = double.NaN;
            }
            else
            {
                pore = (bulk - (1 + porosity) * grainCompressibility) / porosity;
            }
        }

        private double CalculateBiot(double grainCompressibility, double bulk)
        {
            // Biot coefficient is 1 - grain / bulk. For example, 1 - 0.03 / 0.75 = 0.96. Zero bulk
            // compressibility gives NaN.
            double result = bulk == 0 ? double.NaN
                : 1.0 - grainCompressibility / bulk;
            return result;
        }

        private double CalculateUniaxialCompressibility(double pore, double biot, double poisson)
        {
            // Uniaxial compressibility is pore * biot * (1 + v) / (3(1 - v)), and v = 1 is
            // rejected because it would zero the denominator. For example, 3.57 * 0.96 * 1.25 /
            // 2.25 = 1.90.
            double result = poisson == 1 ? double.NaN
                : pore * (biot * (1.0 + poisson) / (3.0 * (1.0 - poisson)));
            return result;
        }

        private double CalculateUniaxialCompressibilityRaaen(double comp, double biot, double poisson, double grain)
        {
            double result = double.NaN;

            if (poisson != 1)
            {
                // Evaluation runs left to right, so this is comp - [2(1 - 2v) * biot / (3(1 - v))]
                // * (comp + grain). For example, comp 3.57, biot 0.96, v 0.25 and grain 0.03 give
                // 3.57 - 0.4267 * 3.6 = 2.03.
                result = comp - 2.0 * (1.0 - 2.0 * poisson) * biot / (3.0 * (1.0 - poisson)) * (comp + grain);
            }

            return result;
        }
    }
}
