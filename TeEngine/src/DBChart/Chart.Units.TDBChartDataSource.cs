/*
 * Listens to one data set for a TCustomDBChart and forwards its events. State and update events
 * call OnCheckDataSet to reload series and OnCloseDataSet to clear them. FWasActive makes opening
 * reload once, not on every later state change.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

namespace DBChart
{
  #region TDBChartDataSource
  [Borland.Delphi.TUnitName("DBChart")]
  public class TDBChartDataSource : Borland.Vcl.TDataSource
  {
    internal TCustomDBChart FDBChart;
    internal bool FWasActive;
    protected internal TCheckDataSetEvent OnCheckDataSet;
    protected internal TCheckDataSetEvent OnCloseDataSet;
    
    /// <summary>
    /// Hooked only for single-row listeners, and ignored while the chart is inside RefreshDataSet.
    /// </summary>
    internal void DataSourceRowChange(object Sender, TField Field)
    {
      if ((FDBChart != null && !FDBChart.IUpdating))
      {
        TDBChartDataSource _tmp;
        _tmp = Sender as TDBChartDataSource;
        _tmp.OnCheckDataSet(_tmp.DataSet);
      };
    }
    
    /// <summary>
    /// Entering browse from inactive triggers one reload; going inactive resets FWasActive so the
    /// next open reloads again.
    /// </summary>
    internal void DataSourceStateChange(object Sender)
    {
      TDBChartDataSource _tmp;
      _tmp = Sender as TDBChartDataSource;
      if (_tmp.State == TDataSetState.dsInactive)
      {
        _tmp.FWasActive = false;
        if ((_tmp.OnCloseDataSet != null))
        {
          _tmp.OnCloseDataSet(_tmp.DataSet);
        };
      }
      else if ((_tmp.State == TDataSetState.dsBrowse && !_tmp.FWasActive))
        {
          _tmp.OnCheckDataSet(_tmp.DataSet);
          _tmp.FWasActive = true;
        };
    }
    
    internal void DataSourceUpdateData(object Sender)
    {
      TDBChartDataSource _tmp;
      _tmp = Sender as TDBChartDataSource;
      if ((_tmp.State == TDataSetState.dsBrowse))
      {
        _tmp.OnCheckDataSet(_tmp.DataSet);
      }
      else
      {
        _tmp.FWasActive = false;
      };
    }
    
    /// <summary>
    /// Value must not be null, since its Active state is read at once.
    /// </summary>
    protected internal void SetDataSet(TDataSet Value,
      [DefaultParameterValue(false)] bool SingleRow)
    {
      DataSet = Value;
      FWasActive = DataSet.Active;
      OnStateChange += (DataSourceStateChange);
      OnUpdateData += (DataSourceUpdateData);
      if (SingleRow)
      {
        OnDataChange += (DataSourceRowChange);
      };
    }
    
    static TDBChartDataSource()
    {
      RuntimeHelpers.RunClassConstructor(typeof(DBChart.Units.DBChart).TypeHandle);
    }
    
    public TDBChartDataSource(Component AOwner)  : base(AOwner)
    {
    }

  }
  #endregion
}
