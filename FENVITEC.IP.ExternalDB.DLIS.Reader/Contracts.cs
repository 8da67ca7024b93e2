using System;
using System.Collections.Generic;

// The program's contract for external log-file readers and the DLIS import wizard: what a
// reader (part 028, DlisFile) hands to its callers (the import wizard, part 029, and the host
// program), written from the members those parts implement and call.
namespace FENVITEC.IP.ExternalDB.DLIS.Reader
{
    /// <summary>The values of one attribute, or of one channel in one frame, in file order.</summary>
    [Serializable]
    public class ValueList : List<object>
    {
        public ValueList()
        {
        }

        public ValueList(int capacity)
            : base(capacity)
        {
        }
    }

    /// <summary>
    /// How a logical file is indexed. Depth-indexed files report UNKNOWN (Depth); a time index
    /// (seconds, milliseconds...) TIME; an index of date-times (DTIME) ELAPSEDTIME.
    /// </summary>
    public enum WellType
    {
        UNKNOWN,
        TIME,
        ELAPSEDTIME,
        /// <summary>A station log (RST) whose curves take no well depth unit.</summary>
        RST,
        Depth = UNKNOWN,
        Directional = UNKNOWN,
        Time = TIME,
        DateTime = ELAPSEDTIME,
        DateTimeWell = ELAPSEDTIME,
        TimeLog = ELAPSEDTIME
    }

    /// <summary>Layouts of the parameter listing (ILogicalFile.ParametersAsCSV).</summary>
    public enum CSVFormat
    {
        Veritas,
        SeperateColumns
    }

    /// <summary>An axis of an array channel.</summary>
    public interface IAxis
    {
        string ID { get; }

        string Coordinates { get; }

        string Spacing { get; }

        string CoordinatesUnits { get; }

        string SpacingUnits { get; }
    }

    /// <summary>What the reader of a channel's rows carries for its caller from row to row.</summary>
    public interface IReadProgressData
    {
        /// <summary>The share of the whole load that one curve stands for.</summary>
        double CurveFraction { get; set; }
    }

    public interface IBeginReadEvent
    {
        ILogicalFile File { get; }

        ILogicalCurve Channel { get; }
    }

    public interface IRowReadEvent
    {
        ILogicalFile File { get; }

        ILogicalCurve Channel { get; }

        IReadProgressData ProgressData { get; }

        long RowNumber { get; }

        object IndexValue { get; }

        ValueList Values { get; }
    }

    public interface IEndReadEvent
    {
        ILogicalFile File { get; }

        ILogicalCurve Channel { get; }
    }

    public interface INetworkCopyInitiatedArgs
    {
        string FileName { get; }
    }

    public interface INetworkCopyProgressArgs
    {
        string FileName { get; }

        /// <summary>Percent copied.</summary>
        double Progress { get; }

        /// <summary>Set by a handler to stop the copy.</summary>
        bool Cancel { get; set; }
    }

    public interface INetworkCopyCompletedArgs
    {
        string FileName { get; }
    }

    public delegate void BeginReadDelegate(object sender, IBeginReadEvent e);

    /// <summary>One row of a channel; index is the caller's running position, kept between rows.</summary>
    public delegate void RowReadDelegate(object sender, IRowReadEvent e, ref int index);

    public delegate void EndReadDelegate(object sender, IEndReadEvent e);

    /// <summary>Turns a file's null value into the caller's.</summary>
    public delegate double CheckForNullDelegate(double value);

    /// <summary>Progress of a read, in percent of the whole; false stops the read.</summary>
    public delegate bool DoProgressEvent(object sender, double value);

    /// <summary>A logical file was found; cancel stops the parse.</summary>
    public delegate void FileFoundEvent(object sender, ILogicalFile logicalFile, ref bool cancel);

    public delegate void ParsingCompleteEvent(object sender, IFileParser parser);

    public delegate void NetworkCopyInitiated(object sender, INetworkCopyInitiatedArgs e);

    public delegate void NetworkCopyProgress(object sender, INetworkCopyProgressArgs e);

    public delegate void NetworkCopyCompleted(object sender, INetworkCopyCompletedArgs e);

    /// <summary>The wizard asks its host to show the help topic of that number.</summary>
    public delegate void HelpEvent(object sender, int helpContext);

    /// <summary>A reader of one physical file holding one or more logical files.</summary>
    public interface IFileParser
    {
        /// <summary>Starts parsing in the background; onFileFound comes with each logical file, onParsingComplete at the end.</summary>
        void Parse(FileFoundEvent onFileFound, ParsingCompleteEvent onParsingComplete);

        void CancelParsing();

        /// <summary>The verification listing, also written to destination when one is given.</summary>
        string SummaryReport(string destination);

        string SummaryReport(string destination, bool shortLog);

        string FileName { get; }

        string RFTDepthMnemonic { get; set; }

        string RFTDepthUnits { get; set; }

        IList<double> RFTDepthValues { get; }

        IList<ILogicalFile> LogicalFiles { get; }

        /// <summary>Error messages of the parse, with their exceptions.</summary>
        IDictionary<string, Exception> Errors { get; }
    }

    /// <summary>A logical file: its origin, parameters and curves.</summary>
    public interface ILogicalFile
    {
        void ShowBrowser();

        string Information(string templateFile);

        string SummaryReport(string templateFolder);

        void CheckDepths();

        string ParameterName(int index);

        string ParameterDescription(string index);

        string ParameterValueAsString(string index);

        string ParameterValueAsString(string index, uint origin);

        uint ParameterOrigin(int index);

        string ParametersAsCSV(CSVFormat format);

        /// <summary>Reads the rows of curves that share one index (frame).</summary>
        void ReadChannelRows(BeginReadDelegate begin, RowReadDelegate rowRead, EndReadDelegate end, DoProgressEvent onProgress, List<ILogicalCurve> curves, List<IReadProgressData> progressData);

        string ToolTip { get; }

        string ID { get; }

        string WellName { get; }

        string Company { get; }

        string Field { get; }

        string SequenceNumber { get; }

        double MinDepth { get; }

        double MaxDepth { get; }

        string IndexName { get; }

        string IndexDescription { get; }

        string IndexUnit { get; }

        double IndexSpacing { get; }

        IList<ILogicalCurve> LogicalCurves { get; }

        int ParameterCount { get; }

        bool CanBrowse { get; }

        string FileName { get; }

        WellType WellType { get; }

        string ProducerName { get; }

        bool GeneratedByIP { get; }

        bool GeneratedByTechlog { get; }

        bool GeneratedByEclips { get; }

        bool GeneratedByValidCompany { get; }
    }

    /// <summary>A curve (channel) of a logical file; array curves hold XDimension by YDimension values a row.</summary>
    public interface ILogicalCurve
    {
        void LoadValues();

        void UnloadValues();

        double DepthAtIndex(int index);

        IList<IAxis> Axis { get; }

        int XDimension { get; }

        int YDimension { get; }

        double ValueAtIndex(int index, int x, int y);

        double ValueAtIndex(ValueList values, int x, int y, int z);

        double[] ValuesAtIndex(ValueList values, int y, int z, CheckForNullDelegate checkForNull);

        string[] StringValuesAtIndex(ValueList values, int y, int z);

        string StringValueAtIndex(ValueList values, int x, int y, int z);

        void ReadChannelRows(BeginReadDelegate begin, RowReadDelegate rowRead, EndReadDelegate end, IReadProgressData progressData);

        double TopDepth { get; }

        double BottomDepth { get; }

        string FrameName { get; }

        string FrameID { get; }

        string Name { get; }

        string Description { get; }

        string IPName { get; }

        string LoadSet { get; }

        string Source { get; }

        double Spacing { get; }

        string SpacingAsString { get; }

        string Type { get; }

        string IndexUnits { get; }

        string Units { get; }

        IList<int> Dimensions { get; }

        /// <summary>Dimensions without a last dimension of 1.</summary>
        IList<int> RealDimensionsIgnoringFinalIfOne { get; }

        string DimensionsAsString { get; }

        bool HasIndex { get; }

        int ElementCount { get; }

        double NullValue { get; }
    }

    /// <summary>The import wizard's settings, kept in the program's configuration.</summary>
    public interface IDlisImportSettings
    {
        /// <summary>Asks the user for files to import.</summary>
        List<string> GetFileList();

        string SettingAsString(string key, string defaultValue);

        void SetSettingAsString(string key, string value);

        int SettingAsInt(string key, int defaultValue);

        void SetSettingAsInt(string key, int value);

        bool SettingAsBool(string key, bool defaultValue);

        void SetSettingAsBool(string key, bool value);
    }

    /// <summary>
    /// The DLIS import wizard as its host sees it: the host finds it as a service, puts it on a
    /// window, hands it the files to load and tidies it up when it raises OnCancel.
    /// </summary>
    public interface IDlisImportWizard
    {
        event EventHandler OnCancel;

        event HelpEvent OnHelp;

        void LoadFiles(List<string> dlisFiles);

        void LoadSettings();

        void StoreSettings();

        void TidyUp();
    }
}
