/*
 * Turns a LAS well log into survey rows. The X values of the log's first curve become one row
 * each, holding measured depth plus the log's UWI and well name. Each curve whose name maps
 * through LasTokensToProperty then writes its Y values into the matching row property by
 * reflection. Every curve name is added as a header after a leading MD, mapped or not. The log
 * must hold at least one curve, which the factory checks before building this parser.
 */
using Callemex.Geometry;
using Callemex.IO.LAS;

namespace Callemex.IO.DeviationSurvey
{
    public class LasWellDeviationSurveyParser : IWellDeviationSurveyParser
    {
        private readonly WellLog _log;

        public LasWellDeviationSurveyParser(WellLog log)
        {
            _log = log;
        }

        /// <summary>
        /// Pairs of a LAS curve name and a row property name: each even slot holds a curve name and
        /// the next slot holds the WellDeviationSurveyRow double property it fills.
        /// </summary>
        internal string[] LasTokensToProperty = new string[]
        {
            "INCL", "Inclination",
            "AZMH", "Azimuth",
            "AZM", "Azimuth",
            "HAZI", "Azimuth",
            "DEVI", "Inclination",
            "TVD", "TVDRE",
            "E/W", "DistanceDX",
            "E/WDepar", "DistanceDX",
            "N/S", "DistanceDY",
            "N/SDepar", "DistanceDY",
            "EW", "DistanceDX",
            "NS", "DistanceDY"
        };
        /// <summary>
        /// Matches exactly, ignoring case, over the even slots only, and returns the slot of the
        /// last match or -1. For example, "azm" returns 4, so the property name is read from slot
        /// 5, which is Azimuth.
        /// </summary>
        internal int FindTokenPropertyIndex(string name)
        {
            int index = -1;
            for (int i = 0; i < LasTokensToProperty.Length; i += 2)
            {
                if (LasTokensToProperty[i].Equals(name, System.StringComparison.OrdinalIgnoreCase))
                {
                    index = i;
                }
            }
            return index;
        }
        /// <summary>
        /// Builds one row per point of the first curve, then fills mapped properties from every
        /// curve by position. It returns true after filling rows.
        /// </summary>
        public bool Parse(WellDeviationSurvey file)
        {
            if (file == null)
            {
                return false;
            }

            string uwi = _log.UWI;
            string wellName = _log.WellName;

            // MD comes first because depth is taken from the point X values rather than from a
            // curve of its own.
            file.Headers.Add(new WellDeviationSurveyColumn
            {
                ColumnName = "MD"
            });
            foreach (Point2D pt in _log.Curves[0].Points)
            {
                file.Rows.Add(new WellDeviationSurveyRow
                {
                    MD = pt.X,
                    UWI = uwi,
                    WellName = wellName
                });
            }

            foreach (WellLogCurve curve in _log.Curves)
            {
                file.Headers.Add(new WellDeviationSurveyColumn
                {
                    ColumnName = curve.Name
                });

                int index = FindTokenPropertyIndex(curve.Name);
                if (index != -1)
                {
                    for (int i = 0; i < curve.Points.Count; i++)
                    {
                        // Row i is paired with point i by position, so each curve is expected to
                        // share the first curve's sampling. The Y value goes in as a double, which
                        // matches every property named in the table.
                        file.Rows[i].GetType().GetProperty(LasTokensToProperty[index + 1]).SetValue(file.Rows[i], curve.Points[i].Y, null);
                    }
                }

            }

            return true;
        }
    }
}
