using System;

namespace Callemex.Entities.Files
{
    /// <summary>
    /// Base for a grid file header. Setters in derived headers raise IsDirty only when the stored
    /// value actually changes, so assigning the same value keeps the header clean.
    /// </summary>
    [Serializable]
    public abstract class GridHeader
    {
        private GridFileAccessor _fileAccessor;
        private bool _isDirty;

        #region PROPERTIES

        /// <summary>
        /// The lowest X-coordinate of the grid.
        /// </summary>
        public abstract double MinX { get; internal set; }

        /// <summary>
        /// The lowest Y-coordinate of the grid.
        /// </summary>
        public abstract double MinY { get; internal set; }

        /// <summary>
        /// The highest X-coordinate of the grid. Not used in grid calcutions.
        /// </summary>
        public abstract double MaxX { get; internal set; }

        /// <summary>
        /// The highest Y-coordinate of the grid. Not used in grid calcutions.
        /// </summary>
        public abstract double MaxY { get; internal set; }

        /// <summary>
        /// The lowest data value in the grid.
        /// </summary>
        public abstract float DataMin { get; internal set; }

        /// <summary>
        /// The highest data value in the grid.
        /// </summary>
        public abstract float DataMax { get; internal set; }

        /// <summary>
        /// The minimum data value in the grid to use in color-mapping calculations.
        /// </summary>
        public abstract float ColorBarValueMin { get; set; }

        /// <summary>
        /// The maximum data value in the grid to use in color-mapping calculations.
        /// </summary>
        public abstract float ColorBarValueMax { get; set; }

        /// <summary>
        /// The X-increment of grid.
        /// </summary>
        public abstract double IncX { get; internal set; }

        /// <summary>
        /// How large of a distance each grid node represents along the y-axis.
        /// </summary>
        public abstract double IncY { get; internal set; }

        /// <summary>
        /// The type associated with the grid's data. (e.g. Time, SPZ ... )
        /// </summary>
        public abstract int SeismicTypeId { get; set; }

        /// <summary>
        /// The depth type associated with the grid's data.
        /// </summary>
        public abstract DepthType DepthTypeId { get; set; }

        /// <summary>
        /// The fault polygon set that is associated with the grid.
        /// </summary>
        internal abstract long FaultPolygonSetId { get; set; }

        /// <summary>
        /// The size of the file header.
        /// </summary>
        internal abstract long HeaderByteSize { get; }

        /// <summary>
        /// Label, grid and contour settings are internal and are written into the header as
        /// separate blocks.
        /// </summary>
        internal abstract LabelParameters LabelPmts { get; set; }
        internal abstract GridParameters GridPmts { get; set; }
        internal abstract ContourParameters ContourPmts { get; set; }

        /// <summary>
        /// The number of rows in the grid.
        /// </summary>
        public abstract int RowCount { get; internal set; }

        /// <summary>
        /// The number of columns in the grid.
        /// </summary>
        public abstract int ColumnCount { get; internal set; }

        #endregion // PROPERTIES

        #region METHODS

        /// <summary>
        /// Sets the members of this instance based on the values in the specified GridDefinitionParameters.
        /// </summary>
        /// <param name="gridDefinitionParameters"></param>
        public abstract void SetGridDefinitionParameters(GridDefinitionParameters gridDefinitionParameters);

        #endregion // METHODS

        #region ABSTRACT METHODS

        /// <summary>
        /// Read loads the header from the file at FileAccessor and leaves it clean. Write stores it
        /// back and also clears IsDirty.
        /// </summary>
        internal abstract void Read();
        internal abstract void Write();

        #endregion // ABSTRACT METHODS


        #region INTERNAL_METHODS

        protected GridHeader()
        {
        }

        protected GridHeader(GridFileAccessor fileAccessor)
        {
            _fileAccessor = fileAccessor;
        }

        internal GridFileAccessor FileAccessor
        {
            get { return _fileAccessor; }
            set { _fileAccessor = value; }
        }

        internal bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        /// <summary>
        /// Seeds the range with the opposite extremes so the first value passed to
        /// UpdateMinMaxValue replaces both bounds. If no node is ever accepted, DataMin stays at
        /// 1e+35 and DataMax at -1e+35.
        /// </summary>
        internal void ResetDataMinMax()
        {
            DataMin = 1e+35f;
            DataMax = -1e+35f;
        }

        /// <summary>
        /// Widens DataMin and DataMax to include nodeValue. Call ResetDataMinMax first, or the old
        /// range is kept.
        /// </summary>
        internal void UpdateMinMaxValue(float nodeValue)
        {
            // -1e+35 marks a node with no value, so it must not stretch the range. The check
            // compares exact float equality against the same literal.
            if (nodeValue != -1e+35f)
            {
                DataMax = Math.Max(nodeValue, DataMax);
                DataMin = Math.Min(nodeValue, DataMin);
            }
        }

        #endregion // INTERNAL_METHODS
    }
}
