using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Callemex.Entities.Files;

using Callemex.Geometry; // for Point2D

namespace Callemex.Entities
{
    /// <summary>
    /// The class allows access to Grid data. It provides facility to access all the data as raw nodes.
    /// The class can be instantiated by calling Grid.GetGridDataAccessor method on a previously instantiated
    /// Grid class. The class is not thread safe and we recommend the use of one instance per thread.
    /// </summary>
    /// <remarks>The class is currently supported for ASCII (.sgf), Classic ASCII (.tgf) and ASCII GSLIB (.dat) files.
    /// The class doesn’t close the file after the use and there may be a situation when there is lock on file until
    /// the grid object is disposed off (GC collects the object from memory).
    /// </remarks>
    internal class GridDataAccessor
    {
        private GridSurface _surface;

        private int _rowBegin;
        private int _rowEnd;
        private int _columnBegin;
        private int _columnEnd;
        private int _rowCount;
        private int _columnCount;

        double _minX, _maxX, _minY, _maxY, _incX, _incY;
        private bool _checkWrite = true;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="grid"></param>
        internal GridDataAccessor(Grid grid)
        {
            _surface = grid.Surface;

            _minX = _surface.Header.MinX;
            _maxX = _surface.Header.MaxX;
            _minY = _surface.Header.MinY;
            _maxY = _surface.Header.MaxY;
            _incX = _surface.Header.IncX;
            _incY = _surface.Header.IncY;

            _rowBegin = 0;
            _rowCount = _surface.Header.RowCount;
            // Begin and end indices are inclusive, so a 10-row grid gives 0..9, and a zero-row
            // grid gives an end of -1, making the loops run zero times.
            _rowEnd = _rowCount - 1;

            _columnBegin = 0;
            _columnCount = _surface.Header.ColumnCount;
            _columnEnd = _columnCount - 1;
        }

        public int RowCount { get { return _rowCount; } }
        public int ColumnCount { get { return _columnCount; } }
        public double MinX { get { return _minX; } }
        public double MaxX { get { return _maxX; } }
        public double MinY { get { return _minY; } }
        public double MaxY { get { return _maxY; } }
        public double IncX { get { return _incX; } }
        public double IncY { get { return _incY; } }
        internal bool CheckWrite { get { return _checkWrite; } }

        /// <summary>
        /// Gets all the nodes of the grid data.
        /// </summary>
        /// <remarks>
        /// If there are the clients that are writing the data via the raw data access function into grid file
        /// then the raw data access will not pick up those values because Surface doesn’t know that some other
        /// client is writing into that file.
        /// </remarks>
        public IEnumerable<GridNode> GetAllRawNodes()
        {
            // This is an iterator: nothing is read until enumeration starts, and the file stays
            // open until enumeration ends or is disposed. Unsaved in-memory values, when present,
            // are the only values yielded; otherwise the file nodes are read.
            if (_surface.IsGridDataDirty)
            {
                var totalIndex = 0;
                foreach (var value in _surface.GetTempGridData())
                {
                    // The surface turns the running flat index into a column and a row, so that
                    // index has to advance once per value.
                    var node = GetLocationFromIndices(_surface.GetColumnFromTotalIndex(totalIndex), _surface.GetRowFromTotalIndex(totalIndex));
                    node.Value = value;
                    totalIndex++;
                    yield return node;
                }
                yield break;
            }
            // Without a file accessor, only the in-memory values, if any, are returned.
            if (_surface.FileAccessor == null)
                yield break;
            else
                using (FileStream fs = new FileStream(_surface.FileAccessor.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    BinaryReader reader = new BinaryReader(fs); // No need to close this as long as we don’t write into the file.
                    // Each node is yielded only after GetNodeLocations has seeked for its column,
                    // so ReadSingle must come after the node is produced. Reading first would pair
                    // the values with the wrong nodes.
                    foreach (var node in GetNodeLocations(reader.BaseStream))
                    {
                        node.Value = reader.ReadSingle();
                        yield return node;
                    }
                }
        }


        /// <summary>
        /// X counts from MinX by column and Y from MaxY by row. The value starts at 0 and the
        /// caller fills it in.
        /// </summary>
        internal GridNode GetLocationFromIndices(int col, int row)
        {
            return new GridNode(new Point2D(GridSurface.GetXFromColumnIndex(col, _minX, _incX),
                GridSurface.GetYFromRowIndex(row, _maxY, _incY)), 0f);
        }

        internal IEnumerable<GridNode> GetNodeLocations(Stream baseStream)
        {
            GridNode xyv = new GridNode(default(Point2D), -1e+35f);
            for (int col = _columnBegin; col <= _columnEnd; col++)
            {
                // The seek happens once per column, and then the rows of that column are read one
                // after another. This means the values are taken column by column, each column's
                // rows in sequence.
                _surface.SeekWithinFile(baseStream, _rowBegin, col);
                _checkWrite = true;
                for (int row = _rowBegin; row <= _rowEnd; row++)
                {
                    xyv = GetLocationFromIndices(col, row);
                    yield return xyv;
                }
            }
        }

        internal Collection<float> GetChunkData(int startIndex, int chunkSize)
        {
            _checkWrite = true;
            return _surface.GetChunkData(startIndex, chunkSize);
        }

        /// <summary>
        /// This walks the same way as the full walk but only over the inclusive rectangle. The
        /// per-column seek skips the rows outside it.
        /// </summary>
        internal IEnumerable<GridNode> GetNodeLocations(Stream baseStream, IndexRect boundingBox)
        {
            GridNode xyv = new GridNode(default(Point2D), -1e+35f);
            for (int col = boundingBox.MinColumn; col <= boundingBox.MaxColumn; col++)
            {
                _surface.SeekWithinFile(baseStream, boundingBox.MinRow, col);
                _checkWrite = true;
                for (int row = boundingBox.MinRow; row <= boundingBox.MaxRow; row++)
                {
                    xyv = GetLocationFromIndices(col, row);
                    yield return xyv;
                }
            }
        }

        /// <summary>
        /// Unlike GetAllRawNodes, this ignores unsaved in-memory values and dereferences
        /// FileAccessor without a null check, so a file accessor must exist.
        /// </summary>
        internal IEnumerable<GridNode> GetAllRawNodesBasedBoundingBox(IndexRect boundingBox)
        {
            using (FileStream fs = new FileStream(_surface.FileAccessor.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                BinaryReader reader = new BinaryReader(fs); // No need to close this as long as we don’t write into the file.
                foreach (var node in GetNodeLocations(reader.BaseStream, boundingBox)) // GetNodeLocation is long enough to seek
                {
                    node.Value = reader.ReadSingle();
                    yield return node;
                }
            }
        }

    }

    /// <summary>
    /// An internal class
    /// </summary>
    internal class GridDataAccessorParameters
    {
        public FileAccess FileAccess { get; set; }
        public DepthType PreferredDepthType { get; set; }
        public bool ReturnNulls { get; set; }
    }
}
