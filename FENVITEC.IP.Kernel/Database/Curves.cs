/*
 * Keeps a well's curves in memory as double arrays grouped into sets that share one depth curve,
 * and walks them by sample index. A CurveSet owns its depth curve and its other curves. Each Curve
 * holds one value per depth sample and takes its depths and nearest-sample lookups from its set's
 * depth curve, so it expects that set to have one. NewCurve sizes a new curve to the set's current
 * number of depth samples and fills it with NullValue. CurveDataIterator keeps one Index into a
 * reference set, moved by MoveNext or MoveToDepth, and reads or writes any accepted curve at that
 * index, scaled by the curve's XDimension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// Curves sampled at the same depths, given by the set's depth curve.
    /// </summary>
    public partial class CurveSet : ICurveSet
    {
        private readonly Well well;
        /// <summary>
        /// Holds the curves other than the depth curve, in the order they were added; the depth
        /// curve is kept apart in depthCurve.
        /// </summary>
        private readonly List<Curve> curves = new List<Curve>();
        /// <summary>
        /// Stays null until Add is called with isDepthCurve. NumberOfDepthSamples treats null as
        /// zero samples, but Spacing reads the curve directly.
        /// </summary>
        private Curve depthCurve;

        internal CurveSet(Well well, int id, string shortName)
        {
            this.well = well;
            ID = id;
            ShortName = shortName;
        }

        internal void Add(Curve curve, bool isDepthCurve)
        {
            // A second depth curve replaces the first one, and the replaced curve is not moved
            // into the other curves.
            if (isDepthCurve)
                depthCurve = curve;
            else
                curves.Add(curve);
        }

        /// <summary>The depth curve followed by the other curves.</summary>
        internal IEnumerable<Curve> AllCurves
        {
            // The depth curve comes first and is followed by the other curves in the order they
            // were added.
            get { return new[] { depthCurve }.Concat(curves); }
        }

        public int ID { get; private set; }

        private string shortName;

        /// <summary>A set's short name is its own among the well's sets.</summary>
        public string ShortName
        {
            get { return shortName; }
            set
            {
                // The name must be unique among the well's sets, ignoring case, so "GR" clashes
                // with "gr". The set skips itself, so giving it back its own name passes. The
                // constructor assigns ShortName through this setter, so the check already runs at
                // construction.
                if (well.CurveSets.Any(s => s != this && string.Equals(s.ShortName, value, StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("The well already has a curve set " + value + ".", "value");
                shortName = value;
            }
        }

        public IWell Well
        {
            get { return well; }
        }

        /// <summary>The curves of the set other than its depth curve.</summary>
        public IEnumerable<ICurve> Curves
        {
            // ToArray hands out a snapshot, so adding or deleting curves while a caller enumerates
            // does not disturb that enumeration.
            get { return curves.ToArray(); }
        }

        public ICurve DepthCurve
        {
            get { return depthCurve; }
        }

        public double Spacing
        {
            // Spacing is the step between the first two depths: 1000 then 1000.5 gives 0.5, and a
            // decreasing depth curve gives a negative step. With fewer than two samples it is 0.
            get { return depthCurve.NumberOfValues > 1 ? depthCurve.Values[1] - depthCurve.Values[0] : 0; }
        }

        /// <summary>None while the set has no depth curve (a well's Default set before its first depth curve).</summary>
        public int NumberOfDepthSamples
        {
            get { return depthCurve == null ? 0 : depthCurve.NumberOfValues; }
        }

        /// <summary>A curve of the set with every sample null.</summary>
        public ICurve NewCurve(string curveName)
        {
            // Only the non-depth curves are checked, ignoring case; the depth curve's name is not
            // compared.
            if (curves.Any(c => string.Equals(c.FullName, curveName, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("The curve set " + ShortName + " already has a curve " + curveName + ".", "curveName");
            // With no depth curve the count is 0, so the new curve starts with no samples.
            var values = Enumerable.Repeat(Curve.NullValue, NumberOfDepthSamples).ToArray();
            // The id comes from the well, so ids stay unique across all the well's sets.
            var curve = new Curve(this, well.NextCurveId(), curveName, values);
            curves.Add(curve);
            return curve;
        }

        public void DeleteCurve(ICurve curve)
        {
            // An ICurve that is not a Curve becomes null, and a curve not in this set is simply
            // not found; either way nothing is removed.
            curves.Remove(curve as Curve);
        }
    }

    public partial class Curve : ICurve
    {
        /// <summary>The value of a sample that holds no reading.</summary>
        public const double NullValue = -999;

        /// <summary>
        /// The owning set, through which the curve finds its depths.
        /// </summary>
        private readonly CurveSet curveSet;

        internal Curve(CurveSet curveSet, int id, string name, double[] values)
        {
            this.curveSet = curveSet;
            ID = id;
            FullName = name;
            // The array passed in is the one stored, so whoever built it shares its samples with
            // this curve.
            Values = values;
            Units = "";
            Description = "";
        }

        /// <summary>
        /// For a plain curve there is one value per depth sample; the iterator reads the value at
        /// Index * XDimension.
        /// </summary>
        internal double[] Values { get; private set; }

        public int ID { get; private set; }

        public string FullName { get; private set; }

        /// <summary>The curve's name; setting it renames the curve.</summary>
        public string DisplayName
        {
            get { return FullName; }
            // Renaming goes straight to FullName, so the name check that NewCurve makes does not
            // run here.
            set { FullName = value; }
        }

        public ICurveSet CurveSet
        {
            get { return curveSet; }
        }

        public string Units { get; set; }

        public string Description { get; set; }

        public CurveDataType CurveDataType
        {
            // A curve counts as text as soon as Texts is set; otherwise it is a single-precision
            // curve.
            get { return Texts == null ? CurveDataType.Single : CurveDataType.Text; }
        }

        public int NumberOfValues
        {
            get { return Values.Length; }
        }

        public double TopDepth
        {
            // TopDepth is the first sample of the set's depth curve, not of this curve. An empty
            // depth curve gives 0 through FirstOrDefault, and so does BottomDepth.
            get { return ((Curve)curveSet.DepthCurve).Values.FirstOrDefault(); }
        }

        public double BottomDepth
        {
            get { return ((Curve)curveSet.DepthCurve).Values.LastOrDefault(); }
        }

        public void SetValue(double value, int depthIndex)
        {
            // There is no range check: an index outside 0..NumberOfValues-1 raises
            // IndexOutOfRangeException, as Value(int) does.
            Values[depthIndex] = value;
        }

        public double Value(int depthIndex)
        {
            return Values[depthIndex];
        }

        public double Value(int depthIndex, double outOfRangeValue)
        {
            // Out-of-range indexes return the caller's fallback: Value(-1, NullValue) gives -999
            // rather than throwing.
            return depthIndex >= 0 && depthIndex < Values.Length ? Values[depthIndex] : outOfRangeValue;
        }

        /// <summary>The index of the depth sample nearest to depth.</summary>
        public int GetIndex(double depth)
        {
            // This is a linear scan over every depth. The strict less-than keeps the lower index
            // on a tie: with depths 100, 100.5, 101, a depth of 100.25 gives 0. An empty depth
            // curve also gives 0.
            double[] depths = ((Curve)curveSet.DepthCurve).Values;
            int nearest = 0;
            for (int i = 1; i < depths.Length; i++)
            {
                if (Math.Abs(depths[i] - depth) < Math.Abs(depths[nearest] - depth))
                    nearest = i;
            }
            return nearest;
        }

        public FENVITEC.IP.Units.Unit MeasurementUnit
        {
            // An empty unit string means no unit; any other string is looked up in the unit
            // catalogue.
            get { return string.IsNullOrEmpty(Units) ? null : FENVITEC.IP.Units.UnitCatalogue.GetUnit(Units); }
        }

        public int XDimension
        {
            get { return xDimension; }
            // Only code inside this assembly can change the number of values per depth sample.
            internal set { xDimension = value; }
        }

        public double[] GetXValues(int depthIndex, int yIndex)
        {
            return GetXValues(depthIndex, yIndex, curveSet);
        }

        public string CurveType { get; set; } = "";

        public bool Locked { get; set; }

        public ICurve TvdRefCurve { get; set; }

        public DepthReferenceType TvdRefCurveType { get; set; }

        public int YDimension
        {
            // Every curve here is one row per column, so y is always 1.
            get { return 1; }
        }

        public void NullCurve()
        {
            // The length is kept and every sample becomes NullValue (-999).
            for (int i = 0; i < Values.Length; i++)
                Values[i] = NullValue;
        }
    }

    /// <summary>
    /// Walks the depths of its reference curve set; before the first MoveNext it stands before
    /// the first depth.
    /// </summary>
    public partial class CurveDataIterator : ICurveDataIterator, ICurveValueAccessor, IArrayCurveValueAccessor
    {
        /// <summary>
        /// May be null, in which case MoveNext and MoveToDepth return false and CheckCurve rejects
        /// curves from any other set.
        /// </summary>
        private CurveSet referenceCurveSet;
        /// <summary>
        /// The curves registered through Add, without duplicates.
        /// </summary>
        private readonly List<ICurve> curves = new List<ICurve>();

        internal CurveDataIterator(CurveSet referenceCurveSet)
        {
            this.referenceCurveSet = referenceCurveSet;
            // Starting at -1 makes the first MoveNext land on sample 0.
            Index = -1;
        }

        public void SetReferenceCurveSet(ICurveSet curveSet)
        {
            referenceCurveSet = (CurveSet)curveSet;
            // Switching sets clears the array reference curve and widens the walk back to the full
            // range before rewinding.
            arrayReferenceCurve = null;
            firstIndex = 0;
            lastIndex = int.MaxValue;
            Reset();
        }

        public void Reset()
        {
            // Rewinding puts the iterator one before firstIndex, so the next MoveNext lands on
            // firstIndex.
            Index = firstIndex - 1;
        }

        public bool MoveNext()
        {
            // The walk stops at the last depth sample or at lastIndex, whichever comes first.
            // After SetReferenceCurveSet on a set with 3 samples, Index goes -1→0→1→2, and the
            // fourth call returns false.
            if (referenceCurveSet == null || Index >= Math.Min(referenceCurveSet.NumberOfDepthSamples - 1, lastIndex))
                return false;
            Index++;
            return true;
        }

        public int Index { get; set; }

        public double Depth
        {
            // This needs a MoveNext or MoveToDepth first: at the starting Index of -1 the array
            // access throws.
            get { return ((Curve)referenceCurveSet.DepthCurve).Values[Index]; }
        }

        /// <summary>A curve of another set that holds the same depths is read at the same index.</summary>
        private Curve CheckCurve(ICurve curve)
        {
            // A curve of another set passes only when that set's depth array equals the reference
            // set's element by element. This comparison runs over the whole arrays on every value
            // access.
            if (curve.CurveSet != referenceCurveSet && (referenceCurveSet == null
                || !((Curve)curve.CurveSet.DepthCurve).Values.SequenceEqual(((Curve)referenceCurveSet.DepthCurve).Values)))
                throw new ArgumentException("The curve " + curve.FullName + " is not in the iterator's curve set.", "curve");
            return (Curve)curve;
        }

        public double get_ValueByCurve(ICurve curve)
        {
            // The offset scales by XDimension: with XDimension 3 and Index 2, the value read is
            // element 6, the first column of that depth.
            return CheckCurve(curve).Values[Index * curve.XDimension];
        }

        public void set_ValueByCurve(ICurve curve, double value)
        {
            CheckCurve(curve).Values[Index * curve.XDimension] = value;
        }

        public ICurveValueAccessor ValueByCurve
        {
            get { return this; }
        }

        /// <summary>
        /// The indexer on the accessor interface forwards to the get_/set_ pair, so both paths
        /// check the curve.
        /// </summary>
        double ICurveValueAccessor.this[ICurve curve]
        {
            get { return get_ValueByCurve(curve); }
            set { set_ValueByCurve(curve, value); }
        }

        /// <summary>The file-based database holds plain curves: column and row 1 is the value.</summary>
        public IArrayCurveValueAccessor ArrayValueByCurve
        {
            get { return this; }
        }

        double IArrayCurveValueAccessor.this[ICurve curve, int x, int y]
        {
            get { return get_ArrayValueByCurve(curve, x, y); }
            set
            {
                // Writes outside columns 1..XDimension or with y other than 1 are dropped. With
                // XDimension 3, Index 4 and x 2, the write goes to element 4*3+2-1 = 13.
                if (x >= 1 && x <= curve.XDimension && y == 1)
                    CheckCurve(curve).Values[Index * curve.XDimension + x - 1] = value;
            }
        }

        public bool MoveToDepth(double depth, bool exactMatch)
        {
            if (referenceCurveSet == null)
                return false;
            double[] depths = ((Curve)referenceCurveSet.DepthCurve).Values;
            // FindIndex takes the first depth at or below the target in the walk, which is a
            // nearest-deeper search only for increasing depths. With 100, 100.5, 101 and a target
            // of 100.2, it gives index 1.
            int index = Array.FindIndex(depths, d => d >= depth);
            // For an irregular set, an exact request for a depth that is missing inserts it, at
            // the end when every depth is shallower. The index InsertSample returns is then used.
            if (referenceCurveSet.IsIrregular && exactMatch && (index < 0 || depths[index] != depth))
                index = referenceCurveSet.InsertSample(index < 0 ? depths.Length : index, depth);
            // Without an insert, an exact request fails unless the found depth equals the target;
            // a non-exact request takes the first depth at or below it.
            if (index < 0 || (exactMatch && depths[index] != depth))
                return false;
            Index = index;
            return true;
        }

        public IEnumerable<ICurve> Curves
        {
            get { return curves.ToArray(); }
        }

        /// <summary>The curve's value at the iterator's depth, read and written through it.</summary>
        public ICurveDataIteratorValue Add(ICurve curve)
        {
            // Adding a curve that is already registered does not duplicate it, but still returns a
            // value accessor for it.
            if (!curves.Contains(curve))
                curves.Add(curve);
            return GetCurveDataValue(curve);
        }

        public void Remove(ICurve curve)
        {
            // Removing a curve that was never added does nothing.
            curves.Remove(curve);
        }
    }
}
