/*
 * Provides a gradient editing dialog plus two helper controls: a panel that paints a gradient
 * preview and a button that draws a swatch of its linked gradient and opens the editor when
 * clicked. The editor writes every control change straight into the live gradient (TheGradient),
 * sets IModified and usually calls SetPreview so the preview panel and the direction sample charts
 * follow. RefreshGradient takes a Backup copy that Cancel restores when IModified is set.
 * SettingProps is raised while RefreshGradient loads values into the controls, so handlers that
 * test it don't count the load as an edit. Gallery presets are applied by list index through
 * DefaultGradient.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeCanvas;
using TeeProcs;
using TeeGalleryPanel;

namespace TeeEdiGrad {
  /// <summary>
  /// Panel whose drawing is just the inherited panel paint over the given rectangle; the editor
  /// fills its Gradient in SetPreview.
  /// </summary>
  [TUnitNameAttribute("TeeEdiGrad")]
  public class TPreviewGradient : TCustomTeePanelExtended {
    protected internal override void InternalDraw([In]TRect UserRectangle) {
      PanelPaint(UserRectangle);
    }
    
    public TPreviewGradient(Component AOwner) : base(AOwner) {
    }
    
    /// <summary>
    /// Forces the unit's class constructor to run before this type is first used, so unit-level
    /// initialization happens first.
    /// </summary>
    static TPreviewGradient() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
    }
  }
  
  /// <summary>
  /// Button bound to a whole gradient object through LinkProperty with an empty property name, so
  /// Instance is the gradient itself and GetGradient only casts it.
  /// </summary>
  [TUnitNameAttribute("TeeEdiGrad")]
  public class TButtonGradient : TTeeButton {
    /// <summary>
    /// Built lazily by GetEditor, freed at the end of each Click, and set to null by EditorDestroy
    /// if the form is destroyed another way.
    /// </summary>
    internal TTeeGradientEditor FEditor;
    /// <summary>
    /// Holds the editor's own OnDestroy handler so EditorDestroy can chain to it.
    /// </summary>
    internal TNotifyEvent FOldDestroy;
    /// <summary>
    /// Read only when an editor is created, so a change takes effect on the next click, which
    /// builds a new editor.
    /// </summary>
    public bool OnlyStart;
    
    /// <summary>
    /// Calls the saved handler with the editor as sender, then clears FEditor so the next GetEditor
    /// builds a new form instead of returning a destroyed one.
    /// </summary>
    internal void EditorDestroy(object Sender) {
      if (FOldDestroy != null) {
        FOldDestroy(FEditor);
      }
      FEditor = null;
    }
    
    internal TTeeGradientEditor GetEditor() {
      if (FEditor == null) {
        FEditor = TeeEdiGrad.Units.TeeEdiGrad.CreateGradientEditor(this, Gradient, OnlyStart, false);
        FOldDestroy = FEditor.OnDestroy;
        FEditor.OnDestroy = EditorDestroy;
      }
      return FEditor;
    }
    
    internal TCustomTeeGradient GetGradient() {
      return Instance as TCustomTeeGradient;
    }
    
    /// <summary>
    /// Fills the symbol rectangle with the gradient, then outlines it with a clear brush so the
    /// fill stays visible: black when the gradient is visible, gray when hidden. Nothing is drawn
    /// while disabled or unlinked.
    /// </summary>
    protected internal override void DrawSymbol(TeCanvas.TTeeCanvas ACanvas) {
      TRect R;
      if (Enabled && Instance != null) {
        R = this.SymbolRectangle();
        Gradient.Draw(ACanvas, R);
        ACanvas.Pen.Style = TPenStyle.psSolid;
        if (Gradient.Visible) {
          ACanvas.Pen.Color = Graphics.clBlack;
        }
        else {
          ACanvas.Pen.Color = Graphics.clGray;
        }
        ACanvas.Brush.Style = TBrushStyle.bsClear;
        {
          TRect _WithVar = R;
          ACanvas.Rectangle(_WithVar.Left, _WithVar.Top, _WithVar.Right, _WithVar.Bottom);
        }
      }
    }
    
    /// <summary>
    /// With a linked gradient the editor is shown modally, and only OK repaints the swatch and
    /// raises the base click, so click handlers run only on accept. The finally block frees the
    /// editor either way, so each click starts from the gradient's current state.
    /// </summary>
    public override void Click() {
      if (Instance != null) {
        bool Accepted = Editor.ShowModal() == Controls.mrOk;
        try {
          if (Accepted) {
            this.Repaint();
            base.Click();
          }
        }
        finally {
          // FreeAndNil takes an object reference, so the field is copied to a local and the
          // resulting null is written back.
          object OldEditor = FEditor;
          SysUtils.FreeAndNil(ref OldEditor);
          FEditor = OldEditor as TTeeGradientEditor;
        }
      }
      else {
        base.Click();
      }
    }
    
    /// <summary>
    /// The empty property name links the whole gradient; Invalidate redraws the swatch with the new
    /// one.
    /// </summary>
    public void LinkGradient([In]TCustomTeeGradient Value) {
      LinkProperty(Value, "");
      this.Invalidate();
    }
    
    [System.ComponentModel.BrowsableAttribute(false)]
    public TTeeGradientEditor Editor {
      get {
        return this.GetEditor();
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(false)]
    public TCustomTeeGradient Gradient {
      get {
        return this.GetGradient();
      }
      set {
        LinkGradient(value);
      }
    }
    
    public TButtonGradient(Component AOwner) : base(AOwner) {
    }
    
    static TButtonGradient() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
    }
  }
  
  [TUnitNameAttribute("TeeEdiGrad")]
  public partial class TTeeGradientEditor : TForm {
    public TPageControl PageControl1;
    
    public TTabSheet TabSheet1;
    
    public TTabSheet TabSheet2;
    
    public TLabel Label4;
    
    public TScrollBar SBBalance;
    
    public TLabel LabelBalance;
    
    public TGroupBox GroupBox2;
    
    public TLabel Label2;
    
    public TLabel Label3;
    
    public TLabel LRadialX;
    
    public TLabel LRadialY;
    
    public TTrackBar TrackBar1;
    
    public TTrackBar TrackBar2;
    
    public TButton BSwap;
    
    public TButtonColor BStart;
    
    public TButtonColor BEnd;
    
    public TButtonColor BMid;
    
    public TCheckBox CBMid;
    
    public TPanel Panel1;
    
    public TButton BOk;
    
    public TButton BCancel;
    
    public TPanel Panel2;
    
    public TCheckBox CBVisible;
    
    public TLabel Label1;
    
    public TComboFlat CBDirection;
    
    public TTabSheet TabSheet3;
    
    public TListBox Gallery;
    
    public TPanel Panel3;
    
    public TPanel Panel4;
    
    public TPanel Panel5;
    
    public TPanel Panel6;
    
    public TPanel Panel7;
    
    public TTabSheet TabSheet4;
    
    public TeeGalleryPanel.TChartGalleryPanel Directions;
    
    public TTabSheet TabSheet5;
    
    public TLabel Label5;
    
    public TScrollBar SBTransp;
    
    public TButtonGradient BSubEdit;
    
    public TCheckBox CBSubVisible;
    
    public TLabel Label6;
    
    public TEdit EAngle;
    
    public TUpDown UDAngle;
    /// <summary>
    /// Set by every handler that writes to the gradient and cleared at the end of FormShow; Cancel
    /// restores Backup only when it is true.
    /// </summary>
    internal bool IModified;
    /// <summary>
    /// When true, CheckVisible and CheckDirection keep the colour controls enabled whatever the
    /// gradient's state.
    /// </summary>
    internal bool IOnlyStart;
    internal bool SettingProps;
    /// <summary>
    /// Created in FormCreate on the third tab and freed in FormDestroy.
    /// </summary>
    internal TPreviewGradient Preview;
    
    public void CBVisibleClick(object Sender) {
      IModified = true;
      TheGradient.Visible = CBVisible.Checked;
      // Disables or enables the colour, direction and gallery controls to match the new
      // visibility.
      CheckVisible();
    }
    
    public void CBDirectionChange(object Sender) {
      IModified = true;
      // Casts the combo index straight to the direction, so the combo's item order must match the
      // enum order.
      TheGradient.Direction = (TGradientDirection)CBDirection.ItemIndex;
      CheckDirection();
      if (!(IsRectGradient())) {
        Gallery.ItemIndex = -1;
      }
      SetPreview();
      // Picks the sample chart at the same index; CreateDirectionCharts adds the charts in
      // direction order.
      Directions.SelectChart(Directions[CBDirection.ItemIndex]);
    }
    
    public void FormShow(object Sender) {
      if (TheGradient != null) {
        RefreshGradient(TheGradient);
      }
      else {
        // Falls back to Tag, which the custom constructor and RefreshGradient both set to the
        // gradient.
        RefreshGradient(this.Tag as TCustomTeeGradient);
      }
      // Cleared after RefreshGradient so the load itself does not count as a change.
      IModified = false;
      TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
    }
    
    public void BCancelClick(object Sender) {
      if (IModified) {
        // Copies the saved values back into the live gradient, and Changed(this) tells its owner
        // to redraw.
        TheGradient.Assign(Backup);
        TheGradient.Changed(this);
      }
    }
    
    public void BSwapClick(object Sender) {
      IModified = true;
      {
        TCustomTeeGradient _WithVar = TheGradient;
        TColor TempColor = _WithVar.StartColor;
        _WithVar.StartColor = _WithVar.EndColor;
        _WithVar.EndColor = TempColor;
      }
      // The colour buttons are linked to StartColor and EndColor, so they must repaint to show the
      // swapped values.
      BStart.Repaint();
      BEnd.Repaint();
      SetPreview();
    }
    
    /// <summary>
    /// A checked box means no middle colour, matching RefreshControls, which checks it when
    /// MidColor is clNone. Ignored during SettingProps because RefreshControls sets Checked itself.
    /// </summary>
    public void CBMidClick(object Sender) {
      if (!(SettingProps)) {
        IModified = true;
        if (CBMid.Checked) {
          TheGradient.MidColor = Graphics.clNone;
        }
        else {
          // After UseMiddleColor, a still-empty MidColor is set to white so a middle colour
          // actually shows.
          TheGradient.UseMiddleColor();
          if (TheGradient.MidColor == Graphics.clNone) {
            TheGradient.MidColor = Graphics.clWhite;
          }
        }
        BMid.Repaint();
        SetPreview();
      }
    }
    
    public void BMidClick(object Sender) {
      IModified = true;
      // Keeps the checkbox in step after the linked button changes MidColor: choosing none checks
      // it.
      CBMid.Checked = TheGradient.MidColor == Graphics.clNone;
      SetPreview();
    }
    
    public void FormCreate(object Sender) {
      Align = TAlign.alClient;
      BorderStyle = TFormBorderStyle.bsDialog;
      Preview = new TPreviewGradient(this);
      {
        TPreviewGradient _WithVar = Preview;
        _WithVar.Parent = TabSheet3;
        _WithVar.Align = TAlign.alClient;
      }
      // Each name's position is stored as its object and passed to DefaultGradient, so the order
      // must match the case numbers there, e.g. "Hot" is index 2, red to yellow with no middle
      // colour.
      AddGalleryItems(this, "Caribe Sun", "Business", "Hot", "Ace", "Farm", "Sea", "Night", "Space", "Golf", "Funky", "Sunset", "Rainbow", "Pastel", "Tropical", "Sea 2", "Desert", "Clear day");
      CreateDirectionCharts(this);
      PageControl1.ActivePage = TabSheet1;
    }
    
    public void TrackBar1Change(object Sender) {
      IModified = true;
      TheGradient.RadialX = TrackBar1.Position;
      LRadialX.Caption = SysUtils.IntToStr(TheGradient.RadialX);
    }
    
    public void TrackBar2Change(object Sender) {
      IModified = true;
      TheGradient.RadialY = TrackBar2.Position;
      LRadialY.Caption = SysUtils.IntToStr(TheGradient.RadialY);
    }
    
    public void SBBalanceChange(object Sender) {
      if (!(SettingProps)) {
        IModified = true;
        TheGradient.Balance = SBBalance.Position;
      }
      // The label is updated even during SettingProps and is read back from the gradient, not from
      // the scroll bar.
      LabelBalance.Caption = SysUtils.FormatFloat(TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat, TheGradient.Balance);
    }
    
    public void BStartClick(object Sender) {
      IModified = true;
      SetPreview();
    }
    
    public void BEndClick(object Sender) {
      IModified = true;
      SetPreview();
    }
    
    public void GalleryClick(object Sender) {
      // ItemIndex is -1 when nothing is selected, so no preset is applied.
      if (Gallery.ItemIndex != -1) {
        IModified = true;
        DefaultGradient(Borland.Delphi.Units.System.GetMetaFromObject(this) as GradientEditorHandle, TheGradient, IsRectGradient(), (int)Gallery.Items.get_Objects(Gallery.ItemIndex));
        // Pushes the preset's values back into the controls before the preview is updated.
        RefreshControls();
        SetPreview();
      }
    }
    
    public void DirectionsChangeChart(object Sender) {
      // A chart's position in Charts equals its direction's ordinal because CreateDirectionCharts
      // adds them in enum order.
      int t1 = Directions.Charts.IndexOf(Directions.SelectedChart);
      {
        TCustomTeeGradient _WithVar = TheGradient;
        _WithVar.Direction = (TGradientDirection)t1;
        IModified = true;
        CheckDirection();
      }
      // Syncs the combo with the chosen chart.
      CBDirection.ItemIndex = t1;
      SetPreview();
    }
    
    public void FormDestroy(object Sender) {
      object OldPreview = Preview;
      SysUtils.FreeAndNil(ref OldPreview);
      Preview = OldPreview as TPreviewGradient;
      // Also frees Backup, which the editor creates in RefreshGradient.
      Backup.Free();
    }
    
    public void SBTranspChange(object Sender) {
      IModified = true;
      // The scroll position is cast directly to the transparency value.
      TheGradient.SubGradient.Transparency = (TTeeTransparency)SBTransp.Position;
    }
    
    public void CBSubVisibleClick(object Sender) {
      IModified = true;
      TheGradient.SubGradient.Visible = CBSubVisible.Checked;
    }
    
    public void EAngleChange(object Sender) {
      // Edits made while the form is not showing don't mark the gradient as modified.
      if (Showing) {
        IModified = true;
        TheGradient.Angle = UDAngle.Position;
      }
    }
    
    /// <summary>
    /// Mid-colour controls are disabled, unless IOnlyStart, when the gradient is hidden or uses
    /// from-center, radial, from-top-left or from-bottom-left. Example: radial and visible disables
    /// them and enables the radial trackbars, which only gdRadial enables.
    /// </summary>
    internal void CheckDirection() {
      TCustomTeeGradient Gradient = TheGradient;
      bool TwoColors = (Gradient.Direction == TGradientDirection.gdFromCenter) || (Gradient.Direction == TGradientDirection.gdRadial) || (Gradient.Direction == TGradientDirection.gdFromTopLeft) || (Gradient.Direction == TGradientDirection.gdFromBottomLeft);
      int t1;
      if (!(IOnlyStart) && (!(Gradient.Visible) || TwoColors)) {
        t1 = 0;
      }
      else {
        t1 = 1;
      }
      TeeProcs.Units.TeeProcs.EnableControls(t1 != 0, CBMid, BMid);
      TeeProcs.Units.TeeProcs.EnableControls(Gradient.Direction == TGradientDirection.gdRadial, Label2, Label3, TrackBar1, TrackBar2);
    }
    
    internal void CheckVisible() {
      int t2;
      if (!(IOnlyStart) && !(TheGradient.Visible)) {
        t2 = 0;
      }
      else {
        t2 = 1;
      }
      TeeProcs.Units.TeeProcs.EnableControls(t2 != 0, CBDirection, BStart, CBMid, BMid, BEnd, BSwap, Gallery);
    }
    
    /// <summary>
    /// True only for the four linear directions; GalleryClick passes it to DefaultGradient, and
    /// CBDirectionChange clears the gallery selection when it is false.
    /// </summary>
    internal bool IsRectGradient() {
      TGradientDirection t1 = TheGradient.Direction;
      return (t1 == TGradientDirection.gdTopBottom) || (t1 == TGradientDirection.gdBottomTop) || (t1 == TGradientDirection.gdLeftRight) || (t1 == TGradientDirection.gdRightLeft);
    }
    
    /// <summary>
    /// Copies only the three colours into each sample chart's back wall; each chart keeps the
    /// direction set in PrepareDirectionChart.
    /// </summary>
    internal void SetDirectionGradients() {
      int Index;
      int t1 = Directions.Charts.Count - 1;
      for (Index = 0; Index <= t1; Index ++) {
        {
          TTeeGradient _WithVar = Directions[Index].BackWall.Gradient;
          _WithVar.StartColor = TheGradient.StartColor;
          _WithVar.MidColor = TheGradient.MidColor;
          _WithVar.EndColor = TheGradient.EndColor;
        }
      }
    }
    
    /// <summary>
    /// Loads every gradient setting into its control. BSubEdit is relinked to the sub-gradient so
    /// it edits that nested gradient. The colour buttons are invalidated because their linked
    /// values may have changed.
    /// </summary>
    protected internal virtual void RefreshControls() {
      TCustomTeeGradient Gradient = TheGradient;
      SBBalance.Position = Gradient.Balance;
      CBVisible.Checked = Gradient.Visible;
      CBDirection.ItemIndex = (int)Gradient.Direction;
      CBMid.Checked = Gradient.MidColor == Graphics.clNone;
      TrackBar1.Position = Gradient.RadialX;
      LRadialX.Caption = SysUtils.IntToStr(Gradient.RadialX);
      TrackBar2.Position = Gradient.RadialY;
      LRadialY.Caption = SysUtils.IntToStr(Gradient.RadialY);
      // The up-down position takes a short, so the angle is cast.
      UDAngle.Position = (short)Gradient.Angle;
      BSubEdit.LinkGradient(Gradient.SubGradient);
      SBTransp.Position = (int)Gradient.SubGradient.Transparency;
      CBSubVisible.Checked = Gradient.SubGradient.Visible;
      BStart.Invalidate();
      BMid.Invalidate();
      BEnd.Invalidate();
      SetDirectionGradients();
    }
    
    /// <summary>
    /// Copies only visibility, direction and the three colours into the preview; balance, radial
    /// centre, angle and sub-gradient are not copied.
    /// </summary>
    protected internal virtual void SetPreview() {
      {
        TPreviewGradient tmp = Preview;
        TCustomTeeGradient _Cp1 = tmp.Gradient;
        _Cp1.Visible = TheGradient.Visible;
        _Cp1.Direction = TheGradient.Direction;
        _Cp1.StartColor = TheGradient.StartColor;
        _Cp1.MidColor = TheGradient.MidColor;
        _Cp1.EndColor = TheGradient.EndColor;
      }
      SetDirectionGradients();
    }
    
    /// <summary>
    /// Embedded variant: hides the bottom panel and the OK and Cancel buttons and shrinks the
    /// height by one button, and keeps the gradient in Tag for FormShow.
    /// </summary>
    [TIdentifierAttribute("CreateCustom")]
    public TTeeGradientEditor(Component AOwner, TCustomTeeGradient AGradient, [In]CreateOption CreateMethod = CreateOption.Default) : base(AOwner) {
      TheGradient = AGradient;
      this.Tag = TheGradient;
      Panel1.Visible = false;
      BOk.Visible = false;
      BCancel.Visible = false;
      Height = Height - BOk.Height;
    }
    
    public enum CreateOption : byte {
      Default = 0
    }
    
    [TMethodAttribute(4u)]
    public static void DefaultGradient(GradientEditorHandle Self, TCustomTeeGradient Gradient, bool IsRectGradient, int Index) {
      GradientState State = default(GradientState);
      State.IsRectGradient = IsRectGradient;
      State.Gradient = Gradient;
      switch (Index)
      {
        case 0:
          // Cases without a direction or balance use AuxProc's defaults, top to bottom with
          // balance 50; for example case 1 gives silver, white, gray, top to bottom, 50.
          AuxProc(ref State, (TColor)14540754, (TColor)16059031, (TColor)753908);
          break;
        case 1:
          AuxProc(ref State, Graphics.clSilver, Graphics.clWhite, Graphics.clGray);
          break;
        case 2:
          AuxProc(ref State, Graphics.clRed, Graphics.clNone, Graphics.clYellow);
          break;
        case 3:
          AuxProc(ref State, Graphics.clBlack, (TColor)16744576, Graphics.clBlack, TGradientDirection.gdBottomTop, 74);
          break;
        case 4:
          AuxProc(ref State, (TColor)27349, Graphics.clWhite, (TColor)25284, TGradientDirection.gdBottomTop, 4);
          break;
        case 5:
          AuxProc(ref State, (TColor)16777088, (TColor)16744576, Graphics.clNavy, TGradientDirection.gdBottomTop, 55);
          break;
        case 6:
          AuxProc(ref State, Graphics.clWhite, (TColor)8388672, Graphics.clBlack, TGradientDirection.gdTopBottom, 40);
          break;
        case 7:
          AuxProc(ref State, (TColor)10814240, (TColor)8388672, Graphics.clWhite, TGradientDirection.gdFromTopLeft);
          break;
        case 8:
          AuxProc(ref State, (TColor)1415426, Graphics.clSilver, (TColor)14285190);
          break;
        case 9:
          AuxProc(ref State, (TColor)12400769, (TColor)8872058, (TColor)5434245);
          break;
        case 10:
          AuxProc(ref State, (TColor)12081670, (TColor)10999983, (TColor)4162);
          break;
        case 11:
          AuxProc(ref State, (TColor)10559208, (TColor)1016661, (TColor)14483738);
          break;
        case 12:
          AuxProc(ref State, (TColor)2389129, (TColor)9736694, (TColor)16616349);
          break;
        case 13:
          AuxProc(ref State, (TColor)10109259, (TColor)7548915, (TColor)2152289);
          break;
        case 14:
          AuxProc(ref State, (TColor)4981532, (TColor)12241889, (TColor)2694905);
          break;
        case 15:
          AuxProc(ref State, (TColor)2514871, (TColor)13529477, (TColor)6308951);
          break;
        case 16:
          AuxProc(ref State, (TColor)16774122, (TColor)14739177, (TColor)13556735);
          break;
      }
    }
    
    /// <summary>
    /// A null array gives a count of 0, so nothing is added. Each name's index is stored as its
    /// object for GalleryClick.
    /// </summary>
    private static void AddGalleryItems(TTeeGradientEditor Self, params string[] S) {
      int t3;
      int t1 = (S != null ? S.Length : 0) - 1;
      for (t3 = 0; t3 <= t1; t3 ++) {
        Self.Gallery.Items.AddObject(S[t3], t3);
      }
    }
    
    /// <summary>
    /// Lays the sample charts out in a 2 by 5 grid. One chart is made per direction, starting at
    /// gdTopBottom and stopping when the ordinal reaches 10, so each chart's index matches its
    /// direction. The hint is the combo item at the same ordinal.
    /// </summary>
    private static void CreateDirectionCharts(TTeeGradientEditor Self) {
      Self.Directions.DisplaySub = false;
      Self.Directions.NumRows = 2;
      Self.Directions.NumCols = 5;
      TGalleryChart t;
      TGradientDirection t5 = TGradientDirection.gdTopBottom;
      do {
        t = new TGalleryChart(Self.Directions);
        Self.Directions.Charts.Add(t);
        t.Parent = Self.Directions;
        t.OnClick = Self.Directions.ChartEvent;
        t.OnDblClick = Self.Directions.ChartOnDblClick;
        t.OnEnter = Self.Directions.ChartEvent;
        t.Hint = Self.CBDirection.Items[(int)t5];
        t.ShowHint = true;
        // Called after the chart is added because PrepareDirectionChart looks the chart up by
        // index.
        PrepareDirectionChart(Self, t5);
        t5 = (TGradientDirection)((int)t5 + 1);
      } while ((int)t5 != 10);
      Self.Directions.ResizeCharts();
      TeeProcs.Units.TeeProcs.TeeTranslateControl(Self.Directions);
    }
    
    /// <summary>
    /// Removes the title, 3D, and axes so only the back-wall gradient shows, then sets the chart's
    /// direction; SetDirectionGradients fills in the colours later.
    /// </summary>
    private static void PrepareDirectionChart(TTeeGradientEditor Self, TGradientDirection Index) {
      TGalleryChart t = Self.Directions[(int)Index];
      t.Title.Text.Clear();
      t.View3D = false;
      t.Axes.Visible = false;
      {
        TChartWall _WithVar = t.BackWall;
        _WithVar.Gradient.Visible = true;
        _WithVar.Transparent = false;
      }
      t.MarginLeft = 16;
      t.MarginTop = 22;
      t.MarginRight = 16;
      t.MarginBottom = 22;
      t.BackWall.Gradient.Direction = Index;
    }
    
    /// <summary>
    /// Writes the three colours, the direction and the balance into the gradient held in State.
    /// </summary>
    private static void AuxProc(ref GradientState State, TColor AStart, TColor AMid, TColor AEnd, TGradientDirection ADirection = TGradientDirection.gdTopBottom, int ABalance = 50) {
      State.Gradient.StartColor = AStart;
      State.Gradient.MidColor = AMid;
      State.Gradient.EndColor = AEnd;
      if (AMid != Graphics.clNone && !(State.IsRectGradient)) {
        State.Gradient.Direction = TGradientDirection.gdTopBottom;
      }
      State.Gradient.Direction = ADirection;
      State.Gradient.Balance = ABalance;
    }
    
    /// <summary>
    /// Runs with SettingProps raised. For a non-null gradient, Backup is replaced by a new
    /// owner-less copy each call, so Cancel restores the state from the latest refresh. With a null
    /// gradient only Tag and TheGradient change, and the controls keep their old values.
    /// </summary>
    public virtual void RefreshGradient(TCustomTeeGradient AGradient) {
      SettingProps = true;
      this.Tag = AGradient;
      TheGradient = AGradient;
      if (TheGradient != null) {
        object OldBackup = Backup;
        SysUtils.FreeAndNil(ref OldBackup);
        Backup = OldBackup as TCustomTeeGradient;
        Backup = new TTeeGradient(null);
        Backup.Assign(TheGradient);
        // Links the colour buttons to the gradient's properties by name, so picking a colour
        // writes into the gradient directly.
        BStart.LinkProperty(TheGradient, "StartColor");
        BMid.LinkProperty(TheGradient, "MidColor");
        BEnd.LinkProperty(TheGradient, "EndColor");
        RefreshControls();
        CheckVisible();
        CheckDirection();
        SetPreview();
        Directions.SelectChart(Directions[(int)TheGradient.Direction]);
      }
      SettingProps = false;
    }
    
    /// <summary>
    /// These constructors don't set TheGradient, so FormShow takes the gradient from Tag.
    /// </summary>
    public TTeeGradientEditor(Component AOwner) : base(AOwner) {
    }
    
    [TIdentifierAttribute("CreateNew")]
    public TTeeGradientEditor(Component AOwner, int Dummy = 0, [In]TCustomForm.CreateOptions CreateMethod = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, CreateMethod) {
    }
  }
}
