/*
 * Imports file records as picks into a well's target pick set. Each record with a depth and an
 * azimuth is loaded into unit-bearing holders, and its dip may be reoriented to true orientation.
 * Its type and quality are then mapped, and it becomes a breakout, partial, tensile or plain pick
 * before extras are attached and it is added to the pick set's DataTypes. All additions happen
 * between BeginUpdate and EndUpdate, with EndUpdate in a finally block so it runs even when a
 * record throws. A second pass over all records then links picks by matching truncating IDs to
 * other records' DataIDs. That pass needs every pick to exist first, so each created pick is
 * stored back on its record.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using FENVITEC.IP.API;
using FENVITEC.IP.Geometry;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.Interfaces;
using FENVITEC.IP.UI.Services;
using FENVITEC.Utils;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    using DataTypes = FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes;

    /// <summary>
    /// Builds picks through helpers it calls unqualified (CreatePick, CreatePartialPick,
    /// CreateBreakoutPick, CreateTensileFeaturePick, PopulateExtras), which therefore come from
    /// ImportPicksBase.
    /// </summary>
    public class ImportPicksFromFile : ImportPicksBase
    {

        /// <summary>
        /// Unlike the grid import, angle may be NaN here; only depth and azimuth are required.
        /// </summary>
        public static int Import(IWell well, ImportPicksFromFileInfo importInfo)
        {
            // Counts only picks that were actually created and added; skipped rows and null
            // results from the create helpers leave it unchanged.
            int result = 0;
            // Created once per call and reused for every record; each row overwrites value and
            // unit before reading, except where noted below.
            Scalar depth = new Scalar();
            Angle angle = new Angle();
            Azimuth azimuth = new Azimuth();
            Angle startAngle = new Angle();
            Angle endAngle = new Angle();
            Angle breakoutWidth = new Angle();
            Scalar breakoutHeight = new Scalar();
            // These holders are reused across records; the unit is reset only on the branches that
            // assign it.
            Angle breakoutStart = new Angle();
            Angle breakoutEnd = new Angle();

            // Degrees are the common unit for all angles. Every angle handed to DipOrientator, the
            // create helpers or a pick's planar orientation is first converted to this unit.
            Unit uwUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);
            // Depths sent to orientation conversion, and breakout and tensile heights, are
            // expressed in the well's own depth unit.
            Unit wellDepthUnit = UnitHelper.GetWellDepthUnit(well);

            // Despite the names, tbHeight and lowerHeight hold the tensile fracture's upper and
            // lower edges as angles in degrees; tfHeight holds its height in well-depth units.
            Angle tbHeight = new Angle();
            Angle lowerHeight = new Angle();
            Scalar tfHeight = new Scalar();

            if (importInfo.Tool != null)
            {
                // Fixup runs before the orientation iterator is built from the same tool, so the
                // iterator sees the tool as adjusted for this well.
                importInfo.Tool.Fixup(well);
            }
            // With no tool, the iterator is null and passed to ConvertDip as is;
            // ConvertTrueToApparent below is reached only when a tool is set.
            ICurveDataIterator orientationDataIterator = (importInfo.Tool != null ? DipOrientator.GetOrientationIterator(importInfo.Tool, well) : null);
            // Paired with EndUpdate in the finally block; every Add below happens inside this
            // update.
            importInfo.TargetPickSet.DataTypes.BeginUpdate();
            try
            {
                foreach (ImportPicksFromFileInfo.PickRecord record in importInfo.Records)
                {
                    // Rows lacking depth or azimuth are skipped outright, so their Pick stays
                    // null. A NaN angle still goes through and is converted like any other value.
                    if (!Double.IsNaN(record.Depth) && !Double.IsNaN(record.Azimuth))
                    {
                        depth.Unit = record.DepthUnit;
                        depth.Value = record.Depth;
                        angle.Unit = record.AngleUnit;
                        angle.Value = record.Angle;
                        azimuth.Unit = record.AzimuthUnit;
                        azimuth.Value = record.Azimuth;
                        // This check uses the file-level default type, not the row's mapped type.
                        // A row mapped to a planar type under a non-planar default is not
                        // reoriented here. Angle and azimuth go in as degrees, depth in well-depth
                        // units, and the result, converted from importInfo.DipOrientation to True,
                        // is written back in degrees.
                        if (DataTypeFactory.IsPlanarFeature(importInfo.DefaultDataType))
                        {
                            double ang = angle.GetValue(uwUnit);
                            double az = azimuth.GetValue(uwUnit);
                            ReOrientedDip orientedDip = DipOrientator.ConvertDip(well, importInfo.Tool, importInfo.TargetPickSet, null, orientationDataIterator,
                                importInfo.DipOrientation, DipOrientator.Orientation.True, depth.GetValue(wellDepthUnit), az, ang);
                            angle.SetValue(orientedDip.Angle, uwUnit);
                            azimuth.SetValue(orientedDip.Azimuth, uwUnit);
                        }
                        // Rows without a quality get 1.0; otherwise the raw value goes through
                        // MapQuality.
                        double quality = 1.0;
                        if (!Double.IsNaN(record.Quality))
                        {
                            quality = DataTypeFactory.MapQuality(record.Quality);
                        }
                        // Starts from the file-level type, name and user-defined flag. A non-blank
                        // type column replaces the whole holder with the mapped result, the
                        // default type being the fallback passed to MapDataType.
                        DataTypeInfo holder = new DataTypeInfo();
                        holder.DataType = importInfo.DefaultDataType;
                        holder.Name = importInfo.DataTypeName;
                        holder.UserDefined = importInfo.UserDefinedDataType;
                        if (record.Type.Trim() != "")
                        {
                            holder = DataTypeFactory.MapDataType(record.Type.Trim(), importInfo.DataTypeMappings, importInfo.DefaultDataType);

                        }
                        // Both angles must lie in (0, 360]. A start of exactly 0, for example 0 to
                        // 90, fails the test and the row is not treated as partial.
                        bool partial = false;
                        if (!Double.IsNaN(record.StartAngle) && !Double.IsNaN(record.EndAngle) && record.StartAngle > 0 && record.EndAngle > 0
                             && record.StartAngle <= 360 && record.EndAngle <= 360)
                        {
                            // Start and end units are set only when the row is partial, so the
                            // previous row's units remain otherwise; GetValue is read only on this
                            // branch.
                            startAngle.Unit = record.StartUnit;
                            endAngle.Unit = record.EndUnit;
                            partial = true;
                            startAngle.Value = record.StartAngle;
                            endAngle.Value = record.EndAngle;
                        }
                        // The comparison is exact equality against these four values, each side
                        // cast to ulong.
                        bool breakout = false;
                        // Breakout detection uses the mapped per-row type, so it takes priority
                        // over a partial surface on the same row.
                        if ((ulong)holder.DataType == (ulong)DataTypes.B_Breakout1
                        || (ulong)holder.DataType == (ulong)DataTypes.B_Breakout3
                        || (ulong)holder.DataType == (ulong)DataTypes.B_Breakout4
                        || (ulong)holder.DataType == (ulong)DataTypes.T_Breakout)
                        {
                            breakout = true;
                            if (!Double.IsNaN(record.BreakoutHeight) && !Double.IsNaN(record.BreakoutWidth)
                                && record.BreakoutHeight > 0 && record.BreakoutWidth > 0)
                            {
                                // The width goes through a temporary holder in the row's unit and
                                // is read back in degrees. The height is likewise read back in
                                // well-depth units, so rows with mixed units end up consistent.
                                Angle widthAngle = new Angle();
                                widthAngle.Unit = record.BreakoutWidthUnit;
                                widthAngle.Value = record.BreakoutWidth;
                                breakoutWidth.Unit = uwUnit;
                                breakoutWidth.Value = widthAngle.GetValue(uwUnit);
                                Scalar heightScalar = new Scalar();
                                heightScalar.Unit = record.BreakoutHeightUnit;
                                heightScalar.Value = record.BreakoutHeight;
                                breakoutHeight.Unit = wellDepthUnit;
                                breakoutHeight.Value = heightScalar.GetValue(wellDepthUnit);
                            }
                            else
                            {
                                breakoutWidth.Unit = uwUnit;
                                // With no positive width and height, a breakout falls back to 20
                                // degrees wide and 1 well-depth unit high.
                                breakoutWidth.Value = 20.0;
                                breakoutHeight.Unit = wellDepthUnit;
                                breakoutHeight.Value = 1.0;
                            }
                            // Both edges must be positive; if only one is given, both fall to the
                            // zero branch below.
                            if (!Double.IsNaN(record.BreakoutUpperLeft) && record.BreakoutUpperLeft > 0 && !Double.IsNaN(record.BreakotLowerLeft) && record.BreakotLowerLeft > 0)
                            {
                                Angle breakoutUpperLeft = new Angle();
                                breakoutUpperLeft.Unit = record.BreakoutUpperLeftUnit;
                                breakoutUpperLeft.Value = record.BreakoutUpperLeft;
                                breakoutStart.Unit = uwUnit;
                                breakoutStart.Value = breakoutUpperLeft.GetValue(uwUnit);
                                Angle breakoutLowerLeft = new Angle();
                                breakoutLowerLeft.Unit = record.BreakoutLowerLeftUnit;
                                breakoutLowerLeft.Value = record.BreakotLowerLeft;
                                breakoutEnd.Unit = uwUnit;
                                breakoutEnd.Value = breakoutLowerLeft.GetValue(uwUnit);
                            }
                            else
                            {
                                // Values of zero mean no upper or lower edge was given; the unit
                                // is left as before.
                                breakoutStart.Value = 0;
                                breakoutEnd.Value = 0;
                            }

                        }

                        // Since holder.DataType holds one value compared for equality, a row can
                        // match the tensile type or a breakout type, but not both.
                        bool tensileFeature = false;
                        bool validTFornt = false;

                        if ((ulong)holder.DataType == (ulong)DataTypes.T_TensileFailure)
                        {
                            tensileFeature = true;
                            // A positive height is converted from the row's unit to well-depth
                            // units through a temporary holder, as for breakouts.
                            if (!Double.IsNaN(record.TensileFractureHeight) && record.TensileFractureHeight > 0)
                            {
                                Scalar heightScalar = new Scalar();
                                heightScalar.Unit = record.TensileFractureHeightUnit;
                                heightScalar.Value = record.TensileFractureHeight;
                                tfHeight.Unit = wellDepthUnit;
                                tfHeight.Value = heightScalar.GetValue(wellDepthUnit);
                            }
                            else
                            {
                                tfHeight.Unit = wellDepthUnit;                                
                                // With no positive height, a tensile fracture falls back to 1
                                // well-depth unit.
                                tfHeight.Value = 1.0;
                            }
                            // Both edges must be positive to be used; each is converted from its
                            // own unit to degrees.
                            if (!Double.IsNaN(record.TensileFractureUpper) && record.TensileFractureUpper > 0 && !Double.IsNaN(record.TensileFractureLower) && record.TensileFractureLower > 0)
                            {
                                Angle height = new Angle();
                                height.Unit = record.TensileFractureUpperUnit;
                                height.Value = record.TensileFractureUpper;
                                tbHeight.Unit = uwUnit;
                                tbHeight.Value = height.GetValue(uwUnit);
                                Angle lower = new Angle();
                                lower.Unit = record.TensileFractureLowerUnit;
                                lower.Value = record.TensileFractureLower;
                                lowerHeight.Unit = uwUnit;
                                lowerHeight.Value = lower.GetValue(uwUnit);
                                validTFornt = true;
                            }
                            else
                            {
                                // With no edges given, both edges default to the pick azimuth in
                                // degrees, which makes validTFornt always true for tensile rows.
                                tbHeight.Value = azimuth.GetValue(uwUnit);
                                lowerHeight.Value = azimuth.GetValue(uwUnit);
                                validTFornt = true;
                            }

                        }

                        // User may have forgotten to map Partial and assigned column number to Partial_start, Partial_end.
                        // In such case, it should be defaulted to a partial pick
                        // However, there is no formal way to specify broken filters. So to create a partial surface, 
                        // we rely on user supplied two end points. 
                        PickBase pick = null;
                        // The order of checks sets priority: breakout, then partial, then tensile,
                        // then plain. A tensile row with valid start and end angles therefore
                        // becomes a partial pick, not a tensile one.
                        if (breakout)
                        {
                            pick = CreateBreakoutPick(importInfo.TargetPickSet, holder, depth, angle, azimuth, quality, breakoutWidth, breakoutHeight, breakoutStart, breakoutEnd);
                        }
                        else if (partial)
                        {
                            // Start and end are passed as plain doubles in degrees, read from the
                            // holders whose units were set on the partial branch.
                            pick = CreatePartialPick(importInfo.TargetPickSet, holder, depth, angle, azimuth, quality, startAngle.GetValue(uwUnit), endAngle.GetValue(uwUnit));
                        }
                        else if (tensileFeature && validTFornt)
                        {
                            pick = CreateTensileFeaturePick(importInfo.TargetPickSet, holder, depth, angle, azimuth, quality, tbHeight, lowerHeight, tfHeight);
                            // A null result skips the orientation override and, further down, is
                            // neither counted nor stored on the record.
                            if (pick != null)
                            {
                                SurfaceTraceType surfaceTraceType;
                                surfaceTraceType = pick as SurfaceTraceType;
                                if (surfaceTraceType != null)
                                {
                                    // When the import is already in true orientation, no
                                    // conversion is needed and the row's azimuth in degrees is
                                    // written directly.
                                    if (importInfo.DipOrientation == DipOrientator.Orientation.True)
                                    {
                                        // Tensile traces are stored with a fixed 85-degree dip;
                                        // only the azimuth follows the row.
                                        surfaceTraceType.PlanarOrientation.Angle.Value = 85;
                                        surfaceTraceType.PlanarOrientation.Azimuth.Value = azimuth.GetValue(uwUnit);
                                    }
                                    else
                                    {
                                        // The azimuth is converted with the fixed 85-degree angle
                                        // as the input dip, from the import orientation to true,
                                        // at this row's depth.
                                        double ang = 85;
                                        double az = azimuth.GetValue(uwUnit);
                                        // Only the converted azimuth is kept; the 85-degree angle
                                        // is written back regardless of the conversion result.
                                        ReOrientedDip orientedDip = DipOrientator.ConvertDip(well, importInfo.Tool, importInfo.TargetPickSet, null, orientationDataIterator,
                                            importInfo.DipOrientation, DipOrientator.Orientation.True, depth.GetValue(wellDepthUnit), az, ang);
                                        surfaceTraceType.PlanarOrientation.Angle.Value = 85;
                                        surfaceTraceType.PlanarOrientation.Azimuth.Value = orientedDip.Azimuth;
                                    }
                                }
                            }
                        }

                        else
                        {
                            // Used for every row that is neither breakout, partial nor a tensile
                            // feature, including planar picks whose angle and azimuth may have
                            // been reoriented above.
                            pick = CreatePick(importInfo.TargetPickSet, holder, depth, angle, azimuth, quality);
                        }
                        if (pick != null)
                        {
                            // Tags each imported pick's source with a fixed name.
                            pick.ImageToolSourceName = "Imported from File";
                            // Interpreter, comments, description and lithology are attached to
                            // every created pick.
                            PopulateExtras(pick, record.Interpreter, record.Comments, record.Description, record.Lithology);
                            // Unlike the reorientation check above, this uses the row's mapped
                            // type and needs a tool. The true dip is converted back to apparent at
                            // the same depth, and only the apparent angle feeds
                            // CalculateTopBottomDepths; the apparent azimuth is not used.
                            if (importInfo.Tool != null && DataTypeFactory.IsPlanarFeature(holder.DataType))
                            {
                                double ang = angle.GetValue(uwUnit);
                                double az = azimuth.GetValue(uwUnit);
                                ReOrientedDip orientedDip = DipOrientator.ConvertTrueToApparent(well, importInfo.Tool, importInfo.TargetPickSet, orientationDataIterator, depth.GetValue(wellDepthUnit), az, ang);
                                DataUtils.CalculateTopBottomDepths(pick, well, importInfo.Tool, orientedDip.Angle);
                            }
                            // Stored for the second pass, which needs every pick to exist before
                            // linking.
                            record.Pick = pick;
                            // Keyed by the pick's ID, which must exist before the truncation pass
                            // so the linked picks are already in the set.
                            importInfo.TargetPickSet.DataTypes.Add(pick.ID, pick);
                            result++;
                        }
                    }
                }
                //now that all picks are created, process the truncating upstream, downstreams
                for (int i = 0; i < importInfo.Records.Count; i++)
                {
                    // A null ID skips matching; an empty string still takes part in comparisons.
                    // Each record is compared against every other, so the cost grows with the
                    // square of the record count.
                    if (importInfo.Records[i].TruncatingUPID != null)
                    {
                        for (int j = 0; j < importInfo.Records.Count; j++)
                        {
                            if (j != i)
                            {
                                // Every matching DataID truncates, so duplicate IDs give several
                                // truncations, and a row never truncates itself.
                                if (String.Compare(importInfo.Records[i].TruncatingUPID, importInfo.Records[j].DataID) == 0)
                                {
                                    //target i is truncated by source j 
                                    HoleDirection td = HoleDirection.Upstream;
                                    // A matched record may have been skipped, leaving Pick null on
                                    // either side when passed to Truncate.
                                    Truncating.Truncate(importInfo.Records[i].Pick, importInfo.Records[j].Pick, true, td);

                                }
                            }
                        }
                    }
                    // Handled independently of the upstream ID, so one record can be truncated
                    // both upstream and downstream by different sources.
                    if (importInfo.Records[i].TruncatingDownID != null)
                    {
                        for (int j = 0; j < importInfo.Records.Count; j++)
                        {
                            if (j != i)
                            {
                                // Uses the same two-argument String.Compare as the upstream check;
                                // only a result of zero counts as a match.
                                if (String.Compare(importInfo.Records[i].TruncatingDownID, importInfo.Records[j].DataID) == 0)
                                {
                                    //target i is truncated by source j 
                                    HoleDirection td = HoleDirection.Downstream;
                                    Truncating.Truncate(importInfo.Records[i].Pick, importInfo.Records[j].Pick, true, td);

                                }
                            }
                        }
                    }
                    // The direction here comes from the record's TruncatingDirection text; it
                    // defaults to downstream when no "UP" is found, as with the default
                    // "Downhole".
                    if (importInfo.Records[i].TruncatingID != null)
                    {
                        for (int j = 0; j < importInfo.Records.Count; j++)
                        {
                            if (j != i)
                            {
                                if (String.Compare(importInfo.Records[i].TruncatingID, importInfo.Records[j].DataID) == 0)
                                {
                                    //target i is truncated by source j 
                                    HoleDirection td = HoleDirection.Downstream;
                                    // Contains("UP") on the upper-cased direction treats values
                                    // like "Upstream" and "up" alike; null direction would throw
                                    // here.
                                    if (importInfo.Records[i].TruncatingDirection.ToUpper().Contains("UP"))
                                    {
                                        // Only reached on a match; td starts as Downstream for
                                        // each matching source.
                                        td = HoleDirection.Upstream;
                                    }
                                    // Truncate receives true as its third argument, the same as in
                                    // the upstream and downstream branches.
                                    Truncating.Truncate(importInfo.Records[i].Pick, importInfo.Records[j].Pick, true, td);

                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs whether the loops finish or throw, so the update started on DataTypes is
                // always closed.
                importInfo.TargetPickSet.DataTypes.EndUpdate();
            }
            // If an exception escapes, no count is returned, even though picks already added stay
            // in the pick set.
            return result;
        }

    }
}
