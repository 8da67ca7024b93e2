namespace Callemex.Entities.Files
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Globalization;
  using System.IO;
  using System.IO.MemoryMappedFiles;
  using Callemex.Entities.Files;

  /// <summary>
  /// Class to expose horizon data to horizon extractor
  /// </summary>
  public class HorizonSurface : IDisposable
  {
    #region Data

    /// <summary>
    /// List of type entries in the horizon
    /// </summary>
    private List<TypeEntry> _typeEntryList;

    /// <summary>
    /// The horizon file name
    /// </summary>
    private string _horizonFileName;

    /// <summary>
    /// File extension for a horizon file
    /// </summary>
    private const string FileExtension = ".hzn";

    /// <summary>
    /// File extension for a horizon backup
    /// </summary>
    private const string BackupExtension = ".bak";

    /// <summary>
    /// Validity of horizon header
    /// </summary>
    internal static readonly int HorizonHeaderValidity = 111695;

    #endregion

    #region Properties

    /// <summary>
    /// Gets and sets survey converter
    /// </summary>
    internal ISurveyConverter SurveyConverter { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is dirty.
    /// </summary>
    internal bool IsDirty { get; set; }

    /// <summary>
    /// Gets or sets the block manager.
    /// </summary>
    internal BlockManager BlockManager { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is load failed.
    /// </summary>
    internal bool IsLoadFailed { get; set; }

    /// <summary>
    /// Gets or sets the type entry list.
    /// </summary>
    internal List<TypeEntry> TypeEntryList 
    { 
      get
      {
        // The list is created on first use, so callers never see null.
        if (this._typeEntryList == null)
        {
          this._typeEntryList = new List<TypeEntry>();
        }

        return this._typeEntryList;
      }

      set
      {
        this._typeEntryList = value;
      }
    }

    /// <summary>
    /// Gets or sets the header.
    /// </summary>
    internal HorizonHeader Header { get; set; }

    /// <summary>
    /// Gets or sets the label parameters extra.
    /// </summary>
    internal LabelParametersExtra LabelParametersExtra { get; set; }

    /// <summary>
    /// Gets or sets the path of the horizon file.
    /// </summary>
    internal string FilePath { get; set; }

    /// <summary>
    /// Gets or sets the name of the horizon file without the path.
    /// </summary>
    internal string HorizonFileName 
    {
      get 
      {
        // The name is computed once. Later FilePath changes do not update it unless it is set
        // explicitly.
        if (this._horizonFileName == null)
        {
          // The name is the text after the last backslash. With no backslash, LastIndexOf gives -1
          // and the whole path is used, so "C:\a\b.hzn" gives "b.hzn".
          int index = this.FilePath.LastIndexOf("\\", System.StringComparison.Ordinal) + 1;
          this._horizonFileName = this.FilePath.Substring(index);
        }

        return this._horizonFileName;
      }

      set
      {
        this._horizonFileName = value;
      } 
    }

    /// <summary>
    /// Gets or sets the horizon float data collection
    /// </summary>
    internal Collection<HorizonFloatData> HorizonFloatData { get; set; } = new Collection<HorizonFloatData>();
    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="HorizonSurface" /> class
    /// used by the old extraction interface.
    /// </summary>
    /// <param name="filePath">The file path of the horizon.</param>
    /// <param name="horizonId">The horizon id.</param>
    /// <param name="colorId">The color id.</param>
    /// <param name="surveyData">The survey data.</param>
    /// <param name="isNew">A boolean value indicating whether the horizon is new or not.</param>
    internal HorizonSurface(string filePath, int horizonId, int colorId, ISurveyConverter surveyData, bool isNew)
    {
      this.Header = new HorizonHeader()
      {
        Id = horizonId,
        ColorId = colorId,
        PrimaryZType = 0,
        PrimarySeismicType = 2
      };

      this.LabelParametersExtra = new LabelParametersExtra();

      this.IsDirty = false;
      this.FilePath = filePath;
      this.SurveyConverter = surveyData;
      HorizonSurface.VerifyFileAvailability(isNew, filePath);

      if (!isNew)
      {
        this.OpenHorizon(true);
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="HorizonSurface" /> class
    /// used by the horizon plugin.
    /// </summary>
    /// <param name="filePath">The file path of the horizon.</param>
    /// <param name="horizonId">The horizon id.</param>
    /// <param name="colorId">The color id.</param>
    /// <param name="primaryZtype">The primary z type.</param>
    /// <param name="primarySeismicType">The primary seismic type.</param>
    /// <param name="pickType">The pick type.</param>
    /// <param name="isInverted">The is inverted.</param>
    internal HorizonSurface(string filePath, int horizonId, int colorId, int primaryZtype, int primarySeismicType, int pickType, int isInverted)
    {
        this.Header = new HorizonHeader(horizonId, colorId, primaryZtype, primarySeismicType, pickType, isInverted);
        this.LabelParametersExtra = new LabelParametersExtra();
        this.IsDirty = false;
        this.FilePath = filePath;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="HorizonSurface" /> class
    /// used by the horizon plugin.
    /// </summary>
    /// <param name="horizonId">The horizon id.</param>
    /// <param name="colorId">The color id.</param>
    /// <param name="primaryZtype">The primary z type.</param>
    /// <param name="primarySeismicType">The primary seismic type.</param>
    /// <param name="pickType">The pick type.</param>
    /// <param name="isInverted">The is inverted.</param>
    internal HorizonSurface(int horizonId, int colorId, int primaryZtype, int primarySeismicType, int pickType, int isInverted)
    {
      this.Header = new HorizonHeader(horizonId, colorId, primaryZtype, primarySeismicType, pickType, isInverted);
      this.LabelParametersExtra = new LabelParametersExtra();
      this.Header.SetVisibilityMask();
      this.Header.Version = 3;
      // This horizon has no file yet. Marking it dirty makes SaveToDisk write it.
      this.IsDirty = true;
    }
    #endregion

    #region Opening and Verifying the horizon file

    /// <summary>
    /// Verifies the file availability.
    /// </summary>
    /// <param name="isNew">if set to <c>true</c> [is new].</param>
    /// <param name="filePath">The file path.</param>
    /// <exception cref="System.IO.FileNotFoundException">is thrown when the file is corrupted.</exception>
    internal static void VerifyFileAvailability(bool isNew, string filePath)
    {
      System.IO.FileInfo horizonFileInfo = new System.IO.FileInfo(filePath);
      // For a new file the length is never read. For an existing file FileInfo.Length throws
      // FileNotFoundException if the file is missing, and an empty file counts as corrupt.
      if (!isNew && horizonFileInfo.Length <= 0)
      {
        throw new FileNotFoundException(Callemex.Entities.Files.Properties.Resources.HorizonFileCorrupt);
      }
    }

    /// <summary>
    /// open a horizon file.
    /// </summary>
    /// <param name="isReadOnly">is it open as read only?</param>
    /// <returns>boolean representing the success of the operation.</returns>
    internal bool OpenHorizon(bool isReadOnly)
    {
      if (this.BlockManager != null)
      {
        if (this.BlockManager.IsReadOnly == isReadOnly)
        {
          // Already open in the requested mode, so nothing is reloaded.
          return true;
        }

        // Switching to writable drops the loaded state and keeps only the identity fields and
        // Visibility. The rest of the header and the type entries are read again from the file.
        if (!isReadOnly)
        {
          this.BlockManager.Dispose();
          this.TypeEntryList.Clear();
          HorizonHeader oldHeader = this.Header;
          this.Header = new HorizonHeader(oldHeader.Id, oldHeader.ColorId, oldHeader.PrimaryZType, oldHeader.PrimarySeismicType, oldHeader.PickType, oldHeader.IsInverted);
          this.Header.Visibility = oldHeader.Visibility;
          this.Header.Version = 3;
        }
      }

      try
      {
        this.BlockManager = new BlockManager(this.FilePath, isReadOnly);
        this.Header.BlockId = this.BlockManager.RootBlockId;

        // A root block id of -1 means the file holds no header yet, so the primary types are
        // created and written instead of read.
        if (this.Header.BlockId == -1)
        {
          return this.AddPrimaryTypes();
        }

        if (!this.LoadHeaderAndTypeEntries())
        {
          return false;
        }

        // A file without a parameter block makes this return false, so OpenHorizon also reports
        // false for it.
        return this.LoadLabelParameters();
      }
      catch (Exception exp)
      {
        // Any failure while opening or reading is reported as a corrupt file, with the cause kept
        // as the inner exception.
        throw new IOException(Callemex.Entities.Files.Properties.Resources.HorizonFileCorrupt, exp);
      }
    }

    /// <summary>
    /// Loads the horizon header and type entries.
    /// </summary>
    /// <returns>boolean representing the success of the operation.</returns>
    internal bool LoadHeaderAndTypeEntries()
    {
      long currentOffset = this.BlockManager.GetOffsetFromBlockId(this.Header.BlockId);
      // Each block begins with 4 bytes that come before the header. This layout must match
      // SaveHeaderAndTypeEntryList.
      currentOffset = currentOffset + 4;
      this.ReadHorizonHeader(currentOffset);
      if (this.Header.Validity != HorizonSurface.HorizonHeaderValidity)
      {
        return false;
      }

      // Type entries start after the header plus another 4 bytes, the same gap
      // SaveHeaderAndTypeEntryList leaves.
      currentOffset = currentOffset + HorizonHeader.HorizonHeaderLength + 4;
      this.TypeEntryList = LoadTypeEntryList(currentOffset, this.Header.TypeEntryCount, this);
      return true;
    }

    /// <summary>
    /// read the horizon header from the file.
    /// </summary>
    /// <param name="offset">offset at which to start reading.</param>
    internal void ReadHorizonHeader(long offset)
    {
        using (MemoryMappedViewAccessor accessor = this.BlockManager.MappedHorizon.CreateViewAccessor(offset, HorizonHeader.HorizonHeaderLength, MemoryMappedFileAccess.Read))
        {
            this.Header.ReadHorizonHeader(accessor);
        }
    }
    #endregion

    /// <summary>
    /// Add the specified type
    /// </summary>
    /// <param name="type">Type to be added</param>
    /// <returns>true if horizon is successfully loaded and false if not</returns>
    internal bool AddAndAttachType(int type)
    {
      if (type == -1)
      {
        return false;
      }

      return this.AddType(type).Attach(this);
    }

    /// <summary>
    /// Adds the primary types.
    /// </summary>
    /// <returns>boolean representing the success of the operation.</returns>
    internal bool AddPrimaryTypes()
    {
      // Attach in the order of most likely accessed
      this.AddAndAttachType(this.Header.PrimarySeismicType);
      // Only the z type decides success. The result of attaching the seismic type is ignored.
      bool primaryZTypeAttached = this.AddAndAttachType(this.Header.PrimaryZType);
      if (primaryZTypeAttached)
      {
        // IsLoadFailed reflects only the commit, not whether the label parameters were saved.
        this.IsLoadFailed = !this.CommitHorizon();
          SaveLabelParameters();
      }
      else
      {
        this.IsLoadFailed = true;
      }

      return !this.IsLoadFailed;
    }

    /// <summary>
    /// Returns true if this horizon is a temporary horizon
    /// </summary>
    internal bool IsTemporaryHorizon()
    {
      return this.HorizonFileName.Contains("~");
    }


    /// <summary>
    /// Saves the entries in the horizon.
    /// </summary>
    /// <returns>boolean representing the success of the operation.</returns>
    internal bool CommitHorizon()
    {
      if (!this.IsDirty)
      {
        return true;
      }

      if (this.BlockManager == null)
      {
        return false;
      }

      // A read-only horizon clears the dirty flag without writing, so unsaved changes stop being
      // tracked.
      if (this.BlockManager.IsReadOnly)
      {
        this.IsDirty = false;
        return true;
      }

      if (!this.SaveHeaderBlock())
      {
        return false;
      }

      this.IsDirty = false;
      return true;
    }

    /// <summary>
    /// To load a list of type entrys
    /// </summary>
    /// <param name="offset">Location to start entry</param>
    /// <param name="typeEntryCount">Number of entrys to load</param>
    /// <param name="horizonData">data</param>
    /// <returns>returns the loaded type entry</returns>
    internal static List<TypeEntry> LoadTypeEntryList(long offset, int typeEntryCount, HorizonSurface horizonData)
    {
      List<TypeEntry> typeEntryList = new List<TypeEntry>();
      for (int index = 0; index < typeEntryCount; index++)
      {
        TypeEntry typeEntry = new TypeEntry(-1, -1, horizonData);
        // Each ReadTypeEntry returns the offset after its entry, so entries are read back to back
        // in stored order.
        offset = typeEntry.ReadTypeEntry(offset);
        typeEntryList.Add(typeEntry);
      }

      return typeEntryList;
    }

    /// <summary>
    /// Stores the type entry list.
    /// </summary>
    /// <param name="typeEntryList">The type entry list.</param>
    /// <param name="offset">The offset.</param>
    internal static void StoreTypeEntryList(List<TypeEntry> typeEntryList, long offset)
    {
      foreach (TypeEntry typeEntry in typeEntryList)
      {
        offset = typeEntry.StoreTypeEntry(offset);
      }
    }
    /// <summary>
    /// Find the Type based on the type ID
    /// </summary>
    /// <param name="typeEntryList">List of type entries</param>
    /// <param name="zTypeId">Type Id to find</param>
    /// <returns>If found returns the Type entry else null</returns>
    internal static TypeEntry FindType(List<TypeEntry> typeEntryList, int zTypeId)
    {
      foreach (TypeEntry typeEntry in typeEntryList)
      {
        // The first entry with a matching id wins.
        if (typeEntry.SeismicTypeId == zTypeId)
        {
          return typeEntry;
        }
      }

      return null;
    }

    /// <summary>
    /// Gets the pick context from the horizon data using the archived survey.
    /// </summary>
    /// <param name="surveyId">Id of the survey.</param>
    /// <param name="zTypeId">Type id of z data.</param>
    /// <param name="seismicTypeId">Type id of seismic data.</param>
    /// <param name="isReadOnly">A boolean flag indicating whether the horizon should be opened in ReadOnly mode.</param>
    /// <returns>Pick context, empty if the horizon could not be opened.</returns>
    internal PickContext GetPickContext(int surveyId, int zTypeId, int seismicTypeId, bool isReadOnly)
    {
      if (!this.OpenHorizon(isReadOnly))
      {
        // An empty context has no tile managers, so its reads return NaN and its writes do
        // nothing.
        return new PickContext();
      }

      return this.GetPickContextFromOpenedHorizon(surveyId, zTypeId, seismicTypeId, isReadOnly);
    }

    /// <summary>
    /// Gets the pick context from the horizon data using the archived survey.
    /// </summary>
    /// <param name="surveyId">Id of the survey.</param>
    /// <param name="zTypeId">Type id of z data.</param>
    /// <param name="seismicTypeId">Type id of seismic data.</param>
    /// <param name="isReadOnly">A boolean flag indicating whether the horizon should be opened in ReadOnly mode.</param>
    /// <returns>The pick context.</returns>
    internal PickContext GetPickContextFromOpenedHorizon(int surveyId, int zTypeId, int seismicTypeId, bool isReadOnly)
    {
      // Finding or creating managers can add types and managers and set IsDirty. The commit writes
      // them into the header block before the tile managers are built.
      TileHeaderManager zTileHeaderManager = this.FindOrCreateTileHeaderManager(zTypeId, surveyId, isReadOnly);
      TileHeaderManager seismicTileHeaderManager = this.FindOrCreateTileHeaderManager(seismicTypeId, surveyId, isReadOnly);
      if (this.IsDirty)
      {
        this.CommitHorizon();
      }

      TileManager zData = HorizonSurface.CreateTileManager(zTileHeaderManager);
      TileManager seismicData = HorizonSurface.CreateTileManager(seismicTileHeaderManager);
      return new PickContext(zData, seismicData, this.SurveyConverter);
    }
    /// <summary>
    /// Creates the tile manager from tile header manager
    /// </summary>
    /// <param name="ZTileHeaderManager">Z tile header manager</param>
    /// <returns>returns tile manager</returns>
    internal static TileManager CreateTileManager(TileHeaderManager ZTileHeaderManager)
    {
      TileManager zData = null;
      if (ZTileHeaderManager != null)
      {
        zData = ZTileHeaderManager.CreateTileManager();
      }

      return zData;
    }

    #region The Horizon Parameters Block
    /// <summary>
    /// Write the Horizon Parameters block as internal or external relative to block
    /// </summary>
    /// <returns> success</returns>
    internal bool SaveLabelParameters()
    {
      if (this.BlockManager == null || this.BlockManager.IsReadOnly)
      {
        return false;
      }

      // A ParameterBlockId of 0 means no parameter block has been allocated yet.
      if (this.Header.ParameterBlockId == 0)
      {
        int parameterBlockId = this.BlockManager.AllocateBlock((uint)LabelParametersExtra.LabelParametersExtraSize);
        if (parameterBlockId == -1)
        {
          return false;
        }

        this.Header.ParameterBlockId = parameterBlockId;
        this.IsDirty = true;
        // The header is committed right away so the stored header points at the new parameter
        // block before the parameters are written there.
        this.CommitHorizon();
      }

      this.WriteLabelParameters();
      return true;
    }

    /// <summary>
    /// Write the Parameters to disk
    /// </summary>
    internal void WriteLabelParameters()
    {
      long offset = this.BlockManager.GetOffsetFromBlockId(this.Header.ParameterBlockId);
      offset += 4;
      using (MemoryMappedViewAccessor accessor = this.BlockManager.MappedHorizon.CreateViewAccessor(offset, LabelParameters.LabelParameterSize, MemoryMappedFileAccess.Write))
      {
        this.LabelParametersExtra.WriteLabelParameters(accessor);
        accessor.Flush();
      }
    }

    /// <summary>
    /// Load the Label parameter if any is associated.
    /// </summary>
    /// <returns>True if successful else false.</returns>
    internal bool LoadLabelParameters()
    {
      if (this.BlockManager == null)
      {
        return false;
      }

      if (this.Header.ParameterBlockId == 0)
      {
        // With no parameter block the colour index falls back to 0.
        this.LabelParametersExtra.ColorIndex = 0;
        return false;
      }
      this.ReadLabelParameters();
      return true;
    }

    /// <summary>
    /// Reads the Label parameters from the stream.
    /// </summary>
    internal void ReadLabelParameters()
    {
      long offset = this.BlockManager.GetOffsetFromBlockId(this.Header.ParameterBlockId);
      offset += 4;
      using (MemoryMappedViewAccessor accessor = this.BlockManager.MappedHorizon.CreateViewAccessor(offset, LabelParameters.LabelParameterSize, MemoryMappedFileAccess.Read))
      {
        this.LabelParametersExtra.ReadLabelParameters(accessor);
      }
    }
    #endregion

    #region Tile Header Manager
    /// <summary>
    /// Find the tile header manager that handles the specified survey
    /// or create a new one if not found
    /// </summary>
    /// <param name="typeId">Type id of the survey</param>
    /// <param name="surveyId">survey id to be found</param>
    /// <param name="isReadOnly">is set as ReadOnly</param>
    /// <returns>the tile header manager found/created or null</returns>
    internal TileHeaderManager FindOrCreateTileHeaderManager(int typeId, int surveyId, bool isReadOnly)
    {
      TileHeaderManager tileHeaderManager = null;
      // A type id of -1 means no type, so no manager is returned.
      if (typeId == -1)
      {
        return tileHeaderManager;
      }

      TypeEntry typeEntry = FindType(this.TypeEntryList, typeId);
      // In read-only mode a missing type or manager is never created, and null is returned.
      if (typeEntry == null && !isReadOnly)
      {
        typeEntry = this.AddType(typeId);
      }

      if (typeEntry == null)
      {
        return tileHeaderManager;
      }

      tileHeaderManager = typeEntry.FindTileHeaderManager(surveyId);
      if (tileHeaderManager == null && !isReadOnly)
      {
        tileHeaderManager = typeEntry.AddTileHeaderManager(surveyId);
        // A new 2D manager gets a tile at 0, 0 straight away. 3D managers get tiles only when a
        // pick needs one.
        if (tileHeaderManager.GetType() == typeof(TileHeaderManager2D))
        {
          tileHeaderManager.Allocate(0, 0);
        }

        this.IsDirty = true;
      }

      return tileHeaderManager;
    }

    /// <summary>
    /// Add the specified type
    /// </summary>
    /// <param name="typeId">Type to be added</param>
    /// <returns>If successfully added returns the type entry else null</returns>
    internal TypeEntry AddType(int typeId)
    {
      // A duplicate id returns the existing entry, so TypeEntryCount stays equal to the list
      // count.
      TypeEntry alreadyExistingTypeEntry = FindType(this.TypeEntryList, typeId);
      if (alreadyExistingTypeEntry != null)
      {
        return alreadyExistingTypeEntry;
      }

      this.TypeEntryList.Add(new TypeEntry(typeId, 3, this));
      this.Header.TypeEntryCount++;
      this.IsDirty = true;
      return FindType(this.TypeEntryList, typeId);
    }
    #endregion

    /// <summary>
    /// Save the header information into the file.
    /// </summary>
    /// <returns>Its Sucess or failure.</returns>
    internal bool SaveHeaderBlock()
    {
      ulong size = GetHeaderSize(this.TypeEntryList);
      // An empty type entry list gives size 0 and the header is not saved.
      if (size == 0 || this.BlockManager == null)
      {
        return false;
      }

      // Rounding up to the block granularity lets a slightly larger header still fit the same
      // block.
      size = BlockManager.GetSizeInGranularity(size);
      this.AllocateNewBlock(size);

      if (this.Header.BlockId != -1)
      {
        this.SaveHeaderAndTypeEntryList();
      }
      else
      {
        return false;
      }

      (this.BlockManager).Flush();
      return true;
    }

    /// <summary>
    /// Saves the Header and type entry list.
    /// </summary>
    internal void SaveHeaderAndTypeEntryList()
    {
      long offset = this.BlockManager.GetOffsetFromBlockId(this.Header.BlockId);
      offset = offset + 4;

      using (MemoryMappedViewAccessor accessor = (this.BlockManager).MappedHorizon.CreateViewAccessor(offset, HorizonHeader.HorizonHeaderLength, MemoryMappedFileAccess.Write))
      {
        this.Header.WriteHorizonHeader(accessor);
        accessor.Flush();
      }

      offset = offset + HorizonHeader.HorizonHeaderLength;
      offset = offset + 4;
      StoreTypeEntryList(this.TypeEntryList, offset);
    }

    /// <summary>
    /// Allocates the new block for Header in file.
    /// </summary>
    /// <param name="size">The size.</param>
    internal void AllocateNewBlock(ulong size)
     {
      // An existing header block is reused only while it is large enough. Otherwise the new block
      // is twice the needed size, so a 512-byte header that outgrows its block gets 1024 bytes and
      // later growth can stay in place.
      if (this.Header.BlockId != -1 && this.BlockManager.GetSize(this.Header.BlockId) >= size)
      {
        return;
      }

      int headerSize = (int)size;
      if (this.Header.BlockId != -1)
      {
        headerSize = headerSize * 2;
        // The old block is freed before the new one is allocated, so the header has no block until
        // AllocateBlock returns.
        this.BlockManager.FreeBlock(this.Header.BlockId);
      }

      this.Header.BlockId = this.BlockManager.AllocateBlock((uint)headerSize);
      if (this.Header.BlockId != -1)
      {
        // RootBlockId must follow the header block, because OpenHorizon finds the header through
        // it on the next open.
        this.BlockManager.RootBlockId = this.Header.BlockId;
      }
    }

    /// <summary>
    /// Gets the size of the header.
    /// </summary>
    /// <param name="typeEntryList">The type entry list.</param>
    /// <returns>Header size</returns>
    internal static ulong GetHeaderSize(List<TypeEntry> typeEntryList)
    {
      ulong currentSize = (uint)HorizonHeader.HorizonHeaderLength;
      // The size is only meaningful with at least one type entry. 0 signals that there is nothing
      // to save.
      if (typeEntryList.Count <= 0)
      {
        return 0;
      }

      for (int index = 0; index < typeEntryList.Count; index++)
      {
        TypeEntry typeEntry = typeEntryList[index];
        // Each entry adds its fixed length plus the size of every tile header manager it owns. Two
        // entries with one manager each give header length + 2 * TypeEntryLength + both manager
        // sizes.
        currentSize += (uint)TypeEntry.TypeEntryLength;
        for (int managerIndex = 0; managerIndex < typeEntry.TileHeaderManagerList.Count; managerIndex++)
        {
          TileHeaderManager manager = typeEntry.TileHeaderManagerList[managerIndex];
          currentSize += (ulong)manager.GetSize();
        }
      }

      return currentSize;
    }

    /// <summary>
    /// Saves to disk.
    /// </summary>
    /// <param name="filePrepend">The file prepend.</param>
    /// <param name="authorDirectory">The author directory.</param>
    /// <param name="id">The id.</param>
    internal void SaveToDisk(string filePrepend, string authorDirectory, int id)
    {
      // A clean horizon is not written and keeps its current file name and path.
      if (!this.IsDirty)
      {
        return;
      }

      this.UpdateFileInformation(filePrepend, authorDirectory, id);
      this.Header.Id = id;

      // An existing file is not written in place but replaced through a backup copy.
      if (this.FilePath != null && File.Exists(this.FilePath))
      {
        this.WriteNewFile();
        return;
      }

      this.WriteToFile();
    }

    /// <summary>
    /// Updates the file information.
    /// </summary>
    /// <param name="prepend">The prepend.</param>
    /// <param name="authorDirectory">The author directory.</param>
    /// <param name="id">The id.</param>
    private void UpdateFileInformation(string prepend, string authorDirectory, int id)
    {
      // With prepend "H" and id 42 the file name becomes "H42.hzn".
      this.HorizonFileName = prepend + id.ToString(CultureInfo.InvariantCulture) + FileExtension;
      this.FilePath = Path.Combine(authorDirectory, this.HorizonFileName);
    }

    /// <summary>
    /// Writes the new file.
    /// </summary>
    internal void WriteNewFile()
    {
      int number = 0;
      string previousHorizonFilePath = this.FilePath;

      while (true)
      {
        // Backup names are tried in turn: for "a.hzn" first "a.hzn.bak", then "a.hzn0.bak",
        // "a.hzn1.bak" and so on, until one does not exist.
        this.FilePath = this.FilePath + BackupExtension;
        if (!File.Exists(this.FilePath))
        {
          break;
        }

        this.FilePath = previousHorizonFilePath + (number++).ToString(CultureInfo.InvariantCulture);
      }

      // The new file is written in full before the old one is deleted, so a failed write still
      // leaves the previous file on disk.
      this.WriteToFile();

      // Delete the file finally
      try
      {
        // If the delete fails, the method returns with FilePath still on the backup path and both
        // files left on disk.
        File.Delete(previousHorizonFilePath);
      }
      catch (Exception)
      {
        return;
      }

      // Renaming the new file over the old name keeps the horizon at the path callers already
      // hold.
      File.Move(this.FilePath, previousHorizonFilePath);
      this.FilePath = previousHorizonFilePath;
    }

    /// <summary>
    /// Writes to file.
    /// </summary>
    internal void WriteToFile()
    {
      this.CreateOrOpenMemoryMappedFile();
    }

    /// <summary>
    /// To create or open the horizon file
    /// </summary>
    internal void CreateOrOpenMemoryMappedFile()
    {
      // The horizon is reopened writable, the picks are written, and the header is forced through
      // a commit.
      this.OpenHorizon(false);
      this.SetPickData();
      this.IsDirty = true;
      this.CommitHorizon();
      // The mapping is closed here so that WriteNewFile can delete and rename the files
      // afterwards.
      this.Dispose();
    }

    #region IDisposable implmentation

    /// <summary>
    /// To Dispose
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Actual disposing.
    /// </summary>
    /// <param name="isDisposing">true if disposing</param>
    protected virtual void Dispose(bool isDisposing)
    {
      if (isDisposing && this.BlockManager != null)
      {
        this.BlockManager.Dispose();
        // Clearing the reference makes a second Dispose a no-op and lets OpenHorizon map the file
        // anew.
        this.BlockManager = null;
      }
    }

    #endregion

    /// <summary>
    /// Get the tile manager from the specified location in horizon
    /// </summary>
    /// <param name="surveyId">Id of the imported survey</param>
    /// <param name="seismicTypeId">Type id of the seismic data</param>
    /// <param name="isReadOnly">is image to be opened as read only</param>
    /// <returns>Returns the tile manager</returns>
    internal TileManager GetTileManager(int surveyId, int seismicTypeId, bool isReadOnly)
    {
      return CreateTileManager(this.FindOrCreateTileHeaderManager(seismicTypeId, surveyId, isReadOnly));
    }

    /// <summary>
    /// Writes the picks on to the horizon file in the temporary location
    /// </summary>
    /// <returns>if the write is success</returns>
    internal bool SetPickData()
    {
      foreach (HorizonFloatData horizonFloatData in this.HorizonFloatData)
      {
        // Seismic type ids 0 and 1 become -1, so no seismic manager is found or created for them
        // and only z values are written.
        if (horizonFloatData.SeismicTypeId == 0 || horizonFloatData.SeismicTypeId == 1)
        {
          horizonFloatData.SeismicTypeId = -1;
        }

        PickContext pickContext = this.GetPickContext(horizonFloatData.SurveyId, horizonFloatData.ZDomainType, horizonFloatData.SeismicTypeId, false);
        int index = 0;
        for (int i = 0; i < horizonFloatData.LineCount; i++)
        {
          for (int j = 0; j < horizonFloatData.TraceCount; j++)
          {
            Pick pick = horizonFloatData.HorizonData[index++];
            pickContext.SetPick(i, j, pick);
          }
        }

        // Each entry's context is disposed before the next entry opens its own.
        pickContext.Dispose();
      }

      return true;
    }
  }
}
