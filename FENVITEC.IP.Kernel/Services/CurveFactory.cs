using System;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Curves;

namespace FENVITEC.IP.Kernel.Services
{
    /// <summary>
    /// Makes the modules' result curves: in the curve set of the number given, or for -1 in the
    /// well's working curve set (Wellbore.CrvSetWorking, the default set when none is chosen).
    /// A curve asked for without a name gets "CURVE" and its number, for the caller to rename.
    /// </summary>
    public class CurveFactory : ICurveFactory
    {
        public ICurve CreateCurve(IWell well, int curveSetNumber, ref int curveNumber, string name, int xDimension, int yDimension, bool isPackedArray, CurveDataType curveDataType, DataType dataType)
        {
            int setNumber = curveSetNumber;
            var wellbore = well as Wellbore;
            if (setNumber == -1 && wellbore != null)
                setNumber = wellbore.CrvSetWorking;
            ICurveSet curveSet = well.CurveSets.FirstOrDefault(s => s.ID == setNumber) ?? well.DefaultCurveSet;
            if (curveSet == null || curveSet.DepthCurve == null)
                throw new InvalidOperationException("The well " + well.DisplayName + " has no curve set for a new curve.");

            string curveName = string.IsNullOrEmpty(name) ? "CURVE" + Guid.NewGuid().ToString("N") : name;
            ICurve curve = xDimension > 1
                ? curveSet.NewArrayCurve(curveName, xDimension, yDimension, isPackedArray)
                : curveSet.NewCurve(curveName, curveDataType);
            if (string.IsNullOrEmpty(name))
                curve.DisplayName = "CURVE" + curve.ID;
            curveNumber = curve.ID;
            return curve;
        }
    }
}
