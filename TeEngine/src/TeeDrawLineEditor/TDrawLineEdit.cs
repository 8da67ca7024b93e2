/*
 * Edits a draw-line tool on top of the inherited series tool editor. FormShow reads the
 * TDrawLineTool from Tag and fills the mouse button, enable and select flags, pen, click tolerance
 * and style controls. Each handler writes its control straight back to Draw. Only the tolerance
 * handler checks Draw for null, which matters because up-down changes can fire before Draw is
 * assigned.
 */
using Borland.Vcl;
using TeeToolSeriesEdit;
using TeCanvas;
using TeePenDlg;

namespace TeeDrawLineEditor {

/// ////////////////////////////////////////////////////////////////////////////
/// <b>      Unit: TeeDrawLineEditor: </b>                                    <br/>
/// <br/>
/// Form used to edit the properties of TDrawLine tool component.              <br/>
/// <br/>
/// ////////////////////////////////////////////////////////////////////////////



public partial class TDrawLineEdit : TSeriesToolEditor {

  public TPageControl PageControl1;
  public TTabSheet TabSheet1;

  public TTabSheet TabSheet2;

  public TLabel Label11;

  public TLabel Label2;

  public TLabel Label3;

  public TComboFlat CBButton;

  public TCheckBox CBEnable;

  public TCheckBox CBSelect;

  public TEdit EPixels;
  public TUpDown UDClick;

  public TCheckBox CBSelectNew;

  public TButtonPen BPen;

  public TLabel Label4;

  public TComboFlat CBStyle;

  public TDrawLineEdit(System.ComponentModel.Component AOwner) : base(AOwner) {
  }

  public TDrawLineEdit(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options) {
  }

  public new void FormShow(object Sender) {
    base.FormShow(Sender);
    this.Draw = this.Tag as TeeTools.TDrawLineTool;
    if(this.Draw != null) {
      TeeTools.TDrawLineTool _with6 = this.Draw;
      // Button and Style are enums cast to combo indexes here and cast back in CBButtonChange and
      // CBStyleChange. Item order in each combo must match its enum.
      CBButton.ItemIndex = (sbyte)_with6.Button;
      CBEnable.Checked = _with6.EnableDraw;
      CBSelect.Checked = _with6.EnableSelect;
      CBSelectNew.Checked = _with6.SelectNewLines;
      BPen.LinkPen(_with6.Pen);
      UDClick.Position = (short)_with6.ClickTolerance;
      CBStyle.ItemIndex = (sbyte)_with6.Style;
    }
  }

  public void CBButtonChange(object Sender) {
    Draw.Button = (TMouseButton)CBButton.ItemIndex;
  }

  public void CBEnableClick(object Sender) {
    Draw.EnableDraw = CBEnable.Checked;
  }

  public void CBSelectClick(object Sender) {
    Draw.EnableSelect = CBSelect.Checked;
  }

  public void EPixelsChange(object Sender) {
    // Tolerance is written only once Draw is assigned, so the UDClick change during FormShow,
    // which runs after Draw is set, does write back its own value.
    if(this.Draw != null) {
      Draw.ClickTolerance = UDClick.Position;
    }

  }

  public void CBSelectNewClick(object Sender) {
    Draw.SelectNewLines = CBSelectNew.Checked;
  }

  public void CBStyleChange(object Sender) {
    Draw.Style = (TeeTools.TDrawLineStyle)CBStyle.ItemIndex;
  }

}

}
