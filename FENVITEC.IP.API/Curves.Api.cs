using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

// The members of curves, curve sets, readings and iterators that the API hands to native callers.
namespace FENVITEC.IP.API
{
    /// <summary>When a depth must lie near a sample to find its index.</summary>
    public enum IndexToleranceOptions
    {
        /// <summary>The nearest sample, however far.</summary>
        None,
        /// <summary>Within the tolerance in an irregular curve set; the nearest sample in a regular one.</summary>
        IrregularOnly,
        /// <summary>Within the tolerance in every curve set.</summary>
        Always
    }

    /// <summary>Whether a curve's values rise or fall with its samples.</summary>
    public enum DepthCurveValueOrder
    {
        Unknown,
        Increasing,
        Decreasing,
        Ascending = Increasing,
        Descending = Decreasing
    }

    /// <summary>Whether a curve's data is in memory and changed since it was read.</summary>
    public enum CurveStatus
    {
        Loaded,
        Modified
    }

    public partial interface ICurve
    {
        /// <summary>True when the curve changed since it was read or saved.</summary>
        bool IsDirty { get; }

        /// <summary>The user who last wrote the curve (see Update).</summary>
        string UpdateUsername { get; }

        /// <summary>The curve a backup was made of, by name; empty when it is no backup.</summary>
        string Backup { get; set; }

        int LineWidth { get; set; }

        /// <summary>The name of the dash style the curve is drawn in, such as "Solid".</summary>
        string LineStyle { get; set; }

        /// <summary>The group the curve belongs to: its "Group" attribute.</summary>
        string Grouping { get; set; }

        DataType DataType { get; }

        /// <summary>True for an array curve whose samples hold rows of different lengths.</summary>
        bool IsPackedArray { get; }

        CurveStatus CurveStatus { get; }

        DepthCurveValueOrder DepthCurveValueOrder { get; }

        /// <summary>True when the sample (column xIndex, row yIndex of an array) holds a formula rather than a value.</summary>
        bool IsFormula(int depthIndex, int referenceCurveSetID);

        bool IsFormula(int depthIndex, int xIndex, int yIndex, int referenceCurveSetID);

        /// <summary>The sample as text: a text curve's text, or the number in invariant form.</summary>
        string ValueAsString(int depthIndex, int referenceCurveSetID);

        string ValueAsString(int depthIndex, int xIndex, int yIndex, int referenceCurveSetID);

        /// <summary>Sets a text curve's text, or a numeric curve's value read from the text.</summary>
        void SetValueAsString(string value, int depthIndex);

        /// <summary>Sets column xIndex of row yIndex (both from 1) of the sample.</summary>
        void SetValue(double value, int depthIndex, int xIndex, int yIndex);

        void SetValueAsString(string value, int depthIndex, int xIndex, int yIndex);

        /// <summary>The columns of row yIndex as text.</summary>
        string[] GetXValuesAsStrings(int depthIndex, int yIndex, ICurveSet referenceCurveSet);

        void SetXValuesAsStrings(int depthIndex, int yIndex, string[] values);

        /// <summary>Copies the values into a curve of another name in another (or the same) curve set, taken at each of its depths.</summary>
        ICurve CopyTo(ICurveSet destinationCurveSet, string newCurveName, bool addDepthsToIrregularSet, CurveDataType curveDataType, DataType dataType);

        /// <summary>Copies the values into the destination curve at each of its depths; an irregular destination set takes the missing depths when addDepthsToIrregularSet.</summary>
        bool CopyTo(ICurve destinationCurve, bool addDepthsToIrregularSet);
    }

    public partial interface ICurveSet
    {
        /// <summary>Removes the set and its curves from the well.</summary>
        bool Delete();

        /// <summary>Removes the depths of an irregular set where no curve holds a value.</summary>
        bool RemoveUnusedIrregularDepths();

        /// <summary>
        /// Adds a depth to an irregular set; a depth within tolerance of one it holds adds
        /// nothing. False, with the reason, for a regular set.
        /// </summary>
        bool AddIrregularDepth(double newDepth, double tolerance, ref string errorMessage);

        /// <summary>True when the destination can take this set's curves: another set of the same well.</summary>
        bool CanMergeWith(ICurveSet destination);

        /// <summary>Moves this set's curves into the destination, at its depths, and deletes this set.</summary>
        bool MergeWith(ICurveSet destination);

        /// <summary>The colour the set's curves are drawn in, as ARGB.</summary>
        int Colour { get; }

        /// <summary>The name of Colour, as System.Drawing knows it; empty for none.</summary>
        string ColourName { get; set; }

        int DepthCurveID { get; }
    }

    /// <summary>The value of one curve at the current depth of an iterator.</summary>
    public interface ICurveDataIteratorValue
    {
        double Value { get; set; }

        string ValueAsString { get; set; }

        /// <summary>Column xIndex of row yIndex (both from 1) of an array curve.</summary>
        double get_ArrayValue(int xIndex, int yIndex);

        void set_ArrayValue(int xIndex, int yIndex, double value);

        string get_ArrayValueAsString(int xIndex, int yIndex);

        void set_ArrayValueAsString(int xIndex, int yIndex, string value);
    }

    public partial interface ICurveDataIterator
    {
        /// <summary>Keeps the iteration to the samples of the zone.</summary>
        void SetRange(IZone zone);

        /// <summary>Keeps the iteration to the reference samples from topIndex to bottomIndex.</summary>
        void SetRange(int topIndex, int bottomIndex);

        /// <summary>Iteration over the whole reference set again.</summary>
        void ResetRange();

        /// <summary>Iterates over the samples of the curve's curve set; step is the depth step the caller expects of it.</summary>
        void SetReferenceCurve(ICurve referenceCurve, double step);

        /// <summary>The place (from 0) of the curve in the iterator; -1 when it holds none.</summary>
        int IndexOf(ICurve curve);

        bool MoveFirst();

        bool MoveToDepth(double depth, IndexToleranceOptions toleranceOptions);

        bool MoveToDepth(double depth, IndexToleranceOptions toleranceOptions, bool restrictWithinReferenceCurveSet);

        /// <summary>The value of the curve at the current depth, read and written through the iterator.</summary>
        ICurveDataIteratorValue GetCurveDataValue(ICurve curve);

        /// <summary>True when the iterator's curves may not be written.</summary>
        bool ReadOnly { get; }

        string CurrentAsString { get; set; }
    }

    public partial interface ILogReadings
    {
        /// <summary>Stands on the first reading at or below depth; false when there is none.</summary>
        bool MoveToDepth(double depth);

        /// <summary>Stands on the next reading; false after the last.</summary>
        bool MoveNext();

        double Depth { get; }

        string ValueAsString { get; set; }

        /// <summary>The current reading's number, from 0.</summary>
        int Index { get; }

        int Count { get; }

        /// <summary>The depth of the first and of the last reading that holds a value; the null value when none does.</summary>
        double TopNonNullDepthValue { get; }

        double BottomNonNullDepthValue { get; }

        CurveDataType CurveDataType { get; }

        DataType DataType { get; }

        /// <summary>The depth spacing of a regular set; 0 for an irregular one.</summary>
        double DepthStep { get; }

        bool IsIrregularlySampled { get; }
    }

    public partial interface IArrayLogReadings
    {
        bool MoveToDepth(double depth);

        bool MoveNext();

        int MaximumXDimension { get; }

        int MaximumYDimension { get; }

        bool IsPackedArray { get; }

        int XDimension { get; }

        int MaximumXDimensionForCurrentDepth { get; }

        int YDimension { get; }

        double Depth { get; }

        /// <summary>The first value of the current reading.</summary>
        double Value { get; set; }

        string ValueAsString { get; set; }

        int Index { get; }

        int Count { get; }

        double TopNonNullDepthValue { get; }

        double BottomNonNullDepthValue { get; }

        global::Units.Api.LogCurveDataType CurveDataType { get; }

        global::Units.Api.LogCurveDataType DataType { get; }

        double DepthStep { get; }

        bool IsIrregularlySampled { get; }
    }

    public partial interface ICurveAttribute
    {
        /// <summary>The name the attribute is shown under.</summary>
        string DisplayAlias { get; }

        string LASOutput { get; }

        string LISOutput { get; }

        /// <summary>The DLIS axis that the attribute exports to; empty for none.</summary>
        string DlisAxisIDExport { get; }

        string DlisAxisExportValue { get; }

        ICurve Curve { get; }
    }

    /// <summary>The curve members that follow from a curve's others.</summary>
    public static class CurveExtensions
    {
        /// <summary>The tolerance that an irregular set's depths are matched within when none is given.</summary>
        public const float DefaultIrregularTolerance = 0.01f;

        public static string get_Attribute(this ICurve curve, string name)
        {
            return curve.Attribute[name];
        }

        public static void set_Attribute(this ICurve curve, string name, string value)
        {
            curve.Attribute[name] = value;
        }

        /// <summary>The smallest and the largest value, nulls left out.</summary>
        public static double CMin(this ICurve curve)
        {
            return curve.Statistics.Minimum;
        }

        public static double CMax(this ICurve curve)
        {
            return curve.Statistics.Maximum;
        }

        /// <summary>True for a curve of an irregular set: its values stand at single depths.</summary>
        public static bool IsPointCurve(this ICurve curve)
        {
            return curve.CurveSet.IsIrregular;
        }

        public static double get_Item(this ICurve curve, int depthIndex, int xIndex, int yIndex)
        {
            return curve.Value(depthIndex, xIndex, yIndex, curve.CurveSet.ID);
        }

        public static void set_Item(this ICurve curve, int depthIndex, int xIndex, int yIndex, double value)
        {
            curve.SetValue(value, depthIndex, xIndex, yIndex);
        }

        public static string get_ItemAsString(this ICurve curve, int depthIndex, int xIndex, int yIndex)
        {
            return curve.ValueAsString(depthIndex, xIndex, yIndex, curve.CurveSet.ID);
        }

        public static void set_ItemAsString(this ICurve curve, int depthIndex, int xIndex, int yIndex, string value)
        {
            curve.SetValueAsString(value, depthIndex, xIndex, yIndex);
        }

        /// <summary>Sets valueCount samples from depthIndex, one value per sample.</summary>
        public static void SetValues(this ICurve curve, int depthIndex, double[] values, int valueCount)
        {
            for (int i = 0; i < valueCount; i++)
                curve.SetValue(values[i], depthIndex + i);
        }

        /// <summary>The values of valueCount samples of the reference set from depthIndex, taken at their depths.</summary>
        public static double[] GetValues(this ICurve curve, int depthIndex, int valueCount, ICurveSet referenceCurveSet)
        {
            int setId = (referenceCurveSet ?? curve.CurveSet).ID;
            return Enumerable.Range(depthIndex, valueCount).Select(i => curve.Value(i, 1, 1, setId)).ToArray();
        }

        /// <summary>Sets the columns of row yIndex of the sample.</summary>
        public static void SetXValues(this ICurve curve, int depthIndex, int yIndex, double[] values)
        {
            for (int x = 0; x < values.Length; x++)
                curve.SetValue(values[x], depthIndex, x + 1, yIndex);
        }

        /// <summary>The depth of the sample; an array curve packed as yDimensionSize rows per depth counts its rows as samples.</summary>
        public static double GetDepthAtIndex(this ICurve curve, int depthIndex, int yIndex, int yDimensionSize)
        {
            return curve.CurveSet.DepthCurve.Value(yDimensionSize > 1 ? depthIndex / yDimensionSize : depthIndex);
        }

        /// <summary>The columns of row yIndex of the sample.</summary>
        public static int get_XArraySize(this ICurve curve, int depthIndex, int yIndex)
        {
            return yIndex >= 1 && yIndex <= curve.YDimension ? curve.XDimension : 0;
        }

        public static int GetIndex(this ICurve curve, double depth, bool checkIrregularTolerance)
        {
            return curve.GetIndex(depth, checkIrregularTolerance, DefaultIrregularTolerance);
        }

        /// <summary>The nearest sample; -1 when checkIrregularTolerance and an irregular set holds none within the tolerance.</summary>
        public static int GetIndex(this ICurve curve, double depth, bool checkIrregularTolerance, float irregularTolerance)
        {
            return curve.GetIndex(depth, checkIrregularTolerance ? IndexToleranceOptions.IrregularOnly : IndexToleranceOptions.None, irregularTolerance);
        }

        public static int GetIndex(this ICurve curve, double depth, IndexToleranceOptions toleranceOptions)
        {
            return curve.GetIndex(depth, toleranceOptions, DefaultIrregularTolerance);
        }

        public static int GetIndex(this ICurve curve, double depth, IndexToleranceOptions toleranceOptions, float tolerance)
        {
            return GetIndex(curve.CurveSet.DepthCurve, curve.CurveSet.IsIrregular, depth, toleranceOptions, tolerance);
        }

        /// <summary>As GetIndex; yIndex comes back as the row of the sample, 1 for curves of one row.</summary>
        public static int GetIndex(this ICurve curve, double depth, ref int yIndex, bool checkIrregularTolerance, float irregularTolerance)
        {
            yIndex = 1;
            return curve.GetIndex(depth, checkIrregularTolerance, irregularTolerance);
        }

        /// <summary>As GetIndex, in the depths of depthCurve.</summary>
        public static int GetIndex(this ICurve curve, double depth, ref int yIndex, ICurve depthCurve, bool checkIrregularTolerance, float irregularTolerance)
        {
            yIndex = 1;
            return GetIndex(depthCurve, depthCurve.CurveSet.IsIrregular, depth,
                checkIrregularTolerance ? IndexToleranceOptions.IrregularOnly : IndexToleranceOptions.None, irregularTolerance);
        }

        private static int GetIndex(ICurve depthCurve, bool irregular, double depth, IndexToleranceOptions toleranceOptions, float tolerance)
        {
            int index = depthCurve.GetIndex(depth);
            bool check = toleranceOptions == IndexToleranceOptions.Always || (toleranceOptions == IndexToleranceOptions.IrregularOnly && irregular);
            if (index < 0 || index >= depthCurve.NumberOfValues || (check && Math.Abs(depthCurve.Value(index) - depth) > tolerance))
                return -1;
            return index;
        }

        public static int GetIndexFromDepthCurve(this ICurve curve, double depth)
        {
            return curve.GetIndex(depth);
        }

        public static int GetIndexFromDepthCurve(this ICurve curve, double depth, bool checkIrregularTolerance)
        {
            return curve.GetIndex(depth, checkIrregularTolerance);
        }

        public static int GetIndexFromDepthCurve(this ICurve curve, double depth, bool checkIrregularTolerance, float irregularTolerance)
        {
            return curve.GetIndex(depth, checkIrregularTolerance, irregularTolerance);
        }

        public static int GetIndexFromDepthCurve(this ICurve curve, double depth, IndexToleranceOptions toleranceOptions)
        {
            return curve.GetIndex(depth, toleranceOptions);
        }

        public static int GetIndexFromDepthCurve(this ICurve curve, double depth, IndexToleranceOptions toleranceOptions, float tolerance)
        {
            return curve.GetIndex(depth, toleranceOptions, tolerance);
        }

        /// <summary>The sample of the curve's set whose true vertical depth (the well's TVD curve) lies nearest depth; -1 without one.</summary>
        public static int GetTvdDepthIndex(this ICurve curve, double depth)
        {
            var tvd = curve.CurveSet.Well.TVDCurve;
            if (tvd == null || tvd.CurveSet != curve.CurveSet || tvd.NumberOfValues == 0)
                return -1;
            int nearest = 0;
            for (int i = 1; i < tvd.NumberOfValues; i++)
            {
                if (Math.Abs(tvd.Value(i) - depth) < Math.Abs(tvd.Value(nearest) - depth))
                    nearest = i;
            }
            return nearest;
        }

        /// <summary>Fills each run of at most maximumSamples null samples between two values by straight lines between them.</summary>
        public static void FillGaps(this ICurve curve, int maximumSamples)
        {
            int last = -1;
            for (int i = 0; i < curve.NumberOfValues; i++)
            {
                if (curve.Value(i) == ChartingExtensions.NullValue)
                    continue;
                int gap = i - last - 1;
                if (last >= 0 && gap > 0 && gap <= maximumSamples)
                {
                    double from = curve.Value(last), to = curve.Value(i);
                    for (int j = last + 1; j < i; j++)
                        curve.SetValue(from + (to - from) * (j - last) / (i - last), j);
                }
                last = i;
            }
        }

        public static bool CopyTo(this ICurve curve, ICurve destinationCurve)
        {
            return curve.CopyTo(destinationCurve, false);
        }

        public static ICurve CopyTo(this ICurve curve, ICurveSet destinationCurveSet, string newCurveName)
        {
            return curve.CopyTo(destinationCurveSet, newCurveName, false);
        }

        public static ICurve CopyTo(this ICurve curve, ICurveSet destinationCurveSet, string newCurveName, bool addDepthsToIrregularSet)
        {
            return curve.CopyTo(destinationCurveSet, newCurveName, addDepthsToIrregularSet, curve.CurveDataType, curve.DataType);
        }
    }

    /// <summary>The curve set members that follow from a set's others.</summary>
    public static class CurveSetExtensions
    {
        /// <summary>Adds each depth as AddIrregularDepth does; false, with the first reason, when one is not added.</summary>
        public static bool AddIrregularDepths(this ICurveSet curveSet, IEnumerable<double> newDepths, double tolerance, ref string errorMessage, out IEnumerable<int> addedIndexes)
        {
            var indexes = new List<int>();
            bool added = true;
            foreach (double depth in newDepths)
            {
                if (curveSet.AddIrregularDepth(depth, tolerance, ref errorMessage))
                    indexes.Add(curveSet.DepthCurve.GetIndex(depth));
                else
                    added = false;
            }
            addedIndexes = indexes;
            return added;
        }

        /// <summary>The indexes of the depths after they are added.</summary>
        public static int[] AddIrregularDepths(this ICurveSet curveSet, IEnumerable<double> newDepths, double tolerance, ref string errorMessage)
        {
            IEnumerable<int> indexes;
            curveSet.AddIrregularDepths(newDepths, tolerance, ref errorMessage, out indexes);
            return indexes.ToArray();
        }

        public static ICurve NewCurve(this ICurveSet curveSet, string curveName, string curveType)
        {
            return curveSet.NewCurve(curveName, curveType, CurveDataType.Single, DataType.Float);
        }

        public static ICurve NewCurve(this ICurveSet curveSet, string curveName, string curveType, CurveDataType curveDataType)
        {
            return curveSet.NewCurve(curveName, curveType, curveDataType, curveDataType == CurveDataType.Text ? DataType.String : DataType.Float);
        }

        /// <summary>A new curve of that curve type (such as "GR").</summary>
        public static ICurve NewCurve(this ICurveSet curveSet, string curveName, string curveType, CurveDataType curveDataType, DataType dataType)
        {
            var curve = curveSet.NewCurve(curveName, curveDataType, dataType);
            curve.CurveType = curveType ?? "";
            return curve;
        }

        public static ICurve NewArrayCurve(this ICurveSet curveSet, string curveName, int xDimension, int yDimension, bool isPackedArray, CurveDataType curveDataType)
        {
            return curveSet.NewArrayCurve(curveName, xDimension, yDimension, isPackedArray, curveDataType, DataType.Float);
        }

        /// <summary>
        /// An array curve; the file-based database's array curves hold numbers. A text array of one
        /// column and one row is a text curve.
        /// </summary>
        public static ICurve NewArrayCurve(this ICurveSet curveSet, string curveName, int xDimension, int yDimension, bool isPackedArray, CurveDataType curveDataType, DataType dataType)
        {
            if (curveDataType == CurveDataType.Text && xDimension == 1 && yDimension == 1)
                return curveSet.NewCurve(curveName, CurveDataType.Text);
            if (curveDataType != CurveDataType.Single)
                throw new NotSupportedException("Array curves hold numbers.");
            return curveSet.NewArrayCurve(curveName, xDimension, yDimension, isPackedArray);
        }

        public static ICurve NewArrayCurve(this ICurveSet curveSet, string curveName, int xDimension, int yDimension, string curveType, bool isPackedArray)
        {
            return curveSet.NewArrayCurve(curveName, xDimension, yDimension, curveType, isPackedArray, CurveDataType.Single, DataType.Float);
        }

        public static ICurve NewArrayCurve(this ICurveSet curveSet, string curveName, int xDimension, int yDimension, string curveType, bool isPackedArray, CurveDataType curveDataType)
        {
            return curveSet.NewArrayCurve(curveName, xDimension, yDimension, curveType, isPackedArray, curveDataType, DataType.Float);
        }

        public static ICurve NewArrayCurve(this ICurveSet curveSet, string curveName, int xDimension, int yDimension, string curveType, bool isPackedArray, CurveDataType curveDataType, DataType dataType)
        {
            var curve = curveSet.NewArrayCurve(curveName, xDimension, yDimension, isPackedArray, curveDataType, dataType);
            curve.CurveType = curveType ?? "";
            return curve;
        }
    }
    /// <summary>The iterator's values by the curve's place in it (from 0), as numbers, angles and text.</summary>
    public static class CurveDataIteratorExtensions
    {
        private static ICurve CurveAt(ICurveDataIterator iterator, int curveIndex)
        {
            return iterator.Curves.ElementAt(curveIndex);
        }

        /// <summary>Moves to the first sample at or below depth, as MoveToDepth(depth, false).</summary>
        public static bool MoveToDepth(this ICurveDataIterator iterator, double depth)
        {
            return iterator.MoveToDepth(depth, false);
        }

        public static double get_Value(this ICurveDataIterator iterator, int curveIndex)
        {
            return iterator.get_ValueByCurve(CurveAt(iterator, curveIndex));
        }

        public static void set_Value(this ICurveDataIterator iterator, int curveIndex, double value)
        {
            iterator.set_ValueByCurve(CurveAt(iterator, curveIndex), value);
        }

        public static double get_ValueAsAngle(this ICurveDataIterator iterator, int curveIndex)
        {
            return iterator.ValueByCurveAsAngle[CurveAt(iterator, curveIndex)];
        }

        public static string get_ValueAsString(this ICurveDataIterator iterator, int curveIndex)
        {
            return iterator.ValueByCurveAsString[CurveAt(iterator, curveIndex)];
        }

        public static void set_ValueAsString(this ICurveDataIterator iterator, int curveIndex, string value)
        {
            iterator.ValueByCurveAsString[CurveAt(iterator, curveIndex)] = value;
        }

        /// <summary>Column xIndex of row yIndex (both from 1) of the iterator's first curve.</summary>
        public static double get_ArrayCurrent(this ICurveDataIterator iterator, int xIndex, int yIndex)
        {
            return iterator.get_ArrayValue(0, xIndex, yIndex);
        }

        public static void set_ArrayCurrent(this ICurveDataIterator iterator, int xIndex, int yIndex, double value)
        {
            iterator.set_ArrayValue(0, xIndex, yIndex, value);
        }

        public static string get_ArrayCurrentAsString(this ICurveDataIterator iterator, int xIndex, int yIndex)
        {
            return iterator.get_ArrayValueAsString(0, xIndex, yIndex);
        }

        public static void set_ArrayCurrentAsString(this ICurveDataIterator iterator, int xIndex, int yIndex, string value)
        {
            iterator.set_ArrayValueAsString(0, xIndex, yIndex, value);
        }

        public static double get_ArrayValue(this ICurveDataIterator iterator, int curveIndex, int xIndex, int yIndex)
        {
            return iterator.get_ArrayValueByCurve(CurveAt(iterator, curveIndex), xIndex, yIndex);
        }

        public static void set_ArrayValue(this ICurveDataIterator iterator, int curveIndex, int xIndex, int yIndex, double value)
        {
            iterator.set_ArrayValueByCurve(CurveAt(iterator, curveIndex), xIndex, yIndex, value);
        }

        public static string get_ArrayValueAsString(this ICurveDataIterator iterator, int curveIndex, int xIndex, int yIndex)
        {
            return iterator.get_ArrayValueByCurveAsString(CurveAt(iterator, curveIndex), xIndex, yIndex);
        }

        public static void set_ArrayValueAsString(this ICurveDataIterator iterator, int curveIndex, int xIndex, int yIndex, string value)
        {
            iterator.set_ArrayValueByCurveAsString(CurveAt(iterator, curveIndex), xIndex, yIndex, value);
        }

        public static double get_ValueByCurveAsAngle(this ICurveDataIterator iterator, ICurve curve)
        {
            return iterator.ValueByCurveAsAngle[curve];
        }

        public static string get_ValueByCurveAsString(this ICurveDataIterator iterator, ICurve curve)
        {
            return iterator.ValueByCurveAsString[curve];
        }

        public static void set_ValueByCurveAsString(this ICurveDataIterator iterator, ICurve curve, string value)
        {
            iterator.ValueByCurveAsString[curve] = value;
        }

        public static void set_ArrayValueByCurve(this ICurveDataIterator iterator, ICurve curve, int xIndex, int yIndex, double value)
        {
            iterator.ArrayValueByCurve[curve, xIndex, yIndex] = value;
        }

        /// <summary>The value in invariant form; the null value reads as empty.</summary>
        public static string get_ArrayValueByCurveAsString(this ICurveDataIterator iterator, ICurve curve, int xIndex, int yIndex)
        {
            double value = iterator.get_ArrayValueByCurve(curve, xIndex, yIndex);
            return value == ChartingExtensions.NullValue ? "" : value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Empty text sets the null value.</summary>
        public static void set_ArrayValueByCurveAsString(this ICurveDataIterator iterator, ICurve curve, int xIndex, int yIndex, string value)
        {
            iterator.set_ArrayValueByCurve(curve, xIndex, yIndex,
                string.IsNullOrEmpty(value) ? ChartingExtensions.NullValue : double.Parse(value, CultureInfo.InvariantCulture));
        }
    }
}
