/*
 * Holds one curve choice for a ternary plot as a serializable name, type and display range, with
 * the resolved curve object kept out of XML. A well is searched first by the stored name and then
 * by the stored type, and a match rewrites Name and Type from the found curve. Copying into
 * another well resets these settings, then looks for the source curve's full name or type there.
 * Range values come from the source settings or from helper defaults, and only when a match was
 * found.
 */
using System;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.TernaryPlot.Helpers;

namespace FENVITEC.IP.Charting.TernaryPlot.Settings
{
    [Serializable]
    public class TernaryPlotCurveSettings
    {
        private string name;
        private string type;

        /// <summary>
        /// Not serialized, so after loading from XML this stays null until FindCurve or CopyFrom
        /// resolves it against a well.
        /// </summary>
        [XmlIgnore]
        public ICurve Curve { get; set; }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Null becomes "" and surrounding whitespace is trimmed, so Name is never null.
                name = (value == null) ? "" : value.Trim();
            }
        }

        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = (value == null) ? "" : value.Trim();
            }
        }

        // Curves min max
        public double Minimum { get; set; }
        public double Maximum { get; set; }

        public TernaryPlotCurveSettings()
        {
            Reset();
        }

        public void Reset()
        {
            // Type is left as it was, so a later FindCurve can still fall back on the previous
            // type.
            Curve = null;
            Name = "";
            Minimum = 0;
            Maximum = 0;
        }

        public bool FindCurve(IWell well)
        {
            // The type lookup runs only when the name lookup leaves Curve null, and a failed name
            // lookup also clears any curve found earlier.
            return FindCurveByName(well, Name) ||
                   FindCurveByType(well, Type);
        }

        private bool FindCurveByName(IWell well, string curveName)
        {
            Curve = TernaryPlotHelper.FindCurveByName(well, curveName);

            SetNameAndTypeFromCurve();

            return (Curve != null);
        }

        private bool FindCurveByType(IWell well, string curveType)
        {
            Curve = TernaryPlotHelper.FindCurveByType(well, curveType);

            SetNameAndTypeFromCurve();

            return (Curve != null);
        }

        public void CopyFrom(TernaryPlotCurveSettings sourceSettings, IWell targetWell)
        {
            if (sourceSettings == null)
            {
                return;
            }

            // A null source curve returns false before Reset and leaves these settings untouched;
            // a failed lookup leaves them reset with a 0 to 0 range.
            if (CopyFromInternal(sourceSettings.Curve, targetWell))
            {
                Minimum = sourceSettings.Minimum;
                Maximum = sourceSettings.Maximum;
            }
        }

        public void CopyFrom(ICurve sourceCurve, IWell targetWell)
        {
            if (CopyFromInternal(sourceCurve, targetWell))
            {
                SetMinMaxDefaults();
            }
        }

        private bool CopyFromInternal(ICurve sourceCurve, IWell targetWell)
        {
            if (sourceCurve == null)
            {
                return false;
            }

            Reset();

            return FindCurveByName(targetWell, sourceCurve.FullName) ||
                   FindCurveByType(targetWell, sourceCurve.CurveType);
        }

        public void SetNameAndTypeFromCurve()
        {
            if (Curve != null)
            {
                Name = Curve.FullName;
                Type = Curve.CurveType;
            }
        }

        public void SetMinMaxDefaults()
        {
            if (Curve != null)
            {
                Minimum = TernaryPlotHelper.DefaultMinimum(Curve);
                Maximum = TernaryPlotHelper.DefaultMaximum(Curve);
            }
        }

        public bool IsValid()
        {
            return (Curve != null);
        }

        public bool IsSameCurve(ICurve curve)
        {
            return IsValid() && Curve.Equals(curve);
        }

        public bool IsSameName(string nameToCompare)
        {
            return String.Equals(Name.Trim(), nameToCompare.Trim(), StringComparison.InvariantCultureIgnoreCase);
        }

        public override string ToString()
        {
            // For name GR with a range of 0 to 150 this gives "GR (0.000 to 150.000)".
            return string.Format("{0} ({1} to {2})", Name, Minimum.ToString("F3"), Maximum.ToString("F3"));
        }
    }
}
