/*
 * Editor forms for several chart tools. Most of them take the tool from Tag with an "as" cast in
 * FormShow and copy its settings into their controls. After that, each control's event handler
 * writes one value straight back to the tool, so edits apply at once. The forms derived from
 * TSeriesToolEditor call the base FormShow before their own setup. Handlers driven by up-down
 * edits write only while the form is Showing. The animation editor refuses to close while its
 * animation is running.
 */
namespace TeeSeriesAnimEdit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using TeCanvas;
    using TeeTools;
    using TeeToolSeriesEdit;

    public partial class TSeriesAnimToolEditor : TSeriesToolEditor
    {
        // Fields
        public TLabel Label2;
        public TScrollBar SBSteps;
        public TLabel Label3;
        public TCheckBox CBStartMin;
        public TLabel Label4;
        public TEdit EStart;
        public TButton Button1;
        public TLabel Label5;
        public TEdit Edit1;
        public TUpDown UDEvery;
        public TLabel Label6;
        public TComboFlat ComboFlat1;
        public TLabel Label7;
        public TEdit Edit2;
        public TUpDown UDDelay;

        // Methods
        public TSeriesAnimToolEditor(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifierAttribute("CreateNew")]
        public TSeriesAnimToolEditor(Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions a = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, a)
        {
        }

        public void FormShow(object Sender)
        {
            base.FormShow(Sender);
            // A Tag that is not a TSeriesAnimationTool leaves AnimTool null and every control at
            // its design value.
            this.AnimTool = base.Tag as TSeriesAnimationTool;
            if (this.AnimTool != null)
            {
                TSeriesAnimationTool animTool = this.AnimTool;
                this.SBSteps.Position = animTool.Steps;
                // Label3 mirrors the step count as text. SBStepsChange keeps it in step
                // afterwards.
                this.Label3.Caption = SysUtils.IntToStr(animTool.Steps);
                this.CBStartMin.Checked = animTool.StartAtMin;
                this.EStart.Text = SysUtils.FloatToStr(animTool.StartValue);
                // EStart is editable only when StartAtMin is off. CBStartMinClick applies the same
                // rule when the box is toggled.
                this.EStart.Enabled = !this.CBStartMin.Checked;
                // TUpDown.Position takes a short, hence the casts from the tool's integer
                // properties.
                this.UDEvery.Position = (short) animTool.DrawEvery;
                this.UDDelay.Position = (short) animTool.Delay;
                // The run button is usable only when a series is attached. CBSeriesChange repeats
                // this test whenever the series changes.
                this.Button1.Enabled = animTool.Series != null;
                // Loop is mapped to combo positions: salNo gives 0, salOneWay gives 1, and any
                // other value gives 2. ComboFlat1Change applies the reverse mapping.
                switch (animTool.Loop)
                {
                    case TSeriesAnimationLoop.salNo:
                    {
                        this.ComboFlat1.ItemIndex = 0;
                        break;
                    }
                    case TSeriesAnimationLoop.salOneWay:
                    {
                        this.ComboFlat1.ItemIndex = 1;
                        break;
                    }
                    default:
                    {
                        this.ComboFlat1.ItemIndex = 2;
                        break;
                    }
                }
                // If the animation is already running when the editor opens, Button1 gets Tag 1
                // and the Stop caption. StopAnimation puts back Tag 0 and the Execute caption, so
                // Tag tracks which action the button currently offers.
                if (this.AnimTool.Running())
                {
                    this.Button1.Tag = 1;
                    this.Button1.Caption = TeeProCo.Units.TeeProCo.TeeMsg_Stop;
                }
            }
        }

        public void CBStartMinClick(object Sender)
        {
            // The tool is updated first. EStart is then enabled or disabled to match, as in
            // FormShow.
            this.AnimTool.StartAtMin = this.CBStartMin.Checked;
            this.EStart.Enabled = !this.CBStartMin.Checked;
        }

        public void CBSeriesChange(object Sender)
        {
            base.CBSeriesChange(Sender);
            // After the base handler changes the series, the run button is re-enabled only if the
            // tool now has a series.
            this.Button1.Enabled = this.AnimTool.Series != null;
        }

        public void ComboFlat1Change(object Sender)
        {
            // Index 0 selects salNo and index 1 selects salOneWay. Every other index, including -1
            // for no selection, falls through to salCircular.
            switch (this.ComboFlat1.ItemIndex)
            {
                case 0:
                {
                    this.AnimTool.Loop = TSeriesAnimationLoop.salNo;
                    return;
                }
                case 1:
                {
                    this.AnimTool.Loop = TSeriesAnimationLoop.salOneWay;
                    return;
                }
                default:
                {
                    this.AnimTool.Loop = TSeriesAnimationLoop.salCircular;
                    return;
                }
            }
        }

        public void Edit1Change(object Sender)
        {
            // The value is taken from UDEvery.Position rather than from Edit1's text. It is
            // written only while the form is Showing.
            if (this.Showing)
            {
                this.AnimTool.DrawEvery = this.UDEvery.Position;
            }
        }

        public void Edit2Change(object Sender)
        {
            if (this.Showing)
            {
                // Delay follows the up-down's Position, under the same Showing guard as DrawEvery.
                this.AnimTool.Delay = this.UDDelay.Position;
            }
        }

        public void EStartChange(object Sender)
        {
            // Text that does not parse keeps the current StartValue. For example, clearing the box
            // or typing "abc" changes nothing, while a valid number such as 1.5 is stored as
            // typed.
            this.AnimTool.StartValue = SysUtils.StrToFloatDef(this.EStart.Text, this.AnimTool.StartValue);
        }

        /// <summary>
        /// Stops the tool and returns Button1 to its Execute state with Tag 0, undoing what
        /// FormShow sets for a running animation.
        /// </summary>
        internal void StopAnimation()
        {
            this.AnimTool.Stop();
            this.Button1.Tag = 0;
            this.Button1.Caption = TeeProCo.Units.TeeProCo.TeeMsg_Execute;
        }

        public void FormCloseQuery(object Sender, ref bool CanClose)
        {
            // Closing is allowed when there is no tool or when the tool is not running. While an
            // animation runs, the close request is refused until it is stopped.
            CanClose = (this.AnimTool == null) || !this.AnimTool.Running();
        }

        public void SBStepsChange(object Sender)
        {
            this.AnimTool.Steps = this.SBSteps.Position;
            // The label shows the value read back from the tool rather than the scroll position,
            // so it shows whatever Steps actually stored.
            this.Label3.Caption = Borland.Vcl.Units.SysUtils.IntToStr(this.AnimTool.Steps);
        }
    }
}
namespace TeePieTool
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using TeCanvas;
    using TeePenDlg;
    using Series;
    using TeEngine;

    public partial class TPieToolEditor : TForm
    {
        // Fields
        public TLabel Label1;
        public TComboFlat CBPieSeries;
        public TRadioGroup RGStyle;
        public TButtonPen BPen;

        // Methods
        public TPieToolEditor(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifierAttribute("CreateNew")]
        public TPieToolEditor(Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions a = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, a)
        {
        }

        public void CBPieSeriesChange(object Sender)
        {
            // A selection that is not a TPieSeries is assigned as null, which detaches the tool
            // from any series.
            this.Tool.Series = this.CBPieSeries.SelectedObject() as TPieSeries;
        }

        public void FormShow(object Sender)
        {
            this.Tool = base.Tag as TPieTool;
            if (this.Tool != null)
            {
                // The list is filled before the next lines, because both the enabled state and the
                // selected index depend on its contents.
                FillPieSeriesList(this, this.CBPieSeries.Items);
                TComboFlat cBPieSeries = this.CBPieSeries;
                cBPieSeries.Enabled = cBPieSeries.Items.Count > 0;
                // IndexOfObject gives -1 when the tool's series is not in the list, for example
                // when it has none, so the combo then shows no selection.
                cBPieSeries.ItemIndex = cBPieSeries.Items.IndexOfObject(this.Tool.Series);
                // The radio index is the enum ordinal in both directions (RGStyleClick casts it
                // back). The radio items must therefore stay in TPieToolStyle order.
                this.RGStyle.ItemIndex = (int) this.Tool.Style;
                this.BPen.LinkPen(this.Tool.Pen);
            }
            // The caption is set even when Tag does not hold a TPieTool.
            this.Label1.Caption = TeeConst.Units.TeeConst.TeeMsg_GalleryPie;
        }

        public void RGStyleClick(object Sender)
        {
            this.Tool.Style = (TPieToolStyle) this.RGStyle.ItemIndex;
        }

        /// <summary>
        /// Walks every series of the tool's parent chart and adds only pie series, each with its
        /// title or name as text and the series itself as the object. For example, a chart holding
        /// a line and two pies yields two items. Without a parent chart, nothing is added.
        /// </summary>
        private static void FillPieSeriesList([In] TPieToolEditor Self, TStrings AItems)
        {
            TCustomAxisPanel chart = Self.Tool.ParentChart;
            if (chart != null)
            {
                int count = chart.SeriesCount();
                for (int t = 0; t < count; t++)
                {
                    if (chart[t] is TPieSeries)
                    {
                        AItems.AddObject(TeEngine.Units.TeEngine.SeriesTitleOrName(chart[t]), chart[t]);
                    }
                }
            }
        }
    }
}
namespace TeeSeriesBandTool
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using TeCanvas;
    using TeEngine;
    using TeePenDlg;
    using TeeEdiGrad;
    using TeeToolSeriesEdit;

    public partial class TSeriesBandToolEdit : TSeriesToolEditor
    {
        // Fields
        public TButton Button1;
        public TCheckBox CBDrawBehindSeries;
        public TButtonPen BPen;
        public TLabel Label2;
        public TComboFlat CBSeries2;
        public TButtonGradient BGradient;
        public TLabel Label4;
        public TEdit ETransp;
        public TUpDown UDTransp;

        // Methods
        public TSeriesBandToolEdit(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifierAttribute("CreateNew")]
        public TSeriesBandToolEdit(Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions a = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, a)
        {
        }

        public void Button1Click(object Sender)
        {
            // Opens the brush dialog directly on the band's own Brush, so changes apply to the
            // tool.
            TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, this.SeriesBand.Brush);
        }

        public void FormShow(object Sender)
        {
            base.FormShow(Sender);
            this.SeriesBand = base.Tag as TSeriesBandTool;
            if (this.SeriesBand != null)
            {
                TSeriesBandTool seriesBand = this.SeriesBand;
                // Lists the chart's series for choosing the second series, with the current
                // Series2 passed in for selection.
                this.FillSeriesCombo(this.CBSeries2, seriesBand.Series2, seriesBand.ParentChart);
                this.BPen.LinkPen(seriesBand.Pen);
                this.CBDrawBehindSeries.Checked = seriesBand.DrawBehindSeries;
                this.UDTransp.Position = (short) seriesBand.Transparency;
                this.BGradient.Gradient = seriesBand.Gradient;
            }
        }

        public void CBDrawBehindSeriesClick(object Sender)
        {
            this.SeriesBand.DrawBehindSeries = this.CBDrawBehindSeries.Checked;
        }

        public void CBSeries2Change(object Sender)
        {
            // A selection that is not a TChartSeries clears Series2 to null.
            this.SeriesBand.Series2 = this.CBSeries2.SelectedObject() as TChartSeries;
        }

        public void ETranspChange(object Sender)
        {
            if (this.Showing)
            {
                // The up-down value is cast straight to TTeeTransparency. It is written only while
                // the form is Showing.
                this.SeriesBand.Transparency = (TTeeTransparency) this.UDTransp.Position;
            }
        }
    }
}
namespace TeeExtraLegendTool
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using TeeEdiLege;
    using TeeToolSeriesEdit;

    public class TExtraLegendEditor : TSeriesToolEditor
    {
        // Fields
        internal TFormTeeLegend LegendEditor;

        // Methods
        public TExtraLegendEditor(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifierAttribute("CreateNew")]
        public TExtraLegendEditor(Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions a = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, a)
        {
        }

        public void FormShow(object Sender)
        {
            base.FormShow(Sender);
            // A new legend editor form is built on every show. It is pointed at the tool's own
            // Legend and embedded so that it fills this form's client area. If Tag is not a
            // TExtraLegendTool, the editor is still embedded, but with no legend assigned.
            this.LegendEditor = new TFormTeeLegend(this);
            TExtraLegendTool tag = base.Tag as TExtraLegendTool;
            if (tag != null)
            {
                this.LegendEditor.Legend = tag.Legend;
            }
            this.LegendEditor.Align = TAlign.alClient;
            TeePenDlg.Units.TeePenDlg.AddFormTo(this.LegendEditor, this);
        }
    }
}
namespace TeeSelectorTool
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using TeCanvas;
    using TeePenDlg;

    public partial class TSelectorToolEditor : TForm
    {
        // Fields
        public TButtonPen ButtonPen1;
        public TLabel Label1;
        public TEdit Edit1;
        public TUpDown UDSize;
        public TButtonColor ButtonColor1;
        public TCheckBox CBAllowDrag;
        public TCheckBox CBResizeChart;
        public TLabel Label2;
        public TComboFlat CBCursor;

        // Methods
        public TSelectorToolEditor(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifierAttribute("CreateNew")]
        public TSelectorToolEditor(Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions a = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, a)
        {
        }

        public void FormShow(object Sender)
        {
            this.Selector = base.Tag as TSelectorTool;
            if (this.Selector != null)
            {
                TSelectorTool selector = this.Selector;
                this.ButtonPen1.LinkPen(selector.Pen);
                // The colour button edits the Color property of the selector's Brush, which is
                // linked by property name.
                this.ButtonColor1.LinkProperty(selector.Brush, "Color");
                this.UDSize.Position = (short) selector.HandleSize;
                this.CBAllowDrag.Checked = selector.AllowDrag;
                this.CBResizeChart.Checked = selector.AllowResizeChart;
                // Fills the cursor list, passing in the selector's current cursor.
                TeePenDlg.Units.TeePenDlg.TeeFillCursors(this.CBCursor, selector.Cursor);
            }
        }

        public void CBAllowDragClick(object Sender)
        {
            this.Selector.AllowDrag = this.CBAllowDrag.Checked;
        }

        public void CBCursorChange(object Sender)
        {
            TSelectorTool selector = this.Selector;
            // The new cursor is worked out by TeeSetCursor from the current cursor and the chosen
            // list item.
            selector.Cursor = TeePenDlg.Units.TeePenDlg.TeeSetCursor(selector.Cursor, this.CBCursor.CurrentItem());
        }

        public void CBResizeChartClick(object Sender)
        {
            this.Selector.AllowResizeChart = this.CBResizeChart.Checked;
        }

        public void Edit1Change(object Sender)
        {
            // Also checks Selector, since this handler can run when Tag held no TSelectorTool.
            if (this.Showing && (this.Selector != null))
            {
                this.Selector.HandleSize = this.UDSize.Position;
            }
        }
    }
}
namespace TeeLegendScrollBar
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using TeCanvas;
    using TeePenDlg;
    using TeeEdiGrad;

    public partial class TScrollbarEditor : TForm
    {
        // Fields
        public TPageControl PageControl1;
        public TTabSheet TabSheet1;
        public TTabSheet TabSheet2;
        public TButton Button1;
        public TButtonGradient BThumbGrad;
        public TTabSheet TabSheet3;
        public TLabel Label2;
        public TLabel Label3;
        public TCheckBox CBAuto;
        public TEdit Edit1;
        public TUpDown UDSize;
        public TEdit Edit2;
        public TUpDown UDDelay;
        public TButtonPen ButtonPen1;
        public TButton Button2;
        public TButton Button3;
        public TButtonColor ButtonColor1;
        public TButtonGradient BGradient;
        public TLabel Label4;
        public TEdit Edit3;
        public TUpDown UDThumbSize;
        public TGroupBox GroupBox1;
        public TButton BBrowse;
        public TButton BFilters;
        public TLabel Label1;
        public TComboFlat ComboBox1;
        public TComboFlat CBStyle;

        // Methods
        public TScrollbarEditor(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifierAttribute("CreateNew")]
        public TScrollbarEditor(Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions a = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, a)
        {
        }

        public void FormShow(object Sender)
        {
            this.TeeScroll = base.Tag as TTeeScrollBar;
            if (this.TeeScroll != null)
            {
                TTeeScrollBar teeScroll = this.TeeScroll;
                this.ButtonPen1.LinkPen(teeScroll.Pen);
                // Combo indexes are the enum ordinals here and in ComboBox1Change and
                // CBStyleChange, so the item order must match TBevelCut and TScrollThumbStyle.
                this.ComboBox1.ItemIndex = (int) teeScroll.Bevel;
                this.CBAuto.Checked = teeScroll.AutoRepeat;
                this.UDSize.Position = (short) teeScroll.Size;
                this.UDDelay.Position = (short) teeScroll.InitialDelay;
                this.UDThumbSize.Position = (short) teeScroll.Thumb.Size;
                // The colour button edits the scrollbar's BackColor, which is linked by property
                // name.
                this.ButtonColor1.LinkProperty(this.TeeScroll, "BackColor");
                this.BGradient.Gradient = teeScroll.Gradient;
                this.BThumbGrad.Gradient = teeScroll.Thumb.Gradient;
                this.CBStyle.ItemIndex = (int) teeScroll.Thumb.Style;
                // Sets the Filters button to match the thumb image that is currently loaded.
                this.EnableFilters();
            }
        }

        public void BBrowseClick(object Sender)
        {
            // The thumb image is emptied before TeeLoadClearImage runs. EnableFilters then matches
            // the Filters button to whatever image is left.
            this.TeeScroll.Thumb.Image.Assign(null);
            TeeBrushDlg.Units.TeeBrushDlg.TeeLoadClearImage(this, this.TeeScroll.Thumb.Image);
            this.EnableFilters();
        }

        public void Button1Click(object Sender)
        {
            TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, this.TeeScroll.ThumbBrush);
        }

        public void Button2Click(object Sender)
        {
            TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, this.TeeScroll.Brush);
        }

        public void Button3Click(object Sender)
        {
            TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, this.TeeScroll.ArrowBrush);
        }

        public void CBAutoClick(object Sender)
        {
            this.TeeScroll.AutoRepeat = this.CBAuto.Checked;
        }

        public void ComboBox1Change(object Sender)
        {
            this.TeeScroll.Bevel = (TBevelCut) this.ComboBox1.ItemIndex;
        }

        public void Edit1Change(object Sender)
        {
            // As in the other size and delay handlers, the write happens only while the form is
            // Showing and a scrollbar is attached.
            if (this.Showing && (this.TeeScroll != null))
            {
                this.TeeScroll.Size = this.UDSize.Position;
            }
        }

        public void Edit2Change(object Sender)
        {
            if (this.Showing && (this.TeeScroll != null))
            {
                this.TeeScroll.InitialDelay = this.UDDelay.Position;
            }
        }

        public void Edit3Change(object Sender)
        {
            if (this.Showing && (this.TeeScroll != null))
            {
                this.TeeScroll.ThumbSize = this.UDThumbSize.Position;
            }
        }

        public void BFiltersClick(object Sender)
        {
            TeeFiltersEditor.Units.TeeFiltersEditor.ShowFiltersEditor(this, this.TeeScroll.Thumb.Image);
        }

        public void CBStyleChange(object Sender)
        {
            // After a thumb style change, the Filters button is checked again.
            this.TeeScroll.Thumb.Style = (TScrollThumbStyle) this.CBStyle.ItemIndex;
            this.EnableFilters();
        }

        internal void EnableFilters()
        {
            // Filters act on the thumb image, so the button is enabled only when that image holds
            // a graphic.
            this.BFilters.Enabled = this.TeeScroll.Thumb.Image.Graphic != null;
        }
    }
}
namespace TeeSurfaceTool
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using TeCanvas;
    using TeEngine;
    using TeeSurfa;
    using TeeToolSeriesEdit;

    public class TSurfaceNearest : TSeriesToolEditor
    {
        /// <summary>
        /// Two marker colour values. The default checkboxes store DefaultColor in the tool, and the
        /// other checkboxes store NoColor, in place of a real colour.
        /// </summary>
        internal const TColor DefaultColor = (TColor) 0x20000000;
        internal const TColor NoColor = (TColor) 0x1fffffff;

        // Fields
        public TButtonColor ButtonColor1;
        public TButtonColor ButtonColor2;
        public TButtonColor ButtonColor3;
        public TCheckBox CheckBox1;
        public TCheckBox CheckBox2;
        public TCheckBox CheckBox3;
        public TCheckBox CheckBox4;
        public TCheckBox CheckBox5;
        public TCheckBox CheckBox6;

        // Methods
        public TSurfaceNearest(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifierAttribute("CreateNew")]
        public TSurfaceNearest(Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions a = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, a)
        {
        }

        public void ButtonColor1Click(object Sender)
        {
            // ButtonColor1 edits CellColor, so a click on it clears the matching default checkbox.
            this.CheckBox1.Checked = false;
        }

        public void ButtonColor2Click(object Sender)
        {
            this.CheckBox2.Checked = false;
        }

        public void ButtonColor3Click(object Sender)
        {
            this.CheckBox3.Checked = false;
        }

        public void CBSeriesChange(object Sender)
        {
            this.Tool.Series = this.CBSeries.SelectedObject() as TChartSeries;
        }

        public void CheckBox1Click(object Sender)
        {
            (this.Tool as TSurfaceNearestTool).CellColor = DefaultColor;
            // Repaints the colour button so its swatch shows the marker value just stored.
            // CheckBox2 and CheckBox3 do the same for rows and columns.
            this.ButtonColor1.Invalidate();
        }

        /// <summary>
        /// The checkboxes work in pairs: 1 and 4 for cells, 2 and 5 for rows, 3 and 6 for columns.
        /// The second box of each pair stores NoColor.
        /// </summary>
        public void CheckBox4Click(object Sender)
        {
            (this.Tool as TSurfaceNearestTool).CellColor = NoColor;
        }

        public void CheckBox2Click(object Sender)
        {
            (this.Tool as TSurfaceNearestTool).RowColor = DefaultColor;
            this.ButtonColor2.Invalidate();
        }

        public void CheckBox5Click(object Sender)
        {
            (this.Tool as TSurfaceNearestTool).RowColor = NoColor;
        }

        public void CheckBox3Click(object Sender)
        {
            (this.Tool as TSurfaceNearestTool).ColumnColor = DefaultColor;
            this.ButtonColor3.Invalidate();
        }

        public void CheckBox6Click(object Sender)
        {
            (this.Tool as TSurfaceNearestTool).ColumnColor = NoColor;
        }

        public void FormShow(object Sender)
        {
            base.FormShow(Sender);
            if (this.Tool != null)
            {
                TSurfaceNearestTool tool = this.Tool as TSurfaceNearestTool;
                // Only surface series are listed, with the tool's current series passed in for
                // selection.
                this.FillSeries(this.CBSeries, TSurfaceSeries.MetaClass.Instance, tool.Series, true);
                this.ButtonColor1.LinkProperty(this.Tool, "CellColor");
                this.ButtonColor2.LinkProperty(this.Tool, "RowColor");
                this.ButtonColor3.LinkProperty(this.Tool, "ColumnColor");
                // Each checkbox is derived from a comparison. A colour equal to neither marker
                // leaves both boxes of its pair unchecked.
                this.CheckBox1.Checked = tool.CellColor == DefaultColor;
                this.CheckBox2.Checked = tool.RowColor == DefaultColor;
                this.CheckBox3.Checked = tool.ColumnColor == DefaultColor;
                this.CheckBox4.Checked = tool.CellColor == NoColor;
                this.CheckBox5.Checked = tool.RowColor == NoColor;
                this.CheckBox6.Checked = tool.ColumnColor == NoColor;
            }
            // The caption is set even when Tool is null.
            this.Label1.Caption = TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface;
        }
    }
}
