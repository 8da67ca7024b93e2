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

        /// <summary>Array curves: the file database holds none, so an array curve cannot be made.</summary>
        public static ICurve FindOrCreateArrayCurve(ICurveSet curveSet, string curveName, string units, string description,
            int numCols, int numRows, bool oneD)
        {
            throw new System.NotSupportedException("The database holds no array curves: " + curveName);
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
