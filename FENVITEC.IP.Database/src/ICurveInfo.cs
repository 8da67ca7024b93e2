using System;
using FENVITEC.IP.API;
using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Defines the attributes, user-definable settings for a curve.
    /// </summary>
    public interface ICurveInfo
    {
        /// <summary>
        /// Read-only header and settings for a single curve, as stored in the database.
        /// </summary>
        string AliasName { get; }
        bool ArrayData { get; }
        IReadOnlyDictionary<string, string> Attributes { get; }
        double AvgVal { get; }
        string Backup { get; }
        double BottomDep { get; }
        string Color { get; }
        string Comments { get; }
        string CreateMod { get; }
        string CreateUsername { get; }
        string CrvType { get; }

        /// <summary>
        /// Represents the defining characteristics of the curve's data. For example, is it single 
        /// precision, or double precision, or a string?
        /// </summary>
        CurveDataType CurveDataType { get; }

        /// <summary>
        /// this is the ID of the curve. 
        /// </summary>
        int Id { get; }

        bool CurveLocked { get; }
        int CurveShift { get; }

        /// <summary>
        /// note this is deprecated. Use CurveDataType instead (which is derived from DataType.)
        /// </summary>
        FENVITEC.IP.API.DataType DataType { get; }
        double DateCreate { get; }
        double DateUpdate { get; }
        string Description { get; }

        /// <summary>
        /// The 'Maximum' derived dispaly statistic. See remarks for possible limitations. See also <see cref="StatisticsCalculated"/>.
        /// </summary>
        double MaxVal { get; }

        /// <summary>
        /// The 'Minimum' derived dispaly statistic. See remarks for possible limitations. See also <see cref="StatisticsCalculated"/>.
        /// </summary>
        double MinVal { get; }

        /// <summary>
        /// Display scales, styles and statistics follow; the min and max values mean something only
        /// when StatisticsCalculated is true.
        /// </summary>
        bool FinalVersion { get; }
        int HistoryModuleID { get; }
        int LastGoodPoint { get; }
        double LeftHistScale { get; }
        double LeftScale { get; }
        string LineStyle { get; }
        int LineWidth { get; }
        bool LogHist { get; }
        bool LogScales { get; }
        bool LogXplot { get; }
        double MaxXplot { get; }
        double MinXplot { get; }

        /// <summary>
        /// Gets a value indicating whether the 'statistics' have been calculated for this curve (<see cref="MaxVal"/> and <see cref="MinVal"/> hold valid values from
        /// which to show range limits on curve details etc).
        /// </summary>
        /// <remarks>
        /// There are potential future issues with the calculation of the min and max statistics - <see cref="ICurveInfo.MaxVal"/>, <see cref="ICurveInfo.MinVal"/>
        /// 1. Currently the derivation reads the curve data from the database rather than loading the curve into memory. Arrays tend to be small, so this is performant.
        /// However, a future streaming concept would mean that some alternative derivation would be required.
        /// 2. The derivation uses the Java Array.Min and Array.Max utilities - which return *absolute* values for double outputs. So we do not have to alter these functions to return absolute values from the LCS code.
        /// 3. There are potential limitations with the array approach would that it is fairly slow, when compared to a query that returns the minimum value from a single curve from the database.
        /// </remarks>
        bool StatisticsCalculated { get; }

        /// <summary>
        /// Kept for existing callers; it reports the same thing as StatisticsCalculated.
        /// </summary>
        [Obsolete("Use ICurveInfo.StatisticsCalculated instead.")]
        bool MinMaxSet { get; }

        string Name { get; }
        double NetInterval { get; }
        int NumNullsAtStart { get; }
        int NumberOfNulls { get; }
        int NumVals { get; }
        int NumXArrayVals { get; }
        int NumYArrayVals { get; }
        string IxteVioCurveName { get; }
        string IxteVioProj { get; }
        string IxteVioUWI { get; }
        string IxteVioWellBoreList { get; }
        bool PackedArray { get; }
        int PackedArraySze { get; }
        double RightHistScale { get; }
        double RightScale { get; }
        int SetId { get; }
        double StdDeviation { get; }
        /// <summary>
        /// This is the only single-precision value in the header.
        /// </summary>
        float TMeasurePt { get; }
        double TopDep { get; }
        string Units { get; }
        string UpdateMod { get; }
        string UpdateUsr { get; }
        int WellId { get; }

        bool ApplyCurveDefaults { get; }
    }
}
