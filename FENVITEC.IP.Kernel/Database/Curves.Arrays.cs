/*
 * Keeps the in-memory sample layout the curve code relies on: Values holds xDimension numbers per
 * depth sample, and a text curve keeps one string per sample in Texts beside it. Set-wide depth
 * changes (regridding to a spacing, inserting a sample) reach each curve through Resample and
 * InsertSample so every curve stays aligned with the depth curve, and ChangeArraySize rebuilds
 * Values whenever the column count changes. The same partial classes add curve attributes, audit
 * hooks and statistics, and the iterator's text and column accessors, which read the curve's
 * arrays at the iterator's current Index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.Events;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// Irregular curve sets, text curves and array curves (several values per depth).
    /// </summary>
    public partial class CurveSet
    {
        public string DisplayName
        {
            get { return ShortName; }
        }

        public string LongName { get; set; }

        public int CurveCount
        {
            // The curves list plus one: ChangeDepths sets depthCurve apart from the curves it
            // resamples, and the extra one counts it.
            get { return curves.Count + 1; }
        }

        public bool IsIrregular { get; private set; }

        public bool ChangeDepthsToIrregular()
        {
            // Only the flag changes; the depths already held stay as they are and are no longer
            // tied to a spacing.
            IsIrregular = true;
            return true;
        }

        /// <summary>
        /// The number of depths of a regular set from topDepth in steps of spacing: they reach bottomDepth, and one
        /// within a hundredth of a step of it (float spacing) counts as there.
        /// </summary>
        internal static int RegularDepthCount(double topDepth, double bottomDepth, double spacing)
        {
            // Example: top 1000, bottom 1010, spacing 0.5 gives ceil(20 - 0.01) + 1 = 21 depths; a
            // quotient of 19.999 from rounding also gives 21, while bottom 1010.2 gives 22, the
            // last at 1010.5 past the bottom. Equal top and bottom give one depth.
            return (int)Math.Ceiling((bottomDepth - topDepth) / spacing - 0.01) + 1;
        }

        /// <summary>Each curve takes, at each new depth, its value at the old depth nearest within half a step, else null.</summary>
        public bool ChangeDepths(double topDepth, double bottomDepth, double spacing)
        {
            // Rejected without change: a spacing of zero or less, or a bottom above the top.
            if (spacing <= 0 || bottomDepth < topDepth)
                return false;
            double[] oldDepths = depthCurve.Values;
            int count = RegularDepthCount(topDepth, bottomDepth, spacing);
            var depths = new double[count];
            var sources = new int[count];
            for (int i = 0; i < count; i++)
            {
                depths[i] = topDepth + i * spacing;
                // Sources are found against the old depths before anything is rewritten; a new
                // depth more than half a step from the sample GetIndex picks gets -1 and so nulls.
                // Example: old depths [0, 1, 2] regridded at 0.5 from 0 to 2: depth 0.5 lies 0.5
                // from both 0 and 1, beyond 0.25, so it is null.
                int nearest = oldDepths.Length == 0 ? -1 : depthCurve.GetIndex(depths[i]);
                sources[i] = nearest >= 0 && Math.Abs(oldDepths[nearest] - depths[i]) <= spacing / 2 ? nearest : -1;
            }
            foreach (var curve in curves)
                curve.Resample(sources);
            // The depth curve is not resampled but takes the new regular depths themselves, after
            // the other curves have used the old ones.
            depthCurve.SetValues(depths);
            IsIrregular = false;
            return true;
        }

        public ICurve NewCurve(string curveName, CurveDataType curveDataType)
        {
            var curve = (Curve)NewCurve(curveName);
            if (curveDataType == CurveDataType.Text)
                curve.Texts = Enumerable.Repeat("", NumberOfDepthSamples).ToArray();
            return curve;
        }

        /// <summary>An xDimension below 1 asks for a curve whose columns are set later: it starts with one.</summary>
        public ICurve NewArrayCurve(string curveName, int xDimension, int yDimension, bool isPackedArray)
        {
            if (yDimension != 1)
                throw new NotSupportedException("The file-based database holds array curves of one row.");
            var curve = (Curve)NewCurve(curveName);
            curve.ChangeArraySize(Math.Max(1, xDimension), yDimension);
            return curve;
        }

        /// <summary>Adds a sample of null values at depth as sample index of every curve; returns the index.</summary>
        internal int InsertSample(int index, double depth)
        {
            // Every curve, depth curve included, gets the new sample at the same index so all stay
            // aligned; the depth curve takes depth and the rest NullValue in each column, plus
            // empty text on text curves.
            foreach (var curve in AllCurves)
                curve.InsertSample(index, curve == depthCurve ? depth : Curve.NullValue);
            return index;
        }
    }

    public partial class Curve : IAuditable
    {
        /// <summary>
        /// Attribute names match ignoring case: "group" and "Group" are one entry.
        /// </summary>
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Numbers per sample in Values; every offset into Values is sample * xDimension + column.
        /// </summary>
        private int xDimension = 1;

        /// <summary>The samples of a text curve; null for a numeric curve.</summary>
        internal string[] Texts { get; set; }

        /// <summary>The module that last wrote the curve, and when.</summary>
        public string UpdateModule { get; private set; }

        public DateTime UpdateDate { get; private set; }

        public string Comments { get; set; } = "";

        public ICurveAttributeAccessor Attribute
        {
            // Each call wraps the same dictionary, so values set through any accessor stay on the
            // curve.
            get { return new AttributeAccessor(attributes); }
        }

        private class AttributeAccessor : ICurveAttributeAccessor
        {
            private readonly Dictionary<string, string> attributes;

            public AttributeAccessor(Dictionary<string, string> attributes)
            {
                this.attributes = attributes;
            }

            public string this[string name]
            {
                get
                {
                    string value;
                    // A missing name reads as null; setting null stores a null value under the
                    // name.
                    return attributes.TryGetValue(name, out value) ? value : null;
                }
                set { attributes[name] = value; }
            }
        }

        /// <summary>
        /// The sample count comes from the old column count, and each row keeps its first min(old,
        /// new) columns, the rest NullValue. Example: 2 to 3 columns turns row [a, b] into [a, b,
        /// null]; 3 to 2 turns [a, b, c] into [a, b]. xDimension changes only after the copy
        /// because the source offsets need the old value; Texts is left as it is.
        /// </summary>
        public new void ChangeArraySize(int xDimension, int yDimension)
        {
            if (xDimension < 1 || yDimension != 1)
                throw new NotSupportedException("The file-based database holds array curves of one row and at least one column.");
            int depths = Values.Length / this.xDimension;
            var values = Enumerable.Repeat(NullValue, depths * xDimension).ToArray();
            for (int depth = 0; depth < depths; depth++)
                Array.Copy(Values, depth * this.xDimension, values, depth * xDimension, Math.Min(xDimension, this.xDimension));
            Values = values;
            this.xDimension = xDimension;
        }

        public void RaiseCurveChanged()
        {
            // Tells subscribers of CurveChangedEvent that this curve changed.
            Well.Publish<CurveChangedEvent, CurveEventArgs>(new CurveEventArgs(this));
        }

        public void Update(string moduleName)
        {
            // Stamps the module, the local time and the operating-system user name; UpdateUsername
            // is set only here.
            UpdateModule = moduleName;
            UpdateDate = DateTime.Now;
            UpdateUsername = Environment.UserName;
        }

        internal void SetValues(double[] values)
        {
            // Replaces the array as given; the caller must keep its length a multiple of
            // xDimension.
            Values = values;
        }

        internal void InsertSample(int index, double value)
        {
            var values = Values.ToList();
            // The row goes in at index * xDimension with value in every column; a text curve gets
            // an empty text at the same index.
            values.InsertRange(index * xDimension, Enumerable.Repeat(value, xDimension));
            Values = values.ToArray();
            if (Texts != null)
            {
                var texts = Texts.ToList();
                texts.Insert(index, "");
                Texts = texts.ToArray();
            }
        }

        /// <summary>Sample i takes the old sample sources[i], or nulls where that is -1.</summary>
        internal void Resample(int[] sources)
        {
            // The new arrays are sized by sources, so the curve can grow or shrink and Texts is
            // replaced too. Example: sources [2, -1, 0] give old sample 2, then a null sample,
            // then old sample 0.
            var values = Enumerable.Repeat(NullValue, sources.Length * xDimension).ToArray();
            var texts = Texts == null ? null : Enumerable.Repeat("", sources.Length).ToArray();
            for (int i = 0; i < sources.Length; i++)
            {
                if (sources[i] < 0)
                    continue;
                Array.Copy(Values, sources[i] * xDimension, values, i * xDimension, xDimension);
                if (texts != null)
                    texts[i] = Texts[sources[i]];
            }
            Values = values;
            Texts = texts;
        }

        /// <summary>Where the curve was read on the tool string; the file-based database keeps none (-999).</summary>
        public double ToolMeasurePoint
        {
            get { return -999; }
        }

        public ICurveStatistics Statistics
        {
            get
            {
                // NaN is skipped, and so is any value whose integer part is -999: -999.5 is
                // dropped, -998.9 is kept. With nothing left, both ends are NullValue.
                var values = Values.Where(v => !double.IsNaN(v) && (int)v != -999).ToList();
                return new CurveStatistics(values.Count == 0 ? NullValue : values.Min(), values.Count == 0 ? NullValue : values.Max());
            }
        }

        private class CurveStatistics : ICurveStatistics
        {
            public CurveStatistics(double minimum, double maximum)
            {
                Minimum = minimum;
                Maximum = maximum;
            }

            public double Minimum { get; private set; }

            public double Maximum { get; private set; }
        }

        public double[] GetXValues(int depthIndex, int yIndex, ICurveSet referenceCurveSet)
        {
            // depthIndex names a sample of the reference set; its depth is turned into this
            // curve's own index through GetIndex.
            if (referenceCurveSet != null && referenceCurveSet != curveSet)
                depthIndex = GetIndex(((Curve)referenceCurveSet.DepthCurve).Values[depthIndex]);
            var values = new double[xDimension];
            // Only row 1 exists; any other row gives NullValue in every column.
            if (yIndex == 1)
                Array.Copy(Values, depthIndex * xDimension, values, 0, xDimension);
            else
                values = Enumerable.Repeat(NullValue, xDimension).ToArray();
            return values;
        }

        public IAuditLogger AuditLogger
        {
            get { return ((Well)CurveSet.Well).AuditLogger; }
        }

        public string HistoryID
        {
            get { return FullName; }
        }

        public void SendEvent(FENVITEC.IP.API.AuditLogging.IAuditEventArgs args)
        {
            var logger = AuditLogger;
            // Nothing is logged when the well has no audit logger.
            if (logger != null)
                logger.LogEvent(this, args);
        }
    }

    public partial class CurveDataIterator : ICurveStringValueAccessor, ICurveXValuesAccessor
    {
        public bool Contains(ICurve curve)
        {
            return curves.Contains(curve);
        }

        public ICurveDataIterator Clone()
        {
            // The clone starts at the same Index and range but holds its own curves list, so
            // adding curves to one leaves the other unchanged; the curve objects and their data
            // are shared.
            var clone = new CurveDataIterator(referenceCurveSet) { Index = Index };
            clone.arrayReferenceCurve = arrayReferenceCurve;
            clone.firstIndex = firstIndex;
            clone.lastIndex = lastIndex;
            clone.curves.AddRange(curves);
            return clone;
        }

        public int Count
        {
            get { return curves.Count; }
        }

        public double Current
        {
            // The first curve's value; needs at least one curve.
            get { return get_ValueByCurve(curves[0]); }
            set { set_ValueByCurve(curves[0], value); }
        }

        public bool MovePrevious()
        {
            // At sample 0 it returns false without moving.
            if (Index <= 0)
                return false;
            Index--;
            return true;
        }

        /// <summary>Angles are held as read, so these are the plain values.</summary>
        public ICurveValueAccessor ValueByCurveAsAngle
        {
            get { return this; }
        }

        public void SetReferenceCurveSet(ICurve curve)
        {
            SetReferenceCurveSet(curve.CurveSet);
        }

        private ICurve arrayReferenceCurve;
        private int firstIndex;
        private int lastIndex = int.MaxValue;

        public void SetArrayReferenceCurve(ICurve arrayReferenceCurve)
        {
            // The reference set becomes the array curve's set before the curve is stored; from
            // then on Mode reports ArrayCurve.
            SetReferenceCurveSet(arrayReferenceCurve.CurveSet);
            this.arrayReferenceCurve = arrayReferenceCurve;
        }

        public CurveDataIteratorMode Mode
        {
            get { return arrayReferenceCurve == null ? CurveDataIteratorMode.CurveSet : CurveDataIteratorMode.ArrayCurve; }
        }

        /// <summary>The samples from the first at or below topDepth to the last at or above bottomDepth.</summary>
        public void SetRange(double topDepth, double bottomDepth)
        {
            double[] depths = ((Curve)referenceCurveSet.DepthCurve).Values;
            // Depths are taken as rising. Example: depths [100, 100.5, 101] and range 100.2 to
            // 100.8 give first and last index 1. No depth at or past topDepth makes the first
            // index the sample count, and none up to bottomDepth makes the last -1, either way an
            // empty range.
            firstIndex = Array.FindIndex(depths, d => d >= topDepth);
            lastIndex = Array.FindLastIndex(depths, d => d <= bottomDepth);
            if (firstIndex < 0)
                firstIndex = depths.Length;
            Reset();
        }

        /// <summary>The iterator holds nothing to let go of.</summary>
        public void Dispose()
        {
        }

        /// <summary>The file-based database's array curves have one row.</summary>
        public int ArrayIndex
        {
            get { return 1; }
        }

        public bool MoveToDepth(double depth, bool enforceIrregularDepthTolerance, bool restrictWithinReferenceCurveSet)
        {
            // restrictWithinReferenceCurveSet is not used.
            return MoveToDepth(depth, enforceIrregularDepthTolerance);
        }

        public ICurveStringValueAccessor ValueByCurveAsString
        {
            get { return this; }
        }

        string ICurveStringValueAccessor.this[ICurve curve]
        {
            get
            {
                var texts = CheckCurve(curve).Texts;
                // Text curves give the text at Index; numeric curves give get_ValueByCurve's
                // number in invariant culture, with no special text for null.
                return texts != null ? texts[Index] : get_ValueByCurve(curve).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                var target = CheckCurve(curve);
                if (target.Texts != null)
                    target.Texts[Index] = value;
                else
                    set_ValueByCurve(curve, double.Parse(value, System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public ICurveXValuesAccessor XValuesByCurve
        {
            get { return this; }
        }

        double[] ICurveXValuesAccessor.this[ICurve curve, int y]
        {
            get
            {
                // Returns a copy of the current row's columns; y is not used when reading.
                var values = new double[curve.XDimension];
                Array.Copy(CheckCurve(curve).Values, Index * curve.XDimension, values, 0, values.Length);
                return values;
            }
            set
            {
                // Only row 1 is written; a shorter array changes only the leading columns, and a
                // longer one is cut to the curve's columns.
                if (y == 1)
                    Array.Copy(value, 0, CheckCurve(curve).Values, Index * curve.XDimension, Math.Min(value.Length, curve.XDimension));
            }
        }

        /// <summary>The value of column xIndex (from 1) of row yIndex; null outside the curve's columns or rows.</summary>
        public double get_ArrayValueByCurve(ICurve curve, int xIndex, int yIndex)
        {
            // Out-of-range columns or rows read as null instead of throwing.
            if (xIndex < 1 || xIndex > curve.XDimension || yIndex != 1)
                return Curve.NullValue;
            // Example: Index 3, four columns, xIndex 2 reads Values[3 * 4 + 1] = Values[13].
            return CheckCurve(curve).Values[Index * curve.XDimension + xIndex - 1];
        }
    }
}
