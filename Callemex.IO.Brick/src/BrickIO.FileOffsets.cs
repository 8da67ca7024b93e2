namespace Callemex.IO.Brick
{
    /// <summary>
    /// The file offsets of bricks by column. The plain layout stores the columns one after the
    /// other from _offset, each column holding all of its Z bricks; BrickIONoScale overrides both
    /// with its column index table.
    /// </summary>
    public partial class BrickIO
    {
        /// <summary>
        /// Gives the offset where the brick is stored.
        /// </summary>
        internal virtual long GetFileOffset(int columnIndex, int brickIndexInColumn)
        {
            return CalculateFileOffset(columnIndex, brickIndexInColumn);
        }

        /// <summary>
        /// Gives the offset where the brick belongs when it is written.
        /// </summary>
        internal virtual long CalculateFileOffset(int columnIndex, int brickIndexInColumn)
        {
            return _offset + ((long)columnIndex * _header.NumBricksInDimZ(0) + brickIndexInColumn) * GetBrickSize();
        }
    }
}
