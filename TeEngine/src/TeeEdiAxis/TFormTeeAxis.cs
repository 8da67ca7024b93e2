/*
 * Edits one chart axis at a time through a tabbed form whose controls read from the TChartAxis
 * held in TheAxis and write straight back to it. A list box selects the axis. Rows 0 to 5 are the
 * built-in left, right, top, bottom, depth and depth-top axes, and later rows are indexes into the
 * chart's Axes collection; LBAxesClick and SetAxisIndex translate between the two. PageAxisChange
 * relinks the pen buttons and refreshes only the active tab through the Refresh methods and
 * SetAxisScales. CreatingForm is raised before such refreshes so the up-down change handlers skip
 * writing the positions they are given back into the axis, and it is cleared at the end of
 * PageAxisChange. IChangingAuto does the same for the automatic-scale checkboxes while
 * SetAxisScales sets them.
 */
namespace TeeEdiAxis
{
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.InteropServices;

[Borland.Delphi.TUnitNameAttribute("TeeEdiAxis")]
public class TFormTeeAxis : Borland.Vcl.TForm
{
    public Borland.Vcl.TPageControl PageAxis;
    public Borland.Vcl.TTabSheet TabScales;
    public Borland.Vcl.TTabSheet TabTitle;
    public Borland.Vcl.TTabSheet TabLabels;
    public Borland.Vcl.TTabSheet TabTicks;
    public Borland.Vcl.TLabel TickLengthLabel;
    public Borland.Vcl.TLabel InnerTickLengthLabel;
    public TeePenDlg.TButtonPen BAxisPen;
    public TeePenDlg.TButtonPen BTickPen;
    public TeePenDlg.TButtonPen BTickInner;
    public Borland.Vcl.TEdit SEAxisTickLength;
    public Borland.Vcl.TEdit SEInnerTicksLength;
    public Borland.Vcl.TCheckBox CBTickOnLabels;
    public Borland.Vcl.TUpDown UDInnerTicksLength;
    public Borland.Vcl.TUpDown UDAxisTickLength;
    public Borland.Vcl.TTabSheet TabPositions;
    public Borland.Vcl.TLabel Label41;
    public Borland.Vcl.TLabel Label42;
    public Borland.Vcl.TLabel Label43;
    public Borland.Vcl.TEdit EPos;
    public Borland.Vcl.TEdit EStart;
    public Borland.Vcl.TEdit EEnd;
    public Borland.Vcl.TUpDown UDPos;
    public Borland.Vcl.TUpDown UDStart;
    public Borland.Vcl.TUpDown UDEnd;
    public Borland.Vcl.TTabSheet TabMinorTicks;
    public Borland.Vcl.TLabel MinorTickCountLabel;
    public Borland.Vcl.TEdit SEMinorCount;
    public Borland.Vcl.TUpDown UDMinorCount;
    public TeePenDlg.TButtonPen BMinorGrid;
    public Borland.Vcl.TCheckBox CBOtherSide;
    public Borland.Vcl.TCheckBox CBHorizAxis;
    public Borland.Vcl.TPageControl PageTitle;
    public Borland.Vcl.TTabSheet TabTitleStyle;
    public Borland.Vcl.TLabel TitleLabel;
    public Borland.Vcl.TEdit ETitle;
    public Borland.Vcl.TLabel TitleAngleLabel;
    public Borland.Vcl.TEdit SETitleAngle;
    public Borland.Vcl.TUpDown UDTitleAngle;
    public Borland.Vcl.TLabel TitleSizeLabel;
    public Borland.Vcl.TEdit SETitleSize;
    public Borland.Vcl.TUpDown UDTitleSize;
    public Borland.Vcl.TCheckBox CBTitleVisible;
    public Borland.Vcl.TPageControl PageLabels;
    public Borland.Vcl.TTabSheet TabLabStyle;
    public Borland.Vcl.TCheckBox CBLabels;
    public Borland.Vcl.TCheckBox CBMultiline;
    public Borland.Vcl.TCheckBox CBOnAxis;
    public Borland.Vcl.TCheckBox CBRoundFirst;
    public Borland.Vcl.TEdit SELabelsSize;
    public Borland.Vcl.TLabel LabelsSizeLabel;
    public Borland.Vcl.TLabel LabelsAngleLabel;
    public Borland.Vcl.TEdit SELabelsAngle;
    public Borland.Vcl.TUpDown UDLabelsAngle;
    public Borland.Vcl.TUpDown UDLabelsSize;
    public Borland.Vcl.TLabel SeparLabel;
    public Borland.Vcl.TEdit SESepar;
    public Borland.Vcl.TUpDown UDSepar;
    public Borland.Vcl.TTabSheet TabLabelsFont;
    public Borland.Vcl.TPanel Panel1;
    public Borland.Vcl.TTabSheet TabLabFormat;
    public Borland.Vcl.TLabel LabelAxisFormat;
    public TeCanvas.TComboFlat CBFormat;
    public Borland.Vcl.TCheckBox CBExpo;
    public Borland.Vcl.TCheckBox CBLabelAlign;
    public Borland.Vcl.TSplitter Splitter1;
    public Borland.Vcl.TPanel Panel2;
    public Borland.Vcl.TSpeedButton BAdd;
    public Borland.Vcl.TSpeedButton BDelete;
    public Borland.Vcl.TPanel Panel4;
    public Borland.Vcl.TCheckBox CBShow;
    public Borland.Vcl.TCheckBox CBAxisBeh;
    public Borland.Vcl.TLabel Label1;
    public Borland.Vcl.TListBox LBAxes;
    public Borland.Vcl.TLabel LabelZ;
    public Borland.Vcl.TEdit Edit1;
    public Borland.Vcl.TUpDown UDZ;
    public Borland.Vcl.TPageControl PageControl1;
    public Borland.Vcl.TTabSheet TabSheet1;
    public Borland.Vcl.TTabSheet TabSheet2;
    public Borland.Vcl.TCheckBox CBAutoMax;
    public Borland.Vcl.TButton BAxisMax;
    public Borland.Vcl.TLabel LAxisMax;
    public Borland.Vcl.TCheckBox CBAutoMin;
    public Borland.Vcl.TButton BAxisMin;
    public Borland.Vcl.TLabel LAxisMin;
    public Borland.Vcl.TLabel Label4;
    public Borland.Vcl.TEdit EMinOff;
    public Borland.Vcl.TUpDown UDMinOff;
    public Borland.Vcl.TLabel Label5;
    public Borland.Vcl.TEdit EMaxOff;
    public Borland.Vcl.TUpDown UDMaxOff;
    public Borland.Vcl.TLabel Label7;
    public TeCanvas.TComboFlat CBPosUnits;
    public Borland.Vcl.TLabel Label3;
    public TeCanvas.TComboFlat CBLabelStyle;
    public Borland.Vcl.TCheckBox CBAlternate;
    public Borland.Vcl.TButton Button1;
    public TeePenDlg.TButtonPen BTickMinor;
    public Borland.Vcl.TLabel MinorTickLengthLabel;
    public Borland.Vcl.TEdit SEAxisMinorTickLen;
    public Borland.Vcl.TUpDown UDAxisMinorTickLen;
    public TeePenDlg.TButtonPen BAxisGrid;
    public Borland.Vcl.TLabel Label6;
    public Borland.Vcl.TEdit Edit2;
    public Borland.Vcl.TUpDown UDGridZ;
    public Borland.Vcl.TCheckBox CBGridCentered;
    public Borland.Vcl.TLabel Label8;
    public Borland.Vcl.TEdit EMarksEvery;
    public Borland.Vcl.TUpDown UDEvery;
    public Borland.Vcl.TTabSheet TabSheet3;
    public Borland.Vcl.TButton BIncre;
    public Borland.Vcl.TLabel IncrementLabel;
    public Borland.Vcl.TLabel LAxisIncre;
    public Borland.Vcl.TTabSheet TabSheet4;
    public Borland.Vcl.TCheckBox CBAutomatic;
    public Borland.Vcl.TCheckBox CBLogarithmic;
    public Borland.Vcl.TCheckBox CBVisible;
    public Borland.Vcl.TCheckBox CBInverted;
    public Borland.Vcl.TLabel Label2;
    public Borland.Vcl.TEdit ELogBase;
    public Borland.Vcl.TCheckBox LogE;
    public Borland.Vcl.TCheckBox CBShowAll;
    public Borland.Vcl.TCheckBox CBMinRound;
    public Borland.Vcl.TCheckBox CBMaxRound;
    public Borland.Vcl.TTabSheet TabTitleFormat;
    public Borland.Vcl.TPageControl PageTitleFormat;
    public Borland.Vcl.TLabel Label9;
    public Borland.Vcl.TEdit Edit3;
    public Borland.Vcl.TUpDown UDMinorC;
    /// <summary>
    /// While true, CBAutomaticClick and CBAutoMaxClick ignore clicks. SetAxisScales raises it
    /// around its checkbox assignments so that loading the axis state neither calls AdjustMaxMin
    /// nor changes the automatic flags.
    /// </summary>
    internal bool IChangingAuto;
    /// <summary>
    /// Font editor embedded in TabLabelsFont, created by PageLabelsChange on the first visit to
    /// that tab. It is null until then, which RefreshLabelsPage checks before refreshing it.
    /// </summary>
    internal TeeEdiFont.TTeeFontEditor ILabelsFont;
    /// <summary>
    /// Shape editor embedded in PageTitleFormat, created by PageTitleChange on first use. It is
    /// null until then, which RefreshTitlePage checks.
    /// </summary>
    internal TeeCustomShapeEditor.TFormTeeShape ITitleEditor;
    /// <summary>
    /// Axis that every handler reads and writes. LBAxesClick, BAddClick and BDeleteClick replace it
    /// when another axis is chosen, after which PageAxisChange reloads the controls.
    /// </summary>
    public TeEngine.TChartAxis TheAxis;
    /// <summary>
    /// Invoked by CBHorizAxisClick, with the changed custom axis as its argument, after that axis's
    /// Horizontal flag is set.
    /// </summary>
    public Borland.Vcl.TNotifyEvent NotifyCustom;
    /// <summary>
    /// True from construction until the first PageAxisChange finishes, and set again by FormCreate,
    /// PageAxisChanging and LBAxesClick. Every up-down driven change handler returns early while it
    /// is true, so the Refresh methods can set positions without feeding them back into the axis.
    /// </summary>
    internal bool CreatingForm = true;
    
    /// <summary>
    /// Does nothing without an axis. Otherwise it passes the list items to TeeAddAxes, selects the
    /// row of TheAxis, copies the chart-wide visibility and behind flags, and sets the scales,
    /// label style and title style tabs active. It then calls PageAxisChange, which loads the
    /// scales and clears CreatingForm.
    /// </summary>
    public void FormShow(object Sender)
    {
        if (TheAxis != null)
        {
            TeeEdiAxis.Units.TeeEdiAxis.TeeAddAxes(TheAxis.ParentChart, LBAxes.Items, true);
            this.SetAxisIndex();
            // Axes visibility and the behind flag belong to the chart's Axes object, so they apply
            // to all axes, not just TheAxis.
            CBShow.Checked = TheAxis.ParentChart.Axes.Visible;
            CBAxisBeh.Checked = TheAxis.ParentChart.Axes.Behind;
            PageAxis.ActivePage = TabScales;
            PageLabels.ActivePage = TabLabStyle;
            PageTitle.ActivePage = TabTitleStyle;
            this.PageAxisChange(((object)this));
        }
    }
    
    /// <summary>
    /// Stores the axis to edit and clears IChangingAuto. The controls are filled only later, when
    /// FormShow or PageAxisChange runs.
    /// </summary>
    [Borland.Delphi.TIdentifierAttribute("CreateAxis")]
    public TFormTeeAxis(System.ComponentModel.Component Owner, TeEngine.TChartAxis AAxis, [System.Runtime.InteropServices.DefaultParameterValue(AxisCreateOption.Default)] [System.Runtime.InteropServices.In()] AxisCreateOption AOption) : 
            base(Owner)
    {
        this.IChangingAuto = false;
        TheAxis = AAxis;
    }
    
    /// <summary>
    /// Forces the class constructor of the TeeEdiAxis unit type to run before any instance of this
    /// form is created.
    /// </summary>
    static TFormTeeAxis()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiAxis.Units.TeeEdiAxis).TypeHandle);
    }
    
    public TFormTeeAxis(System.ComponentModel.Component AOwner) : 
            base(AOwner)
    {
    }
    
    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TFormTeeAxis(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))] [System.Runtime.InteropServices.In()] Borland.Vcl.TCustomForm.CreateOptions AOptions) : 
            base(AOwner, Dummy, AOptions)
    {
    }
    
    public void CBVisibleClick(object Sender)
    {
        TheAxis.Visible = CBVisible.Checked;
    }
    
    /// <summary>
    /// Like the other up-down backed handlers, this reads the up-down Position rather than the edit
    /// text and is skipped while CreatingForm is set.
    /// </summary>
    public void SEAxisTickLengthChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.TickLength = UDAxisTickLength.Position;
        }
    }
    
    /// <summary>
    /// Turning Automatic on lets AdjustMaxMin recompute the range. Turning it off also clears
    /// AutomaticMaximum and AutomaticMinimum. SetAxisScales then reloads captions and checkboxes
    /// under IChangingAuto, so this handler is not re-entered by its own checkbox update.
    /// </summary>
    public void CBAutomaticClick(object Sender)
    {
        if ( ! this.IChangingAuto)
        {
            TeEngine.TChartAxis a = TheAxis;
            a.Automatic = CBAutomatic.Checked;
            if (a.Automatic)
            {
                a.AdjustMaxMin();
            }
            else
            {
                a.AutomaticMaximum = false;
                a.AutomaticMinimum = false;
            }
            this.SetAxisScales();
        }
    }
    
    public void ETitleChange(object Sender)
    {
        TheAxis.Title.Caption = ETitle.Text;
    }
    
    /// <summary>
    /// Opens the modal value dialog for the maximum. On OK, EditAxisMaxMin unchecks CBAutoMax and
    /// reloads the scales.
    /// </summary>
    public void BAxisMaxClick(object Sender)
    {
        this.EditAxisMaxMin(TeeConst.Units.TeeConst.TeeMsg_Maximum, CBAutoMax, true);
    }
    
    public void BAxisMinClick(object Sender)
    {
        this.EditAxisMaxMin(TeeConst.Units.TeeConst.TeeMsg_Minimum, CBAutoMin, false);
    }
    
    /// <summary>
    /// Scale captions are reloaded only when ChangeIncrement returns true.
    /// </summary>
    public void BIncreClick(object Sender)
    {
        if (TeeAxisIncr.TAxisIncrement.ChangeIncrement(TeeAxisIncr.TAxisIncrement.tr.chg, this, TheAxis))
        {
            this.SetAxisScales();
        }
    }
    
    /// <summary>
    /// If the axis rejects logarithmic mode with an AxisException, both the axis and the checkbox
    /// are forced back to linear and the exception is rethrown to the caller. On every outcome the
    /// finally block enables or disables the log-base edit and LogE to match the checkbox.
    /// </summary>
    public void CBLogarithmicClick(object Sender)
    {
        try
        {
            try
            {
                TheAxis.Logarithmic = CBLogarithmic.Checked;
            }
            catch (TeEngine.AxisException)
            {
                TheAxis.Logarithmic = false;
                CBLogarithmic.Checked = false;
                throw;
            }
        }
        finally
        {
            this.EnableLogBaseControls();
        }
    }
    
    public void SEInnerTicksLengthChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.TickInnerLength = UDInnerTicksLength.Position;
        }
    }
    
    public void SEAxisMinorTickLenChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.MinorTickLength = UDAxisMinorTickLen.Position;
        }
    }
    
    /// <summary>
    /// Writes the same MinorTickCount property as Edit3Change, but from the minor-ticks tab's
    /// up-down instead of the ticks tab's UDMinorC.
    /// </summary>
    public void SEMinorCountChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.MinorTickCount = UDMinorCount.Position;
        }
    }
    
    /// <summary>
    /// Shared by CBAutoMax and CBAutoMin. Sender decides which end changes, and any sender other
    /// than CBAutoMax is treated as the minimum. The matching round checkbox is enabled only while
    /// that end is automatic. AdjustMaxMin then recomputes the range and SetAxisScales reloads the
    /// captions.
    /// </summary>
    public void CBAutoMaxClick(object Sender)
    {
        if ( ! this.IChangingAuto)
        {
            TeEngine.TChartAxis a = TheAxis;
            if (object.Equals(Sender, CBAutoMax))
            {
                a.AutomaticMaximum = CBAutoMax.Checked;
                CBMaxRound.Enabled = CBAutoMax.Checked;
            }
            else
            {
                a.AutomaticMinimum = CBAutoMin.Checked;
                CBMinRound.Enabled = CBAutoMin.Checked;
            }
            TheAxis.AdjustMaxMin();
            this.SetAxisScales();
        }
    }
    
    public void CBInvertedClick(object Sender)
    {
        TheAxis.Inverted = CBInverted.Checked;
    }
    
    public void SETitleAngleChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.Title.Angle = UDTitleAngle.Position;
        }
    }
    
    public void SETitleSizeChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.TitleSize = UDTitleSize.Position;
        }
    }
    
    public void CBLabelsClick(object Sender)
    {
        TheAxis.Labels = CBLabels.Checked;
    }
    
    public void SELabelsAngleChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.LabelsAngle = UDLabelsAngle.Position;
        }
    }
    
    /// <summary>
    /// ItemIndex is cast straight to TAxisLabelStyle, so the combo items must be in enum order.
    /// RefreshLabelsPage does the reverse cast.
    /// </summary>
    public void RGLabelStyleClick(object Sender)
    {
        TheAxis.LabelStyle = ((TeEngine.TAxisLabelStyle)(((int)(CBLabelStyle.ItemIndex))));
    }
    
    public void SELabelsSizeChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.LabelsSize = UDLabelsSize.Position;
        }
    }
    
    public void CBOnAxisClick(object Sender)
    {
        TheAxis.LabelsOnAxis = CBOnAxis.Checked;
    }
    
    public void SESeparChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.LabelsSeparation = UDSepar.Position;
            // Keeps CBShowAll in step: it is checked exactly when the separation is 0.
            CBShowAll.Checked = (TheAxis.LabelsSeparation == 0);
        }
    }
    
    public void CBRoundFirstClick(object Sender)
    {
        TheAxis.RoundFirstLabel = CBRoundFirst.Checked;
    }
    
    public void CBTickOnLabelsClick(object Sender)
    {
        TheAxis.TickOnLabelsOnly = CBTickOnLabels.Checked;
    }
    
    public void CBGridCenteredClick(object Sender)
    {
        TheAxis.Grid.Centered = CBGridCentered.Checked;
    }
    
    public void CBMultilineClick(object Sender)
    {
        TheAxis.LabelsMultiLine = CBMultiline.Checked;
    }
    
    /// <summary>
    /// Runs on tab change and after every axis switch. The pen buttons are relinked each time
    /// because TheAxis may no longer be the axis they were linked to. Only the active tab is
    /// refreshed; another tab is refreshed when this runs again with that tab active. Clearing
    /// CreatingForm at the end re-enables the change handlers.
    /// </summary>
    public void PageAxisChange(object Sender)
    {
        if (TheAxis != null)
        {
            TeEngine.TChartAxis a = TheAxis;
            BAxisGrid.LinkPen(a.Grid);
            BTickMinor.LinkPen(a.MinorTicks);
            BTickInner.LinkPen(a.TicksInner);
            BTickPen.LinkPen(a.Ticks);
            BAxisPen.LinkPen(a.Axis);
            BMinorGrid.LinkPen(a.MinorGrid);
            TPageControl b = PageAxis;
            if (object.Equals(b.ActivePage, TabLabels))
            {
                this.RefreshLabelsPage();
            }
            else
            {
                if (object.Equals(b.ActivePage, TabScales))
                {
                    this.SetAxisScales();
                }
                else
                {
                    if (object.Equals(b.ActivePage, TabTitle))
                    {
                        this.RefreshTitlePage();
                    }
                    else
                    {
                        if (object.Equals(b.ActivePage, TabTicks))
                        {
                            this.RefreshTicksPage();
                        }
                        else
                        {
                            if (object.Equals(b.ActivePage, TabMinorTicks))
                            {
                                this.RefreshMinorTicksPage();
                            }
                            else
                            {
                                if (object.Equals(b.ActivePage, TabPositions))
                                {
                                    this.RefreshPositionsPage();
                                }
                            }
                        }
                    }
                }
            }
            // Rows 0 to 5 are the built-in axes, so only custom axes can be deleted.
            BDelete.Enabled = (LBAxes.ItemIndex >= 6);
            CBVisible.Checked = TheAxis.Visible;
            CBLabelAlign.Checked = (TheAxis.LabelsAlign == TeEngine.TAxisLabelAlign.alDefault);
            // c is 1 only for vertical, non-depth axes, so label alignment is offered only there.
            // Checked means alDefault and unchecked means alOpposite, as CBLabelAlignClick
            // applies.
            int c;
            if (TheAxis.Horizontal || TheAxis.IsDepthAxis)
            {
                c = 0;
            }
            else
            {
                c = 1;
            }
            CBLabelAlign.Enabled = (c != 0);
            CreatingForm = false;
        }
    }
    
    public void CBShowClick(object Sender)
    {
        TheAxis.ParentChart.Axes.Visible = CBShow.Checked;
    }
    
    public void FormCreate(object Sender)
    {
        CreatingForm = true;
    }
    
    /// <summary>
    /// Raised before the tab switches so that the refresh done for the new tab does not feed its
    /// up-down positions back into the axis.
    /// </summary>
    public void PageAxisChanging(object Sender, ref bool AllowChange)
    {
        CreatingForm = true;
    }
    
    public void EPosChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.PositionPercent = UDPos.Position;
        }
    }
    
    /// <summary>
    /// Keeps StartPosition below EndPosition. A value at or above the end is refused, and the
    /// up-down is reset to the rounded current start. For example, with an end of 80, entering 85
    /// leaves StartPosition unchanged and puts the up-down back to it.
    /// </summary>
    public void EStartChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            if (UDStart.Position < TheAxis.EndPosition)
            {
                TheAxis.StartPosition = UDStart.Position;
            }
            else
            {
                UDStart.Position = ((short)(((long)(System.Math.Round(TheAxis.StartPosition)))));
            }
        }
    }
    
    /// <summary>
    /// Mirror of EStartChange: EndPosition must stay above StartPosition, otherwise the up-down
    /// snaps back to the rounded current end.
    /// </summary>
    public void EEndChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            if (UDEnd.Position > TheAxis.StartPosition)
            {
                TheAxis.EndPosition = UDEnd.Position;
            }
            else
            {
                UDEnd.Position = ((short)(((long)(System.Math.Round(TheAxis.EndPosition)))));
            }
        }
    }
    
    /// <summary>
    /// Maps the selected row back to an axis. Rows 0 to 5 are fixed built-in axes, and any higher
    /// row is used directly as an index into the chart's Axes collection, so list rows and
    /// collection indexes must stay aligned.
    /// </summary>
    public void LBAxesClick(object Sender)
    {
        TeEngine.TCustomAxisPanel a = TheAxis.ParentChart;
        switch (LBAxes.ItemIndex)
        {
            case 0:
            TheAxis = a.LeftAxis;
            break;
            case 1:
            TheAxis = a.RightAxis;
            break;
            case 2:
            TheAxis = a.TopAxis;
            break;
            case 3:
            TheAxis = a.BottomAxis;
            break;
            case 4:
            TheAxis = a.DepthAxis;
            break;
            case 5:
            TheAxis = a.DepthTopAxis;
            break;
            default:
            TheAxis = a.Axes[LBAxes.ItemIndex];
            break;
        }
        // Raised so that PageAxisChange loads the newly chosen axis into the controls without
        // writing control values back into it.
        CreatingForm = true;
        this.PageAxisChange(((object)this));
    }
    
    /// <summary>
    /// Creates a custom axis in the chart's CustomAxes collection, hands the list items to
    /// TeeAddAxes again, selects the new axis's row and refreshes the tabs for it.
    /// </summary>
    public void BAddClick(object Sender)
    {
        TheAxis = new TeEngine.TChartAxis(((Borland.Vcl.TCollection)(TheAxis.ParentChart.CustomAxes)));
        TeeEdiAxis.Units.TeeEdiAxis.TeeAddAxes(TheAxis.ParentChart, LBAxes.Items, true);
        this.SetAxisIndex();
        this.PageAxisChange(((object)this));
    }
    
    public void CBOtherSideClick(object Sender)
    {
        TheAxis.OtherSide = CBOtherSide.Checked;
    }
    
    /// <summary>
    /// Frees the current axis, removes its row and selects the row above it; LBAxesClick then
    /// points TheAxis at that row's axis. Delete is enabled only from row 6, so deleting row 6
    /// selects row 5, the depth-top axis.
    /// </summary>
    public void BDeleteClick(object Sender)
    {
        TheAxis.Free();
        TListBox a = LBAxes;
        int b = a.ItemIndex;
        a.Items.Delete(b);
        a.ItemIndex = (b - 1);
        this.LBAxesClick(((object)this));
    }
    
    /// <summary>
    /// Only axes at index 6 or above in Axes, the custom ones, may change orientation; for the
    /// others the click changes nothing. When NotifyCustom is assigned, it receives the axis after
    /// the change.
    /// </summary>
    public void CBHorizAxisClick(object Sender)
    {
        if (TheAxis.ParentChart.Axes.IndexOf(((object)(TheAxis))) >= 6)
        {
            TheAxis.Horizontal = CBHorizAxis.Checked;
            if (NotifyCustom != null)
            {
                NotifyCustom(TheAxis);
            }
        }
    }
    
    /// <summary>
    /// Unparsable text falls back to the current base through StrToFloatDef, and bases of 1 or 0
    /// are ignored, so the axis never receives either. When the new base equals e, LogE is checked
    /// and disabled; any other accepted base unchecks and re-enables it. For example, "2" sets base
    /// 2 and unchecks LogE, while "1" changes nothing.
    /// </summary>
    public void ELogBaseChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            double a = Borland.Vcl.Units.SysUtils.StrToFloatDef(ELogBase.Text, TheAxis.LogarithmicBase);
            if ((a != ((double)(1f))) && (a != ((double)(0f))))
            {
                TheAxis.LogarithmicBase = a;
                LogE.Checked = (TheAxis.LogarithmicBase == Borland.Delphi.Units.System.Exp(((double)(1d))));
                LogE.Enabled = ! LogE.Checked;
            }
        }
    }
    
    public void CBTitleVisibleClick(object Sender)
    {
        TheAxis.Title.Visible = CBTitleVisible.Checked;
    }
    
    /// <summary>
    /// Date-time axes store the combo text as typed. Numeric axes get it converted by
    /// LocalToDelphiFormat, the reverse of the DelphiToLocalFormat call in RefreshLabelsPage.
    /// </summary>
    public void CBFormatChange(object Sender)
    {
        TeEngine.TChartAxis a = TheAxis;
        if (a.IsDateTime())
        {
            a.DateTimeFormat = CBFormat.Text;
        }
        else
        {
            a.AxisValuesFormat = TeeProcs.Units.TeeProcs.LocalToDelphiFormat(CBFormat.Text);
        }
    }
    
    public void CBExpoClick(object Sender)
    {
        TheAxis.LabelsExponent = CBExpo.Checked;
    }
    
    public void CBAxisBehClick(object Sender)
    {
        TheAxis.ParentChart.Axes.Behind = CBAxisBeh.Checked;
    }
    
    public void CBLabelAlignClick(object Sender)
    {
        if (CBLabelAlign.Checked)
        {
            TheAxis.LabelsAlign = TeEngine.TAxisLabelAlign.alDefault;
        }
        else
        {
            TheAxis.LabelsAlign = TeEngine.TAxisLabelAlign.alOpposite;
        }
    }
    
    public void Edit1Change(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.ZPosition = UDZ.Position;
        }
    }
    
    public void EMinOffChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.MinimumOffset = UDMinOff.Position;
        }
    }
    
    public void EMaxOffChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.MaximumOffset = UDMaxOff.Position;
        }
    }
    
    /// <summary>
    /// Only the edit text is set here. The base reaches the axis through ELogBaseChange, which also
    /// checks LogE when the parsed base equals e.
    /// </summary>
    public void LogEClick(object Sender)
    {
        ELogBase.Text = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Delphi.Units.System.Exp(((double)(1d))));
        LogE.Enabled = false;
    }
    
    public void Edit2Change(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.Grid.ZPosition = UDGridZ.Position;
        }
    }
    
    public void CBPosUnitsChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.PositionUnits = ((TeeProcs.TTeeUnits)(((int)(CBPosUnits.ItemIndex))));
        }
    }
    
    public void FormDestroy(object Sender)
    {
        PageAxis.Parent = this;
    }
    
    public void CBAlternateClick(object Sender)
    {
        TheAxis.LabelsAlternate = CBAlternate.Checked;
    }
    
    /// <summary>
    /// The format editor returns the edited format text, which is applied at once through
    /// CBFormatChange.
    /// </summary>
    public void Button1Click(object Sender)
    {
        CBFormat.Text = TeeFormatting.TFormatEditor.Change(default(TeeFormatting.TFormatEditor.TFormatEditorContext), ((object)this), CBFormat.Text, TheAxis.IsDateTime());
        this.CBFormatChange(((object)this));
    }
    
    public void EMarksEveryChange(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.Grid.DrawEvery = UDEvery.Position;
        }
    }
    
    /// <summary>
    /// Unchecking picks a separation of 10 only when it is 0; a nonzero separation is kept.
    /// </summary>
    public void CBShowAllClick(object Sender)
    {
        // Checking stores a separation of 0, the value that SESeparChange and SetAxisScales map
        // back to a checked box.
        if (CBShowAll.Checked)
        {
            TheAxis.LabelsSeparation = 0;
        }
        else if (TheAxis.LabelsSeparation == 0)
        {
            TheAxis.LabelsSeparation = 10;
        }
    }
    
    public void CBMinRoundClick(object Sender)
    {
        TheAxis.MinimumRound = CBMinRound.Checked;
    }
    
    public void CBMaxRoundClick(object Sender)
    {
        TheAxis.MaximumRound = CBMaxRound.Checked;
    }
    
    /// <summary>
    /// Ticks-tab counterpart of SEMinorCountChange, writing the same MinorTickCount.
    /// </summary>
    public void Edit3Change(object Sender)
    {
        if ( ! this.CreatingForm)
        {
            TheAxis.MinorTickCount = UDMinorC.Position;
        }
    }
    
    /// <summary>
    /// Forwards tab changes of PageTitleFormat to the embedded title editor, which PageTitleChange
    /// must already have created.
    /// </summary>
    public void PageTitleFormatChange(object Sender)
    {
        ITitleEditor.PC1Change(Sender);
    }
    
    /// <summary>
    /// Builds the font editor inside TabLabelsFont the first time that tab is shown, while it still
    /// has no controls, and loads the axis label font into it. Later visits reuse the editor, and
    /// RefreshLabelsPage keeps it current.
    /// </summary>
    public void PageLabelsChange(object Sender)
    {
        if (object.Equals(PageLabels.ActivePage, TabLabelsFont) && (TabLabelsFont.ControlCount == 0))
        {
            ILabelsFont = TeeEdiFont.Units.TeeEdiFont.InsertTeeFontEditor(TabLabelsFont);
            ILabelsFont.RefreshControls(TheAxis.LabelsFont);
        }
    }
    
    /// <summary>
    /// Same first-use pattern for the title shape editor: it is created inside PageTitleFormat
    /// while that control has no pages and is loaded from the axis title.
    /// </summary>
    public void PageTitleChange(object Sender)
    {
        if (object.Equals(PageTitle.ActivePage, TabTitleFormat) && (PageTitleFormat.PageCount == 0))
        {
            ITitleEditor = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(PageTitleFormat, TheAxis.Title);
            ITitleEditor.RefreshControls(TheAxis.Title);
        }
    }
    
    /// <summary>
    /// Inverse of LBAxesClick. Built-in axes are matched by identity to rows 0 to 5, and any other
    /// axis selects the row equal to its index in the Axes collection.
    /// </summary>
    internal void SetAxisIndex()
    {
        TeEngine.TCustomAxisPanel a = TheAxis.ParentChart;
        TListBox b = LBAxes;
        if (object.Equals(TheAxis, a.LeftAxis))
        {
            b.ItemIndex = 0;
        }
        else
        {
            if (object.Equals(TheAxis, a.RightAxis))
            {
                b.ItemIndex = 1;
            }
            else
            {
                if (object.Equals(TheAxis, a.TopAxis))
                {
                    b.ItemIndex = 2;
                }
                else
                {
                    if (object.Equals(TheAxis, a.BottomAxis))
                    {
                        b.ItemIndex = 3;
                    }
                    else
                    {
                        if (object.Equals(TheAxis, a.DepthAxis))
                        {
                            b.ItemIndex = 4;
                        }
                        else
                        {
                            if (object.Equals(TheAxis, a.DepthTopAxis))
                            {
                                b.ItemIndex = 5;
                            }
                            else
                            {
                                b.ItemIndex = a.Axes.IndexOf(((object)(TheAxis)));
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Loads the scales tab. The increment and limit captions use date-time text for date-time axes
    /// and AxisValuesFormat otherwise.
    /// </summary>
    internal void SetAxisScales()
    {
        TeEngine.TChartAxis a = TheAxis;
        LAxisIncre.Caption = TeeAxisIncr.Units.TeeAxisIncr.GetIncrementText(((object)this), a.Increment, a.IsDateTime(), a.ExactDateTime, a.AxisValuesFormat);
        // Date-time values count days, so a limit of at least 1 is shown as date and time, while a
        // value below 1 is shown as a time of day only. For example, a minimum of 0.5 shows as
        // noon.
        if (a.IsDateTime())
        {
            if (a.Minimum >= 1f)
            {
                LAxisMin.Caption = Borland.Vcl.Units.SysUtils.DateTimeToStr(((Borland.Delphi.TDateTime)(a.Minimum)));
            }
            else
            {
                LAxisMin.Caption = Borland.Vcl.Units.SysUtils.TimeToStr(((Borland.Delphi.TDateTime)(a.Minimum)));
            }
            if (a.Maximum >= 1f)
            {
                LAxisMax.Caption = Borland.Vcl.Units.SysUtils.DateTimeToStr(((Borland.Delphi.TDateTime)(a.Maximum)));
            }
            else
            {
                LAxisMax.Caption = Borland.Vcl.Units.SysUtils.TimeToStr(((Borland.Delphi.TDateTime)(a.Maximum)));
            }
        }
        else
        {
            LAxisMin.Caption = Borland.Vcl.Units.SysUtils.FormatFloat(a.AxisValuesFormat, a.Minimum);
            LAxisMax.Caption = Borland.Vcl.Units.SysUtils.FormatFloat(a.AxisValuesFormat, a.Maximum);
        }
        // Raised so these checkbox assignments, if they fire the click handlers, do not call
        // AdjustMaxMin or change the automatic flags.
        this.IChangingAuto = true;
        CBAutomatic.Checked = a.Automatic;
        CBAutoMax.Checked = a.AutomaticMaximum;
        CBAutoMin.Checked = a.AutomaticMinimum;
        UDMaxOff.Position = ((short)(a.MaximumOffset));
        UDMinOff.Position = ((short)(a.MinimumOffset));
        CBMaxRound.Checked = a.MaximumRound;
        CBMinRound.Checked = a.MinimumRound;
        CBMaxRound.Enabled = a.AutomaticMaximum;
        CBMinRound.Enabled = a.AutomaticMinimum;
        this.IChangingAuto = false;
        CBLogarithmic.Checked = a.Logarithmic;
        // Depth axes cannot be switched to logarithmic from this form.
        CBLogarithmic.Enabled = ! a.IsDepthAxis;
        // Exact comparison: LogE is checked only when the stored base equals e to the last bit.
        LogE.Checked = (a.LogarithmicBase == Borland.Delphi.Units.System.Exp(((double)(1d))));
        ELogBase.Text = Borland.Vcl.Units.SysUtils.FloatToStr(a.LogarithmicBase);
        this.EnableLogBaseControls();
        CBInverted.Checked = a.Inverted;
        CBVisible.Checked = a.Visible;
        CBShowAll.Checked = (a.LabelsSeparation == 0);
    }
    
    /// <summary>
    /// The base edit and LogE are usable only while the logarithmic box is both checked and
    /// enabled. Linear axes and depth axes therefore keep them disabled.
    /// </summary>
    internal void EnableLogBaseControls()
    {
        TEdit a = ELogBase;
        int b;
        if (( ! CBLogarithmic.Checked || ! CBLogarithmic.Enabled))
        {
            b = 0;
        }
        else
        {
            b = 1;
        }
        a.Enabled = (b != 0);
        LogE.Enabled = ELogBase.Enabled;
    }
    
    /// <summary>
    /// Opens a TAxisMaxMin dialog captioned with the given word plus the axis title or name, and
    /// seeds it with the current limit. A modal result of 1 (mrOk) writes the value back, unchecks
    /// the matching automatic box and reloads the scales; any other result changes nothing. The
    /// dialog is freed in the finally block on every path.
    /// </summary>
    internal void EditAxisMaxMin([In()] string ATitle, TCheckBox ACheckBox, bool IsMax)
    {
        TeeAxMaxMin.TAxisMaxMin a = new TeeAxMaxMin.TAxisMaxMin(((Component)(this)));
        try
        {
            a.Caption = ((ATitle + " ") + ((Chart.TCustomChart)((object)(TheAxis.ParentChart))).AxisTitleOrName(TheAxis));
            a.IsDateTime = TheAxis.IsDateTime();
            if (IsMax)
            {
                a.MaxMin = TheAxis.Maximum;
            }
            else
            {
                a.MaxMin = TheAxis.Minimum;
            }
            TeeProcs.Units.TeeProcs.TeeTranslateControl(a);
            if (a.ShowModal() == 1)
            {
                if (IsMax)
                {
                    TheAxis.Maximum = a.MaxMin;
                }
                else
                {
                    TheAxis.Minimum = a.MaxMin;
                }
                // A typed limit replaces the automatic one for that end, so its automatic box is
                // unchecked.
                ACheckBox.Checked = false;
                this.SetAxisScales();
            }
        }
        finally
        {
            a.Free();
        }
    }
    
    /// <summary>
    /// Loads the labels tab and rebuilds the format list to suit the axis type.
    /// </summary>
    private void RefreshLabelsPage()
    {
        TeEngine.TChartAxis a = TheAxis;
        CBLabels.Checked = a.Labels;
        CBLabelStyle.ItemIndex = ((int)(a.LabelStyle));
        CBOnAxis.Checked = a.LabelsOnAxis;
        CBRoundFirst.Checked = a.RoundFirstLabel;
        UDLabelsAngle.Position = ((short)(a.LabelsAngle));
        UDSepar.Position = ((short)(a.LabelsSeparation));
        UDLabelsSize.Position = ((short)(a.LabelsSize));
        CBMultiline.Checked = a.LabelsMultiLine;
        CBExpo.Checked = a.LabelsExponent;
        // The items are cleared on every refresh so the presets match whether the current axis is
        // date-time.
        CBFormat.Items.Clear();
        CBAlternate.Checked = a.LabelsAlternate;
        string d;
        if (a.IsDateTime())
        {
            TStrings b = CBFormat.Items;
            // A span of one day or less offers time formats, and a longer span offers date
            // formats. For example, Minimum 0.25 and Maximum 0.75 give a span of 0.5 and the time
            // list.
            if ((a.Maximum - a.Minimum) <= 1f)
            {
                b.Add(Borland.Vcl.Units.SysUtils.ShortTimeFormat);
                b.Add(Borland.Vcl.Units.SysUtils.LongTimeFormat);
                b.Add("hh:nn");
                b.Add("hh:nn:ss");
                b.Add("hh:nn:ss.zzz");
            }
            else
            {
                b.Add(Borland.Vcl.Units.SysUtils.ShortDateFormat);
                b.Add(Borland.Vcl.Units.SysUtils.LongDateFormat);
                b.Add("yyyy-mm-dd");
                b.Add("mm-dd-yyyy");
                b.Add("dd-mm-yyyy");
                b.Add("ddd");
                b.Add("dddd");
                b.Add("mmm");
                b.Add("mmmm");
            }
            LabelAxisFormat.Caption = TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat;
            d = a.DateTimeFormat;
            // An empty date-time format falls back to the default that DateTimeDefaultFormat picks
            // for the span.
            if (string.IsNullOrEmpty(d))
            {
                d = TeeProcs.Units.TeeProcs.DateTimeDefaultFormat(a.Maximum - a.Minimum);
            }
        }
        else
        {
            TeePenDlg.Units.TeePenDlg.AddDefaultValueFormats(CBFormat.Items);
            LabelAxisFormat.Caption = TeeConst.Units.TeeConst.TeeMsg_ValuesFormat;
            d = a.AxisValuesFormat;
            if (string.IsNullOrEmpty(d))
            {
                d = TeeConst.Units.TeeConst.TeeMsg_DefValueFormat;
            }
            // The stored format is converted to local notation for display; CBFormatChange
            // converts it back.
            d = TeeProcs.Units.TeeProcs.DelphiToLocalFormat(d);
        }
        TStrings c = CBFormat.Items;
        // A current format that is not among the presets is appended, so the combo also lists it
        // as an item.
        if (c.IndexOf(d) == -1)
        {
            c.Add(d);
        }
        CBFormat.Text = d;
        // Refreshed only once PageLabelsChange has created the font editor.
        if (ILabelsFont != null)
        {
            ILabelsFont.RefreshControls(a.LabelsFont);
        }
    }
    
    /// <summary>
    /// Loads the ticks tab; integer axis values are narrowed to short for the up-down positions.
    /// </summary>
    private void RefreshTicksPage()
    {
        TeEngine.TChartAxis a = TheAxis;
        UDAxisTickLength.Position = ((short)(a.TickLength));
        UDInnerTicksLength.Position = ((short)(a.TickInnerLength));
        CBTickOnLabels.Checked = a.TickOnLabelsOnly;
        UDAxisMinorTickLen.Position = ((short)(a.MinorTickLength));
        UDMinorC.Position = ((short)(a.MinorTickCount));
    }
    
    private void RefreshMinorTicksPage()
    {
        TeEngine.TChartAxis a = TheAxis;
        CBGridCentered.Checked = a.Grid.Centered;
        // The floating-point Z position is rounded before being narrowed to short, as
        // RefreshPositionsPage also does.
        UDGridZ.Position = ((short)(((long)(System.Math.Round(a.Grid.ZPosition)))));
        UDEvery.Position = ((short)(a.Grid.DrawEvery));
        UDMinorCount.Position = ((short)(a.MinorTickCount));
    }
    
    private void RefreshTitlePage()
    {
        TeEngine.TChartAxis a = TheAxis;
        ETitle.Text = a.Title.Caption;
        UDTitleAngle.Position = ((short)(a.Title.Angle));
        UDTitleSize.Position = ((short)(a.TitleSize));
        CBTitleVisible.Checked = a.Title.Visible;
        if (ITitleEditor != null)
        {
            ITitleEditor.RefreshControls(a.Title);
        }
    }
    
    /// <summary>
    /// Loads the positions tab. PositionPercent, StartPosition, EndPosition and ZPosition are
    /// rounded to whole up-down steps, so 12.6, for example, shows as 13.
    /// </summary>
    private void RefreshPositionsPage()
    {
        TeEngine.TChartAxis a = TheAxis;
        UDPos.Position = ((short)(((long)(System.Math.Round(a.PositionPercent)))));
        UDStart.Position = ((short)(((long)(System.Math.Round(a.StartPosition)))));
        UDEnd.Position = ((short)(((long)(System.Math.Round(a.EndPosition)))));
        UDZ.Position = ((short)(((long)(System.Math.Round(a.ZPosition)))));
        // ItemIndex takes the TTeeUnits ordinal, so the combo items must follow that enum's order,
        // as CBPosUnitsChange assumes when casting back.
        CBPosUnits.ItemIndex = ((int)(TheAxis.PositionUnits));
        CBOtherSide.Checked = a.OtherSide;
        // OtherSide and Horizontal can be changed only on custom axes, rows 6 and up.
        CBOtherSide.Enabled = (LBAxes.ItemIndex >= 6);
        CBHorizAxis.Checked = a.Horizontal;
        CBHorizAxis.Enabled = (LBAxes.ItemIndex >= 6);
        // The Z position controls are disabled for depth axes.
        UDZ.Enabled = ! a.IsDepthAxis;
        Edit1.Enabled = ! a.IsDepthAxis;
    }
    
    /// <summary>
    /// Option type for the CreateAxis constructor; Default is its only value.
    /// </summary>
    public enum AxisCreateOption : byte
    {
        Default,
    }
}
}
