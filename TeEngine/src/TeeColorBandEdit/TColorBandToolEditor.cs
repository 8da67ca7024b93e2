/*
 * Adds color band settings to the inherited axis tool editor. FormShow loads start and end values,
 * transparency, drawing order, resize flags, line pens, cursor, gradient, picture and color from
 * the TColorBandTool in Tag. The handlers then write each control back to that tool. The edit
 * handlers write only while the form is showing.
 */
using Borland.Vcl;
using TeeAxisToolEdit;
using TeeEdiGrad;
using TeCanvas;
using TeePenDlg;

namespace TeeColorBandEdit {

/// ////////////////////////////////////////////////////////////////////////////
/// <b>      Unit: TeeColorBandEdit</b>                                       <br/>
/// <br/>
/// Form for editing the properties of TColorBandTool component.               <br/>
/// <br/>
/// ////////////////////////////////////////////////////////////////////////////



public partial class TColorBandToolEditor : TAxisToolEditor {

  public TButton BPattern;

  public TPageControl PageControl1;
  public TTabSheet TabSheet1;

  public TLabel Label2;

  public TEdit EStart;

  public TCheckBox CBStart;

  public TLabel Label3;

  public TEdit EEnd;

  public TCheckBox CBEnd;

  public TTabSheet TabSheet2;

  public TButtonGradient BGradient;

  public TButtonColor ButtonColor1;

  public TLabel Label4;

  public TEdit ETrans;
  public TUpDown UDTrans;

  public TCheckBox CBDrawBehind;

  public TCheckBox CBBeforeAxes;

  public TLabel Label5;

  public TComboFlat CBCursor;

  public TButtonPen BStart;

  public TButtonPen BEnd;

  public TCheckBox CBStartActive;

  public TCheckBox CBEndActive;

  public TTabSheet TabPic;

  public TColorBandToolEditor(System.ComponentModel.Component AOwner) : base(AOwner) {
  }

  public TColorBandToolEditor(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options) {
  }

  /// <summary>
  /// After the base show, Tag is read as a TColorBandTool. If it is not one, no control is loaded.
  /// On every show, an image editor is inserted into TabPic and pointed at the band's Picture.
  /// ButtonColor1 is bound to the tool's "Color" property by name.
  /// </summary>
  public new void FormShow(object Sender) {
    base.FormShow(Sender);
    this.ColorBandTool = this.Tag as TeeTools.TColorBandTool;
    if(this.ColorBandTool != null) {
      TeeTools.TColorBandTool _with1 = this.ColorBandTool;
      EStart.Text = Borland.Vcl.Units.SysUtils.FloatToStr(_with1.StartValue);
      EEnd.Text = Borland.Vcl.Units.SysUtils.FloatToStr(_with1.EndValue);
      UDTrans.Position = (short)_with1.Transparency;
      CBDrawBehind.Checked = _with1.DrawBehind;
      CBBeforeAxes.Checked = _with1.DrawBehindAxes;
      CBStart.Checked = _with1.ResizeStart;
      CBEnd.Checked = _with1.ResizeEnd;
      BStart.LinkPen(_with1.StartLinePen);
      BEnd.LinkPen(_with1.EndLinePen);
      CBStartActive.Checked = _with1.StartLine.Active;
      CBEndActive.Checked = _with1.EndLine.Active;
      TeePenDlg.Units.TeePenDlg.TeeFillCursors(CBCursor, _with1.Cursor);
      BGradient.Gradient = _with1.Gradient;
      TeeBackImage.Units.TeeBackImage.InsertImageEditor(TabPic).RefreshControls(_with1.Picture);
      ButtonColor1.LinkProperty(ColorBandTool, "Color");
    }
  }

  public void BPatternClick(object Sender) {
    TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, ColorBandTool.Brush);
  }

  public void EStartChange(object Sender) {
    if(this.Showing) {
      TeeTools.TColorBandTool _with2 = this.ColorBandTool;
      // StrToFloatDef keeps the current StartValue when the text does not parse, for example while
      // the field is empty. EEndChange does the same for EndValue.
      _with2.StartValue = Borland.Vcl.Units.SysUtils.StrToFloatDef(EStart.Text, _with2.StartValue);
    }
  }

  public void EEndChange(object Sender) {
    if(this.Showing) {
      TeeTools.TColorBandTool _with3 = this.ColorBandTool;
      _with3.EndValue = Borland.Vcl.Units.SysUtils.StrToFloatDef(EEnd.Text, _with3.EndValue);
    }
  }

  public void ETransChange(object Sender) {
    if(this.Showing && this.ColorBandTool != null) {
      // The up-down position is cast to TTeeTransparency. The null check covers changes made
      // before FormShow has set ColorBandTool.
      this.ColorBandTool.Transparency = (TeCanvas.TTeeTransparency)UDTrans.Position;
    }
  }

  public void CBDrawBehindClick(object Sender) {
    this.ColorBandTool.DrawBehind = CBDrawBehind.Checked;
  }

  public void CBStartClick(object Sender) {
    this.ColorBandTool.ResizeStart = CBStart.Checked;
  }

  public void CBEndClick(object Sender) {
    this.ColorBandTool.ResizeEnd = CBEnd.Checked;
  }

  public void CBBeforeAxesClick(object Sender) {
    this.ColorBandTool.DrawBehindAxes = CBBeforeAxes.Checked;
  }

  public void CBCursorChange(object Sender) {
    TeeTools.TColorBandTool _with4 = this.ColorBandTool;
    // TeeSetCursor receives both the current cursor and the chosen item, and its result becomes
    // the tool's cursor.
    _with4.Cursor = TeePenDlg.Units.TeePenDlg.TeeSetCursor(_with4.Cursor, CBCursor.CurrentItem());

  }

  public void CBStartActiveClick(object Sender) {
    // Repaint is called after switching a line on or off. CBEndActiveClick does the same for the
    // end line.
    this.ColorBandTool.StartLine.Active = CBStartActive.Checked;
    this.ColorBandTool.Repaint();
  }

  public void CBEndActiveClick(object Sender) {
    this.ColorBandTool.EndLine.Active = CBEndActive.Checked;
    this.ColorBandTool.Repaint();
  }

}

}
