/*
 * Extends the numeric gauge editor with axis, green-range, red-range, tick and title pages for
 * min/max gauges. FormShow runs the base FormShow first, which sets Gauge from Tag. It then copies
 * the gauge's ranges, limits, format, tick sizes and line visibility into the controls and embeds
 * an axis title editor. Each change handler writes one control back to the gauge. Most of them act
 * only while the form is Showing, so changes raised while it is not showing are not applied.
 * Handlers cast Gauge to TCustomGaugeMinMax, and a few to TLinearGauge, so the edited gauge must
 * be of that type.
 */
using System.Runtime.InteropServices;

namespace TeeLinearGauge {
[Borland.Delphi.TUnitNameAttribute("TeeLinearGauge")]
public class TLinearGaugeEditor : TeeNumericGauge.TNumericGaugeEditor {
    public Borland.Vcl.TTabSheet TabAxis;
    
    public Borland.Vcl.TTabSheet TabGreen;
    
    public Borland.Vcl.TTabSheet TabRed;
    
    public Borland.Vcl.TEdit EStartGreen;
    
    public Borland.Vcl.TEdit EEndGreen;
    
    public Borland.Vcl.TUpDown UDStartGreen;
    
    public Borland.Vcl.TUpDown UDEndGreen;
    
    public Borland.Vcl.TButton BValueArea;
    
    public Borland.Vcl.TButton BMaxIndicator;
    
    public Borland.Vcl.TPageControl PageControl3;
    
    public Borland.Vcl.TTabSheet TabSheet7;
    
    public Borland.Vcl.TTabSheet TabSheet9;
    
    public Borland.Vcl.TTabSheet TabTitle;
    
    public Borland.Vcl.TLabel Label4;
    
    public Borland.Vcl.TLabel Label5;
    
    public Borland.Vcl.TButton Button1;
    
    public Borland.Vcl.TEdit ETicks;
    
    public Borland.Vcl.TUpDown UDTicks;
    
    public Borland.Vcl.TUpDown UDTicksDist;
    
    public Borland.Vcl.TEdit ETicksDist;
    
    public Borland.Vcl.TButton Button2;
    
    public Borland.Vcl.TEdit EMinor;
    
    public Borland.Vcl.TUpDown UDMinorCount;
    
    public Borland.Vcl.TUpDown UDMinorSize;
    
    public Borland.Vcl.TEdit Edit2;
    
    public Borland.Vcl.TEdit EMax;
    
    public Borland.Vcl.TEdit EMin;
    
    public Borland.Vcl.TLabel Label6;
    
    public Borland.Vcl.TEdit EFormat;
    
    public Borland.Vcl.TButton Button6;
    
    public Borland.Vcl.TCheckBox CBLabels;
    
    public Borland.Vcl.TLabel Label7;
    
    public Borland.Vcl.TLabel Label10;
    
    public Borland.Vcl.TButton BRed;
    
    public Borland.Vcl.TEdit EStartRed;
    
    public Borland.Vcl.TEdit EEndRed;
    
    public Borland.Vcl.TUpDown UDStartRed;
    
    public Borland.Vcl.TUpDown UDEndRed;
    
    public Borland.Vcl.TButton BGreen;
    
    public Borland.Vcl.TButton BLinearHand;
    
    public Borland.Vcl.TCheckBox CBGreenVisible;
    
    public Borland.Vcl.TCheckBox CBRedVisible;
    
    public TeePenDlg.TButtonPen BAxis;
    public void FormShow(object Sender) {
        base.FormShow(Sender);
        // When Tag held no gauge, Gauge is null and every control keeps its designed value.
        if (Gauge != null) {
            TCustomGaugeMinMax minMax = ((TCustomGaugeMinMax)(Gauge));
            BAxis.LinkPen(minMax.Axis().Axis);
            // Range bounds are rounded and narrowed to short for the up-down controls, so a
            // StartValue of 12.6 shows as 13. The gauge's own value is not altered here.
            UDStartGreen.Position = (short)((long)(System.Math.Round(minMax.GreenLine.StartValue)));
            UDEndGreen.Position = (short)((long)(System.Math.Round(minMax.GreenLine.EndValue)));
            UDStartRed.Position = (short)((long)(System.Math.Round(minMax.RedLine.StartValue)));
            UDEndRed.Position = (short)((long)(System.Math.Round(minMax.RedLine.EndValue)));
            EMax.Text = Borland.Vcl.Units.SysUtils.FloatToStr(minMax.Maximum);
            EMin.Text = Borland.Vcl.Units.SysUtils.FloatToStr(minMax.Minimum);
            EFormat.Text = minMax.ValueFormat;
            CBLabels.Checked = minMax.Axis().Labels;
            // A full axis editor is built for the gauge's axis, but only its title page is
            // reparented into TabTitle. PageAxisChange is called by hand after the active page is
            // switched to the title tab.
            TeeEdiAxis.TFormTeeAxis axisEditor = new TeeEdiAxis.TFormTeeAxis(this, minMax.Axis(), default(TeeEdiAxis.TFormTeeAxis.AxisCreateOption));
            axisEditor.PageTitle.Parent = TabTitle;
            axisEditor.PageAxis.ActivePage = axisEditor.TabTitle;
            axisEditor.PageAxisChange(axisEditor);
            TeeProcs.Units.TeeProcs.TeeTranslateControl(axisEditor);
            // Tick sizes, counts and distance are cast to short to fit the up-down Position.
            UDMinorSize.Position = (short)minMax.MinorTicks.Size;
            UDMinorCount.Position = (short)minMax.Axis().MinorTickCount;
            UDTicks.Position = (short)minMax.Ticks.VertSize;
            UDTicksDist.Position = (short)minMax.MinorTickDistance;
            CBGreenVisible.Checked = minMax.GreenLine.Visible;
            CBRedVisible.Checked = minMax.RedLine.Visible;
        }
    }
    
    public void Button1Click(object Sender) {
        // Button1 and Button2 open the pointer editor on the major and the minor tick pointers.
        TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, ((TCustomGaugeMinMax)(Gauge)).Ticks);
    }
    
    public void Button2Click(object Sender) {
        TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, ((TCustomGaugeMinMax)(Gauge)).MinorTicks);
    }
    
    public void CBLabelsClick(object Sender) {
        ((TCustomGaugeMinMax)(Gauge)).Axis().Labels = CBLabels.Checked;
    }
    
    public void Button3Click(object Sender) {
        // Button3Click and Button6Click both open the font editor on the same axis labels font.
        TeeEdiFont.Units.TeeEdiFont.EditTeeFontEx(this, ((TCustomGaugeMinMax)(Gauge)).Axis().LabelsFont);
    }
    
    public void EFormatChange(object Sender) {
        // The format string is applied on every keystroke, including partly typed text.
        if (Showing) {
            ((TCustomGaugeMinMax)(Gauge)).ValueFormat = EFormat.Text;
        }
    }
    
    public void BGreenClick(object Sender) {
        // One handler serves BGreen and BRed: any sender other than BGreen edits the red line.
        if (object.Equals(Sender, BGreen)) {
            TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, ((TCustomGaugeMinMax)(Gauge)).GreenLine);
        } else {
            TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, ((TCustomGaugeMinMax)(Gauge)).RedLine);
        }
    }
    
    public void EStartGreenChange(object Sender) {
        if (Showing) {
            // Shared by both start edits. Any sender other than EStartGreen is treated as the red
            // edit, and the text is read from the named edit, not from Sender.
            if (object.Equals(Sender, EStartGreen)) {
                ApplyStartValue(EStartGreen, ((TCustomGaugeMinMax)(Gauge)).GreenLine);
            } else {
                ApplyStartValue(EStartRed, ((TCustomGaugeMinMax)(Gauge)).RedLine);
            }
        }
    }
    
    public void EEndGreenChange(object Sender) {
        if (Showing) {
            // Same sender split as the start handler, applied to the range end values.
            if (object.Equals(Sender, EEndGreen)) {
                ApplyEndValue(EEndGreen, ((TCustomGaugeMinMax)(Gauge)).GreenLine);
            } else {
                ApplyEndValue(EEndRed, ((TCustomGaugeMinMax)(Gauge)).RedLine);
            }
        }
    }
    
    public void EMinChange(object Sender) {
        double MinimumVal;
        // Text that does not parse, such as an empty box or a lone minus sign, leaves Minimum
        // unchanged instead of raising.
        if (Showing && Borland.Vcl.Units.SysUtils.TryStrToFloat(EMin.Text, out MinimumVal))  {
            ((TCustomGaugeMinMax)(Gauge)).Minimum = MinimumVal;
        }
    }
    
    public void EMaxChange(object Sender) {
        double MaximumVal;
        // Maximum is applied on its own, independently of Minimum, under the same parse rule.
        if (Showing && Borland.Vcl.Units.SysUtils.TryStrToFloat(EMax.Text, out MaximumVal))  {
            ((TCustomGaugeMinMax)(Gauge)).Maximum = MaximumVal;
        }
    }
    
    public void BValueAreaClick(object Sender) {
        TeeCustomShapeEditor.Units.TeeCustomShapeEditor.EditTeeCustomShape(this, ((TLinearGauge)(Gauge)).ValueArea, true);
    }
    
    public void BMaxIndicatorClick(object Sender) {
        TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, ((TLinearGauge)(Gauge)).MaxValueIndicator);
    }
    
    public void Button6Click(object Sender) {
        TeeEdiFont.Units.TeeEdiFont.EditTeeFontEx(this, ((TCustomGaugeMinMax)(Gauge)).Axis().LabelsFont);
    }
    
    public void Edit2Change(object Sender) {
        if (Showing) {
            ((TCustomGaugeMinMax)(Gauge)).MinorTicks.Size = UDMinorSize.Position;
        }
    }
    
    public void EMinorChange(object Sender) {
        if (Showing) {
            ((TCustomGaugeMinMax)(Gauge)).Axis().MinorTickCount = UDMinorCount.Position;
        }
    }
    
    public void ETicksChange(object Sender) {
        if (Showing) {
            ((TCustomGaugeMinMax)(Gauge)).Ticks.VertSize = UDTicks.Position;
        }
    }
    
    public void ETicksDistChange(object Sender) {
        if (Showing) {
            ((TCustomGaugeMinMax)(Gauge)).MinorTickDistance = UDTicksDist.Position;
        }
    }
    
    public void BLinearHandClick(object Sender) {
        TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, ((TLinearGauge)(Gauge)).Hand);
    }
    
    public void CBGreenVisibleClick(object Sender) {
        // One handler for both check boxes: any sender other than CBGreenVisible sets the red line
        // from CBRedVisible.
        if (object.Equals(Sender, CBGreenVisible)) {
            ((TCustomGaugeMinMax)(Gauge)).GreenLine.Visible = CBGreenVisible.Checked;
        } else {
            ((TCustomGaugeMinMax)(Gauge)).RedLine.Visible = CBRedVisible.Checked;
        }
    }
    
    /// <summary>
    /// Runs the TeeLinearGauge unit's class constructor before this form type is used.
    /// </summary>
    static TLinearGaugeEditor() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeLinearGauge.Units.TeeLinearGauge).TypeHandle);
    }
    
    public TLinearGaugeEditor(System.ComponentModel.Component AOwner) : 
            base(AOwner) {
    }
    
    /// <summary>
    /// CreateNew-style constructor that forwards its options unchanged to the base form.
    /// </summary>
    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TLinearGaugeEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))] Borland.Vcl.TCustomForm.CreateOptions Options) : 
            base(AOwner, Dummy, Options) {
    }
    
    /// <summary>
    /// Parses the edit text and sets the range start only if parsing succeeds. Partial input such
    /// as "1e" leaves the line as it was.
    /// </summary>
    private static void ApplyStartValue(Borland.Vcl.TEdit AText, TGaugePointerRange ALine) {
        double StartVal;
        if (Borland.Vcl.Units.SysUtils.TryStrToFloat(AText.Text, out StartVal)) 
                {
            ALine.StartValue = StartVal;
        }
    }
    
    /// <summary>
    /// Same parse-then-set rule as ApplyStartValue, for the range end.
    /// </summary>
    private static void ApplyEndValue(Borland.Vcl.TEdit AText, TGaugePointerRange ALine) {
        double EndVal;
        if (Borland.Vcl.Units.SysUtils.TryStrToFloat(AText.Text, out EndVal)) 
                {
            ALine.EndValue = EndVal;
        }
    }
}
}
