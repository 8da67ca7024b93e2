/*
 * Declares the shared enums and interfaces used for depth shifting, the reference a tool image is
 * drawn from, value maps and conversions between rows and depths. Several enum members are second
 * names for the same value. IProcessingRange ties a tool, a well, a stage and a depth interval to
 * an IOverdrawDetails, the same type that IIndexHelper.UpdateOverdrawDetails accepts.
 */
using System;
using System.Collections.Generic;

using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
	/// <summary>
	/// Several members are aliases of the first four values. For example, BySample,
	/// TotalAttitudeDepthShift and Accurate are all 0, so they compare equal, cannot be separate
	/// case labels in one switch, and ToString on that value may print any of those names.
	/// </summary>
	public enum DepthShiftTypes
	{
		Disabled = -1,
		Accurate = 0,
		RotationCompensation = 1,
		DepthShiftOnly = 2,

		/// <summary>Names the renderers use: no shifting, each sample shifted, whole rows shifted.</summary>
		None = Disabled,
		BySample = Accurate,
		ByRow = DepthShiftOnly,
		/// <summary>The name the 3-D borehole view (056) uses: the whole attitude, each sample shifted.</summary>
		TotalAttitudeDepthShift = Accurate,
		/// <summary>The name the bore viewer (044) uses for the shifting a tool's settings start with.</summary>
		user = RotationCompensation
	}

    /// <summary>
    /// ID and Pad reuse the values of TopSide (0) and North (1), so any test for TopSide also
    /// matches ID.
    /// </summary>
    public enum DrawFrom
    {
        TopSide,
        North,
        Custom,
        RecallTopSide,
        LowSide,
        /// <summary>The names the DLIS import (029) uses: drawn from the high side that the relative bearing refers to, or from north that the pad azimuth refers to.</summary>
        ID = TopSide,
        Pad = North
    }

    public enum DrawFromLabelType
    {
        Concise,
        Full
    }

    public enum ToolAttachment
    {
        Internal,
        Direct,
        Indirect,
    }

    /// <summary>
    /// A disposable contract for a value map. The indexer and GetValue both map a double to a
    /// double, and values are added or removed either by a depth interval or by processing ranges
    /// with top and bottom row indices.
    /// </summary>
    public interface IDynamicMapPopulator : IDisposable
    {
        double this[double value] { get; }

        bool EnforceDepthRange { get; set; }

        double GetValue(string key, double value);

        void ResetPopulation();

        void PopulationComplete();

        void SetGainAndOffset(double gain, double offset);

        void CalculateGainAndOffset(double topDepth, double bottomDepth, int topRowIndex, int bottomRowIndex);

        void SetImageHeight(int height);

        void SetDataMinMax(double minValue, double maxValue);

        void RemoveValues(double topDepth, double bottomDepth);

        void AddValues(double topDepth, double bottomDepth);

        void AddValuesToDynamicMap(IEnumerable<IProcessingRange> ranges, int topRowIndex, int bottomRowIndex, int originalIndex);

        void RemoveValuesFromDynamicMap(IEnumerable<IProcessingRange> ranges, int topRowIndex, int bottomRowIndex, int originalIndex);

        void PopulateScrollingNormalization(IEnumerable<IProcessingRange> ranges, DrawingSettings drawingSettings, ToolDrawingSettings toolDrawingSettings, int originalIndex);
    }

    /// <summary>
    /// Converts between depths, y positions and row indices. ApplyDepthShift takes the row index by
    /// ref, so callers read the shifted row back from their own variable in addition to the bool it
    /// returns.
    /// </summary>
    public interface IIndexHelper
    {
        bool MoveIteratorToDepthIndex(int depthIndex);

        bool MoveIteratorToDepthIndex(int depthIndex, bool moveAccelerometerIterator);

        bool MoveIteratorToDepth(double depth);

        float CalculateYPositionForDepth(double depth);

        int CalculateYPositionForDepthAsInt(double depth);

        double CalculateDepthForYPosition(double yPosition);

        int GetRowIndexAsInt(double index);

        bool ApplyDepthShift(ref double rowIndex, double verticalOffsetInInches, double currentDepth, bool alwaysCheckRowIndex, int imageHeight, Unit wellUnit);

        double InchesToRows(double currentDepth, double depthOffset, Unit wellUnit);

        void UpdateOverdrawDetails(IOverdrawDetails overdrawDetails);
    }

    /// <summary>
    /// Settable overdraw state: a flag, plus the same overdraw given once in rows and once in well
    /// units.
    /// </summary>
    public interface IOverdrawDetails
    {
        bool DepthShiftingRequired { get; set; }

        int OverdrawInRows { get; set; }
        double OverdrawInWellUnits { get; set; }
    }

    /// <summary>
    /// A read-only view of one depth interval to process, linking its tool, well, stage, reference
    /// flag and vertical offset.
    /// </summary>
    public interface IProcessingRange
    {
        double EndDepth { get; }

        bool IsReference { get; }

        IOverdrawDetails OverdrawDetails { get; }

        FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage Stage { get; }

        double StartDepth { get; }

        Tool Tool { get; }

        double VerticalOffsetInWellUnits { get; }

        IWell Well { get; }
    }
}
