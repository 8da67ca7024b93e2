/*
 * Holds a numeric gauge's marker collection and the editor form shared by numeric gauges.
 * TNumericMarkers creates markers as styled text shapes tied to the gauge's chart and palette.
 * TMarkersEditor plugs that collection into the generic tools editor, so new and cloned markers
 * also receive the gauge. TNumericGaugeEditor reads the gauge from Tag in FormShow, builds the
 * frame, face, shadow and brush pages, and writes control changes back to the gauge. Derived
 * editors call this FormShow first so Gauge is set before they use it.
 */
using System.Runtime.InteropServices;

namespace TeeNumericGauge {
[Borland.Delphi.TUnitNameAttribute("TeeNumericGauge")]
public partial class TNumericMarkers : TeEngine.TChartTools {
    internal TNumericMarker Get(int Index) {
        // Because of the "as" cast, a stored tool that is not a TNumericMarker comes back as null
        // rather than raising.
        TNumericMarker result = base.Get(Index) as TNumericMarker;
        return result;
    }
    
    internal void Put(int Index, [In] TNumericMarker Value) {
        base.Put(Index, Value);
    }
    
    internal void SetParentChart([In] TeeProcs.TCustomTeePanel Value) {
        // Repoints every existing marker's shape at the new chart. Markers added afterwards get
        // the chart in Add.
        for (int i = 0; i < Count; i++) {
            this[i].Shape.ParentChart = Value;
        }
    }
    
    public TNumericMarker Add([In] string AText) {
        TeeTools.TTextShape shape;
        // Creates the marker from the factory prototype. Its shape is made transparent, borderless
        // and shadowless with the DS-Digital font, then attached to the chart of the collection's
        // gauge.
        TNumericMarker result = ((TNumericMarker)(base.Add(TNumericMarker.NumericMarkerFactory.Prototype)));
        shape = result.Shape;
        shape.Transparent = true;
        shape.Font.Name = "DS-Digital";
        shape.Pen.Visible = false;
        shape.Shadow.Visible = false;
        shape.ParentChart = FGauge.ParentChart;
        // Each marker holds the same gauge as its collection.
        result.FGauge = FGauge;
        result.Text = AText;
        return result;
    }
    
    /// <summary>
    /// FontColor and ShapeColor are passed through the gauge's GetPaletteColor before being stored
    /// on the shape.
    /// </summary>
    public TNumericMarker Add([In] string AText, int FontSize, TeeTools.TAnnotationPosition APosition, int FontColor, int ShapeColor) {
        TeeTools.TTextShape shape;
        TNumericMarker result = Add(AText);
        result.Position = APosition;
        shape = result.Shape;
        shape.Font.Size = FontSize;
        shape.Font.Color = FGauge.GetPaletteColor(FontColor);
        shape.Color = FGauge.GetPaletteColor(ShapeColor);
        return result;
    }
    
    public void Assign(TNumericMarkers Source) {
        // Clears first, then adds one blank marker per source item and assigns the source over it.
        // Each copy therefore gets Add's defaults and gauge link before the source settings are
        // copied in. An empty source leaves the collection empty.
        Clear();
        for (int i = 0; i < Source.Count; i++) {
            Add("").Assign(Source[i]);
        }
    }
    
    [System.Runtime.CompilerServices.IndexerName("Items")]
    [System.ComponentModel.Browsable(false)]
    public TNumericMarker this[int Index] { get {
                                                 TNumericMarker result = Get(Index);
                                                 return result;
                                             }
                                             [param: In] set {
                                                 Put(Index, value);
                                             } }
    static TNumericMarkers() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeNumericGauge.Units.TeeNumericGauge).TypeHandle);
    }
    
    public TNumericMarkers() {
    }
}

[Borland.Delphi.TUnitNameAttribute("TeeNumericGauge")]
public partial class TNumericGaugeEditor : Borland.Vcl.TForm {
    public Borland.Vcl.TPageControl PageControl1;
    
    public Borland.Vcl.TTabSheet TabSheet1;
    
    public Borland.Vcl.TTabSheet TabSheet2;
    
    public Borland.Vcl.TLabel Label1;
    
    public Borland.Vcl.TEdit EValue;
    
    public Borland.Vcl.TLabel Label2;
    
    public TeCanvas.TComboFlat CBPalette;
    
    public Borland.Vcl.TRadioGroup RGFont;
    
    public Borland.Vcl.TTabSheet TabSheet3;
    
    public Borland.Vcl.TPageControl PageControl2;
    
    public Borland.Vcl.TTabSheet TabSheet4;
    
    public Borland.Vcl.TTabSheet TabSheet5;
    
    public Borland.Vcl.TTabSheet TabSheet6;
    
    public Borland.Vcl.TTabSheet TabFace;
    
    public Borland.Vcl.TTabSheet TabSheet8;
    
    public Borland.Vcl.TLabel Label3;
    
    public Borland.Vcl.TCheckBox CBFrameVisible;
    
    public Borland.Vcl.TEdit EWidth;
    
    public Borland.Vcl.TUpDown UDWidth;
    
    public Borland.Vcl.TSpeedButton SpeedButton1;
    
    public Borland.Vcl.TSpeedButton SpeedButton2;
    
    public Borland.Vcl.TTabSheet TabShadow;
    
    public Borland.Vcl.TButton BBrush;
    
    public TeeEdiGrad.TButtonGradient BGradient;
    
    internal TMarkersEditor Tools;
    public void FormShow(object Sender) {
        // Tag carries the gauge to edit. If it is not a TCustomGauge, Gauge is null and the gauge
        // pages stay as designed, while the palette list below is still filled.
        Gauge = Tag as TCustomGauge;
        if (Gauge != null) {
            // Only a TNumericGauge has markers and a digital font; for other gauges the markers
            // tab and font choice are hidden.
            if (Gauge is TNumericGauge) {
                Tools = new TMarkersEditor(this);
                Tools.Tools = ((TNumericGauge)(Gauge)).Markers;
                Tools.Align = Borland.Vcl.TAlign.alClient;
                TeePenDlg.Units.TeePenDlg.AddFormTo(Tools, TabSheet2);
                // The DigitalFont enum's ordinal becomes the radio group index; RGFontClick maps
                // it back the same way.
                RGFont.ItemIndex = (sbyte)(byte)((TNumericGauge)(Gauge)).DigitalFont;
            } else {
                TabSheet2.TabVisible = false;
                RGFont.Visible = false;
            }
            EValue.Text = Borland.Vcl.Units.SysUtils.FloatToStr(Gauge.Value);
            // The outer, middle and inner frame brushes each get their own embedded brush dialog
            // on TabSheet4, 5 and 6.
            AddBrushDialog(Borland.Delphi.Units.System.ClassTypeOf(this) as TNumericGaugeEditor.EditorHost, Gauge.Frame.OuterBrush, TabSheet4);
            AddBrushDialog(Borland.Delphi.Units.System.ClassTypeOf(this) as TNumericGaugeEditor.EditorHost, Gauge.Frame.MiddleBrush, TabSheet5);
            AddBrushDialog(Borland.Delphi.Units.System.ClassTypeOf(this) as TNumericGaugeEditor.EditorHost, Gauge.Frame.InnerBrush, TabSheet6);
            BGradient.LinkGradient(Gauge.Frame.Brush.Gradient);
            TeeCustomShapeEditor.TFormTeeShape.CreateForm(TeeCustomShapeEditor.TFormTeeShape.ShapeKind.Face, this, Gauge.Face, TabFace);
            TeeShadowEditor.Units.TeeShadowEditor.InsertTeeShadowEditor(TabShadow).RefreshControls(Gauge.Frame.Shadow);
            CBFrameVisible.Checked = Gauge.Frame.Visible;
            UDWidth.Position = (short)Gauge.Frame.Width;
        }
        // Fills the palette list whether or not a gauge was found, then translates all controls.
        Chart.TColorPalettes.AddTo(Borland.Delphi.Units.System.ClassTypeOf(Chart.Units.Chart.ColorPalettes) as Chart.TColorPalettes.ColorPaletteList, CBPalette.Items, false);
        TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
    }
    
    public void RGFontClick(object Sender) {
        ((TNumericGauge)(Gauge)).DigitalFont = ((TDigitalFont)(byte)RGFont.ItemIndex);
    }
    
    public void CBPaletteChange(object Sender) {
        // Items 1 and 2 pick the LCD and LED palettes. Any other index applies chart palette
        // ItemIndex - 3 to a temporary chart and copies that palette, so item 5 applies palette 2.
        // The temporary chart is freed even if applying fails.
        switch (CBPalette.ItemIndex) {
            case 1:
                Gauge.SetGaugePalette(TeeNumericGauge.Units.TeeNumericGauge.LCDPalette);
                break;
            case 2:
                Gauge.SetGaugePalette(TeeNumericGauge.Units.TeeNumericGauge.LEDPalette);
                break;
            default:
                Chart.TChart tmpChart = new Chart.TChart(null);
                try {
                    Chart.TColorPalettes.ApplyPalette(tmpChart, CBPalette.ItemIndex - 3);
                    Gauge.SetGaugePalette(tmpChart.ColorPalette);
                } finally {
                    tmpChart.Free();
                }
                break;
        }
        Gauge.Repaint();
    }
    
    public void CBFrameVisibleClick(object Sender) {
        Gauge.Frame.Visible = CBFrameVisible.Checked;
    }
    
    public void EWidthChange(object Sender) {
        if (Showing) {
            Gauge.Frame.Width = UDWidth.Position;
        }
    }
    
    public void SpeedButton1Click(object Sender) {
        IncValue(1);
    }
    
    public void SpeedButton2Click(object Sender) {
        IncValue(-1);
    }
    
    public void EValueChange(object Sender) {
        // Unparsable text keeps the current value, since that value is passed as the default.
        Gauge.Value = Borland.Vcl.Units.SysUtils.StrToFloatDef(EValue.Text, Gauge.Value);
    }
    
    public void BBrushClick(object Sender) {
        TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, Gauge.Frame.Brush);
    }
    
    internal void IncValue(int Delta) {
        // Steps the value by Delta, then rewrites EValue. Setting Text raises EValueChange, which
        // parses the same value back into the gauge.
        Gauge.Value = Gauge.Value + Delta;
        EValue.Text = Borland.Vcl.Units.SysUtils.FloatToStr(Gauge.Value);
        Gauge.Repaint();
    }
    
    [Borland.Delphi.TMethodAttribute((uint)(4))]
    public static void AddBrushDialog(TNumericGaugeEditor.EditorHost Self, TFrameBrush ABrush, Borland.Vcl.TWinControl AParent) {
        TeeBrushDlg.TBrushDialog brushDialog = new TeeBrushDlg.TBrushDialog(Borland.Vcl.TComponentHelper.get_Owner(AParent));
        brushDialog.Align = Borland.Vcl.TAlign.alClient;
        brushDialog.TheBrush = ABrush;
        brushDialog.PanelOk.Visible = false;
        TeeEdiGrad.TButtonGradient gradientButton = new TeeEdiGrad.TButtonGradient(brushDialog);
        gradientButton.Width = 105;
        gradientButton.LinkGradient(ABrush.Gradient);
        // Placed 4 pixels right of CBTransp's left edge, at a fixed top of 100.
        gradientButton.Left = brushDialog.CBTransp.Left + 4;
        gradientButton.Top = 100;
        gradientButton.Caption = TeeConst.Units.TeeConst.TeeMsg_Gradient;
        gradientButton.Parent = brushDialog.Panel1;
        TeePenDlg.Units.TeePenDlg.AddFormTo(brushDialog, AParent);
        TeeProcs.Units.TeeProcs.TeeTranslateControl(brushDialog);
    }
    
    static TNumericGaugeEditor() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeNumericGauge.Units.TeeNumericGauge).TypeHandle);
    }
    
    public TNumericGaugeEditor(System.ComponentModel.Component AOwner) : 
            base(AOwner) {
    }
    
    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TNumericGaugeEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))] Borland.Vcl.TCustomForm.CreateOptions Options) : 
            base(AOwner, Dummy, Options) {
    }
}

[Borland.Delphi.TUnitNameAttribute("TeeNumericGauge")]
public class TMarkersEditor : TeeEditTools.TFormTeeTools {
    protected internal override TeEngine.TTeeCustomTool CloneTool(TeEngine.TTeeCustomTool Tool) {
        // The clone is owned by the original tool's owner. It is added to this editor's collection
        // and given the collection's gauge.
        TeEngine.TTeeCustomTool newTool = Chart.Units.Chart.CloneChartTool(Tool, Borland.Vcl.TComponentHelper.get_Owner(Tool));
        Tools.Add(newTool);
        ((TNumericMarker)(newTool)).FGauge = ((TNumericMarkers)(Tools)).FGauge;
        return newTool;
    }
    
    protected internal override TeEngine.TTeeCustomTool GetNewTool() {
        // New tools come from the markers collection's Add, so they get marker styling and the
        // text "Marker".
        TeEngine.TTeeCustomTool newTool = ((TNumericMarkers)(Tools)).Add("Marker");
        return newTool;
    }
    
    /// <summary>
    /// Runs the TeeNumericGauge unit's class constructor before this editor type is used.
    /// </summary>
    static TMarkersEditor() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeNumericGauge.Units.TeeNumericGauge).TypeHandle);
    }
    
    public TMarkersEditor(System.ComponentModel.Component AOwner) : 
            base(AOwner) {
    }
    
    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TMarkersEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))] Borland.Vcl.TCustomForm.CreateOptions Options) : 
            base(AOwner, Dummy, Options) {
    }
}
}
