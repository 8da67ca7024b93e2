/*
 * Edits one annotation tool through a tabbed form, with one page each for text, position, size,
 * callout and margins, plus shape pages placed by a shared shape editor. FormCreate builds the
 * embedded shape and margins editors and sets CreatingForm. FormShow takes the tool from Tag, and
 * RefreshControls copies every tool setting into the controls, clearing CreatingForm only at its
 * end. Change and click handlers then write each control back to the tool. CreatingForm, Showing
 * and the custom-position or auto-size checks keep a handler from writing while the form is
 * filling its own controls.
 */
using Borland.Vcl;
using TeCanvas;
using TeePenDlg;

namespace TeeAnnToolEdit {

/// ////////////////////////////////////////////////////////////////////////////
/// <b>      Unit TeeAnnToolEdit: </b>                                        <br/>
/// <br/>
/// Form used to edit the TAnnotationTool component.                           <br/>
/// <br/>
/// ////////////////////////////////////////////////////////////////////////////



public partial class TAnnotationToolEdit : TForm {

  public TPageControl PageControl1;
  public TTabSheet TabText;

  public TLabel Label1;

  public TMemo MemoText;

  public TTabSheet TabPosition;

  public TLabel Label2;

  public TComboFlat CBPos;

  public TCheckBox CBCustPos;

  public TLabel Label4;

  public TLabel Label5;

  public TEdit ECustLeft;
  public TUpDown UDLeft;
  public TEdit ECustTop;
  public TUpDown UDTop;

  public TLabel Label3;

  public TComboFlat CBTextAlign;

  public TTabSheet TabCallout;

  public TButtonPen BCalloutPen;

  public TButton BCalloutPointer;

  public TGroupBox GroupBox1;

  public TLabel Label6;

  public TEdit EX;

  public TLabel Label7;

  public TEdit EY;

  public TLabel Label8;

  public TEdit EZ;

  public TComboFlat CBCursor;

  public TLabel Label9;

  public TLabel Label10;

  public TEdit EArrowDist;
  public TUpDown UDArrowDist;

  public TLabel Label11;

  public TComboFlat CBHead;

  public TLabel Label12;

  public TEdit Edit1;
  public TUpDown UDHeadSize;

  public TLabel Label13;

  public TComboFlat CBUnits;

  public TTabSheet TabSize;

  public TLabel Label14;

  public TLabel Label15;

  public TEdit ECustWidth;
  public TEdit ECustHeight;
  public TUpDown UDWidth;
  public TUpDown UDHeight;

  public TCheckBox CBAutoSize;

  public TCheckBox CBVisible;

  public TCheckBox CBClip;

  public TButton Button1;

  public TTabSheet TabMargins;

  /// <summary>
  /// True while controls are being filled by code, so change handlers that test it leave the tool
  /// alone. It is set in FormCreate and cleared only at the end of RefreshControls.
  /// </summary>
  internal bool CreatingForm;

  /// <summary>
  /// Shape editor pages inserted into PageControl1 by FormCreate; RefreshControls loads Tool.Shape
  /// into it.
  /// </summary>
  internal TeeCustomShapeEditor.TFormTeeShape ShapeForm;

  /// <summary>
  /// Margins editor embedded in TabMargins; RefreshControls loads Tool.Shape.Margins into it.
  /// </summary>
  internal TeeMargins.TMarginsEditor MarginsForm;

  public TAnnotationToolEdit(System.ComponentModel.Component AOwner) : base(AOwner) {
  }

  public TAnnotationToolEdit(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options) {
  }

  /// <summary>
  /// Tag must hold the TAnnotationTool to edit; if it holds anything else the controls are not
  /// refreshed. Translation runs either way, with CBCursor passed in the extra control array.
  /// </summary>
  public void FormShow(object Sender) {
    this.Tool = this.Tag as TeeTools.TAnnotationTool;
    if(this.Tool != null) {
      RefreshControls(this.Tool);
    }

    TeeProcs.Units.TeeProcs.TeeTranslateControl(this, new TControl[] { CBCursor });
  }

  /// <summary>
  /// Line-feed characters of the memo text are replaced with '\0' before being stored in Tool.Text.
  /// Nothing is written while CreatingForm is set, so RefreshControls filling the memo does not
  /// write back.
  /// </summary>
  public void EFormatChange(object Sender) {
    if(!this.CreatingForm) {
      this.Tool.Text = TeeProcs.Units.TeeProcs.ReplaceChar(this.MemoText.Lines.Text, '\n', '\0');
    }
  }

  /// <summary>
  /// The combo index is cast straight to TAnnotationPosition, so item order must match that enum.
  /// EnableCustomPosition then resyncs the custom-position controls.
  /// </summary>
  public void CBPosChange(object Sender) {
    this.Tool.Position = (TeeTools.TAnnotationPosition)CBPos.ItemIndex;
    EnableCustomPosition();
  }

  public void ECustLeftChange(object Sender) {
    // Writes only when custom positioning is on and the form is not loading. This also holds while
    // EnableCustomPosition sets UDLeft itself.
    if(CanChangePos()) {
      Tool.Left = UDLeft.Position;
    }
  }

  /// <summary>
  /// Turns custom positioning on or off, then enables or disables the Left, Top and Units controls
  /// to match.
  /// </summary>
  public void CBCustPosClick(object Sender) {
    this.Tool.Shape.CustomPosition = CBCustPos.Checked;
    EnableCustomPosition();
  }

  public void ECustTopChange(object Sender) {
    if(CanChangePos()) {
      Tool.Top = UDTop.Position;
    }

  }

  /// <summary>
  /// Leaves CreatingForm set, so no handler writes until RefreshControls has loaded a tool. The
  /// form fills its parent through alClient. The text page is shown first.
  /// </summary>
  public new void FormCreate(object Sender) {
    this.CreatingForm = true;
    this.Align = TAlign.alClient;
    this.ShapeForm = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(this.PageControl1, null);
    this.MarginsForm = new TeeMargins.TMarginsEditor(this);
    TeePenDlg.Units.TeePenDlg.AddFormTo(this.MarginsForm, this.TabMargins);
    this.PageControl1.ActivePage = TabText;
  }

  public void CBTextAlignChange(object Sender) {
    // Index 0 gives left, 1 gives center, and any other index gives right. RefreshControls uses
    // the reverse mapping.
    switch(CBTextAlign.ItemIndex) {
      case 0:
        this.Tool.TextAlignment = TAlignment.taLeftJustify;
        break;
      case 1:
        this.Tool.TextAlignment = TAlignment.taCenter;
        break;
      default:
        this.Tool.TextAlignment = TAlignment.taRightJustify;
        break;
    }
  }

  public void BCalloutPointerClick(object Sender) {
    TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, Tool.Callout);
  }

  /// <summary>
  /// StrToIntDef falls back to the current XPosition, so text that is not a number, such as "12a",
  /// leaves the value unchanged. The same holds for EYChange and EZChange.
  /// </summary>
  public void EXChange(object Sender) {
    if(this.Showing) {
      TeeTools.TAnnotationCallout _with8 = this.Tool.Callout;
      _with8.XPosition = Borland.Vcl.Units.SysUtils.StrToIntDef(this.EX.Text, _with8.XPosition);
    }

  }

  public void EYChange(object Sender) {
    if(this.Showing) {
      TeeTools.TAnnotationCallout _with9 = this.Tool.Callout;
      _with9.YPosition = Borland.Vcl.Units.SysUtils.StrToIntDef(this.EY.Text, _with9.YPosition);
    }

  }

  public void EZChange(object Sender) {
    if(this.Showing) {
      TeeTools.TAnnotationCallout _with10 = this.Tool.Callout;
      _with10.ZPosition = Borland.Vcl.Units.SysUtils.StrToIntDef(this.EZ.Text, _with10.ZPosition);
    }

  }

  public void CBCursorChange(object Sender) {
    TeeTools.TAnnotationTool _with11 = this.Tool;
    _with11.Cursor = TeePenDlg.Units.TeePenDlg.TeeSetCursor(_with11.Cursor, CBCursor.CurrentItem());
  }

  public void EArrowDistChange(object Sender) {
    // The Tool check is there because this handler can fire before FormShow has assigned Tool.
    if(this.Showing && this.Tool != null) {
      this.Tool.Callout.Distance = this.UDArrowDist.Position;
    }
  }

  public void CBHeadChange(object Sender) {
    if(this.Showing) {
      // The index is cast to TArrowHeadStyle, so combo item order must follow that enum.
      this.Tool.Callout.ArrowHead = (TeEngine.TArrowHeadStyle)CBHead.ItemIndex;
    }

  }

  public void Edit1Change(object Sender) {
    if(this.Showing && this.Tool != null) {
      this.Tool.Callout.ArrowHeadSize = this.UDHeadSize.Position;
    }

  }

  /// <summary>
  /// Index 0 selects percent units and clamps Left and Top to 100; for example, Left 250 becomes
  /// 100. Any other index selects pixels and leaves the values as they are.
  /// </summary>
  public void CBUnitsChange(object Sender) {
    if(this.CBUnits.ItemIndex == 0) {
      this.Tool.PositionUnits = TeeProcs.TTeeUnits.muPercent;
      if(this.UDLeft.Position > 100) {
        this.UDLeft.Position = 100;
      }

      if(this.UDTop.Position > 100) {
        this.UDTop.Position = 100;
      }

    }
    else {
      this.Tool.PositionUnits = TeeProcs.TTeeUnits.muPixels;
    }

  }

  /// <summary>
  /// Storing AutoSize first matters, because EnableCustomSize reads Tool.AutoSize to decide whether
  /// the width and height controls are enabled.
  /// </summary>
  public void CBAutoSizeClick(object Sender) {
    this.Tool.AutoSize = CBAutoSize.Checked;
    this.EnableCustomSize();
  }

  public void ECustWidthChange(object Sender) {
    if(CanChangeSize()) {
      Tool.Width = UDWidth.Position;
    }

  }

  public void ECustHeightChange(object Sender) {
    if(CanChangeSize()) {
      Tool.Height = UDHeight.Position;
    }

  }

  public void CBVisibleClick(object Sender) {
    this.Tool.Visible = CBVisible.Checked;
  }

  public void CBClipClick(object Sender) {
    this.Tool.ClipText = CBClip.Checked;
  }

  public void PageControl1Change(object Sender) {
    // Forwards page changes to the shape editor when it exists, so its pages can react.
    if(this.ShapeForm != null) {
      this.ShapeForm.PC1Change(this.PageControl1);
    }

  }

  public void Button1Click(object Sender) {
    TeeStringsEditor.Units.TeeStringsEditor.TeeEditStrings(this, this.MemoText.Lines, false);
  }

  /// <summary>
  /// Position writes need both a finished load and custom positioning enabled on the shape.
  /// </summary>
  internal bool CanChangePos() {
    return !CreatingForm && Tool.Shape.CustomPosition;
  }

  /// <summary>
  /// Size writes need a finished load and AutoSize off.
  /// </summary>
  internal bool CanChangeSize() {
    return !CreatingForm && (!Tool.AutoSize);
  }

  /// <summary>
  /// Sets CreatingForm while it works, so the UDLeft and UDTop updates below do not write back
  /// through ECustLeftChange or ECustTopChange. Afterwards it restores the previous value rather
  /// than clearing it, so it stays set when called from RefreshControls.
  /// </summary>
  internal void EnableCustomPosition() {
    bool B;
    var CreatingBack = this.CreatingForm;
    this.CreatingForm = true;
    B = Tool.Shape.CustomPosition;
    TeeProcs.Units.TeeProcs.EnableControls(B, new TControl[] { ECustLeft, ECustTop, UDLeft, UDTop, CBUnits });
    CBCustPos.Checked = B;
    if(B) {
      UDLeft.Position = (short)Tool.Shape.Left;
      UDTop.Position = (short)Tool.Shape.Top;
    }

    this.CreatingForm = CreatingBack;
  }

  /// <summary>
  /// Mirrors EnableCustomPosition: width and height controls are enabled only when AutoSize is off,
  /// and they are reloaded from the tool under CreatingForm.
  /// </summary>
  internal void EnableCustomSize() {
    bool B;
    var CreatingBack = this.CreatingForm;
    this.CreatingForm = true;
    B = !Tool.AutoSize;
    TeeProcs.Units.TeeProcs.EnableControls(B, new TControl[] { ECustWidth, ECustHeight, UDWidth, UDHeight });
    this.CBAutoSize.Checked = !B;
    if(B) {
      UDWidth.Position = (short)Tool.Width;
      UDHeight.Position = (short)Tool.Height;
    }

    this.CreatingForm = CreatingBack;
  }

  /// <summary>
  /// Tool is assigned first because every later step reads it. Both embedded editors are refreshed
  /// before the form's own controls. CreatingForm is cleared only after the two Enable calls, so
  /// every value set here stays on the form.
  /// </summary>
  public void RefreshControls(TeeTools.TAnnotationTool ATool) {
    this.Tool = ATool;
    this.ShapeForm.RefreshControls(Tool.Shape);
    this.MarginsForm.RefreshControls(Tool.Shape.Margins);
    TeeTools.TAnnotationTool _with12 = this.Tool;
    MemoText.Lines.Text = _with12.Text;
    // The enum values are cast to combo indexes, the reverse of the casts in CBPosChange and
    // CBHeadChange.
    CBPos.ItemIndex = (sbyte)_with12.Position;
    if(_with12.PositionUnits == TeeProcs.TTeeUnits.muPercent) {
      CBUnits.ItemIndex = 0;
    }
    else {
      CBUnits.ItemIndex = 1;
    }

    if(_with12.TextAlignment == TAlignment.taLeftJustify) {
      CBTextAlign.ItemIndex = 0;
    }
    else if(_with12.TextAlignment == TAlignment.taCenter) {
      CBTextAlign.ItemIndex = 1;
    }
    else {
      CBTextAlign.ItemIndex = 2;
    }

    CBVisible.Checked = _with12.Visible;
    TeeTools.TAnnotationCallout _with13;
    TeeTools.TTextShape _with14;
    _with14 = _with12.Shape;
    CBCustPos.Checked = _with14.CustomPosition;
    UDLeft.Position = (short)_with14.Left;
    ECustLeft.Text = _with14.Left.ToString();
    UDTop.Position = (short)_with14.Top;
    ECustTop.Text = _with14.Top.ToString();
    CBAutoSize.Checked = _with12.AutoSize;
    UDWidth.Position = (short)_with12.Width;
    ECustWidth.Text = _with12.Width.ToString();
    UDHeight.Position = (short)_with12.Height;
    ECustHeight.Text = _with12.Height.ToString();
    CBClip.Checked = _with12.ClipText;
    _with13 = _with12.Callout;
    BCalloutPen.LinkPen(_with13.Arrow);
    EX.Text = _with13.XPosition.ToString();
    EY.Text = _with13.YPosition.ToString();
    EZ.Text = _with13.ZPosition.ToString();
    UDArrowDist.Position = (short)_with13.Distance;
    CBHead.ItemIndex = (sbyte)_with13.ArrowHead;
    UDHeadSize.Position = (short)_with13.ArrowHeadSize;
    TeePenDlg.Units.TeePenDlg.TeeFillCursors(CBCursor, _with12.Cursor);
    EnableCustomPosition();
    EnableCustomSize();
    CreatingForm = false;
  }

}

}
