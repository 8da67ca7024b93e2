/*
 * Maps a value to a colour scale position by piecewise linear interpolation, using running sums
 * kept as values are added and removed. The linear map sends the lowest value seen to 0 and the
 * highest to 1. The others pin a centre to 0.5 (zero or the mean), or map one standard deviation
 * either side of the mean to 0.25 and 0.75, the last one shifting those ends by skew. The + and -
 * operators build a new map from two maps' sums, so maps filled separately can be combined.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
    public class LinearDynamicMap : DynamicMapBase
    {

        /// <summary>
        /// Starting at opposite infinities means the first added value sets both.
        /// </summary>
        protected double minX = Double.PositiveInfinity;
        protected double maxX = Double.NegativeInfinity;
        protected ulong n;

        public override ulong Count
        {
            get { return n; }
        }


        public override void SetDataMinMax(double minValue, double maxValue, bool newMethods)
        {
        }

        protected override void internalAdd(double r)
        {
            if (r < minX) { minX = r; }
            if (r > maxX) { maxX = r; }
            n++;
        }

        /// <summary>
        /// Only the count drops; minX and maxX keep the widest values seen.
        /// </summary>
        protected override void internalRemove(double r)
        {
            n--;
        }

        public static LinearDynamicMap operator +(LinearDynamicMap a, LinearDynamicMap b)
        {
            LinearDynamicMap c = new LinearDynamicMap();
            c.n = a.n + b.n;
            c.minX = a.minX < b.minX ? a.minX : b.minX;
            c.maxX = a.maxX > b.maxX ? a.maxX : b.maxX;
            return c;
        }

        /// <summary>
        /// Extremes cannot be taken apart, so the difference keeps a's minX and maxX.
        /// </summary>
        public static LinearDynamicMap operator -(LinearDynamicMap a, LinearDynamicMap b)
        {
            LinearDynamicMap c = new LinearDynamicMap();
            c.n = a.n - b.n;
            c.minX = a.minX;
            c.maxX = a.maxX;
            return c;
        }


        public override double this[double r]
        {
            get
            {
                if (Double.IsNaN(r)) { return Double.NaN; }
                // n is unsigned, so this fires only on an empty map.
                if (n <= 0) { throw new Exception("Dynamic mapper hasn't been initialised"); }
                if (r <= minX) { return (0); }
                if (r >= maxX) { return (1); }
                // Example: minX 10, maxX 30 and r 15 give 0.25.
                return (btwn(minX, 0, maxX, 1, r));
            }
        }
    }


    public class midZDynamicMap : LinearDynamicMap
    {
        public override double this[double r]
        {
            get
            {
                if (Double.IsNaN(r)) { return Double.NaN; }
                if (n <= 0) { throw new Exception("Dynamic mapper doesn't have enough data in it"); }
                if (r <= minX) { return (0); }
                if (r >= maxX) { return (1); }
                // Zero maps to 0.5: minX -10 and maxX 20 give 0.25 for -5 and 0.75 for 10. When
                // minX is not below zero, the first branch is never reached.
                if (r < 0) { return (btwn(minX, 0, 0, 0.5, r)); }
                else { return (btwn(0, 0.5, maxX, 1, r)); }
            }
        }
    }


    public class midPDynamicMap : LinearDynamicMap
    {
        protected double sigma;
        protected override void internalAdd(double r)
        {
            base.internalAdd(r);
            sigma += r;
        }
        protected override void internalRemove(double r)
        {
            base.internalRemove(r);
            sigma -= r;
        }

        public static midPDynamicMap operator +(midPDynamicMap a, midPDynamicMap b)
        {
            midPDynamicMap c = new midPDynamicMap();
            c.n = a.n + b.n;
            c.minX = a.minX < b.minX ? a.minX : b.minX;
            c.maxX = a.maxX > b.maxX ? a.maxX : b.maxX;
            c.sigma = a.sigma + b.sigma;
            return c;
        }

        public static midPDynamicMap operator -(midPDynamicMap a, midPDynamicMap b)
        {
            midPDynamicMap c = new midPDynamicMap();
            c.n = a.n - b.n;
            c.minX = a.minX;
            c.maxX = a.maxX;
            c.sigma = a.sigma - b.sigma;
            return c;
        }



        public override double this[double r]
        {
            get
            {
                if (Double.IsNaN(r)) { return Double.NaN; }
                if( n <= 0) { throw new Exception("Dynamic mapper doesn't have enough data in it"); }
                if (r <= minX) { return (0); }
                if (r >= maxX) { return (1); }
                // The mean maps to 0.5: values 0, 2, 10 have mean 4, so 2 gives 0.25 and 7 gives
                // 0.75.
                if (r <sigma/n) { return(btwn(minX, 0, sigma/n, 0.5, r));}
                else { return (btwn(sigma/n, 0.5, maxX, 1, r)); }
            }
        }
    }


    public class mu2DynamicMap : LinearDynamicMap
    {
        protected double sigma;
        protected double sigma2;
        protected double mu;
        protected double s;
        protected double sdp;
        protected double sdm;
        /// <summary>
        /// Marks the cached mean and deviation as stale; every change sets it.
        /// </summary>
        protected bool dirty = true;

        protected override void internalAdd(double r)
        {
            base.internalAdd(r);
            sigma += r;
            sigma2 += (r * r);
            dirty = true;
        }

        protected override void internalRemove(double r)
        {
            base.internalRemove(r);
            sigma -= r;
            sigma2 -= (r * r);
            dirty = true;
        }

        public static mu2DynamicMap operator +(mu2DynamicMap a, mu2DynamicMap b)
        {
            mu2DynamicMap c = new mu2DynamicMap();
            c.n = a.n + b.n;
            c.sigma = a.sigma + b.sigma;
            c.sigma2 = a.sigma2 + b.sigma2;
            c.dirty = true;
            return c;
        }

        public static mu2DynamicMap operator -(mu2DynamicMap a, mu2DynamicMap b)
        {
            mu2DynamicMap c = new mu2DynamicMap();
            c.n = a.n - b.n;
            c.sigma = a.sigma - b.sigma;
            c.sigma2 = a.sigma2 - b.sigma2;
            c.dirty = true;
            return c;
        }

        public override double this[double r]
        {
            get
            {
                if (Double.IsNaN(r)) { return Double.NaN; }
                if (dirty == true)
                {
                    if (n < 2) { throw new Exception("Dynamic mapper doesn't have enough data in it"); }
                    mu = sigma / n;
                    // Population deviation from the sums: values 2,4,4,4,5,5,7,9 give mean 5 and
                    // deviation 2, so 3 and 7 become the 0.25 and 0.75 points.
                    s = Math.Sqrt((sigma2 / n) - (mu * mu));
                    sdm = mu - s;
                    sdp = mu + s;
                    dirty = false;
                }
                // The result is not clamped: with those numbers, 9 gives 1.0 and 11 gives 1.25.
                return (btwn(sdm, 0.25, sdp, 0.75, r));
            }
        }
    }


    public class mu2ZDynamicMap : mu2DynamicMap
    {
        public override double this[double r]
        {
            get
            {
                if (Double.IsNaN(r)) { return Double.NaN; }
                if (dirty == true)
                {
                    // Unlike the parent, too few values give NaN instead of an exception.
                    if (n < 2) { return (Double.NaN); }
                    mu = sigma / n;
                    s = Math.Sqrt((sigma2 / n) - (mu * mu));
                    sdm = mu - s;
                    sdp = mu + s;
                    dirty = false;
                }
                // Zero maps to 0.5, with the lower deviation point at 0.25 and the upper at 0.75.
                if (r < 0) { return (btwn(sdm, 0.25, 0, 0.5, (double)r)); }
                else { return (btwn(0, 0.5, sdp, 0.75, (double)r)); }
            }
        }
    }


    public class mu3DynamicMap : mu2DynamicMap
    {
        protected double sigma3;
        protected double skew;
        protected double gamma;

        protected override void internalAdd(double r)
        {
            base.internalAdd(r);
            sigma3 += (r * r * r);
        }

        protected override void internalRemove(double r)
        {
            base.internalRemove(r);
            sigma3 -= (r * r * r);
        }

        public static mu3DynamicMap operator +(mu3DynamicMap a, mu3DynamicMap b)
        {
            mu3DynamicMap c = new mu3DynamicMap();
            c.n = a.n + b.n;
            c.sigma = a.sigma + b.sigma;
            c.sigma2 = a.sigma2 + b.sigma2;
            c.sigma3 = a.sigma3 + b.sigma3;
            c.dirty = true;
            return c;
        }

        public static mu3DynamicMap operator -(mu3DynamicMap a, mu3DynamicMap b)
        {
            mu3DynamicMap c = new mu3DynamicMap();
            c.n = a.n - b.n;
            c.sigma = a.sigma - b.sigma;
            c.sigma2 = a.sigma2 - b.sigma2;
            c.sigma3 = a.sigma3 - b.sigma3;
            c.dirty = true;
            return c;
        }

        public override double this[double r]
        {
            get
            {
                if (Double.IsNaN(r)) { return Double.NaN; }
                if (dirty == true)
                {
                    if (n < 3) { return (Double.NaN); }
                    mu = sigma / n;
                    double v = ((sigma2/n) - (mu*mu));
                    s = Math.Sqrt(v);
                    // Third central moment from the raw sums, divided by the variance to the power
                    // 1.5.
                    skew = ((sigma3 / n) - (3*(sigma2/n)*mu) + (2*mu*mu*mu))/Math.Exp( Math.Log(v) * 3.0/2.0);
                    gamma = (1.0 / (1.0 + Math.Exp(-skew * 0.25))); 
                    // gamma lies between -0.25 and 0.25 and is 0 for zero skew; skew 4 gives about
                    // 0.116, which moves the end targets to about 0.134 and 0.634.
                    gamma = (gamma - 0.5)*0.50;
                    sdm = mu - s;
                    sdp = mu + s;
                }
                // Splits at the mean rather than at zero, and the mean maps to 0.5.
                if ((double)r < mu) { return (btwn(sdm, 0.25-gamma, mu, 0.5, r)); }
                else { return (btwn(mu, 0.5, sdp, 0.75-gamma, r)); }
            }
        }
    }
}
