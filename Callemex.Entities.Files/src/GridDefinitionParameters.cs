using System;
using System.Data;

namespace Callemex.Entities.Files
{
    /// <summary>
    /// Defines the parameters for defining various components of a grid definition:
    /// - corner points
    /// - row count
    /// - column count
    /// - x inctrement
    /// - y increment
    /// </summary>
    public class GridDefinitionParameters
    {
        /// <summary>
        /// Instantiate the parameters of a grid definition using the minimum and maximum extents along with
        /// increment value for each coordinate system.
        /// </summary>
        /// <param name="minX">The min x-value in world coordinates</param>
        /// <param name="minY">The min y-value in world coordinates</param>
        /// <param name="maxX">The max x-valje in world coordinates</param>
        /// <param name="maxY">The max y-value in world coordinates</param>
        /// <param name="incX">The spacing in x axis for the grid</param>
        /// <param name="incY">The space in the y axis</param>
        /// <example>
        /// The following example instantiates grid definition parameters.  Using the parameters, the class
        /// calculates two other components of the grid definition based solely on the consistent spacing:
        /// - Row Count = (MaxY - MinY) / IncY + 1
        /// - Column Count = (MaxX - MinX) / IncX + 1
        /// 
        ///<code>
        ///GridDefinitionParameters definitionParameters = new GridDefinitionParameters(420000, 1100000, 430000, 1200000, 50.0, 50.0);
        /// double expectedColumnCount = 201;
        /// double expectedRowCount = 2001;
        /// Assert.AreEqual(expectedColumnCount, definitionParameters.ColumnCount);
        /// Assert.AreEqual(expectedRowCount, definitionParameters.RowCount);
        /// </code>
        /// </example>
        public GridDefinitionParameters(double minX, double minY, double maxX, double maxY, double incX, double incY)
        {
            // Equal extents are rejected as well, so each axis spans a positive width.
            if (minX >= maxX)
            {
                throw new ArgumentException(Properties.Resources.MinXBiggerThanMaxXMessage);
            }
            if (minY >= maxY)
            {
                throw new ArgumentException(Properties.Resources.MinYBiggerThanMaxYMessage);
            }
            // The increment may equal the full span, which gives a count of 2; a zero or negative
            // increment is not caught here and is left to CalculateCount.
            if (incX > (maxX - minX))
            {
                throw new ArgumentException(Properties.Resources.IncXTooLargeMessage);
            }
            if (incY > (maxY - minY))
            {
                throw new ArgumentException(Properties.Resources.IncYTooLargeMessage);
            }

            MinX = minX;
            MinY = minY;
            MaxX = maxX;
            MaxY = maxY;
            IncX = incX;
            IncY = incY;
            RowCount = CalculateCount(MinY, MaxY, IncY);
            ColumnCount = CalculateCount(MinX, MaxX, IncX);
        }

        /// <summary>
        /// Rounds so that spans that are not exact multiples still snap to a whole number of
        /// intervals: (10000 - 0) / 3000 = 3.33 rounds to 3, giving 4 nodes. The resulting max node
        /// may therefore differ from maxVal. A negative increment yields a count below 1.
        /// </summary>
        internal static int CalculateCount(double minVal, double maxVal, double inc)
        {
            // A zero increment would divide by zero and give Infinity, which cannot become a
            // sensible count.
            if (inc == 0) throw new ConstraintException(Properties.Resources.GridIncrementZero);
            return (int)Math.Round((maxVal - minVal) / inc) + 1;
        }

        /// <summary>
        /// This constructors accepts and validates the parameters for the constructor. 
        /// </summary>
        /// <param name="minX">The min x-value in world coordinates</param>
        /// <param name="minY">The min y-value in world coordinates</param>
        /// <param name="maxX">The max x-valje in world coordinates</param>
        /// <param name="maxY">The max y-value in world coordinates</param>
        /// <param name="rowCount">Number of rows in the grid</param>
        /// <param name="columnCount">Number of columns in the grid</param>
        /// <example>
        /// The following example instantiates grid definition parameters, and calculates the incremental values
        /// along each axis from the extents and the row and column counts.
        /// // Since only the row and column count are set in the instance (incX != incY)
        ///<code>
        ///GridDefinitionParameters definitionParameters = new GridDefinitionParameters(420000, 1100000, 430000, 1200000, 301, 201);
        /// double expectedIncX = 50;
        /// double expectedIncY = 333.33;
        /// Assert.AreEqual(201, definitionParameters.ColumnCount);
        /// Assert.AreEqual(301, definitionParameters.RowCount);
        /// Assert.AreEqual(expectedIncX, definitionParameters.IncX);
        /// Assert.AreEqual(expectedIncY, definitionParameters.IncY, 0.01);
        /// </code>
        /// </example>
        public GridDefinitionParameters(double minX, double minY, double maxX, double maxY, int rowCount, int columnCount)
        {
            if (minX >= maxX)
            {
                throw new ArgumentException(Properties.Resources.MinXBiggerThanMaxXMessage);
            }
            if (minY >= maxY)
            {
                throw new ArgumentException(Properties.Resources.MinYBiggerThanMaxYMessage);
            }
            // At least two rows are needed, since the increment divides by RowCount - 1.
            if (rowCount < 2)
            {
                throw new ArgumentException(Properties.Resources.RowCountTooSmallMessage);
            }
            if (columnCount < 2)
            {
                throw new ArgumentException(Properties.Resources.ColumnTooSmallMessage);
            }
            
            this.MinX = minX;
            this.MinY = minY;
            this.MaxX = maxX;
            this.MaxY = maxY;
            this.RowCount = rowCount;
            this.ColumnCount = columnCount;
            // Spacing is chosen to fit the counts exactly: (430000 - 420000) / (201 - 1) = 50.
            this.IncX = (this. MaxX - this.MinX) / (ColumnCount -1);
            this.IncY = (this.MaxY - this.MinY) / (RowCount - 1);
        }

        /// <summary>
        /// This constructor defines the Maxx and MaxY for a grid using the other four parameters. The X and Y
        /// values refresent world coordinate values.
        /// </summary>
        /// <param name="minX">The min x-value in world coordinates</param>
        /// <param name="minY">The min y-value in world coordinates</param>
        /// <param name="incX">The spacing in x axis for the grid</param>
        /// <param name="incY">The space in the y axis</param>
        /// <param name="rowCount">Number of rows in the grid</param>
        /// <param name="columnCount">Number of columns in the grid</param>
        /// <example>
        /// The following example instantiates grid definition parameters, based on minX, minY, rowCount, colCount,
        /// incX and incY. The parameters yield the calculated maxX and maxY values shown
        ///<code>
        /// double expectedMaxX = 430000;
        /// double expectedMaxY = 1200000;
        /// GridDefinitionParameters definitionParameters = new GridDefinitionParameters(420000, 1100000, 2001, 201, 50.0, 50.0);
        /// Assert.AreEqual(expectedMaxY, definitionParameters.MaxY);
        /// Assert.AreEqual(expectedMaxX, definitionParameters.MaxX);
        /// </code>
        /// </example>
        public GridDefinitionParameters(double minX, double minY, int rowCount, int columnCount, double incX, double incY)
        {
            // Unlike the extents constructor, non-positive increments are rejected here because
            // they would put MaxX at or below MinX.
            if (incX <= 0)
            {
                throw new ArgumentException(Properties.Resources.IncXTooSmallMaxXMessage);
            }
            if (incY <= 0)
            {
                throw new ArgumentException(Properties.Resources.IncYTooSmallMaxXMessage);
            }
            if (rowCount < 2)
            {
                throw new ArgumentException(Properties.Resources.RowCountTooSmallMessage);
            }
            if (columnCount < 2)
            {
                throw new ArgumentException(Properties.Resources.ColumnTooSmallMessage);
            }

            // NaN is checked explicitly because it would otherwise pass through and make MaxX and
            // MaxY NaN.
            if (Double.IsNaN(minX))
            {
                throw new ArgumentException(Callemex.Properties.Resources.MinXIsInvalid);
            }

            if (Double.IsNaN(minY))
            {
                throw new ArgumentException(Callemex.Properties.Resources.MinYIsInvalid);
            }

            this.MinX = minX;
            this.MinY = minY;
            this.RowCount = rowCount;
            this.ColumnCount = columnCount;
            this.IncX = incX;
            this.IncY = incY;
            // For example, 420000 + 50 * (201 - 1) = 430000.
            this.MaxX = this.MinX + (this.IncX * (columnCount - 1));
            this.MaxY = this.MinY + (this.IncY * (rowCount - 1));
        }

        internal double MinX { get; private set; }

        internal double MinY { get; private set; }

        internal double MaxX { get; private set; }

        internal double MaxY { get; private set; }

        internal double IncX { get; private set; }

        internal double IncY { get; private set; }

        internal int ColumnCount { get; private set; }

        internal int RowCount { get; private set; }

        /// <summary>
        /// Returns true if the grid parameters are the same or false if they are different.
        /// </summary>
        /// <param name="obj">An instance of a GridDefinitionParameters type.</param>
        /// <returns>True if the objects are the same, false otherwise</returns>
        public override bool Equals(object obj)
        {

            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            GridDefinitionParameters target = (GridDefinitionParameters)obj;
            // Exact floating-point comparison is used, so grids whose derived increments or maxima
            // differ only by rounding are not equal.
            return ((MinX == target.MinX) && (MinY == target.MinY) && (RowCount == target.RowCount) &&
                   (ColumnCount == target.ColumnCount) && (IncX == target.IncX) && (IncY == target.IncY) &&
                   (MaxX == target.MaxX) && (MaxY == target.MaxY));
        }

        /// <summary>
        /// Returns hashcode for coordinates and dimensions defined in this instance.
        /// </summary>
        /// <returns>A int32 representing the hash of the object</returns>
        public override int GetHashCode()
        {
            // Uses the same eight fields as Equals, so equal instances hash equally.
            int hashCode = MinX.GetHashCode() ^ MinY.GetHashCode() ^ IncX.GetHashCode() ^ IncY.GetHashCode() ^
                           MaxX.GetHashCode() ^ MaxY.GetHashCode() ^ RowCount.GetHashCode() ^
                           ColumnCount.GetHashCode();
            return hashCode;
        }
    }
}
