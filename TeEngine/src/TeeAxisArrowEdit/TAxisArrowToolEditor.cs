/*
 * Adds axis-arrow settings to the inherited axis tool editor. FormShow runs the base form's show
 * first, then reads the TAxisArrowTool from Tag and copies its length, position, scroll,
 * inversion, size and head width into the controls. Each handler writes one control back to the
 * tool. The up-down handlers write only while the form is showing, so values loaded in FormShow
 * are not echoed back.
 */
using Borland.Vcl;
using TeeAxisToolEdit;
using TeCanvas;

namespace TeeAxisArrowEdit {

/// ////////////////////////////////////////////////////////////////////////////
/// <b>      Unit: TeeAxisArrowEdit</b>                                        <br/>
/// <br/>
/// Form for editing TAxisArrowTool properties at design-time.                 <br/>
/// <br/>
/// ////////////////////////////////////////////////////////////////////////////



public partial class TAxisArrowToolEditor : TAxisToolEditor {

  public TButton Button1;

  public TUpDown UDLength;

  public TEdit ELength;

  public TLabel LL;

  public TLabel Label2;

  public TComboFlat CBPos;

  public TLabel Label3;

  public TEdit Edit1;
  public TUpDown UDScroll;

  public TLabel Label4;

  public TCheckBox CBInv;

  public TLabel Label5;

  public TUpDown UDSize;

  public TEdit ESize;

  public TLabel Label6;

  public TLabel Label7;

  public TEdit EWidth;
  public TUpDown UDWidth;

  public TAxisArrowToolEditor(System.ComponentModel.Component AOwner) : base(AOwner) {
  }

  public TAxisArrowToolEditor(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options) {
  }

  public void Button1Click(object Sender) {
    // Opens the chart brush dialog directly on the tool's Brush, so changes apply to the tool
    // itself.
    TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, AxisArrowTool.Brush);
  }

  /// <summary>
  /// Base FormShow must run first so the inherited axis controls are filled. If Tag is not a
  /// TAxisArrowTool, the arrow controls keep their current values.
  /// </summary>
  public new void FormShow(object Sender) {
    base.FormShow(Sender);
    this.AxisArrowTool = this.Tag as TeeTools.TAxisArrowTool;
    if(this.AxisArrowTool != null) {
      TeeTools.TAxisArrowTool _with5 = this.AxisArrowTool;
      UDLength.Position = (short)_with5.Length;
      CBPos.ItemIndex = (sbyte)_with5.Position;
      UDScroll.Position = (short)_with5.ScrollPercent;
      CBInv.Checked = _with5.ScrollInverted;
      UDSize.Position = (short)_with5.SizePercent;
      UDWidth.Position = (short)_with5.HeadWidth;
    }
  }

  public void ELC(object Sender) {
    if(this.Showing) {
      AxisArrowTool.Length = UDLength.Position;
    }

  }

  public void CBPosChange(object Sender) {
    // The combo index is cast to TAxisArrowToolPosition, so item order must match that enum.
    AxisArrowTool.Position = (TeeTools.TAxisArrowToolPosition)CBPos.ItemIndex;
  }

  public void Edit1Change(object Sender) {
    if(this.Showing) {
      AxisArrowTool.ScrollPercent = UDScroll.Position;
    }

  }

  public void CBInvClick(object Sender) {
    // Reads Checked from the sender, so this handler expects to be wired to a TCheckBox.
    AxisArrowTool.ScrollInverted = (Sender as TCheckBox).Checked;
  }

  public void ESizeChange(object Sender) {
    if(this.Showing) {
      AxisArrowTool.SizePercent = UDSize.Position;
    }

  }

  public void EWidthChange(object Sender) {
    if(this.Showing) {
      AxisArrowTool.HeadWidth = UDWidth.Position;
    }

  }

}

}
