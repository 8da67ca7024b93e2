using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Callemex.Entities.Files.Properties;
using Callemex.Geometry;
using System.Linq;

namespace Callemex.Entities.Files
{
    /// <summary>
    /// Base for grid surfaces stored as a header followed by 4-byte float node values; subclasses
    /// supply loading and saving, and edits go through a temporary file.
    /// </summary>
    [Serializable]
    public abstract class GridSurface
    {
        private GridFileAccessor _fileAccessor;
        private string _TempFilePath;
        internal GridHeader _gridHeader;
        private bool _isGridDataDirty;

        internal abstract void SetGridData(IEnumerable<float?> gridData);
        internal abstract void SaveGridToFile(string filePath);
        internal abstract void SaveModifiedGridToFile();
        internal abstract IEnumerable<float> GetTempGridData();

        protected GridSurface()
        {

        }

        protected GridSurface(string filePath)
        {
            FileAccessor = new GridFileAccessor(filePath);
        }

        public GridFileAccessor FileAccessor
        {
            get { return _fileAccessor; }
            protected set { _fileAccessor = value; }
        }
 
        internal string TempFilePath
        {
            get { return _TempFilePath; }
            set { _TempFilePath = value; }
        }

        public virtual GridHeader Header
        {
            get { return _gridHeader; }
            protected set { _gridHeader = value; }
        }

        internal bool IsGridDataDirty
        {
            get
            {
                return _isGridDataDirty;
            }
            set
            {
                _isGridDataDirty = value;
            }
        }

        public Box BoundingBox
        {
            get
            {
                return Header.GridPmts.BoundingBox;
            }
        }

        /// <summary>
        /// Determines if the depth conversion needs to be applied.
        /// The grid depth types are Reference (-1) and TVDRefBelow (-2).
        /// The seismic depth types are TVSS (3) and TVD (4).
        /// If the grids depth type is different than the seismic then it needs conversion.
        /// </summary>
        /// <param name="depthType">The depth type of the seismic.</param>
        /// <returns><code>True</code> if the grid needs conversion; otherwise <code>false</code>.</returns>
        internal bool NeedsDepthConversion(DepthType depthType)
        {
            DepthType gridDepthType = Header.DepthTypeId;

            // Only a header with SeismicTypeId 1 takes part in depth conversion; a matching depth
            // type never needs it.
            if (Header.SeismicTypeId != 1 || gridDepthType == depthType)
                return false;

            // Only Reference (-1) and TVDRefBelow (-2) grids can be converted, and every other grid depth
            // type throws. DepthType names neither, so the stored values are compared.
            if ((int)gridDepthType == -1 || (int)gridDepthType == -2)
                return true;

            throw new NotImplementedException(Resources.InvalidDepthConversionToSubseaOrTVDSeismic);
        }

        /// <summary>
        /// Makes direct stream seek based on row and diminsion.
        /// </summary>
        /// <param name="baseStream">The file stream to write to</param>
        /// <param name="row">Y index of the grid.</param>
        /// <param name="column">X index of the grid.</param>
        internal void SeekWithinFile(Stream baseStream, int row, int column)
        {
            // Row count is passed with isColumn false, so the offset is column * RowCount + row:
            // the file stores nodes column by column.
            long offset = GetByteOffset(row, column, Header.RowCount, false);
            baseStream.Seek(offset, SeekOrigin.Begin);
        }

        /// <summary>
        /// Saves the new changes in the header to the file with little overhead by doing direct stream seek.
        /// </summary>
        internal void SaveHeaderChanges()
        {
            Header.Write();
        }

        /// <summary>
        /// Gets the byte offset of the grid value beginning from the Data Offset found in the header.
        /// Since grids are saved as floats or 4 bytes.
        /// </summary>
        /// <param name="index">The index of the value with respect to all the values of the grid.</param>
        /// <returns>The byte offset in which the value starts in the file.</returns>
        internal long GetByteOffset(long index)
        {
            // Example: with a 100-byte header, index 5 starts at 100 + 5 * 4 = 120.
            return Header.HeaderByteSize + (index * sizeof(float));
        }

        /// <summary>
        /// Gets the byte offset of the node value beginning from the Data Offset found in the header.
        /// Since grids are saved as floats or 4 bytes.
        /// </summary>
        /// <param name="row">Grid node's row index to find offset.</param>
        /// <param name="column">Gridnode's column index to find offset.</param>
        /// <param name="rowOrColumnCount">The row or column count of the grid.</param>
        /// <param name="isColumn">If the row/column count is of the column.</param>
        /// <returns>The Byte position of the value at row and column index.</returns>
        internal long GetByteOffset(int row, int column, int rowOrColumnCount, bool isColumn)
        {
            return GetByteOffset(
                GetFileIndexOfNode(row, column, rowOrColumnCount, isColumn));
        }

        /// <summary>
        /// Calculates the index of the node at row and column.
        /// </summary>
        /// <param name="row">The row index of the node.</param>
        /// <param name="column">The column index of the node.</param>
        /// <param name="rowOrColumnCount">The row or column count of the grid.</param>
        /// <param name="isRowMajor">The method of indexing, if row or column major.</param>
        /// <returns>The index of the node.</returns>
        internal static long GetIndexNoChecking(int row, int column, int rowOrColumnCount, bool isRowMajor)
        {
            // Example: row 2, column 3 with a count of 10 gives 2 * 10 + 3 = 23 when row major and
            // 3 * 10 + 2 = 32 when column major.
            if (isRowMajor)
            {
                return row * rowOrColumnCount + column;
            }
            else
            {
                return column * rowOrColumnCount + row;
            }
        }

        /// <summary>
        /// Checks if the values are valid, can be used by all the styles of grid property retrivals
        /// This is finds the correct node index to get the value out of array / file.
        /// </summary>
        /// <param name="row">The row index of the grid node</param>
        /// <param name="column">The column index of the grid node</param>
        internal void CheckDimensionsValid(int row, int column)
        {
            // Bounds come from the header's own counts, not from rowOrColumnCount, so the two must
            // agree.
            if (row < 0 || Header.RowCount <= row)
            {
                throw new InvalidDataException(Resources.YOutsideGridYRange);
            }
            if (column < 0 || Header.ColumnCount <= column)
            {
                throw new InvalidDataException(Resources.XOutsideGridXRange);
            }
        }

        /// <summary>
        /// Finds the correct node index to get the value out of array \ file
        /// </summary>
        /// <param name="row">The row index of the node.</param>
        /// <param name="column">The column index of the node.</param>
        /// <param name="rowOrColumnCount">The row or column count of the grid.</param>
        /// <param name="isColumn">The method of indexing, if row or column major. (Based on Header.GridPmts[IsColumn])</param>
        /// <returns>The file index of the node.</returns>
        internal long GetFileIndexOfNode(int row, int column, int rowOrColumnCount, bool isColumn)
        {
            CheckDimensionsValid(row, column);
            return GetIndexNoChecking(row, column, rowOrColumnCount, isColumn);
        }

        /// <summary>
        /// Gets the its X coordinate based on its column index and begining x and x increment.
        /// </summary>
        /// <param name="columnIndex">The index in column direction.</param>
        /// <param name="minX">The beginning x coordinate.</param>
        /// <param name="incX">The x increment.</param>
        /// <returns>The x coordinate.</returns>
        internal static double GetXFromColumnIndex(int columnIndex, double minX, double incX)
        {
            return minX + columnIndex * incX;
        }

        /// <summary>
        /// Gets the its Y coordinate based on its row index and begining y and y increment.
        /// </summary>
        /// <param name="rowIndex">The index in the row direction.</param>
        /// <param name="maxY">The beginning y coordinate.</param>
        /// <param name="incY">The y increment.</param>
        /// <returns>The y coordinate.</returns>
        internal static double GetYFromRowIndex(int rowIndex, double maxY, double incY)
        {
            // Rows count down from maxY, so row 0 is the top edge; with maxY 1000 and incY 25, row
            // 4 is y 900.
            return maxY - rowIndex * incY;
        }

        /// <summary>
        /// Gets the column (in the x direction) from the node index
        /// </summary>
        /// <param name="totalIndex">The total oneDimInteger index of the grid node.</param>
        /// <returns>The column (in X direction) that the node belongs to.</returns>
        internal int GetColumnFromTotalIndex(int totalIndex)
        {
            // RowCount is the divisor below, so a zero count throws instead of dividing by zero.
            if (Header.RowCount == 0)
            {
                throw new InvalidDataException(Resources.InvalidGridRowCount);
            }

            // This assumes column-major order: with 10 rows, index 23 is column 2.
            return totalIndex / Header.RowCount;
        }
        
        /// <summary>
        /// Gets the row (in the Y direction) from the node index
        /// </summary>
        /// <param name="totalIndex">The total oneDimInteger index of the grid node.</param>
        /// <returns>The row (in Y direction) that the node belongs to.</returns>
        internal int GetRowFromTotalIndex(int totalIndex)
        {
            if (Header.RowCount == 0)
            {
                throw new InvalidDataException(Resources.InvalidGridRowCount);
            }

            // With 10 rows, index 23 is row 3.
            return totalIndex % Header.RowCount;
        }

        /// <summary>
        /// Gets the row index of the node based on the y and maxY and y increment.
        /// </summary>
        /// <param name="y">The y coordinate.</param>
        /// <param name="maxY">The maximum y coordinate (beginning y).</param>
        /// <param name="incY">The y increment per node.</param>
        /// <returns>The row index.</returns>
        internal static int GetRowIndexFromY(double y, double maxY, double incY)
        {
            // Rounds to the nearest row; with maxY 1000 and incY 25, y 962 gives 1.52, so row 2.
            return (int)Math.Round((maxY - y) / incY);
        }

        /// <summary>
        /// Gets the row node index anticlock wise above the y coordinate.
        /// </summary>
        /// <param name="y">The y coordinate.</param>
        /// <param name="maxY">The beginning y coordinate.</param>
        /// <param name="incY">The y increment per node.</param>
        /// <returns>The row index.</returns>
        internal static int GetRowIndexBelowY(double y, double maxY, double incY)
        {
            // Ceiling picks the next row downward, toward smaller y; y 962 gives row 2.
            return (int)Math.Ceiling((maxY - y) / incY);
        }

        /// <summary>
        /// Gets the row node index clock wise below the y coordinate.
        /// </summary>
        /// <param name="y">The y coordinate.</param>
        /// <param name="maxY">The beginning y.</param>
        /// <param name="incY">The y incremenet per node.</param>
        /// <returns>The row index.</returns>
        internal static int GetRowIndexAboveY(double y, double maxY, double incY)
        {
            // Floor picks the row upward, toward larger y; y 962 gives row 1.
            return (int)Math.Floor((maxY - y) / incY);
        }

        /// <summary>
        /// Gets the column index of the node based on the x and beginning x and x increment.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        /// <param name="minX">The beginning x coordinate.</param>
        /// <param name="incX">The x increment per node.</param>
        /// <returns>The column index.</returns>
        internal static int GetColumnIndexFromX(double x, double minX, double incX)
        {
            // With minX 0 and incX 25, x 38 gives 1.52, so column 2.
            return (int)Math.Round((x - minX) / incX);
        }

        /// <summary>
        /// Ceiling picks the column at or to the right of x; x 38 gives column 3 when incX is 25.
        /// </summary>
        internal static int GetColumnIndexRightX(double x, double minX, double incX)
        {
            return (int)Math.Ceiling((x - minX) / incX);
        }

        /// <summary>
        /// Floor picks the column at or to the left of x; x 38 gives column 1 when incX is 25.
        /// </summary>
        internal static int GetColumnIndexLeftX(double x, double minX, double incX)
        {
            return (int)Math.Floor((x - minX) / incX);
        }

        internal void SetGridFilePath(string gridFilePath)
        {
            FileAccessor = new GridFileAccessor(gridFilePath);
            // The header writes through the same accessor, so both must point at the new path.
            Header.FileAccessor = FileAccessor;
        }

        /// <summary>
        /// Retreives a chunk of data from file.
        /// </summary>
        /// <param name="startIndex">The index at which to start reading the file.</param>
        /// <param name="chunkSize">The size of data in node counts to read.</param>
        /// <returns>An array of gridnode (float type) values.</returns>
        internal Collection<float> GetChunkData(int startIndex, int chunkSize)
        {
            // chunkSize is in nodes, not bytes.
            var floatArray = new float[chunkSize];

            // ReadWrite sharing lets the file be read while another stream has it open for
            // writing.
            using (var fileStream = new FileStream(FileAccessor.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                int numOfBytesInChunk = chunkSize * sizeof(float);
                byte[] buffer = new byte[numOfBytesInChunk];

                // Row and column are worked out from a column-major index, then turned back into
                // that index by the seek.
                int row = GetRowFromTotalIndex(startIndex);
                int column = GetColumnFromTotalIndex(startIndex);
                SeekWithinFile(fileStream, row, column);
                int bytesRead = fileStream.Read(buffer, 0, numOfBytesInChunk);

                // On a new grid, the bytes read may change.
                // Cordoning the storedFileArray is essential!
                if (bytesRead < numOfBytesInChunk)
                {
                    numOfBytesInChunk = bytesRead;
                    // A trailing partial float is dropped by the integer division, and only whole
                    // floats are copied.
                    floatArray = new float[bytesRead / 4];
                }
                Buffer.BlockCopy(buffer, 0, floatArray, 0, numOfBytesInChunk);
            }

            return new Collection<float>(floatArray);
        }

        /// <summary>
        /// Writes a chunk of data to the temporary file.
        /// </summary>
        /// <param name="floatArray">The chunk of data.</param>
        internal void WriteChunkData(float[] floatArray)
        {
            int numOfBytesInChunk = floatArray.Length * sizeof(float);
            byte[] buffer = new byte[numOfBytesInChunk];
            Buffer.BlockCopy(floatArray, 0, buffer, 0, buffer.Length);

            // Append mode creates the file if it is missing and only allows writes at the end, so
            // chunks must arrive in file order.
            using (var fileStream = new FileStream(TempFilePath, FileMode.Append))
            {
                fileStream.Seek(0, SeekOrigin.End);
                fileStream.Write(buffer, 0, numOfBytesInChunk);
            }
        }

        /// <summary>
        /// Appends grid data to temporary grid file with little overhead by doing direct stream seek.
        /// </summary>
        /// <param name="gridData"></param>
        internal void AppendGridDataToTemporaryFile(Collection<float> gridData)
        {
            //TempFilePath; must be set before calling this method.
            if(!File.Exists(TempFilePath))
            {//If the grid file has not been written before, write the grid to temp location.
                // This also repoints FileAccessor at the temporary file.
                WriteGridHeader();
            }
            var floatArray = ConvertFloatCollectionToFloatArrayWithCallemexNull(gridData);
            WriteChunkData(floatArray);
        }

        /// <summary>
        /// Converts the grid values to an array, replacing NaN values with the grid null value.
        /// </summary>
        /// <param name="gridData">The grid values.</param>
        /// <returns>The array of grid values.</returns>
        internal static float[] ConvertFloatCollectionToFloatArrayWithCallemexNull(Collection<float> gridData)
        {
            var floatArray = new float[gridData.Count];
            for (int i = 0; i < gridData.Count; i++)
            {
                if (float.IsNaN(gridData[i]))
                {
                    // NaN stands for a missing node and is stored as the grid null value -1e+35.
                    floatArray[i] = -1e+35f;
                }
                else
                {
                    floatArray[i] = gridData[i];
                }
            }
            return floatArray;
        }

        /// <summary>
        /// Writes the grid header to the file.
        /// Sets the file path information in the file accessor.
        /// </summary>
        internal void WriteGridHeader()
        {
            // The accessor moves to the temporary path before the header writes, so the header
            // lands in the temporary file.
            SetGridFilePath(TempFilePath);
            Header.Write();
        }

        /// <summary>
        /// Simply changes the file name and grid accessor.
        /// The files have been modified and are in the right place.
        /// </summary>
        /// <param name="filePath">The name with path of the file to rename it to.</param>
        internal void SaveModifiedGridToFile(string filePath)
        {
            //Check if the grid data has been modified.
            if (File.Exists(TempFilePath))
            {
                RenameTempGridFile(filePath);
            }
            else
            {
                SetGridFilePath(filePath);
                SaveModifiedGridToFile();
            }
        }

        /// <summary>
        /// Saves the new grid to file.
        /// </summary>
        /// <param name="filePath"></param>
        internal void SaveNewGridToFile(string filePath)
        {
            //Check if the grid data has been modified.
            if (File.Exists(TempFilePath))
            {
                RenameTempGridFile(filePath);
            }
            else
            {
                SaveGridToFile(filePath);
            }
        }

        private void RenameTempGridFile(string filePath)
        {
            // File.Move throws if filePath already exists.
            File.Move(TempFilePath, filePath);
            SetGridFilePath(filePath);
            // Clearing the path makes later saves take the direct-write branch.
            TempFilePath = "";
        }
    }
}
