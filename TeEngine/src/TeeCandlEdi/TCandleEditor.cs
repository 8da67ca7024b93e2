/*
 * Connects the controls of a candle-series editor form to a CandleCh.TCandleSeries taken from the
 * form's Tag. FormShow copies the series' style, width, tick, 3D, pen, gradient and color settings
 * into the controls. Each control's event handler then writes its new value straight back to the
 * series. RefreshControls is shared by FormShow and RGStyleClick, and turns options on or off to
 * suit the current candle style.
 */
namespace TeeCandlEdi;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TeCanvas;
using TeeEdiGrad;
using TeePenDlg;

[TUnitName("TeeCandlEdi")]
public partial class TCandleEditor : TForm
{
  public TPageControl PageControl1 = default!;
  public TTabSheet TabSheet1 = default!;
  public TTabSheet TabSheet2 = default!;
  public TButtonColor BUpColor = default!;
  public TButtonColor BDownColor = default!;
  public TLabel Label2 = default!;
  public TComboFlat CBColorStyle = default!;
  public TButtonGradient BUpGradient = default!;
  public TButtonGradient BDownGradient = default!;
  public TLabel Label1 = default!;
  public TRadioGroup RGStyle = default!;
  public TEdit SEWidth = default!;
  public TCheckBox CBShowOpen = default!;
  public TCheckBox CBShowClose = default!;
  public TButtonPen Button1 = default!;
  public TUpDown UDWidth = default!;
  public TCheckBox CBDraw3D = default!;
  public TCheckBox CBDark3D = default!;
  public TButtonPen BHighLow = default!;

  /// <summary>
  /// Does nothing when Tag does not hold a TCandleSeries, so the Candle field is only set up when
  /// the form is shown for a candle series.
  /// </summary>
  public void FormShow(object? Sender)
  {
    this.Candle = this.Tag as CandleCh.TCandleSeries;
    if (this.Candle != null)
    {
      var with1 = this.Candle;
      // The radio indexes must match RGStyleClick: 0 stick, 1 bar, 2 open-close and 3 line. Any
      // style with no case of its own, including csOpenClose, selects index 2.
      switch (with1.CandleStyle)
      {
        case CandleCh.TCandleStyle.csCandleStick:
          this.RGStyle.ItemIndex = 0;
          break;


        case CandleCh.TCandleStyle.csCandleBar:
          this.RGStyle.ItemIndex = 1;
          break;


        case CandleCh.TCandleStyle.csLine:
          this.RGStyle.ItemIndex = 3;
          break;


        default:
          this.RGStyle.ItemIndex = 2;
          break;
      }
      // Setting Position can raise SEWidthChange, and that handler writes back only once the form
      // is Showing.
      this.UDWidth.Position = (short)with1.CandleWidth;
      this.CBShowOpen.Checked = with1.ShowOpenTick;
      this.CBShowClose.Checked = with1.ShowCloseTick;
      this.CBDraw3D.Checked = with1.Draw3D;
      this.CBDark3D.Checked = with1.Dark3D;
      this.Button1.LinkPen(with1.Pen);
      this.BHighLow.LinkPen(with1.HighLowPen);
      this.BUpGradient.Gradient = with1.UpCloseGradient;
      this.BDownGradient.Gradient = with1.DownCloseGradient;
      // A color style with no case here leaves the combo's index unchanged.
      switch (with1.ColorStyle)
      {
        case CandleCh.TCandleColorStyle.cssRelativeToOpen:
          this.CBColorStyle.ItemIndex = 0;
          break;


        case CandleCh.TCandleColorStyle.cssRelativeToClose:
          this.CBColorStyle.ItemIndex = 1;
          break;
      }
      // Runs after the style and checkbox values are loaded, so the enabled states match the
      // series' current CandleStyle.
      this.RefreshControls();
      this.BUpColor.LinkProperty(this.Candle, "UpCloseColor");
      this.BDownColor.LinkProperty(this.Candle, "DownCloseColor");
    }
  }

  /// <summary>
  /// Maps the radio index to a candle style and then calls RefreshControls, because the options
  /// that are allowed depend on the style. An index outside 0..3 changes no style.
  /// </summary>
  public void RGStyleClick(object? Sender)
  {
    var with1 = this.Candle;
    switch (this.RGStyle.ItemIndex)
    {
      case 0:
        with1.CandleStyle = CandleCh.TCandleStyle.csCandleStick;
        break;


      case 1:
        with1.CandleStyle = CandleCh.TCandleStyle.csCandleBar;
        break;


      case 2:
        with1.CandleStyle = CandleCh.TCandleStyle.csOpenClose;
        break;


      case 3:
        with1.CandleStyle = CandleCh.TCandleStyle.csLine;
        break;
    }
    this.RefreshControls();
  }

  /// <summary>
  /// The Showing guard stops the width from being written back while FormShow is still filling the
  /// controls.
  /// </summary>
  public void SEWidthChange(object? Sender)
  {
    if (this.Showing)
    {
      this.Candle.CandleWidth = this.UDWidth.Position;
    }
  }

  public void CBShowOpenClick(object? Sender)
  {
    this.Candle.ShowOpenTick = this.CBShowOpen.Checked;
  }

  public void CBShowCloseClick(object? Sender)
  {
    this.Candle.ShowCloseTick = this.CBShowClose.Checked;
  }

  public void CBDraw3DClick(object? Sender)
  {
    this.Candle.Draw3D = this.CBDraw3D.Checked;
  }

  public void CBDark3DClick(object? Sender)
  {
    this.Candle.Dark3D = this.CBDark3D.Checked;
  }

  public void FormCreate(object? Sender)
  {
    this.Align = TAlign.alClient;
  }

  /// <summary>
  /// Only combo indexes 0 and 1 map to a color style; any other index leaves the series unchanged.
  /// </summary>
  public void CBColorStyleChange(object? Sender)
  {
    switch (this.CBColorStyle.ItemIndex)
    {
      case 0:
        this.Candle.ColorStyle = CandleCh.TCandleColorStyle.cssRelativeToOpen;
        break;


      case 1:
        this.Candle.ColorStyle = CandleCh.TCandleColorStyle.cssRelativeToClose;
        break;
    }
  }

  /// <summary>
  /// Open and close ticks are enabled only for csCandleBar. 3D is enabled unless the style is line
  /// or bar, and width unless the style is line. For example, csCandleStick enables 3D and width
  /// but not the ticks, while csLine enables only the pen button, with its color hidden.
  /// </summary>
  internal void RefreshControls()
  {
    this.CBShowOpen.Enabled = this.Candle.CandleStyle == CandleCh.TCandleStyle.csCandleBar;
    this.CBShowClose.Enabled = this.CBShowOpen.Enabled;
    this.CBDraw3D.Enabled = !(this.Candle.CandleStyle == CandleCh.TCandleStyle.csLine || this.CBShowOpen.Enabled);
    this.CBDark3D.Enabled = this.CBDraw3D.Enabled;
    this.SEWidth.Enabled = !(this.Candle.CandleStyle == CandleCh.TCandleStyle.csLine);
    this.UDWidth.Enabled = this.SEWidth.Enabled;
    this.Button1.HideColor = this.Candle.CandleStyle == CandleCh.TCandleStyle.csLine || this.Candle.CandleStyle == CandleCh.TCandleStyle.csCandleBar;
  }


  /// <summary>
  /// Forces the TeeCandlEdi unit's class constructor to run before this form type is first used.
  /// </summary>
  static TCandleEditor()
  {
    RuntimeHelpers.RunClassConstructor(typeof(TeeCandlEdi.Units.TeeCandlEdi).TypeHandle);
  }

  public TCandleEditor(Component AOwner) : base(AOwner)
  {
  }

  [TIdentifier("CreateNew")]
  public TCandleEditor(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] TCustomForm.CreateOptions a = default) : base(AOwner, Dummy, a)
  {
  }
}
