/*
 * Adds two chart classes: a series subclass with its own class factory, and a tool that draws an
 * extra legend for a single series. The tool creates its legend lazily on first access and redraws
 * it each time the chart finishes drawing. It keeps the legend tied to the current parent chart
 * and frees it on dispose. Each class has a nested factory that records its type handle and
 * creates instances for a given owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using TeEngine;


namespace TeeSeriesBandTool {

    internal partial class TSeriesAccess :  TChartSeries{
        
        static TSeriesAccess() {
        }

        public TSeriesAccess(Component AOwner) : base(AOwner) {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class SeriesAccessClassFactory: TChartSeries.SeriesClass {
            public SeriesAccessClassFactory() {
                this.FInstanceTypeHandle = typeof(TSeriesAccess).TypeHandle;
                this.FClassParent = TChartSeries.SeriesClass.cbx;
            }
            
            static SeriesAccessClassFactory() {
            	crm = new TSeriesAccess.SeriesAccessClassFactory();
            }

            public override Object CreateInstance(Component AOwner) {
                Object res = new TSeriesAccess(AOwner);
                return res;
            }
        }
    } // TSeriesAccess

} // TeeSeriesBandTool


namespace TeeExtraLegendTool {

    [Borland.Delphi.TUnitName("TeeExtraLegendTool")]
    public partial class TExtraLegendTool :  TTeeCustomToolSeries{
	/// <summary>
	/// Creates the legend on the first call, with a custom position and a values style, and returns
	/// that same object on every later call.
	/// </summary>
	internal Chart.TChartLegend GetLegend(){
	    if (FLegend == null) {
	        FLegend = new Chart.TChartLegend((TeeProcs.TCustomTeePanel)ParentChart);
	        FLegend.DefaultCustom = true;
	        FLegend.CustomPosition = true;
	        FLegend.LegendStyle = Chart.TLegendStyle.lsValues;
	    }

	    Chart.TChartLegend result = FLegend;
	    return result;
	}

	internal void SetLegend(/* [In] */Chart.TChartLegend Value){
	    // Copies the settings of Value into the legend the tool owns instead of storing Value, so
	    // FLegend stays the one object freed in Dispose.
	    GetLegend().Assign(Value);
	}

	protected internal override void ChartEvent(TeEngine.TChartToolEvent AEvent){
	    base.ChartEvent(AEvent);
	    // Acts only after the chart has drawn and when both a chart and a series are set. The
	    // legend is rebound to the current series before each draw, so a changed Series shows at
	    // the next draw.
	    if (AEvent == TeEngine.TChartToolEvent.cteAfterDraw && ParentChart != null &&
	        this.Series != null) {
	        Legend.Series = this.Series;
	        if (Legend.Visible) {Legend.DrawLegend();}
	    }
	}

	protected internal override void SetParentChart(/* [In] */TeEngine.TCustomAxisPanel Value){
	    base.SetParentChart(Value);
	    // Only an already created legend needs rehooking; one created later is built from the
	    // current ParentChart instead.
	    if (FLegend != null) {
	        // A null chart detaches the change handler so the legend no longer calls into the old
	        // chart.
	        FLegend.DividingLines.OnChange = Value != null ? new Borland.Vcl.TNotifyEvent(Value.CanvasChanged) : null;
	        FLegend.ParentChart = Value;
	    }
	}

	protected internal override void SetSeries(/* [In] */TeEngine.TChartSeries Value){
	    base.SetSeries(Value);
	    // Repaints so the legend shows the new series at once.
	    Repaint();
	}

	public override void Dispose() {
	    // The Disposed_ flag makes a second Dispose call do nothing.
	    if (!Disposed_) {
	        Object legend = FLegend;
	        // FreeAndNil takes a ref of type Object, so the field goes through a local and is read
	        // back, ending as null.
	        Borland.Vcl.Units.SysUtils.FreeAndNil(ref legend);
	        FLegend = legend as Chart.TChartLegend;

	        base.Dispose();
	        Disposed_ = true;
	    }
	}

	[DefaultValue((short)-1/*true*/)]
	[Browsable(true)]
	public new bool Active {
	    get {
	        bool result = base.Active;
	        return result;
	    }
	    set { base.Active = value; }
	}
	
	[Browsable(true)]
	public new Chart.TChartLegend Legend {
	    get {
	        // Reading Legend always goes through GetLegend, so even a read creates the legend.
	        Chart.TChartLegend result = GetLegend();
	        return result;
	    }
	    set { SetLegend(value); }
	}
	
	[Browsable(true)]
	public new TeEngine.TChartSeries Series {
	    get {
	        TeEngine.TChartSeries result = base.Series;
	        return result;
	    }
	    set { base.Series = value; }
	}

	static TExtraLegendTool() {
	}

	public TExtraLegendTool(Component AOwner) : base(AOwner) {
	}

	[CLSCompliant(false)]
	[ComVisible(false)]
	public partial class ExtraLegendToolClassFactory : TTeeCustomToolSeries.ToolSeriesFactoryBase {
	    public ExtraLegendToolClassFactory() {
	        this.FInstanceTypeHandle = typeof(TExtraLegendTool).TypeHandle;
	        this.FClassParent = TTeeCustomToolSeries.ToolSeriesFactoryBase.cdb;
	    }

	    static ExtraLegendToolClassFactory() {
	        cro = new TExtraLegendTool.ExtraLegendToolClassFactory();
	    }

	    protected internal override String GetEditorClass(){
	        String result = "TExtraLegendEditor";
	        return result;
	    }

	    public override String Description() {
	        String result = TeeProCo.Units.TeeProCo.TeeMsg_ExtraLegendTool;
	        return result;
	    }

	    public override String LongDescription() {
	        String result = TeeProCo.Units.TeeProCo.TeeMsg_ExtraLegendDesc;
	        return result;
	    }

	    public override Object CreateInstance(Component AOwner) {
	        Object res = new TExtraLegendTool(AOwner);
	        return res;
	    }
	}
    } // TExtraLegendTool
} // TeeExtraLegendTool
