using System;
using System.Globalization;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Curves;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// The well's position and path curves, kept in its well attributes (and so saved with them):
    /// Longitude, Latitude and GeographicDatum; PositionX, PositionY and GridDatum; WellPathFormat;
    /// EastDistanceCurve and NorthDistanceCurve by curve number.
    /// </summary>
    public partial class Well : Wellbore
    {
        public override IWellLocation LocationInfo
        {
            get { return new WellLocation(this); }
        }

        public override WellPathFormat WellPathFormat
        {
            get
            {
                WellPathFormat format;
                return Enum.TryParse(get_WellAttribute("WellPathFormat"), out format) ? format : WellPathFormat.Undefined;
            }
            set { set_WellAttribute("WellPathFormat", value.ToString()); }
        }

        public override ICurve EastDistanceCurve
        {
            get { return FindCurveByAttribute("EastDistanceCurve"); }
            set { set_WellAttribute("EastDistanceCurve", value == null ? null : value.ID.ToString(CultureInfo.InvariantCulture)); }
        }

        public override ICurve NorthDistanceCurve
        {
            get { return FindCurveByAttribute("NorthDistanceCurve"); }
            set { set_WellAttribute("NorthDistanceCurve", value == null ? null : value.ID.ToString(CultureInfo.InvariantCulture)); }
        }

        private ICurve FindCurveByAttribute(string attributeName)
        {
            int curveNumber;
            return int.TryParse(get_WellAttribute(attributeName), NumberStyles.Integer, CultureInfo.InvariantCulture, out curveNumber)
                ? FindCurveByNumber(curveNumber)
                : null;
        }

        private sealed class WellLocation : IWellLocation
        {
            private readonly Well well;

            public WellLocation(Well well)
            {
                this.well = well;
            }

            public double Longitude
            {
                get { return Read("Longitude"); }
            }

            public double Latitude
            {
                get { return Read("Latitude"); }
            }

            public string GeographicDatumId
            {
                get { return Text("GeographicDatum"); }
                set { well.set_WellAttribute("GeographicDatum", value); }
            }

            public double X
            {
                get { return Read("PositionX"); }
            }

            public double Y
            {
                get { return Read("PositionY"); }
            }

            public string GridDatumId
            {
                get { return Text("GridDatum"); }
                set { well.set_WellAttribute("GridDatum", value); }
            }

            public void UpdateLongLat(double? longitude, double? latitude, string geographicDatumId)
            {
                Write("Longitude", longitude);
                Write("Latitude", latitude);
                GeographicDatumId = geographicDatumId;
            }

            public void UpdateXY(double? x, double? y, string gridDatumId)
            {
                Write("PositionX", x);
                Write("PositionY", y);
                GridDatumId = gridDatumId;
            }

            private string Text(string attributeName)
            {
                string value = well.get_WellAttribute(attributeName);
                return string.IsNullOrEmpty(value) ? null : value;
            }

            /// <summary>0 when the attribute holds no number.</summary>
            private double Read(string attributeName)
            {
                double value;
                return double.TryParse(well.get_WellAttribute(attributeName), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            }

            private void Write(string attributeName, double? value)
            {
                if (value.HasValue)
                    well.set_WellAttribute(attributeName, value.Value.ToString("R", CultureInfo.InvariantCulture));
            }
        }
    }
}
