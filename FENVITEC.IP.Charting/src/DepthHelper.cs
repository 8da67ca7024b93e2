using System;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Charting
{
    // class DepthHelper
    //
    // Object to make it easier to find things like "which depth is
    // lower than another" without worrying whether index curve is
    // incrementing or decrementing.

    public class DepthHelper
    {
        const double comparisonTolerance = 0.001; // these lookups involve interpolation, so they're not exact
                                                  // this makes noise levels of +/- 1mm acceptable.

        private ICurve indexCurve;
        private ICurveSet workingCurveSet;
        private ICurveDataIterator referenceIterator;
        private DepthDirection indexDirection = DepthDirection.Incrementing;

        private double lastIndexDepth = double.NaN;
        private double lastConvertedMeasuredDepth = double.NaN;
        private double lastMeasuredDepth = double.NaN;
        private double lastConvertedIndexDepth = double.NaN;

        public DepthHelper(ICurve indexCurve, ICurveSet workingCurveSet)
        {
            this.indexCurve = indexCurve;
            this.workingCurveSet = workingCurveSet;
        }

        private enum DepthDirection
        {
            Unknown,
            Incrementing,
            Decrementing
        }

        public enum DepthCurveType
        {
            WellDepthCurve,
            AlternativeDepthCurve
        }

        // GetDepthCurveType
        //
        // Is the current index curve the well's depth, or is it something else?
        // This isn't easy to tell....
        public DepthCurveType GetDepthCurveType()
        {
            // A missing curve, ID 1 or the curve set's own depth curve all count as well depth,
            // and the conversions then pass values through unchanged.
            if (indexCurve == null || indexCurve.ID == 1 || indexCurve == indexCurve.CurveSet.DepthCurve)
                return DepthCurveType.WellDepthCurve;
            return DepthCurveType.AlternativeDepthCurve;
        }

        public void Reset()
        {
            referenceIterator = null;

            lastIndexDepth = double.NaN;
            lastConvertedMeasuredDepth = double.NaN;
            lastMeasuredDepth = double.NaN;
            lastConvertedIndexDepth = double.NaN;
        }

        public double ConvertToMeasuredDepth(double indexDepth)
        {
            if (GetDepthCurveType() == DepthCurveType.AlternativeDepthCurve)
            {
                // One-entry cache: repeating the same index depth skips the bracket search. Reset
                // clears it when the curve data changes.
                if (indexDepth == lastIndexDepth)
                    return lastConvertedMeasuredDepth;
                lastIndexDepth = indexDepth;

                if (referenceIterator == null)
                    InitialiseReferenceIterator();

                    // Need to work out how far basic-depth's reference curve can take us:
                referenceIterator.MoveLast();
                int lastValidReferenceIndex = referenceIterator.Index;

                // Need to find the bracket around the index depth, so let's iterate until we find the depth, then check afterwards
                referenceIterator.Reset();
                referenceIterator.MoveNext();
                int firstValidReferenceIndex = referenceIterator.Index;
                // Walks forward until the sample is no longer after the target by more than the
                // tolerance, or the last sample is reached; a target beyond the end stops on the
                // last sample.
                while (IsDepthAfter(indexDepth, referenceIterator.Current) && referenceIterator.Index!=lastValidReferenceIndex)
                    referenceIterator.MoveNext();

                int referenceIterator1Index = referenceIterator.Index;
                double referenceDepth1 = referenceIterator.Current;
                double basicDepth1 = referenceIterator.Depth;

                // or do we need the sample before?
                if ((IsDepthBefore(indexDepth, referenceDepth1) && referenceIterator1Index != firstValidReferenceIndex) || referenceIterator1Index == lastValidReferenceIndex)
                {
                    // Drat, we went too far, so we need the sample before.
                    referenceIterator1Index--;
                    referenceIterator.SetIndexDirectly(referenceIterator1Index);
                    referenceDepth1 = referenceIterator.Current;
                    basicDepth1 = referenceIterator.Depth;
                }

                // The second bracket sample is always the one after the first; this and the
                // interpolation below extrapolate when the target lies past either end.
                referenceIterator.SetIndexDirectly(referenceIterator1Index + 1);
                double referenceDepth2 = referenceIterator.Current;
                double basicDepth2 = referenceIterator.Depth;
                
                // Sanity checks done - interpolate the scalar in question
                double interp = 0.0;
                // Equal bracket values would divide by zero, so the first sample's depth is
                // returned instead.
                if (referenceDepth2 != referenceDepth1)
                    interp = (indexDepth - referenceDepth1) / (referenceDepth2 - referenceDepth1);

                // Linear interpolation: index 100 to 110 mapping to depth 2000 to 2020, with
                // target 104, gives interp 0.4 and depth 2008.
                double basicDepth = basicDepth1 + ((basicDepth2 - basicDepth1) * interp);
                lastConvertedMeasuredDepth = basicDepth;

                return basicDepth;
            }
            return indexDepth;
        }

        public double ConvertToIndexDepth(double measuredDepth)
        {
            if (GetDepthCurveType() == DepthCurveType.AlternativeDepthCurve)
            {
                // One-entry cache kept separately from the other direction's cache, so alternating
                // calls do not clear each other.
                if (measuredDepth == lastMeasuredDepth)
                    return lastConvertedIndexDepth;
                lastMeasuredDepth = measuredDepth;

                if (referenceIterator == null)
                    InitialiseReferenceIterator();

                // Need to work out how far basic-depth's reference curve can take us:
                referenceIterator.MoveLast();
                int lastValidReferenceIndex = referenceIterator.Index;

                // Need to find the bracket around the measured depth, so let's iterate until we find the depth, then check afterwards
                referenceIterator.Reset();
                referenceIterator.MoveNext();
                // Uses a plain less-than, with no tolerance or direction check, so this search
                // only works if well depth rises with sample index.
                while (referenceIterator.Depth < measuredDepth && referenceIterator.Index != lastValidReferenceIndex)
                    referenceIterator.MoveNext();

                int referenceIterator1Index = referenceIterator.Index;
                double basicDepth1 = referenceIterator.Depth;
                double referenceDepth1 = referenceIterator.Current;

                // or do we need the sample before?
                if (basicDepth1 > measuredDepth)
                {
                    // Drat, we went too far, so we need the sample before.
                    referenceIterator1Index--;
                    referenceIterator.SetIndexDirectly(referenceIterator1Index);
                    basicDepth1 = referenceIterator.Depth;
                    referenceDepth1 = referenceIterator.Current;
                }

                referenceIterator.SetIndexDirectly(referenceIterator1Index + 1);
                double basicDepth2 = referenceIterator.Depth;
                double referenceDepth2 = referenceIterator.Current;

                // Sanity checks done - interpolate the scalar in question
                double interp = 0.0;
                if (basicDepth2 != basicDepth1)
                    interp = (measuredDepth - basicDepth1) / (basicDepth2 - basicDepth1);

                // Same interpolation reversed: depth 2000 to 2020 mapping to index 100 to 110,
                // with measured 2008, gives index 104.
                double indexDepth = referenceDepth1 + ((referenceDepth2 - referenceDepth1) * interp);
                lastConvertedIndexDepth = indexDepth;

                return indexDepth;
            }
            return measuredDepth;
        }


        // CheckReferenceIterator
        //
        // Called by all methods in here so I don't have to remember
        // to put the same boilerplate at the start of each method.

        private void CheckReferenceIterator()
        {
            // Direction is only read from an alternative index curve; well depth is always taken
            // as incrementing.
            if (GetDepthCurveType() == DepthCurveType.AlternativeDepthCurve)
            {
                if (referenceIterator == null)
                    InitialiseReferenceIterator();
                else if (indexDirection == DepthDirection.Unknown)
                    InitialiseIndexDirection();
            }
            else
            {
                indexDirection = DepthDirection.Incrementing;
            }
        }

        private void InitialiseReferenceIterator()
        {
            referenceIterator = indexCurve.CurveSet.Well.GetCurveDataIterator();
            referenceIterator.Add(indexCurve);
            referenceIterator.SetReferenceCurveSet(indexCurve);
            
            // The direction pass moves the iterator, so it is reset afterwards to leave the
            // conversions a known start.
            InitialiseIndexDirection();
            referenceIterator.Reset();
        }

        /// <summary>
        /// Compares the first and last values only, so a curve that reverses part way is classed by
        /// its ends. Equal ends count as decrementing.
        /// </summary>
        private void InitialiseIndexDirection()
        {
            referenceIterator.Reset();
            referenceIterator.MoveNext();
            double firstValue = referenceIterator.Current;
            referenceIterator.Reset(true);
            referenceIterator.MovePrevious();
            double lastValue = referenceIterator.Current;
            if (lastValue > firstValue)
            {
                indexDirection = DepthDirection.Incrementing;
            }
            else
            {
                indexDirection = DepthDirection.Decrementing;
            }
        }

        // IsDepthAfter
        //
        // Is one depth after another?  Let's make this easier than it should be!  Use the index curve to work out direction.

        public bool IsDepthAfter(double depth, double compareTo)
        {
            return IsDepthAfter(depth, compareTo, false, comparisonTolerance);
        }

        public bool IsDepthAfter(double depth, double compareTo, bool orEqualTo)
        {
            return IsDepthAfter(depth, compareTo, orEqualTo, comparisonTolerance);
        }

        public bool IsDepthAfter(double depth, double compareTo, double tolerance)
        {
            return IsDepthAfter(depth, compareTo, false, tolerance);
        }

        /// <summary>
        /// Strict comparison counts depths within the tolerance as not after. With orEqualTo the
        /// tolerance is ignored and exact comparison is used.
        /// </summary>
        public bool IsDepthAfter(double depth, double compareTo, bool orEqualTo, double tolerance)
        {
            CheckReferenceIterator();

            if (!orEqualTo)
            {
                // For loosey-goosey comparisons, we need to return false if the depths are the same within tolerance... 
                bool isAfter = false;
                switch (indexDirection)
                {
                    case DepthDirection.Decrementing:
                        isAfter = depth < compareTo;
                        break;

                    case DepthDirection.Incrementing:
                    default:
                        isAfter = depth > compareTo;
                        break;
                }

                if (isAfter)
                {
                    if (Math.Abs(depth - compareTo) > tolerance)
                    {
                        return true;
                    }
                }
               
                return false;
            }
            else
            {
                switch (indexDirection)
                {
                    case DepthDirection.Decrementing:
                        return depth <= compareTo;
                    case DepthDirection.Incrementing:
                    default:
                        return depth >= compareTo;
                }
            }
        }

        public bool IsDepthBefore(double depth, double compareTo)
        {
            return IsDepthBefore(depth, compareTo, false, comparisonTolerance);
        }

        public bool IsDepthBefore(double depth, double compareTo, bool orEqualTo)
        {
            return IsDepthBefore(depth, compareTo, orEqualTo, comparisonTolerance);
        }

        public bool IsDepthBefore(double depth, double compareTo, double tolerance)
        {
            return IsDepthBefore(depth, compareTo, false, tolerance);
        }

        /// <summary>
        /// Mirror of IsDepthAfter. Strict form treats depths within the tolerance as not before.
        /// </summary>
        public bool IsDepthBefore(double depth, double compareTo, bool orEqualTo, double tolerance)
        {
            CheckReferenceIterator();

            if (!orEqualTo)
            {
                // For loosey-goosey comparisons, we need to return false if the depths are the same within tolerance...
                bool isBefore = false;
                switch (indexDirection)
                {
                    case DepthDirection.Decrementing:
                        isBefore = depth > compareTo;
                        break;

                    case DepthDirection.Incrementing:
                    default:
                        isBefore = depth < compareTo;
                        break;
                }

                if (isBefore && Math.Abs(depth - compareTo) > tolerance)
                    return true;
                return false;

            }
            else
            {
                switch (indexDirection)
                {
                    case DepthDirection.Decrementing:
                        return depth >= compareTo;
                    case DepthDirection.Incrementing:
                    default:
                        return depth <= compareTo;
                }
            }
        }

        public enum DepthComparison
        {
            Equal,
            Before,
            After
        }

        /// <summary>
        /// Equality here is exact, yet IsDepthAfter uses the tolerance, so depths less than 0.001
        /// apart that are not exactly equal come back as Before.
        /// </summary>
        public DepthComparison CompareDepths(double depth1, double depth2)
        {
            if (depth1.Equals(depth2))
                return DepthComparison.Equal;
            if (IsDepthAfter(depth1, depth2))
                return DepthComparison.After;
            return DepthComparison.Before;
        }

        /// <summary>
        /// Moves a depth the given offset further along the index, which subtracts on a
        /// decrementing curve.
        /// </summary>
        public double IncreaseDepth(double depth, double offset)
        {
            CheckReferenceIterator();

            switch (indexDirection)
            {
                case DepthDirection.Decrementing:
                    return depth - offset;
                case DepthDirection.Incrementing:
                default:
                    return depth + offset;
            }
        }

        /// <summary>
        /// Moves a depth the given offset back along the index, which adds on a decrementing curve.
        /// </summary>
        public double DecreaseDepth(double depth, double offset)
        {
            CheckReferenceIterator();

            switch (indexDirection)
            {
                case DepthDirection.Decrementing:
                    return depth + offset;
                case DepthDirection.Incrementing:
                default:
                    return depth - offset;
            }
        }
    }
}
