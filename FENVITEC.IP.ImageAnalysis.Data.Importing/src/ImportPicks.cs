/*
 * Turns well-log curves into image picks, or copies curve values onto picks that already exist.
 * ImportPicksFromCurves.Import walks the depth, angle and azimuth curves row by row, together with
 * any optional curves it finds. For each row it picks one kind of pick (breakout, partial, tensile
 * feature or plain), reorients planar dips to true orientation and attaches optional text fields.
 * It then adds the pick to the target pick set. ImportPicksPropertiesFromCurves.Import instead
 * visits every pick already in a pick set and writes hint, zone and comment fields from the curve
 * samples at that pick's nominal depth. Both methods wrap their changes in BeginUpdate and
 * EndUpdate on the pick set's DataTypes. ImportPicksFromGridInfo carries units, mappings and row
 * records for importing picks from a grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.Geometry;
using FENVITEC.IP.Matrices;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    using DataTypes = FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes;

    public class ImportPicksFromCurves : ImportPicksBase
    {

        /// <summary>
        /// Finds the curve for a column type by scanning additionalProperties in order and
        /// returning the curve named by the first matching entry. It returns null when the list has
        /// no entry for that column type, and also when FindCurve returns null for the matching
        /// name; later entries with the same column type are never looked at.
        /// </summary>
        public static ICurve GetCurve(ColumnTypes columnType, IWell well, List<AdditionalPropertiesInfo> additionalProperties)
        {
            ICurve curve = null;

            foreach (AdditionalPropertiesInfo info in additionalProperties)
            {
                if (info.ColumnType == columnType)
                {
                    curve = well.FindCurve(info.CurveName);
                    return curve;
                }
            }

            return curve;
        }


        /// <summary>
        /// Returns the number of picks added. When the depth, angle or azimuth curve is missing, it throws
        /// if displayErrorMessage is true and otherwise returns 0 with the pick set untouched.
        /// </summary>
        public static int Import(IWell well, ImportPicksFromCurvesInfo importInfo, bool displayErrorMessage = true)
        {
            ICurve depthCurve = well.FindCurve(importInfo.DepthCurve);
            ICurve angleCurve = well.FindCurve(importInfo.AngleCurve);
            ICurve azimuthCurve = well.FindCurve(importInfo.AzimuthCurve);

            ICurve gradeCurve = well.FindCurve(importInfo.GradeCurve);
            ICurve typeCurve = well.FindCurve(importInfo.TypeCurve);
            ICurve infoArrayCurve = well.FindCurve(importInfo.InfoArrayCurve);
            // Extra columns are resolved through AdditionalProperties rather than fixed fields on
            // importInfo, so each one can be null, and the code below checks it before every use.
            ICurve startFixedAngleCurve = GetCurve(ColumnTypes.StartFixedAngle, well, importInfo.AdditionalProperties);
            ICurve endFixedAngleCurve = GetCurve(ColumnTypes.EndFixedAngle, well, importInfo.AdditionalProperties);
            ICurve beginAzimuthCurve = GetCurve(ColumnTypes.BeginAzimuth, well, importInfo.AdditionalProperties);
            ICurve beginAngleCurve = GetCurve(ColumnTypes.BeginAngle, well, importInfo.AdditionalProperties);
            ICurve endAzimuthCurve = GetCurve(ColumnTypes.EndAzimuth, well, importInfo.AdditionalProperties);
            ICurve endAngleCurve = GetCurve(ColumnTypes.EndAngle, well, importInfo.AdditionalProperties);
            ICurve apertureCurve = GetCurve(ColumnTypes.Aperture, well, importInfo.AdditionalProperties);
            ICurve strikeCurve = GetCurve(ColumnTypes.Strike, well, importInfo.AdditionalProperties);
            ICurve dipAngleCurve = GetCurve(ColumnTypes.DipAngle, well, importInfo.AdditionalProperties);
            ICurve departureTypeCurve = GetCurve(ColumnTypes.DepartureType, well, importInfo.AdditionalProperties);
            ICurve zoneCurve = GetCurve(ColumnTypes.Zone, well, importInfo.AdditionalProperties);
            ICurve depositionalCurve = GetCurve(ColumnTypes.DepositionalEvent, well, importInfo.AdditionalProperties);


            // Every pick depth is expressed in the well's own depth unit, whatever unit the depth
            // curve uses; breakout depth widths are also tagged with this unit.
            Unit depthUnit = UnitHelper.GetWellDepthUnit(well);

            // These breakout and tensile value holders are created once and reused for every row,
            // so each row overwrites the values it needs before they are passed to a Create call.
            Angle breakoutBeginAngle = new Angle();
            Angle breakoutEndAngle = new Angle();
            Angle breakoutWidth = new Angle();
            Scalar breakoutDepthWidth = new Scalar();

            Angle beginCurveAngle = new Angle();
            Angle endCurveAngle = new Angle();
            Scalar apertureCurveValue = new Scalar();

            int importedPicks = 0;

            // Depth, angle and azimuth are the only curves that must exist; every other curve is
            // optional and is read only when it was found.
            if (depthCurve != null && angleCurve != null && azimuthCurve != null)
            {
                // Curves join the iterator only when present; paired curves join only as a pair,
                // so an iterator never holds just one of start/end fixed angle, end azimuth/angle
                // or aperture/strike.
                ICurveDataIterator it = well.GetCurveDataIterator();
                it.Add(depthCurve);
                it.Add(angleCurve);
                it.Add(azimuthCurve);
                if (gradeCurve != null)
                {
                    it.Add(gradeCurve);
                }
                if (typeCurve != null)
                {
                    it.Add(typeCurve);
                }
                if (infoArrayCurve != null)
                {
                    it.Add(infoArrayCurve);
                }
                if (startFixedAngleCurve != null && endFixedAngleCurve != null)
                {
                    it.Add(startFixedAngleCurve);
                    it.Add(endFixedAngleCurve);
                }
                if (beginAzimuthCurve != null)
                {
                    it.Add(beginAzimuthCurve);
                }
                if (beginAngleCurve != null)
                {
                    it.Add(beginAngleCurve);
                }
                if (endAzimuthCurve != null && endAngleCurve != null)
                {
                    it.Add(endAzimuthCurve);
                    it.Add(endAngleCurve);
                }
                if (apertureCurve != null && strikeCurve != null)
                {
                    it.Add(apertureCurve);
                    it.Add(strikeCurve);
                }
                // The Contains check keeps a curve out of the iterator if it was already added
                // under another role, because GetCurve can resolve the dip-angle column to a curve
                // that is already in the iterator.
                if (dipAngleCurve != null && !it.Contains(dipAngleCurve))
                {
                    it.Add(dipAngleCurve);
                }
                if (departureTypeCurve != null)
                {
                    it.Add(departureTypeCurve);
                }
                if (zoneCurve != null)
                {
                    it.Add(zoneCurve);
                }
                if (depositionalCurve != null)
                {
                    it.Add(depositionalCurve);
                }

                // The angle curve is set as the iterator's reference before Reset and MoveNext
                // walk the rows.
                it.SetReferenceCurveSet(angleCurve);

                // Fixup runs on the tool before the orientation iterator is built from that tool.
                // Without a tool, orientationIt stays null and is passed as null to every later
                // dip conversion.
                if (importInfo.Tool != null)
                {
                    importInfo.Tool.Fixup(well);
                }

                ICurveDataIterator orientationIt = (importInfo.Tool != null) ? DipOrientator.GetOrientationIterator(importInfo.Tool, well) : null;

                // depth is the target in the well depth unit, while scalar holds each raw sample
                // in the depth curve's unit. For example, a curve in feet reading 3280.84 in a
                // metre-based well gives depth.Value of about 1000.
                Scalar depth = new Scalar(UnitHelper.GetWellDepthUnit(well));
                Scalar scalar = new Scalar(UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(depthCurve.Units));
                // angle and azimuth start in the units the angle and azimuth curves declare, so
                // the raw sample values written into them each row are read in those units.
                Angle angle = new Angle(0.0, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(angleCurve.Units));
                Azimuth azimuth = new Azimuth();
                azimuth.Unit = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(azimuthCurve.Units);

                // deg is the working unit for dip conversion, breakout and tensile angles.
                // Millimetres are used only for the tensile aperture.
                Unit deg = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.DEGREE);
                Unit distanceMM = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MILLIMETER);


                // BeginUpdate is paired with EndUpdate in the finally block, so the pick set
                // leaves update mode even when a row throws partway through the import.
                importInfo.TargetPickSet.DataTypes.BeginUpdate();

                try
                {
                    it.Reset();
                    while (it.MoveNext())
                    {
                        // The depth sample is first read in the curve's unit and then converted
                        // into the well depth unit held by depth.
                        scalar.Value = it.ValueByCurve[depthCurve];
                        depth.Value = scalar.GetValue(depth.Unit);
                        double angle1 = it.ValueByCurve[angleCurve];
                        double azimuth1 = it.ValueByCurve[azimuthCurve];


                        // The code treats -999.0 as an absent sample. A row whose angle or azimuth
                        // has it is skipped entirely: no pick is created and importedPicks is not
                        // increased.
                        if (angle1 != -999.0 && azimuth1 != -999.0)
                        {
                            angle.Value = angle1;
                            azimuth.Value = azimuth1;

                            double angleValue;
                            double azimuthValue;

                            // For planar default types, the dip is converted in degrees from
                            // importInfo.DipOrientation to true orientation, and the result
                            // replaces angle and azimuth before any pick is built.
                            if (DataTypeFactory.IsPlanarFeature(importInfo.DefaultDataType))
                            {
                                angleValue = angle.GetValue(deg);
                                azimuthValue = azimuth.GetValue(deg);
                                ReOrientedDip orientation = DipOrientator.ConvertDip(well, importInfo.Tool, importInfo.TargetPickSet, null, orientationIt, importInfo.DipOrientation, DipOrientator.Orientation.True, it.Depth, azimuthValue, angleValue);
                                angle.SetValue(orientation.Angle, deg);
                                azimuth.SetValue(orientation.Azimuth, deg);
                            }

                            // Without a grade curve every pick gets quality 1.0; otherwise the
                            // grade sample is mapped through DataTypeFactory.MapQuality.
                            double quality = 1.0;
                            if (gradeCurve != null)
                            {
                                quality = DataTypeFactory.MapQuality(it.ValueByCurve[gradeCurve]);
                            }

                            // The type starts as importInfo's default type, name and user-defined
                            // flag. A type curve replaces the whole DataTypeInfo with the result
                            // of the mapping, which falls back to DefaultDataType. Float type
                            // curves are mapped by number and other curve types by string.
                            DataTypeInfo typeInfo = new DataTypeInfo();
                            typeInfo.DataType = importInfo.DefaultDataType;
                            typeInfo.Name = importInfo.DataTypeName;
                            typeInfo.UserDefined = importInfo.UserDefinedDataType;

                            if (typeCurve != null)
                            {
                                if (typeCurve.CurveDataType == CurveDataType.Float)
                                {
                                    typeInfo = DataTypeFactory.MapDataType(it.ValueByCurve[typeCurve], importInfo.DataTypeMappings, importInfo.DefaultDataType);
                                }
                                else
                                {
                                    typeInfo = DataTypeFactory.MapDataType(it.ValueByCurveAsString[typeCurve], importInfo.DataTypeMappings, importInfo.DefaultDataType);
                                }
                            }

                            // Every optional value starts at -999.0 so that later steps can tell
                            // whether any source wrote it. The info array reads below only fill
                            // the MM, breakout, aperture and strike values when they are still at
                            // this mark.
                            double fixedStartValueMM = -999.0;
                            double fixedEndValueMM = -999.0;

                            double fixedStartValueAngle = -999.0;
                            double fixedEndValueAngle = -999.0;
                            double breakoutEndValue = -999.0;
                            double breakoutWidthValue = -999.0;
                            double aperture = -999.0;
                            double strike = -999.0;
                            double dipAngle = -999.0;

                            // These three flags pick the Create call further down. Breakout is
                            // checked first, then partial fracture, then tensile feature; a row
                            // with none of them set gets a plain pick.
                            bool partialFracture = false;
                            bool breakout = false;
                            bool tensileFeature = false;

                            if (startFixedAngleCurve != null && endFixedAngleCurve != null)
                            {
                                fixedStartValueAngle = it.ValueByCurve[startFixedAngleCurve];
                                fixedEndValueAngle = it.ValueByCurve[endFixedAngleCurve];

                                // A row counts as a partial fracture only when both fixed angles
                                // lie in (0, 360]. For example 10 and 200 qualify, while 0 and 200
                                // or 10 and 400 do not.
                                if (fixedStartValueAngle > 0.0 && fixedEndValueAngle > 0.0 && fixedStartValueAngle <= 360.0 && fixedEndValueAngle <= 360.0)
                                {
                                    partialFracture = true;
                                }
                            }

                            // These values are read only when all four begin/end curves exist,
                            // even though the iterator adds the begin curves one by one.
                            if (beginAzimuthCurve != null && beginAngleCurve != null && endAzimuthCurve != null && endAngleCurve != null)
                            {
                                fixedEndValueMM = it.ValueByCurve[beginAngleCurve];
                                fixedStartValueMM = it.ValueByCurve[beginAzimuthCurve];

                                breakoutEndValue = it.ValueByCurve[endAzimuthCurve];
                                breakoutWidthValue = it.ValueByCurve[endAngleCurve];
                            }

                            if (apertureCurve != null && strikeCurve != null && dipAngleCurve != null)
                            {
                                aperture = it.ValueByCurve[apertureCurve];
                                strike = it.ValueByCurve[strikeCurve];
                                dipAngle = it.ValueByCurve[dipAngleCurve];
                            }

                            // Slots 1 and 2 of the info array always overwrite the fixed angles
                            // read from separate curves. A failed range check here leaves
                            // partialFracture as it was, so a true value set from the separate
                            // curves survives.
                            if (infoArrayCurve != null)
                            {
                                fixedStartValueAngle = it.ArrayValueByCurve[infoArrayCurve, 1, it.ArrayIndex];
                                fixedEndValueAngle = it.ArrayValueByCurve[infoArrayCurve, 2, it.ArrayIndex];

                                if (fixedStartValueAngle > 0.0 && fixedEndValueAngle > 0.0 && fixedStartValueAngle <= 360.0 && fixedEndValueAngle <= 360.0)
                                {
                                    partialFracture = true;
                                }

                                // Slots 3 to 6 are a fallback: they are used only when the begin
                                // curves left either MM value at -999.0.
                                if (fixedEndValueMM == -999.0 || fixedStartValueMM == -999.0)
                                {
                                    fixedEndValueMM = it.ArrayValueByCurve[infoArrayCurve, 6, it.ArrayIndex];
                                    fixedStartValueMM = it.ArrayValueByCurve[infoArrayCurve, 5, it.ArrayIndex];
                                    breakoutEndValue = it.ArrayValueByCurve[infoArrayCurve, 3, it.ArrayIndex];
                                    breakoutWidthValue = it.ArrayValueByCurve[infoArrayCurve, 4, it.ArrayIndex];
                                }

                                // Slots 7 to 9 fill aperture, strike and dip angle only when the
                                // separate curves did not supply both aperture and strike.
                                if (aperture == -999.0 || strike == -999.0)
                                {
                                    aperture = it.ArrayValueByCurve[infoArrayCurve, 7, it.ArrayIndex];
                                    strike = it.ArrayValueByCurve[infoArrayCurve, 8, it.ArrayIndex];
                                    dipAngle = it.ArrayValueByCurve[infoArrayCurve, 9, it.ArrayIndex];
                                }
                            }

                            // Breakout, Slough, Tensile and Unknown types all become breakout
                            // picks. Positive start and end values give a begin angle in degrees
                            // and a depth width in the well depth unit. For example 0.5 and 30
                            // give 30 deg and 0.5 depth units. End angle and width are used only
                            // when both are positive and are otherwise 0.
                            if (typeInfo.DataType == DataTypes.Breakout || typeInfo.DataType == DataTypes.Slough || typeInfo.DataType == DataTypes.Tensile || typeInfo.DataType == DataTypes.Unknown)
                            {
                                breakout = true;
                                if (fixedStartValueMM > 0.0 && fixedEndValueMM > 0.0)
                                {
                                    breakoutBeginAngle.Unit = deg;
                                    breakoutBeginAngle.Value = fixedEndValueMM;
                                    breakoutDepthWidth.Unit = depthUnit;
                                    breakoutDepthWidth.Value = fixedStartValueMM;
                                    breakoutEndAngle.Unit = deg;
                                    breakoutWidth.Unit = deg;

                                    if (breakoutEndValue > 0.0 && breakoutWidthValue > 0.0)
                                    {
                                        breakoutEndAngle.Value = breakoutEndValue;
                                        breakoutWidth.Value = breakoutWidthValue;

                                    }
                                    else
                                    {
                                        breakoutEndAngle.Value = 0.0;
                                        breakoutWidth.Value = 0.0;
                                    }
                                }
                                else
                                {
                                    // When the start or end value is missing or not positive, the
                                    // breakout falls back to a begin angle of 20 deg and a depth
                                    // width of 1 in the well depth unit, with end angle and width
                                    // set to 0.
                                    breakoutBeginAngle.Unit = deg;
                                    breakoutBeginAngle.Value = 20.0;
                                    breakoutDepthWidth.Unit = depthUnit;
                                    breakoutDepthWidth.Value = 1.0;
                                    breakoutEndAngle.Value = 0.0;
                                    breakoutWidth.Value = 0.0;
                                }
                            }
                            else if (typeInfo.DataType == DataTypes.TensileFeature)
                            {
                                // A tensile feature's aperture is in millimetres and defaults to
                                // 1.0 unless the value read is positive. Its begin and end angles
                                // use the pair read only when both are positive; otherwise both
                                // take the raw azimuth sample of the row.
                                tensileFeature = true;
                                apertureCurveValue.Unit = distanceMM;

                                beginCurveAngle.Unit = deg;
                                endCurveAngle.Unit = deg;

                                if (dipAngle > 0.0)
                                {
                                    apertureCurveValue.Value = dipAngle;
                                }
                                else
                                {
                                    apertureCurveValue.Value = 1.0;
                                }

                                if (aperture > 0.0 && strike > 0.0)
                                {
                                    beginCurveAngle.Value = aperture;
                                    endCurveAngle.Value = strike;
                                }
                                else
                                {
                                    beginCurveAngle.Value = azimuth1;
                                    endCurveAngle.Value = azimuth1;
                                }
                            }

                            PickBase pick = null;
                            if (breakout)
                            {
                                pick = CreateBreakoutPick(importInfo.TargetPickSet, typeInfo, depth, angle, azimuth, quality, breakoutBeginAngle, breakoutDepthWidth, breakoutEndAngle, breakoutWidth);
                            }
                            else if (partialFracture)
                            {
                                pick = CreatePartialPick(importInfo.TargetPickSet, typeInfo, depth, angle, azimuth, quality, fixedStartValueAngle, fixedEndValueAngle);
                            }
                            else if (tensileFeature)
                            {
                                pick = CreateTensileFeaturePick(importInfo.TargetPickSet, typeInfo, depth, angle, azimuth, quality, beginCurveAngle, endCurveAngle, apertureCurveValue);
                                if (pick != null)
                                {
                                    // Tensile surface traces get a fixed plane angle of 85. When
                                    // the requested orientation is already true, the azimuth is
                                    // copied in degrees; otherwise the azimuth, with a plunge of
                                    // 85, is converted to true orientation and only the converted
                                    // azimuth is kept.
                                    SurfaceTraceType tc = pick as SurfaceTraceType;
                                    if (tc != null)
                                    {
                                        if (importInfo.DipOrientation == DipOrientator.Orientation.True)
                                        {
                                            tc.PlanarOrientation.Angle.Value = 85.0;
                                            tc.PlanarOrientation.Azimuth.Value = azimuth.GetValue(deg);
                                        }
                                        else
                                        {
                                            double plungeValue = 85.0;
                                            azimuthValue = azimuth.GetValue(deg);
                                            ReOrientedDip orientation = DipOrientator.ConvertDip(well, importInfo.Tool, importInfo.TargetPickSet, null, orientationIt, importInfo.DipOrientation, DipOrientator.Orientation.True, it.Depth, azimuthValue, plungeValue);
                                            tc.PlanarOrientation.Angle.Value = 85.0;
                                            tc.PlanarOrientation.Azimuth.Value = orientation.Azimuth;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                pick = CreatePick(importInfo.TargetPickSet, typeInfo, depth, angle, azimuth, quality);
                            }

                            // A Create call can return null. In that case the row adds nothing and
                            // is not counted.
                            if (pick != null)
                            {
                                // Optional text fields follow one rule: departure type goes to
                                // HINT, zone to ZONE and depositional event to COMMENTS. Float
                                // curves skip -999.0 and are converted with double.ToString, which
                                // follows the current culture. Non-float curves always write their
                                // string sample.
                                if (departureTypeCurve != null)
                                {
                                    if (departureTypeCurve.CurveDataType == CurveDataType.Float)
                                    {
                                        double departureTypeCurveValue = it.ValueByCurve[departureTypeCurve];
                                        if (departureTypeCurveValue != -999.0)
                                        {
                                            FieldValue<string> value = new FieldValue<string>();
                                            value.Value = departureTypeCurveValue.ToString();
                                            pick.SetField(FieldType.HINT, value);
                                        }
                                    }
                                    else
                                    {
                                        FieldValue<string> value = new FieldValue<string>();
                                        value.Value = it.ValueByCurveAsString[departureTypeCurve];
                                        pick.SetField(FieldType.HINT, value);
                                    }
                                }
                                if (zoneCurve != null)
                                {
                                    if (zoneCurve.CurveDataType == CurveDataType.Float)
                                    {
                                        double zoneCurveValue = it.ValueByCurve[zoneCurve];
                                        if (zoneCurveValue != -999.0)
                                        {
                                            FieldValue<string> value = new FieldValue<string>();
                                            value.Value = zoneCurveValue.ToString();
                                            pick.SetField(FieldType.ZONE, value);
                                        }
                                    }
                                    else
                                    {
                                        FieldValue<string> value = new FieldValue<string>();
                                        value.Value = it.ValueByCurveAsString[zoneCurve];
                                        pick.SetField(FieldType.ZONE, value);
                                    }
                                }
                                if (depositionalCurve != null)
                                {
                                    if (depositionalCurve.CurveDataType == CurveDataType.Float)
                                    {
                                        double depositionalCurveValue = it.ValueByCurve[depositionalCurve];
                                        if (depositionalCurveValue != -999.0)
                                        {
                                            FieldValue<string> value = new FieldValue<string>();
                                            value.Value = depositionalCurveValue.ToString();
                                            pick.SetField(FieldType.COMMENTS, value);
                                        }
                                    }
                                    else
                                    {
                                        FieldValue<string> value = new FieldValue<string>();
                                        value.Value = it.ValueByCurveAsString[depositionalCurve];
                                        pick.SetField(FieldType.COMMENTS, value);
                                    }
                                }

                                pick.ImageToolSourceName = "Imported from Curves";
                                // Top and bottom depths are recomputed only for planar types when
                                // a tool exists. The stored true dip is converted back to apparent
                                // at the pick's depth in the well depth unit, and that apparent
                                // angle is passed on.
                                if (importInfo.Tool != null && DataTypeFactory.IsPlanarFeature(typeInfo.DataType))
                                {
                                    double dip = angle.GetValue(deg);
                                    double azm = azimuth.GetValue(deg);
                                    ReOrientedDip apparent = DipOrientator.ConvertTrueToApparent(well, importInfo.Tool, importInfo.TargetPickSet, orientationIt, depth.GetValue(depthUnit), azm, dip);

                                    DataUtils.CalculateTopBottomDepths(pick, well, importInfo.Tool, apparent.Angle); // Update top and bottom depths if necessary
                                }
                                // Picks are keyed by their ID in the pick set.
                                importInfo.TargetPickSet.DataTypes.Add(pick.ID, pick);
                                importedPicks++;
                            }
                        }
                    }
                }
                finally
                {
                    importInfo.TargetPickSet.DataTypes.EndUpdate();
                }
                return importedPicks;
            }

            // Reached only when the depth, angle or azimuth curve was not found; no curve has been
            // read and the pick set has not been touched.
            if (displayErrorMessage)
            {
                throw new Exception("Depth, Angle and Azimuth curves must all exist.");
            }

            return importedPicks;
        }
    }

    /// <summary>
    /// Names the curves whose values are copied onto existing picks. Lithology goes to HINT,
    /// description to ZONE and comments to COMMENTS.
    /// </summary>
    public class ImportPicksPropertiesFromCurvesInfo
    {
        public string LithologyCurve = "";
        public string DescriptionCurve = "";
        public string CommentsCurve = "";
        public ImagePickSet TargetPickSet;
    }

    public class ImportPicksPropertiesFromCurves : ImportPicksBase
    {

        /// <summary>
        /// Fills fields on picks already in TargetPickSet; it creates no picks. Each found curve
        /// has its own iterator, so each is positioned by MoveToDepth on its own at every pick's
        /// nominal depth in the well depth unit. When none of the three curves is found, the method
        /// returns without changing anything.
        /// </summary>
        public static void Import(IWell well, ImportPicksPropertiesFromCurvesInfo importInfo, bool displayErrorMessage = true)
        {
            ICurve lithologyCurve = well.FindCurve(importInfo.LithologyCurve);
            ICurve descriptionCurve = well.FindCurve(importInfo.DescriptionCurve);
            ICurve commentsCurve = well.FindCurve(importInfo.CommentsCurve);

            Unit depthUnit = UnitHelper.GetWellDepthUnit(well);

            if (lithologyCurve != null || descriptionCurve != null || commentsCurve != null)
            {
                // All three iterators are created, but one whose curve was not found is never
                // moved or read.
                ICurveDataIterator lithoIt = well.GetCurveDataIterator();
                ICurveDataIterator descriptionIt = well.GetCurveDataIterator();
                ICurveDataIterator commentsIt = well.GetCurveDataIterator();

                if (lithologyCurve != null)
                {
                    lithoIt.Add(lithologyCurve);
                    lithoIt.SetReferenceCurveSet(lithologyCurve);
                }
                if (descriptionCurve != null)
                {
                    descriptionIt.Add(descriptionCurve);
                    descriptionIt.SetReferenceCurveSet(descriptionCurve);
                }
                if (commentsCurve != null)
                {
                    commentsIt.Add(commentsCurve);
                    commentsIt.SetReferenceCurveSet(commentsCurve);
                }

                importInfo.TargetPickSet.DataTypes.BeginUpdate();
                try
                {
                    // Only field values on each pick change during this loop; no entry is added to
                    // or removed from DataTypes.
                    foreach (PickBase pick in importInfo.TargetPickSet.DataTypes.Values)
                    {
                        // The pick depth is taken in the well's depth unit, the same unit the
                        // curve iterators are moved in.
                        double depth = pick.NominalDepth.GetValue(depthUnit);

                        if (lithologyCurve != null)
                        {
                            lithoIt.MoveToDepth(depth, false);
                            // Float samples equal to -999.0 leave the field unchanged, while any
                            // string sample is written as is. This matches the field handling in
                            // ImportPicksFromCurves.Import.
                            if (lithologyCurve.CurveDataType == CurveDataType.Float)
                            {
                                double lithoValue = lithoIt.ValueByCurve[lithologyCurve];
                                if (lithoValue != -999.0)
                                {
                                    FieldValue<string> value = new FieldValue<string>();
                                    value.Value = lithoValue.ToString();
                                    pick.SetField(FieldType.HINT, value);
                                }
                            }
                            else
                            {
                                FieldValue<string> value = new FieldValue<string>();
                                value.Value = lithoIt.ValueByCurveAsString[lithologyCurve];
                                pick.SetField(FieldType.HINT, value);
                            }
                        }

                        if (descriptionCurve != null)
                        {
                            descriptionIt.MoveToDepth(depth, false);
                            if (descriptionCurve.CurveDataType == CurveDataType.Float)
                            {
                                double descriptionValue = descriptionIt.ValueByCurve[descriptionCurve];
                                if (descriptionValue != -999.0)
                                {
                                    FieldValue<string> value = new FieldValue<string>();
                                    value.Value = descriptionValue.ToString();
                                    pick.SetField(FieldType.ZONE, value);
                                }
                            }
                            else
                            {
                                FieldValue<string> value = new FieldValue<string>();
                                value.Value = descriptionIt.ValueByCurveAsString[descriptionCurve];
                                pick.SetField(FieldType.ZONE, value);
                            }
                        }

                        if (commentsCurve != null)
                        {
                            commentsIt.MoveToDepth(depth, false);
                            if (commentsCurve.CurveDataType == CurveDataType.Float)
                            {
                                double commentsValue = commentsIt.ValueByCurve[commentsCurve];
                                if (commentsValue != -999.0)
                                {
                                    FieldValue<string> value = new FieldValue<string>();
                                    value.Value = commentsValue.ToString();
                                    pick.SetField(FieldType.COMMENTS, value);
                                }
                            }
                            else
                            {
                                FieldValue<string> value = new FieldValue<string>();
                                value.Value = commentsIt.ValueByCurveAsString[commentsCurve];
                                pick.SetField(FieldType.COMMENTS, value);
                            }
                        }
                    }
                }
                finally
                {
                    importInfo.TargetPickSet.DataTypes.EndUpdate();
                }
            }
        }
    }

    /// <summary>
    /// Settings for a grid import: separate units for depth, angle, azimuth and start/end values,
    /// the default and mapped data types, the dip orientation and tool, the target pick set, and
    /// the row records.
    /// </summary>
    public class ImportPicksFromGridInfo
    {
        public Unit DepthUnit;
        public Unit AngleUnit;
        public Unit AzimuthUnit;
        public Unit StartEndUnit;
        public DataTypes DefaultDataType;
        /// <summary>
        /// DataTypeName starts as "Undefined", and DataTypeMappings and Records start as empty
        /// instances rather than null.
        /// </summary>
        public string DataTypeName = "Undefined";
        public bool UserDefinedDataType;
        public ImportMappings DataTypeMappings = new ImportMappings();
        public DipOrientator.Orientation DipOrientation;
        public Tool Tool;
        public ImagePickSet TargetPickSet;
        public List<PickRecord> Records = new List<PickRecord>();

        /// <summary>
        /// One grid row. Numeric fields start as NaN, so a value never set can be told apart from a
        /// real 0 with double.IsNaN.
        /// </summary>
        public class PickRecord
        {
            public double Depth = double.NaN;
            public double Angle = double.NaN;
            public double Azimuth = double.NaN;
            public double Quality = double.NaN;
            public string Type = "";
            public double StartAngle = double.NaN;
            public double EndAngle = double.NaN;
        }
    }
}
