namespace Callemex.Entities
{
    /// <summary>
    /// This is an helper class created to hold the output value of a place holder delegate
    /// </summary>
    internal class IndexRect
    {
        /// <summary>
        /// Bounds are inclusive at both ends; the walks below use &lt;= on MaxRow and MaxColumn.
        /// </summary>
        internal IndexRect(int minRow, int maxRow, int minColumn, int maxColumn)
        {
            MinRow = minRow;
            MaxRow = maxRow;
            MinColumn = minColumn;
            MaxColumn = maxColumn;
        }
        internal int MinRow;
        internal int MaxRow;
        internal int MinColumn;
        internal int MaxColumn;
    }
}
