namespace Callemex.Entities.Files
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Callemex.Geometry;

    /// <summary>ContourLine class represents contour line.</summary>
    public class ContourLine
    {
        #region Fields
        private Collection<Point2D> _points;
        private Collection<bool> _faults;
        #endregion Fields

        #region Properties

        /// <summary>Gets or sets the  Contour line height.</summary>
        /// <value>The  Contour line height.</value>
        public double Value { get; set; }

        /// <summary>Gets the points.</summary>
        /// <value>The points.</value>
        public Collection<Point2D> Points
        {
            get { return _points ?? (_points = new Collection<Point2D>()); }
        }

        /// <summary>Gets or sets a value indicating whether this instance is closed.</summary>
        /// <value>Is closed.</value>
        public bool IsClosed { get; set; }

        /// <summary>Gets or sets the level.</summary>
        /// <value>The level.</value>
        public int Level { get; set; }

        /// <summary>Gets or sets the order.</summary>
        /// <value>The order.</value>
        public int Order { get; set; }

        /// <summary>Gets or sets the hachure type.</summary>
        /// <value>The hachure type.</value>
        public int HachureType { get; set; }

        /// <summary>Gets or sets the hachure angle.</summary>
        /// <value>The hachure angle.</value>
        public double HachureAngle { get; set; }

        /// <summary>Gets the points which specify fault attributes.</summary>
        /// <value>The points.</value>
        internal Collection<bool> Faults
        {
            // Internal and created on first read, so it is never null even when no fault flags
            // were loaded.
            get { return _faults ?? (_faults = new Collection<bool>()); }
        }

        /// <summary>Gets or sets visible section indexes.</summary>
        /// <value>Visible section indexes.</value>
        /// <remarks>The contour is split where it is going from visible points to invisible ones, which are due to fault</remarks>
        public IEnumerable<Pair<int, int>> VisibleSectionIndexes
        {
            // Unlike the other collections this has no default, so it is null until the internal
            // setter assigns it.
            get;
            internal set;
        }

        /// <summary>The visible part of the closed contour can start midway and end at some later point - we will wrap around. 
        /// In such cases, x % contour.Points.Count will be required to get correct index into the points collection</summary>
        public IEnumerable<Point2D> GetPointsByIndexes(int startIndex, int endIndex)
        {
            // return empty collection if contour has no points
            if (this.Points.Count == 0)
            {
                // Returning early also avoids the modulo by zero below when the contour has no
                // points.
                yield break;
            }

            // Both indexes are inclusive, and the end may run past Count to wrap a closed contour.
            // With 10 points, 8..12 yields indexes 8, 9, 0, 1, 2. A start greater than the end
            // yields nothing, and a negative index throws because % keeps the sign. Errors appear
            // only when the sequence is enumerated.
            for (int i = startIndex; i <= endIndex; i++)
            {
                yield return this.Points[i % this.Points.Count];
            }
        }

        #endregion Properties
    }
}
