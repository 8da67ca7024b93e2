/*
 * Connects the controls of a Fibonacci tool editor to the TFibonacciTool taken from the inherited
 * Tool. FormShow fills the style, labels, trend pen, start and end coordinates, and label angle,
 * and then selects the first level. The coordinate handlers write back only while the form is
 * Showing and the text parses as a number. The level buttons add, delete or recreate levels, and
 * each one then calls SetLevel to keep the UpDown range and the level group in step with the level
 * count.
 */
namespace TeeFibonacci;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeePenDlg;
using TeeToolSeriesEdit;

[TUnitName("TeeFibonacci")]
public partial class TFibonacciEditor : TSeriesToolEditor
{
  public TPageControl PageControl1 = default!;
  public TTabSheet TabSheet1 = default!;
  public TTabSheet TabSheet2 = default!;
  public TPanel Panel2 = default!;
  public TRadioGroup RGStyle = default!;
  public TButtonPen BTrendPen = default!;
  public TGroupBox GroupBox1 = default!;
  public TLabel Label2 = default!;
  public TLabel Label3 = default!;
  public TEdit EXStart = default!;
  public TEdit EYStart = default!;
  public TGroupBox GroupBox2 = default!;
  public TLabel Label4 = default!;
  public TLabel Label5 = default!;
  public TEdit EXEnd = default!;
  public TEdit EYEnd = default!;
  public TButton Button1 = default!;
  public TButton BRemoveLevel = default!;
  public TButton Button3 = default!;
  public TGroupBox GBLevels = default!;
  public TEdit ELevel = default!;
  public TUpDown UDLevel = default!;
  public TEdit ELevelValue = default!;
  public TButtonPen BLevelPen = default!;
  public TTabSheet TabSheet3 = default!;
  public TCheckBox CBLabels = default!;
  public TButton Button2 = default!;
  public TLabel Label6 = default!;
  public TEdit EAngle = default!;
  public TUpDown UDAngle = default!;

  /// <summary>
  /// Runs the base FormShow first so Tool is available, then does nothing more unless it is a
  /// TFibonacciTool.
  /// </summary>
  public void FormShow(object? Sender)
  {
    base.FormShow(Sender);
    this.Fibonacci = Tool as TFibonacciTool;
    if (this.Fibonacci != null)
    {
      var with1 = this.Fibonacci;
      // The radio index is the enum's ordinal value, so the order of RGStyle items must match
      // TFibonacciStyle; RGStyleClick relies on the same mapping in reverse.
      this.RGStyle.ItemIndex = (int)(sbyte)(byte)with1.DrawStyle;
      this.CBLabels.Checked = with1.ShowLabels;
      this.BTrendPen.LinkPen(with1.TrendPen);
      this.EXStart.Text = SysUtils.FloatToStr(with1.StartX);
      this.EYStart.Text = SysUtils.FloatToStr(with1.StartY);
      this.EXEnd.Text = SysUtils.FloatToStr(with1.EndX);
      this.EYEnd.Text = SysUtils.FloatToStr(with1.EndY);
      this.UDAngle.Position = (short)with1.LabelsAngle;
      this.SetLevel(0);
    }
  }

  public void RGStyleClick(object? Sender)
  {
    this.Fibonacci.DrawStyle = (TFibonacciStyle)(byte)this.RGStyle.ItemIndex;
  }

  public void CBLabelsClick(object? Sender)
  {
    this.Fibonacci.ShowLabels = this.CBLabels.Checked;
  }

  /// <summary>
  /// Text that does not parse as a float leaves StartX unchanged, so a part-typed number such as
  /// "1." does not reset the tool. The three handlers below follow the same rule for StartY, EndX
  /// and EndY.
  /// </summary>
  public void EXStartChange(object? Sender)
  {
    if (this.Showing)
    {
      var with1 = this.Fibonacci;
      double V;
      if (SysUtils.TryStrToFloat(this.EXStart.Text, out V))
      {
        with1.StartX = V;
      }
    }
  }

  public void EYStartChange(object? Sender)
  {
    if (this.Showing)
    {
      var with1 = this.Fibonacci;
      double V;
      if (SysUtils.TryStrToFloat(this.EYStart.Text, out V))
      {
        with1.StartY = V;
      }
    }
  }

  public void EXEndChange(object? Sender)
  {
    if (this.Showing)
    {
      var with1 = this.Fibonacci;
      double V;
      if (SysUtils.TryStrToFloat(this.EXEnd.Text, out V))
      {
        with1.EndX = V;
      }
    }
  }

  public void EYEndChange(object? Sender)
  {
    if (this.Showing)
    {
      var with1 = this.Fibonacci;
      double V;
      if (SysUtils.TryStrToFloat(this.EYEnd.Text, out V))
      {
        with1.EndY = V;
      }
    }
  }

  /// <summary>
  /// Selects the new level by passing Index to SetLevel, which also widens the UpDown range to
  /// cover it.
  /// </summary>
  public void Button1Click(object? Sender)
  {
    this.SetLevel(this.Fibonacci.Levels.Add().Index);
  }

  /// <summary>
  /// Fills the value and pen controls for the level chosen by UDLevel. Nothing is filled while the
  /// group is disabled, which SetLevel does when there are no levels.
  /// </summary>
  public void ELevelChange(object? Sender)
  {
    if (this.GBLevels.Enabled)
    {
      var with1 = this.Fibonacci.Levels[this.UDLevel.Position];
      this.ELevelValue.Text = SysUtils.FloatToStr(with1.Value);
      this.BLevelPen.LinkPen(with1.Pen);
    }
  }

  /// <summary>
  /// Deletes the level at the current position and then reselects the same position, which SetLevel
  /// clamps. For example, with 3 levels and position 2, the count drops to 2, Max becomes 1 and the
  /// position becomes 1.
  /// </summary>
  public void BRemoveLevelClick(object? Sender)
  {
    this.Fibonacci.Levels.Delete(this.UDLevel.Position);
    this.SetLevel(this.UDLevel.Position);
  }

  /// <summary>
  /// Replaces the levels with the tool's defaults and selects the first one.
  /// </summary>
  public void Button3Click(object? Sender)
  {
    this.Fibonacci.CreateDefaultLevels();
    this.SetLevel(0);
  }

  public void Button2Click(object? Sender)
  {
    TeeEdiFont.Units.TeeEdiFont.EditTeeFontEx(this, this.Fibonacci.LabelsFont);
  }

  public void EAngleChange(object? Sender)
  {
    if (this.Showing)
    {
      this.Fibonacci.LabelsAngle = this.UDAngle.Position;
    }
  }

  /// <summary>
  /// When there are no levels, the level group and the remove button are disabled and the UpDown is
  /// left as it was. Otherwise Max is set to Count - 1 and Index is clamped to it before being
  /// stored as the position.
  /// </summary>
  internal void SetLevel(int Index)
  {
    this.GBLevels.Enabled = this.Fibonacci.Levels.Count > 0;
    this.BRemoveLevel.Enabled = this.GBLevels.Enabled;
    if (this.GBLevels.Enabled)
    {
      this.UDLevel.Max = (short)(this.Fibonacci.Levels.Count - 1);
      if (Index > this.UDLevel.Max)
      {
        Index = this.UDLevel.Max;
      }
      this.UDLevel.Position = (short)Index;
    }
  }


  /// <summary>
  /// Forces the TeeFibonacci unit's class constructor to run before this editor type is used.
  /// </summary>
  static TFibonacciEditor()
  {
    RuntimeHelpers.RunClassConstructor(typeof(TeeFibonacci.Units.TeeFibonacci).TypeHandle);
  }

  public TFibonacciEditor(Component AOwner) : base(AOwner)
  {
  }

  [TIdentifier("CreateNew")]
  public TFibonacciEditor(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] TCustomForm.CreateOptions a = default) : base(AOwner, Dummy, a)
  {
  }
}
