using System;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Core.Curves
{
    /// <summary>
    /// The program's curve as the older modules handle it: the curves of the databases derive
    /// from it (the kernel's Curve), so a curve found through the API is a Curve. It writes a
    /// value at a depth of an irregular set (adding the depth when the set has none there),
    /// resizes its arrays through its data store, and keeps the scales of its histogram and cross
    /// plot.
    /// </summary>
    public abstract class Curve
    {
        /// <summary>The curve's name; setting it renames the curve.</summary>
        public abstract string Name { get; set; }

        public abstract CurveDataStore CurveDataStore { get; }

        /// <summary>The ID of the curve's curve set.</summary>
        public abstract int SetNum { get; }

        /// <summary>The left and right scale of the curve's histogram.</summary>
        public double LscHist { get; set; }

        public double RscHist { get; set; }

        /// <summary>The range of the curve's cross plot axis.</summary>
        public double MinXplot { get; set; }

        public double MaxXplot { get; set; }

        /// <summary>
        /// Writes column xIndex (from 1) of row yIndex at sample depthIndex; for a depthIndex
        /// below 0 the sample at depth, which an irregular curve set gains when it has none there.
        /// Writing beyond the curve's columns widens it.
        /// </summary>
        public abstract void SetValue(double value, int depthIndex, int xIndex, int yIndex, double depth);

        /// <summary>The nearest sample; -1 when checkIrregularTolerance and an irregular set holds none within the tolerance.</summary>
        public abstract int GetIndex(double depth, bool checkIrregularTolerance, double tolerance);

        /// <summary>The columns of row yIndex (from 1) of the array curve at sample depthIndex.</summary>
        public int get_XArraySize(int depthIndex, int yIndex)
        {
            return ((ICurve)this).get_XArraySize(depthIndex, yIndex);
        }

        /// <summary>Resizes the curve's arrays, keeping the values that still fit.</summary>
        public void ChangeArraySize(int xDimension, int yDimension)
        {
            ((ICurve)this).ChangeArraySize(xDimension, yDimension);
        }
    }

    /// <summary>The storage of a curve's values: the number of columns of an array curve.</summary>
    public class CurveDataStore
    {
        private readonly ICurve curve;

        public CurveDataStore(ICurve curve)
        {
            this.curve = curve;
        }

        /// <summary>Setting it resizes the curve, keeping the values that still fit.</summary>
        public int XArrayValues
        {
            get { return curve.XDimension; }
            set { curve.ChangeArraySize(value, 1); }
        }
    }

    /// <summary>The curve members that the older modules reach through a Curve.</summary>
    public static class CurveMembers
    {
        public static double Value(this Curve curve, int depthIndex, int xIndex, int yIndex, int referenceCurveSetID)
        {
            return ((ICurve)curve).Value(depthIndex, xIndex, yIndex, referenceCurveSetID);
        }

        public static void SetValueAsString(this Curve curve, string value, int depthIndex)
        {
            ((ICurve)curve).SetValueAsString(value, depthIndex);
        }

        /// <summary>As SetValueAsString at depthIndex; below 0, at depth (see Curve.SetValue).</summary>
        public static void SetValueAsString(this Curve curve, string value, int depthIndex, double depth)
        {
            var apiCurve = (ICurve)curve;
            if (depthIndex < 0)
                depthIndex = AddDepth(apiCurve, depth);
            if (depthIndex >= 0)
                apiCurve.SetValueAsString(value, depthIndex);
        }

        public static void Update(this Curve curve, string moduleName)
        {
            ((ICurve)curve).Update(moduleName);
        }

        /// <summary>The sample of an irregular curve set at depth, added when missing; -1 for a regular set.</summary>
        internal static int AddDepth(ICurve curve, double depth)
        {
            string message = null;
            var curveSet = (Kernel.Database.CurveSet)curve.CurveSet;
            float tolerance = CurveExtensions.DefaultIrregularTolerance;
            if (!curveSet.AddIrregularDepth(depth, tolerance, ref message))
                return -1;
            return curve.GetIndex(depth, IndexToleranceOptions.IrregularOnly, tolerance);
        }
    }

    /// <summary>A well seen as a wellbore.</summary>
    public interface IWellbore
    {
    }
}

namespace FENVITEC.IP.Kernel.Database
{
    public partial class Curve : FENVITEC.IP.Core.Curves.Curve
    {
        public override string Name
        {
            get { return FullName; }
            set { DisplayName = value; }
        }

        public override FENVITEC.IP.Core.Curves.CurveDataStore CurveDataStore
        {
            get { return new FENVITEC.IP.Core.Curves.CurveDataStore(this); }
        }

        public override int SetNum
        {
            get { return CurveSet.ID; }
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public override void SetValue(double value, int depthIndex, int xIndex, int yIndex, double depth)
        {
            if (depthIndex < 0)
                depthIndex = FENVITEC.IP.Core.Curves.CurveMembers.AddDepth(this, depth);
            if (depthIndex < 0)
                return;
            if (xIndex > XDimension)
                ChangeArraySize(xIndex, 1);
            SetValue(value, depthIndex, xIndex, yIndex);
        }

        public override int GetIndex(double depth, bool checkIrregularTolerance, double tolerance)
        {
            return ((ICurve)this).GetIndex(depth, checkIrregularTolerance, (float)tolerance);
        }

        /// <summary>The columns of the curve at a sample: the same at every sample of the file-based database.</summary>
        public IArraySize XArraySize
        {
            get { return new ArraySize(this); }
        }

        private sealed class ArraySize : IArraySize
        {
            private readonly Curve curve;

            public ArraySize(Curve curve)
            {
                this.curve = curve;
            }

            public int this[int depthIndex, int yIndex]
            {
                get { return curve.get_XArraySize(depthIndex, yIndex); }
            }
        }
    }
}

namespace FENVITEC.IP.Kernel.Database
{
    public partial class CurveSet
    {
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
