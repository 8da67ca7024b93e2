/*
 * Provides two chart editing pieces: a general settings form and a page navigator. TFormTeeGeneral
 * is bound to one chart when it is constructed and fills its font list right away. FormShow loads
 * the zoom, panning, mouse-button and cursor settings into the controls, and each control change
 * is written straight back to the chart. The font tab edits one selected font through an embedded
 * font editor and hooks that font's OnChange so edits spread to the other selected fonts;
 * ResetIFont must undo that hook. TChartPageNavigator moves through a chart's pages from navigator
 * buttons, keeps the buttons enabled to match the current page, and prints a chosen page range.
 */
namespace TeeEdiGene
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;

  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using TeeProcs;
  using TeePenDlg;
  using TeCanvas;
  using TeeEdiFont;
  using Chart;
  using TeeNavigator;
  using TeEngine;

  /// <summary>
  /// Form for a chart's general settings; the change handlers use TheChart without a null check, so
  /// it must be set before they run.
  /// </summary>
  [TUnitNameAttribute("TeeEdiGene")]
  public class TFormTeeGeneral 
    : TForm
  {
    #region Controls

    public TPageControl PageControl1;
    public TTabSheet TabSheet1;
    public TLabel LSteps;
    public TLabel Label1;
    public TCheckBox CBAllowZoom;
    public TCheckBox CBAnimatedZoom;
    public TEdit SEAniZoomSteps;
    public TUpDown UDAniZoomSteps;
    public TButtonPen BZoomPen;
    public TButton BZoomColor;
    public TEdit EMinPix;
    public TUpDown UDMinPix;
    public TTabSheet TabSheet2;
    public TRadioGroup RGPanning;
    public TLabel Label2;
    public TComboFlat CBDir;
    public TLabel Label3;
    public TComboFlat CBZoomMouse;
    public TLabel Label4;
    public TComboFlat CBScrollMouse;
    public TCheckBox CBUpLeft;
    public TTabSheet TabCursor;
    public TLabel Label6;
    public TComboFlat CBCursor;
    public TGroupBox GroupBox1;
    public TImage ImageCursor;
    public TTabSheet TabFont;
    public TListBox LBFonts;
    public TPanel Panel1;
    public TPanel PanelFont;
    public TSplitter Splitter1;
    public TButton BLoad;
    public TOpenDialog OpenDialog1;
    #endregion
    /// <summary>
    /// Snapshot of IFont, taken when the font is selected and refreshed after each propagated
    /// change; ChangedFont compares against it to find which properties were just edited.
    /// ResetIFont frees it.
    /// </summary>
    internal TTeeFont IBackup;
    /// <summary>
    /// Font currently shown in the font editor, or null; while it is set, its OnChange points to
    /// ChangedFont.
    /// </summary>
    internal TTeeFont IFont;
    /// <summary>
    /// Created on the first font selection, embedded in PanelFont, and reused afterwards.
    /// </summary>
    internal TTeeFontEditor IFontEditor;
    /// <summary>
    /// Handler IFont had before ChangedFont was hooked in; ResetIFont restores it and ChangedFont
    /// calls it after each propagated change.
    /// </summary>
    internal TNotifyEvent OldChange;

    public TCustomChart TheChart;

    private const int CtrlShiftFlag = 4;
    /// <summary>
    /// Bit of the chart's component state that FormShow tests to hide the cursor loading button.
    /// </summary>
    private const int DesigningStateFlag = 16;
    private const int ArrowCursorId = 32512;
    /// <summary>
    /// First cursor index GetFreeCursor tries when looking for an unused slot.
    /// </summary>
    private const short FirstCustomCursor = 2021;

    #region Methons
    
    /// <summary>
    /// Turning zoom off also disables the dependent zoom controls through EnableZoomControls.
    /// </summary>
    public void CBAllowZoomClick(System.Object Sender)
    {
       TheChart.Zoom.Allow = CBAllowZoom.Checked;
       EnableZoomControls();
    }

    public void CBAnimatedZoomClick(System.Object Sender)
    {
       TheChart.Zoom.Animated = CBAnimatedZoom.Checked;
    }

    public void FormShow(System.Object Sender)
    {
       // Without a chart nothing is loaded and the controls keep their designed values.
       if ((!object.Equals(TheChart, null)))
       {
           TTeeZoom AZoom = null;
           TCustomChart Ch = null;
           Ch = TheChart;

           // Maps none, horizontal and vertical panning to items 0, 1 and 2, and any other mode to
           // 3; RGPanningClick casts the index straight back, so the radio items must stay in this
           // order.
           RGPanning.ItemIndex = (int)((object.Equals(Ch.AllowPanning, TPanningMode.pmNone)) ? 0 : ((object.Equals(Ch.AllowPanning, TPanningMode.pmHorizontal)) ? 1 : ((object.Equals(Ch.AllowPanning, TPanningMode.pmVertical)) ? 2 : 3)));
           AZoom = Ch.Zoom;
           CBAllowZoom.Checked = AZoom.Allow;
           CBAnimatedZoom.Checked = AZoom.Animated;
           UDAniZoomSteps.Position = (short)(AZoom.AnimatedSteps);
           // Called after the zoom checkboxes are loaded so the dependent controls match
           // AZoom.Allow.
           EnableZoomControls();
           UDMinPix.Position = (short)(AZoom.MinimumPixels);

           // The combo index is the direction's ordinal; CBDirChange casts it back the same way.
           CBDir.ItemIndex = (int)AZoom.Direction;

           // Left maps to 0, right to 1 and any other button to 2; CBZoomMouseChange casts the
           // index straight to a mouse button and relies on the same order.
           CBZoomMouse.ItemIndex = (int)((object.Equals(AZoom.MouseButton, TMouseButton.mbLeft)) ? 0 : ((object.Equals(AZoom.MouseButton, TMouseButton.mbRight)) ? 1 : 2));

           CBUpLeft.Checked = AZoom.UpLeftZooms;
           // Binds the pen button to the zoom's pen.
           BZoomPen.LinkPen(AZoom.Pen);
           CBScrollMouse.ItemIndex = (int)((object.Equals(Ch.ScrollMouseButton, TMouseButton.mbLeft)) ? 0 : ((object.Equals(Ch.ScrollMouseButton, TMouseButton.mbRight)) ? 1 : 2));
           // The scroll button choice is disabled when panning is none; RGPanningClick keeps this
           // in step.
           CBScrollMouse.Enabled = !(object.Equals(Ch.AllowPanning, TPanningMode.pmNone));
           // Fills the cursor combo and the preview image from the chart's current cursor.
           TeePenDlg.Units.TeePenDlg.TeeFillCursors(CBCursor, Ch.Cursor);
           TeePenDlg.Units.TeePenDlg.TeePreviewCursor(Ch.Cursor, ImageCursor.Picture);
           // The cursor file loader is hidden when the chart's component state has the designing
           // bit.
           BLoad.Visible = !(((int)TComponentHelper.get_ComponentState(Ch) & DesigningStateFlag) != 0);
       }
    }

    public void RGPanningClick(System.Object Sender)
    {
       // The cast relies on the radio items following the panning mode order that FormShow sets
       // up.
       TheChart.AllowPanning = (TeeProcs.TPanningMode)(RGPanning.ItemIndex);
       CBScrollMouse.Enabled = !(object.Equals(TheChart.AllowPanning, TPanningMode.pmNone));
    }

    public void SEAniZoomStepsChange(System.Object Sender)
    {
       // Writes back only while the form is showing.
       if (this.Showing)
       {
           TheChart.Zoom.AnimatedSteps = (int)(UDAniZoomSteps.Position);
       }
    }

    public void BZoomColorClick(System.Object Sender)
    {
       // Edits the zoom brush in the shared brush dialog.
       TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, TheChart.Zoom.Brush);
    }

    public void EMinPixChange(System.Object Sender)
    {
       if (this.Showing)
       {
           TheChart.Zoom.MinimumPixels = (int)(UDMinPix.Position);
       }
    }

    public void CBDirChange(System.Object Sender)
    {
       TheChart.Zoom.Direction = (TTeeZoomDirection)(CBDir.ItemIndex);
    }

    public void CBZoomMouseChange(System.Object Sender)
    {
       TheChart.Zoom.MouseButton = (TMouseButton)(CBZoomMouse.ItemIndex);
    }

    public void CBScrollMouseChange(System.Object Sender)
    {
       TheChart.ScrollMouseButton = (TMouseButton)(CBScrollMouse.ItemIndex);
    }

    public void FormCreate(System.Object Sender)
    {
       // Makes the form fill its parent and opens it on the first tab.
       this.Align = TAlign.alClient;
       PageControl1.ActivePage = TabSheet1;
       LBFonts.BevelInner = TBevelCut.bvNone;
       LBFonts.BevelOuter = TBevelCut.bvNone;
    }

    public void CBCursorChange(System.Object Sender)
    {
       // TeeSetCursor gets the new cursor from the current one and the combo's chosen item;
       // ChangeCursor then applies it and refreshes the preview.
       ChangeCursor(TeePenDlg.Units.TeePenDlg.TeeSetCursor(TheChart.Cursor, CBCursor.CurrentItem()));
    }

    public void CBUpLeftClick(System.Object Sender)
    {
       TheChart.Zoom.UpLeftZooms = CBUpLeft.Checked;
    }

    public void LBFontsClick(System.Object Sender)
    {
       // Detaches the previous font first, so only one font at a time has ChangedFont as its
       // handler.
       ResetIFont();
       // With nothing selected, no font is hooked and the editor keeps its last content.
       if ((LBFonts.ItemIndex != -1))
       {
           IFont = SelectedFont(LBFonts.ItemIndex);
           // The backup starts equal to IFont so ChangedFont can tell which properties the next
           // edit changed.
           IBackup = new TTeeFont(null);
           IBackup.Assign(IFont);
           // The editor is built and parented into PanelFont only once; later selections just
           // refresh it.
           if ((object.Equals(IFontEditor, null)))
           {
               IFontEditor = new TTeeFontEditor((System.ComponentModel.Component)null);
               IFontEditor.Align = TAlign.alClient;
               TeePenDlg.Units.TeePenDlg.AddFormTo(IFontEditor, PanelFont);
           }
           IFontEditor.RefreshControls(IFont);
           // Keeps the font's existing handler so ChangedFont can still call it and ResetIFont can
           // restore it.
           OldChange = IFont.OnChange;
           IFont.OnChange = ChangedFont;
       }
    }

    public void FormDestroy(System.Object Sender)
    {
       // Unhooks the font so the chart font keeps no handler that points at this form.
       ResetIFont();
    }

    public void FormDeactivate(System.Object Sender)
    {
       // Losing activation also unhooks the font, so later changes to it are not propagated.
       ResetIFont();
    }

    public void LBFontsKeyDown(System.Object Sender, ref ushort Key, TShiftState Shift)
    {
       // When the Ctrl flag is in the shift state and the key code matches, every font entry is
       // selected so one edit can apply to all of them.
       if (((((int)Shift & CtrlShiftFlag) != 0) && (Key == 65)))
       {
           LBFonts.SelectAll();
       }
    }

    public void PageControl1Change(System.Object Sender)
    {
       if ((object.Equals(PageControl1.ActivePage, TabFont)))
       {
           LBFonts.SetFocus();
       }
    }

    public void BLoadClick(System.Object Sender)
    {
       if (OpenDialog1.Execute())
       {
           // Picks an unused cursor slot, registers the loaded file in the screen's cursor table
           // at that slot, then makes it the chart's cursor.
           TCursor tmp = GetFreeCursor();
           string FileName = OpenDialog1.FileName;
           Forms.Screen.set_Cursors((int)tmp, Windows.LoadCursorFromFile(FileName));
           ChangeCursor(tmp);
       }
    }

    internal void ChangeCursor(TCursor ACursor)
    {
       TCustomChart TempChart = TheChart;
       TempChart.Cursor = ACursor;
       // Both properties are set; setting only Cursor would leave OriginalCursor on the old value.
       TempChart.OriginalCursor = TempChart.Cursor;
       TeePenDlg.Units.TeePenDlg.TeePreviewCursor(TempChart.Cursor, ImageCursor.Picture);
    }

    internal void ChangedFont(System.Object Sender)
    {
       if ((!object.Equals(IFont, null)))
       {
           // Propagation runs only while the form is showing; otherwise the else branch unhooks
           // the font.
           if (this.Showing)
           {
               int L = 0;
               TTeeFont Curr = null;
               // Walks every selected entry so one edit in the editor reaches all selected fonts.
               for (L = 0; L <= LBFonts.Items.Count - 1; L += 1)
               {
                   if (LBFonts.get_Selected(L))
                   {
                       Curr = SelectedFont(L);
                       // IFont already holds the change, so it is skipped.
                       if ((!object.Equals(Curr, IFont)))
                       {
                           // Only properties that differ from the backup are copied, so each other
                           // font keeps its own values for the rest. For example, with Legend and
                           // Title selected and Legend in the editor, raising the size from 8 to
                           // 10 sets Title's size to 10 but leaves Title's name, color and shadow
                           // untouched.
                           if ((0 != String.CompareOrdinal(IFont.Name ?? "", IBackup.Name ?? "")))
                           {
                               Curr.Name = IFont.Name;
                           }
                           if ((IFont.Size != IBackup.Size))
                           {
                               Curr.Size = IFont.Size;
                           }
                           if ((IFont.Style != IBackup.Style))
                           {
                               Curr.Style = IFont.Style;
                           }
                           if ((IFont.Color != IBackup.Color))
                           {
                               Curr.Color = IFont.Color;
                           }
                           if ((IFont.InterCharSize != IBackup.InterCharSize))
                           {
                               Curr.InterCharSize = IFont.InterCharSize;
                           }
                           if ((IFont.Shadow.HorizSize != IBackup.Shadow.HorizSize))
                           {
                               Curr.Shadow.HorizSize = IFont.Shadow.HorizSize;
                           }
                           if ((IFont.Shadow.VertSize != IBackup.Shadow.VertSize))
                           {
                               Curr.Shadow.VertSize = IFont.Shadow.VertSize;
                           }
                           if ((IFont.Shadow.Color != IBackup.Shadow.Color))
                           {
                               Curr.Shadow.Color = IFont.Shadow.Color;
                           }
                           if ((IFont.Shadow.Visible != IBackup.Shadow.Visible))
                           {
                               Curr.Shadow.Visible = IFont.Shadow.Visible;
                           }
                           if ((IFont.Shadow.Transparency != IBackup.Shadow.Transparency))
                           {
                               Curr.Shadow.Transparency = IFont.Shadow.Transparency;
                           }
                           if ((IFont.Shadow.Smooth != IBackup.Shadow.Smooth))
                           {
                               Curr.Shadow.Smooth = IFont.Shadow.Smooth;
                           }
                           if ((IFont.Gradient.Visible != IBackup.Gradient.Visible))
                           {
                               Curr.Gradient.Visible = IFont.Gradient.Visible;
                           }
                       }
                   }
               }
               // Refreshes the backup so the next edit is compared with the current state, not the
               // state at selection.
               IBackup.Assign(IFont);
               // Chains to the font's own handler and passes the font as the sender.
               if ((!object.Equals(OldChange, null)))
               {
                   OldChange(IFont);
               }
           }
           else
           {
               ResetIFont();
           }
       }
    }

    internal void EnableZoomControls()
    {
       // Every zoom control in the list is enabled or disabled together, following the zoom's
       // Allow flag.
       bool B = TheChart.Zoom.Allow;
       TeeProcs.Units.TeeProcs.EnableControls(B, new TControl[] { CBAnimatedZoom, UDAniZoomSteps, SEAniZoomSteps, EMinPix, UDMinPix, BZoomPen, BZoomColor, CBDir, CBZoomMouse, CBUpLeft });
    }

    internal void FillFonts()
    {
       int i = 0;
       MarshalByRefObject tmpFont = null;
       TStrings Items = LBFonts.Items;
       // Each entry's object is the font it edits; SelectedFont reads it back by index.
       Items.Clear();
       Items.AddObject("Legend", TheChart.Legend.Font);
       Items.AddObject("Legend title", TheChart.Legend.Title.Font);
       Items.AddObject("Title", TheChart.Title.Font);
       Items.AddObject("Footer", TheChart.Foot.Font);
       Items.AddObject("SubTitle", TheChart.SubTitle.Font);
       Items.AddObject("SubFooter", TheChart.SubFoot.Font);
       // For each series, an extra font from FontOfPersistent is listed under the series title
       // when it is not null, and a marks font entry is always added.
       for (i = 0; i <= TheChart.SeriesCount() - 1; ++i)
       {
           tmpFont = TeeEdiGene.Units.TeeEdiGene.FontOfPersistent(TheChart[i], TheChart[i].Marks.Font);
           if ((!object.Equals(tmpFont, null)))
           {
               Items.AddObject(TeEngine.Units.TeEngine.SeriesTitleOrName(TheChart[i]), tmpFont);
           }
           Items.AddObject(TeEngine.Units.TeEngine.SeriesTitleOrName(TheChart[i]) + " (" + TeeProcs.Units.TeeProcs.TeeTranslateString("marks") + ")", TheChart[i].Marks.Font);
       }
       // A tool is listed, under its component name, only when FontOfPersistent returns a font for
       // it.
       for (i = 0; i <= TheChart.Tools.Count - 1; ++i)
       {
           tmpFont = TeeEdiGene.Units.TeeEdiGene.FontOfPersistent(TheChart.Tools[i], null);
           if ((!object.Equals(tmpFont, null)))
           {
               Items.AddObject(TheChart.Tools[i].Name, tmpFont);
           }
       }
       // Each axis adds two entries: its labels font and its title font.
       AddAxisTo(this, "Left axis", TheChart.Axes.Left);
       AddAxisTo(this, "Right axis", TheChart.Axes.Right);
       AddAxisTo(this, "Top axis", TheChart.Axes.Top);
       AddAxisTo(this, "Bottom axis", TheChart.Axes.Bottom);
       AddAxisTo(this, "Depth Top axis", TheChart.Axes.DepthTop);
       AddAxisTo(this, "Depth axis", TheChart.Axes.Depth);
       // Custom axes are numbered from 0 in their captions.
       for (i = 0; i <= TheChart.CustomAxes.Count - 1; ++i)
       {
           AddAxisTo(this, TeeProcs.Units.TeeProcs.TeeTranslateString("Custom axis") + " " + SysUtils.IntToStr(i), TheChart.CustomAxes[i]);
       }
       // Starts on the Title font and runs LBFontsClick, so the editor is filled and the font
       // hooked at once.
       LBFonts.ItemIndex = (int)(Items.IndexOfObject(TheChart.Title.Font));
       LBFonts.set_Selected(LBFonts.ItemIndex, true);
       LBFontsClick(LBFonts);
    }

    internal void ResetIFont()
    {
       if ((!object.Equals(IFont, null)))
       {
           // Restores the font's previous handler before the reference is dropped.
           IFont.OnChange = OldChange;
           IFont = null;
       }
       {
           // The backup is freed whether or not a font was hooked, which leaves IBackup null.
           object tmp = IBackup;
           SysUtils.FreeAndNil(ref tmp);
           IBackup = tmp as TTeeFont;
       }
    }

    internal TTeeFont SelectedFont(int Index)
    {
       TTeeFont result;
       // Null when the entry's object is not a TTeeFont.
       result = (LBFonts.Items.get_Objects(Index) as TTeeFont);
       return result;
    }

    #endregion
    #region Construction

    /// <summary>
    /// Binds the chart and fills the font list at construction, which also hooks the Title font
    /// before FormShow runs.
    /// </summary>
    [TIdentifierAttribute("CreateChart")]
    public TFormTeeGeneral(System.ComponentModel.Component Owner, TCustomChart AChart, [In] GeneralCreateOption dummy = GeneralCreateOption.Default)
      	:
    	base(Owner)
    {
       TheChart = AChart;
       FillFonts();
    }

    #endregion
	/// <summary>
	/// Forces the unit's class constructor to run before this type is used.
	/// </summary>
	static TFormTeeGeneral()
	{
	    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGene.Units.TeeEdiGene).TypeHandle);
	}
    #region Construction

    public TFormTeeGeneral(System.ComponentModel.Component AOwner) 
      	:
    	base(AOwner)
    {
    }

    [TIdentifierAttribute("CreateNew")]
    public TFormTeeGeneral(System.ComponentModel.Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions dummy = default(TCustomForm.CreateOptions))
      	:
    	base(AOwner, Dummy, dummy)
    {
    }

    #endregion

    /// <summary>
    /// The labels entry uses Description as given, while the title entry translates it and appends
    /// the axis title message.
    /// </summary>
    private static void AddAxisTo([In]TFormTeeGeneral Self, [In]string Description, TChartAxis Axis)
    {
       TStrings Items = Self.LBFonts.Items;
       Items.AddObject(Description, Axis.LabelsFont);
       Items.AddObject(TeeProcs.Units.TeeProcs.TeeTranslateString(Description) + " (" + TeeConst.Units.TeeConst.TeeMsg_AxisTitle + ")", Axis.Title.Font);
    }

    /// <summary>
    /// Searches upward from FirstCustomCursor for the first slot whose screen cursor equals the
    /// system arrow handle, and treats that slot as free.
    /// </summary>
    private static TCursor GetFreeCursor()
    {
       TCursor result;
       System.IntPtr I = Windows.LoadCursor(System.IntPtr.Zero, ArrowCursorId);
       for (result = (TCursor)FirstCustomCursor; Forms.Screen.get_Cursors((int)result) != I; result = ((TCursor)((int)result + 1)))
       {
       }
       return result;
    }

    #region Parameters

    /// <summary>
    /// Type of the marker parameter that sets the chart-binding constructor's signature apart.
    /// </summary>
    public enum GeneralCreateOption : byte
  	{
  		Default = 0
  	}

    #endregion

	}

  /// <summary>
  /// Navigator whose panel is a chart and whose buttons move through that chart's pages.
  /// </summary>
  [TUnitNameAttribute("TeeEdiGene")]
  public class TChartPageNavigator 
    : TeeNavigator.TCustomTeeNavigator
  {
    private const int PageNumsOption = 2;

    #region Conventer

    [System.ComponentModel.Browsable(true)]
    public TCustomChart Chart
    {
      get
      {
        return (TCustomChart)GetChart();
      }
      [param: In]
      set
      {
        SetChart(value);
      }

    }
    #endregion
    #region Object-conventers

    /// <summary>
    /// Null when the panel is not a TCustomChart.
    /// </summary>
    internal TCustomChart GetChart()
    {
       TCustomChart result;
       result = (this.Panel as TCustomChart);
       return result;
    }

    internal void SetChart([In]TCustomChart Value)
    {
       this.Panel = Value;
    }

    #region Event handler overrides

    /// <summary>
    /// Prior and Next step one page, First goes to page 1 and Last to the page count, and other
    /// buttons change no page. The buttons are refreshed afterwards, then the base handler runs.
    /// </summary>
    protected internal override void BtnClick(TeeNavigator.TTeeNavigateBtn Index)
    {
       TChartPage tmp = Chart.Pages;
       if ((!object.Equals(tmp, null)))
       {
         switch (Index)
         {
         case TeeNavigator.TTeeNavigateBtn.nbPrior:
             tmp.PreviousPage();
             break;
         case TeeNavigator.TTeeNavigateBtn.nbNext:
             tmp.NextPage();
             break;
         case TeeNavigator.TTeeNavigateBtn.nbFirst:
             tmp.Current = 1;
             break;
         case TeeNavigator.TTeeNavigateBtn.nbLast:
             tmp.Current = tmp.Count();
             break;
         }
       }
       EnableButtons();
       base.BtnClick(Index);
    }

    protected internal override void DoTeeEvent(TeeProcs.TTeeEvent Event)
    {
       // Buttons are refreshed on a page change event or on a series data-changed event.
       if ((Event is TChartChangePage) || ((Event is TTeeSeriesEvent) && (object.Equals(((TTeeSeriesEvent)Event).Event, TChartSeriesEvent.seDataChanged))))
       {
           EnableButtons();
       }
    }

    protected internal override void SetPanel([In]TeeProcs.TCustomTeePanel Value)
    {
       // Panels that are not axis panels are rejected, which leaves the navigator with no panel.
       if ((Value is TCustomAxisPanel))
       {
           base.SetPanel(Value);
       }
       else
       {
           base.SetPanel(null);
       }
    }

    #endregion
    #region Events

    /// <summary>
    /// Re-declares the base event on this class; adding and removing go straight to the base event.
    /// </summary>
    public new event TNotifyButtonClickedEvent OnButtonClicked
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnButtonClicked += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnButtonClicked -= value;
      }
    }

    #endregion
    #region Methons

    /// <summary>
    /// After the base pass, the first pair of buttons is enabled only after page 1 and the second
    /// pair only before the last page. For example, on page 1 of 3 the first two are disabled and
    /// the last two enabled, and on page 3 of 3 it is the reverse.
    /// </summary>
    public override void EnableButtons()
    {
       base.EnableButtons();
       if ((!object.Equals(this.Chart, null)))
       {
           TChartPage tmp = this.Chart.Pages;
           if ((!object.Equals(tmp, null)))
           {
               Buttons[0].Enabled = (tmp.Current > 1);
               Buttons[1].Enabled = Buttons[0].Enabled;
               Buttons[2].Enabled = (tmp.Current < tmp.Count());
               Buttons[3].Enabled = Buttons[2].Enabled;
           }
       }
    }

    public override int PageCount()
    {
       int result = 0;
       // Reads the count from the chart and dereferences Chart directly.
       result = this.Chart.NumPages();
       return result;
    }

    public override void Print()
    {
       TPrintDialog Dialog1 = null;
       // With several pages, a dialog limited to pages 1 through NumPages lets the user choose a
       // range, which prints only if the dialog is confirmed; the dialog is freed in every case.
       // With one page or fewer, page 1 prints at once with no dialog.
       if ((this.PageCount() > 1))
       {
           Dialog1 = new TPrintDialog(this);
           try
           {
               // Sets the PageNumsOption flag and a page-number print range.
               Dialog1.Options = (TPrintDialogOptions)PageNumsOption;
               Dialog1.PrintRange = TPrintRange.prPageNums;
               Dialog1.FromPage = 1;
               Dialog1.MinPage = Dialog1.FromPage;
               Dialog1.ToPage = this.Chart.NumPages();
               Dialog1.MaxPage = Dialog1.ToPage;
               if (Dialog1.Execute())
               {
                   this.Chart.PrintPages(Dialog1.FromPage, Dialog1.ToPage);
               }
           }
           finally
           {
               Dialog1.Free();
           }
       }
       else
       {
           this.Chart.PrintPages(1, 1);
       }
    }

    #endregion
    #endregion
    #region Construction

    static TChartPageNavigator()
  	{
    	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGene.Units.TeeEdiGene).TypeHandle);
  	}

    public TChartPageNavigator(System.ComponentModel.Component AOwner)
      :
    base(AOwner)
    {
    }

    #endregion
	}
}
