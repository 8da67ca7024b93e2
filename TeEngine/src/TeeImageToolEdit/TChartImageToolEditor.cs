/*
 * Edits a chart image tool on top of the inherited series tool editor. FormShow reads the
 * TChartImageTool from Tag into Image. CheckImageButton then mirrors whether that picture holds a
 * graphic into a preview, the save button and Button1's caption and Tag. Save writes the graphic
 * to a file chosen in a dialog, and Button2 opens the filters editor on the tool's picture.
 */
using Borland.Vcl;
using TeeToolSeriesEdit;
using TeePenDlg;

namespace TeeImageToolEdit {

/// ////////////////////////////////////////////////////////////////////////////
/// <b>      Unit: TeeImageToolEdit</b>                                        <br/>
/// <br/>
/// Returns: Form where the Image (in TChartImageTool) can be edited           <br/>
/// <br/>
/// ////////////////////////////////////////////////////////////////////////////



public partial class TChartImageToolEditor : TSeriesToolEditor {

  public TGroupBox GroupBox2;

  public TImage Image1;

  public TButton Button1;

  public TButton BSave;

  public TButton Button2;

  public TButtonPen BBorder;

  public TChartImageToolEditor(System.ComponentModel.Component AOwner) : base(AOwner) {
  }

  public TChartImageToolEditor(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options) {
  }

  public new void FormShow(object Sender) {
    base.FormShow(Sender);
    this.Image = this.Tag as TeeTools.TChartImageTool;
    if(this.Image != null) {
      CheckImageButton();
      BBorder.LinkPen(Image.Pen);
    }
  }

  /// <summary>
  /// Base creation runs before the form is set to fill its parent.
  /// </summary>
  public new void FormCreate(object Sender) {
    base.FormCreate(Sender);
    this.Align = TAlign.alClient;
  }

  public void BSaveClick(object Sender) {
    if(this.Image.Picture.Graphic != null) {
      using(TSavePictureDialog _with7 = new TSavePictureDialog(this)) {
        // The dialog filter comes from the graphic's own class, so the save dialog lists only that
        // graphic type.
        _with7.Filter = Borland.Vcl.Units.Graphics.GraphicFilter(this.Image.Picture.Graphic.ClassType() as TGraphic.GraphicClassRef);
        if(_with7.Execute()) {
          Image.Picture.Graphic.SaveToFile(_with7.FileName);
        }
      }
    }
  }

  public void Button2Click(object Sender) {
    TeeFiltersEditor.Units.TeeFiltersEditor.ShowFiltersEditor(this, this.Image.Picture);
  }

  /// <summary>
  /// Button1.Tag records the state: 1 means a graphic is present and the caption offers clearing, 0
  /// means none and the caption offers browsing. The preview copies the tool's picture, or is
  /// cleared when there is none. Saving is enabled only while a graphic exists.
  /// </summary>
  internal void CheckImageButton() {
    if(this.Image.Picture.Graphic != null) {
      this.Button1.Tag = 1;
      this.Button1.Caption = TeeConst.Units.TeeConst.TeeMsg_ClearImage;
      this.Image1.Picture.Assign(Image.Picture);
      this.BSave.Enabled = true;
    }
    else {
      this.Button1.Tag = 0;
      this.Button1.Caption = TeeConst.Units.TeeConst.TeeMsg_BrowseImage;
      this.Image1.Picture = null;
      this.BSave.Enabled = false;
    }
  }

}

}
