/*
 * Converts dips, given as an angle and an azimuth in degrees, between true, apparent and
 * structurally derotated orientations, and maps orientation modes to and from display strings.
 * ConvertDip is the main dispatcher. When no curve iterator is supplied, it builds one from the
 * tool's hole deviation, hole azimuth, relative bearing and pad-1 azimuth curves. It then routes
 * to a vector-rotation method for apparent to true, a matrix method for true to apparent, or a
 * zone-based derotation for true to derotated. Each orientation method moves the shared iterator
 * to the dip's depth, reads whichever orientation curves the tool has, converts them to degrees
 * and derives a missing relative bearing or pad-1 azimuth from the other. Derotation finds the
 * zone containing the depth, or the nearest one, reads that zone's angle and azimuth parameters
 * and can interpolate them against a neighbouring zone.
 */
namespace FENVITEC.IP.ImageAnalysis.Data {
    using FENVITEC.IP.API;
    using FENVITEC.IP.ImageAnalysis.Data;
    using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
    using FENVITEC.IP.ImageAnalysis.Data.Utils;
    using FENVITEC.IP.ImageAnalysis.Interfaces;
    using FENVITEC.IP.Measurements;
    using FENVITEC.IP.Units;
    using System;

    /// <summary>
    /// Every member is static and the only shared state is the static degree unit, so each call
    /// carries its own context (well, tool, iterator, depth) as arguments.
    /// </summary>
    public class DipOrientator
    {
        /// <summary>
        /// Directions for the Legacy entry points: the Highside variants also move the azimuth
        /// through the shift that HighSideToNorthNew and NorthToHighSideNew apply, on input for
        /// HighsideApparentToTrue and on output for TrueToApparentHighside; the plain variants
        /// match RotationDirection.
        /// </summary>
        public enum LegacyRotationDirection
        {
            TrueToApparent,
            ApparentToTrue,
            TrueToApparentHighside,
            HighsideApparentToTrue
        }
        private const int circleDegrees = 360;
        /// <summary>
        /// Target unit for every curve reading; each orientation value is converted from its
        /// curve's own angle unit into this before any trigonometry uses it.
        /// </summary>
        private static Unit degrees = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.DegreeAngle);
        private const int semiCircleDegrees = 180;
        /// <summary>
        /// Sentinel that GetDerotationValuesFromZone turns into NaN, so a zone parameter value of
        /// exactly -999 counts as missing.
        /// </summary>
        private const double nullvalueDouble = -999.0;

        /// <summary>
        /// The aliases share the numeric value of True or Apparent, so switches and comparisons in
        /// this class treat Oriented and TopRight exactly as True and BottomRight exactly as
        /// Apparent.
        /// </summary>
        public enum Orientation
        {
            True,
            Apparent,
            Derotated,
            /// <summary>The name the fracture analysis (051) uses: oriented to north, the true orientation.</summary>
            Oriented = True,
            /// <summary>The names the pick import (046) lists for true and apparent dips.</summary>
            TopRight = True,
            BottomRight = Apparent
        }

        /// <summary>
        /// DipRotate mirrors the azimuth side and changes the sign of its cross term for
        /// TrueToApparent, and ConvertDipToTrueNew negates the hole angles for it.
        /// </summary>
        public enum RotationDirection
        {
            TrueToApparent,
            ApparentToTrue
        }

        /// <summary>
        /// Long-form label, e.g. Apparent gives "Apparent Dip"; only these long labels are
        /// recognised by GetOrientationFromDisplayString.
        /// </summary>
        public static string GetDisplayStringForDisplayOrientation(Orientation mode)
        {
            return  GetFormattedDisplayStringForDisplayOrientation(mode, false);
        }

        /// <summary>
        /// Matches the long-form labels exactly and case-sensitively: "Apparent Dip" gives
        /// Apparent, "De-rotated Dip" gives Derotated, and anything else, including short labels
        /// such as "App", falls back to True. The string must not be null because Equals is called
        /// on it.
        /// </summary>
        public static Orientation GetOrientationFromDisplayString(string orientationString)
        {
            if (orientationString.Equals("Apparent Dip"))
            {
                return Orientation.Apparent;
            }
            if (orientationString.Equals("De-rotated Dip"))
            {
                return Orientation.Derotated;
            }
            return Orientation.True;
        }
        /// <summary>
        /// Returns an empty string for a value outside the three named members; aliases get their
        /// base member's label.
        /// </summary>
        public static string GetFormattedDisplayStringForDisplayOrientation(Orientation mode, bool shortVersion)
        {
            string str = "";
            switch (mode)
            {
                case Orientation.True:
                    str = shortVersion ? "True" : "True Dip";
                    break;

                case Orientation.Apparent:
                    str = shortVersion ? "App" : "Apparent Dip";
                    break;

                case Orientation.Derotated:
                    str = shortVersion ? "Derot" : "De-rotated Dip";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Round trip for a true dip: it is converted to apparent with the closed-form DipRotate
        /// path, then back to true with the vector-rotation path, so the result is the true dip as
        /// ConvertDipToTrueNew computes it.
        /// </summary>
        public static ReOrientedDip ConvertDipToNewTrue(IWell well, ITool tool, ImagePickSet pickSet, ICurveDataIterator iterator, double depth, double dipAzimuthDegrees, double dipAngleDegrees)
        {
            // An iterator is built only when a tool exists; with no tool both steps read no curves
            // and work with zero hole angles.
            if ((tool != null) && (iterator == null))
            {
                iterator = GetOrientationIterator(tool, well);
            }
            ReOrientedDip oDip = null;
            // ConvertDipToApparent takes azimuth before angle, while ConvertDipToTrueNew takes
            // angle before azimuth; the argument orders here follow each signature.
            ReOrientedDip temp = ConvertDipToApparent(tool, depth, well, RotationDirection.TrueToApparent, iterator, dipAzimuthDegrees, dipAngleDegrees);
            oDip = ConvertDipToTrueNew(tool, depth, well, RotationDirection.ApparentToTrue, iterator, temp.Angle, temp.Azimuth);
            return oDip;
        }

        /// <summary>
        /// Thin wrapper over ConvertDip with no pick type; the type only matters when Derotated is
        /// requested, which neither this wrapper nor the next one does.
        /// </summary>
        public static ReOrientedDip ConvertApparentToTrue(IWell well, ITool tool, ImagePickSet pickSet, ICurveDataIterator iterator, double depth, double dipAzimuthDegrees, double dipAngleDegrees)
        {
            return ConvertDip(well, tool, pickSet, null, iterator, Orientation.Apparent, Orientation.True, depth, dipAzimuthDegrees, dipAngleDegrees);
        }

        public static ReOrientedDip ConvertTrueToApparent(IWell well, ITool tool, ImagePickSet pickSet, ICurveDataIterator iterator, double depth, double dipAzimuthDegrees, double dipAngleDegrees)
        {
            return ConvertDip(well, tool, pickSet, null, iterator, Orientation.True, Orientation.Apparent, depth, dipAzimuthDegrees, dipAngleDegrees);
        }

        /// <summary>
        /// Dispatcher for the supported conversions. Asking for the orientation the dip is already
        /// in returns a new object holding the input values, and any pair without a case below ends
        /// in DipOrientationException.
        /// </summary>
        public static ReOrientedDip ConvertDip(IWell well, ITool tool, ImagePickSet pickSet, PickBase type, ICurveDataIterator iterator, Orientation convertFrom, Orientation convertTo, double depth, double dipAzimuthDegrees, double dipAngleDegrees)
        {
            ReOrientedDip reOrientedDip = null;
            // Building the iterator here lets the conversion helpers dereference it without their
            // own null check whenever the tool has orientation curves.
            if ((tool != null) && (iterator == null))
            {
                iterator = GetOrientationIterator(tool, well);
            }
            // pickSet must be non-null when a tool is given; its picks are processed with the same
            // iterator that the conversion reads afterwards.
            if (tool != null)
            {
                pickSet.FixBadPicks(tool, iterator);
            }
            // Derotation falls back to a true-dip result when the pick type cannot carry
            // structural derotation, so True to Derotated then returns the input unchanged. This
            // check runs on every request for Derotated, so pickSet is needed then even without a
            // tool.
            if ((convertTo == Orientation.Derotated) && (!pickSet.TypeCanHaveStructuralDerotation(type)))
            {
                convertTo = Orientation.True;
            }
            switch (convertFrom)
            {
                case Orientation.True:
                    switch (convertTo)
                    {
                        case Orientation.True:
                        {
                            ReOrientedDip unchangedDip = new ReOrientedDip();
                            unchangedDip.Angle = dipAngleDegrees;
                            unchangedDip.Azimuth = dipAzimuthDegrees;
                            reOrientedDip = unchangedDip;
                            break;
                        }
                        case Orientation.Apparent:
                            // The angle comes before the azimuth in this method's parameters.
                            reOrientedDip = ConvertDipToApparentNew(tool, depth, well, RotationDirection.TrueToApparent, iterator, dipAngleDegrees, dipAzimuthDegrees);
                            break;

                        case Orientation.Derotated:
                            reOrientedDip = ConvertTrueDipToDerotated(well, pickSet, depth, dipAzimuthDegrees, dipAngleDegrees);
                            break;
                    }
                    break;

                // From Apparent only True and Apparent are handled; Apparent to Derotated still
                // reaches the exception unless the fallback above has already turned it into True.
                case Orientation.Apparent:
                    switch (convertTo)
                    {
                        case Orientation.True:
                            reOrientedDip = ConvertDipToTrueNew(tool, depth, well, RotationDirection.ApparentToTrue, iterator, dipAngleDegrees, dipAzimuthDegrees);
                            break;

                        case Orientation.Apparent:
                        {
                            ReOrientedDip unchangedDip = new ReOrientedDip();
                            unchangedDip.Angle = dipAngleDegrees;
                            unchangedDip.Azimuth = dipAzimuthDegrees;
                            reOrientedDip = unchangedDip;
                            break;
                        }
                    }
                    break;
            }
            // Conversions from Derotated have no case at all, so they always end here.
            if (reOrientedDip == null)
            {
                throw new DipOrientationException("Dip orientation conversion requested is currently unsupported");
            }
            return reOrientedDip;
        }

        /// <summary>
        /// Registers each orientation curve the tool has, then chooses what the iterator steps
        /// along. That is the hole deviation angle curve itself, as an array reference when it has
        /// more than one column, or the well's default curve set when that curve or the tool is
        /// missing.
        /// </summary>
        public static ICurveDataIterator GetOrientationIterator(ITool tool, IWell well)
        {
            ICurveDataIterator iterator = well.GetCurveDataIterator();
            if (tool != null)
            {
                if (tool.HoleDeviationAngle.Curve != null)
                {
                    iterator.Add(tool.HoleDeviationAngle.Curve);
                }
                if (tool.HoleDeviationAzimuth.Curve != null)
                {
                    iterator.Add(tool.HoleDeviationAzimuth.Curve);
                }
                if (tool.RelativeBearing.Curve != null)
                {
                    iterator.Add(tool.RelativeBearing.Curve);
                }
                if (tool.Pad1Azimuth.Curve != null)
                {
                    iterator.Add(tool.Pad1Azimuth.Curve);
                }
                // The reference decides which sample ArrayIndex points to after MoveToDepth, and
                // every conversion method reads its curves at that index.
                if (tool.HoleDeviationAngle.Curve != null)
                {
                    if (tool.HoleDeviationAngle.Curve.YDimension > 1)
                    {
                        iterator.SetArrayReferenceCurve(tool.HoleDeviationAngle.Curve);
                    }
                    else
                    {
                        iterator.SetReferenceCurveSet(tool.HoleDeviationAngle.Curve);
                    }
                }
                else
                {
                    iterator.SetReferenceCurveSet(well.DefaultCurveSet);
                }
            }
            else
            {
                iterator.SetReferenceCurveSet(well.DefaultCurveSet);
            }
            return iterator;
        }

        /// <summary>
        /// Closed-form true-to-apparent rotation that uses only hole deviation and hole azimuth as
        /// the rotation axis, without relative bearing or pad-1 azimuth. With no tool both stay
        /// zero, and DipRotate then returns the dip angle and azimuth unchanged because its
        /// denominator is zero.
        /// </summary>
        private static ReOrientedDip ConvertDipToApparent(ITool tool, double depth, IWell well, RotationDirection direction, ICurveDataIterator iterator, double dipAzimuthDegrees, double dipAngleDegrees)
        {
            if (iterator != null)
            {
                // The reads below use the iterator, so it must be non-null whenever the tool has
                // those curves.
                iterator.MoveToDepth(depth, true);
            }
            double holeAzimuth = 0.0;
            if ((tool != null) && (tool.HoleDeviationAzimuth.Curve != null))
            {
                // Takes column 1 of the curve at the iterator's current array index, then converts
                // the raw sample from the curve's own unit string to degrees.
                holeAzimuth = iterator.ArrayValueByCurve[tool.HoleDeviationAzimuth.Curve, 1, iterator.ArrayIndex];
                holeAzimuth = new Angle(holeAzimuth, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.HoleDeviationAzimuth.Curve.Units)).GetValue(degrees);
            }
            double deviation = 0.0;
            if ((tool != null) && (tool.HoleDeviationAngle.Curve != null))
            {
                deviation = iterator.ArrayValueByCurve[tool.HoleDeviationAngle.Curve, 1, iterator.ArrayIndex];
                deviation = new Angle(deviation, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.HoleDeviationAngle.Curve.Units)).GetValue(degrees);
            }
            double rotatedDipAzimuthDegrees = 0.0;
            double rotatedDipAngleDegrees = 0.0;
            DipRotate(direction, dipAzimuthDegrees, dipAngleDegrees, deviation, holeAzimuth, ref rotatedDipAngleDegrees, ref rotatedDipAzimuthDegrees);  
            ReOrientedDip dip = new ReOrientedDip();
            dip.Angle = rotatedDipAngleDegrees;
            dip.Azimuth = rotatedDipAzimuthDegrees;
            return dip;
        }

        /// <summary>
        /// Derives pad-1 azimuth from hole azimuth, deviation and relative bearing, then adds the
        /// tool's magnetic declination and normalises the sum; without a tool no declination is
        /// added.
        /// </summary>
        public static double CalculateP1AZ(ITool tool, double HAZI, double DEVI, double RB)
        {
            double pad1Azimuth = GeometryFunctions.CalculatePad1Azimuth(HAZI, DEVI, RB);
            if (tool != null)
            {
                pad1Azimuth += ((NumericMeasurement)tool.GetMagneticDeclination()).Value;
                pad1Azimuth = Angle.NormaliseAngleInDegrees(pad1Azimuth);
            }
            return pad1Azimuth;
        }

        /// <summary>
        /// Derives relative bearing from hole azimuth, deviation and pad-1 azimuth; no declination
        /// is subtracted in this direction.
        /// </summary>
        public static double CalculateRB(double HAZI, double DEVI, double P1AZ)
        {
            return GeometryFunctions.CalculateRelativeBearing(HAZI, DEVI, P1AZ);
        }

        /// <summary>
        /// Converts apparent to true by rotating a unit vector built from the dip through relative
        /// bearing, hole deviation and hole azimuth. With no tool the deviation stays zero, so the
        /// method returns the input unchanged at the deviation check.
        /// </summary>
        public static ReOrientedDip ConvertDipToTrueNew(ITool tool, double depth, IWell well, RotationDirection direction, ICurveDataIterator iterator, double dipAngleDegrees, double dipAzimuthDegrees)
        {
            const double RADIANS_TO_DEGREES = semiCircleDegrees / Math.PI;
            const double DEGREES_TO_RADIANS = Math.PI / semiCircleDegrees;

            //  Add quick short-cut for vertical
            if (dipAngleDegrees == 0)
            {
                ReOrientedDip quickReturn = new ReOrientedDip();
                quickReturn.Angle = dipAngleDegrees;
                quickReturn.Azimuth = dipAzimuthDegrees;
                return quickReturn;
            }

            if (iterator != null)
            {
                iterator.MoveToDepth(depth, true);
            }
            //  azi is the Hole Azimuth.  DEVI is the Hole Deviation.
            double azi = 0.0;
            if ((tool != null) && (tool.HoleDeviationAzimuth.Curve != null))
            {
                azi = iterator.ArrayValueByCurve[tool.HoleDeviationAzimuth.Curve, 1, iterator.ArrayIndex];
                azi = new Angle(azi, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.HoleDeviationAzimuth.Curve.Units)).GetValue(degrees);
            }
            double DEVI = 0.0;
            if ((tool != null) && (tool.HoleDeviationAngle.Curve != null))
            {
                DEVI = iterator.ArrayValueByCurve[tool.HoleDeviationAngle.Curve, 1, iterator.ArrayIndex];
                DEVI = new Angle(DEVI, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.HoleDeviationAngle.Curve.Units)).GetValue(degrees);
            }
            double clockwiseRB = 0.0;
            double P1AZ = 0.0;

            // Deviations of one degree or less count as a vertical hole and return the dip
            // unchanged; e.g. a deviation of 0.8 degrees skips every rotation.
            if (DEVI <= 1.0)
            {
                ReOrientedDip quickReturn = new ReOrientedDip();
                quickReturn.Angle = dipAngleDegrees;
                quickReturn.Azimuth = dipAzimuthDegrees;
                return quickReturn;
            }

            // With neither bearing curve, one bearing is derived from the other with the missing
            // input taken as zero. A high-side tool gets pad-1 azimuth from a zero relative
            // bearing, and any other tool gets relative bearing from a zero pad-1 azimuth.
            if ((tool != null) && (tool.RelativeBearing.Curve == null) && (tool.Pad1Azimuth.Curve == null))
            {
                //  check which type of tool
                if (tool.IsToolOrientationHighSide())
                {
                    P1AZ = CalculateP1AZ(tool, azi, DEVI, clockwiseRB);
                }
                else
                {
                    clockwiseRB = CalculateRB(azi, DEVI, P1AZ);
                }
            }
            else
            {
                // Reads whichever of the two curves exist, and a high-side tool without a pad-1
                // curve uses the hole azimuth as pad-1 azimuth. A value is derived only when
                // exactly one of the two is present; when both are present they are used as read.
                bool rbExists = false;
                bool p1azExists = false;
                if (tool != null)
                {
                    if (tool.RelativeBearing.Curve != null)
                    {
                        clockwiseRB = iterator.ArrayValueByCurve[tool.RelativeBearing.Curve, 1, iterator.ArrayIndex];
                        clockwiseRB = new Angle(clockwiseRB, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.RelativeBearing.Curve.Units)).GetValue(degrees);
                        rbExists = true;
                    }
                    if (tool.Pad1Azimuth.Curve != null)
                    {
                        P1AZ = iterator.ArrayValueByCurve[tool.Pad1Azimuth.Curve, 1, iterator.ArrayIndex];
                        P1AZ = new Angle(P1AZ, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.Pad1Azimuth.Curve.Units)).GetValue(degrees);
                        p1azExists = true;
                    }
                    else if (tool.IsToolOrientationHighSide())
                    {
                        P1AZ = azi;
                        p1azExists = true;
                    }

                    if (rbExists && !p1azExists)
                    {
                        P1AZ = CalculateP1AZ(tool, azi, DEVI, clockwiseRB);
                    }
                    else if (p1azExists && !rbExists)
                    {
                        clockwiseRB = CalculateRB(azi, DEVI, P1AZ);
                    }
                }
            }
            // TrueToApparent reverses the rotation by negating every hole angle. ApparentToTrue
            // instead moves the dip azimuth into the pad-1 frame, e.g. a dip azimuth of 100 with
            // P1AZ 40 becomes 60 before rotating.
            if (direction == RotationDirection.TrueToApparent)
            {
                azi = -azi;
                DEVI = -DEVI;
                clockwiseRB = -clockwiseRB;
            }
            else
            {
                dipAzimuthDegrees = dipAzimuthDegrees - P1AZ;
            }
            // Tolerance for treating a vector component or the azimuth as zero when choosing the
            // quadrant and the angle formula.
            const double epsilon = 1e-18;
            const double negEpsilon = -1e-18;

            double rotatedAzimuthDegrees = 0.0;
            double rotatedAngleDegrees = 0.0;

            // The starting vector points straight down; the first two rotations turn it into the
            // dip direction vector in the tool frame.
            double[] vInitial = { 0.0,
                                 0.0,
                                 -1.0 }; // high side default 

            double[] vRBrot = new double[3];
            double[] vTemp = new double[3];
            double[] vResult = new double[3];
            // Defining rotation components 
          
            const int COMP1 = 0;
            const int COMP2 = 1;
            const int COMP3 = 2;

            // Convert to radians
            double deviationRadians = DEGREES_TO_RADIANS * DEVI;
            double holeAzimuthRadians = DEGREES_TO_RADIANS * azi;
            double clockwiseRBRadians = DEGREES_TO_RADIANS * clockwiseRB;
            double dipAngleRadians = DEGREES_TO_RADIANS * dipAngleDegrees;
            double dipAzimuthRadians = DEGREES_TO_RADIANS * dipAzimuthDegrees;

            // sin and cosine of dip angle
            double sineOfDipAngle = Math.Sin(dipAngleRadians);
            double cosineOfDipAngle = Math.Cos(dipAngleRadians);
            // sin and cosine of azimuth 
            double sineOfDipAzimuth = Math.Sin(dipAzimuthRadians);
            double cosineOfDipAzimuth = Math.Cos(dipAzimuthRadians);
            // sin and cosine of relative bearing 
            double sineOfClockwiseRB = Math.Sin(clockwiseRBRadians);
            double cosineOfClockwiseRB = Math.Cos(clockwiseRBRadians);
            // sine and cosine of hole deviation 
            double sineOfDeviation = Math.Sin(-deviationRadians);
            double cosineOfDeviation = Math.Cos(-deviationRadians);
            // sin and cosine of hole azimuth 
            double sineOfHoleAzimuth = Math.Sin(holeAzimuthRadians);
            double cosineOfHoleAzimuth = Math.Cos(holeAzimuthRadians);

            // Rotate by the dip angle
            vTemp[COMP1] = cosineOfDipAngle * vInitial[COMP1] - sineOfDipAngle * vInitial[COMP3];
            vResult[COMP3] = sineOfDipAngle * vInitial[COMP1] + cosineOfDipAngle * vInitial[COMP3];
            // Rotate by the dip azimuth
            vResult[COMP1] = cosineOfDipAzimuth * vTemp[COMP1] - sineOfDipAzimuth * vInitial[COMP2];
            vResult[COMP2] = sineOfDipAzimuth * vTemp[COMP1] + cosineOfDipAzimuth * vInitial[COMP2];
            // Rotate by the relative bearing
            vRBrot[COMP1] = cosineOfClockwiseRB * vResult[COMP1] - sineOfClockwiseRB * vResult[COMP2];
            vRBrot[COMP2] = sineOfClockwiseRB * vResult[COMP1] + cosineOfClockwiseRB * vResult[COMP2];
            // Rotate by the hole deviation
            vTemp[COMP1] = cosineOfDeviation * vRBrot[COMP1] - sineOfDeviation * vResult[COMP3];
            vResult[COMP3] = sineOfDeviation * vRBrot[COMP1] + cosineOfDeviation * vResult[COMP3];
            // Rotate by the hole azimuth
            vResult[COMP1] = cosineOfHoleAzimuth * vTemp[COMP1] - sineOfHoleAzimuth * vRBrot[COMP2];
            vResult[COMP2] = sineOfHoleAzimuth * vTemp[COMP1] + cosineOfHoleAzimuth * vRBrot[COMP2];

            // Keep the resulting vector pointing upwards
            if (vResult[COMP3] > 0.0)
            {
                vResult[COMP1] = -vResult[COMP1];
                vResult[COMP2] = -vResult[COMP2];
                vResult[COMP3] = -vResult[COMP3];
            }

            // Azimuth
            if ((vResult[COMP1] < epsilon) && (vResult[COMP1] > negEpsilon))
            {
                if ((vResult[COMP2] < epsilon) && (vResult[COMP2] < negEpsilon))
                {
                    rotatedAzimuthDegrees = 0.0;
                }
                else if (vResult[COMP2] > 0.0)
                {
                    rotatedAzimuthDegrees = 90.0;
                }
                else
                {
                    rotatedAzimuthDegrees = 270.0;
                }
            }
            else
            {
                rotatedAzimuthDegrees = RADIANS_TO_DEGREES * Math.Atan(vResult[COMP2] / vResult[COMP1]);
                if (vResult[COMP1] < 0.0)
                {
                    rotatedAzimuthDegrees = semiCircleDegrees + rotatedAzimuthDegrees;
                }
                else if (vResult[COMP2] < 0.0)
                {
                    rotatedAzimuthDegrees = circleDegrees + rotatedAzimuthDegrees;
                }
            }

            // Angle
            if ((rotatedAzimuthDegrees < epsilon) && (rotatedAzimuthDegrees > negEpsilon))
            {
                // With an azimuth near zero the horizontal part is x itself, so x over z gives the
                // tilt, and a near-zero x then means a vertical vector with angle 0.
                if ((vResult[COMP1] < epsilon) && (vResult[COMP1] > negEpsilon))
                {
                    rotatedAngleDegrees = 0.0;
                }
                else
                {
                    rotatedAngleDegrees = RADIANS_TO_DEGREES * Math.Atan(vResult[COMP1] / vResult[COMP3]);
                }
            }
            else
            {
                // Projects the horizontal part onto the azimuth direction and stores it back into
                // x, e.g. x 0 and y 0.5 at azimuth 90 give 0.5.
                vResult[COMP1] = Math.Cos(DEGREES_TO_RADIANS * rotatedAzimuthDegrees) * vResult[COMP1] + Math.Sin(DEGREES_TO_RADIANS * rotatedAzimuthDegrees) * vResult[COMP2];
                rotatedAngleDegrees = RADIANS_TO_DEGREES * Math.Atan(vResult[COMP1] / vResult[COMP3]);
            }
            // Maps atan's result, which is negative for a downward vector, to a positive dip: a
            // horizontal part of 0.5 over z of -0.866 gives -30 and then 30. A z of exactly zero
            // makes atan return 90, which the first branch keeps at 90.
            if (vResult[COMP3] >= 0.0)
            {
                rotatedAngleDegrees = semiCircleDegrees - rotatedAngleDegrees;
            }
            else if (vResult[COMP1] >= 0.0)
            {
                rotatedAngleDegrees = -rotatedAngleDegrees;
            }
            else
            {
                rotatedAngleDegrees = circleDegrees - rotatedAngleDegrees;
            }

            ReOrientedDip dip = new ReOrientedDip();
            dip.Angle = rotatedAngleDegrees;
            dip.Azimuth = rotatedAzimuthDegrees;
            return dip;
        }

        /// <summary>
        /// Converts true to apparent with an explicit rotation matrix built from hole azimuth,
        /// deviation and relative bearing. Like ConvertDipToTrueNew it returns the input for a zero
        /// dip angle or a deviation of at most one degree; a null tool leaves the deviation at
        /// zero, so it always takes that exit.
        /// </summary>
        public static ReOrientedDip ConvertDipToApparentNew(ITool tool, double depth, IWell well, RotationDirection direction, ICurveDataIterator iterator, double dipAngleDegrees, double dipAzimuthDegrees)
        {
            const double radToDegreesFactor = semiCircleDegrees / Math.PI;
            const double degreesToRadFactor = Math.PI / semiCircleDegrees;
            double dip = 0;
            double diff = 0;
            // parallelCurrentY holds the relative bearing, whether read or derived. clockwiseRB,
            // the value fed into the matrix, is set only on the paths that derive relative bearing
            // from pad-1 azimuth.
            double clockwiseRB = 0, P1AZ = 0, parallelCurrentY = 0;

            //  Add quick short-cut for vertical
            if (dipAngleDegrees == 0)
            {
                ReOrientedDip quickReturn = new ReOrientedDip();
                quickReturn.Angle = dipAngleDegrees;
                quickReturn.Azimuth = dipAzimuthDegrees;
                return quickReturn;
            }

            if (iterator != null)
            {
                iterator.MoveToDepth(depth, true);
            }
            double azi = 0.0;
            if ((tool != null) && (tool.HoleDeviationAzimuth.Curve != null))
            {
                azi = iterator.ArrayValueByCurve[tool.HoleDeviationAzimuth.Curve, 1, iterator.ArrayIndex];
                azi = new Angle(azi, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.HoleDeviationAzimuth.Curve.Units)).GetValue(degrees);
            }
            double deviation = 0.0;
            if ((tool != null) && (tool.HoleDeviationAngle.Curve != null))
            {
                deviation = iterator.ArrayValueByCurve[tool.HoleDeviationAngle.Curve, 1, iterator.ArrayIndex];
                deviation = new Angle(deviation, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.HoleDeviationAngle.Curve.Units)).GetValue(degrees);
            }
            parallelCurrentY = 0.0;
            clockwiseRB = 0.0;
            P1AZ = 0.0;
            if (deviation <= 1.0)
            {
                ReOrientedDip quickReturn = new ReOrientedDip();
                quickReturn.Angle = dipAngleDegrees;
                quickReturn.Azimuth = dipAzimuthDegrees;
                return quickReturn;
            }

            // Derives a missing bearing like ConvertDipToTrueNew does, except that a high-side
            // tool without a pad-1 curve gets no hole-azimuth substitute here; the final azimuth
            // shift handles that case.
            if ((tool != null) && (tool.RelativeBearing.Curve == null) && (tool.Pad1Azimuth.Curve == null))
            {
                //  check which type of tool
                if (tool.IsToolOrientationHighSide())
                {
                    P1AZ = CalculateP1AZ(tool, azi, deviation, parallelCurrentY);
                }
                else
                {
                    parallelCurrentY = CalculateRB(azi, deviation, P1AZ);
                    clockwiseRB = parallelCurrentY;
                }
            }
            else if (tool != null)
            {
                bool rbExists = false;
                bool p1azExists = false;
                if (tool.RelativeBearing.Curve != null)
                {
                    parallelCurrentY = iterator.ArrayValueByCurve[tool.RelativeBearing.Curve, 1, iterator.ArrayIndex];
                    parallelCurrentY = new Angle(parallelCurrentY, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.RelativeBearing.Curve.Units)).GetValue(degrees);
                    rbExists = true;
                }
                if (tool.Pad1Azimuth.Curve != null)
                {
                    P1AZ = iterator.ArrayValueByCurve[tool.Pad1Azimuth.Curve, 1, iterator.ArrayIndex];
                    P1AZ = new Angle(P1AZ, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.Pad1Azimuth.Curve.Units)).GetValue(degrees);
                    p1azExists = true;
                }

                if (rbExists && !p1azExists)
                {
                    P1AZ = CalculateP1AZ(tool, azi, deviation, parallelCurrentY);
                }
                else if (p1azExists && !rbExists)
                {
                    parallelCurrentY = CalculateRB(azi, deviation, P1AZ);
                    clockwiseRB = parallelCurrentY;
                }
            }

            double Cdip = 0.0;
            double Caz = 0.0;

            // Turning the azimuth by 180 degrees reverses the vector's horizontal direction before
            // rotation; another 180 degree turn follows the atan2 below.
            dipAzimuthDegrees = dipAzimuthDegrees + semiCircleDegrees;


            double sinDipFactor = Math.Sin(dipAngleDegrees * degreesToRadFactor);
            double cosDipFactor = Math.Cos(dipAngleDegrees * degreesToRadFactor);
            double sinDipAzFactor = Math.Sin(dipAzimuthDegrees * degreesToRadFactor);
            double cosDipAzFactor = Math.Cos(dipAzimuthDegrees * degreesToRadFactor);
            // Unit vector of the dip in north, east, vertical order: e.g. dip 30 at a shifted
            // azimuth of 180 gives (-0.5, 0, 0.866).
            double velN = cosDipAzFactor * sinDipFactor;
            double velE = sinDipAzFactor * sinDipFactor;
            double velZ = cosDipFactor;

            double sinHFactor = Math.Sin(deviation * degreesToRadFactor);  //  deviation
            double cosHFactor = Math.Cos(deviation * degreesToRadFactor);
            double sinAlfa = Math.Sin(azi * degreesToRadFactor);     //  hole azimuth
            double cosAlfa = Math.Cos(azi * degreesToRadFactor);
            double sinBeta = Math.Sin(clockwiseRB * degreesToRadFactor); //  rb
            double cosBeta = Math.Cos(clockwiseRB * degreesToRadFactor);

            // The entries combine hole azimuth (alfa), deviation (H) and bearing (beta). Each
            // rotated component below sums over one column (m11, m21, m31 for the first), so the
            // vector is multiplied by the transposed matrix.
            double m11 = (cosAlfa * cosHFactor * cosBeta) - (sinAlfa * sinBeta);
            double m12 = ((-1 * cosAlfa) * cosHFactor * sinBeta) - (1 * sinAlfa * cosBeta);
            double m13 = cosAlfa * sinHFactor;
            double m21 = (sinAlfa * cosHFactor * cosBeta) + (cosAlfa * sinBeta);
            double m22 = ((-1 * sinAlfa) * cosHFactor * sinBeta) + (cosAlfa * cosBeta);
            double m23 = sinAlfa * sinHFactor;
            double m31 = (-1 * cosBeta * sinHFactor);
            double m32 = sinHFactor * sinBeta;
            double m33 = cosHFactor;
            double rotatedV1 = (m11 * velN) + (m21 * velE) + (m31 * velZ);
            double rotatedV2 = (m12 * velN) + (m22 * velE) + (m32 * velZ);
            double rotatedV3 = (m13 * velN) + (m23 * velE) + (m33 * velZ);

            // Apart from the case where x is exactly zero and y is near zero, every branch
            // computes the same atan2 and acos. That case fixes the azimuth at pi and the angle at
            // zero instead of calling atan2(0, 0).
            if (rotatedV1 == 0)
            {
                if (Math.Abs(rotatedV2) < 0.00001)
                {
                    dip = Math.PI;
                    diff = 0;
                }
                else
                {
                    dip = Math.Atan2(rotatedV2, rotatedV1);
                    diff = Math.Acos(rotatedV3);
                }
            }
            else
            {
                if (Math.Abs(rotatedV2) < 0.00001)
                {
                    dip = Math.Atan2(rotatedV2, rotatedV1);
                    diff = Math.Acos(rotatedV3);
                }
                else
                {
                    dip = Math.Atan2(rotatedV2, rotatedV1);
                    diff = Math.Acos(rotatedV3);
                }
            }
            // Angles over 90 degrees are folded back and the azimuth is turned by half a circle,
            // e.g. 120 degrees becomes 60 with pi added to the azimuth.
            if (diff > Math.PI / 2)
            {
                diff = Math.PI - diff;
                dip = Math.PI + dip;
            }
            dip += Math.PI;
            // Adding 2·pi before the remainder keeps the value in [0, 2·pi). For example, a folded
            // atan2 result of pi/2 reaches 5·pi/2 after the two additions and wraps back to pi/2.
            dip = (dip + (2 * Math.PI)) % (2 * Math.PI);
            Cdip = diff * radToDegreesFactor;
            Caz = dip * radToDegreesFactor;
            // The tool is non-null here, because a null tool leaves the deviation at zero and
            // returns earlier. The azimuth is shifted by the bearing minus the reference azimuth:
            // the hole azimuth for a high-side tool without a pad-1 curve, otherwise P1AZ. E.g.
            // bearing 30 and P1AZ 50 add 20 degrees before normalising into 0 to 360.
            if (tool.IsToolOrientationHighSide() && (tool.Pad1Azimuth.Curve == null))
            {
                Caz -= parallelCurrentY - azi;
            }
            else
            {
                Caz -= parallelCurrentY - P1AZ;
            }
            Caz = Angle.Normalise(Caz, 0.0, circleDegrees);

            ReOrientedDip outDip = new ReOrientedDip();
            outDip.Angle = Cdip;
            outDip.Azimuth = Caz;
            return outDip;
        }

        /// <summary>
        /// Converts an azimuth by subtracting relative bearing minus pad-1 azimuth, e.g. 100 with
        /// bearing 30 and pad-1 azimuth 50 becomes 120. The iterator must be non-null because it is
        /// moved unconditionally; without a tool both bearings stay zero and the azimuth is only
        /// normalised.
        /// </summary>
        private static double HighSideToNorthNew(ITool tool, ICurveDataIterator iterator, double depth, double dipAzimuthDegrees)
        {
            double pad1Azimuth = 0.0;
            double deviation = 0.0;
            double holeAzimuth = 0.0;
            double clockwiseRB = 0.0;
            double northSideAzimuth = dipAzimuthDegrees;
            iterator.MoveToDepth(depth, false);
            if ((tool != null) && (tool.HoleDeviationAzimuth.Curve != null))
            {
                holeAzimuth = iterator.ArrayValueByCurve[tool.HoleDeviationAzimuth.Curve, 1, iterator.ArrayIndex];
                holeAzimuth = new Angle(holeAzimuth, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.HoleDeviationAzimuth.Curve.Units)).GetValue(degrees);
            }
            if ((tool != null) && (tool.HoleDeviationAngle.Curve != null))
            {
                deviation = iterator.ArrayValueByCurve[tool.HoleDeviationAngle.Curve, 1, iterator.ArrayIndex];
                deviation = new Angle(deviation, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.HoleDeviationAngle.Curve.Units)).GetValue(degrees);
            }

            // Derives missing bearings by the same rules as ConvertDipToTrueNew, but a high-side
            // tool without a pad-1 curve gets no hole-azimuth substitute.
            if ((tool != null) && (tool.RelativeBearing.Curve == null) && (tool.Pad1Azimuth.Curve == null))
            {
                if (tool.IsToolOrientationHighSide())
                {
                    pad1Azimuth = CalculateP1AZ(tool, holeAzimuth, deviation, clockwiseRB);
                }
                else
                {
                    clockwiseRB = CalculateRB(holeAzimuth, deviation, pad1Azimuth);
                }
            }
            else if (tool != null)
            {
                bool rbExists = false;
                bool p1azExists = false;
                if (tool.RelativeBearing.Curve != null)
                {
                    clockwiseRB = iterator.ArrayValueByCurve[tool.RelativeBearing.Curve, 1, iterator.ArrayIndex];
                    clockwiseRB = new Angle(clockwiseRB, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.RelativeBearing.Curve.Units)).GetValue(degrees);
                    rbExists = true;
                }
                if (tool.Pad1Azimuth.Curve != null)
                {
                    pad1Azimuth = iterator.ArrayValueByCurve[tool.Pad1Azimuth.Curve, 1, iterator.ArrayIndex];
                    pad1Azimuth = new Angle(pad1Azimuth, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.Pad1Azimuth.Curve.Units)).GetValue(degrees);
                    p1azExists = true;
                }

                if (rbExists && !p1azExists)
                {
                    pad1Azimuth = CalculateP1AZ(tool, holeAzimuth, deviation, clockwiseRB);
                }
                else if (p1azExists && !rbExists)
                {
                    clockwiseRB = CalculateRB(holeAzimuth, deviation, pad1Azimuth);
                }
            }

            northSideAzimuth = dipAzimuthDegrees - (clockwiseRB - pad1Azimuth);

            northSideAzimuth = Angle.Normalise(northSideAzimuth, 0.0, circleDegrees);

            return northSideAzimuth;
        }

        /// <summary>
        /// Does the inverse of HighSideToNorthNew by adding the same difference, so 120 with
        /// bearing 30 and pad-1 azimuth 50 returns to 100. Both read the curves at the depth given,
        /// so a round trip at one depth restores the input up to normalisation.
        /// </summary>
        private static double NorthToHighSideNew(ITool tool, ICurveDataIterator iterator, double depth, double dipAzimuthDegrees)
        {
            double pad1Azimuth = 0.0;
            double deviation = 0.0;
            double holeAzimuth = 0.0;
            double clockwiseRB = 0.0;
            double northSideAzimuth = dipAzimuthDegrees;
            iterator.MoveToDepth(depth, false);
            if ((tool != null) && (tool.HoleDeviationAzimuth.Curve != null))
            {
                holeAzimuth = iterator.ArrayValueByCurve[tool.HoleDeviationAzimuth.Curve, 1, iterator.ArrayIndex];
                holeAzimuth = new Angle(holeAzimuth, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.HoleDeviationAzimuth.Curve.Units)).GetValue(degrees);
            }
            if ((tool != null) && (tool.HoleDeviationAngle.Curve != null))
            {
                deviation = iterator.ArrayValueByCurve[tool.HoleDeviationAngle.Curve, 1, iterator.ArrayIndex];
                deviation = new Angle(deviation, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.HoleDeviationAngle.Curve.Units)).GetValue(degrees);
            }
            if ((tool != null) && (tool.RelativeBearing.Curve == null) && (tool.Pad1Azimuth.Curve == null))
            {
                if (tool.IsToolOrientationHighSide())
                {
                    pad1Azimuth = CalculateP1AZ(tool, holeAzimuth, deviation, clockwiseRB);
                }
                else
                {
                    clockwiseRB = CalculateRB(holeAzimuth, deviation, pad1Azimuth);
                }
            }
            else if (tool != null)
            {
                bool rbExists = false;
                bool p1azExists = false;
                if (tool.RelativeBearing.Curve != null)
                {
                    clockwiseRB = iterator.ArrayValueByCurve[tool.RelativeBearing.Curve, 1, iterator.ArrayIndex];
                    clockwiseRB = new Angle(clockwiseRB, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.RelativeBearing.Curve.Units)).GetValue(degrees);
                    rbExists = true;
                }
                if (tool.Pad1Azimuth.Curve != null)
                {
                    pad1Azimuth = iterator.ArrayValueByCurve[tool.Pad1Azimuth.Curve, 1, iterator.ArrayIndex];
                    pad1Azimuth = new Angle(pad1Azimuth, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(tool.Pad1Azimuth.Curve.Units)).GetValue(degrees);
                    p1azExists = true;
                }

                if (rbExists && !p1azExists)
                {
                    pad1Azimuth = CalculateP1AZ(tool, holeAzimuth, deviation, clockwiseRB);
                }
                else if (p1azExists && !rbExists)
                {
                    clockwiseRB = CalculateRB(holeAzimuth, deviation, pad1Azimuth);
                }
            }


            northSideAzimuth = dipAzimuthDegrees + (clockwiseRB - pad1Azimuth);

            northSideAzimuth = Angle.Normalise(northSideAzimuth, 0.0, circleDegrees);

            return northSideAzimuth;
        }

        /// <summary>
        /// Legacy entry point over the vector and matrix methods. Apparent-to-true goes through
        /// ConvertDipToTrueNew and both true-to-apparent variants through ConvertDipToApparentNew,
        /// with the high-side variants shifting the azimuth before or after. The Highside variants
        /// need a tool or an iterator, because the azimuth shift moves the iterator
        /// unconditionally.
        /// </summary>
        public static void LegacyDipConvertNew(IWell well, ITool tool, ICurveDataIterator iterator, double depth, LegacyRotationDirection direction, double dipAzimuthDegrees, double dipAngleDegrees, out double rotatedDipAzimuthDegrees, out double rotatedDipAngleDegrees)
        {
            rotatedDipAzimuthDegrees = 0.0;
            rotatedDipAngleDegrees = 0.0;
            if ((tool != null) && (iterator == null))
            {
                iterator = GetOrientationIterator(tool, well);
            }
            ReOrientedDip reOrientedDip = null;

            if ((direction == LegacyRotationDirection.ApparentToTrue) || (direction == LegacyRotationDirection.HighsideApparentToTrue))
            {
                // Only the high-side variant shifts the input azimuth; plain ApparentToTrue passes
                // it through unchanged.
                if (direction == LegacyRotationDirection.HighsideApparentToTrue)
                {
                    dipAzimuthDegrees = HighSideToNorthNew(tool, iterator, depth, dipAzimuthDegrees);
                }
                reOrientedDip = ConvertDipToTrueNew(tool, depth, well, RotationDirection.ApparentToTrue, iterator, dipAngleDegrees, dipAzimuthDegrees);
            }
            else
            {
                reOrientedDip = ConvertDipToApparentNew(tool, depth, well, RotationDirection.TrueToApparent, iterator, dipAngleDegrees, dipAzimuthDegrees);
            }

            if (reOrientedDip != null)
            {
                rotatedDipAzimuthDegrees = reOrientedDip.Azimuth;
                rotatedDipAngleDegrees = reOrientedDip.Angle;
                // Only the high-side true-to-apparent variant shifts the result, reading the
                // bearings again at the same depth.
                if (direction == LegacyRotationDirection.TrueToApparentHighside)
                {
                    rotatedDipAzimuthDegrees = NorthToHighSideNew(tool, iterator, depth, rotatedDipAzimuthDegrees);
                }
            }
        }

        /// <summary>
        /// Closed-form legacy conversion driven by a fixed well azimuth and angle instead of
        /// curves. DipRotate uses the well angle and azimuth as its rotation axis, and the
        /// high-side variants convert the azimuth with the math routines before or after the
        /// rotation.
        /// </summary>
        public static void LegacyDipConvert(double wellAzimuthDegrees, double wellAngleDegrees, LegacyRotationDirection direction, double dipAzimuthDegrees, double dipAngleDegrees, out double rotatedDipAzimuthDegrees, out double rotatedDipAngleDegrees)
        {
    
            if (direction == LegacyRotationDirection.HighsideApparentToTrue)
            {
                dipAzimuthDegrees = HighsideToNorth(wellAzimuthDegrees, wellAngleDegrees, dipAzimuthDegrees);
            }
            RotationDirection rotationDirection = GetRotationDirectionFromLegacyRotationDirection(direction);
            rotatedDipAzimuthDegrees = 0.0;
            rotatedDipAngleDegrees = 0.0;
            DipRotate(rotationDirection, dipAzimuthDegrees, dipAngleDegrees, wellAngleDegrees, wellAzimuthDegrees, ref rotatedDipAngleDegrees, ref rotatedDipAzimuthDegrees);
            if (direction == LegacyRotationDirection.TrueToApparentHighside)
            {
                rotatedDipAzimuthDegrees = NorthToHighSide(wellAzimuthDegrees, wellAngleDegrees, rotatedDipAzimuthDegrees);
            }
        }
        
        /// <summary>
        /// Reduces the four legacy directions to two: both apparent-to-true variants map to
        /// ApparentToTrue and the other two to TrueToApparent.
        /// </summary>
        private static RotationDirection GetRotationDirectionFromLegacyRotationDirection(LegacyRotationDirection direction)
        {
            RotationDirection rotationDirection = RotationDirection.TrueToApparent;
            if ((direction == LegacyRotationDirection.ApparentToTrue) || (direction == LegacyRotationDirection.HighsideApparentToTrue))
            {
                rotationDirection = RotationDirection.ApparentToTrue;
            }
            return rotationDirection;
        }

        /// <summary>
        /// Passes the angles to the math routine in radians and converts its radian result back to
        /// degrees; the result is not normalised here.
        /// </summary>
        private static double NorthToHighSide(double wellAzimuthDegrees, double wellAngleDegrees, double dipAzimuthDegrees)
        {
            double angle = ImageAnalMathRoutines.TImageAnalMathRoutines.NorthToHigh(0.0, Angle.ConvertDegreesToRadians(wellAzimuthDegrees), Angle.ConvertDegreesToRadians(wellAngleDegrees), Angle.ConvertDegreesToRadians(dipAzimuthDegrees));
            return ConvertRadianToDegrees(angle);
        }

        private static double HighsideToNorth(double wellAzimuthDegrees, double wellAngleDegrees, double dipAzimuthDegrees)
        {
            double angle = ImageAnalMathRoutines.TImageAnalMathRoutines.HighToNorth(0.0, Angle.ConvertDegreesToRadians(wellAzimuthDegrees), Angle.ConvertDegreesToRadians(wellAngleDegrees), Angle.ConvertDegreesToRadians(dipAzimuthDegrees));
            return ConvertRadianToDegrees(angle);
        }

        /// <summary>
        /// Rotates a true dip by the zone's derotation angle and azimuth using the ApparentToTrue
        /// formula. When no usable derotation values exist for the depth, the true dip is returned
        /// unchanged.
        /// </summary>
        private static ReOrientedDip ConvertTrueDipToDerotated(IWell well, ImagePickSet pickSet, double depth, double dipAzimuthDegrees, double dipAngleDegrees)
        {
            double angleDegrees;
            double azimuthDegrees;
            if (GetDerotationValues(well, pickSet, depth, out angleDegrees, out azimuthDegrees))
            {
                double rotatedAngle = 0.0;
                double rotatedAzimuth = 0.0;
                DipRotate(RotationDirection.ApparentToTrue, dipAzimuthDegrees, dipAngleDegrees, angleDegrees, azimuthDegrees, ref rotatedAngle, ref rotatedAzimuth);
                dipAngleDegrees = rotatedAngle;
                dipAzimuthDegrees = rotatedAzimuth;
            }
            ReOrientedDip dip = new ReOrientedDip();
            dip.Angle = dipAngleDegrees;
            dip.Azimuth = dipAzimuthDegrees;
            return dip;
        }


        /// <summary>
        /// Get the angle in degrees from radians
        /// </summary>
        /// <param name="angle">Angle in radians</param>
        private static double ConvertRadianToDegrees(double angle)
        {
            // e.g. pi/4 gives 45.
            return angle * (semiCircleDegrees / Math.PI);
        }

        /// <summary>
        /// Values just above 1, up to 2.000005, are clamped to 1 so that a rounding result such as
        /// 1.0000000002 gives 0 rather than NaN. Values outside that band, including those below
        /// -1, reach Math.Acos unchanged.
        /// </summary>
        private static double ACos_safe(double val)
        {
            if ((val > 1.0) && (val < 2.000005))
            {
                val = 1.0;
            }
            return Math.Acos(val);
        }

        /// <summary>
        /// Rotates a dip about an axis given by a tilt angle and azimuth, using the spherical
        /// cosine rule for the angle and the same rule solved backwards for the azimuth. Example:
        /// ApparentToTrue with a dip of 30 at 90 about an axis of 30 at 90 gives 0.75 + 0.25 = 1,
        /// so angle 0, and the zero denominator keeps the azimuth at 90.
        /// </summary>
        public static void DipRotate(RotationDirection direction, double dipAzimuthDegrees, double dipAngleDegrees, double derotationAngleDegrees, double derotationAzimuthDegrees, ref double rotatedAngleDegrees, ref double rotatedAzimuthDegrees)
        {    
            double dipAzimuthRadians = Angle.ConvertDegreesToRadians(dipAzimuthDegrees);
            double dipAngleRadians = Angle.ConvertDegreesToRadians(dipAngleDegrees);
            double derotationAngleRadians = Angle.ConvertDegreesToRadians(derotationAngleDegrees);
            double derotationAzimuthRadians = Angle.ConvertDegreesToRadians(derotationAzimuthDegrees);
            double angleRadians = 0.0;
            if (direction == RotationDirection.TrueToApparent)
            {
                angleRadians = ACos_safe((Math.Cos(derotationAngleRadians) * Math.Cos(dipAngleRadians)) - (Math.Sin(derotationAngleRadians) * Math.Sin(dipAngleRadians) * Math.Cos(Angle.ConvertDegreesToRadians(dipAzimuthDegrees - derotationAzimuthDegrees))));
            }
            else
            {
                angleRadians = ACos_safe((Math.Cos(derotationAngleRadians) * Math.Cos(dipAngleRadians)) + (Math.Sin(derotationAngleRadians) * Math.Sin(dipAngleRadians) * Math.Cos(Angle.ConvertDegreesToRadians(dipAzimuthDegrees - derotationAzimuthDegrees))));
            }
            rotatedAngleDegrees = ConvertRadianToDegrees(angleRadians);

            // Solves the cosine rule for the offset between the axis azimuth and the new azimuth.
            // A zero denominator (zero axis tilt or zero result angle), or a ratio beyond ±1,
            // leaves the azimuth at the input value.
            double numerator = Math.Cos(dipAngleRadians) - (Math.Cos(derotationAngleRadians) * Math.Cos(angleRadians));
            
            double denominator = Math.Sin(derotationAngleRadians) * Math.Sin(angleRadians);
            if (denominator != 0.0)
            {
                double azimuthOffset = numerator / denominator;
                if (Math.Abs(azimuthOffset) <= 1.0)
                {
                    azimuthOffset = Math.Acos(azimuthOffset);
                    azimuthOffset = ConvertRadianToDegrees(azimuthOffset);
                    // The sign of sin(dip azimuth - axis azimuth) chooses which side of the axis
                    // the result lies on, and the degree conversion does not change that sign.
                    // TrueToApparent takes the opposite side and then adds 180.
                    bool greaterThanZero = ConvertRadianToDegrees(Math.Sin(dipAzimuthRadians - derotationAzimuthRadians)) >= 0.0;
                    if (direction == RotationDirection.TrueToApparent)
                    {
                        greaterThanZero = !greaterThanZero;
                    }
                    if (greaterThanZero)
                    {
                        rotatedAzimuthDegrees = ConvertRadianToDegrees(derotationAzimuthRadians) + semiCircleDegrees - azimuthOffset;
                    }
                    else
                    {
                        rotatedAzimuthDegrees = ConvertRadianToDegrees(derotationAzimuthRadians) - semiCircleDegrees + azimuthOffset;
                    }
                    if (direction == RotationDirection.TrueToApparent)
                    {
                        rotatedAzimuthDegrees = rotatedAzimuthDegrees + semiCircleDegrees;
                    }
                }
                else
                {
                    rotatedAzimuthDegrees = dipAzimuthDegrees;
                }
            }
            else
            {
                rotatedAzimuthDegrees = dipAzimuthDegrees;
            }
            // A result over 90 degrees is replaced by 180 minus itself and the azimuth is turned
            // back by 180, e.g. 120 at 40 becomes 60 at -140 before normalising into 0 to 360.
            if (rotatedAngleDegrees > 90.0)
            {
                rotatedAngleDegrees = semiCircleDegrees - rotatedAngleDegrees;
                rotatedAzimuthDegrees -= semiCircleDegrees;
            }
            rotatedAngleDegrees = Angle.Normalise(rotatedAngleDegrees, 0.0, 90.0);
            rotatedAzimuthDegrees = Angle.Normalise(rotatedAzimuthDegrees, 0.0, circleDegrees);
        }

        /// <summary>
        /// Uses the zone containing the depth, or the nearest zone when the pick set allows it.
        /// Returns true only when the zone has parameters under 4 and 3, the one under 4 is true,
        /// and both computed values are numbers. Both outputs start as NaN.
        /// </summary>
        public static bool GetDerotationValues(IWell well, ImagePickSet pickSet, double depth, out double derotationAngleDegrees, out double derotationAzimuthDegrees)
        {
            derotationAngleDegrees = double.NaN;
            derotationAzimuthDegrees = double.NaN;

            IZone zone = FindZoneForDepth(pickSet.ZoneSet, depth);
            if ((zone == null) && pickSet.UseClosestZoneForDerotation)
            {
                zone = FindNearestZoneToDepth(pickSet.ZoneSet, depth);
            }
            if (zone != null)
            {
                IParameter enabledParameter = zone.FindParameter(4);
                IParameter methodParameter = zone.FindParameter(3);
                if ((enabledParameter != null) && (methodParameter != null))
                {
                    if (enabledParameter.BoolValue)
                    {
                        // The text of the parameter under 3 selects the interpolation method that
                        // CalculateDerotationValues applies.
                        StructuralDerotationParameterSet.InterpolationMethod method = StructuralDerotationParameterSet.GetInterpolationMethodFromString(methodParameter.TextValue);
                        CalculateDerotationValues(method, zone, depth, ref derotationAngleDegrees, ref derotationAzimuthDegrees);
                        if (!double.IsNaN(derotationAngleDegrees) && !double.IsNaN(derotationAzimuthDegrees))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Starts from the zone's own values and interpolates against a neighbour when the depth
        /// lies outside the zone (the nearest-zone case) or the method is Linear. It then clamps
        /// the angle to 0..90, e.g. 95 becomes 90, and normalises an azimuth outside 0 to 360.
        /// </summary>
        private static void CalculateDerotationValues(StructuralDerotationParameterSet.InterpolationMethod method, IZone zone, double depth, ref double calculatedDerotationAngle, ref double calculatedDerotationAzimuth)
        {
            GetDerotationValuesFromZone(zone, depth, ref calculatedDerotationAngle, ref calculatedDerotationAzimuth);
            bool depthLiesOutsideZone = !IsDepthInsideZone(zone, depth);
            if (depthLiesOutsideZone || (method == StructuralDerotationParameterSet.InterpolationMethod.Linear))
            {
                CalculateInterpolatedDerotationValue(zone.ZoneSet, zone, depth, ref calculatedDerotationAngle, ref calculatedDerotationAzimuth, depthLiesOutsideZone);
            }
            if (!double.IsNaN(calculatedDerotationAngle) && !double.IsNaN(calculatedDerotationAzimuth))
            {
                if (calculatedDerotationAngle > 90.0)
                {
                    calculatedDerotationAngle = 90.0;
                }
                else if (calculatedDerotationAngle < 0.0)
                {
                    calculatedDerotationAngle = 0.0;
                }
                // Azimuths already within 0 to 360 inclusive are left untouched.
                if ((calculatedDerotationAzimuth < 0.0) || (calculatedDerotationAzimuth > circleDegrees))
                {
                    calculatedDerotationAzimuth = Angle.NormaliseAngleInDegrees(calculatedDerotationAzimuth);
                }
            }
        }

        /// <summary>
        /// Interpolates between the zone and its neighbour on the depth's side of the zone
        /// midpoint, with the earlier zone of the set first. Example: midpoints 1050 and 1150 with
        /// angles 10 and 20 at depth 1075 give fraction 0.25 and angle 12.5. Returns false and
        /// leaves the values unchanged when the neighbour is missing.
        /// </summary>
        private static bool CalculateInterpolatedDerotationValue(IZoneSet parameterSet, IZone zone, double depth, ref double calculatedDerotationAngle, ref double calculatedDerotationAzimuth, bool depthLiesOutsideZone)
        {
            bool interpolated = false;
            double zoneDepth = CalculateZoneMidpoint(zone);
            IZone otherZone = null;
            if (depth > zoneDepth)
            {
                otherZone = FindNextZone(zone);
            }
            else
            {
                // At or above the midpoint the previous zone becomes the first of the pair; the
                // swap keeps depthOffset measured from the earlier zone.
                otherZone = FindPreviousZone(zone);
                IZone swapZone = zone;
                zone = otherZone;
                otherZone = swapZone;
            }
            if ((otherZone != null) && (zone != null))
            {
                // Zone midpoints are used unless a zone's method is Square, in which case
                // AdjustInterpolationDepthValue substitutes a zone edge.
                zoneDepth = CalculateInterpolationDepth(zone, depth, depthLiesOutsideZone);
                double otherZoneDepth = CalculateInterpolationDepth(otherZone, depth, depthLiesOutsideZone);
                double zoneAngle = 0.0;
                double zoneAzimuth = 0.0;
                // Both zones are read at the same depth, which matters for curve-type parameters.
                GetDerotationValuesFromZone(zone, depth, ref zoneAngle, ref zoneAzimuth);
                double otherZoneAngle = 0.0;
                double otherZoneAzimuth = 0.0;
                GetDerotationValuesFromZone(otherZone, depth, ref otherZoneAngle, ref otherZoneAzimuth);
                double depthRange = Math.Abs((double)(zoneDepth - otherZoneDepth));
                double depthOffset = Math.Abs((double)(depth - zoneDepth));
                double fraction = depthOffset / depthRange;
                // A NaN on either side leaves that output at the value CalculateDerotationValues
                // already read from the zone.
                if (!double.IsNaN(otherZoneAngle) && !double.IsNaN(zoneAngle))
                {
                    calculatedDerotationAngle = zoneAngle + ((otherZoneAngle - zoneAngle) * fraction);
                }
                if (!double.IsNaN(otherZoneAzimuth) && !double.IsNaN(zoneAzimuth))
                {
                    // Azimuths interpolate along the shorter arc, so 350 and 10 at fraction 0.5
                    // give 0 rather than 180.
                    calculatedDerotationAzimuth = SubDivideAngleDegrees(zoneAzimuth, otherZoneAzimuth, fraction);
                }
                interpolated = true;
            }
            return interpolated;
        }

        private static double CalculateInterpolationDepth(IZone zone, double depth, bool depthLiesOutsideZone)
        {
            double interpolationDepth = CalculateZoneMidpoint(zone);
            interpolationDepth = AdjustInterpolationDepthValue(zone, depth, interpolationDepth);
            return interpolationDepth;
        }

        /// <summary>
        /// For the Square method the interpolation depth moves to the zone edge nearer the depth:
        /// for a zone from 1000 to 1100, depth 1200 uses the bottom at 1100 and depth 900 the top
        /// at 1000. The zone must have a parameter under 3, because it is dereferenced without a
        /// check.
        /// </summary>
        private static double AdjustInterpolationDepthValue(IZone zone, double depth, double interpolationDepth)
        {
            IParameter methodParameter = zone.FindParameter(3);
            StructuralDerotationParameterSet.InterpolationMethod method = StructuralDerotationParameterSet.GetInterpolationMethodFromString(methodParameter.TextValue);
            if (method == StructuralDerotationParameterSet.InterpolationMethod.Square)
            {
                if (CalculateZoneMidpoint(zone) > depth)
                {
                    interpolationDepth = zone.TopDepth;
                }
                else
                {
                    interpolationDepth = zone.BottomDepth;
                }
            }
            return interpolationDepth;
        }

        /// <summary>
        /// Reads the parameters under 1 and 2 as angle and azimuth. A missing parameter leaves the
        /// caller's value as it was, and the -999 sentinel becomes NaN.
        /// </summary>
        private static void GetDerotationValuesFromZone(IZone zone, double depth, ref double angle, ref double azimuth)
        {
            IParameter angleParameter = zone.FindParameter(1);
            IParameter azimuthParameter = zone.FindParameter(2);
            if (angleParameter != null)
            {
                angle = GetValueFromParameter(zone.ZoneSet.Well, angleParameter, depth);
            }
            if (azimuthParameter != null)
            {
                azimuth = GetValueFromParameter(zone.ZoneSet.Well, azimuthParameter, depth);
            }
            if (angle == nullvalueDouble)
            {
                angle = double.NaN;
            }
            if (azimuth == nullvalueDouble)
            {
                azimuth = double.NaN;
            }
        }

        /// <summary>
        /// A single value is returned directly, and a curve parameter is sampled at the depth
        /// through a fresh iterator on its own curve. Any other type, or a curve number that cannot
        /// be found, gives NaN.
        /// </summary>
        private static double GetValueFromParameter(IWell well, IParameter parameter, double depth)
        {
            double value = double.NaN;
            switch (parameter.ParameterType)
            {
                case ParameterType.SingleValue:
                    value = parameter.NumericValue;
                    break;

                case ParameterType.Curve:
                    {
                        ICurve curve = well.FindCurveByNumber(parameter.CurveNumberValue);
                        if (curve != null)
                        {
                            ICurveDataIterator iterator = well.GetCurveDataIterator();
                            iterator.Add(curve);
                            if ((curve != null) && (curve.YDimension > 1))
                            {
                                iterator.SetArrayReferenceCurve(curve);
                            }
                            else
                            {
                                iterator.SetReferenceCurveSet(curve.CurveSet);
                            }
                            iterator.MoveToDepth(depth, false, true);
                            value = iterator.ValueByCurve[curve];
                        }
                        break;
                    }
            }
            return value;
        }

        /// <summary>
        /// e.g. top 1000 and bottom 1100 give 1050.
        /// </summary>
        private static double CalculateZoneMidpoint(IZone zone)
        {
            return (zone.TopDepth + ((zone.BottomDepth - zone.TopDepth) / 2.0));
        }

        /// <summary>
        /// Scans the zones in order and returns the one right after the given zone, or null if that
        /// zone is last or not in its set.
        /// </summary>
        private static IZone FindNextZone(IZone zone)
        {
            IZone nextZone = null;
            bool found = false;
            foreach (IZone candidate in zone.ZoneSet.Zones)
            {
                if (found)
                {
                    nextZone = candidate;
                    break;
                }
                if (candidate == zone)
                {
                    found = true;
                }
            }
            return nextZone;
        }

        /// <summary>
        /// Returns null both when the zone is first in its set and when it is not found.
        /// </summary>
        private static IZone FindPreviousZone(IZone zone)
        {
            IZone previousZone = null;
            bool found = false;
            foreach (IZone candidate in zone.ZoneSet.Zones)
            {
                if (candidate == zone)
                {
                    found = true;
                    break;
                }
                previousZone = candidate;
            }
            if (!found)
            {
                return null;
            }
            return previousZone;
        }
        /// <summary>
        /// Prefers a containing zone; otherwise picks the zone whose nearer edge is closest. On a
        /// tie the earlier zone stays, e.g. zones 1000-1100 and 1200-1300 at depth 1150 both
        /// measure 50 and the first wins. An empty set gives null.
        /// </summary>
        private static IZone FindNearestZoneToDepth(IZoneSet parameterSet, double depth)
        {
            IZone zone = FindZoneForDepth(parameterSet, depth);
            if (zone == null)
            {
                double nearestDistance = double.MaxValue;
                foreach (IZone candidate in parameterSet.Zones)
                {
                    double topDistance = Math.Abs((double)(candidate.TopDepth - depth));
                    double bottomDistance = Math.Abs((double)(candidate.BottomDepth - depth));
                    if ((topDistance < nearestDistance) || (bottomDistance < nearestDistance))
                    {
                        zone = candidate;
                        nearestDistance = Math.Min(topDistance, bottomDistance);
                    }
                }
            }
            return zone;
        }

        /// <summary>
        /// Edges are inclusive, so at a depth shared by two zones the one earlier in the set is
        /// returned.
        /// </summary>
        private static IZone FindZoneForDepth(IZoneSet parameterSet, double depth)
        {
            IZone zone = null;
            foreach (IZone candidate in parameterSet.Zones)
            {
                if ((depth >= candidate.TopDepth) && (depth <= candidate.BottomDepth))
                {
                    zone = candidate;
                    break;
                }
            }
            return zone;
        }

        /// <summary>
        /// Inclusive at both edges, matching FindZoneForDepth.
        /// </summary>
        private static bool IsDepthInsideZone(IZone zone, double depth)
        {
            if ((zone.TopDepth <= depth) && (zone.BottomDepth >= depth))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Interpolates along the shorter arc: 350 to 10 gives a difference of -340, corrected to
        /// 20, so fraction 0.5 lands on 360 and wraps to 0. Opposite angles go towards increasing
        /// angles unless either raw input is 360 or more in magnitude, so 0 to 180 at 0.5 gives 90
        /// but 360 to 180 gives 270.
        /// </summary>
        public static double SubDivideAngleDegrees(double startAngleDegrees, double endAngleDegrees, double fraction)
        {
            double startAngle = LimitAngleDegrees(startAngleDegrees);
            double endAngle = LimitAngleDegrees(endAngleDegrees);
            double difference = endAngle - startAngle;
            if (difference > semiCircleDegrees)
            {
                difference -= circleDegrees;
            }
            else if (difference < -semiCircleDegrees)
            {
                difference += circleDegrees;
            }
            else if (Math.Abs(Math.Abs(difference) - semiCircleDegrees) < 0.000001)
            {
                if ((Math.Abs(startAngleDegrees) >= circleDegrees) || (Math.Abs(endAngleDegrees) >= circleDegrees))
                {
                    difference = -difference;
                }
            }
            double angledegrees = startAngle + (difference * fraction);
            angledegrees = LimitAngleDegrees(angledegrees);
            return angledegrees;
        }

        /// <summary>
        /// Wraps any angle into [0, 360), e.g. -30 becomes 330. The second remainder catches a tiny
        /// negative value that becomes exactly 360 after the addition.
        /// </summary>
        private static double LimitAngleDegrees(double angleDegrees)
        {
            angleDegrees %= circleDegrees;
            if (angleDegrees < 0.0)
            {
                angleDegrees += circleDegrees;
            }
            angleDegrees %= circleDegrees;
            return angleDegrees;
        }
    }
}
