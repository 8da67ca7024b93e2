using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Kernel.Database
{
    public partial class FileDatabase
    {
        /// <summary>A file-based database asks nothing on connecting.</summary>
        public bool Connect(bool prompt)
        {
            return Connect();
        }
    }

    public partial class Well
    {
        /// <summary>The file-based database keeps no aliases: a log attribute is shown and exported under its name.</summary>
        public IEnumerable<ILogAttribute> LogAttributes
        {
            get
            {
                return logAttributes.Select(a =>
                {
                    int newLine = a.Key.IndexOf('\n');
                    return new LogRunAttribute(int.Parse(a.Key.Substring(0, newLine), CultureInfo.InvariantCulture), a.Key.Substring(newLine + 1), a.Value);
                }).OrderBy(a => a.RunNumber).ToArray();
            }
        }

        private class LogRunAttribute : ILogAttribute
        {
            public LogRunAttribute(int runNumber, string name, string value)
            {
                RunNumber = runNumber;
                Name = name;
                Value = value;
            }

            public int RunNumber { get; private set; }

            public string Name { get; private set; }

            public string Value { get; private set; }

            public string DisplayAlias
            {
                get { return Name; }
            }

            public string LASOutput
            {
                get { return Name; }
            }

            public string LISOutput
            {
                get { return Name; }
            }
        }
    }

    public partial class CurveSet
    {
        public string LongDisplayName
        {
            get { return string.IsNullOrEmpty(LongName) ? ShortName : LongName; }
        }
    }

    /// <summary>
    /// The file-based database keeps no creation record, log scale, depth shift or final flag of a
    /// curve: they keep their defaults, and a value set lasts while the well is open.
    /// </summary>
    public partial class Curve
    {
        /// <summary>Setting it takes the well's curve of that name (none for an empty name).</summary>
        public string TvdRefCurveName
        {
            get { return TvdRefCurve == null ? "" : TvdRefCurve.FullName; }
            set { TvdRefCurve = string.IsNullOrEmpty(value) ? null : curveSet.Well.FindCurve(value, true); }
        }

        public bool Logarithmic { get; set; }

        public DateTime CreateDate
        {
            get { return DateTime.MinValue; }
        }

        public string CreateUsername
        {
            get { return ""; }
        }

        public int DepthShiftInSamples { get; set; }

        public bool FinalVersion { get; set; }
    }

    /// <summary>The picks that a file-based zone's depths follow are kept while the well is open.</summary>
    public partial class WellZone
    {
        public string TopDepthPickName { get; set; } = "";

        public string BottomDepthPickName { get; set; } = "";

        public string Units
        {
            get { return zoneSet.Well.Units; }
        }

        public IEnumerable<IParameter> Parameters
        {
            get
            {
                var parameters = new List<IParameter>();
                for (IParameter parameter; (parameter = FindParameter(parameters.Count + 1)) != null; )
                    parameters.Add(parameter);
                return parameters;
            }
        }
    }
}
