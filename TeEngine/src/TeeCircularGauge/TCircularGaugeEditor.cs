/*
 * Extends the linear gauge editor with settings for a circular gauge. FormShow first runs the
 * inherited setup, then copies the angle, hand, label and circled values into the controls, but
 * only when the edited Gauge is a TCircularGauge. The other handlers cast Gauge to TCircularGauge
 * and write a single control value back. A one-shot timer started in FormShow hides three buttons
 * inherited from the linear editor.
 */
namespace TeeCircularGauge;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TeeLinearGauge;

[TUnitName("TeeCircularGauge")]
public class TCircularGaugeEditor : TLinearGaugeEditor
{
  public TButton BHand = default!;
  public TCheckBox CBLabelsInside = default!;
  public TCheckBox CBRotateLabels = default!;
  public TLabel Label11 = default!;
  public TButton BCenter = default!;
  public TButton Button3 = default!;
  public TEdit ETotalAngle = default!;
  public TUpDown UDTotalAngle = default!;
  public TLabel Label12 = default!;
  public TEdit Edit1 = default!;
  public TUpDown UDHandDist = default!;
  public TLabel Label13 = default!;
  public TEdit Edit3 = default!;
  public TUpDown UDHandOff = default!;
  public TTimer Timer1 = default!;
  public TCheckBox CBCircled = default!;
  public TLabel Label14 = default!;
  public TEdit Edit4 = default!;
  public TUpDown UDRotAngle = default!;

  /// <summary>
  /// Calls the base FormShow first so the inherited linear-gauge controls are filled before the
  /// circular-only controls.
  /// </summary>
  public void FormShow(object? Sender)
  {
    base.FormShow(Sender);
    if (this.Gauge is TCircularGauge)
    {
      var with1 = this.Gauge as TCircularGauge;
      // The angles are doubles, so they are rounded to the nearest whole number before being
      // stored in the short UpDown positions. For example, 270.6 becomes 271.
      this.UDTotalAngle.Position = (short)System.Math.Round(with1.TotalAngle);
      this.UDRotAngle.Position = (short)System.Math.Round(with1.RotationAngle);
      this.UDHandDist.Position = (short)with1.Hand.Distance;
      this.UDHandOff.Position = (short)with1.Hand.Offset;
      this.CBLabelsInside.Checked = with1.LabelsInside;
      this.CBRotateLabels.Checked = with1.RotateLabels;
      this.CBCircled.Checked = with1.Circled;
    }
    // Runs whether or not the gauge is circular, so the inherited buttons are hidden in both
    // cases.
    this.Timer1.Enabled = true;
  }

  /// <summary>
  /// Opens the shared series-pointer editor on the hand pointer; BCenterClick and Button3Click do
  /// the same for the center and end-point pointers.
  /// </summary>
  public void BHandClick(object? Sender)
  {
    TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, ((TCircularGauge)this.Gauge).Hand);
  }

  public void BCenterClick(object? Sender)
  {
    TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, ((TCircularGauge)this.Gauge).Center);
  }

  public void Button3Click(object? Sender)
  {
    TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, ((TCircularGauge)this.Gauge).EndPoint);
  }

  public void CBLabelsInsideClick(object? Sender)
  {
    ((TCircularGauge)this.Gauge).LabelsInside = this.CBLabelsInside.Checked;
  }

  public void CBRotateLabelsClick(object? Sender)
  {
    ((TCircularGauge)this.Gauge).RotateLabels = this.CBRotateLabels.Checked;
  }

  /// <summary>
  /// Like the other edit handlers, it writes back only while Showing, so filling the controls in
  /// FormShow does not write back to the gauge.
  /// </summary>
  public void Edit1Change(object? Sender)
  {
    if (this.Showing)
    {
      ((TCircularGauge)this.Gauge).Hand.Distance = this.UDHandDist.Position;
    }
  }

  public void Edit3Change(object? Sender)
  {
    if (this.Showing)
    {
      ((TCircularGauge)this.Gauge).Hand.Offset = this.UDHandOff.Position;
    }
  }

  public void ETotalAngleChange(object? Sender)
  {
    if (this.Showing)
    {
      ((TCircularGauge)this.Gauge).TotalAngle = this.UDTotalAngle.Position;
    }
  }

  /// <summary>
  /// Disables itself first, so the timer fires only once for each FormShow and then hides the
  /// linear-hand, value-area and max-indicator buttons.
  /// </summary>
  public void Timer1Timer(object? Sender)
  {
    this.Timer1.Enabled = false;
    this.BLinearHand.Visible = false;
    this.BValueArea.Visible = false;
    this.BMaxIndicator.Visible = false;
  }

  public void CBCircledClick(object? Sender)
  {
    ((TCircularGauge)this.Gauge).Circled = this.CBCircled.Checked;
  }

  public void Edit4Change(object? Sender)
  {
    if (this.Showing)
    {
      ((TCircularGauge)this.Gauge).RotationAngle = this.UDRotAngle.Position;
    }
  }


  /// <summary>
  /// Forces the TeeCircularGauge unit's class constructor to run before this editor type is used.
  /// </summary>
  static TCircularGaugeEditor()
  {
    RuntimeHelpers.RunClassConstructor(typeof(TeeCircularGauge.Units.TeeCircularGauge).TypeHandle);
  }

  public TCircularGaugeEditor(Component AOwner) : base(AOwner)
  {
  }

  [TIdentifier("CreateNew")]
  public TCircularGaugeEditor(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] TCustomForm.CreateOptions a = default) : base(AOwner, Dummy, a)
  {
  }
}
