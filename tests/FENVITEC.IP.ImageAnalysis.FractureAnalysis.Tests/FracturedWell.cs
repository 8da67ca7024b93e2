/*
 * Builds a well for fracture-analysis tests: it writes zero-valued HAZI and DEVI curves into MAIN,
 * then creates a pick set with one open-fracture pick per requested depth. The pick set is
 * registered with the well and also returned to the caller.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using DT = FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.FractureAnalysis.Tests
{
    public static class FracturedWell
    {
        /// <summary>A vertical hole (MAIN, 1000 to 1010 every 0.5) with fracture picks at the depths, each dipping 60 degrees.</summary>
        public static ImagePickSet Make(ImageAnalysisWell db, params double[] depths)
        {
            foreach (string name in new[] { "HAZI", "DEVI" })
            {
                ICurve curve = db.Well.FindCurveSet("MAIN").NewCurve(name);
                curve.Units = "deg";
                // The loop runs over the new curve's own NumberOfValues, so HAZI and DEVI read 0
                // at every sample.
                for (int i = 0; i < curve.NumberOfValues; i++)
                    curve.SetValue(0, i);
            }
            // The pick set is made through the service container, which throws if no
            // IImagePickSetService is registered.
            var pickSet = (ImagePickSet)ServiceContainer.Instance.GetServiceThrowIfMissing<IImagePickSetService>().CreateImagePickSet(db.Well, "Picks");
            foreach (double depth in depths)
            {
                var pick = (SurfaceType)DataTypeFactory.CreateDataType(pickSet, DT.OpenFracture);
                // The depth goes on both the pick and its surface; every pick gets the same dip of
                // 60 and azimuth of 90.
                pick.NominalDepth.Value = depth;
                pick.Surface.NominalDepth.Value = depth;
                pick.Surface.PlanarOrientation.Angle.Value = 60;
                pick.Surface.PlanarOrientation.Azimuth.Value = 90;
                pickSet.DataTypes.Add(pick.ID, pick);
            }
            // The set is added to the well's collections only after all of its picks are in.
            db.Well.Get<IImageAnalysisCollections>().ImagePickSets.Add(pickSet);
            return pickSet;
        }
    }
}
