/*
 * Wraps a TChart as a TGraphic, so a chart can be drawn, sized and streamed like any other
 * picture. The Chart property creates a chart on first access unless one has been supplied.
 * FCustom records whether this object created that chart and so must free it in Dispose or Clear.
 * Drawing paints a white background and then the chart, and reading and writing go through the
 * TeeStore chart stream routines.
 */
namespace TeeEditPro;

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Chart;
using TeeStore;

[TUnitName("TeeEditPro")]
public class TChartImage : TGraphic, IDisposable
{
  /// <summary>
  /// Holds either a chart created here on demand or one passed in through the Chart setter.
  /// </summary>
  internal TChart? FChart;
  /// <summary>
  /// True when this object created FChart and is responsible for freeing it. The constructor starts
  /// it as true, and SetChart sets it to false.
  /// </summary>
  internal bool FCustom;
  protected internal bool Disposed_;

  /// <summary>
  /// Creates the chart on first access, with BufferedDisplay off, and marks it as owned. Later
  /// calls return the same instance.
  /// </summary>
  internal TChart GetChart()
  {
    if (this.FChart == null)
    {
      this.FChart = new TChart(null);
      this.FChart.BufferedDisplay = false;
      this.FCustom = true;
    }
    var result = this.FChart;
    return result;
  }

  /// <summary>
  /// The chart passed in is not owned, so Dispose and Clear will not free it. Changed notifies
  /// anyone listening for the new content.
  /// </summary>
  internal void SetChart([In] TChart Value)
  {
    this.FChart = Value;
    this.FCustom = false;
    this.Changed(this);
  }

  /// <summary>
  /// Empty means only that no chart exists yet. Width or Height would create one, because they go
  /// through Chart.
  /// </summary>
  protected internal override bool GetEmpty()
  {
    var result = this.FChart == null;
    return result;
  }

  protected internal override int GetHeight()
  {
    var result = this.Chart.Height;
    return result;
  }

  [return: THandle]
  protected internal override nint GetPalette()
  {
    nint result = IntPtr.Zero;
    return result;
  }

  protected internal override int GetWidth()
  {
    var result = this.Chart.Width;
    return result;
  }

  /// <summary>
  /// Fills the target rectangle with solid white before drawing, so areas the chart leaves
  /// unpainted do not show through.
  /// </summary>
  protected internal override void Draw(TCanvas ACanvas, [In] TRect Rect)
  {
    ACanvas.Brush.Style = TBrushStyle.bsSolid;
    ACanvas.Brush.Color = (TColor)0xFFFFFF;
    ACanvas.FillRect(Rect);
    this.Chart.Draw(ACanvas, Rect);
  }

  /// <summary>
  /// Reads Chart first so that a chart exists, created and owned here if needed, before its
  /// reference is handed to the loader, which may replace it.
  /// </summary>
  protected internal override void ReadData(TStream Stream)
  {
    var X = this.Chart;
    TCustomChart tempRef_X = this.FChart;
    TeeStore.Units.TeeStore.LoadChartFromStream(ref tempRef_X, Stream);
    this.FChart = (TChart)tempRef_X;
    if (this.FChart != null)
    {
      this.FChart.BufferedDisplay = false;
    }
  }

  protected internal override void SetHeight(int Value)
  {
    this.Chart.Height = Value;
  }

  protected internal override void SetTransparent(bool Value)
  {
    this.Chart.Color = (TColor)0x1FFFFFFF;
  }

  protected internal override void SetWidth(int Value)
  {
    this.Chart.Width = Value;
  }

  protected internal override void WriteData(TStream Stream)
  {
    TeeStore.Units.TeeStore.SaveChartToStream(this.Chart, Stream, true, false);
  }

  public TChartImage()
  {
    this.FCustom = true;
  }

  /// <summary>
  /// Frees the chart only if this object created it; the Disposed_ flag keeps a second call from
  /// freeing it again.
  /// </summary>
  public virtual void Dispose()
  {
    if (!this.Disposed_)
    {
      if (this.FCustom)
      {
        this.FChart?.Free();
      }
      this.Disposed_ = true;
    }
  }

  /// <summary>
  /// After an owned chart is freed, the next Chart access creates a new empty one. A chart supplied
  /// from outside is left as it is.
  /// </summary>
  public void Clear()
  {
    if (this.FCustom)
    {
      this.FChart?.Free();
      this.FChart = null;
    }
  }

  public override void LoadFromStream(TStream Stream)
  {
    this.ReadData(Stream);
  }

  public override void SaveToFile([In] string Filename)
  {
    TeeStore.Units.TeeStore.SaveChartToFile(this.Chart, Filename, true, false);
  }

  public override void SaveToStream(TStream Stream)
  {
    this.WriteData(Stream);
  }

  public override void LoadFromClipboardFormat(ushort AFormat, [THandle] nint AData, [THandle] nint APalette)
  {
  }

  public override void SaveToClipboardFormat(ref ushort AFormat, [THandle] ref nint AData, [THandle] ref nint APalette)
  {
  }

  /// <summary>
  /// Copies the chart contents from another TChartImage only if that image has a chart. Other
  /// source types go to the base Assign, and a null source is ignored.
  /// </summary>
  public override void Assign(MarshalByRefObject? Source)
  {
    if (Source != null)
    {
      if (Source is TChartImage)
      {
        if ((Source as TChartImage).FChart != null)
        {
          this.Chart.Assign((Source as TChartImage).FChart);
        }
      }
      else
      {
        base.Assign(Source);
      }
    }
  }

  [Browsable(true)]
  public TChart Chart
  {
    get
    {
      var result = this.GetChart();
      return result;
    }

    [param: In]
    set
    {
      this.SetChart(value);
    }
  }


  static TChartImage()
  {
    RuntimeHelpers.RunClassConstructor(typeof(TeeEditPro.Units.TeeEditPro).TypeHandle);
  }
}
