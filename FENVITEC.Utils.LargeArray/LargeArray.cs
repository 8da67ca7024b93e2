using System;

namespace FENVITEC.Utils.LargeArray
{
    /// <summary>
    /// Stores the samples in blocks of at most BlockSize values, so no single allocation grows
    /// with the curve's length.
    /// </summary>
    public class LargeArray : ILargeArray
    {
        private const int BlockSize = 1 << 20;
        private readonly double[][] blocks;

        public LargeArray(long length)
        {
            if (length < 0)
                throw new ArgumentOutOfRangeException("length");
            Length = length;
            blocks = new double[(length + BlockSize - 1) / BlockSize][];
            for (long i = 0; i < blocks.Length; i++)
                blocks[i] = new double[Math.Min(BlockSize, length - i * BlockSize)];
        }

        public long Length { get; private set; }

        public double this[long index]
        {
            get { return blocks[index / BlockSize][index % BlockSize]; }
            set { blocks[index / BlockSize][index % BlockSize] = value; }
        }
    }
}
