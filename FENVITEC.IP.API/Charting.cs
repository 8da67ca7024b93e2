using System;
using System.Collections.Generic;
using System.Linq;

// The members of the well data that the charts read.
namespace FENVITEC.IP.API
{
    public partial interface IWell
    {
        /// <summary>True for a well indexed by time of day rather than depth.</summary>
        bool IsTODWell { get; set; }
    }

    public partial interface ICurveSet
    {
        /// <summary>A new curve of the set holding values of that kind; the data type of its values follows from it.</summary>
        ICurve NewCurve(string curveName, CurveDataType curveDataType, DataType dataType);
    }

    public partial interface ICurve
    {
        /// <summary>The curve's named attributes, each with its value.</summary>
        IEnumerable<ICurveAttribute> Attributes { get; }

        /// <summary>The curve's readings, from the first.</summary>
        ILogReadings LogReadings { get; }

        /// <summary>Column xIndex (from 1) of row yIndex of the sample at depthIndex; the curve set id is that of the index.</summary>
        double Value(int depthIndex, int xIndex, int yIndex, int referenceCurveSetID);
    }

    public partial interface ICurveAttribute
    {
        string Name { get; }

        string Value { get; set; }
    }

    /// <summary>A reading of a curve: its depth and value.</summary>
    public interface ILogReading
    {
        double Depth { get; }

        double Value { get; }
    }

    public partial interface ILogReadings : IEnumerable<ILogReading>
    {
        /// <summary>The readings of an array curve, or null for a curve of one value per depth.</summary>
        IArrayLogReadings ArrayLogReadings { get; }

        /// <summary>The value of the current reading.</summary>
        double Value { get; set; }
    }

    /// <summary>The readings of an array curve.</summary>
    public partial interface IArrayLogReadings
    {
    }

    /// <summary>The values of the iterator's curves at its current depth: by curve (its place in the iterator), column and row, both from 1.</summary>
    public interface IArrayValueAccessor
    {
        double this[int curveIndex, int x, int y] { get; }
    }

    public partial interface ICurveDataIterator
    {
        /// <summary>Stands on the last depth; false when there is none.</summary>
        bool MoveLast();

        /// <summary>Stands on the depth of that index.</summary>
        void SetIndexDirectly(int index);

        /// <summary>Stands before the first depth, or with toEnd after the last (ready for MovePrevious).</summary>
        void Reset(bool toEnd);

        IArrayValueAccessor ArrayValue { get; }

        /// <summary>The depth curve of the reference curve set.</summary>
        ICurve ReferenceCurve { get; }
    }

    public partial interface IDatabase
    {
        /// <summary>The well the user works on: the loaded well listed last, or null when none is loaded.</summary>
        IWell ActiveWell { get; set; }
    }

    /// <summary>What the charts ask of the well data that the data's own members answer.</summary>
    public static class ChartingExtensions
    {
        /// <summary>The value of a sample that holds no reading.</summary>
        public const double NullValue = -999;

        /// <summary>The curve with that number, else the curve of that name (enforceSetName: the name must match in full, not as "set:curve").</summary>
        public static ICurve FindCurveByNumberThenByName(this IWell well, int curveNumber, string curveName, bool enforceSetName = false)
        {
            return well.FindCurveByNumber(curveNumber) ?? (string.IsNullOrEmpty(curveName) ? null : well.FindCurve(curveName, !enforceSetName));
        }

        /// <summary>The curves of the set that belong to the named group (their "Group" attribute).</summary>
        public static IEnumerable<ICurve> GetGroupedCurves(this ICurveSet curveSet, string curveGroup)
        {
            return curveSet.Curves.Where(c => string.Equals(c.Attribute["Group"], curveGroup, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        /// <summary>True when no sample holds a reading.</summary>
        public static bool ContainsOnlyNullSamples(this ICurve curve)
        {
            for (int i = 0; i < curve.NumberOfValues; i++)
                if (curve.Value(i) != NullValue)
                    return false;
            return true;
        }

        /// <summary>The zone that holds the depth, or null.</summary>
        public static IZone GetZoneAtDepth(this IZoneSet zoneSet, double depth)
        {
            return zoneSet.Zones.FirstOrDefault(z => depth >= Math.Min(z.TopDepth, z.BottomDepth) && depth <= Math.Max(z.TopDepth, z.BottomDepth));
        }
    }
}
