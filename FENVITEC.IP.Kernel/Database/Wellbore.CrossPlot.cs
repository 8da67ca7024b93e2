using System.Globalization;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Core.Curves
{
    /// <summary>
    /// The members that the cross plots of the charting part (032) read on a Wellbore and a Curve,
    /// as the older modules name them: each is the API member of the same well or curve.
    /// </summary>
    public static class CrossPlotMembers
    {
        extension(Wellbore wellbore)
        {
            public IWellIdentity Identity => ((IWell)wellbore).Identity;

            /// <summary>How the well writes its date-times.</summary>
            public TIPDateTime IPDateTime => new TIPDateTime();

            /// <summary>
            /// Finds the well's curve of that name (a set's curve as "Set:Curve"; "@" and a curve
            /// type for the curve of that type, as generic templates store it) and gives its number
            /// (ID) for Logcurve; false when the well has none.
            /// </summary>
            public bool GetCurveNum(string curveName, ref int curveNumber)
            {
                var well = (IWell)wellbore;
                ICurve curve = null;
                if (!string.IsNullOrEmpty(curveName))
                    curve = curveName.StartsWith("@") ? well.FindCurveByType(curveName.Substring(1)) : well.FindCurve(curveName);
                if (curve == null)
                    return false;
                curveNumber = curve.ID;
                return true;
            }
        }

        extension(Curve curve)
        {
            /// <summary>The range of the curve's values, nulls left out.</summary>
            public ICurveStatistics Statistics => ((ICurve)curve).Statistics;
        }

        extension(TIPDateTime dateTime)
        {
            /// <summary>The pattern of a full date and time of a well indexed by time of day.</summary>
            public string GetTODFullFormat()
            {
                DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
                return format.ShortDatePattern + " " + format.LongTimePattern;
            }
        }
    }
}
