/*
 * Reads and writes a binary grid file. The path constructor loads only the header; grid values are
 * staged in an in-memory float list, and each save writes the header and then the staged values.
 * SetGridData fills the list and marks the data dirty. SaveModifiedGridToFile then chooses a
 * whole-file rewrite when the data changed, or a header-only rewrite when only the header changed.
 * Both rewrites keep a ".bak" file beside the grid and put it back if writing throws, so on
 * failure the grid path is left as it was.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Callemex.Entities.Files
{
    /// <summary>
    /// Represents an isochron, depth, or attribute grid for a two-way time or depth iso-value survey grid.
    /// </summary>
    public sealed class GridSurfaceTks : GridSurface
    {
        #region Private fields

        private List<float> _tempGridData;

        #endregion

        #region Constructors

        /// <summary>
        /// Instantiate a grid with no persistent relationship to the filesystem
        /// </summary>
        public GridSurfaceTks()
        {
        }

        /// <summary>
        /// Instantiates a grid object from the grid file specified by the filepath
        /// </summary>
        /// <param name="filePath">A fully qualified file path to the TKS grid</param>
        public GridSurfaceTks(string filePath) : base(filePath)
        {
            // A header cut short by the end of the stream is reported as an IOException with the
            // corrupt-file message, not as the raw EndOfStreamException.
            try 
            {
               base.Header = new GridHeaderTks(FileAccessor); 
                 base.Header.Read();
            }
            catch (EndOfStreamException)
            {
                throw new IOException(Entities.Files.Properties.Resources.GridFileCorrupt);                  
            }
        }        

        #endregion

        #region Public Properties

        /// <summary>
        /// Created on first access, so it is never null. It holds values only from SetGridData
        /// until the next save, which clears it.
        /// </summary>
        internal List<float> TempGridData
        {
            get
            {
                if (_tempGridData == null)
                {
                    _tempGridData = new List<float>();
                }
                return _tempGridData;
            }
        }

        /// <summary>
        /// Returns the grid header. The grid header maintains the dimensionality, min and max values and other metadata associated with the grid's overall topography.
        /// </summary>
        public override GridHeader Header
        {
            get
            {
                // When no file header was read, as with the parameterless constructor, an empty
                // TKS header is created here, so Header never returns null.
                if (_gridHeader == null)
                {
                    _gridHeader = new GridHeaderTks();
                }

                return _gridHeader;
            }

        }

        #endregion

        #region Public Methods


        internal override void SetGridData(IEnumerable<float?> gridData)
        {
            // Values are appended, not replaced, so two calls with no save between them leave both
            // sequences in the buffer, one after the other.
            foreach (var val in gridData)
            {
                // Null or NaN entries are stored as -1e35f and are left out of the header's
                // min/max update, while every other value can widen that range. For example, {1.5,
                // null, 3} buffers 1.5, -1e35f, 3 and updates min/max with 1.5 and 3 only.
                if (val.IsNull() || Single.IsNaN(val.Value))
                {
                    TempGridData.Add(-1e35f);
                }
                else
                {
                    Header.UpdateMinMaxValue(val.Value);
                    TempGridData.Add(val.Value);
                }
            }

            IsGridDataDirty = true;
        }


        internal override IEnumerable<float> GetTempGridData()
        {
            foreach (float i in TempGridData)
            {
                yield return i;
            }
        }


        internal override void SaveGridToFile(string filePath)
        {
            // The header is written before the data portion, and the buffer is cleared only after
            // both writes return. If either throws, the staged values and the dirty flag stay as
            // they were.
            SetGridFilePath(filePath);
            Header.Write();
            WriteGridDataPortion();
            TempGridData.Clear();
            IsGridDataDirty = false;
        }

        private void WriteGridDataPortion()
        {
            // OpenOrCreate does not truncate the file. Each value is written as a 4-byte float in
            // buffer order, starting at the position SeekWithinFile sets.
            using (FileStream fs = new FileStream(FileAccessor.FilePath, FileMode.OpenOrCreate))
            {
                var writer = new BinaryWriter(fs);
                SeekWithinFile(writer.BaseStream, 0, 0);

                foreach (float value in TempGridData)
                {
                    writer.Write(value);
                }
            }
        }

        internal override void SaveModifiedGridToFile()
        {
            // A data change wins and returns early, because the whole-file rewrite writes the
            // header as well.
            if (IsGridDataDirty)
            {
                SaveWholeModifiedFile();
                return;
            }

            if (Header.IsDirty)
            {
                SaveModifiedHeader();
            }
        }

        internal void SaveWholeModifiedFile()
        {
            string filePath = FileAccessor.FilePath;
            string backupFile = filePath + ".bak";
            bool moved = false;

            try
            {
                // If a file named path + ".bak" already exists, File.Move throws before anything
                // has moved, and the wrapped exception is raised with the grid untouched.
                if (File.Exists(filePath))
                {
                    // The file is moved rather than copied so the rewrite starts from an empty
                    // path; the original is moved back if the save throws.
                    File.Move(filePath, backupFile);
                    moved = true;
                }

                SaveGridToFile(filePath);
            }
            catch (Exception ex)
            {
                if (moved)
                {
                    // The partly written new file is deleted first, because File.Move will not
                    // overwrite an existing destination.
                    File.Delete(filePath);
                    File.Move(backupFile, filePath);
                }
                throw new InvalidOperationException(
                    string.Format(CultureInfo.CurrentCulture, "The data file {0} cannot be renamed or written.", filePath), ex);
            }

            // The backup is removed only after the rewrite has returned without throwing.
            File.Delete(backupFile);

        }

        private void SaveModifiedHeader()
        {
            string filePath = FileAccessor.FilePath;
            string backupFile = filePath + ".bak";
            bool copied = false;

            try
            {
                if (File.Exists(filePath))
                {
                    // The file is copied, not moved, because Header.Write changes the existing
                    // file and its data portion must stay in place. On failure the copy is written
                    // back over the file.
                    File.Copy(filePath, backupFile);
                    copied = true;
                }

                Header.Write();
            }
            catch (Exception ex)
            {
                if (copied)
                {
                    File.Copy(backupFile, filePath, true);
                    File.Delete(backupFile);
                }
                throw new InvalidOperationException(
                    string.Format(CultureInfo.CurrentCulture,
                                  "The data file {0} cannot be copied or modified.", filePath), ex);
            }

            File.Delete(backupFile);
        }

        #endregion
    }
}
