/*
 * Reads and writes the fixed binary header at the start of a grid file and maps its fields onto
 * the abstract GridHeader properties. Geometry, data range, counts and type ids forward to a
 * lazily created GridParameters block, while label, contour, colour bar and buffer values live in
 * their own fields. Every setter raises IsDirty only when the stored value changes. Read fills the
 * fields from the FileAccessor's path and then clears IsDirty, and Write emits the same fields in
 * the same order. The static size properties add up section widths, and ReadOnlyGridParameters
 * uses the computed Offset to read grid parameters without building a header.
 */
using System;
using System.IO;
using System.Text;

namespace Callemex.Entities.Files
{
    [Serializable]
    public sealed class GridHeaderTks : GridHeader
    {
        #region FIELDS

        /// <summary>
        /// Default cookie and version written by a header created in code; Read replaces both with
        /// the values found in the file.
        /// </summary>
        private int _cookie = 0x46E52C;
        private int _version = 3;
        /// <summary>
        /// Held as a long to satisfy the base class, but Read and Write move it through the file as
        /// a 4-byte Int32.
        /// </summary>
        private long _faultPolygonSetId;
        private LabelParameters _labelParameters;
        private int _VUPakIntersection;
        private float _colorBarValueMin;
        private float _colorBarValueMax;
        /// <summary>
        /// Raw header text block of HEADER_BUFFER_SIZE chars, carried between Read and Write
        /// without being interpreted here.
        /// </summary>
        private char[] _headerBuffer;
        private GridParameters _gridPmts;
        private ContourParameters _contourPmts;

        #endregion // FIELDS


        #region PROPERTIES

        internal int Cookie
        {
            get { return _cookie; }
            set { _cookie = value; }
        }

        internal int Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Round-tripped through the file as an Int32 using Converter, so Read and Write keep the
        /// same 4-byte slot.
        /// </summary>
        private bool ContourParameterSet
        {
            get;
            set;
        }

         internal override long FaultPolygonSetId
        {
            get { return _faultPolygonSetId; }
            set
            {
                if (_faultPolygonSetId != value)
                {
                    IsDirty = true;
                    _faultPolygonSetId = value;
                }
            }
        }

        internal override LabelParameters LabelPmts
        {
            // Lazily creates a default instance so Read can call ReadLabelParameters on a fresh
            // header without a null check.
            get
            {
                if (_labelParameters == null)
                {
                    _labelParameters = new LabelParameters();
                }
                return _labelParameters;
            }
            set
            {
                if (_labelParameters != value)
                {
                    IsDirty = true;
                    _labelParameters = value;
                }
            }
        }

        public int VUPakIntersection
        {
            get { return _VUPakIntersection; }
            set
            {
                if (_VUPakIntersection != value)
                {
                    IsDirty = true;
                    _VUPakIntersection = value;
                }
            }
        }

         public override float ColorBarValueMin
        {
            get { return _colorBarValueMin; }
            set
            {
                if (_colorBarValueMin != value)
                {
                    IsDirty = true;
                    _colorBarValueMin = value;
                }
            }

        }

        public override float ColorBarValueMax
        {
            get { return _colorBarValueMax; }
            set
            {
                if (_colorBarValueMax != value)
                {
                    IsDirty = true;
                    _colorBarValueMax = value;
                }
            }
        }

         internal char[] HeaderBuffer
        {
            get
            {
                if (_headerBuffer == null)
                {
                    // A new buffer holds 184 '\0' chars, so a header that was never read still
                    // writes a full-width block.
                    _headerBuffer = new char[HEADER_BUFFER_SIZE];
                }
                return _headerBuffer;
            }
            set
            {
                if (_headerBuffer != value)
                {
                    IsDirty = true;
                    _headerBuffer = value;
                }
            }
        }

        internal override GridParameters GridPmts
        {
            // Created on first use; every geometry, range, count and type property below reads and
            // writes through this object, so replacing it replaces all of them at once.
            get
            {
                if (_gridPmts == null)
                {
                    _gridPmts = new GridParameters();
                }
                return _gridPmts;
            }
            set
            {
                if (_gridPmts != value)
                {
                    IsDirty = true;
                    _gridPmts = value;
                }
            }
        }

        internal override ContourParameters ContourPmts
        {
            get
            {
                if (_contourPmts == null)
                {
                    _contourPmts = new ContourParameters();
                }
                return _contourPmts;
            }
            set
            {
                if (_contourPmts != value)
                {
                    IsDirty = true;
                    _contourPmts = value;
                }
            }
        }

        #endregion // PROPERTIES


        #region CONSTRUCTOR

        public GridHeaderTks()
        {
        }

        public GridHeaderTks(GridFileAccessor fileAccessor)
            : base(fileAccessor)
        {
        }

        #endregion // CONSTRUCTOR


        #region INTERNALS

        /// <summary>
        /// Sixteen bytes: the four Int32 values Read takes before the label block (cookie, version,
        /// contour flag, fault polygon set id).
        /// </summary>
        internal static long PreLabelParmSize
        {
            get { return (sizeof(int) + sizeof(int) + sizeof(int) + sizeof(int)); }
        }

        internal static long PreGridParamSize
        {
            // Adds the label block, the 184-byte buffer and three 4-byte values to
            // PreLabelParmSize; the colour bar floats are counted as sizeof(int) because both are
            // 4 bytes wide.
            get { return (PreLabelParmSize + LabelParameters.LabelParameterSize + HEADER_BUFFER_SIZE + sizeof(int) + sizeof(int) + sizeof(int)); }
        }

        internal override long HeaderByteSize
        {
            // Total header width, ending with CONTOUR_PARAMETER_SIZE (94) after the grid
            // parameters block.
            get { return (PreGridParamSize + GridParameters.GridParametersSize + CONTOUR_PARAMETER_SIZE); }
        }
        #endregion // INTERNALS

        #region PROPERTIES

        public override double MinX
        {
            get { return GridPmts.MinX; }
            internal set
            {
                if (GridPmts.MinX != value)
                {
                    IsDirty = true;
                    GridPmts.MinX = value;
                }
            }
        }

        public override double MinY
        {
            get { return GridPmts.MinY; }
            internal set
            {
                if (GridPmts.MinY != value)
                {
                    IsDirty = true;
                    GridPmts.MinY = value;
                }
            }
        }

        public override double MaxX
        {
            get { return GridPmts.MaxX; }
            internal set
            {
                if (GridPmts.MaxX != value)
                {
                    IsDirty = true;
                    GridPmts.MaxX = value;
                }
            }
        }

        public override double MaxY
        {
            get { return GridPmts.MaxY; }
            internal set
            {
                if (GridPmts.MaxY != value)
                {
                    IsDirty = true;
                    GridPmts.MaxY = value;
                }
            }
        }

        /// <summary>
        /// DataMin and DataMax are GridParameters.MinValue and MaxValue, so the base class's
        /// ResetDataMinMax and UpdateMinMaxValue change the grid parameter block directly and mark
        /// the header dirty.
        /// </summary>
        public override float DataMin
        {
            get { return GridPmts.MinValue; }
            internal set
            {
                if (GridPmts.MinValue != value)
                {
                    IsDirty = true;
                    GridPmts.MinValue = value;
                }
            }
        }

        public override float DataMax
        {
            get { return GridPmts.MaxValue; }
            internal set
            {
                if (GridPmts.MaxValue != value)
                {
                    IsDirty = true;
                    GridPmts.MaxValue = value;
                }
            }
        }

        public override double IncX
        {
            get { return GridPmts.IncX; }
            internal set
            {
                if (GridPmts.IncX != value)
                {
                    IsDirty = true;
                    GridPmts.IncX = value;
                }
            }
        }

        public override double IncY
        {
            get { return GridPmts.IncY; }
            internal set
            {
                if (GridPmts.IncY != value)
                {
                    IsDirty = true;
                    GridPmts.IncY = value;
                }
            }
        }

        /// <summary>
        /// Rows are the Y bin count and columns the X bin count; SetGridDefinitionParameters relies
        /// on this mapping.
        /// </summary>
        public override int RowCount
        {
            get { return GridPmts.BinCountY; }
            internal set
            {
                if (GridPmts.BinCountY != value)
                {
                    IsDirty = true;
                    GridPmts.BinCountY = value;
                }
            }
        }

        public override int ColumnCount
        {
            get { return GridPmts.BinCountX; }
            internal set
            {
                if (GridPmts.BinCountX != value)
                {
                    IsDirty = true;
                    GridPmts.BinCountX = value;
                }
            }
        }

        public override int SeismicTypeId
        {
            get { return GridPmts.SeismicTypeId; }
            set
            {
                if (GridPmts.SeismicTypeId != value)
                {
                    IsDirty = true;
                    GridPmts.SeismicTypeId = value;
                }
            }
        }

        public override DepthType DepthTypeId
        {
            get { return GridPmts.DepthTypeId; }
            set
            {
                if (GridPmts.DepthTypeId != value)
                {
                    IsDirty = true;
                    GridPmts.DepthTypeId = value; 
                }
            }
        }

        /// <summary>
        /// Absolute byte position at which ReadOnlyGridParameters starts reading, built from
        /// PreGridParamSize plus fixed widths inside the grid parameter block.
        /// </summary>
        internal static long Offset
        {
            get { return PreGridParamSize + 56 + GridParameters.GridColorBarSize + sizeof(int) + sizeof(int); }

        }

        #endregion // Properties

        #region METHODS

        public static GridParameters ReadOnlyGridParameters(string fileName)
        {
            return ReadOnlyGridParameters(fileName, false);
        }

        /// <summary>
        /// Reads only the grid parameter fields, without a header instance or a FileAccessor, and
        /// leaves any other header state untouched.
        /// </summary>
        public static GridParameters ReadOnlyGridParameters(string fileName, bool skipFileExistsCheck)
        {
            // When the check is skipped and the file is missing, the FileStream constructor throws
            // FileNotFoundException itself, but without the resource message.
            if (!skipFileExistsCheck && !File.Exists(fileName))
            {
                throw new FileNotFoundException(Callemex.Properties.Resources.FileNotFoundExceptionMessage);
            }

            GridParameters gridParameters = new GridParameters();
            // FileShare.ReadWrite lets this read succeed while another handle has the file open
            // for writing.
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                BinaryReader binaryReader = new BinaryReader(fs);
                // From Offset it reads 76 bytes in sequence: one Int32, six doubles, three Int32
                // values, two floats and the depth type Int32, so this order must match the
                // on-disk layout.
                binaryReader.BaseStream.Seek(Offset, SeekOrigin.Begin);
                gridParameters.SeismicTypeId = binaryReader.ReadInt32();
                gridParameters.MinX = binaryReader.ReadDouble();
                gridParameters.MinY = binaryReader.ReadDouble();
                gridParameters.MaxX = binaryReader.ReadDouble();
                gridParameters.MaxY = binaryReader.ReadDouble();
                gridParameters.IncX = binaryReader.ReadDouble();
                gridParameters.IncY = binaryReader.ReadDouble();
                gridParameters.BinCountX = binaryReader.ReadInt32();
                gridParameters.BinCountY = binaryReader.ReadInt32();
                gridParameters.ColorIndex = binaryReader.ReadInt32();
                gridParameters.MinValue = binaryReader.ReadSingle();
                gridParameters.MaxValue = binaryReader.ReadSingle();
                Int32 depthTypeId = binaryReader.ReadInt32();
                // The Int32 is cast without validation, so an unknown number yields an undefined
                // DepthType value rather than an error.
                gridParameters.DepthTypeId = (DepthType)depthTypeId;
            }

            return gridParameters;
        }

        public override void SetGridDefinitionParameters(GridDefinitionParameters gridDefinitionParameters)
        {
            // A null argument is ignored, leaving the header and its dirty flag unchanged.
            if (gridDefinitionParameters == null)
            {
                return;
            }
            // Each assignment goes through the property setters, so IsDirty becomes true only if
            // at least one of the eight values differs.
            MinX = gridDefinitionParameters.MinX;
            MinY = gridDefinitionParameters.MinY;
            MaxX = gridDefinitionParameters.MaxX;
            MaxY = gridDefinitionParameters.MaxY;
            IncX = gridDefinitionParameters.IncX;
            IncY = gridDefinitionParameters.IncY;
            RowCount = gridDefinitionParameters.RowCount;
            ColumnCount = gridDefinitionParameters.ColumnCount;
        }

        #endregion // METHODS


        #region INTERNAL_METHODS

        internal override void Read()
        {
            // Read file header from top of GRD file
            using (FileStream fs = new FileStream(FileAccessor.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // ASCII encoding makes ReadChars consume one byte per char, so the 184-char buffer
                // occupies 184 bytes of the file.
                BinaryReader binaryReader = new BinaryReader(fs, Encoding.ASCII);

                binaryReader.BaseStream.Seek(0, SeekOrigin.Begin);
                // Field order here defines the layout and must stay in step with Write and with
                // the size properties above.
                Cookie = binaryReader.ReadInt32();
                Version = binaryReader.ReadInt32();
                ContourParameterSet = Converter.ToBoolean(binaryReader.ReadInt32());
                // The Int32 from the file is widened into the long property.
                FaultPolygonSetId = binaryReader.ReadInt32();
                LabelPmts.ReadLabelParameters(binaryReader);
                VUPakIntersection = binaryReader.ReadInt32();
                ColorBarValueMin = binaryReader.ReadSingle();
                ColorBarValueMax = binaryReader.ReadSingle();
                HeaderBuffer = binaryReader.ReadChars(HEADER_BUFFER_SIZE);
                GridPmts.ReadGridParameters(binaryReader);
                // The contour block is read from absolute position 1864 whatever
                // ReadGridParameters consumed; Write seeks to the same position, so both must
                // change together.
                binaryReader.BaseStream.Seek(1864, SeekOrigin.Begin);
                ContourPmts.ReadContourParameters(binaryReader);

                // Cleared here because the setters used above marked the header dirty while
                // loading.
                IsDirty = false;

                // Runs after the dirty flag is cleared, so a swap leaves the freshly read header
                // dirty.
                ColorBarValueSanityCheck();
            }
        }

        /// <summary>
        /// Swaps the colour bar limits when they are reversed; for example min 50 and max 10 become
        /// min 10 and max 50, and equal values are left alone.
        /// </summary>
        internal void ColorBarValueSanityCheck()
        {
            if (ColorBarValueMin > ColorBarValueMax)
            {
                float surrogate = ColorBarValueMin;
                ColorBarValueMin = ColorBarValueMax;
                ColorBarValueMax = surrogate;
            }
        }

        internal override void Write()
        {
            // OpenOrCreate does not truncate, so only the header bytes are overwritten and any
            // bytes after them keep their previous content.
            using (FileStream fs = new FileStream(FileAccessor.FilePath, FileMode.OpenOrCreate))
            {
                BinaryWriter bw = new BinaryWriter(fs);

                // Write file header to top of GRD file
                bw.BaseStream.Seek(0, SeekOrigin.Begin);
                bw.Write(Cookie);
                bw.Write(Version);
                // The boolean flag is written back as the same 4-byte Int32 slot Read took it
                // from.
                int tempContourParameterSet = Converter.ToInt32(ContourParameterSet);
                bw.Write(tempContourParameterSet);
                // will never write more than int - value set from db identity
                int tempFaultpolygonSetId = (int)FaultPolygonSetId;
                bw.Write(tempFaultpolygonSetId);
                LabelPmts.WriteLabelParameters(bw);
                bw.Write(VUPakIntersection);
                bw.Write(ColorBarValueMin);
                bw.Write(ColorBarValueMax);
                bw.Write(HeaderBuffer);
                GridPmts.WriteGridParameters(bw);
                // Jumps to the same absolute position Read uses, so any gap after the grid
                // parameters is skipped rather than written.
                bw.BaseStream.Seek(1864, SeekOrigin.Begin);

                ContourPmts.WriteContourParameters(bw);
                // Marks the in-memory header as matching the file once all sections have been
                // written.
                IsDirty = false;
            }
        }


        #endregion // INTERNAL_METHODS

        /// <summary>
        /// Number of chars in the header text block, used both for the buffer allocation and in
        /// PreGridParamSize.
        /// </summary>
        internal static int HEADER_BUFFER_SIZE = 184;
        /// <summary>
        /// Width of the contour parameter block, counted only in HeaderByteSize.
        /// </summary>
        internal static int CONTOUR_PARAMETER_SIZE = 94;

    }
}
