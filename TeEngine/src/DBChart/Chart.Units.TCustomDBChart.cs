/*
 * Extends the chart so series can draw their points from data sets, bound either directly or
 * through a data source. CheckDatasource registers a listening TDBChartDataSource for a data set
 * in IDataSources. That listener's events, the refresh timer and RefreshData all lead to
 * RefreshDataSet. That method collects the matching series into a DataSetSource record and clears
 * them. It then either hands off to bjm or adds the current record through AddRecordToSeries,
 * which resolves label, color and values and appends or aggregates a point. IUpdating is shared
 * state that blocks a nested refresh while one is running.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

using TeEngine;

namespace DBChart
{
  #region TCustomDBChart
  [Borland.Delphi.TUnitName("DBChart")]
  public partial class TCustomDBChart : Chart.TCustomChart
  {
    /// <summary>
    /// When false, CheckDataSet and the closing of a data set leave series untouched; the
    /// constructor sets it true.
    /// </summary>
    internal bool FAutoRefresh;
    /// <summary>
    /// Seconds between timer refreshes, kept in 0..60 by SetRefreshInterval; 0 means no timer runs.
    /// </summary>
    internal int FRefreshInterval;
    internal bool FShowGlassCursor;
    internal TProcessRecordEvent FOnProcessRecord;
    /// <summary>
    /// True only while RefreshDataSet runs; it blocks re-entry and lets TDBChartDataSource ignore
    /// row changes meanwhile.
    /// </summary>
    internal bool IUpdating;
    /// <summary>
    /// Created lazily by CheckTimer, so it stays null until a positive interval is set at run time.
    /// </summary>
    internal TTimer ITimer;
    /// <summary>
    /// Listeners created by CheckNewDataSource; owned here and freed by RemovedDataSource and
    /// Destroy.
    /// </summary>
    internal TListOfDataSources IDataSources;
    
    internal void DataSourceCheckDataSet(TDataSet ADataSet)
    {
      CheckDataSet(ADataSet, null);
    }
    
    /// <summary>
    /// Called by a listener when its data set goes inactive; it clears only series whose DataSource
    /// is that data set itself, so series bound through a TDataSource keep their points.
    /// </summary>
    internal void DataSourceCloseDataSet(TDataSet ADataSet)
    {
      if (FAutoRefresh)
      {
        for (int I = 0; I <= SeriesCount() - 1; I++)
        {
          if ((this[I].DataSource == ADataSet))
          {
            this[I].Clear();
          };
        };
      };
    }
    
    internal void CheckDataSet(TDataSet ADataSet,
      [DefaultParameterValue(null)]TChartSeries ASeries)
    {
      if (FAutoRefresh)
      {
        RefreshDataSet(ADataSet, ASeries);
      };
    }
    
    /// <summary>
    /// Registers a listener for the data set when IndexOf reports -1. SingleRow is true for series
    /// bound through a TDataSource, which also hooks row changes so moving to another record
    /// triggers a refresh.
    /// </summary>
    internal void CheckNewDataSource(TDataSet ADataSet, bool SingleRow)
    {
      if ((IDataSources.IndexOf(ADataSet) == -1))
      {
        TDBChartDataSource ADataSource = new TDBChartDataSource(null);
        ADataSource.SetDataSet(ADataSet, SingleRow);
        ADataSource.OnCheckDataSet = new TCheckDataSetEvent(DataSourceCheckDataSet);
        ADataSource.OnCloseDataSet = new TCheckDataSetEvent(DataSourceCloseDataSet);
        ADataSource.FDBChart = this;
        IDataSources.Add(ADataSource);
      };
    }
    
    /// <summary>
    /// Rejects values outside 0..60 with DBChartException before storing, then restarts the timer
    /// with the new period.
    /// </summary>
    internal void SetRefreshInterval(int Value)
    {
      if (((Value < 0)
        || (Value > 60)))
      {
        throw new DBChartException(TeeConst.Units.TeeConst.TeeMsg_RefreshInterval);
      };
      FRefreshInterval = Value;;
      CheckTimer();
    }
    
    /// <summary>
    /// The existing timer is stopped first, so an interval of 0 or design mode leaves it disabled.
    /// Otherwise seconds become milliseconds, e.g. 5 gives an Interval of 5000.
    /// </summary>
    internal void CheckTimer()
    {
      if ((ITimer != null))
      {
        ITimer.Enabled = false;
      };;
      if (((FRefreshInterval > 0) && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)))
      {
        if ((ITimer == null))
        {
          ITimer = new TTimer(this);
          ITimer.Enabled = false;
          ITimer.OnTimer = new TNotifyEvent(OnRefreshTimer);
        };
        ITimer.Interval = (uint)((FRefreshInterval * 1000));
        ITimer.Enabled = true;
      };
    }
    
    /// <summary>
    /// The timer is off during the pass, so a slow refresh cannot overlap the next tick. Only
    /// active data sets are re-read, and CheckDataSet redraws only when AutoRefresh is on.
    /// </summary>
    internal void OnRefreshTimer(object Sender)
    {
      ITimer.Enabled = false;
      for (int I = 0; I <= IDataSources.Count - 1; I++)
      {
        TDBChartDataSource ADataSource;
        ADataSource = IDataSources[I];
        if (ADataSource.DataSet.Active)
        {
          ADataSource.DataSet.Refresh();
          CheckDataSet(ADataSource.DataSet, null);
        };
      };
      ITimer.Enabled = true;
    }
    
    protected internal override void RemovedDataSource(TChartSeries ASeries,  Component 
      AComponent)
    {
      base.RemovedDataSource(ASeries, AComponent);
      if ((AComponent is TDataSet))
      {
        // The loop stops after the first hit because Delete shifts later items down; a listener
        // whose data set is null is removed as well.
        for (int I = 0; I <= IDataSources.Count - 1; I++)
        {
          TDataSet ADataSet;
          ADataSet = IDataSources[I].DataSet;
          if (((ADataSet == null) || (ADataSet == AComponent)))
          {
            IDataSources[I].Free();
            IDataSources.Delete(I);
            break;
          };
        };
      };
    }
    
    public TCustomDBChart(Component AOwner)  : base(AOwner)
    {
      IDataSources = new TListOfDataSources();
      FAutoRefresh = true;
      FShowGlassCursor = true;
      ITimer = null;
      IUpdating = false;
    }
    
    /// <summary>
    /// Disposed_ guards against freeing the timer and listener list twice.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        ITimer.Free();
        IDataSources.Free();
        base.Destroy();
        Disposed_ = true;
      };
    }
    
    /// <summary>
    /// RefreshInterval is copied through its setter, so the copy also checks the range and restarts
    /// the timer.
    /// </summary>
    public override void Assign( MarshalByRefObject Source)
    {
      if ((Source is TCustomDBChart))
      {
        AutoRefresh = (Source as TCustomDBChart).AutoRefresh;
        RefreshInterval = (Source as TCustomDBChart).RefreshInterval;
        ShowGlassCursor = (Source as TCustomDBChart).ShowGlassCursor;
      };
      base.Assign(Source);
    }
    
    /// <summary>
    /// Clears the series. A data set, or a TDataSource with a data set, gets a listener and a
    /// reload when AutoRefresh is on. Any other source, or none, goes to the base chart. A series
    /// owned by another chart raises ChartException.
    /// </summary>
    public override void CheckDatasource(TChartSeries ASeries)
    {
      if ((ASeries != null))
      {
        if ((ASeries.ParentChart == this))
        {
          if ((ASeries.DataSource != null))
          {
            ASeries.Clear();
            if ((ASeries.DataSource is TDataSet))
            {
              CheckNewDataSource((ASeries.DataSource as TDataSet), false);
              CheckDataSet((ASeries.DataSource as TDataSet), ASeries);
            }
            else
            {
              if (((ASeries.DataSource is TDataSource) && ((ASeries.DataSource as TDataSource).DataSet != null)))
              {
                CheckNewDataSource((ASeries.DataSource as TDataSource).DataSet, true);
                CheckDataSet((ASeries.DataSource as TDataSource).DataSet, ASeries);
              }
              else
              {
                base.CheckDatasource(ASeries);
              };
            };
          }
          else
          {
            base.CheckDatasource(ASeries);
          };
        }
        else
        {
          throw new ChartException(TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf);
        };
      };
    }
    
    /// <summary>
    /// Accepts data sets and data sources in addition to whatever the base chart accepts.
    /// </summary>
    public override bool IsValidDataSource(TChartSeries ASeries,  Component AComponent)
    {
      bool Result;
      Result = base.IsValidDataSource(ASeries, AComponent);
      if (!Result)
      {
        Result = ((AComponent is TDataSet) || (AComponent is TDataSource));
      };
      return Result;
    }
    
    /// <summary>
    /// For a series bound to a data set or data source, offers its field names; other sources use
    /// the base list, and a series without a source gets nothing.
    /// </summary>
    public override void FillValueSourceItems(TChartValueList AValueList, TGetStrProc Proc)
    {
      TChartSeries ASeries;
      ASeries = AValueList.Owner;
      if ((ASeries.DataSource != null))
      {
        if (((ASeries.DataSource is TDataSet) || (ASeries.DataSource is TDataSource)))
        {
          FillSeriesSourceItems(AValueList.Owner, Proc);
        }
        else
        {
          base.FillValueSourceItems(AValueList, Proc);
        };
      };
    }
    
    public override void FillSeriesSourceItems(TChartSeries ASeries, TGetStrProc Proc)
    {
      if ((ASeries.DataSource != null))
      {
        if ((ASeries.DataSource is TDataSource))
        {
          DBChart.Units.DBChart.FillDataSetFields((ASeries.DataSource as TDataSource).DataSet,
            Proc);
        }
        else
        {
          if ((ASeries.DataSource is TDataSet))
          {
            DBChart.Units.DBChart.FillDataSetFields((ASeries.DataSource as TDataSet), Proc);
          };
        };
      };
    }
    
    /// <summary>
    /// Reloads series from the current state of ADataSet: only ASeries when given, otherwise every
    /// series of the chart bound to it. Inactive data sets and calls made during another refresh do
    /// nothing.
    /// </summary>
    public void RefreshDataSet(TDataSet ADataSet, TChartSeries ASeries)
    {
      DataSetSource _tmp = default(DataSetSource);
      _tmp.ASeries = ASeries; _tmp.ADataSet = ADataSet;
      if (!IUpdating &&_tmp.ADataSet.Active)
      {
        IUpdating = true;
        _tmp.FListSeries = null;
        _tmp.HasAnyDataSet = false;
        try
        {
          CollectMatchingSeries(this, ref _tmp);
          // A null list compares as not greater than zero, so no matching series means nothing is
          // cleared or redrawn.
          if ((((TDBChartSeries[])_tmp.FListSeries)?.Length) > 0)
          {
            TCursor OldCursor;
            bool OldAutoRepaint;
            OldCursor = Borland.Vcl.Units.Forms.Screen.Cursor;
            if (FShowGlassCursor)
            {
              Borland.Vcl.Units.Forms.Screen.Cursor = TCursor.crHourGlass;
            };
            // Repaint is suspended while points are added and restored in the finally block,
            // followed by one Invalidate.
            OldAutoRepaint = AutoRepaint;
            AutoRepaint = false;
            try
            {
              for (int I = 0; I <= (((TDBChartSeries[])_tmp.FListSeries)?.Length) - 1; I++)
              {
                _tmp.FListSeries[I].ASeries.Clear();
              };
              // HasAnyDataSet is true when a listed series is bound to the data set directly, and
              // the work then goes to bjm. Otherwise every listed series is bound through a
              // TDataSource, so the cast below holds, and only the current record is added.
              if (_tmp.HasAnyDataSet)
              {
                bjm(this, ref _tmp);
              }
              else
              {
                if (FOnProcessRecord != null)
                {
                  FOnProcessRecord(this, (_tmp.ADataSet));
                };
                for (int I = 0; I <= (((TDBChartSeries[])_tmp.FListSeries)?.Length) - 1; I++)
                {
                  if ((((TDBChartSeries[])_tmp.FListSeries)[I].ASeries.DataSource as TDataSource).DataSet ==_tmp.ADataSet)
                  {
                    AddRecordToSeries(ref _tmp, _tmp.FListSeries[I]);
                  };
                };
              };
              // Order checking and the series refresh run once, after all points are in.
              for (int I = 0; I <= (((TDBChartSeries[])_tmp.FListSeries)?.Length) - 1; I++)
              {
                _tmp.FListSeries[I].ASeries.CheckOrder();
                _tmp.FListSeries[I].ASeries.RefreshSeries();
              };
            }
            finally
            {
              AutoRepaint = OldAutoRepaint;
              this.Invalidate();
              if (FShowGlassCursor)
              {
                Borland.Vcl.Units.Forms.Screen.Cursor = OldCursor;
              };
            }
          };
        }
        finally
        {
          // Reset in finally so an exception while adding points still leaves the chart able to
          // refresh again.
          _tmp.FListSeries = null;
          IUpdating = false;
        }
      };
    }
    
    /// <summary>
    /// Reloads every registered data set for all of its series, in registration order.
    /// </summary>
    public void RefreshData()
    {
      for (int I = 0; I <= IDataSources.Count - 1; I++)
      {
        RefreshDataSet(IDataSources[I].DataSet, null);;
      };
    }
    
    [System.ComponentModel.Browsable(false)]
    public bool AutoRefresh
    {
      get
      {
        bool Result;
        Result = FAutoRefresh;
        return Result;
      }
      set
      {
        FAutoRefresh = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int RefreshInterval
    {
      get
      {
        int Result;
        Result = FRefreshInterval;
        return Result;
      }
      set
      {
        SetRefreshInterval(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public bool ShowGlassCursor
    {
      get
      {
        bool Result;
        Result = FShowGlassCursor;
        return Result;
      }
      set
      {
        FShowGlassCursor = value;
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TProcessRecordEvent get_OnProcessRecord()
    {
      TProcessRecordEvent Result;
      Result = FOnProcessRecord;
      return Result;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnProcessRecord(TProcessRecordEvent Value)
    {
      FOnProcessRecord = Value;
    }
    
    /// <summary>
    /// Holds a single handler: adding replaces the current one, and removing clears it only when it
    /// is that same handler.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public event TProcessRecordEvent OnProcessRecord
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnProcessRecord(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if (FOnProcessRecord == value)
        {
          set_OnProcessRecord(null);
        };
      }
    }
    
    /// <summary>
    /// Runs the DBChart unit's static initialization before this class is used.
    /// </summary>
    static TCustomDBChart()
    {
      RuntimeHelpers.RunClassConstructor(typeof(DBChart.Units.DBChart).TypeHandle);
    }
    
    /// <summary>
    /// Builds a SeriesFieldInfo for the current record and adds it to tmpSeries. The label is the
    /// label field's display text, or for a grouped series that field read as a date and formatted
    /// by FormatGroupLabel. tmpNotMand holds that date only until it is overwritten below. The
    /// color is default when aggregating, else the color field, else clNone for a null single value
    /// field.
    /// </summary>
    private static void AddRecordToSeries(ref DataSetSource Self, TDBChartSeries tmpSeries)
    {
      SeriesFieldInfo Info = default(SeriesFieldInfo);
      Info.tmpSeries = tmpSeries;
      if (Info.tmpSeries.GroupPrefix == TTeeDBGroup.dgNone)
      {
        if (Info.tmpSeries.LabelField != null)
        {
          Info.tmpxLabel = Info.tmpSeries.LabelField.DisplayText;
        }
        else
        {
          Info.tmpxLabel = "";
        };
      }
      else
      {
        Info.tmpNotMand = Info.tmpSeries.LabelField.AsFloat;
        Info.tmpxLabel = FormatGroupLabel(ref Info);
      };
      if (Info.tmpSeries.AggPrefix != TDBChartAgg.dcaNone)
      {
        Info.tmpColor = TColor.clDefault;
      }
      else if (Info.tmpSeries.ColorField != null)
      {
        Info.tmpColor = (TColor)Info.tmpSeries.ColorField.AsInteger;
      }
      else if ((Info.tmpSeries.NumFields == 1) && (Info.tmpSeries.MandaField != null) && Info.tmpSeries.MandaField.IsNull)
      {
        Info.tmpColor = TColor.clNone;
      }
      else
      {
        Info.tmpColor = TColor.clDefault;
      };
      // A single value field gives one point per record; several give one point per field through
      // AddPointsFromFields.
      if (Info.tmpSeries.NumFields == 1)
      {
        // Without a label field, points of a series bound through a TDataSource are labelled with
        // the value source text.
        if (!Self.HasAnyDataSet && (Info.tmpSeries.LabelField == null))
        {
          Info.tmpxLabel = Info.tmpSeries.MandaList.ValueSource;
        };
        object NotMandField = Info.tmpSeries.ASeries.NotMandatoryValueList.IData;
        if (NotMandField != null)
        {
          Info.tmpNotMand = (NotMandField as TField).AsFloat;
        }
        else
        {
          Info.tmpNotMand = 0;
        };
        if (Info.tmpSeries.MandaField != null)
        {
          Info.tmpMand = GetFieldAsDouble(Info.tmpSeries.MandaField);
        }
        else
        {
          Info.tmpMand = 0;
        };
        AddOrAggregatePoint(ref Info, Info.tmpSeries);
      }
      else
      {
        AddPointsFromFields(ref Self, ref Info);
      };
    }
    
    /// <summary>
    /// Without aggregation each call appends a new point. With it, points sharing a label collapse
    /// into one: the first record adds a point and later ones update its value. For AVG the value
    /// holds the sum and the point color counts records, e.g. values 4 then 6 leave value 10 and
    /// color 2.
    /// </summary>
    private static void AddOrAggregatePoint(ref SeriesFieldInfo Info, TDBChartSeries DestSeries)
    {
      if (DestSeries.AggPrefix != TDBChartAgg.dcaNone)
      {
        int tmpIndex = DestSeries.ASeries.Labels.IndexOfLabel(Info.tmpxLabel, true);
        if (tmpIndex == -1)
        {
          // COUNT starts at 1 whatever the field value is; AVG starts its record counter at 1.
          if (DestSeries.AggPrefix == TDBChartAgg.dcaCount)
          {
            Info.tmpMand = 1;
          }
          else if (DestSeries.AggPrefix == TDBChartAgg.dcaAverage)
          {
            Info.tmpColor = (TColor)1;
          };
          DestSeries.ASeries.Add(Info.tmpMand, Info.tmpxLabel, Info.tmpColor);
        }
        else
        {
          TChartValueList tmpList = DestSeries.MandaList;
          switch (DestSeries.AggPrefix)
          {
            case TDBChartAgg.dcaSum:
              tmpList.Value[tmpIndex] = tmpList.Value[tmpIndex] + Info.tmpMand;
              break;
            case TDBChartAgg.dcaCount:
              tmpList.Value[tmpIndex] = tmpList.Value[tmpIndex] + 1;
              break;
            case TDBChartAgg.dcaHigh:
              if (Info.tmpMand > tmpList.Value[tmpIndex])
              {
                tmpList.Value[tmpIndex] = Info.tmpMand;
              };
              break;
            case TDBChartAgg.dcaLow:
              if (Info.tmpMand < tmpList.Value[tmpIndex])
              {
                tmpList.Value[tmpIndex] = Info.tmpMand;
              };
              break;
            case TDBChartAgg.dcaAverage:
              tmpList.Value[tmpIndex] = tmpList.Value[tmpIndex] + Info.tmpMand;
              DestSeries.ASeries.set_ValueColor(tmpIndex, (TColor)((int)DestSeries.ASeries.get_ValueColor(tmpIndex) + 1));
              break;
          };
        };
      }
      else
      {
        TChartSeries tmpSeries = DestSeries.ASeries;
        TChartValueLists tmpLists = tmpSeries.ValuesList;
        // Value lists from index 2 on take their TempValue from the field bound in
        // AddSeriesBinding, or 0 when none is bound.
        for (int I = 2; I <= tmpLists.Count - 1; I++)
        {
          if (tmpLists[I].IData != null)
          {
            tmpLists[I].TempValue = (tmpLists[I].IData as TField).AsFloat;
          }
          else
          {
            tmpLists[I].TempValue = 0;
          };
        };
        // With no not-mandatory source only the mandatory value is passed; otherwise both go in,
        // ordered as X, Y according to YManda.
        if (string.IsNullOrEmpty(tmpSeries.NotMandatoryValueList.ValueSource))
        {
          if (DestSeries.YManda)
          {
            tmpSeries.AddY(Info.tmpMand, Info.tmpxLabel, Info.tmpColor);
          }
          else
          {
            tmpSeries.AddX(Info.tmpMand, Info.tmpxLabel, Info.tmpColor);
          };
        }
        else if (DestSeries.YManda)
        {
          tmpSeries.AddXY(Info.tmpNotMand, Info.tmpMand, Info.tmpxLabel, Info.tmpColor);
        }
        else
        {
          tmpSeries.AddXY(Info.tmpMand, Info.tmpNotMand, Info.tmpxLabel, Info.tmpColor);
        };
      };
    }
    
    private static double GetFieldAsDouble(TField AField)
    {
      double Result;
      Result = AField.AsFloat;
      return Result;
    }
    
    /// <summary>
    /// Each field named in the mandatory value source gives one point. With two names, one record
    /// adds two points, labelled by field name when the series has no label source. An empty name
    /// yields 0, and a null field value yields clNone.
    /// </summary>
    private static void AddPointsFromFields(ref DataSetSource Self, ref SeriesFieldInfo Info)
    {
      int tmpNumFields = Info.tmpSeries.NumFields;
      for (int I = 1; I <= tmpNumFields; I++)
      {
        string FieldName = TeeProcs.Units.TeeProcs.TeeExtractField(Info.tmpSeries.MandaList.ValueSource, I);
        if (string.IsNullOrEmpty(Info.tmpSeries.ASeries.XLabelsSource))
        {
          Info.tmpxLabel = FieldName;
        };
        if (string.IsNullOrEmpty(FieldName))
        {
          Info.tmpMand = 0;
          Info.tmpColor = TColor.clDefault;
        }
        else
        {
          TField AField = Self.ADataSet.FieldByName(FieldName);
          Info.tmpMand = GetFieldAsDouble(AField);
          if (AField.IsNull)
          {
            Info.tmpColor = TColor.clNone;
          }
          else
          {
            Info.tmpColor = TColor.clDefault;
          };
        };
        AddOrAggregatePoint(ref Info, Info.tmpSeries);
      };
    }
    
    /// <summary>
    /// Turns a date into a group label. Hour keeps only the whole hour, e.g. 18:40 shows as 18:00.
    /// Week shows week/year, using the year as DateToWeek returns it. Quarter uses integer
    /// division, so month 5 gives 1 + 4 / 3 = 2. Any other group yields an empty string.
    /// </summary>
    private static string FormatGroupLabel(ref SeriesFieldInfo Info)
    {
      string Result = "";
      ushort Year = 0, Month = 0, Day = 0;
      Borland.Vcl.Units.SysUtils.DecodeDate((TDateTime)Info.tmpNotMand, ref Year, ref Month, ref Day);
      ushort Hour = 0, Minute = 0, Second = 0, MilliSecond = 0;
      switch (Info.tmpSeries.GroupPrefix)
      {
        case TTeeDBGroup.dgHour:
          Borland.Vcl.Units.SysUtils.DecodeTime((TDateTime)Info.tmpNotMand, ref Hour, ref Minute, ref Second, ref MilliSecond);
          Result = Borland.Vcl.Units.SysUtils.FormatDateTime("dd hh:nn", (TDateTime)(Math.Truncate(Info.tmpNotMand) + Hour / 24d));
          break;
        case TTeeDBGroup.dgDay:
          Result = Borland.Vcl.Units.SysUtils.FormatDateTime("dd/MMM", (TDateTime)Math.Truncate(Info.tmpNotMand));
          break;
        case TTeeDBGroup.dgWeek:
          Result = TeeProcs.Units.TeeProcs.TeeStr(DBChart.Units.DBChart.DateToWeek((TDateTime)Info.tmpNotMand, ref Year)) + "/" + TeeProcs.Units.TeeProcs.TeeStr(Year);
          break;
        case TTeeDBGroup.dgWeekDay:
          Result = Borland.Vcl.Units.SysUtils.ShortDayNames[Borland.Vcl.Units.SysUtils.DayOfWeek((TDateTime)Info.tmpNotMand) - 1];
          break;
        case TTeeDBGroup.dgMonth:
          Result = Borland.Vcl.Units.SysUtils.FormatDateTime("MMM/yy", Borland.Vcl.Units.SysUtils.EncodeDate(Year, Month, 1));
          break;
        case TTeeDBGroup.dgQuarter:
          Result = TeeProcs.Units.TeeProcs.TeeStr(1 + (Month - 1) / 3) + "/" + TeeProcs.Units.TeeProcs.TeeStr(Year);
          break;
        case TTeeDBGroup.dgYear:
          Result = Borland.Vcl.Units.SysUtils.FormatDateTime("yyyy", Borland.Vcl.Units.SysUtils.EncodeDate(Year, 1, 1));
          break;
      };
      return Result;
    }
    
    /// <summary>
    /// Fills Source.FListSeries. With a series given, only it is bound, and HasAnyDataSet tells
    /// whether its DataSource is the data set itself. Otherwise, in chart order, each series bound
    /// to the data set that has a mandatory value source is taken.
    /// </summary>
    private static void CollectMatchingSeries(TCustomDBChart Self, ref DataSetSource Source)
    {
      Source.FListSeries = null;
      if (Source.ASeries != null)
      {
        AddSeriesBinding(ref Source, Source.ASeries);
        Source.HasAnyDataSet = (Source.ASeries.DataSource == Source.ADataSet);
      }
      else
      {
        for (int I = 0; I <= Self.SeriesCount() - 1; I++)
        {
          TChartSeries tmpSeries = Self[I];
          if (IsSeriesOfDataSet(ref Source, tmpSeries) && !string.IsNullOrEmpty(tmpSeries.MandatoryValueList.ValueSource))
          {
            AddSeriesBinding(ref Source, tmpSeries);
          };
        };
      };
    }
    
    /// <summary>
    /// Resolves a series source to its data set, going through the TDataSource when needed; any
    /// other source gives null.
    /// </summary>
    private static TDataSet GetSeriesDataSet(TChartSeries tmpSeries)
    {
      TDataSet Result;
      if ((tmpSeries.DataSource is TDataSet))
      {
        Result = (tmpSeries.DataSource as TDataSet);
      }
      else if ((tmpSeries.DataSource is TDataSource))
        {
          Result = (tmpSeries.DataSource as TDataSource).DataSet;
        }
        else
        {
          Result = null;
        };
      return Result;
    }
    
    private static bool IsSeriesOfDataSet(ref DataSetSource Self, TChartSeries tmpSeries)
    {
      bool Result;
      Result = false;
      TDataSet DSX = GetSeriesDataSet(tmpSeries);
      if (DSX != null)
      {
        Result = (DSX == Self.ADataSet);
        // Set once any matching series is bound straight to the data set, whatever the order of
        // the series.
        if (Result && (tmpSeries.DataSource is TDataSet))
        {
          Self.HasAnyDataSet = true;
        };
      };
      return Result;
    }
    
    /// <summary>
    /// Appends one binding, growing the array by a copy. A label prefix is read as a sort order, or
    /// as a date group when it is no order. A mandatory prefix of SUM, COUNT, HIGH, LOW or AVG, in
    /// any letter case, selects an aggregate; other text means none.
    /// </summary>
    private static void AddSeriesBinding(ref DataSetSource Self, TChartSeries tmpSeries)
    {
      int OldCount = (Self.FListSeries != null ? Self.FListSeries.Length : 0);
      TDBChartSeries[] NewList = new TDBChartSeries[OldCount + 1];
      if (OldCount > 0)
      {
        Array.Copy(Self.FListSeries, NewList, OldCount);
      };
      Self.FListSeries = NewList;
      TDBChartSeries NewSeries = new TDBChartSeries();
      NewSeries.ASeries = tmpSeries;
      NewSeries.YManda = NewSeries.ASeries.YMandatory;
      NewSeries.MandaList = NewSeries.ASeries.MandatoryValueList;
      NewSeries.NumFields = TeeProcs.Units.TeeProcs.TeeNumFields(NewSeries.MandaList.ValueSource);
      DataSetHolder Holder = default(DataSetHolder);
      Holder.tmp = GetSeriesDataSet(NewSeries.ASeries);
      // A series without a data set keeps null field references.
      if (Holder.tmp != null)
      {
        TChartSeries SS = NewSeries.ASeries;
        string LabelPrefix = "";
        string AggText = "";
        NewSeries.LabelField = FindPrefixedField(ref Holder, SS.XLabelsSource, ref LabelPrefix);
        NewSeries.LabelSort = DBChart.Units.DBChart.StrToDBOrder(LabelPrefix);
        if (NewSeries.LabelSort == TChartListOrder.loNone)
        {
          NewSeries.GroupPrefix = DBChart.Units.DBChart.StrToDBGroup(LabelPrefix);
        }
        else
        {
          NewSeries.GroupPrefix = TTeeDBGroup.dgNone;
        };
        NewSeries.ColorField = FindField(ref Holder, SS.ColorSource);
        NewSeries.MandaField = FindPrefixedField(ref Holder, TeeProcs.Units.TeeProcs.TeeExtractField(NewSeries.MandaList.ValueSource,
          1), ref AggText);
        if (!string.IsNullOrEmpty(AggText))
        {
          AggText = Borland.Vcl.Units.SysUtils.UpperCase(AggText);
          if (AggText == "SUM")
          {
            NewSeries.AggPrefix = TDBChartAgg.dcaSum;
          }
          else if (AggText == "COUNT")
          {
            NewSeries.AggPrefix = TDBChartAgg.dcaCount;
          }
          else if (AggText == "HIGH")
          {
            NewSeries.AggPrefix = TDBChartAgg.dcaHigh;
          }
          else if (AggText == "LOW")
          {
            NewSeries.AggPrefix = TDBChartAgg.dcaLow;
          }
          else if (AggText == "AVG")
          {
            NewSeries.AggPrefix = TDBChartAgg.dcaAverage;
          }
          else
          {
            NewSeries.AggPrefix = TDBChartAgg.dcaNone;
          };
        }
        else
        {
          // The other value lists are bound to their fields only when there is no aggregate.
          NewSeries.AggPrefix = TDBChartAgg.dcaNone;
          for (int J = 0; J <= SS.ValuesList.Count - 1; ++J)
          {
            if (SS.ValuesList[J] != NewSeries.MandaList)
            {
              SS.ValuesList[J].IData = FindField(ref Holder, SS.ValuesList[J].ValueSource);
            };
          };
        };
      };
      Self.FListSeries[OldCount] = NewSeries;
    }
    
    /// <summary>
    /// An empty name means no field; otherwise the name is looked up in the held data set.
    /// </summary>
    private static TField FindField(ref DataSetHolder Holder, string FieldName)
    {
      TField Result;
      if (string.IsNullOrEmpty(FieldName))
      {
        Result = null;
      }
      else
      {
        Result = Holder.tmp.FieldByName(FieldName);
      };
      return Result;
    }
    
    /// <summary>
    /// Splits St with TeeGetDBPart: part 1 is returned in Prefix, and when it is not empty part 2
    /// is the field name; otherwise St is used whole.
    /// </summary>
    private static TField FindPrefixedField(ref DataSetHolder Holder, string St, ref string Prefix)
    {
      Prefix = DBChart.Units.DBChart.TeeGetDBPart(1, St);
      if (!string.IsNullOrEmpty(Prefix))
      {
        St = DBChart.Units.DBChart.TeeGetDBPart(2, St);
      };
      return FindField(ref Holder, St);
    }

  }
  #endregion
}
