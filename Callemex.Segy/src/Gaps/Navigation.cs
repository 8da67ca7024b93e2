namespace Callemex.Segy.SegyNavigationFiles
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// A line of a navigation file: its name and its located shot points.
    /// </summary>
    public class NavigationLine
    {
        public NavigationLine()
        {
            NavigationShotpoints = new Collection<NavigationShotpoint>();
        }

        public string Name { get; set; }

        public Collection<NavigationShotpoint> NavigationShotpoints { get; private set; }
    }

    /// <summary>
    /// A shot point of a navigation line with its map location and its latitude and longitude
    /// (NaN where the file gives none).
    /// </summary>
    public class NavigationShotpoint
    {
        public string Shotpoint { get; set; }

        public double XLocation { get; set; }

        public double YLocation { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    /// <summary>
    /// Where the values of a navigation file are: the zero-based start column and the length of
    /// each for fixed columns, or the zero-based field index for delimited rows (-1 for a value
    /// the file does not hold), and the lines to skip before the data.
    /// </summary>
    public class NavigationFileParsingInformation
    {
        public NavigationFileParsingInformation()
        {
            NameStart = ShotpointStart = -1;
            NavigationStartX = NavigationStartY = -1;
            NavigationStartLatitude = NavigationStartLongitude = -1;
            NavigationLatitudeDirectionStart = NavigationLongitudeDirectionStart = -1;
        }

        public string NavigationFileFormat { get; set; }

        public int SkipLines { get; set; }

        public int NameStart { get; set; }

        public int NameLength { get; set; }

        public int ShotpointStart { get; set; }

        public int ShotpointLength { get; set; }

        public int NavigationStartX { get; set; }

        public int NavigationLengthX { get; set; }

        public int NavigationStartY { get; set; }

        public int NavigationLengthY { get; set; }

        public int NavigationStartLatitude { get; set; }

        public int NavigationLengthLatitude { get; set; }

        public int NavigationStartLongitude { get; set; }

        public int NavigationLengthLongitude { get; set; }

        public int NavigationLatitudeDirectionStart { get; set; }

        public int NavigationLatitudeDirectionLength { get; set; }

        public int NavigationLongitudeDirectionStart { get; set; }

        public int NavigationLongitudeDirectionLength { get; set; }

        /// <summary>
        /// The columns of the P1 data records (UKOOA P1/90, which keeps the SEG-P1 layout):
        /// line name in columns 2-13, point number 20-25, latitude 26-35, longitude 36-46,
        /// easting 47-55 and northing 56-64.
        /// </summary>
        internal static NavigationFileParsingInformation CreateP1Layout(NavigationFileFormat format)
        {
            return new NavigationFileParsingInformation
            {
                NavigationFileFormat = format.ToString(),
                NameStart = 1,
                NameLength = 12,
                ShotpointStart = 19,
                ShotpointLength = 6,
                NavigationStartLatitude = 25,
                NavigationLengthLatitude = 10,
                NavigationStartLongitude = 35,
                NavigationLengthLongitude = 11,
                NavigationStartX = 46,
                NavigationLengthX = 9,
                NavigationStartY = 55,
                NavigationLengthY = 9
            };
        }
    }

    /// <summary>
    /// The last line read from a navigation file and its number, to report where reading failed.
    /// </summary>
    public class NavigationParsingErrorInformation
    {
        public string ErrorLine { get; set; }

        public int ErrorLineNumber { get; set; }
    }

    /// <summary>
    /// Reads a navigation file of fixed columns through the navigation service.
    /// </summary>
    internal abstract class NavigationFileFixedColumnFormat : INavigationFileParsingStrategy
    {
        private Collection<NavigationLine> _navigationLines;

        protected NavigationFileFixedColumnFormat(string filePath, NavigationFileParsingInformation navigationFileParsingInformation)
        {
            FilePath = filePath;
            NavigationFileParsingInformation = navigationFileParsingInformation;
            NavigationParsingErrorInformation = new NavigationParsingErrorInformation();
        }

        public string FilePath { get; set; }

        public NavigationFileParsingInformation NavigationFileParsingInformation { get; private set; }

        public NavigationParsingErrorInformation NavigationParsingErrorInformation { get; private set; }

        public Collection<NavigationLine> NavigationLines
        {
            get
            {
                return _navigationLines ?? (_navigationLines = NavigationService.GetLines(
                    FilePath, SkipCount, NavigationFileParsingInformation, NavigationParsingErrorInformation));
            }
        }

        protected NavigationService NavigationService { get; } = new NavigationService();

        /// <summary>
        /// The lines before the data records.
        /// </summary>
        protected abstract int SkipCount { get; }
    }

    /// <summary>
    /// A UKOOA P1/90 file: header records (H) and then data records in the P1 columns.
    /// </summary>
    internal class NavigationFileUkooaFormat : NavigationFileFixedColumnFormat
    {
        public NavigationFileUkooaFormat(string filePath)
            : base(filePath, NavigationFileParsingInformation.CreateP1Layout(NavigationFileFormat.Ukooa))
        {
        }

        protected override int SkipCount
        {
            get { return NavigationService.GetSkipCountForH(FilePath); }
        }
    }

    /// <summary>
    /// A SEG-P1 file: header records (H) and then data records in the P1 columns.
    /// </summary>
    internal class NavigationFileSegP1Format : NavigationFileFixedColumnFormat
    {
        public NavigationFileSegP1Format(string filePath)
            : base(filePath, NavigationFileParsingInformation.CreateP1Layout(NavigationFileFormat.SegP1))
        {
        }

        protected override int SkipCount
        {
            get { return NavigationService.GetSkipCountForH(FilePath); }
        }
    }

    /// <summary>
    /// A file of fixed columns that the user describes, after the lines the user skips.
    /// </summary>
    internal class NavigationFileUserSpecifiedColumnarFormat : NavigationFileFixedColumnFormat
    {
        public NavigationFileUserSpecifiedColumnarFormat(string filePath, NavigationFileParsingInformation navigationFileParsingInformation)
            : base(filePath, navigationFileParsingInformation)
        {
            NavigationFileParsingInformation.NavigationFileFormat = Callemex.Segy.SegyNavigationFiles.NavigationFileFormat.Columnar.ToString();
        }

        protected override int SkipCount
        {
            get { return NavigationFileParsingInformation.SkipLines; }
        }
    }
}
