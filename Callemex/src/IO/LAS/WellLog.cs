namespace Callemex.IO.LAS
{
    using Callemex.ComponentModel;
    using Callemex.Geometry;
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Represents a LAS v2.0 file
    /// </summary>
    public class WellLog : PropertyChangedBase
    {
        #region Fields...
        /// <summary>
        /// The White space character for LAS log file
        /// This is used where multiple delimiters are possible.
        /// In that case white space is the primary delimiter
        /// </summary>
        public static readonly char WhiteSpace = ' ';

        private string _filePath;
        /// <summary>
        /// Null or empty means the file has not been loaded; ScanContents checks for both.
        /// </summary>
        private string _content = string.Empty;
        private double? _null;
        private string _header;
        /// <summary>
        /// MinValue marks the date as not yet read.
        /// </summary>
        private DateTime _date = DateTime.MinValue;
        private double? _startDepth;
        private double? _endDepth;
        private string _depthUnit;
        private double? _step;
        private string _stepUnit;
        private bool? _wrap;
        private string _versionNumber;
        private WellLogSection _versionSection;
        private WellLogSection _wellSection;
        private WellLogSection _curveSection;
        private WellLogSection _parameterSection;
        private WellLogSection _otherSection;
        private WellLogSection _asciiSection;
        private Collection<WellLogCurve> _curves;
        private Collection<string> _curveNames;
        /// <summary>
        /// Groups for a header line: 1 mnemonic, 2 unit, 3 value, 4 description. For "STRT.M
        /// 1670.0 : START DEPTH" that gives "STRT", "M", "1670.0 " and " START DEPTH", so callers
        /// trim. Lines starting with '#' or '~', or lacking a '.' before the ':', never match.
        /// </summary>
        private readonly Regex _regexString = new Regex(@"^(^[^#~][^.:]*)\s*\.([^ \t]*)\s*([^:]*)\s*:(.*)$");
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public WellLog()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="skipNulls">Option to skip all null records when reading log curves</param>
        public WellLog(bool skipNulls)
        {
            // FilePath stays null. It must be set before any property that reads the file.
            SkipNulls = skipNulls;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="filePath">LAS file path on disk</param>
        public WellLog(string filePath)
            : this(filePath, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="filePath">LAS file path on disk</param>
        /// <param name="skipNulls">Option to skip all null records when reading log curves</param>
        public WellLog(string filePath, bool skipNulls)
        {
            // File.Exists also returns false for a null or malformed path. The exception carries
            // no file name.
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException();
            }

            FilePath = filePath;
            SkipNulls = skipNulls;
            // The well section is scanned here, so an unreadable file fails at construction.
            UWI = GetUwiFromRegex();
        }

        #region Properties...
        /// <summary>
        /// File path to LAS log file
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// Override ToString to return file name
        /// </summary>
        /// <returns>File name</returns>
        public override string ToString()
        {
            // Returns null when FilePath has not been set.
            return FileName;
        }

        /// <summary>
        /// FileName from File Path
        /// </summary>
        public string FileName
        {
            get { return Path.GetFileName(FilePath); }
        }

        /// <summary>
        /// Option to skip all null records (null/noData records) while reading log curve
        /// </summary>
        public bool SkipNulls { get; private set; }

        /// <summary>
        /// Entire log file contents
        /// </summary>
        public string Content
        {
            get { return _content; }
            internal set
            {
                _content = value;
                // Content is the only property that raises change notification. The others are
                // lazily cached.
                NotifyOfPropertyChange(() => Content);
            }
        }

        /// <summary>
        /// Property for null value in las file (Tag: NULL)
        /// </summary>
        public double? Null
        {
            // Only a successfully parsed NULL is cached. A missing or unparseable value stays null
            // and is looked up again on every access.
            get { return _null ?? (_null = GetNullableDoubleFromString(GetPropertyValue(WellSection.GetProperty(Constants.NullKey)))); }
        }

        /// <summary>
        /// Get value converted to a Double or a null
        /// </summary>
        /// <param name="nullStringRepresentation"></param>
        /// <returns></returns>
        private static double? GetNullableDoubleFromString(string nullStringRepresentation)
        {
            double result;
            return double.TryParse(nullStringRepresentation, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result) ? (double?)result : null;
        }

        /// <summary>
        /// UWI Property (can be empty)
        /// </summary>
        public string UWI { get; set; }

        /// <summary>
        /// WellName (can be empty)
        /// </summary>
        public string WellName { get; set; }

        /// <summary>
        /// AlternateUWI (used for reading SqlDb)
        /// </summary>
        public string AlternateUWI { get; set; }

        /// <summary>
        /// BoreholeID (used for reading SqlDb)
        /// </summary>
        public int BoreholeId { get; set; }

        /// <summary>
        /// Header - Not implemented
        /// </summary>
        public string Header
        {
            get
            {
                if (String.IsNullOrEmpty(_header))
                {
                    _header = GetHeader();
                }
                return _header;
            }
        }

        /// <summary>
        /// Date (Tag: DATE)
        /// </summary>
        public DateTime Date
        {
            get
            {
                // MinValue doubles as "not read" and "absent", so a missing or unparseable DATE is
                // re-read on every access.
                if (_date.Equals(DateTime.MinValue))
                {
                    _date = GetDateTimePropertyValue(WellSection.GetProperty(Constants.DateKey));
                }
                return _date;
            }
        }

        /// <summary>
        /// StartDepth
        /// </summary>
        public double? StartDepth
        {
            get
            {
                if (_startDepth.IsNull())
                {
                    // STRT is parsed with the invariant culture and cached after the first read. A
                    // missing or non-numeric STRT throws FormatException.
                    _startDepth =
                        Convert.ToDouble(GetFromRegex(Constants.StartDepthKey, Constants.WellSectionMarker),
                                         CultureInfo.InvariantCulture);
                }
                return _startDepth;
            }
        }

        /// <summary>
        /// EndDepth
        /// </summary>
        public double? EndDepth
        {
            get
            {
                if (_endDepth.IsNull())
                {
                    _endDepth = Convert.ToDouble(GetFromRegex(Constants.EndDepthKey, Constants.WellSectionMarker), CultureInfo.InvariantCulture);
                }
                return _endDepth;
            }
        }

        /// <summary>
        /// Depth Unit
        /// </summary>
        public string DepthUnit
        {
            get
            {
                if (string.IsNullOrEmpty(_depthUnit))
                {
                    // Group 2 is the unit. The DEPT curve's unit is used first, with the STRT unit
                    // as a fallback. If both are empty, the lookup repeats on every access.
                    string depthUnit = GetFromRegex(Constants.DepthKey, Constants.CurveSectionMarker, 2);
                    _depthUnit = !string.IsNullOrEmpty(depthUnit) ? depthUnit : GetFromRegex(Constants.StartDepthKey, Constants.WellSectionMarker, 2);
                }
                return _depthUnit;
            }
        }

        /// <summary>
        /// Step
        /// </summary>
        public double? Step
        {
            get
            {
                if (_step.IsNull())
                {
                    // STEP is parsed with the invariant culture, like the depths. If it is missing, this throws
                    // FormatException.
                    _step = Convert.ToDouble(GetFromRegex(Constants.StepKey, Constants.WellSectionMarker), CultureInfo.InvariantCulture);
                }
                return _step;
            }
        }

        /// <summary>
        /// StepUnit
        /// </summary>
        public string StepUnit
        {
            get
            {
                if (String.IsNullOrEmpty(_stepUnit))
                {
                    _stepUnit = GetFromRegex(Constants.StepKey, Constants.WellSectionMarker, 2);
                }
                return _stepUnit;
            }
        }

        /// <summary>
        /// Wrap
        /// </summary>
        public bool? Wrap
        {
            get
            {
                if (_wrap.IsNull())
                {
                    // Any value beginning with 'Y' or 'y' means wrapped. A missing WRAP reads as
                    // empty and so counts as unwrapped.
                    if (GetFromRegex(Constants.WrapKey, Constants.VersionSectionMarker).StartsWith("Y",true,CultureInfo.InvariantCulture))
                    {
                        _wrap = true;
                    }
                    else
                    {
                        _wrap = false;
                    }
                }
                return _wrap;
            }
        }

        /// <summary>
        /// VersionNumber
        /// </summary>
        public string VersionNumber
        {
            get
            {
                if (String.IsNullOrEmpty(_versionNumber))
                {
                    string version = GetFromRegex(Constants.VersionKey, Constants.VersionSectionMarker);
                    if (version != null)
                    {
                        _versionNumber = version.Trim();
                    }
                }
                return _versionNumber;
            }
        }

        /// <summary>
        /// Version section
        /// </summary>
        public WellLogSection VersionSection
        {
            get
            {
                return _versionSection ?? (_versionSection = GetSection(Constants.VersionSectionMarker));
            }
        }

        /// <summary>
        /// Well section
        /// </summary>
        public WellLogSection WellSection
        {
            get
            {
                return _wellSection ?? (_wellSection = GetSection(Constants.WellSectionMarker));
            }
        }

        /// <summary>
        /// Curve section
        /// </summary>
        public WellLogSection CurveSection
        {
            get
            {
                return _curveSection ?? (_curveSection = GetSection(Constants.CurveSectionMarker));
            }
        }

        /// <summary>
        /// Parameter section
        /// </summary>
        public WellLogSection ParameterSection
        {
            get
            {
                return _parameterSection ?? (_parameterSection = GetSection(Constants.ParameterSectionMarker));
            }
        }

        /// <summary>
        /// Other section
        /// </summary>
        public WellLogSection OtherSection
        {
            get
            {
                return _otherSection ?? (_otherSection = GetSection(Constants.OtherSectionMarker));
            }
        }

        /// <summary>
        /// Ascii section
        /// </summary>
        public WellLogSection AsciiSection
        {
            get
            {
                return _asciiSection ?? (_asciiSection = GetSection(Constants.AsciiSectionMarker));
            }
        }

        /// <summary>
        /// Collection of Well Curves
        /// </summary>
        public Collection<WellLogCurve> Curves
        {
            get { return _curves ?? (_curves = GetCurves()); }
        }

        /// <summary>
        /// CurveNames
        /// </summary>
        public Collection<string> CurveNames
        {
            get
            {
                return _curveNames ?? (_curveNames = GetCurveNamesFromRegex());
            }
        }

         /// <summary>
        /// Error Message, Populated only when there is an error in LAS file.
        /// </summary>
        public string ErrorMessage { get; set; }

        #endregion

        #region Methods

        #region Parsing
        /// <summary>
        /// Get well log property value
        /// </summary>
        /// <param name="property">Property in the well log section</param>
        /// <returns>String value</returns>
        internal static string GetPropertyValue(WellLogProperty property)
        {
            return property.IsNotNull() ? property.Value : string.Empty;
        }

        /// <summary>
        /// Get property unit in LAS file
        /// </summary>
        /// <param name="property">Property in the well log section</param>
        /// <returns>Unit string</returns>
        internal static string GetPropertyUnit(WellLogProperty property)
        {
            return property.IsNotNull() ? property.Unit : string.Empty;
        }

        /// <summary>
        /// Get the last element in the list as a double
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        internal static double? GetDoublePropertyValue(WellLogProperty property)
        {
            double result = -1.0;
            if (property.IsNull())
            {
                return null;
            }

            string[] splitArray = property.Value.Split(new[] { WhiteSpace }, StringSplitOptions.RemoveEmptyEntries);

            // Only one or two tokens are accepted, and the last one is parsed: "1670.0" and "M
            // 1670.0" both give 1670.0, while three tokens give null. An empty or all-space value
            // yields -1.0, not null.
            if (splitArray.Length > 0)
            {
                bool status = false;
                switch (splitArray.Length)
                {
                    case 1:
                    case 2:
                        status = Double.TryParse(splitArray[splitArray.Length - 1], out result);
                        break;
                }
                if (!status)
                {
                    return null;
                }
            }
            return result;
        }

        /// <summary>
        /// Get Date property from a Well Log section
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        internal static DateTime GetDateTimePropertyValue(WellLogProperty property)
        {
            var dateTime = DateTime.MinValue;

            if (property.IsNull())
            {
                return dateTime;
            }

            string[] splitArray = property.Value.Split(new[] { WhiteSpace }, StringSplitOptions.RemoveEmptyEntries);
            // Only the first space-separated token is parsed, invariantly. Any time of day after a
            // space is dropped.
            if (splitArray.Length > 0 && !DateTime.TryParse(splitArray[0], CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out dateTime))
            {
                dateTime = DateTime.MinValue;
            }
            return dateTime;
        }

        /// <summary>
        /// Read contents of the log file
        /// </summary>
        internal void ScanContents()
        {
            // The file is read only while Content is null or empty. ClearAllCaches sets it to null
            // to force a re-read. Encoding.ASCII turns non-ASCII bytes into '?'.
            if (string.IsNullOrEmpty(Content))
            {
                using (var reader = new StreamReader(FilePath, Encoding.ASCII))
                {
                    Content = reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Generate a WellSection
        /// </summary>
        /// <param name="sectionName">Section name</param>
        /// <returns>Populated WellLogSection</returns>
        internal WellLogSection GetSection(string sectionName)
        {
            ScanContents();
            var contents = new Collection<string>();
            string[] lineGroup = Content.Split(new char[] { Constants.NewLineMarker });

            for (int i = 0; i < lineGroup.Length; i++)
            {
                // Header matching ignores case. If a section header appears more than once, the
                // lines of every occurrence are merged into one section.
                if (lineGroup[i].Trim().StartsWith(Constants.SectionBeginMarker + sectionName, StringComparison.OrdinalIgnoreCase))
                {
                    for (int j = i + 1; j < lineGroup.Length; j++)
                    {
                        string line = lineGroup[j].Trim();
                        if (String.IsNullOrEmpty(line))
                        {
                            continue;
                        }
                        if (line.StartsWith(Constants.SectionBeginMarker, StringComparison.OrdinalIgnoreCase))
                        {
                            break;
                        }
                        // Comment lines and blank lines are left out, so section contents hold
                        // only data lines.
                        if (!line.StartsWith(Constants.CommentMarker, StringComparison.OrdinalIgnoreCase))
                        {
                            contents.Add(line);
                        }
                    }
                }

            }

            return new WellLogSection(contents);
        }

        /// <summary>
        /// Read LAS into WellLog object
        /// </summary>
        /// <returns>WellLog Curve collection</returns>
        internal Collection<WellLogCurve> GetCurves()
        {
            // The header curve list fixes the number and order of data columns for both readers.
            Collection<WellLogCurve> curves = GetWellLogCurves();
            try
            {
                // Wrap and Step are first read inside this try. A missing or non-numeric STEP
                // therefore ends as CurveParseError instead of an exception. GetWellLogCurves
                // above runs outside the try, so its I/O errors still propagate.
                return (Wrap.HasValue && Wrap.Value == true) ? GetCurves_YesWrap(curves) : GetCurves_NoWrap(curves);
            }
            catch (Exception)
            {
                ErrorMessage = Constants.CurveParseError;
                return new Collection<WellLogCurve>();
            }
        }

        private Collection<WellLogCurve> GetCurves_YesWrap(Collection<WellLogCurve> curves)
        {
            // With no header curves, the curves are returned without any points.
            if (curves.Count > 0 && Step != null)
            {
                double currentDepth = 0.0;
                double previousDepth = 0.0;

                // There are some times that the Depths don't repeat exactly the exact step specified in the 
                // LAS file, but they are so close to it that it would not matter in calculation (at least for us)
                // however, we cannot ignore this as an error.
                // Hence this deltaStep for comparing the calculated step vs specified step.
                double deltaStep = 0.01;
                string[] sp;

                using (var reader = new StreamReader(FilePath, Encoding.ASCII))
                {
                    string line;
                    bool isFirstRead = false;
                    bool isAsciiSectionFound = false;
                    string asciiSect = Constants.SectionBeginMarker + Constants.AsciiSectionMarker;
                    while ((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();
                        
                        // First find the ASCII log section
                        if (line.StartsWith(asciiSect, StringComparison.OrdinalIgnoreCase))
                        {
                            isAsciiSectionFound = true;
                            continue;
                        }
                        // Ignore Blank lines
                        if (String.IsNullOrWhiteSpace(line))
                        {
                            continue;
                        }

                        // Only letters, digits, space, '.', ',' and '-' pass here; a tab does not,
                        // unlike in the unwrapped reader. Header lines before the ASCII section
                        // are ignored because isAsciiSectionFound is still false.
                        if (line.All(c => (c >= '0' && c <= '9') || 
                                         (c >= 'a' && c <= 'z') ||
                                         (c >= 'A' && c <= 'Z') || 
                                         c == ' ' || c == '.' || c == ',' || c == '\n' || c == '-'))
                        {
                            if (isAsciiSectionFound)
                            {
                                // Ignore empty lines.
                                if (!String.IsNullOrWhiteSpace(line))
                                {
                                    sp = line.Split(new char[] { Constants.WhiteSpace }, StringSplitOptions.RemoveEmptyEntries);
                                    // Parsed with the invariant culture. A non-numeric first token
                                    // throws, and GetCurves turns that into CurveParseError.
                                    currentDepth = Convert.ToDouble(sp[0], CultureInfo.InvariantCulture);
                                    double deltaDepth = Math.Abs(currentDepth - previousDepth);

                                    // Do the delta step check
                                    bool goodStep = (Math.Abs(deltaDepth - Math.Abs(Step.Value)) < deltaStep);
                                    if (isFirstRead && !goodStep)
                                    {
                                        ErrorMessage = Constants.IrregularStepError;
                                        return new Collection<WellLogCurve>();
                                    }

                                    // Get values from the line and put them in the depth
                                    var curveData = new Collection<string>();

                                    // Column 0 is the depth itself, so curves[0] is the depth
                                    // curve and receives (depth, depth) points.
                                    curveData.Add(sp[0]); // Add the Depth too

                                    if (sp.Length > 1)
                                    {
                                        // Add the remaining values of the line
                                        for (int i = 1; i < sp.Length; i++)
                                        {
                                            curveData.Add(sp[i]);
                                        }
                                    }

                                    // Loop while we are still missing values, read next line and add the values too.
                                    for (int count = 0; curveData.Count < curves.Count; count++)
                                    {
                                        if ((line = reader.ReadLine()) == null) break;
                                        curveData.AddRange(line.Split(new[] { Constants.WhiteSpace }, StringSplitOptions.RemoveEmptyEntries).ToCollection());
                                    }

                                    // Values map to curves by position. If a continuation line
                                    // brings more values than there are curves, curves[i] throws,
                                    // and GetCurves reports CurveParseError.
                                    for (int i = 0; i < curveData.Count; i++)
                                    {
                                        double? num = GetNullableDoubleFromString(curveData[i]);
                                        if (num != null && num.Equals(Null))
                                        {
                                            if (SkipNulls) continue;

                                            // Stored as the float constant widened to double.
                                            // Compare against (double)-1e35f rather than -1e35.
                                            curves[i].Points.Add(new Point2D(Converter.ToDouble(sp[0]), -1e35f));
                                            continue;
                                        }
                                        curves[i].Points.Add(new Point2D(Converter.ToDouble(sp[0]), Converter.ToDouble(curveData[i])));
                                    }



                                    previousDepth = currentDepth;
                                    isFirstRead = true;
                                }

                            }
                        }

                    }

                }

            }

            return curves;
        }

        /// <summary>
        /// VersionNumber 3.0?
        /// </summary>
        /// <returns>true if version 3.0 or false</returns>
        private bool IsVersion30()
        {
            // "3", "3.0" and "3.00" count as version 3. "30" does not.
            return VersionNumber != null && (VersionNumber.StartsWith("3.", StringComparison.OrdinalIgnoreCase) || VersionNumber == "3");
        }

        /// <summary>
        /// Read LAS into WellLog object
        /// </summary>
        /// <returns>WellLog Curve collection</returns>
        private Collection<WellLogCurve> GetCurves_NoWrap(Collection<WellLogCurve> curves)
        {
            if ( curves.Count > 0 && Step != null)
            {
                double currentDepth = 0.0;
                double previousDepth = 0.0;

                // There are some times that the Depths don't repeat exactly the exact step specified in the 
                // LAS file, but they are so close to it that it would not matter in calculation (at least for us)
                // however, we cannot ignore this as an error.
                // Hence this deltaStep for comparing the calculated step vs specified step.
                double deltaStep = 0.01;
                // The version decides both where data starts and which delimiter splits each row.
                bool isVersion30 = IsVersion30();

                // For Version 3.0 we don't need where sections start.
                string asciiSect = Constants.SectionBeginMarker + Constants.AsciiSectionMarker;
                string curveStart = Constants.SectionBeginMarker + Constants.CurveDataMarkerVersion30;
                string curveStartAlt = Constants.SectionBeginMarker + Constants.CurveDataMarkerVersion30Alt;

                // Most likely can parse curve data with a simple white space but it looks like there are still some oddballs out there with kinda messed up version 3.0 las files
                char[] delimiters = isVersion30 ? new[] { GetDelimiterForVersion30() } : new[] { Constants.WhiteSpace };
                using (var reader = new StreamReader(FilePath, Encoding.ASCII))
                {
                    string line;
                    bool isFirstRead = false;
                    bool isAsciiSectionFound = false;

                    while ((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();

                        // First find the ASCII log section
                        // For Version 3.0 there is no Section Marker, so skip this step
                        if (!isAsciiSectionFound && !isVersion30 && line.StartsWith(asciiSect, StringComparison.OrdinalIgnoreCase))
                        {
                            isAsciiSectionFound = true;
                            continue;
                        }

                        // For version 3.0 sometimes it seems like there is 
                        // some kind of identifier or even a wrap in the ascii section
                        if (!isAsciiSectionFound && isVersion30)
                        {
                            // For version 3, data may start after either curve data marker or
                            // after the ASCII marker.
                            if (line.StartsWith(curveStart, StringComparison.OrdinalIgnoreCase) || line.StartsWith(curveStartAlt, StringComparison.OrdinalIgnoreCase) || line.StartsWith(asciiSect, StringComparison.OrdinalIgnoreCase))
                            {
                                isAsciiSectionFound = true;
                                continue;
                            }
                        }


                        // Ignore empty and blank lines
                        // and lines containing chars other than [ <space> \t a-zA-Z0-9.,-\n]
                        if (String.IsNullOrEmpty(line) || !line.All(c => (c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || c == ' ' || c == '\t' || c == '.' || c == ',' || c == '\n' || c == '-'))
                        {
                            continue;
                        }

                        // ignore blank or comment lines
                        if (isAsciiSectionFound && !String.IsNullOrEmpty(line) && !line.StartsWith(Constants.CommentMarker, StringComparison.OrdinalIgnoreCase))
                        {
                            // Actually read the line and parse
                            string[] splitArray = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                            // A non-numeric depth throws here, and GetCurves reports
                            // CurveParseError.
                            currentDepth = System.Convert.ToDouble(splitArray[0], CultureInfo.InvariantCulture);
                            double deltaDepth = Math.Abs(currentDepth - previousDepth);

                            // Do the delta step check
                            bool goodStep = Math.Abs(deltaDepth - Math.Abs(Step ?? 0.00)) < deltaStep;
                            if (isFirstRead && !goodStep)
                            {
                                ErrorMessage = Constants.IrregularStepError;
                                return new Collection<WellLogCurve>();
                            }

                            // Every row must split into exactly as many tokens as there are header
                            // curves. With 4 curves, "1000 1 2" ends parsing with
                            // CurveNameCountError and returns an empty collection.
                            if (splitArray.Length != curves.Count)
                            {
                                ErrorMessage = Constants.CurveNameCountError;
                                return new Collection<WellLogCurve>();
                            }

                            // Get values from the line and put them in the depth
                            for (int i = 0; i < splitArray.Length; i++)
                            {
                                double? num = GetNullableDoubleFromString(splitArray[i]);
                                // When the header has no parseable NULL, Null is null and no value
                                // counts as a null record. Otherwise a matching value is either
                                // dropped for this curve only (SkipNulls), which leaves curves
                                // with different point counts, or stored as the float -1e35f
                                // widened to double. Compare against that value, not the double
                                // -1e35.
                                if (num != null && num.Equals(Null))
                                {
                                    if (SkipNulls) continue;

                                    curves[i].Points.Add(new Point2D(Converter.ToDouble(splitArray[0]), -1e35f));
                                    continue;
                                }
                                curves[i].Points.Add(new Point2D(Converter.ToDouble(splitArray[0]), Converter.ToDouble(splitArray[i])));
                            }

                            previousDepth = currentDepth;
                            isFirstRead = true;
                        }
                    }
                }
            }
            return curves;
        }

        private char GetDelimiterForVersion30()
        {
            string dlmStr = GetFromRegex(Constants.DelimiterKey, Constants.VersionSectionMarker);
            // An absent DLM reads as empty and falls back to white space, as does any value other
            // than COMMA or TAB.
            if (dlmStr.Equals("COMMA", StringComparison.OrdinalIgnoreCase))
            {
                return Constants.Comma;
            }
            if (dlmStr.Equals("TAB", StringComparison.OrdinalIgnoreCase))
            {
                return Constants.Tab;
            }
            return Constants.WhiteSpace;
        }

        /// <summary>
        /// Get Header from LAS file
        /// </summary>
        /// <returns></returns>
        internal string GetHeader()
        {
            return string.Empty;
        }

        /// <summary>
        /// Get Collection of wellLogCurves
        /// </summary>
        /// <returns>Collection of WellLogCurves</returns>
        internal Collection<WellLogCurve> GetWellLogCurves()
        {
            var curves = new Collection<WellLogCurve>();
            bool isVersion30 = IsVersion30();
            using (var reader = new StreamReader(FilePath, Encoding.ASCII))
            {
                bool isCurveSectionFound = false;
                string curveSectionStart = Constants.SectionBeginMarker + Constants.CurveSectionMarker;
                string curveSectionStartVersion30 = Constants.SectionBeginMarker + Constants.CurveSectionMarkerVersion30;
                string curveSectionStartVersion30Alt = Constants.SectionBeginMarker + Constants.CurveSectionMarkerVersion30Alt;
                string inputLine;
                while ((inputLine = reader.ReadLine()) != null)
                {
                    Match match = _regexString.Match(inputLine);
                    if (isCurveSectionFound && match.Success)
                    {
                        // Curves are added in header order. That order is the column order the
                        // data readers index into, so it must not be sorted or filtered.
                        curves.Add(new WellLogCurve
                                       {
                                           Name = ExtractName(match.Groups[1].Value),
                                           Description = match.Groups[4].Value.Trim(),
                                           Unit = match.Groups[2].Value.Trim()
                                       });
                    }
                    else if (!isCurveSectionFound && inputLine.Trim().StartsWith(curveSectionStart))
                    {
                        isCurveSectionFound = true;
                        continue;
                    }
                    else if (!isCurveSectionFound && isVersion30 && (inputLine.Trim().StartsWith(curveSectionStartVersion30) || inputLine.Trim().StartsWith(curveSectionStartVersion30Alt)))
                    {
                        isCurveSectionFound = true;
                        continue;
                    }
                    else if (isCurveSectionFound && inputLine.Trim().StartsWith(Constants.SectionBeginMarker))
                    {
                        break;
                    }
                }
            }

            return curves;
        }

        /// <summary>
        /// Make a valid curve name from string with spaces, control chars etc.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>Valid curve name</returns>
        private static string ExtractValidName(string name)
        {
            var result = name.Trim();
            return result.HasControlCharacters() ? result.RemoveControlCharacters() : result;
        }

        /// <summary>
        /// Make a valid curve name from string with spaces, control chars etc.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>Valid curve name</returns>
        private static string ExtractName(string name)
        {
            var result = ExtractValidName(name);
            // Blank mnemonics get the unknown-curve name. Duplicate names are not made unique.
            return !string.IsNullOrWhiteSpace(result) ? result : Constants.UnknownCurveName;
        }

        /// <summary>
        /// Get String from a WellLogSection by regex. Example: well name
        /// </summary>
        /// <param name="key">Key tag to search for. Example: WELL from WELL .25-5370-S.5E  :</param>
        /// <param name="sectionKey">Section to find tag within</param>
        /// <param name="groupIndex">Value to find 0 = Key + value, 1 = key, 3 = value, Default 4 is value after :. Example: .25-5370-S.5E adding 4 would find everything after :. So there could be extra spaces depending on what we wanted to extract</param>
        /// <returns>String matched to key</returns>
        internal string GetFromRegex(string key, string sectionKey, int groupIndex = 3)
        {
            // Each call reopens and rescans the file. That is why header properties cache their
            // results.
            using (var reader = new StreamReader(FilePath, Encoding.ASCII))
            {
                bool isSectionFound = false;
                string sectionStart = Constants.SectionBeginMarker + sectionKey;
                string inputLine;
                while ((inputLine = reader.ReadLine()) != null)
                {
                    Match match = _regexString.Match(inputLine);
                    if (isSectionFound && match.Success)
                    {
                        // The key must equal the trimmed mnemonic exactly and case-sensitively.
                        // The first match in the section wins.
                        if (match.Groups[1].Value.Trim().Equals(key))
                        {
                            return match.Groups[groupIndex].Value.Trim();
                        }
                    }
                    else if (!isSectionFound && inputLine.Trim().StartsWith(sectionStart))
                    {
                        isSectionFound = true;
                    }
                    else if (isSectionFound && inputLine.Trim().StartsWith(Constants.SectionBeginMarker))
                    {
                        return string.Empty;
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Get UWI from file via regex
        /// </summary>
        /// <returns>UWI</returns>
        internal string GetUwiFromRegex()
        {
            using (var reader = new StreamReader(FilePath, Encoding.ASCII))
            {
                bool isSectionFound = false;
                string sectionStart = Constants.SectionBeginMarker + Constants.WellSectionMarker;
                string inputLine;
                while ((inputLine = reader.ReadLine()) != null)
                {
                    Match match = _regexString.Match(inputLine);
                    if (isSectionFound && match.Success)
                    {
                        // The mnemonic must equal UwiKey or begin with ApiKey. An entry with a
                        // blank value is passed over, so a later one can supply the identifier.
                        if ((match.Groups[1].Value.Trim().Equals(Constants.UwiKey) || match.Groups[1].Value.Trim().StartsWith(Constants.ApiKey))
                            && !string.IsNullOrWhiteSpace(match.Groups[3].Value))
                        {
                            return match.Groups[3].Value.Trim();
                        }
                    }

                    else if (!isSectionFound && inputLine.Trim().StartsWith(sectionStart))
                    {
                        isSectionFound = true;
                    }
                    else if (isSectionFound && inputLine.Trim().StartsWith(Constants.SectionBeginMarker))
                    {
                        return string.Empty;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Load curve names into a Curve Name collection.
        /// </summary>
        /// <returns>Collection of curve names</returns>
        private Collection<string> GetCurveNamesFromRegex()
        {
            var curves = new Collection<string>();
            bool isVersion30 = IsVersion30();
            using (var reader = new StreamReader(FilePath, Encoding.ASCII))
            {
                bool isCurveSectionFound = false;
                string curveSectionStart = Constants.SectionBeginMarker + Constants.CurveSectionMarker;

                string curveSectionStartVersion30 = Constants.SectionBeginMarker + Constants.CurveSectionMarkerVersion30;
                string curveSectionStartVersion30Alt = Constants.SectionBeginMarker + Constants.CurveSectionMarkerVersion30Alt;
                string inputLine;
                while ((inputLine = reader.ReadLine()) != null)
                {
                    Match match = _regexString.Match(inputLine);
                    if (isCurveSectionFound && match.Success)
                    {
                        // Names are upper-cased invariantly, and control characters are removed.
                        // Unlike Curves, a blank mnemonic is kept as an empty name, not replaced.
                        curves.Add(ExtractValidName(match.Groups[1].Value.ToUpperInvariant()));
                    }
                    else if (!isCurveSectionFound && !isVersion30 && inputLine.Trim().StartsWith(curveSectionStart, StringComparison.OrdinalIgnoreCase))
                    {
                        isCurveSectionFound = true;
                    }
                    else if (!isCurveSectionFound && isVersion30 && inputLine.Trim().StartsWith(curveSectionStartVersion30, StringComparison.OrdinalIgnoreCase) || inputLine.Trim().StartsWith(curveSectionStartVersion30Alt, StringComparison.OrdinalIgnoreCase))
                    {
                        isCurveSectionFound = true;
                    }
                    else if (isCurveSectionFound && inputLine.Trim().StartsWith(Constants.SectionBeginMarker, StringComparison.OrdinalIgnoreCase) && !inputLine.Trim().StartsWith(curveSectionStartVersion30Alt, StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }
                }
            }

            return curves;
        }

        /// <summary>
        /// Clear all cached section contents
        /// </summary>
        public void ClearAllCaches()
        {
            // Only Content and the six sections are reset. Header values, Curves and CurveNames
            // stay cached, so changing FilePath alone does not refresh them.
            Content = null;
            _versionSection = null;
            _wellSection = null;
            _curveSection = null;
            _parameterSection = null;
            _otherSection = null;
            _asciiSection = null;
        }

        #endregion

        #endregion
    }
}
