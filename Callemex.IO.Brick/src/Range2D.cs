namespace Callemex.IO.Brick
{
    /// <summary>
    /// An inclusive range of indexes from Min to Max; a reset range is empty.
    /// </summary>
    internal class Range2D
    {
        public Range2D()
        {
            Reset();
        }

        public int Min { get; set; }

        public int Max { get; set; }

        public bool IsValid
        {
            get { return Min <= Max; }
        }

        public int Length
        {
            get { return IsValid ? Max - Min + 1 : 0; }
        }

        public void Reset()
        {
            Min = 0;
            Max = -1;
        }

        /// <summary>
        /// Extends the range by count indexes past Max.
        /// </summary>
        public static Range2D operator +(Range2D range, int count)
        {
            return new Range2D { Min = range.Min, Max = range.Max + count };
        }
    }
}
