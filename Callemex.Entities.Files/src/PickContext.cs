namespace Callemex.Entities.Files
{
  using System;

  /// <summary>
  /// Horizon context class.
  /// </summary>
  public class PickContext : IDisposable
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PickContext" /> class. 
    /// </summary>
    /// <param name="zData">Pass the ZData structure.</param>
    /// <param name="seismicData">Pass the Seismic Data.</param>
    /// <param name="surveyConverter">The survey converter.</param>
    internal PickContext(TileManager zData, TileManager seismicData, ISurveyConverter surveyConverter)
    {
      this.ZDataTileManager = zData;
      this.SeismicDataTileManager = seismicData;
      this.SurveyConverter = surveyConverter;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PickContext"/> class.
    /// </summary>
    internal PickContext()
    {
    }

    /// <summary>
    /// Gets or sets the ZData tile manager.
    /// </summary>
    internal TileManager ZDataTileManager { get; set; }

    /// <summary>
    /// Gets or sets the seismic data tile manager.
    /// </summary>
    internal TileManager SeismicDataTileManager { get; set; }

    /// <summary>
    /// Gets or sets the survey converter.
    /// </summary>
    internal ISurveyConverter SurveyConverter { get; set; }

    /// <summary>
    /// Pick values at specified indices
    /// </summary>
    /// <param name="lineIndex">Line index of the pick</param>
    /// <param name="traceIndex">Trace index of the pick</param>
    /// <returns>Pick value of the specified indices</returns>
    public Pick GetPickFromIndices(int lineIndex, int traceIndex)
    {
      return new Pick()
      {
        ZValue = GetPick(this.ZDataTileManager, lineIndex, traceIndex),
        Data = GetPick(this.SeismicDataTileManager, lineIndex, traceIndex),
        LineIndex = lineIndex,
        TraceIndex = traceIndex
      };
    }

    /// <summary>
    /// Pick value of the specified index
    /// </summary>
    /// <param name="line">Survey line index</param>
    /// <param name="trace">Survey trace index</param>
    /// <returns>Pick value of the specified indices</returns>
    public Pick GetPick(int line, int trace)
    {
      // Line and trace numbers are turned into indices for the context's survey, taken from the z
      // manager first and then from the seismic manager.
      int surveyId = this.GetSurveyId();
      int lineIndex = this.SurveyConverter.GetLineIndex(line, surveyId);
      int traceIndex = this.SurveyConverter.GetTraceIndex(trace, surveyId);
      return this.GetPickFromIndices(lineIndex, traceIndex);
    }

    /// <summary>
    /// Sets the pick at specified indices
    /// </summary>
    /// <param name="lineIndex">Line index of the pick</param>
    /// <param name="traceIndex">Trace index of the pick</param>
    /// <param name="pick">Pick value to be set</param>
    /// <returns> True if successful or False</returns>
    public bool SetPick(int lineIndex, int traceIndex, Pick pick)
    {
      SetPickStatus zStatus = SetPickStatus.Pass;
      SetPickStatus seismicstatus = SetPickStatus.Pass;

      // Invalid values and a null pick are skipped and leave the status at Pass.
      if (ZDataTileManager != null && pick != null && pick.ZValue.IsValid())
      {
        zStatus = ZDataTileManager.SetPick(lineIndex, traceIndex, pick.ZValue, false);
      }

      if (SeismicDataTileManager != null && pick != null && pick.Data.IsValid())
      {
        seismicstatus = SeismicDataTileManager.SetPick(lineIndex, traceIndex, pick.Data, false);
      }

      if (zStatus.Equals(SetPickStatus.NeedsExtension) || seismicstatus.Equals(SetPickStatus.NeedsExtension))
      {
        // Shifting by the granularity turns a line or trace index into a tile coordinate, so every
        // index inside one tile maps to the same tile.
        int line = lineIndex >> TileManager3D.ciGranShift;
        int trace = traceIndex >> TileManager3D.ciGranShift;
        SurveyHeader zsurvey = ZDataTileManager == null ? null : ZDataTileManager.TileHeaderManager.SurveyHeader;
        SurveyHeader seismicsurvey = SeismicDataTileManager == null ? null : SeismicDataTileManager.TileHeaderManager.SurveyHeader;
        // When both managers share one survey and both need a tile, one allocation is shared.
        // Otherwise each manager that needs extension gets its own tile.
        // The tiles' views are released first, since a new tile may grow the file, which cannot
        // change length while views are mapped; each tile maps its view again on next use.
        if (zsurvey == seismicsurvey && seismicstatus == zStatus)
        {
          this.Dispose();
          AllocateNewTiles(zStatus, seismicstatus, line, trace, GetTileHeaderManagerFromTileManager(this.ZDataTileManager), GetTileHeaderManagerFromTileManager(this.SeismicDataTileManager));
        }
        else
        {
          this.Dispose();
          if (zStatus == SetPickStatus.NeedsExtension)
          {
            AllocateNewTile(zStatus, this.ZDataTileManager, GetTileHeaderManagerFromTileManager(this.ZDataTileManager), line, trace);
          }

          if (seismicstatus == SetPickStatus.NeedsExtension)
          {
            AllocateNewTile(seismicstatus, this.SeismicDataTileManager, GetTileHeaderManagerFromTileManager(this.SeismicDataTileManager), line, trace);
          }          
        }

        // The pick is written again once the tiles exist.
        if (ZDataTileManager != null && pick != null && pick.ZValue.IsValid())
        {
          zStatus = ZDataTileManager.SetPick(lineIndex, traceIndex, pick.ZValue, false);
        }

        if (SeismicDataTileManager != null && pick != null && pick.Data.IsValid())
        {
          seismicstatus = SeismicDataTileManager.SetPick(lineIndex, traceIndex, pick.Data, false);
        }
      }

      // False when either manager could not store the pick.
      return zStatus == SetPickStatus.Pass && seismicstatus == SetPickStatus.Pass;
    }

    /// <summary>
    /// Gets the context survey id.
    /// </summary>
    /// <returns>The survey id</returns>
    internal int GetSurveyId()
    {
      if (this.ZDataTileManager != null)
      {
        return this.ZDataTileManager.TileHeaderManager.SurveyHeader.SurveyId;
      }

      if (this.SeismicDataTileManager != null)
      {
        return this.SeismicDataTileManager.TileHeaderManager.SurveyHeader.SurveyId;
      }

      // -1 when the context has neither manager.
      return -1;
    }

    /// <summary>
    /// Allocates the new tiles.
    /// </summary>
    /// <param name="statusZData">The status of Z data.</param>
    /// <param name="statusSeismic">The status of seismic data.</param>
    /// <param name="line">The line index.</param>
    /// <param name="trace">The trace index.</param>
    /// <param name="zTileHeaderManager">The z tile header manager.</param>
    /// <param name="seismicTileHeaderManager">The seismic tile header manager.</param>
    internal void AllocateNewTiles(SetPickStatus statusZData, SetPickStatus statusSeismic, int line, int trace, TileHeaderManager zTileHeaderManager, TileHeaderManager seismicTileHeaderManager)
    {
      // One allocated tile header is added to both managers, so z and seismic data use the same
      // tile.
      if (zTileHeaderManager == seismicTileHeaderManager && statusZData == statusSeismic)
      {
        TileHeader newTileHeader = zTileHeaderManager.Allocate(line, trace);
        this.ZDataTileManager.AddTile(newTileHeader);
        this.SeismicDataTileManager.AddTile(newTileHeader);
        return;
      }

      AllocateNewTile(statusZData, this.ZDataTileManager, zTileHeaderManager, line, trace);
      AllocateNewTile(statusSeismic, this.SeismicDataTileManager, seismicTileHeaderManager, line, trace);
    }

    /// <summary>
    /// Gets the tile header manager from tile manager.
    /// </summary>
    /// <param name="tileManager">The tile manager.</param>
    /// <returns>returns the tile header manager </returns>
    internal static TileHeaderManager GetTileHeaderManagerFromTileManager(TileManager tileManager)
    {
      if (tileManager != null)
      {
        return tileManager.TileHeaderManager;
      }

      return null;
    }

    /// <summary>
    /// Allocates the new tile.
    /// </summary>
    /// <param name="pickStatus">The pick status.</param>
    /// <param name="tileManager">The tile manager.</param>
    /// <param name="tileHeaderManager">The tile header manager.</param>
    /// <param name="line">The line index.</param>
    /// <param name="trace">The trace index.</param>
    internal static void AllocateNewTile(SetPickStatus pickStatus, TileManager tileManager, TileHeaderManager tileHeaderManager, int line, int trace)
    {
      // Only a manager that reported NeedsExtension gets a new tile.
      if (pickStatus != SetPickStatus.NeedsExtension)
      {
        return;
      }

      TileHeader newTileHeader = tileHeaderManager.Allocate(line, trace);
      tileManager.AddTile(newTileHeader);      
    }

    /// <summary>
    /// Picks the value at the particular line and trace index in the specified tile manager.
    /// </summary>
    /// <param name="tileManager">The tile manager.</param>
    /// <param name="lineIndex">Index of the line.</param>
    /// <param name="traceIndex">Index of the trace.</param>
    /// <returns>Pick value.</returns>
    internal static float GetPick(TileManager tileManager, int lineIndex, int traceIndex)
    {
      if (tileManager != null)
      {
        return tileManager.GetPick(lineIndex, traceIndex);
      }

      // A missing manager reads as NaN.
      return float.NaN;
    }

    /// <summary>
    /// Sets the pick.
    /// </summary>
    /// <param name="tileManager">The tile manager.</param>
    /// <param name="lineIndex">Index of the line.</param>
    /// <param name="traceIndex">Index of the trace.</param>
    /// <param name="value">The value.</param>
    /// <param name="isManual">if set to <c>true</c> [is manual].</param>
    /// <returns>Pick status.</returns>
    internal static SetPickStatus SetPick(TileManager tileManager, int lineIndex, int traceIndex, float value, bool isManual)
    {
      // A value of -1e35f is not written and reports Fail, as does a missing manager.
      if (tileManager != null && value != -1e35f)
      {
        return tileManager.SetPick(lineIndex, traceIndex, value, isManual);
      }

      return SetPickStatus.Fail;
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
      // Both managers are disposed but the references are kept.
      if (isDisposing)
      {
        if (this.ZDataTileManager != null)
        {
          this.ZDataTileManager.Dispose();
        }

        if (this.SeismicDataTileManager != null)
        {
          this.SeismicDataTileManager.Dispose();
        }
      }
    }
    #endregion
  }
}
