/*
 * Edits a series pointer live: every control handler writes straight to ThePointer, with no
 * separate apply step. FormShow takes the target from Tag. Tag is either a TSeriesPointer, or a
 * TCustomSeries whose Pointer is edited and whose colour-each and null options are also offered.
 * Enable3DPoint and SetPointerVisible keep the 3D, dark-3D and size controls enabled only where
 * they apply. CheckDefColor keeps the default-colour box in step after brush or pen edits.
 */
namespace TeePoEdi {
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using Borland.Vcl;
  using Borland.Delphi;
  using Borland.Delphi.System;
  using Borland.Delphi.Classes;
  using TeCanvas;
  using TeeProcs;
  using TeeConst;
  using TeePenDlg;
  using TeeBrushDlg;
  using TeeShadowEditor;
  using TeeEdiGrad;
  using TeEngine;
  using Series;
  using TeeGDIPlus;
  using TeePoEdi;
  
  [TUnitNameAttribute("TeePoEdi")]
  public partial class TSeriesPointerEditor : TForm {
    /// <summary>
    /// Sentinel colour: CheckDefColor treats pointer and pen both at this value as default, and
    /// CBStyleDrawItem swaps it for the parent series colour.
    /// </summary>
    private const Borland.Vcl.TColor ColorDefault = (Borland.Vcl.TColor)0x20000000;
    private const Borland.Vcl.TColor ColorBlack = (Borland.Vcl.TColor)0;

    /// <summary>
    /// When Tag is null, the form is only translated. A TSeriesPointer Tag is edited directly and
    /// the series-only checkboxes are hidden; any other Tag is read as a TCustomSeries.
    /// </summary>
    public void FormShow(object Sender) {
      if (Tag != null) {
        if (Tag is TeEngine.TSeriesPointer) {
          ThePointer = Tag as TeEngine.TSeriesPointer;
          CBColorEach.Enabled = false;
          CBColorEach.Visible = false;
          CBIgnoreNulls.Enabled = false;
          CBIgnoreNulls.Visible = false;
        } else {
          ThePointer = CustomSeries().Pointer;
          CBColorEach.Visible = true;
          CBColorEach.Checked = CustomSeries().ColorEachPoint;
          CBIgnoreNulls.Visible = true;
          CBIgnoreNulls.Checked = CustomSeries().TreatNulls == Series.TTreatNullsStyle.tnIgnore;
        }

        TeEngine.TSeriesPointer pointer = ThePointer;
        SetPointerVisible(pointer.Visible);
        CBDrawPoint.Checked = pointer.Visible;
        CB3dPoint.Checked = pointer.Draw3D;
        // Runs again after CB3dPoint is loaded, because the earlier call from SetPointerVisible
        // set CBPoDark from the old checkbox state.
        Enable3DPoint();
        UDPointHorizSize.Position = (short)pointer.HorizSize;
        UDPointVertSize.Position = (short)pointer.VertSize;
        // The style list order must match TSeriesPointerStyle, because the index is cast to and
        // from the enum here, in CBStyleChange and in CBStyleDrawItem.
        CBStyle.ItemIndex = (int)pointer.Style;
        CBInflate.Checked = pointer.InflateMargins;
        CBPoDark.Checked = pointer.Dark3D;
        CheckDefColor();
        BPoinPenCol.LinkPen(pointer.Pen);
        TBTransp.Position = (int)pointer.Transparency;

        // Pointers that disallow size changes have both size editors hidden, with their labels and
        // up-downs.
        if (!ThePointer.AllowChangeSize) {
          TeePenDlg.Units.TeePenDlg.ShowControls(false, new Borland.Vcl.TControl[] {
            Label1, Label2, SEPointHorizSize, SEPointVertSize, UDPointHorizSize, UDPointVertSize
          });
        }
      }

      TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
    }

    public void CBDrawPointClick(object Sender) {
      SetPointerVisible(CBDrawPoint.Checked);
    }

    public void CB3dPointClick(object Sender) {
      ThePointer.Draw3D = CB3dPoint.Checked;
      CBPoDark.Enabled = CB3dPoint.Checked;
    }

    /// <summary>
    /// Writes only while the form is showing, so changes raised before then do not reach the
    /// pointer.
    /// </summary>
    public void SEPointHorizSizeChange(object Sender) {
      if (Showing)
        ThePointer.HorizSize = UDPointHorizSize.Position;
    }

    /// <summary>
    /// After the brush dialog, the default-colour box is rechecked and the style list repainted,
    /// because its items are drawn with the pointer's brush.
    /// </summary>
    public void BPointFillColorClick(object Sender) {
      TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, ThePointer.Brush);
      CheckDefColor();
      CBStyle.Repaint();
    }

    /// <summary>
    /// Re-evaluates 3D availability, which depends on the style.
    /// </summary>
    public void CBStyleChange(object Sender) {
      ThePointer.Style = (TeEngine.TSeriesPointerStyle)CBStyle.ItemIndex;
      Enable3DPoint();
    }

    public void SEPointVertSizeChange(object Sender) {
      if (Showing)
        ThePointer.VertSize = UDPointVertSize.Position;
    }

    public void CBInflateClick(object Sender) {
      ThePointer.InflateMargins = CBInflate.Checked;
    }

    public void CBPoDarkClick(object Sender) {
      ThePointer.Dark3D = CBPoDark.Checked;
    }

    /// <summary>
    /// Checking sets both brush and pen to the default sentinel. Unchecking only replaces a default
    /// pen with black and leaves the brush colour as it is.
    /// </summary>
    public void CBDefBrushColorClick(object Sender) {
      if (CBDefBrushColor.Checked) {
        ThePointer.Color = ColorDefault;
        ThePointer.Pen.Color = ColorDefault;
      } else if (ThePointer.Pen.Color == ColorDefault) {
        ThePointer.Pen.Color = ColorBlack;
      }
      BPoinPenCol.Invalidate();
      CBStyle.Repaint();
    }

    /// <summary>
    /// Owner-draws each style entry as a 4x4 sample of the pointer in that style, followed by the
    /// item text 14 pixels in. A temporary 3D canvas wraps the combo canvas and is freed in
    /// finally.
    /// </summary>
    public void CBStyleDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State) {
      Borland.Vcl.TColor oldColor = CBStyle.Canvas.Brush.Color;
      CBStyle.Canvas.FillRect(Rect);

      TeEngine.TSeriesPointer pointer = ThePointer;
      TeCanvas.TTeeCanvas3D tmpCanvas = new TeCanvas.TTeeCanvas3D();
      try {
        tmpCanvas.ReferenceCanvas = CBStyle.Canvas;

        Borland.Vcl.TColor tmpColor = pointer.Brush.Color;
        // A default brush colour is replaced by the parent series colour when the pointer has a
        // parent series.
        if (tmpColor == ColorDefault && pointer.ParentSeries != null)
          tmpColor = pointer.ParentSeries.SeriesColor;

        pointer.PrepareCanvas(tmpCanvas, tmpColor);

        TeEngine.TSeriesPointerStyle style = (TeEngine.TSeriesPointerStyle)Index;
        // Cross through star, by enum order, plus small dot form the line styles. When the
        // pointer's pen is hidden, these get a solid 1-pixel pen in the sample colour.
        bool isLineStyle = (style >= TeEngine.TSeriesPointerStyle.psCross && style <= TeEngine.TSeriesPointerStyle.psStar)
                           || style == TeEngine.TSeriesPointerStyle.psSmallDot;

        if (isLineStyle && !pointer.Pen.Visible) {
          Borland.Vcl.TPen pen = tmpCanvas.Pen;
          pen.Style = Borland.Vcl.TPenStyle.psSolid;
          pen.Width = 1;
          pen.Color = tmpColor;
        }

        pointer.DrawPointer(tmpCanvas, false, Rect.Left + 6, Rect.Top + 8, 4, 4, tmpColor, style);
      } finally {
        tmpCanvas.Free();
      }

      Borland.Vcl.TCanvas canvas = CBStyle.Canvas;
      // A clear brush keeps the text from painting over the sample; the brush colour saved before
      // drawing is restored.
      canvas.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
      canvas.Brush.Color = oldColor;
      (CBStyle.Canvas as Borland.Vcl.TControlCanvas).UpdateTextFlags();
      canvas.TextOut(Rect.Left + 14, Rect.Top + 2, CBStyle.Items[Index]);
    }

    /// <summary>
    /// FormShow hides and disables this box when Tag is a bare pointer, so here Tag is the series.
    /// </summary>
    public void CBColorEachClick(object Sender) {
      CustomSeries().ColorEachPoint = CBColorEach.Checked;
    }

    public void BPoinPenColClick(object Sender) {
      CheckDefColor();
      CBStyle.Repaint();
    }

    public void FormCreate(object Sender) {
      Align = Borland.Vcl.TAlign.alClient;
    }

    public void BGradientClick(object Sender) {
      TeeEdiGrad.Units.TeeEdiGrad.EditTeeGradient(this, ThePointer.Gradient, !ThePointer.FullGradient, false);
    }

    public void Button1Click(object Sender) {
      Close();
    }

    /// <summary>
    /// Unchecking writes tnDontPaint, so a series with any TreatNulls value other than tnIgnore
    /// loads unchecked.
    /// </summary>
    public void CBIgnoreNullsClick(object Sender) {
      if (CBIgnoreNulls.Checked)
        CustomSeries().TreatNulls = Series.TTreatNullsStyle.tnIgnore;
      else
        CustomSeries().TreatNulls = Series.TTreatNullsStyle.tnDontPaint;
    }

    public void Button2Click(object Sender) {
      TeeShadowEditor.Units.TeeShadowEditor.EditTeeShadow(this, ThePointer.Shadow);
    }

    public void TBTranspChange(object Sender) {
      ThePointer.Transparency = (TeCanvas.TTeeTransparency)TBTransp.Position;
    }

    public Borland.Vcl.TGroupBox GPPoint;
    public Borland.Vcl.TCheckBox CBDrawPoint;
    public Borland.Vcl.TCheckBox CB3dPoint;
    public Borland.Vcl.TCheckBox CBInflate;
    public Borland.Vcl.TLabel Label1;
    public Borland.Vcl.TLabel Label2;
    public Borland.Vcl.TEdit SEPointHorizSize;
    public Borland.Vcl.TEdit SEPointVertSize;
    public TeCanvas.TComboFlat CBStyle;
    public Borland.Vcl.TLabel Label3;
    public Borland.Vcl.TUpDown UDPointHorizSize;
    public Borland.Vcl.TUpDown UDPointVertSize;
    public Borland.Vcl.TCheckBox CBPoDark;
    public Borland.Vcl.TGroupBox GroupBox1;
    public Borland.Vcl.TButton BPointFillColor;
    public Borland.Vcl.TCheckBox CBDefBrushColor;
    public Borland.Vcl.TCheckBox CBColorEach;
    public Borland.Vcl.TButton BGradient;
    public TeePenDlg.TButtonPen BPoinPenCol;
    public Borland.Vcl.TPanel PanelBottom;
    public Borland.Vcl.TButton Button1;
    public Borland.Vcl.TCheckBox CBIgnoreNulls;
    public Borland.Vcl.TButton Button2;
    public Borland.Vcl.TLabel LTransp;
    public Borland.Vcl.TTrackBar TBTransp;

    /// <summary>
    /// Checked only when the pointer colour and its pen colour are both the default sentinel.
    /// </summary>
    internal void CheckDefColor() {
      TeEngine.TSeriesPointer pointer = ThePointer;
      CBDefBrushColor.Checked = pointer.Color == ColorDefault && pointer.Pen.Color == ColorDefault;
    }

    /// <summary>
    /// Null when Tag is not a TCustomSeries.
    /// </summary>
    internal TCustomSeries CustomSeries() {
      return Tag as Series.TCustomSeries;
    }

    /// <summary>
    /// 3D is offered only on a chart in 3D view, for rectangle, triangle and down-triangle styles,
    /// and for circles when the chart canvas supports full rotation. Without a parent chart it is
    /// off. Dark 3D also needs the 3D box checked.
    /// </summary>
    internal void Enable3DPoint() {
      TeEngine.TSeriesPointer pointer = ThePointer;

      bool canDraw3D = false;
      if (pointer.ParentChart != null && pointer.ParentChart.View3D) {
        TeEngine.TSeriesPointerStyle style = pointer.Style;
        canDraw3D = style == TeEngine.TSeriesPointerStyle.psRectangle
                    || style == TeEngine.TSeriesPointerStyle.psTriangle
                    || style == TeEngine.TSeriesPointerStyle.psDownTriangle
                    || (pointer.ParentChart.Canvas.SupportsFullRotation && style == TeEngine.TSeriesPointerStyle.psCircle);
      }

      CB3dPoint.Enabled = canDraw3D;
      CBPoDark.Enabled = CB3dPoint.Enabled && CB3dPoint.Checked;
    }

    /// <summary>
    /// Writes Visible to the pointer, then enables or disables the dependent controls; a hidden
    /// pointer also loses both 3D boxes.
    /// </summary>
    internal void SetPointerVisible(System.Boolean Value) {
      ThePointer.Visible = Value;
      if (Value) {
        Enable3DPoint();
      } else {
        CB3dPoint.Enabled = false;
        CBPoDark.Enabled = false;
      }

      TeeProcs.Units.TeeProcs.EnableControls(Value, new Borland.Vcl.TControl[] {
        CBInflate, SEPointHorizSize, SEPointVertSize, UDPointHorizSize, UDPointVertSize,
        BPointFillColor, CBStyle, BPoinPenCol, CBDefBrushColor
      });
    }

    /// <summary>
    /// Hides the labels, edits and up-downs for both sizes.
    /// </summary>
    public void HideSizeOptions() {
      Label1.Visible = false;
      SEPointHorizSize.Visible = false;
      UDPointHorizSize.Visible = false;
      Label2.Visible = false;
      SEPointVertSize.Visible = false;
      UDPointVertSize.Visible = false;
    }

    /// <summary>
    /// Forces the unit-level class constructor to run before this type is used.
    /// </summary>
    static TSeriesPointerEditor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePoEdi.Units.TeePoEdi).TypeHandle);
    }

    public TSeriesPointerEditor(System.ComponentModel.Component AOwner) : base(AOwner) {
    }

    [TIdentifierAttribute("CreateNew")]
    public TSeriesPointerEditor(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.TCustomForm.CreateOptions Options = 0) : base(AOwner, Dummy, Options) {
    }
  }  
}
