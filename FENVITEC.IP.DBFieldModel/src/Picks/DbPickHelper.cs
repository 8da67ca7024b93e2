/*
 * Static helpers that reach from a field-model pick to the underlying image-analysis well, tool
 * and pick set by casting to the Db types. They return depths and apparent dip orientation in the
 * well's depth unit.
 */
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.API;
using FENVITEC.FieldModel.Picks;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.DBFieldModel;
using FENVITEC.IP.Units;
using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;

namespace FENVITEC.IP.DBFieldModel.Picks
{
    internal class DbPickHelper
    {
        /// <summary>
        /// Converts a true dip to apparent using the current tool's orientation iterator at the
        /// pick's nominal depth, returning angle and azimuth in degrees. The casts throw if the
        /// pick's well, tool or set is not a Db type.
        /// </summary>
        public static PlanarOrientation GetApparentOrientation(PickBase pickBase, double dipAngleDegrees, double dipAzimuthDegrees)
        {

            DbWell dbWell = (DbWell)pickBase.PickSet.Wellbore.Well;
            DbTool dbTool = (DbTool)pickBase.PickSet.Wellbore.CurrentTool;
            DbPickSet dbPickSet = (DbPickSet)pickBase.PickSet;
            ITool ipTool = dbTool.IpTool;
            IWell ipWell = dbWell.IpWell;
            ImagePickSet ipPickSet = dbPickSet.IpPickSet;

            var depthUnitForWell = DataHelper.GetDepthUnitForWell(ipWell);

            ICurveDataIterator dipIterator = DipOrientator.GetOrientationIterator(ipTool, ipWell);

            double depth = ((DbPickSpec)pickBase.PickSpec).IpPick.NominalDepth.GetValue(UnitHelper.GetWellDepthUnit(ipWell));
            // ConvertTrueToApparent takes azimuth before angle, the reverse of this method's
            // parameter order.
            ReOrientedDip orientedDip = DipOrientator.ConvertTrueToApparent(ipWell, ipTool, ipPickSet, dipIterator, depth, dipAzimuthDegrees, dipAngleDegrees);

            double apparentDipAngleDegrees = orientedDip.Angle;
            double apparentDipAzimuthDegrees = orientedDip.Azimuth;

            PlanarOrientation orientation = new PlanarOrientation();
            orientation.Angle.SetValue(apparentDipAngleDegrees, Utils.Degrees);
            orientation.Azimuth.SetValue(apparentDipAzimuthDegrees, Utils.Degrees);
            return orientation;
        }

        /// <summary>
        /// Nominal, top and bottom depths are read from the wrapped image pick, so the pick's spec
        /// must be a DbPickSpec.
        /// </summary>
        public static double GetNominalDepth(PickBase pickBase)
        {
            Unit wellDepthUnit = GetWellDepthUnit(pickBase);
            double depth = ((DbPickSpec)pickBase.PickSpec).IpPick.NominalDepth.GetValue(wellDepthUnit);
            return depth;
        }

        public static double GetTopDepth(PickBase pickBase)
        {
            Unit wellDepthUnit = GetWellDepthUnit(pickBase);
            double depth = ((DbPickSpec)pickBase.PickSpec).IpPick.TopDepth.GetValue(wellDepthUnit);
            return depth;
        }

        public static double GetBottomDepth(PickBase pickBase)
        {
            Unit wellDepthUnit = GetWellDepthUnit(pickBase);
            double depth = ((DbPickSpec)pickBase.PickSpec).IpPick.BottomDepth.GetValue(wellDepthUnit);
            return depth;
        }

        /// <summary>
        /// Shared by the depth getters so every depth is expressed in the unit set for the pick's
        /// well.
        /// </summary>
        public static Unit GetWellDepthUnit(PickBase pickBase)
        {
            DbWell dbWell = (DbWell)pickBase.PickSet.Wellbore.Well;
            IWell ipWell = dbWell.IpWell;

            return UnitHelper.GetWellDepthUnit(ipWell);
        }
    }
}
