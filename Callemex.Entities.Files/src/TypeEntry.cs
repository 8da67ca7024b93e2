using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using Callemex.IO;

namespace Callemex.Entities.Files
{
    /// <summary>
    /// Describes one domain's type entry in the horizon file. The fixed 480-byte entry is followed
    /// by that entry's tile header managers. ReadTypeEntry(long) and StoreTypeEntry walk the same
    /// layout, so a change to one must be matched in the other.
    /// </summary>
    internal class TypeEntry
    {
        #region Constants and Fields

        /// <summary>
        /// The size of the type entry, used if number of contours is zero. This will just write the type entry 
        /// and skip the size of the contour header if it is not there.
        /// Type entry starts off at 480 and is just an empty contour header information stored at 100
        /// this is just a 100 - 12, kludge because the lenghts variable is initially 12 
        /// (instead of 14)in Horizon's HorizonCalcLibrary4's TypeEntryStruct.
        /// </summary>
        private const int Horizon73_TypeEntry_NoContours_Size = 92;

        /// <summary>
        /// The contour header size, this is not a kludge.
        /// </summary>
        private const int ContourHeaderSize = 292;

        /// <summary>
        /// The private list of <see cref="TileHeaderManager"/> objects.
        /// </summary>
        private List<TileHeaderManager> _tileHeaderManagerList;

        // TypeEntry Defined By: HorizonCalcLibrary4.TypeEntryStruct
        internal static readonly int TypeEntryLength = 480;

        #endregion Constants and Fields

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeEntry"/> class.
        /// </summary>
        /// <param name="seismicTypeId">The seismic type id.</param>
        /// <param name="depthTypeId">The depth type id.</param>
        /// <param name="horizonData">The horizon data.</param>
        internal TypeEntry(int seismicTypeId, int depthTypeId, HorizonSurface horizonData)
        {
            HorizonData = horizonData;

            SeismicTypeId = seismicTypeId;

            DepthTypeId = depthTypeId;
        }

        #endregion Constructors and Destructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the <see cref="HorizonSurface"/>
        /// </summary>
        internal HorizonSurface HorizonData { get; set; }

        /// <summary>
        /// Gets or sets the list of <see cref="TileHeaderManager"/> objects. 
        /// <see cref="TileHeaderManager"/> manages a spatial index for the list of contour tiles.
        /// </summary>
        internal List<TileHeaderManager> TileHeaderManagerList
        {
            get
            {
                if (_tileHeaderManagerList == null)
                {
                    _tileHeaderManagerList = new List<TileHeaderManager>();
                }

                return _tileHeaderManagerList;
            }

            set { _tileHeaderManagerList = value; }
        }

        #endregion Public Properties

        #region Properties

        /// <summary>
        /// Gets or sets the seismic type id/domain.
        /// </summary>
        internal int SeismicTypeId { get; set; }

        /// <summary>
        /// Gets or sets the number of tile header managers.
        /// </summary>
        internal int NumberOfTileHeaderManagers { get; set; }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        internal int TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the depth type id.
        /// </summary>
        internal int DepthTypeId { get; set; }

        /// <summary>
        /// Gets or sets the contour header.
        /// </summary>
        internal ContourHeader ContourHeader { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Reads the type entry from the viewAccessor.
        /// </summary>
        /// <param name="viewAccessor">The view accessor.</param>
        internal void ReadTypeEntry(MemoryMappedViewAccessor viewAccessor)
        {
            // Starting at -4 and pre-incrementing puts the first read at byte 0. The four ints
            // therefore sit at offsets 0, 4, 8 and 12 of the entry.
            long position = -4;
            SeismicTypeId = viewAccessor.ReadInt32(position += 4);
            NumberOfTileHeaderManagers = viewAccessor.ReadInt32(position += 4);
            TimeStamp = viewAccessor.ReadInt32(position += 4);
            DepthTypeId = viewAccessor.ReadInt32(position += 4);
            // ReadContourHeader pre-increments its position, so passing 88 puts the first contour
            // field (Cookie) at byte 92. That matches Horizon73_TypeEntry_NoContours_Size. Passing
            // 92 here would shift every contour field by four bytes.
            ContourHeader = ReadContourHeader(viewAccessor, 88);
        }

        /// <summary>
        /// Reads the contour header from the memory mapped file.
        /// </summary>
        /// <param name="viewAccessor">
        /// The memory mapped file view accessor.
        /// </param>
        /// <param name="position">
        /// The position in the memory mapped file.
        /// </param>
        /// <returns>
        /// The <see cref="ContourHeader"/> of the contour header read from the memory mapped file.
        /// </returns>
        internal static ContourHeader ReadContourHeader(MemoryMappedViewAccessor viewAccessor, long position)
        {
            ContourHeader contourHeader = new ContourHeader();
            // The eight 4-byte fields land at 92, 96, …, 120 when called from ReadTypeEntry. The
            // colour bar path follows at 124.
            contourHeader.Cookie = viewAccessor.ReadInt32(position += 4);
            contourHeader.Version = viewAccessor.ReadInt32(position += 4);
            contourHeader.ColorBarDataMin = viewAccessor.ReadSingle(position += 4);
            contourHeader.ColorBarDataMax = viewAccessor.ReadSingle(position += 4);
            contourHeader.MapType = viewAccessor.ReadInt32(position += 4);
            contourHeader.SeismicType = viewAccessor.ReadInt32(position += 4);
            contourHeader.Flag = viewAccessor.ReadInt32(position += 4);
            contourHeader.Visible = viewAccessor.ReadInt32(position += 4);

            byte[] colorBar = new byte[ContourHeader.MaxPathSize];
            viewAccessor.ReadArray(position += 4, colorBar, 0, ContourHeader.MaxPathSize);
            // The whole MaxPathSize buffer is decoded, so any trailing zero bytes stay in ColorBar
            // as '\0' characters. Nothing here trims them.
            contourHeader.ColorBar = System.Text.Encoding.UTF8.GetString(colorBar).ToCharArray();

            return contourHeader;
        }

        /// <summary>
        /// Writes the type entry.
        /// </summary>
        /// <param name="viewAccessor">The view accessor.</param>
        internal void WriteTypeEntry(MemoryMappedViewAccessor viewAccessor)
        {
            // This writes only the first 16 bytes, at offsets 0 to 12, in the same order
            // ReadTypeEntry reads them. The contour header and the rest of the 480-byte view are
            // left as they are in the file.
            long position = -4;
            viewAccessor.Write(position += 4, SeismicTypeId);
            viewAccessor.Write(position += 4, NumberOfTileHeaderManagers);
            viewAccessor.Write(position += 4, TimeStamp);
            viewAccessor.Write(position += 4, DepthTypeId);
        }

        /// <summary>
        /// This method is used to find a tile header manager by its survey id in the <see cref="TileHeaderManagerList"/>.
        /// </summary>
        /// <param name="surveyId">
        /// The surveyId.
        /// </param>
        /// <returns>
        /// The <see cref="TileHeaderManager"/> of the tile header manager matching
        /// the <paramref name="surveyId"/> being searched for.
        /// </returns>
        internal TileHeaderManager FindTileHeaderManager(int surveyId)
        {
            return FindTileHeaderManager(TileHeaderManagerList, surveyId);
        }

        /// <summary>
        /// The find tile header manager.
        /// </summary>
        /// <param name="tileHeaderManagerList">
        /// The tile header manager list.
        /// </param>
        /// <param name="surveyId">
        /// The survey id.
        /// </param>
        /// <returns>
        /// The <see cref="TileHeaderManager"/> of the tile header manager matching
        ///     the <paramref name="surveyId"/> being searched for.
        /// </returns>
        internal static TileHeaderManager FindTileHeaderManager(
           List<TileHeaderManager> tileHeaderManagerList, int surveyId)
        {
            // iterate through each tile header manager looking for a matching survey id
            foreach (TileHeaderManager tileHeaderManager in tileHeaderManagerList)
            {
                // The first manager with a matching SurveyId wins, and an empty list gives null.
                // Every manager in the list must have a non-null SurveyHeader, or this line
                // throws.
                if (tileHeaderManager.SurveyHeader.SurveyId == surveyId)
                {
                    return tileHeaderManager;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds the tile header manager.
        /// </summary>
        /// <param name="surveyId">The survey id.</param>
        /// <returns><see cref="TileHeaderManager"/></returns>
        internal TileHeaderManager AddTileHeaderManager(int surveyId)
        {
            // A second call with the same survey id returns the existing manager instead of adding
            // a duplicate. This keeps at most one manager per survey id among those added here.
            TileHeaderManager tileHeaderManager = FindTileHeaderManager(surveyId);

            if (tileHeaderManager != null)
            {
                return tileHeaderManager;
            }

            // Whether the new manager is 3D is decided by the survey converter. This needs
            // HorizonData and its SurveyConverter to be set, which Attach or the constructor
            // provide.
            tileHeaderManager = TileHeaderManager.CreateTileHeaderManager(
                  surveyId,
                  HorizonData.BlockManager,
                  HorizonData.SurveyConverter,
                  HorizonData.SurveyConverter.IsSurvey3D(surveyId));

            TileHeaderManagerList.Add(tileHeaderManager);
            return tileHeaderManager;
        }

        /// <summary>
        /// Attach the type entry to the horizon data.
        /// </summary>
        /// <param name="horizonData">Horizon data to be attached to the type entry.</param>
        /// <returns>True when it happens.</returns>
        internal bool Attach(HorizonSurface horizonData)
        {
            // The reference is stored even when horizonData is null. The return value only reports
            // whether a usable surface was attached.
            HorizonData = horizonData;

            return horizonData != null;
        }

        /// <summary>
        /// Read the type entries and broad ranges from the memory mapped file.
        /// </summary>
        /// <param name="offset">Offset of the first type entry.</param>
        /// <returns>Offset of the next location in the file.</returns>
        internal long ReadTypeEntry(long offset)
        {
            // if there is no memory mapped horizon return
            if (HorizonData.BlockManager.MappedHorizon == null)
            {
                // With no mapped file this returns 0 rather than the advanced offset, so a caller
                // chaining offsets gets 0 back.
                return 0;
            }

            // create the view accessor for this type storage
            using (MemoryMappedViewAccessor viewAccessor = HorizonData.BlockManager.MappedHorizon.CreateViewAccessor(offset, TypeEntryLength, MemoryMappedFileAccess.Read))
            {
                // read the type storage
                this.ReadTypeEntry(viewAccessor);

                // increase the offset to the next type storage
                offset += TypeEntryLength;

                // once we've read in this type storage ...  read in the TileHeaderManagerList for this type
                offset = LoadTileHeaderManagerListForType(offset);
            }

            return offset;
        }

        /// <summary>
        /// Load the tile header managers and the tile headers from the memory mapped file for a specific domain/type.
        /// </summary>
        /// <param name="offset">Where the tile header manager list for the current domain/type starts.</param>
        /// <returns>Offset of the next spot in the file.</returns>
        internal long LoadTileHeaderManagerListForType(long offset)
        {
            // Each manager record is laid out as a survey header of SurveyHeaderLength bytes, then
            // 4 bytes skipped here, then the manager's own data. Load advances offset past that
            // data through the ref parameter.
            for (int i = 0; i < this.NumberOfTileHeaderManagers; i++)
            {
                // read in the survey header
                SurveyHeader surveyHeader = ReadSurveyHeader(this, offset);
                offset += SurveyHeader.SurveyHeaderLength;

                // create a TileHeaderManager object of the correct surveytype
                TileHeaderManager tileHeaderManager =
                   TileHeaderManager.CreateTileHeaderManager(surveyHeader, HorizonData.BlockManager, HorizonData.SurveyConverter);

                if (tileHeaderManager != null)
                {
                    // This skips the 4 bytes between the survey header and the manager data.
                    // Without it, Load would start reading on the wrong field.
                    offset += 4;

                    // load the tile header manager object and it's tile headers
                    if (tileHeaderManager.Load(HorizonData.BlockManager.MappedHorizon, ref offset))
                    {
                        // if the loaded tile header manager came back with a valid surveyId, add it to the list
                        if (tileHeaderManager.SurveyHeader.SurveyId > 0)
                        {
                            // Managers whose SurveyId is not positive are still read and their
                            // bytes consumed, but they are dropped from the list. They are
                            // therefore also absent from the next store.
                            TileHeaderManagerList.Add(tileHeaderManager);
                        }
                    }
                }
            }

            return offset;
        }

        /// <summary>
        /// Store the type entries and the tile headers and tile header managers in the horizon data.
        /// </summary>
        /// <param name="offset">The offset in the file to start writing the storage.</param>
        /// <returns>New offset into the file.</returns>
        internal long StoreTypeEntry(long offset)
        {
            // if there is no memory mapped horizon return
            if (HorizonData.BlockManager.MappedHorizon == null)
            {
                // Same convention as the read path: no mapped file means 0 is returned and nothing
                // is written.
                return 0;
            }

            // The count is refreshed before the entry is written, so the stored
            // NumberOfTileHeaderManagers matches the managers committed just after it.
            // LoadTileHeaderManagerListForType relies on that count to know how many records to
            // read.
            NumberOfTileHeaderManagers = TileHeaderManagerList.Count;

            using (MemoryMappedViewAccessor viewAccessor = this.HorizonData.BlockManager.MappedHorizon.CreateViewAccessor(offset, TypeEntryLength, MemoryMappedFileAccess.Write))
            {
                // write the type storage
                this.WriteTypeEntry(viewAccessor);
            }

            // The managers start right after the full 480-byte entry. For an entry written at
            // offset 1000, the first manager is committed at 1480.
            offset += TypeEntryLength;

            // add each of the TileHeaderManagerList
            offset = StoreTileHeaderManagerListForType(offset);

            return offset;
        }

        /// <summary>
        /// Store the tile header manager list for the current type/domain.
        /// </summary>
        /// <param name="offset">Offset into the file.</param>
        /// <returns>The new offset into the file.</returns>
        internal long StoreTileHeaderManagerListForType(long offset)
        {
            foreach (TileHeaderManager tileHeaderManager in TileHeaderManagerList)
            {
                // Commit returns the offset just past what it wrote, so managers are laid out back
                // to back in list order.
                offset = tileHeaderManager.Commit(HorizonData.BlockManager.MappedHorizon, offset);
            }

            return offset;
        }

        /// <summary>
        /// Get the surveyheader from the memory mapped file.
        /// </summary>
        /// <param name="typeEntry">Type entry for the survey header.</param>
        /// <param name="offset">Offset into the memory mapped file.</param>
        /// <returns>Survey header</returns>
        internal static SurveyHeader ReadSurveyHeader(TypeEntry typeEntry, long offset)
        {
            SurveyHeader surveyHeader = null;

            // create the view accessor for the survey header
            using (MemoryMappedViewAccessor viewAccessor = typeEntry.HorizonData.BlockManager.MappedHorizon.CreateViewAccessor(offset, SurveyHeader.SurveyHeaderLength, MemoryMappedFileAccess.Read))
            {
                surveyHeader = SurveyHeader.ReadSurveyHeader(viewAccessor);

                // Files with a header version below 3 have no line and trace offsets. Whatever
                // those bytes held is replaced by 0 so older files do not yield meaningless
                // offsets.
                if (surveyHeader.IsNotNull() && typeEntry.HorizonData.Header.Version < 3)
                {
                    // pre IG 2011.1 do not support Line Trace offset so force the values to 0
                    surveyHeader.LineOffset = 0;
                    surveyHeader.TraceOffset = 0;
                }
            }

            return surveyHeader;
        }

        #endregion Methods
    }
}
