using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.ThirdParty.GeneralMatrix;

namespace FENVITEC.IP.ImageAnalysis.Data.Statistics
{
    /// <summary>
    /// Calculates the best fit of vectors stored as Point3 using various methods.
    /// </summary>
    public static class VectorStatistics
    {
        /// <summary>
        /// Direct mean - Calculates the sum of the given vectors and 
        /// divides each value by the number of vectors.
        /// </summary>
        public static VectorMeanInfo VectorMean(IEnumerable<Point3> points)
        {
            // NaN-free points are summed and counted; points with any NaN component are skipped
            // entirely, so they affect neither the sum nor the divisor.
            Point3 sum = new Point3();
            int count = 0;
            foreach (Point3 point in points)
            {
                if (!float.IsNaN(point.X) && !float.IsNaN(point.Y) && !float.IsNaN(point.Z))
                {
                    sum += point;
                    count ++;
                }
            }

            // R is the length of the resultant before division, so for unit vectors it ranges from
            // 0 up to count. Two identical unit vectors give R = 2.
            double R = sum.GetMagnitude();

            // With no usable points count is zero, and float division leaves NaN or infinity in
            // each component rather than throwing.
            sum.X = sum.X / count;
            sum.Y = sum.Y / count;
            sum.Z = sum.Z / count;

            // Only the direct-mean fields are filled; eigenvalues and kappa are passed as zero, so
            // LN1 and LN2 are not meaningful on this result.
            var info = new VectorMeanInfo(sum, R, count, 0, 0, 0, 0);

            return info;
        }

        /// <summary>
        /// Returns the input vector whose magnitude is the median, not a component-wise median. NaN
        /// points are not filtered here.
        /// </summary>
        public static Point3 VectorMedian(IEnumerable<Point3> points)
        {
            List<KeyValuePair<Point3, double>> magnitudeList = new List<KeyValuePair<Point3, double>>();
            foreach (Point3 point in points)
            {
                magnitudeList.Add(new KeyValuePair<Point3, double>(point, point.GetMagnitude()));
            }
            // Sorting is by magnitude only, so vectors of equal length keep no guaranteed relative
            // order because List.Sort is unstable.
            magnitudeList.Sort(VectorMedianComparer);

            if (magnitudeList.Count > 0)
            {
                // For an even count this takes the upper of the two middle items, e.g. index 2 of
                // 4, with no averaging.
                return magnitudeList[magnitudeList.Count / 2].Key;
            }
            else
            {
                // An empty input yields a default Point3 instead of throwing.
                return new Point3();
            }
        }

        private static int VectorMedianComparer(KeyValuePair<Point3, double> item1, KeyValuePair<Point3, double> item2)
        {
            return item1.Value.CompareTo(item2.Value);
        }

        /// <summary>
        /// Eigenvalue orientation tensor - The principal eigenvector is taken 
        /// as the mean direction. 2D Equilinear Projection
        /// </summary>
        public static VectorMeanInfo EigenMean(IEnumerable<Point3> points)
        {
            // Sums the outer products of all NaN-free points into a symmetric 3x3 orientation
            // tensor.
            int sampleCount;
            double[][] powerMatrix = CalculatePowerMatrix(points, out sampleCount);

            double eigenvalue1;
            // The largest eigenvalue becomes R in the result, so the derived precision and
            // deviation use it in place of the resultant length.
            Point3 PGV1 = GetPrincipalEigenVector(powerMatrix, sampleCount, out eigenvalue1);

            VectorMeanInfo info = new VectorMeanInfo(PGV1, eigenvalue1, sampleCount, 0, 0, 0, 0);
            return info;
        }

        /// <summary>
        /// Calculates the unit power matrix for all three dimensions
        /// </summary>
        /// <remarks>
        /// The power matrix is specifically worked out for the 3D matrix
        /// </remarks>
        public static double[][] CalculatePowerMatrix(IEnumerable<Point3> points, out int sampleCount)
        {
            //Create an empty power matrix
            double[][] powerMatrix = new double[3][];
            // Each row is allocated separately because a jagged array starts with null rows.
            for(int i = 0; i < powerMatrix.Length; i ++)
            {
                powerMatrix[i] = new double[3];
            }

            sampleCount = 0;
            foreach (Point3 point in points)
            {
                // Same NaN filter as VectorMean, so sampleCount matches the number of points in
                // the tensor.
                if (!float.IsNaN(point.X) && !float.IsNaN(point.Y) && !float.IsNaN(point.Z))
                {
                    AddToPowerMatrix(powerMatrix, point);
                    sampleCount++;
                }
            }
            return powerMatrix;
        }

        private static void AddToPowerMatrix(double[][] powerMatrix, Point3 point)
        {
            // Adds the outer product p·pᵀ; the matrix stays symmetric, e.g. (1,0,0) adds 1 only at
            // [0][0].
            powerMatrix[0][0] += Math.Pow(point.X, 2);
            powerMatrix[0][1] += point.X * point.Y;
            powerMatrix[0][2] += point.X * point.Z;
            powerMatrix[1][0] += point.Y * point.X;
            powerMatrix[1][1] += Math.Pow(point.Y, 2);
            powerMatrix[1][2] += point.Y * point.Z;
            powerMatrix[2][0] += point.Z * point.X;
            // Uses Y*Z for [2][1], which equals Z*Y, keeping [1][2] and [2][1] equal.
            powerMatrix[2][1] += point.Y * point.Z;
            powerMatrix[2][2] += Math.Pow(point.Z, 2);
        }

        public static Point3 GetPrincipalEigenVector(double[][] data, int sampleCount, out double max)
        {
            // Create Matrix from Unit Vector Points
            GeneralMatrix matrix = new GeneralMatrix(data);

            // Get eigenvalues and eigenvectors with jama package
            // then the magnitude of the eigenvectors is determined and the
            // prinicpal eigenvalue selected.
            EigenvalueDecomposition eig = matrix.Eigen();

            // Starting at zero means only positive eigenvalues can be selected; an all-zero matrix
            // from empty input selects none.
            max = 0;
            int maxEigenIndex = int.MinValue;
            for (int i = 0; i < eig.RealEigenvalues.Length; i++)
            {
                double eigenValue = eig.RealEigenvalues[i];
                if (eigenValue > max)
                {
                    max = eigenValue;
                    maxEigenIndex = i;
                }
            }

            // int.MinValue marks that no positive eigenvalue was found.
            if (maxEigenIndex != int.MinValue)
            {
                // Column maxEigenIndex of V is the eigenvector. V is fetched three times, once per
                // component.
                return new Point3((float)(eig.GetV().Array[0][maxEigenIndex]), (float)(eig.GetV().Array[1][maxEigenIndex]), (float)(eig.GetV().Array[2][maxEigenIndex]), 1.0f);
            }
            // Callers receive null when no positive eigenvalue exists, and EigenMean passes that
            // on as the mean vector.
            return null;
        }
    }

    /// <summary>
    /// Holder class for Direct Mean method results.
    /// </summary>
    public sealed class VectorMeanInfo
    {
        public VectorMeanInfo(Point3 vectorMean, double r, int numberOfSamplePoints, double eigenValue1, double eigenValue2, double eigenValue3, double clusterCoefficientKappa)
        {
            this.VectorMean = vectorMean;
            this.NumberOfSamplePoints = numberOfSamplePoints;
            this.EigenValue1 = eigenValue1;
            this.EigenValue2 = eigenValue2;
            this.EigenValue3 = eigenValue3;
            this.ClusterCoefficientKappa = clusterCoefficientKappa;
            R = r;
            // Fisher-style precision (N-1)/(N-R). When R equals N, as for identical unit vectors,
            // this divides by zero and gives infinity; integer N of 1 gives zero over a fraction.
            PrecisionParameterK = (numberOfSamplePoints - 1) / (numberOfSamplePoints - R);
            // Angular spread 81/sqrt(k); for k = 81 this is 9 degrees, and infinite k gives zero.
            StandardDeviationDegrees = 81.0 / Math.Sqrt(PrecisionParameterK);
        }

        /// <summary>
        /// Vector Mean
        /// </summary>
        public Point3 VectorMean
        { get; private set; }

        /// <summary>
        /// The magnitude of the vector
        /// </summary>
        public double R
        { get; private set; }

        /// <summary>
        /// The precision parameter for the sample
        /// </summary>
        public double PrecisionParameterK
        { get; private set; }

        /// <summary>
        /// The standard deviation in degrees of the sample
        /// </summary>
        public double StandardDeviationDegrees
        { get; private set; }

        /// <summary>
        /// The ClusterCoefficientKappa from comressional linearity
        /// </summary>
        public double ClusterCoefficientKappa
        { get; private set; }

        /// <summary>
        /// The number of points used in the calculation
        /// </summary>
        public int NumberOfSamplePoints
        { get; private set; }

        /// <summary>
        /// EigenValue1
        /// </summary>
        public double EigenValue1
        { get; private set; }

        /// <summary>
        /// EigenValue2
        /// </summary>
        public double EigenValue2
        { get; private set; }

        /// <summary>
        /// EigenValue3
        /// </summary>
        public double EigenValue3
        { get; private set; }

        /// <summary>
        /// The L/N ratio
        /// </summary>
        public double LN1
        {
            get
            {
                // Zero when built by VectorMean or EigenMean, since both pass zero for
                // EigenValue2, giving NaN.
                return EigenValue1 / EigenValue2;
            }
        }

        /// <summary>
        /// The N/S ratio
        /// </summary>
        public double LN2
        {
            get
            {
                // Likewise yields NaN with the zero eigenvalues those methods pass.
                return EigenValue2 / EigenValue3;
            }
        }
    }
}
