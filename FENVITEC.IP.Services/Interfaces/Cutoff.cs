// The Cutoff and Summation interpretation and the cutoff sensitivity study, as services and parts see them.
using System.Collections.Generic;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Services.Interfaces.Cutoff
{
    /// <summary>
    /// A well's Cutoff and Summation parameter set: up to five reports (from 1), each flagging
    /// the net intervals where the used input curves pass their cut values, and summing the net
    /// thickness and the curves over them, by zone and over all zones.
    /// </summary>
    public interface ICutoff
    {
        /// <summary>True once the set has zones and input curves to calculate.</summary>
        bool IntrpSet { get; }

        IEnumerable<IZone> Zones { get; }

        IZone FindZone(string zoneName);

        /// <summary>By report, from 1.</summary>
        bool[] UseReport { get; }

        string[] ReportName { get; }

        string[] ReportLongName { get; }

        /// <summary>The input curve definitions, from 1.</summary>
        ICutoffCurveList InputCurveDefinitions { get; }

        /// <summary>Net thickness of all zones, by report.</summary>
        float[] TotalNetHThickness { get; }

        /// <summary>Gross thickness of all zones, by report.</summary>
        float[] TotalGrossThickness { get; }

        /// <summary>The cut values of the first zone stand for all zones.</summary>
        bool SingleCutValueForAllZones { get; }

        /// <summary>The net flag curve of each report.</summary>
        IEnumerable<string> FlagCurveName { get; }

        /// <summary>The net height curve of each report.</summary>
        IEnumerable<string> NetHeightCurveName { get; }
    }

    /// <summary>A Cutoff and Summation parameter set as the parts that run it see it.</summary>
    public interface ICutoffInternal : ICutoff
    {
        new bool SingleCutValueForAllZones { get; set; }

        /// <summary>While set, a calculation writes the zones' results and no curves or totals.</summary>
        bool CalculatingSensitivity { get; set; }

        /// <summary>Sums the zones' results into the totals.</summary>
        void CalcZonalTotalResults();
    }

    public interface ICutoffCurveList : IEnumerable<ICutoffCurve>
    {
        ICutoffCurve this[int index] { get; }

        int Count { get; }
    }

    /// <summary>An input curve of the Cutoff and Summation set and the zone parameters of its cuts and results, by report.</summary>
    public interface ICutoffCurve
    {
        bool IsUsed { get; }

        string InputCurveShortName { get; }

        /// <summary>A porosity curve: the pore volume of water saturation curves.</summary>
        bool PhiCurve { get; }

        /// <summary>A water saturation curve: its results are hydrocarbon thickness and pore-weighted saturation.</summary>
        bool SwCurve { get; }

        int[] CutValueParameterNumber { get; }

        int[] ZonalCurveAverageParameterNumber { get; }

        int[] ZonalCurveHeightAverageParameterNumber { get; }

        float[] TotalCurveAverage { get; }

        float[] TotalCurveHeightAverage { get; }

        /// <summary>The curve summing the curve over the net of each report, down the well.</summary>
        IEnumerable<string> CumulativeValueCurveName { get; }
    }
}

namespace FENVITEC.IP.Services.Interfaces.CutoffSensitivity
{
    using FENVITEC.IP.Services.Interfaces.Cutoff;

    public interface ICutoffParameter
    {
        string Name { get; set; }

        int InputCurveIndex { get; set; }

        int ReportIndex { get; set; }
    }

    public interface ICutoffOutputParameterValue
    {
        float CutoffValue { get; set; }

        float Value { get; set; }

        string ParameterName { get; set; }

        bool IsCalculated { get; set; }

        void GetCalculationParameters(ICutoff cutoffInterp, bool allZones, IZone zone, int repIdx, int crvIdx);

        void Calculate();
    }

    public interface ICutoffOutputParameterValueList : IList<ICutoffOutputParameterValue>
    {
    }

    public interface ICutoffOutputParameterPercentile
    {
        float Percentile { get; set; }

        float CutoffValue { get; set; }

        float ParameterValue { get; set; }

        bool Show { get; set; }

        void Calculate(ICutoffOutputParameterValueList paramValueList);
    }

    public interface ICutoffOutputParameterPercentileList : IList<ICutoffOutputParameterPercentile>
    {
        bool Show { set; }
    }

    public interface ICutoffOutputParameter
    {
        string LongName { get; set; }

        string ShortName { get; set; }

        int ReportIndex { get; set; }

        int CurveIndex { get; set; }

        float BottomScale { get; set; }

        float TopScale { get; set; }

        AppConstants.Cutoff.CutoffParameterType CutoffParamType { get; set; }

        string ZoneName { get; set; }

        ICutoffOutputParameterValueList Values { get; set; }

        ICutoffOutputParameterPercentileList PercentileList { get; set; }
    }

    public interface ISelectedWellList : IList<IWell>
    {
        int[] GetIndexNumbers();

        string ExtendedPwisToCsv();

        IEnumerable<string> ExtendedPwisToList();

        void SetWells(IEnumerable<IWell> wells);
    }

    /// <summary>A window showing a study; it drops out of the study's displays once closed.</summary>
    public interface ICutoffSensitivityDisplay
    {
        bool Initialized { get; }
    }

    /// <summary>A cutoff sensitivity study: a cutoff stepped from start to stop over wells, with the outputs it reports.</summary>
    public interface ICutoffSensitivity
    {
        ISelectedWellList Wells { get; set; }

        float CutoffStartValue { get; set; }

        float CutoffStopValue { get; set; }

        float CutoffStep { get; set; }

        ICutoffParameter CutoffParameter { get; set; }

        IEnumerable<ICutoffOutputParameter> CutoffOutputParameters { get; }

        IEnumerable<ICutoffSensitivityDisplay> Displays { get; }

        IEnumerable<ICutoffParameter> GetCutoffParameters();

        IEnumerable<string> GetAllUniqueZoneNames();

        bool AllZonesHaveUniqueNonBlankNames(out string errorMessage);

        IEnumerable<ICutoffOutputParameter> GetCutoffOutputParameterList();

        bool CalculateResults(bool reportProgress);

        ICutoffOutputParameter CreateOutputParameter(ICutoffOutputParameter sourceParameter);

        ICutoffOutputParameter CreateOutputParameter(ICutoffOutputParameter sourceParameter, string zoneName);

        void ClearOutputParameter(ICutoffOutputParameter outputParameter);

        void ClearOutputParameters();

        bool IsValid(out IEnumerable<string> errorMessages);

        void AddDisplay(ICutoffSensitivityDisplay display);

        /// <summary>Keeps the study with the current user's objects of the database.</summary>
        void SaveToDB();
    }

    /// <summary>Makes, keeps, saves and reports the cutoff sensitivity study of the open database.</summary>
    public interface ICutoffSensitivityService
    {
        ICutoffSensitivity Create();

        ICutoffSensitivity LoadOrCreate();

        ICutoffSensitivity LoadFromFile(string fileName);

        void SaveToFile(ICutoffSensitivity cutoffSensitivity, string fileName);

        string GetLoadSavePath(ICutoffSensitivity cutoffSensitivity);

        void GenerateReport(ICutoffSensitivity cutoffSensitivity, AppConstants.Cutoff.CutoffSensitivityReportFormat format, string filename = "");

        string FormatValue(double value);

        int GetNumberOfPercentiles(ICutoffSensitivity cutoffSensitivity);
    }
}
