/*
 * Turns grid rows into picks in the target pick set and returns how many were added. Each row
 * holds depth, dip angle and azimuth, plus an optional quality, type and arc limits. Import
 * prepares the tool's orientation data once, reorients planar dips to true orientation, and
 * resolves each row's data type and quality. It then hands off to CreatePick or CreatePartialPick,
 * depending on whether a valid start/end arc was given. The pick set's collection is held in an
 * update block for the whole loop and released in a finally.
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
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Interfaces;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.UI.Services;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    public class ImportPicksFromGrid
    {

        public static int Import(IWell well, ImportPicksFromGridInfo importInfo)
        {
            int result = 0;
            // These three value holders are reused for every row; each row overwrites their Value
            // in the grid's own units before any conversion.
            Scalar depth = new Scalar(importInfo.DepthUnit);
            Angle angle = new Angle();
            angle.Unit = importInfo.AngleUnit;
            Azimuth azimuth = new Azimuth();
            azimuth.Unit = importInfo.AzimuthUnit;
            // All angle math below works in degrees, whatever units the grid used.
            Unit uwUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);
            Unit wellDepthUnit = UnitHelper.GetWellDepthUnit(well);
            // The tool is fixed up against this well before its orientation iterator is built;
            // without a tool there is no iterator, and the later apparent-dip step is skipped.
            if (importInfo.Tool != null)
            {
                importInfo.Tool.Fixup(well);
            }
            ICurveDataIterator orientationDataIterator = (importInfo.Tool != null ? DipOrientator.GetOrientationIterator(importInfo.Tool, well) : null);
            // Additions are batched; the finally makes sure EndUpdate runs even if a conversion or
            // factory call throws.
            importInfo.TargetPickSet.DataTypes.BeginUpdate();
            try
            {
                foreach (ImportPicksFromGridInfo.PickRecord record in importInfo.Records)
                {
                    // Rows missing any of depth, angle or azimuth are skipped and not counted.
                    if (!Double.IsNaN(record.Depth) && !Double.IsNaN(record.Angle) && !Double.IsNaN(record.Azimuth))
                    {
                        depth.Value = record.Depth;
                        angle.Value = record.Angle;
                        azimuth.Value = record.Azimuth;
                        // This check uses the default data type, before the row's own type is
                        // mapped. The dip is converted from the configured orientation to true
                        // orientation, with depth in the well's depth unit.
                        if (DataTypeFactory.IsPlanarFeature(importInfo.DefaultDataType))
                        {
                            double ang = angle.GetValue(uwUnit);
                            double az = azimuth.GetValue(uwUnit);
                            ReOrientedDip orientedDip = DipOrientator.ConvertDip(well, importInfo.Tool, importInfo.TargetPickSet, null, orientationDataIterator,
                                importInfo.DipOrientation, DipOrientator.Orientation.True, depth.GetValue(wellDepthUnit), az, ang);
                            angle.SetValue(orientedDip.Angle, uwUnit);
                            azimuth.SetValue(orientedDip.Azimuth, uwUnit);
                        }
                        // Rows without a quality get 1.0; otherwise the value goes through
                        // MapQuality.
                        double quality = 1.0;
                        if (!Double.IsNaN(record.Quality))
                        {
                            quality = DataTypeFactory.MapQuality(record.Quality);
                        }
                        // Start from the import-wide defaults; a non-blank row type (after
                        // trimming) replaces the whole holder with the mapped result.
                        DataTypeInfo holder = new DataTypeInfo();
                        holder.DataType = importInfo.DefaultDataType;
                        holder.Name = importInfo.DataTypeName;
                        holder.UserDefined = importInfo.UserDefinedDataType;
                        if (record.Type.Trim() != "")
                        {
                            holder = DataTypeFactory.MapDataType(record.Type.Trim(), importInfo.DataTypeMappings, importInfo.DefaultDataType);

                        }
                        bool partial = false;

                        Angle startAngle = new Angle();
                        startAngle.Unit = importInfo.StartEndUnit;
                        Angle endAngle = new Angle();
                        endAngle.Unit = importInfo.StartEndUnit;
                        // An arc is used only when both limits are present and lie in (0, 360] as
                        // raw grid values. For example, 30 and 90 make a partial pick, while a
                        // start of 0 or NaN falls back to a full pick.
                        if (!Double.IsNaN(record.StartAngle) && !Double.IsNaN(record.EndAngle) && record.StartAngle > 0 && record.EndAngle > 0
                             && record.StartAngle <= 360 && record.EndAngle <= 360)
                        {
                            partial = true;
                            startAngle.Value = record.StartAngle;
                            endAngle.Value = record.EndAngle;
                        }
                        PickBase pick = null;

                        if (partial)
                        {
                            // Arc limits are converted from the start/end unit to degrees before
                            // being stored on the surface.
                            pick = CreatePartialPick(importInfo, holder, depth, angle, azimuth, quality, startAngle.GetValue(uwUnit), endAngle.GetValue(uwUnit));
                        }
                        else
                        {
                            pick = CreatePick(importInfo, holder, depth, angle, azimuth, quality);
                        }

                        // A null from the factory means no pick was built; the row is dropped and
                        // not counted.
                        if (pick != null)
                        {
                            pick.ImageToolSourceName = "Imported from Grid";
                            // Here the mapped type decides. The true dip is converted to apparent
                            // for this tool, and that apparent angle sets the pick's top and
                            // bottom depths.
                            if (importInfo.Tool != null && DataTypeFactory.IsPlanarFeature(holder.DataType))
                            {
                                double ang = angle.GetValue(uwUnit);
                                double az = azimuth.GetValue(uwUnit);
                                ReOrientedDip orientedDip = DipOrientator.ConvertTrueToApparent(well, importInfo.Tool, importInfo.TargetPickSet, orientationDataIterator, depth.GetValue(wellDepthUnit), az, ang);
                                DataUtils.CalculateTopBottomDepths(pick, well, importInfo.Tool, orientedDip.Angle);
                            }
                            // Picks are keyed by their ID; result counts only the picks that reach
                            // this point.
                            importInfo.TargetPickSet.DataTypes.Add(pick.ID, pick);
                            result++;
                        }
                    }
                }
            }
            finally
            {
                importInfo.TargetPickSet.DataTypes.EndUpdate();
            }
            return result;
        }

        /// <summary>
        /// Builds the pick through the factory with the resolved type and name, then stamps the
        /// quality as a nullable float and marks the source as grid import.
        /// </summary>
        private static PickBase CreatePick(ImportPicksFromGridInfo importInfo, DataTypeInfo holder, Scalar depth, Angle angle, Azimuth azimuth, double quality)
        {
            PickBase pick = DataTypeFactory.CreateDataType(importInfo.TargetPickSet, holder.DataType, holder.Name, depth, angle, azimuth);
            if (pick != null)
            {
                pick.Quality = (float?)quality;

                pick.CreatedBy = DataTypeSource.ImportGridFromFile;
            }
            return pick;
        }

        /// <summary>
        /// Works like CreatePick, but a pick that is a SurfaceType also gets its surface marked
        /// partial, with the start and end angles in degrees. Other pick kinds keep only the
        /// quality and source.
        /// </summary>
        private static PickBase CreatePartialPick(ImportPicksFromGridInfo importInfo, DataTypeInfo holder, Scalar depth, Angle angle, Azimuth azimuth, double quality, double startAngle, double endAngle)
        {
            PickBase pick = DataTypeFactory.CreateDataType(importInfo.TargetPickSet, holder.DataType, holder.Name, depth, angle, azimuth);
            if (pick != null)
            {
                pick.Quality = (float?)quality;
                pick.CreatedBy = DataTypeSource.ImportGridFromFile;
                SurfaceType surfaceType;
                surfaceType = pick as SurfaceType;
                if (surfaceType != null)
                {
                    Surface s = surfaceType.Surface;
                    s.Partial = true;
                    s.StartAngle = startAngle;
                    s.EndAngle = endAngle;
                }
            }
            return pick;
        }



    }
}
