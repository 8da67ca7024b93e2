/*
 * Declares the COM-visible, IDispatch-only interfaces through which waveform processing exposes a
 * helper, plot selections, curve collections and the legacy session, mode parameter and mode
 * settings data to late-bound callers. Collections are wrapped in IIndexable* interfaces that
 * offer only an int indexer and Count, a shape IDispatch clients can walk without generic types.
 * The session and settings interfaces hand out items through GetNext methods that take a reset
 * flag. They accept writes only through their Put methods, which are keyed by mode name. Only
 * contracts are declared here; behaviour lives in the implementing classes.
 */
using PRIRORA.Common.EventAggregation;
using System.Runtime.InteropServices; //needed only if you're compiling to support COM; 
//Not available in .net 2.0 client profile, so you can't use COM with the client profile.

using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;

namespace FENVITEC.IP.Modules.Waveforms
{
    /// <summary>
    /// Both attributes make the interface callable from COM through IDispatch only, so clients bind
    /// members by name at run time. Renaming a member breaks any client that still calls it by the
    /// old name.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]  //needed only if you want to support COM
    public interface IIPHelper
    {
        bool IsCompiled { get; } //tells whether in the IP .NET environment or the IP environment; if IP environment, disable compatibility messages
        void RefreshPlot();
        /// <summary>
        /// Takes the curve as an integer ID plus depth, y and working set indices, rather than as
        /// an ICurve like the neighbouring value readers.
        /// </summary>
        double[] GetXValues(int curveID, int depthIndex, int yIndex, int workingSetID);
        double[] GetAllValues(ICurve curve);
        double[] GetValues(ICurve curve, int startDepthIndex, int endDepthIndex);
        void SetCurveAttribute(ICurve curve, string name, string value);
        string GetCurveAttribute(ICurve curve, string name);
        int get_XArraySize(ICurve curve, int depthIndex, int y);
        void ChangeArraySize(ICurve curve, int xDimension, int yDimension);
        void RaiseException(string message);
        void ShowHelp(int helpId);
        string WellSavePath { get; }
        bool IsWellDepthMetric { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IModeOutputCurve
    {
        string Root { get; }
        string IPCurveName { get; }
        bool Selected { get;}
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOutputCurve
    {
        string Description { get; }
        string IPCurveName { get; }
        bool Primary { get; }
        int NptsToSmooth { get; }
        double DispersionCorrectionValue { get; }
    }

    /// <summary>
    /// The indexable wrappers expose only an int indexer and Count, so callers loop from 0 to Count
    /// - 1. Bounds handling is left to the implementer.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIndexableOutputCurves
    {
        IOutputCurve this[int index] { get; }
        int Count { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIndexableModeOutputCurves
    {
        IModeOutputCurve this[int index] { get; }
        int Count { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIndexableCurves
    {
        ICurve this[int index] {get;}
        int Count { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIndexableSettings
    {
        IModeSettings this[int index] { get; }
        int Count { get; }
    }


    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIndexableValues
    {
        double this[int index] { get; }
        int Count { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIndexableBooleans
    {
        bool this[int index] { get; }
        int Count { get; }
    }


    /// <summary>
    /// Describes a rectangle picked on a plot track: integer mouse coordinates for both corners,
    /// the top and bottom depths, the track and its curves, and a slowness range.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISelectedRectangle
    {
        int EditMode { get; }
        int EditModeModifier { get; }
        string CurveMode { get; }
        ITrack Track { get; }
        IIndexableCurves Curves { get; }
        IIndexableOutputCurves	OutputCurves { get; }
        double TopDepth { get; }
        double BottomDepth { get; }
        int MouseDownX { get; }
        int MouseUpX { get; }
        int MouseDownY { get; }
        int MouseUpY { get; }
        /// <summary>
        /// Takes a curve alongside the pixel, so the conversion can differ between curves in the
        /// same track.
        /// </summary>
        double PixelValueToTrackScale(int pixelValue, ICurve curve);

        void RefreshPlot();
        double SlowMin { get; }
        double SlowMax { get; }

    }

    #region legacy input/out;ut in dll

    /// <summary>
    /// Every property is get-only; the only write paths declared are PutParameter and
    /// PutModeSetting.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWaveformSession
    {
        string Name { get; }
        string ToolName { get; }
        string CurveSet { get; }
        int ReceiverCount { get; }
        IWell Well { get; }
        string WellName { get; }
        string ActiveZoneName { get; }
        string MostRecentActiveTab { get; }
        double MinDepth { get; }
        double MaxDepth { get; }
        double DepthStep { get; }
        int NptsToSmooth { get; }
        double WellMinDepth { get; }
        double WellMaxDepth { get; }
        bool UseAnisotropyTab { get; }
        bool AnisotropyPreview { get; }
        bool AnisotropyLog { get; }
        string AnisotropyMethod { get; }
        string FastAngleBy { get; }
        bool AnisotropySaveToIP { get; }
        double AngleResolution { get; }
        double AnisoRotation { get; }
        bool SemblanceDescription { get; }
        string SemblanceMethod { get; }
        string SlownessUnits { get; }
        bool PreviewPane { get; }
        bool PreviewVDL { get; }
        bool SaveResultsToIP { get; }
        bool FillGaps { get; }
        bool DispersionCorrection { get; }
        double DispersionCorrectionValue { get; }
        ICurve AzimuthCurve { get; }
        double AzimuthOffset { get; }
        double MagDecOffset { get; }
        double ToolOD { get; }
        string GainAction { get; }
        string TimeUnits { get; }
        string AnisoAngleAction { get; }

        int ModeSettingsCount { get; }
        /// <summary>
        /// Like the other GetNext methods, this takes a reset flag instead of an index. The order
        /// of the items and the result after the last one are left to the implementer.
        /// </summary>
        IModeSettings GetNextModeSettings(bool reset);
        IModeParameters GetNextParameters(bool reset);
        void PutParameter(string modeName, string inputParmName, double inputParmValue);
        /// <summary>
        /// Unlike PutParameter, the read takes a depth, so an implementation may return a value
        /// that varies with depth.
        /// </summary>
        double GetParameter(string modeName, string inputParmName, double queryDepth);
        /// <summary>
        /// The receiver number and the value both travel as strings, so any numeric conversion
        /// happens in the implementation.
        /// </summary>
        void PutModeSetting(string modename, string inputParmName, string inputRXnumber, string value);
        IOutputCurve GetNextOutputCurve(bool reset);
        string BrandingLabel { get; }
    }
    /// <summary>
    /// Mixes read-only flags with settable filter, slowness, time window and VDL mode values, so a
    /// COM caller can change only those.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IModeParameters
    {
         string ModeName { get; }
         string GainCurve { get; }
         bool CalculateMode { get; }
         int MaxReceivers { get; }
         int NumberOfDepthsToStack { get; }
         double VerticalResolution { get; }
         int WaveformStacking { get; }
         bool DCcancellation { get;}
         bool SondeCancellation { get;}
         ReceiverMode TheReceiverMode { get; }
         /// <summary>
         /// Integer form beside TheReceiverMode. ReceiverMode is int-backed, running from
         /// rmCommonTX = 0 up to rmReflections = 6, so a cast maps between the two.
         /// </summary>
         int ReceiverModeAsInt { get;}
         bool PerformFiltering { get; set; }
         double FilterLow { get; set; }
         double FilterHigh { get; set; }
         double ProcessFStart { get; set; } 
         double ProcessFStop { get; set; } 
         double Npts { get;}
         bool FrequencyVDL { get;}
         string FrequencyVDLMethod { get; }
         bool FrequencySemblanceVDL { get;}
         bool SaveFilteredWave { get; }
         double MinSlow { get; set; }
         double SlowStep { get; set; }
         double MaxSlow { get; set; }
         double Early { get; set; }
         double Late { get; set; }
         double SlowMinTMin { get; set; }
         double SlowMinTMax { get; set; }
         double SlowMaxTMin { get; set; }
         double SlowMaxTMax { get; set; }
         double TimeStep { get;}
         double Window { get; set; }
         bool FindPeaks { get;}
         bool PeakAttributes { get;}
         VDLMode VDLMode { get;  set;}
         /// <summary>
         /// Integer form beside VDLMode, where VDLMax is 0 and VDLSum is 1.
         /// </summary>
         int VDLModeAsInt {get;}
         double SemblanceCutoff { get;}
    }
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IModeSettings
    {
         string ModeName { get;}
         bool CurvesFullyDefined { get; }
         int ReceiverCount { get;}
         string RxTxOrientation { get;}
         double DepthShift { get;}
         double SampleRate { get;}
         double[] DistanceFromTransmitterToReceiverVal { get;}
         double[] TimeShiftVal { get; }
         string[] TimeShiftName { get; }
         double[] GainShiftVal { get;}
         string[] GainShiftName { get;}
         /// <summary>
         /// Typed as the concrete IndexableBooleans class, not the IIndexableBooleans interface
         /// declared above.
         /// </summary>
         IndexableBooleans SelectedVal { get; }
         int InputCurveCount { get; }
         ICurve GetNextModeInputCurve(bool reset);
         IModeOutputCurve GetNextModeOutputCurve(bool reset);
    }
    #endregion

    /// <summary>
    /// Takes no arguments and returns nothing, so a handler learns nothing of what changed and must
    /// read the state back itself.
    /// </summary>
    public delegate void NotifyChanges();



}
