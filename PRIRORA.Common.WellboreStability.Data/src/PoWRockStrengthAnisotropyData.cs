/*
 * Decides whether the stress at one point on the borehole wall makes a plane of weakness fail in
 * Mohr-Coulomb shear. CalculateWellGeometry must run first on the NearWellboreStressTensorInputs,
 * because the later steps read only its cached sines, cosines and tangents, which default to zero.
 * Calculate then rotates the wall stresses from cylindrical to borehole axes and from there to
 * north-east-down, writing each tensor into inputs. It projects the tensor onto the plane's normal
 * to get the traction, splits that into normal and shear parts, and compares the shear with the
 * plane's strength at that normal stress.
 */
using System;
using PRIRORA.Common.WellboreStability.Data.Enums;

namespace PRIRORA.Common.WellboreStability.Data
{
    public class PoWRockStrengthAnisotropyData
    {
        private const double DEGREES_TO_RADIANS = Math.PI / 180;

        /// <summary>
        /// Converts the angle inputs once into cached trig values; call it again after changing any
        /// well, plane or friction angle, since Calculate does not recompute them.
        /// </summary>
        public static void CalculateWellGeometry(NearWellboreStressTensorInputs inputs)
        {
            double wellDeviationRad = DegreesToRadians(inputs.WellDeviation);
            double wellAzimuthRad = DegreesToRadians(inputs.WellAzimuth);
            inputs.cosRadWellDeviation = Math.Cos(wellDeviationRad);
            inputs.sinRadWellDeviation = Math.Sin(wellDeviationRad);
            inputs.cosRadWellAzimuth = Math.Cos(wellAzimuthRad);
            inputs.sinRadWellAzimuth = Math.Sin(wellAzimuthRad);
            inputs.tanFrictionAngle = Math.Tan(DegreesToRadians(inputs.FrictionAnglePoW));
            // tan(45 + phi/2) in radians; for phi of 30 degrees this is tan 60 ≈ 1.732, the
            // divisor used to turn UCS into cohesion.
            inputs.tanHalfFrictionAnglePlus45 = Math.Tan(DegreesToRadians(45.0) + DegreesToRadians(inputs.FrictionAnglePoW) / 2);

            // Calculate Orientation of Rock Fabric Defects
            inputs.cosRadDipAngleOfPoW = Math.Cos(DegreesToRadians(inputs.DipAngleOfPoW));
            inputs.sinRadDipAngleOfPoW = Math.Sin(DegreesToRadians(inputs.DipAngleOfPoW));
            inputs.cosRadDipAzimuthOfPoW = Math.Cos(DegreesToRadians(inputs.DipAzimuthOfPoW));
            inputs.sinRadDipAzimuthOfPoW = Math.Sin(DegreesToRadians(inputs.DipAzimuthOfPoW));
        }

        /// <summary>
        /// Returns true on failure and also hands back the plane's effective normal stress and
        /// resultant shear. The two transforms must run in this order, because the second reads
        /// stressTensorOrtho as written by the first.
        /// </summary>
        public static bool Calculate(NearWellboreStressTensorInputs inputs, out double normalEffectiveStress, out double shearStress)
        {
            TransformNearWellboreStressTensorFromCylindricalToOrthogonalCoordinates(inputs);
            TransformNearWellboreOrthogonalStressTensorToGlobalNorthEastDownCoordinates(inputs);

            // Calculate Traction Stress on Planes of Weakness
            double pN;
            double pE;
            double pZ;
            double cosRadDipAngleOfPoW = inputs.cosRadDipAngleOfPoW;
            double sinRadDipAngleOfPoW = inputs.sinRadDipAngleOfPoW;
            double cosRadDipAzimuthOfPoW = inputs.cosRadDipAzimuthOfPoW;
            double sinRadDipAzimuthOfPoW = inputs.sinRadDipAzimuthOfPoW;
            // pN, pE and pZ form the traction vector: the NED tensor times the plane's unit normal
            // (sin dip · cos dipAz, sin dip · sin dipAz, -cos dip). Example: dip 0 gives the
            // normal (0, 0, -1), so the traction is (-tNZ, -tEZ, -sZZ).
            pN = Calculate_pN(inputs.stressTensorNEV.sNN, inputs.stressTensorNEV.tNE, inputs.stressTensorNEV.tNZ,
                cosRadDipAngleOfPoW, sinRadDipAngleOfPoW, cosRadDipAzimuthOfPoW, sinRadDipAzimuthOfPoW);
            pE = Calculate_pE(inputs.stressTensorNEV.tEN, inputs.stressTensorNEV.sEE, inputs.stressTensorNEV.tEZ,
                cosRadDipAngleOfPoW, sinRadDipAngleOfPoW, cosRadDipAzimuthOfPoW, sinRadDipAzimuthOfPoW);
            pZ = Calculate_pZ(inputs.stressTensorNEV.tZN, inputs.stressTensorNEV.tZE, inputs.stressTensorNEV.sZZ,
                cosRadDipAngleOfPoW, sinRadDipAngleOfPoW, cosRadDipAzimuthOfPoW, sinRadDipAzimuthOfPoW);
            double tractionVectorLength = CalculateTractionVectorLength(pN, pE, pZ);
            // Normal stress is the traction dotted with the same normal; in the dip-0 example it
            // is sZZ.
            normalEffectiveStress = CalculateNormalStress(pN, pE, pZ,
                cosRadDipAngleOfPoW, sinRadDipAngleOfPoW, cosRadDipAzimuthOfPoW, sinRadDipAzimuthOfPoW);
            // Shear is split along the down-dip direction (cos dipAz · cos dip, sin dipAz · cos
            // dip, sin dip) and the horizontal direction (sin dipAz, -cos dipAz, 0), then combined
            // as a vector length; for dip 0 the result is sqrt(tNZ² + tEZ²).
            double shearDipStressVector = CalculateShearDipStressVector(pN, pE, pZ,
                cosRadDipAngleOfPoW, sinRadDipAngleOfPoW, cosRadDipAzimuthOfPoW, sinRadDipAzimuthOfPoW);
            double shearHorizontalStressVector = CalculateShearHorizontalStressVector(pN, pE, pZ,
                cosRadDipAzimuthOfPoW, sinRadDipAzimuthOfPoW);
            shearStress = CalculateShearStress(shearDipStressVector, shearHorizontalStressVector);
            // Strength is taken at the plane's own normal stress, so with a positive
            // tanFrictionAngle a more compressed plane resists more shear.
            double stressAtFailure = CalculateShearStressAtFailureAtNormalEffectiveStress(inputs, normalEffectiveStress);
            bool failureCheck = IsFailure(shearStress, stressAtFailure);
            return failureCheck;
        }

        /// <summary>
        /// Rotates the cylindrical tensor (radial, hoop, axial) about the borehole axis by
        /// CircumferentialWellAngleFromTOC, computing R·S·Rᵀ with R = [[cos, -sin, 0], [sin, cos,
        /// 0], [0, 0, 1]].
        /// </summary>
        public static void TransformNearWellboreStressTensorFromCylindricalToOrthogonalCoordinates(
            NearWellboreStressTensorInputs inputs)
        {
            double circumferentialWellAngleFromTOC = DegreesToRadians(inputs.CircumferentialWellAngleFromTOC);
            double cosTheta = Math.Cos(circumferentialWellAngleFromTOC);
            double sinTheta = Math.Sin(circumferentialWellAngleFromTOC);

            // new01 to new09 are the rows of R·S; the third row is unchanged because R leaves the
            // axial direction alone.
            double new01 = cosTheta * inputs.RadialStress - sinTheta * inputs.RadialHoopShearStress;
            double new02 = cosTheta * inputs.RadialHoopShearStress - sinTheta * inputs.HoopStress;
            double new03 = cosTheta * inputs.RadialAxialShearStress - sinTheta * inputs.HoopAxialShearStress;
            double new04 = sinTheta * inputs.RadialStress + cosTheta * inputs.RadialHoopShearStress;
            double new05 = sinTheta * inputs.RadialHoopShearStress + cosTheta * inputs.HoopStress;
            double new06 = sinTheta * inputs.RadialAxialShearStress + cosTheta * inputs.HoopAxialShearStress;
            double new07 = inputs.RadialAxialShearStress;
            double new08 = inputs.HoopAxialShearStress;
            double new09 = inputs.AxialStress;

            // Populate orthogonal coordinate inputs
            inputs.stressTensorOrtho.sXX = new01 * cosTheta + new02 * (-sinTheta);
            // Multiplying by Rᵀ gives the axis-aligned components. Example: at 0 degrees sXX, sYY
            // and sZZ equal the radial, hoop and axial stress; at 90 degrees sXX becomes the hoop
            // stress and sYY the radial stress.
            inputs.stressTensorOrtho.tXY = new01 * sinTheta + new02 * cosTheta;
            inputs.stressTensorOrtho.tXZ = new03;
            inputs.stressTensorOrtho.tYX = new04 * cosTheta + new05 * (-sinTheta);
            inputs.stressTensorOrtho.sYY = new04 * sinTheta + new05 * cosTheta;
            inputs.stressTensorOrtho.tYZ = new06;
            inputs.stressTensorOrtho.tZX = new07 * cosTheta + new08 * (-sinTheta);
            inputs.stressTensorOrtho.tZY = new07 * sinTheta + new08 * cosTheta;
            inputs.stressTensorOrtho.sZZ = new09;
        }

        /// <summary>
        /// Rotates the borehole-axis tensor into north-east-down as A·S·Aᵀ, where A has the rows
        /// (cos dev · cos az, -sin az, sin dev · cos az), (cos dev · sin az, cos az, sin dev · sin
        /// az) and (-sin dev, 0, cos dev).
        /// </summary>
        public static void TransformNearWellboreOrthogonalStressTensorToGlobalNorthEastDownCoordinates(
            NearWellboreStressTensorInputs inputs)
        {
            double cosRadWellDeviation = inputs.cosRadWellDeviation;
            double sinRadWellDeviation = inputs.sinRadWellDeviation;
            double cosRadWellAzimuth = inputs.cosRadWellAzimuth;
            double sinRadWellAzimuth = inputs.sinRadWellAzimuth;

            double var01 = cosRadWellDeviation * cosRadWellAzimuth;
            double var02 = sinRadWellDeviation * cosRadWellAzimuth;
            double var03 = cosRadWellDeviation * sinRadWellAzimuth;
            double var04 = sinRadWellDeviation * sinRadWellAzimuth;

            // new01 to new09 are the rows of A·S; the third row has only two terms because A's
            // bottom-middle entry is zero.
            double new01 = var01 * inputs.stressTensorOrtho.sXX + (-sinRadWellAzimuth) * inputs.stressTensorOrtho.tYX +
                               var02 * inputs.stressTensorOrtho.tZX;
            double new02 = var01 * inputs.stressTensorOrtho.tXY + (-sinRadWellAzimuth) * inputs.stressTensorOrtho.sYY +
                               var02 * inputs.stressTensorOrtho.tZY;
            double new03 = var01 * inputs.stressTensorOrtho.tXZ + (-sinRadWellAzimuth) * inputs.stressTensorOrtho.tYZ +
                               var02 * inputs.stressTensorOrtho.sZZ;

            double new04 = var03 * inputs.stressTensorOrtho.sXX + cosRadWellAzimuth * inputs.stressTensorOrtho.tYX +
                               var04 * inputs.stressTensorOrtho.tZX;
            double new05 = var03 * inputs.stressTensorOrtho.tXY + cosRadWellAzimuth * inputs.stressTensorOrtho.sYY +
                               var04 * inputs.stressTensorOrtho.tZY;
            double new06 = var03 * inputs.stressTensorOrtho.tXZ + cosRadWellAzimuth * inputs.stressTensorOrtho.tYZ +
                               var04 * inputs.stressTensorOrtho.sZZ;

            double new07 = (-sinRadWellDeviation) * inputs.stressTensorOrtho.sXX + cosRadWellDeviation * inputs.stressTensorOrtho.tZX;
            double new08 = (-sinRadWellDeviation) * inputs.stressTensorOrtho.tXY + cosRadWellDeviation * inputs.stressTensorOrtho.tZY;
            double new09 = (-sinRadWellDeviation) * inputs.stressTensorOrtho.tXZ + cosRadWellDeviation * inputs.stressTensorOrtho.sZZ;

            // Multiplying by Aᵀ finishes the rotation. Example: deviation 0 and azimuth 0 make A
            // the identity; deviation 90 and azimuth 0 send the well axis north, so sNN equals the
            // axial sZZ and the down sZZ equals sXX.
            inputs.stressTensorNEV.sNN = new01 * var01 + new02 * -sinRadWellAzimuth + new03 * var02;
            inputs.stressTensorNEV.tNE = new01 * var03 + new02 * cosRadWellAzimuth + new03 * var04;
            inputs.stressTensorNEV.tNZ = new01 * -sinRadWellDeviation + new03 * cosRadWellDeviation;
            inputs.stressTensorNEV.tEN = new04 * var01 + new05 * -sinRadWellAzimuth + new06 * var02;
            inputs.stressTensorNEV.sEE = new04 * var03 + new05 * cosRadWellAzimuth + new06 * var04;
            inputs.stressTensorNEV.tEZ = new04 * -sinRadWellDeviation + new06 * cosRadWellDeviation;
            inputs.stressTensorNEV.tZN = new07 * var01 + new08 * -sinRadWellAzimuth + new09 * var02;
            inputs.stressTensorNEV.tZE = new07 * var03 + new08 * cosRadWellAzimuth + new09 * var04;
            inputs.stressTensorNEV.sZZ = new07 * -sinRadWellDeviation + new09 * cosRadWellDeviation;
        }


        public static double Calculate_pN(double sNN, double tNE, double tNZ,
            double cosRadDipAngleOfPoW, double sinRadDipAngleOfPoW, double cosRadDipAzimuthOfPoW, double sinRadDipAzimuthOfPoW)
        {
            return sNN * sinRadDipAngleOfPoW * cosRadDipAzimuthOfPoW + tNE * (sinRadDipAngleOfPoW * sinRadDipAzimuthOfPoW) +
                   tNZ * -cosRadDipAngleOfPoW;
        }

        public static double Calculate_pE(double tEN, double sEE, double tEZ,
             double cosRadDipAngleOfPoW, double sinRadDipAngleOfPoW, double cosRadDipAzimuthOfPoW, double sinRadDipAzimuthOfPoW)
        {
            return tEN * (sinRadDipAngleOfPoW * cosRadDipAzimuthOfPoW) + sEE * (sinRadDipAngleOfPoW * sinRadDipAzimuthOfPoW) +
                   tEZ * -cosRadDipAngleOfPoW;
        }

        public static double Calculate_pZ(double tZN, double tZE, double sZZ,
            double cosRadDipAngleOfPoW, double sinRadDipAngleOfPoW, double cosRadDipAzimuthOfPoW, double sinRadDipAzimuthOfPoW)
        {
            return tZN * (sinRadDipAngleOfPoW * cosRadDipAzimuthOfPoW) + tZE * (sinRadDipAngleOfPoW * sinRadDipAzimuthOfPoW) +
                   sZZ * -cosRadDipAngleOfPoW;
        }

        /// <summary>
        /// Traction magnitude |p|, the resultant stress on the plane before it is split into normal
        /// and shear parts.
        /// </summary>
        public static double CalculateTractionVectorLength(double pN, double pE, double pZ)
        {
            return Math.Sqrt(pN * pN + pE * pE + pZ * pZ);
        }

        public static double CalculateNormalStress(double pN, double pE, double pZ,
            double cosRadDipAngleOfPoW, double sinRadDipAngleOfPoW, double cosRadDipAzimuthOfPoW, double sinRadDipAzimuthOfPoW)
        {
            return pN * (sinRadDipAngleOfPoW * cosRadDipAzimuthOfPoW) + pE * (sinRadDipAngleOfPoW * sinRadDipAzimuthOfPoW) +
                     pZ * -cosRadDipAngleOfPoW;

        }

        public static double CalculateShearDipStressVector(double pN, double pE, double pZ,
            double cosRadDipAngleOfPoW, double sinRadDipAngleOfPoW, double cosRadDipAzimuthOfPoW, double sinRadDipAzimuthOfPoW)
        {
            return pN * (cosRadDipAzimuthOfPoW * cosRadDipAngleOfPoW) + pE * (sinRadDipAzimuthOfPoW * cosRadDipAngleOfPoW) +
                     pZ * sinRadDipAngleOfPoW;

        }

        public static double CalculateShearHorizontalStressVector(double pN, double pE, double pZ,
            double cosRadDipAzimuthOfPoW, double sinRadDipAzimuthOfPoW)
        {
            // The pZ term is zero because this shear direction is horizontal.
            return pN * sinRadDipAzimuthOfPoW + pE * -cosRadDipAzimuthOfPoW + pZ * 0.0;
        }

        public static double CalculateShearStress(double shearDipStressVector, double shearHorizontalStressVector)
        {
            return Math.Sqrt(shearDipStressVector * shearDipStressVector + shearHorizontalStressVector * shearHorizontalStressVector);
        }

        /// <summary>
        /// Strength line tau = c + tan(phi)·sigma_n. Cohesion is CohesionPoW for the user-defined
        /// method, UCS · reduction factor / (2 tan(45 + phi/2)) for the reduction-factor method,
        /// and zero for any other method. Example: UCS 5000, factor 0.5 and phi 30 give c ≈ 722, so
        /// at sigma_n 1000 the strength is 722 + 577 ≈ 1299.
        /// </summary>
        public static double CalculateShearStressAtFailureAtNormalEffectiveStress(NearWellboreStressTensorInputs inputs, double normalEffectiveStress)
        {
            // Calculate shear strength of planes of weakness
            // Mohr-Coloumb Model with Tensile Cut Off and W/ USER DEFINED COHESION
            double cohesion = 0.0;
            if (inputs.CohesionMethodOfPoW == PoWCohesionTypes.UserDefinedCohesion)
            {
                // Using User-defined Cohesion
                cohesion = inputs.CohesionPoW;
            }
            else if (inputs.CohesionMethodOfPoW == PoWCohesionTypes.UCSReductionFactor)
            {
                // Using UCS reduction factor
                cohesion = inputs.UCS * inputs.PoWUCSReductionFactor / (2.0 * inputs.tanHalfFrictionAnglePlus45);
            }
            return cohesion + inputs.tanFrictionAngle * normalEffectiveStress;
        }

        /// <summary>
        /// Failure when the shear equals or exceeds the strength; a NaN in either value also counts
        /// as failure, because every comparison with NaN is false.
        /// </summary>
        public static bool IsFailure(double shearStress, double stressAtFailureAtNormalEffectiveStress)
        {
            return !(shearStress < stressAtFailureAtNormalEffectiveStress);
        }

        public static double DegreesToRadians(double degrees)
        {
            return degrees * DEGREES_TO_RADIANS;
        }
    }
}
