/*
 * Implements the curve-set, curve and iterator operations of the API on in-memory arrays: each
 * curve keeps its samples in Values, row after row with xDimension columns per depth, and a text
 * curve also keeps one string per depth in Texts. Set-level edits (removing unused irregular
 * depths, adding a depth, merging) resample or insert the same sample index across AllCurves, so
 * the curves keep step with the depth curve. Copies between sets match samples by depth through
 * GetIndex and a tolerance. CurveDataIteratorValue and CurveReadings are cursors that go back to
 * the live curve on every access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Kernel.Database
{
    public partial class Well
    {
        /// <summary>
        /// Drops the set from the well's list; the set's curves are left as they are.
        /// </summary>
        internal void RemoveCurveSet(CurveSet curveSet)
        {
            curveSets.Remove(curveSet);
        }
    }

    /// <summary>Deleting and merging sets, their irregular depths and their colour.</summary>
    public partial class CurveSet
    {
        /// <summary>
        /// Detaches the set from its well and always reports success; MergeWith returns this result
        /// after copying.
        /// </summary>
        public bool Delete()
        {
            well.RemoveCurveSet(this);
            return true;
        }

        /// <summary>False for a regular set.</summary>
        public bool RemoveUnusedIrregularDepths()
        {
            if (!IsIrregular)
                return false;
            // A sample is kept when any curve in curves holds a value or text there. Example: five
            // samples with values only at 0, 2 and 3 give [0, 2, 3], and resampling AllCurves,
            // depth curve included, shrinks the set to three samples. With no values anywhere the
            // set ends up with no samples.
            var used = Enumerable.Range(0, NumberOfDepthSamples).Where(i => curves.Any(c => c.HoldsValue(i))).ToArray();
            foreach (var curve in AllCurves)
                curve.Resample(used);
            return true;
        }

        /// <summary>
        /// A regular set refuses the depth and sets errorMessage; on every other path errorMessage
        /// is left untouched.
        /// </summary>
        public bool AddIrregularDepth(double newDepth, double tolerance, ref string errorMessage)
        {
            if (!IsIrregular)
            {
                errorMessage = "The curve set " + ShortName + " is regular: its depths follow from its spacing.";
                return false;
            }
            double[] depths = depthCurve.Values;
            // A depth within tolerance of an existing one counts as added and changes nothing, so
            // repeated calls do not duplicate depths.
            if (depths.Any(d => Math.Abs(d - newDepth) <= tolerance))
                return true;
            // The new sample goes before the first deeper depth, or at the end when none is
            // deeper, which keeps the order only when the depths rise. Example: depths [100, 101,
            // 103] and 102 give index 2 and [100, 101, 102, 103].
            int index = Array.FindIndex(depths, d => d > newDepth);
            InsertSample(index < 0 ? depths.Length : index, newDepth);
            return true;
        }

        public bool CanMergeWith(ICurveSet destination)
        {
            // The destination must be a different CurveSet object belonging to the same well
            // object.
            return destination is CurveSet && destination != this && destination.Well == well;
        }

        /// <summary>False, changing nothing, when the sets cannot merge or the destination has a curve of one of this set's names.</summary>
        public bool MergeWith(ICurveSet destination)
        {
            // Names are compared on FullName ignoring case before anything is copied, so a clash
            // leaves both sets unchanged.
            if (!CanMergeWith(destination) || curves.Any(c => destination.Curves.Any(d => string.Equals(d.FullName, c.FullName, StringComparison.OrdinalIgnoreCase))))
                return false;
            // Each copy keeps the source curve's FullName and types, and an irregular destination
            // first gains this set's depths; this set is then removed from the well.
            foreach (var curve in curves)
                curve.CopyTo(destination, curve.FullName, destination.IsIrregular, curve.CurveDataType, curve.DataType);
            return Delete();
        }

        public int Colour
        {
            // No colour name gives Color.Empty's ARGB value; otherwise the name is looked up with
            // Color.FromName.
            get { return string.IsNullOrEmpty(ColourName) ? Color.Empty.ToArgb() : Color.FromName(ColourName).ToArgb(); }
        }

        public string ColourName { get; set; }

        public int DepthCurveID
        {
            get { return depthCurve.ID; }
        }
    }

    /// <summary>
    /// A curve's text and array samples, copies, and how it is drawn. The file-based database
    /// holds no formulas, packed arrays or rows beyond the first; line width, style and backup
    /// name last while the well is open.
    /// </summary>
    public partial class Curve
    {
        /// <summary>
        /// Copies of Values and Texts taken by MarkSaved; null until the first call, which keeps
        /// IsDirty true.
        /// </summary>
        private double[] savedValues;
        private string[] savedTexts;

        /// <summary>The data as read or saved, which IsDirty compares with.</summary>
        internal void MarkSaved()
        {
            // Cloned so that edits made in place on Values or Texts show up as differences instead
            // of changing the saved copy too.
            savedValues = (double[])Values.Clone();
            savedTexts = Texts == null ? null : (string[])Texts.Clone();
        }

        public bool IsDirty
        {
            get
            {
                // Dirty when never marked saved, when any value differs (arrays of different
                // length count as different), or when text is present on one side only or differs.
                // Example: after MarkSaved, changing one sample through SetValue makes it dirty,
                // and setting it back makes it clean again.
                return savedValues == null || !savedValues.SequenceEqual(Values)
                    || (Texts == null ? savedTexts != null : savedTexts == null || !savedTexts.SequenceEqual(Texts));
            }
        }

        public CurveStatus CurveStatus
        {
            get { return IsDirty ? CurveStatus.Modified : CurveStatus.Loaded; }
        }

        public string UpdateUsername { get; private set; }

        public string Backup { get; set; }

        public int LineWidth { get; set; } = 1;

        public string LineStyle { get; set; } = "Solid";

        /// <summary>
        /// Kept as the "Group" attribute, so it reads null until set and uses the attribute table's
        /// case-insensitive lookup.
        /// </summary>
        public string Grouping
        {
            get { return Attribute["Group"]; }
            set { Attribute["Group"] = value; }
        }

        public DataType DataType
        {
            // Follows from Texts alone: a curve with a Texts array is a String curve, any other a
            // Float curve.
            get { return Texts == null ? DataType.Float : DataType.String; }
        }

        public bool IsPackedArray
        {
            get { return false; }
        }

        /// <summary>Whether the first value held lies above or below the last.</summary>
        public DepthCurveValueOrder DepthCurveValueOrder
        {
            get
            {
                // Only the first and last non-null values are compared. Example: [null, 100, 98,
                // 105, null] holds 100 and 105 and is Increasing; fewer than two held values or
                // equal ends give Unknown.
                var held = Values.Where(v => v != NullValue).ToArray();
                if (held.Length < 2 || held[0] == held[held.Length - 1])
                    return DepthCurveValueOrder.Unknown;
                return held[0] < held[held.Length - 1] ? DepthCurveValueOrder.Increasing : DepthCurveValueOrder.Decreasing;
            }
        }

        public bool IsFormula(int depthIndex, int referenceCurveSetID)
        {
            return false;
        }

        public bool IsFormula(int depthIndex, int xIndex, int yIndex, int referenceCurveSetID)
        {
            return false;
        }

        /// <summary>True when sample i holds a value (or text).</summary>
        internal bool HoldsValue(int i)
        {
            // A text curve holds a sample when its text is non-empty; a numeric curve when any of
            // the xDimension values in that row is not NullValue. Example: with three columns,
            // sample 2 checks positions 6, 7 and 8.
            return Texts != null ? !string.IsNullOrEmpty(Texts[i]) : Enumerable.Range(i * xDimension, xDimension).Any(p => Values[p] != NullValue);
        }

        /// <summary>The sample of this curve at the depth of sample depthIndex of the set of that id; -1 outside the curve.</summary>
        private int SampleAt(int depthIndex, int referenceCurveSetID)
        {
            // The reference set is found among the well's sets by id; an unknown id, or this
            // curve's own set, means depthIndex already is this curve's sample index and needs
            // only a range check.
            var reference = ((Well)curveSet.Well).CurveSets.FirstOrDefault(s => s.ID == referenceCurveSetID);
            if (reference == null || reference == curveSet)
                return depthIndex >= 0 && depthIndex < NumberOfSamples ? depthIndex : -1;
            // The reference depth is read with NaN as the fallback, and NaN, like a depth past
            // either end of this curve, gives -1; Min and Max let the check work whichever of top
            // and bottom is deeper.
            double depth = reference.DepthCurve.Value(depthIndex, double.NaN);
            if (double.IsNaN(depth) || depth < Math.Min(TopDepth, BottomDepth) || depth > Math.Max(TopDepth, BottomDepth))
                return -1;
            return GetIndex(depth);
        }

        private int NumberOfSamples
        {
            // Values holds xDimension numbers per sample, so 30 values of 3 columns are 10
            // samples.
            get { return Values.Length / xDimension; }
        }

        private static string Format(double value)
        {
            // Null becomes empty text and other values use invariant culture, so Parse reads the
            // text back the same on any locale.
            return value == NullValue ? "" : value.ToString(CultureInfo.InvariantCulture);
        }

        private static double Parse(string value)
        {
            // Empty or null text means NullValue; other text must be an invariant-culture number
            // or double.Parse throws.
            return string.IsNullOrEmpty(value) ? NullValue : double.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Empty for a null sample or outside the curve.</summary>
        public string ValueAsString(int depthIndex, int referenceCurveSetID)
        {
            return ValueAsString(depthIndex, 1, 1, referenceCurveSetID);
        }

        public string ValueAsString(int depthIndex, int xIndex, int yIndex, int referenceCurveSetID)
        {
            // Numeric curves format what Value returns for the reference set; text curves map the
            // depth with SampleAt and hold text only in column 1, row 1.
            if (Texts == null)
                return Format(Value(depthIndex, xIndex, yIndex, referenceCurveSetID));
            int sample = SampleAt(depthIndex, referenceCurveSetID);
            return sample < 0 || xIndex != 1 || yIndex != 1 ? "" : Texts[sample];
        }

        public void SetValueAsString(string value, int depthIndex)
        {
            SetValueAsString(value, depthIndex, 1, 1);
        }

        /// <summary>Empty text sets a numeric sample null.</summary>
        public void SetValueAsString(string value, int depthIndex, int xIndex, int yIndex)
        {
            // Only column 1, row 1 of a text curve holds text, and null is stored there as empty;
            // any other cell, and every numeric curve, is parsed to a number and stored through
            // SetValue, which rejects columns the curve lacks.
            if (Texts != null && xIndex == 1 && yIndex == 1)
                Texts[depthIndex] = value ?? "";
            else
                SetValue(Parse(value), depthIndex, xIndex, yIndex);
        }

        public void SetValue(double value, int depthIndex, int xIndex, int yIndex)
        {
            // Columns run from 1 to xDimension and only row 1 exists; depthIndex is not checked
            // here, so a bad one fails on the array access.
            if (xIndex < 1 || xIndex > xDimension || yIndex != 1)
                throw new ArgumentOutOfRangeException("xIndex", "The curve " + FullName + " has " + xDimension + " columns of one row.");
            // Example: sample 4, column 2 of a three-column curve is Values[4 * 3 + 1] =
            // Values[13].
            Values[depthIndex * xDimension + xIndex - 1] = value;
        }

        public string[] GetXValuesAsStrings(int depthIndex, int yIndex, ICurveSet referenceCurveSet)
        {
            // Numeric curves give one string per column; a text curve gives a single string, with
            // its own set as the reference when none is passed.
            if (Texts == null)
                return GetXValues(depthIndex, yIndex, referenceCurveSet).Select(Format).ToArray();
            return new[] { ValueAsString(depthIndex, 1, yIndex, (referenceCurveSet ?? curveSet).ID) };
        }

        public void SetXValuesAsStrings(int depthIndex, int yIndex, string[] values)
        {
            // Strings go to columns 1, 2, ... in order; a string past the curve's columns throws
            // after the earlier ones are stored, and non-numeric text on a numeric curve throws
            // from Parse.
            for (int x = 0; x < values.Length; x++)
                SetValueAsString(values[x], depthIndex, x + 1, yIndex);
        }

        /// <summary>The new curve in the destination set, which takes this curve's columns, units and description.</summary>
        public ICurve CopyTo(ICurveSet destinationCurveSet, string newCurveName, bool addDepthsToIrregularSet, CurveDataType curveDataType, DataType dataType)
        {
            // An array curve is recreated with the same columns, and then curveDataType and
            // dataType are not used; a single-column curve is created with the types asked for.
            var copy = xDimension > 1
                ? destinationCurveSet.NewArrayCurve(newCurveName, xDimension, 1, false)
                : destinationCurveSet.NewCurve(newCurveName, curveDataType, dataType);
            copy.Units = Units;
            copy.Description = Description;
            CopyTo(copy, addDepthsToIrregularSet);
            return copy;
        }

        /// <summary>
        /// Each sample of the destination takes this curve's sample at the same depth (within
        /// half a step of a regular set, or the default tolerance of an irregular one), else null.
        /// False when the curves differ in their columns.
        /// </summary>
        public bool CopyTo(ICurve destinationCurve, bool addDepthsToIrregularSet)
        {
            // The cast requires a curve of this database; column counts must match because samples
            // are copied row for row.
            var destination = (Curve)destinationCurve;
            if (destination.xDimension != xDimension)
                return false;
            var destinationSet = (CurveSet)destination.CurveSet;
            double[] depths = ((Curve)curveSet.DepthCurve).Values;
            // Depths are added only to another irregular set; copying within the same set or into
            // a regular set matches the depths already there.
            if (addDepthsToIrregularSet && destinationSet.IsIrregular && destinationSet != curveSet)
            {
                string message = null;
                foreach (double depth in depths)
                    destinationSet.AddIrregularDepth(depth, CurveExtensions.DefaultIrregularTolerance, ref message);
            }
            // How far a destination depth may lie from the chosen source depth: half the spacing
            // of a regular source (spacing 0.5 gives 0.25), else the default irregular tolerance.
            double tolerance = curveSet.IsIrregular || curveSet.Spacing == 0 ? CurveExtensions.DefaultIrregularTolerance : Math.Abs(curveSet.Spacing) / 2;
            double[] destinationDepths = ((Curve)destinationSet.DepthCurve).Values;
            for (int i = 0; i < destinationDepths.Length; i++)
            {
                // An empty source gives no match; otherwise GetIndex picks a source sample and the
                // tolerance decides whether it counts. Unmatched samples get NullValue in every
                // column and empty text.
                int source = depths.Length == 0 ? -1 : GetIndex(destinationDepths[i]);
                bool found = source >= 0 && Math.Abs(depths[source] - destinationDepths[i]) <= tolerance;
                for (int x = 0; x < xDimension; x++)
                    destination.Values[i * xDimension + x] = found ? Values[source * xDimension + x] : NullValue;
                if (destination.Texts != null)
                    destination.Texts[i] = found ? (Texts != null ? Texts[source] : Format(Values[source * xDimension])) : "";
            }
            return true;
        }
    }

    /// <summary>A curve's value at the iterator's current depth.</summary>
    internal class CurveDataIteratorValue : ICurveDataIteratorValue
    {
        /// <summary>
        /// The value is never stored here: every access goes through the iterator at its current
        /// index, so one instance follows the iterator as it moves.
        /// </summary>
        private readonly CurveDataIterator iterator;
        private readonly ICurve curve;

        public CurveDataIteratorValue(CurveDataIterator iterator, ICurve curve)
        {
            this.iterator = iterator;
            this.curve = curve;
        }

        public double Value
        {
            get { return iterator.get_ValueByCurve(curve); }
            set { iterator.set_ValueByCurve(curve, value); }
        }

        public string ValueAsString
        {
            get { return iterator.ValueByCurveAsString[curve]; }
            set { iterator.ValueByCurveAsString[curve] = value; }
        }

        public double get_ArrayValue(int xIndex, int yIndex)
        {
            return iterator.get_ArrayValueByCurve(curve, xIndex, yIndex);
        }

        public void set_ArrayValue(int xIndex, int yIndex, double value)
        {
            iterator.ArrayValueByCurve[curve, xIndex, yIndex] = value;
        }

        public string get_ArrayValueAsString(int xIndex, int yIndex)
        {
            return iterator.get_ArrayValueByCurveAsString(curve, xIndex, yIndex);
        }

        public void set_ArrayValueAsString(int xIndex, int yIndex, string value)
        {
            iterator.set_ArrayValueByCurveAsString(curve, xIndex, yIndex, value);
        }
    }

    /// <summary>Ranges, tolerances and the values of the iterator's curves; enumerating it gives each curve's value at the current depth.</summary>
    public partial class CurveDataIterator : IEnumerable<ICurveDataIteratorValue>
    {
        public void SetRange(IZone zone)
        {
            // The zone's depths go through the depth overload, so the range snaps to the reference
            // set's samples inside the zone.
            SetRange(zone.TopDepth, zone.BottomDepth);
        }

        public void SetRange(int topIndex, int bottomIndex)
        {
            // The top index is raised to 0 at least but the bottom is kept as given; Reset then
            // restarts the walk within the new range.
            firstIndex = Math.Max(0, topIndex);
            lastIndex = bottomIndex;
            Reset();
        }

        public void ResetRange()
        {
            firstIndex = 0;
            // Back to the field's starting value, so no bottom index limits the walk.
            lastIndex = int.MaxValue;
            Reset();
        }

        /// <summary>The file-based iterator walks the samples of the curve's set, whatever the step.</summary>
        public void SetReferenceCurve(ICurve referenceCurve, double step)
        {
            SetReferenceCurveSet(referenceCurve.CurveSet);
        }

        public int IndexOf(ICurve curve)
        {
            // -1 when the curve is not among the iterator's curves.
            return curves.IndexOf(curve);
        }

        public bool MoveFirst()
        {
            Reset();
            return MoveNext();
        }

        public bool MoveToDepth(double depth, IndexToleranceOptions toleranceOptions)
        {
            // Without a reference set there are no depths to search.
            if (referenceCurveSet == null)
                return false;
            int index = referenceCurveSet.DepthCurve.GetIndex(depth, toleranceOptions);
            // The target only has to be a sample of the reference set; the limits set by SetRange
            // do not apply here.
            if (index < 0 || index >= referenceCurveSet.NumberOfDepthSamples)
                return false;
            Index = index;
            return true;
        }

        /// <summary>A depth the set does not hold is not added, so restrictWithinReferenceCurveSet changes nothing.</summary>
        public bool MoveToDepth(double depth, IndexToleranceOptions toleranceOptions, bool restrictWithinReferenceCurveSet)
        {
            return MoveToDepth(depth, toleranceOptions);
        }

        public ICurveDataIteratorValue GetCurveDataValue(ICurve curve)
        {
            // A fresh wrapper on each call; the curve is not checked against the iterator's curves
            // here.
            return new CurveDataIteratorValue(this, curve);
        }

        /// <summary>True when one of the curves is locked.</summary>
        public bool ReadOnly
        {
            // False for an iterator with no curves.
            get { return curves.Any(c => c.Locked); }
        }

        public string CurrentAsString
        {
            // Uses the first curve, so the iterator must hold at least one.
            get { return ValueByCurveAsString[curves[0]]; }
            set { ValueByCurveAsString[curves[0]] = value; }
        }

        public IEnumerator<ICurveDataIteratorValue> GetEnumerator()
        {
            // The wrappers are built into a list up front, so curves added during an enumeration
            // are not visited, while the values still come live from the iterator.
            return curves.Select(GetCurveDataValue).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public partial class Curve
    {
        /// <summary>A cursor over the curve's readings, standing on the first.</summary>
        private partial class CurveReadings
        {
            /// <summary>
            /// Starts at 0, the first reading.
            /// </summary>
            private int index;

            private double[] Depths
            {
                // Read from the set's depth curve on each access, so a resampled set is seen at
                // once.
                get { return ((Curve)curve.curveSet.DepthCurve).Values; }
            }

            public bool MoveToDepth(double depth)
            {
                // Moves to the first depth not less than the given one, taking depths as rising; a
                // depth past the last reading returns false and leaves the cursor where it was.
                int found = Array.FindIndex(Depths, d => d >= depth);
                if (found < 0 || found >= Count)
                    return false;
                index = found;
                return true;
            }

            public bool MoveNext()
            {
                // Stops on the last reading instead of moving past it.
                if (index + 1 >= Count)
                    return false;
                index++;
                return true;
            }

            public double Depth
            {
                get { return Depths[index]; }
            }

            public string ValueAsString
            {
                get { return curve.ValueAsString(index, curve.curveSet.ID); }
                set { curve.SetValueAsString(value, index); }
            }

            public int Index
            {
                get { return index; }
            }

            public int Count
            {
                // The smaller of the depth count and this curve's sample count, so a depth index
                // beyond either array is never used.
                get { return Math.Min(Depths.Length, curve.NumberOfSamples); }
            }

            public double TopNonNullDepthValue
            {
                get
                {
                    // Depth of the first sample holding a value or text, or NullValue when there
                    // is none. Example: values only at samples 3 to 7 give the depth of sample 3
                    // here and of sample 7 for the bottom.
                    int first = Enumerable.Range(0, Count).Where(curve.HoldsValue).DefaultIfEmpty(-1).First();
                    return first < 0 ? NullValue : Depths[first];
                }
            }

            public double BottomNonNullDepthValue
            {
                get
                {
                    int last = Enumerable.Range(0, Count).Where(curve.HoldsValue).DefaultIfEmpty(-1).Last();
                    return last < 0 ? NullValue : Depths[last];
                }
            }

            public CurveDataType CurveDataType
            {
                get { return curve.CurveDataType; }
            }

            public DataType DataType
            {
                get { return curve.DataType; }
            }

            global::Units.Api.LogCurveDataType IArrayLogReadings.CurveDataType
            {
                // Text curves report Text and all others Single; DataType below gives the same
                // answer.
                get { return curve.Texts == null ? global::Units.Api.LogCurveDataType.Single : global::Units.Api.LogCurveDataType.Text; }
            }

            global::Units.Api.LogCurveDataType IArrayLogReadings.DataType
            {
                get { return ((IArrayLogReadings)this).CurveDataType; }
            }

            public double DepthStep
            {
                // Irregular sets have no single step, so 0.
                get { return curve.curveSet.IsIrregular ? 0 : curve.curveSet.Spacing; }
            }

            public bool IsIrregularlySampled
            {
                get { return curve.curveSet.IsIrregular; }
            }

            public int MaximumXDimension
            {
                get { return curve.XDimension; }
            }

            public int MaximumYDimension
            {
                get { return 1; }
            }

            public bool IsPackedArray
            {
                get { return false; }
            }

            public int XDimension
            {
                get { return curve.XDimension; }
            }

            public int MaximumXDimensionForCurrentDepth
            {
                get { return curve.XDimension; }
            }

            public int YDimension
            {
                get { return 1; }
            }
        }
    }
}
