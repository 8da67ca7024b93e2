using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>Zone colours and the bed picks that zones were made for.</summary>
    public partial class WellZoneSet
    {
        /// <summary>
        /// Auto colours are handed out by the zone's position among the zones when added, and wrap
        /// around. For example, the seventh zone (Count 6, 6 % 6 = 0) gets Gold again.
        /// </summary>
        private static readonly Color[] AutoColours = { Color.Gold, Color.SkyBlue, Color.LightGreen, Color.Salmon, Color.Plum, Color.Khaki };

        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, Color color)
        {
            var zone = (WellZone)AddZone(topDepth, bottomDepth, name, locked);
            zone.Color = color;
            return zone;
        }

        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, bool colorAuto)
        {
            // zones.Count is read before the zone is added, so the first zone gets the first
            // colour. Without auto colour the zone gets Color.Empty.
            var zone = (WellZone)AddZone(topDepth, bottomDepth, name, locked, colorAuto ? AutoColours[zones.Count % AutoColours.Length] : Color.Empty);
            zone.MarkColorAuto(colorAuto);
            return zone;
        }

        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, Color color, Guid bedId)
        {
            var zone = (WellZone)AddZone(topDepth, bottomDepth, name, locked, color);
            zone.BedID = bedId;
            return zone;
        }

        /// <summary>The name of the n-th attribute (from 1), or null.</summary>
        internal string AttributeName(int number)
        {
            // Numbers count from 1, so 0, negatives and numbers past the last attribute give null
            // rather than throwing.
            return number >= 1 && number <= attributeNames.Count ? attributeNames[number - 1] : null;
        }

        /// <summary>Written after the zones, so zone sets saved without it still read.</summary>
        private void WriteColoursAndBeds(BinaryWriter writer)
        {
            foreach (var zone in zones)
            {
                // One colour and one 16-byte bed ID per zone, in adding order. ReadColoursAndBeds
                // assigns them back in that same order, so the two loops must walk the same list.
                writer.Write(zone.Color.ToArgb());
                writer.Write(zone.BedID.ToByteArray());
            }
        }

        private void ReadColoursAndBeds(BinaryReader reader)
        {
            // A blob that ends right after the zones has no colours or beds. Its zones keep their
            // default colour and bed ID.
            if (reader.BaseStream.Position >= reader.BaseStream.Length)
                return;
            foreach (var zone in zones)
            {
                // Once any colour data is present, a full set for every zone is expected; a
                // shorter tail throws EndOfStreamException.
                zone.Color = Color.FromArgb(reader.ReadInt32());
                zone.BedID = new Guid(reader.ReadBytes(16));
            }
        }
    }

    public partial class WellZone
    {
        public string DisplayName
        {
            get { return ZoneName; }
        }

        public Color Color { get; set; }

        public Guid BedID { get; set; }

        /// <summary>
        /// A zone's attribute value as a parameter: "true" or "false" is a flag, a number a value,
        /// the name of one of the well's curves that curve, anything else text.
        /// </summary>
        private class AttributeParameter : IParameter
        {
            private readonly WellZone zone;
            private readonly string name;
            private readonly string text;
            private readonly ICurve curve;
            private readonly double number;

            public AttributeParameter(WellZone zone, string name)
            {
                this.zone = zone;
                this.name = name;
                text = zone.get_Attribute(name);
                bool flag;
                // The flag test comes first, so "true" or "False" becomes a flag, never text or a
                // curve name. Numbers are read with the invariant culture, so "2.5" parses on
                // every locale.
                if (bool.TryParse(text, out flag))
                    ParameterType = ParameterType.Bool;
                else if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    ParameterType = ParameterType.Real;
                else if ((curve = zone.ZoneSet.Well.FindCurve(text)) != null)
                    ParameterType = ParameterType.VariesWithDepth;
                else
                {
                    // Text has no number: its numeric value stays 0, as a parameter set's text parameter's does.
                    ParameterType = ParameterType.String;
                }
            }

            public string Name
            {
                get { return name; }
            }

            public ParameterType ParameterType { get; private set; }

            public float NumericValue
            {
                get { return (float)number; }
                // Setting this writes the zone's attribute only. This parameter keeps the text,
                // number and type it read when it was made.
                set { zone.set_Attribute(name, value.ToString(CultureInfo.InvariantCulture)); }
            }

            public int CurveNumberValue
            {
                // -1 when the value names no curve of the well.
                get { return curve == null ? -1 : curve.ID; }
            }

            public bool BoolValue
            {
                // False for anything but "true" in any case, including numbers and curve names.
                get { return string.Equals(text, "true", StringComparison.OrdinalIgnoreCase); }
            }

            public string TextValue
            {
                get { return text; }
            }

            public string CurveNameValue
            {
                get { return curve == null ? "" : curve.FullName; }
            }
        }
    }
}
