namespace FENVITEC.IP.ImageAnalysis.Data.Statistics
{
    /// <summary>
    /// A 4 x 4 transformation matrix acting on column vectors in homogeneous coordinates; it
    /// starts as the identity.
    /// </summary>
    public class Matrix
    {
        private readonly float[,] elements = { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };

        /// <summary>The product of this matrix and the column vector (x, y, z, w).</summary>
        public float[] VectorMultiply(float[] vector)
        {
            var result = new float[4];
            for (int row = 0; row < 4; row++)
                for (int column = 0; column < 4; column++)
                    result[row] += elements[row, column] * vector[column];
            return result;
        }
    }
}
