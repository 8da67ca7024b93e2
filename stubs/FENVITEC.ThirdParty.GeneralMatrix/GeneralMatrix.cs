// Stand-in for the JAMA port FENVITEC.ThirdParty.GeneralMatrix: the members 045 calls, with the
// work done by MathNet.Numerics.
using MathNet.Numerics.LinearAlgebra;

namespace FENVITEC.ThirdParty.GeneralMatrix
{
    /// <summary>A dense matrix of doubles.</summary>
    public class GeneralMatrix
    {
        private readonly Matrix<double> matrix;

        private GeneralMatrix(Matrix<double> matrix)
        {
            this.matrix = matrix;
        }

        /// <summary>A matrix of the given rows.</summary>
        public GeneralMatrix(double[][] rows)
            : this(Matrix<double>.Build.DenseOfRowArrays(rows))
        {
        }

        /// <summary>A matrix of m rows from values packed by columns.</summary>
        public GeneralMatrix(double[] values, int m)
            : this(Matrix<double>.Build.Dense(m, values.Length / m, values))
        {
        }

        public int RowDimension
        {
            get { return matrix.RowCount; }
        }

        public double GetElement(int i, int j)
        {
            return matrix[i, j];
        }

        /// <summary>The matrix's rows as arrays.</summary>
        public double[][] Array
        {
            get { return matrix.ToRowArrays(); }
        }

        /// <summary>
        /// The solution X of this * X = b: exact for a square matrix, least squares for one with
        /// more rows than columns.
        /// </summary>
        public GeneralMatrix Solve(GeneralMatrix b)
        {
            return new GeneralMatrix(matrix.RowCount == matrix.ColumnCount ? matrix.LU().Solve(b.matrix) : matrix.QR().Solve(b.matrix));
        }

        public EigenvalueDecomposition Eigen()
        {
            return new EigenvalueDecomposition(matrix);
        }

        internal static GeneralMatrix FromMatrix(Matrix<double> matrix)
        {
            return new GeneralMatrix(matrix);
        }
    }

    /// <summary>Eigenvalues (real parts) and eigenvectors (the columns of V) of a square matrix.</summary>
    public class EigenvalueDecomposition
    {
        private readonly MathNet.Numerics.LinearAlgebra.Factorization.Evd<double> evd;

        internal EigenvalueDecomposition(Matrix<double> matrix)
        {
            evd = matrix.Evd();
        }

        public double[] RealEigenvalues
        {
            get
            {
                var values = new double[evd.EigenValues.Count];
                for (int i = 0; i < values.Length; i++)
                    values[i] = evd.EigenValues[i].Real;
                return values;
            }
        }

        public GeneralMatrix GetV()
        {
            return GeneralMatrix.FromMatrix(evd.EigenVectors);
        }
    }
}
