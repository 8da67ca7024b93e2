namespace Callemex.Geometry
{
    using System;
    using System.Globalization;
    using Callemex.Properties;

    /// <summary>
    /// Represents a rectangle.
    /// </summary>
    [Serializable]
    public class Rectangle : IEquatable<Rectangle>
    {
        /// <summary>
        /// Fallback value when <see cref="UseNonzeroMinimumDimensions"/> is set.
        /// </summary>
        public const double NonzeroMinimumDimension = 0.001;
        private double _width;
        private double _height;

        /// <summary>
        /// Initializes a new instance of the <see cref="Rectangle"/> class.
        /// </summary>
        public Rectangle()
        {
            Width = 1;
            Height = 1;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rectangle"/> class.
        /// </summary>
        /// <param name="x">The top left corner.</param>
        /// <param name="y">The bottom left corner.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height</param>
        public Rectangle(double x, double y, double width, double height)
        {
            if (!IsValidDistance(width))
            {
                throw new ArgumentException(ResourcesCallemexBasics.NegativeDistance, "width");
            }

            if (!IsValidDistance(height))
            {
                throw new ArgumentException(ResourcesCallemexBasics.NegativeDistance, "height");
            }

            Width = width;
            Height = height;
            X = x;
            Y = y;
        }

        /// <summary>
        /// Gets or sets whether to use nonzero minimum dimensions rather than throwing exceptions when width or height is not positive.
        /// </summary>
        public bool UseNonzeroMinimumDimensions { get; set; }

        internal double ZeroFallbackValue
        {
            get
            {
                if (!UseNonzeroMinimumDimensions)
                {
                    // Use default behavior where we throw exceptions
                    return 0;
                }

                return NonzeroMinimumDimension;
            }
        }

        /// <summary>
        /// Gets or sets left corner.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets bottom corner.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public double Width
        {
            get
            {
                return _width;
            }

            set
            {
                _width = GetDistance(value, ZeroFallbackValue);
            }
        }

        internal static double GetDistance(double inputDistance, double zeroFallbackValue)
        {
            if (!IsValidDistance(inputDistance))
            {
                if (IsValidDistance(zeroFallbackValue))
                {
                    return zeroFallbackValue;
                }

                throw new InvalidOperationException(ResourcesCallemexBasics.NegativeDistance);
            }

            return inputDistance;
        }

        internal static bool IsValidDistance(double distance)
        {
            return distance > 0;
        }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public double Height
        {
            get
            {
                return _height;
            }

            set
            {
                _height = GetDistance(value, ZeroFallbackValue);
            }
        }

        /// <summary>
        /// Gets left corner.
        /// </summary>
        public double MinX
        {
            get
            {
                return X;
            }
        }

        /// <summary>
        /// Gets right corner.
        /// </summary>
        public double MaxX
        {
            get
            {
                return X + Width;
            }
        }

        /// <summary>
        /// Gets bottom corner.
        /// </summary>
        public double MinY
        {
            get
            {
                return Y;
            }
        }

        /// <summary>
        /// Gets top corner.
        /// </summary>
        public double MaxY
        {
            get
            {
                return Y + Height;
            }
        }

        /// <summary>
        /// Gets the bounding rectangle.
        /// </summary>
        /// <param name="xMin">The min x value.</param>
        /// <param name="xMax">The max x value.</param>
        /// <param name="yMin">The min y value.</param>
        /// <param name="yMax">The max y value.</param>
        /// <returns>A bounding rectangle.</returns>
        public static Rectangle GetMinMaxRectangle(double xMin, double xMax, double yMin, double yMax)
        {
            return new Rectangle(xMin, yMin, xMax - xMin, yMax - yMin);
        }

        #region Overidden methods
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentUICulture, "Min X: {0}, Max X: {1}, Min Y: {2}, Max Y: {3}", this.MinX, this.MaxX, this.MinY, this.MaxY);
        }

        /// <summary>
        /// Equals the rectangle1 from rectangle2.
        /// </summary>
        /// <param name="rectangle1">The rectangle1.</param>
        /// <param name="rectangle2">The rectangle2.</param>
        /// <returns>A value indicating whether the rectangles are equal.</returns>
        public static bool operator ==(Rectangle rectangle1, Rectangle rectangle2)
        {
            if (ReferenceEquals(rectangle2, null) && !ReferenceEquals(rectangle1, null))
            {
                return false;
            }

            if (ReferenceEquals(rectangle1, null))
            {
                return ReferenceEquals(rectangle2, null);
            }

            return rectangle1.Equals(rectangle2);
        }

        /// <summary>
        /// Does not equals the rectangle1 from rectangle2.
        /// </summary>
        /// <param name="rectangle1">The rectangle1.</param>
        /// <param name="rectangle2">The rectangle2.</param>
        /// <returns>A value indicating whether the rectangles are not equal.</returns>
        public static bool operator !=(Rectangle rectangle1, Rectangle rectangle2)
        {
            if (ReferenceEquals(rectangle2, null) && !ReferenceEquals(rectangle1, null))
            {
                return true;
            }

            if (ReferenceEquals(rectangle1, null))
            {
                return !ReferenceEquals(rectangle2, null);
            }

            return !rectangle1.Equals(rectangle2);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns>
        /// A value indicating whether the rectangles are equal.
        /// </returns>
        public override bool Equals(object obj)
        {
            Rectangle other = obj as Rectangle;
            return Equals(other);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures such as a hash table.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            var min = new Point2D(MinX, MinY);
            var max = new Point2D(MaxX, MaxY);
            return min.GetHashCode() ^ ((MaxX - MinX).GetHashCode() ^ max.GetHashCode());
        }

        /// <summary>
        /// Updates the bounds.
        /// </summary>
        /// <param name="point">The point.</param>
        public void UpdateBounds(Point2D point)
        {
            UpdateBounds(this, point);
        }

        internal static void UpdateBounds(Rectangle rectangle, Point2D point)
        {
            var minX = Math.Min(rectangle.MinX, point.X);
            var minY = Math.Min(rectangle.MinY, point.Y);
            var maxX = Math.Max(rectangle.MaxX, point.X);
            var maxY = Math.Max(rectangle.MaxY, point.Y);

            rectangle.Width = maxX - minX;
            rectangle.Height = maxY - minY;
            rectangle.X = minX;
            rectangle.Y = minY;
        }

        /// <summary>
        /// Equals the specified object.
        /// </summary>
        /// <param name="other">The other.</param>
        public bool Equals(Rectangle other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (this.MinX.Equals(other.MinX))
            {
                if (this.MinY.Equals(other.MinY))
                {
                    if (this.MaxX.Equals(other.MaxX))
                    {
                        return this.MaxY.Equals(other.MaxY);
                    }
                }
            }

            return false;
        }
        #endregion
    }
}
