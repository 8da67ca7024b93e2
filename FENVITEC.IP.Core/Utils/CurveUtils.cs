using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.Core.Utils
{
    /// <summary>
    /// Curve names and look-ups: a full curve name is "CurveSet:Curve"; a name without a colon is the
    /// curve name alone. Also figures taken over a curve's samples.
    /// </summary>
    public static class CurveUtils
    {
        /// <summary>The curve name without its curve set; false when none is left.</summary>
        public static bool GetCurveName(string fullCurveName, out string curveName)
        {
            string name = fullCurveName ?? "";
            int colon = name.IndexOf(':');
            curveName = (colon >= 0 ? name.Substring(colon + 1) : name).Trim();
            return curveName.Length > 0;
        }

        /// <summary>The curve set part of a full name, empty when there is none; false when a colon has nothing before it.</summary>
        public static bool GetCurveSetName(string fullCurveName, out string curveSetName)
        {
            string name = fullCurveName ?? "";
            int colon = name.IndexOf(':');
            curveSetName = colon >= 0 ? name.Substring(0, colon).Trim() : "";
            return colon < 0 || curveSetName.Length > 0;
        }

        /// <summary>"CurveSet:Curve"; the curve name alone when there is no curve set name.</summary>
        public static string GetFullCurveName(string curveSetName, string curveName)
        {
            return string.IsNullOrEmpty(curveSetName) ? curveName : curveSetName + ":" + curveName;
        }

        /// <summary>True when the curve's units are a unit of that category.</summary>
        public static bool CheckCurveUnits(ICurve curve, FENVITEC.IP.Units.UnitCatalogue.UnitCategories category)
        {
            FENVITEC.IP.Units.Unit unit;
            return FENVITEC.IP.Units.UnitCatalogue.GetCategory(category).TryUnitFromString(curve.Units, out unit);
        }

        /// <summary>The well's curve set that the full name names; false when it has none of that name.</summary>
        public static bool FindCurveSet(IWell well, string fullCurveName, out ICurveSet curveSet)
        {
            string curveSetName;
            curveSet = GetCurveSetName(fullCurveName, out curveSetName) ? well.FindCurveSet(curveSetName) : null;
            return curveSet != null;
        }

        /// <summary>False, with the reason in message, when the name cannot be a curve's name.</summary>
        public static bool ValidateCurveName(string curveName, out string message)
        {
            message = string.IsNullOrWhiteSpace(curveName) ? "A curve needs a name."
                : curveName.IndexOfAny(new[] { ':', ';' }) >= 0 ? "A curve name may not hold ':' or ';'." : "";
            return message.Length == 0;
        }

        /// <summary>The curve set's curve of that name, made with the units and description when it has none.</summary>
        public static ICurve FindOrCreateCurve(ICurveSet curveSet, string curveName, string units, string description)
        {
            ICurve curve = curveSet.Curves.FirstOrDefault(c => string.Equals(c.FullName, curveName, System.StringComparison.OrdinalIgnoreCase));
            if (curve == null)
            {
                curve = curveSet.NewCurve(curveName);
                curve.Units = units;
                curve.Description = description;
            }
            return curve;
        }

        /// <summary>As above; with nullCurve every value of the curve is set to null, so old values go.</summary>
        public static ICurve FindOrCreateCurve(ICurveSet curveSet, string curveName, string units, string description, bool nullCurve)
        {
            ICurve curve = FindOrCreateCurve(curveSet, curveName, units, description);
            if (nullCurve)
                curve.NullCurve();
            return curve;
        }

        public static ICurve FindOrCreateCurve(ICurveSet curveSet, string curveName)
        {
            return FindOrCreateCurve(curveSet, curveName, "", "");
        }

        /// <summary>As FindOrCreateCurve; a curve made takes the curve type (such as "Time").</summary>
        public static ICurve FindOrCreateCurve(ICurveSet curveSet, string curveName, string units, string description, string curveType)
        {
            return FindOrCreateCurve(curveSet, curveName, units, description, curveType, false);
        }

        public static ICurve FindOrCreateCurve(ICurveSet curveSet, string curveName, string units, string description, string curveType, bool nullCurve)
        {
            bool stood = curveSet.Curves.Any(c => string.Equals(c.FullName, curveName, System.StringComparison.OrdinalIgnoreCase));
            ICurve curve = FindOrCreateCurve(curveSet, curveName, units, description, nullCurve);
            if (!stood)
                curve.CurveType = curveType;
            return curve;
        }

        /// <summary>The well's curve set of that short name, made with the depths of the well's main curve set when it has none.</summary>
        public static ICurveSet FindOrCreateCurveSet(IWell well, string curveSetName)
        {
            ICurveSet curveSet = well.FindCurveSet(curveSetName);
            if (curveSet == null)
            {
                ICurve depths = well.DefaultCurveSet.DepthCurve;
                curveSet = well.NewCurveSet(curveSetName, depths.TopDepth, depths.BottomDepth, well.DefaultCurveSet.Spacing);
            }
            return curveSet;
        }

        /// <summary>
        /// The curve set's array curve of that name, made with the units and description when it has
        /// none; one that stands already takes the size given. numRows values stand at each depth
        /// (the array's X dimension, the x of ArrayValueByCurve[curve, x, y]) in numCols rows (its Y
        /// dimension); a oneD array has one row whatever numCols says. The kernel's array curves
        /// hold one row.
        /// </summary>
        public static ICurve FindOrCreateArrayCurve(ICurveSet curveSet, string curveName, string units = "", string description = "",
            int numRows = 1, int numCols = 1, bool oneD = false)
        {
            int yDimension = oneD ? 1 : numCols;
            ICurve curve = curveSet.Curves.FirstOrDefault(c => string.Equals(c.FullName, curveName, System.StringComparison.OrdinalIgnoreCase));
            if (curve == null)
            {
                curve = curveSet.NewArrayCurve(curveName, numRows, yDimension, false);
                curve.Units = units;
                curve.Description = description;
            }
            else if (curve.XDimension != numRows || curve.YDimension != yDimension)
            {
                curve.ChangeArraySize(numRows, yDimension);
            }
            return curve;
        }

        /// <summary>The value the curve's samples take most often, nulls left out; the lowest of equals; NaN for a curve of nulls.</summary>
        public static double GetModeFromCurve(ICurve curve)
        {
            var counts = new Dictionary<double, int>();
            for (int i = 0; i < curve.NumberOfValues; i++)
            {
                double value = curve.Value(i);
                if (double.IsNaN(value) || NumericMeasurement.IsNullValueDouble(value))
                    continue;
                int count;
                counts.TryGetValue(value, out count);
                counts[value] = count + 1;
            }
            return counts.Count == 0 ? double.NaN : counts.OrderByDescending(c => c.Value).ThenBy(c => c.Key).First().Key;
        }
    }
}
