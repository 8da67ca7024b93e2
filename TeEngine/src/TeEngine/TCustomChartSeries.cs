/*
 * Holds a chart series' legend visibility, title, identifier and style flags on top of the base
 * chart element. DefineProperties registers reader and writer pairs so that identifier and style
 * are streamed as extra properties, with style packed into an integer bit mask. Title and
 * active-state changes are broadcast to the parent chart and then repaint its designer. Assign
 * copies these fields before handing off to the base class.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using System.Drawing.Text;
using Borland.Delphi;

namespace TeEngine
{
  public class TCustomChartSeries : TCustomChartElement
  {
    protected internal override void DefineProperties(TFiler Filer)
    {
      base.DefineProperties(Filer);
      // Identifier is streamed only when it is non-empty; the ?? treats null the same as an empty
      // string.
      Filer.DefineProperty("Identifier", new TReaderProc(this.ReadIdentifier), new TWriterProc(this.WriteIdentifier), (Identifier ?? "") != "");
      // Style is streamed only when at least one flag is set.
      Filer.DefineProperty("Style", new TReaderProc(this.ReadStyle), new TWriterProc(WriteStyle), Style != TChartSeriesStyle.tssNone);
    }
    internal void ReadIdentifier(TReader Reader)
    {
      Identifier = Reader.ReadString();
    }
    internal void WriteIdentifier(TWriter Writer)
    {
      Writer.WriteString(Identifier);
    }
    internal void ReadStyle(TReader Reader)
    {
      int i = Reader.ReadInteger();
      // The style is reset first so that flags missing from the stored integer end up cleared.
      // Bits 1 to 32 map to six flags, e.g. 5 gives tssIsTemplate plus tssDenyDelete, and any
      // higher bits are ignored.
      FStyle = TChartSeriesStyle.tssNone;
      if ((i & 1) == 1)
      {
        FStyle |= TChartSeriesStyle.tssIsTemplate;
      }
      if ((i & 2) == 2)
      {
        FStyle |= TChartSeriesStyle.tssDenyChangeType;
      }
      if ((i & 4) == 4)
      {
        FStyle |= TChartSeriesStyle.tssDenyDelete;
      }
      if ((i & 8) == 8)
      {
        FStyle |= TChartSeriesStyle.tssDenyClone;
      }
      if ((i & 16) == 16)
      {
        FStyle |= TChartSeriesStyle.tssIsPersistent;
      }
      if ((i & 32) == 32)
      {
        FStyle |= TChartSeriesStyle.tssHideDataSource;
      }
    }
    internal void WriteStyle(TWriter Writer)
    {
      // Builds the same bit layout that ReadStyle decodes, so a round trip keeps all six flags;
      // e.g. tssDenyClone plus tssHideDataSource writes 8 + 0x20 = 40.
      int i = 0;
      if ((FStyle & TChartSeriesStyle.tssIsTemplate) != 0)
      {
        i++;
      }
      if ((FStyle & TChartSeriesStyle.tssDenyChangeType) != 0)
      {
        i += 2;
      }
      if ((FStyle & TChartSeriesStyle.tssDenyDelete) != 0)
      {
        i += 4;
      }
      if ((FStyle & TChartSeriesStyle.tssDenyClone) != 0)
      {
        i += 8;
      }
      if ((FStyle & TChartSeriesStyle.tssIsPersistent) != 0)
      {
        i += 0x10;
      }
      if ((FStyle & TChartSeriesStyle.tssHideDataSource) != 0)
      {
        i += 0x20;
      }
      Writer.WriteInteger(i);
    }
    internal void RepaintDesigner()
    {
      // The repaint is skipped when the series has no parent chart or the chart has no designer.
      if (((object)ParentChart != null) && (ParentChart.Designer != null))
      {
        ParentChart.Designer.Repaint();
      }
    }
    protected internal virtual void GalleryChanged3D(bool Is3D)
    {
      // The gallery's 3D choice is applied to the whole parent chart, not just to this series.
      ParentChart.View3D = Is3D;
    }
    protected internal virtual void Added()
    {
    }
    protected internal virtual void DoBeforeDrawChart()
    {
    }
    protected internal virtual void CalcVerticalMargins(ref int TopMargin, ref int BottomMargin)
    {
      // By default a series reserves no margin; both values are overwritten whatever was passed
      // in.
      TopMargin = 0;
      BottomMargin = 0;
    }
    protected internal virtual void CalcHorizMargins(ref int LeftMargin, ref int RightMargin)
    {
      LeftMargin = 0;
      RightMargin = 0;
    }
    internal void SetShowInLegend(bool Value)
    {
      // Repaints only on a real change.
      if (FShowInLegend != Value)
      {
        FShowInLegend = Value;
        Repaint();
      }
    }
    [System.ComponentModel.Browsable(false)]
    public bool ShowInLegend
    {
      get { return FShowInLegend; }
      set { SetShowInLegend(value); }
    }
    internal void SetTitle([In] string Value)
    {
      // The title-change broadcast and designer repaint run after every call, whether or not the
      // title differed.
      SetStringProperty(ref FTitle, Value);
      if ((object)ParentChart != null)
      {
        ParentChart.BroadcastSeriesEvent(this, TChartSeriesEvent.seChangeTitle);
      }
      RepaintDesigner();
    }
    [System.ComponentModel.Browsable(false)]
    public string Title
    {
      get { return FTitle; }
      [param: In]
      set { SetTitle(value); }
    }
    [System.ComponentModel.Browsable(false)]
    public string Identifier
    {
      get { return FIdentifier; }
      // Unlike Title, setting Identifier raises no event and no repaint.
      set { FIdentifier = value; }
    }
    [System.ComponentModel.Browsable(false)]
    public TChartSeriesStyle Style
    {
      get { return FStyle; }
      set { FStyle = value; }
    }
    protected internal virtual void Removed()
    {
      FParent = null;
    }
    protected internal override void SetActive(bool Value)
    {
      // Nothing happens unless the state really changes. The base setter runs before the
      // broadcast, so listeners see the new value.
      if (Active != Value)
      {
        base.SetActive(Value);
        if ((object)ParentChart != null)
        {
          ParentChart.BroadcastSeriesEvent(this, TChartSeriesEvent.seChangeActive);
        }
        RepaintDesigner();
      }
    }
    public TCustomChartSeries(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
      // New series appear in the legend by default.
      FShowInLegend = true;
    }
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TCustomChartSeries)
      {
        TCustomChartSeries series = (Source as TCustomChartSeries);
        // Fields are copied directly, bypassing the setters, so no events or repaints fire;
        // base.Assign runs for any source type.
        FShowInLegend = series.FShowInLegend;
        FTitle = series.FTitle;
        FStyle = series.FStyle;
        FIdentifier = series.FIdentifier;
      }
      base.Assign(Source);
    }
    public bool SameClass(TChartSeries tmpSeries)
    {
      // True when either object's type is assignable from the other's, so the argument order does
      // not matter; a base series compared with its subclass gives true.
      return (tmpSeries.GetType().IsInstanceOfType(this) || GetType().IsInstanceOfType(tmpSeries));
    }
  }
}
