/*
 * Editor form for a volume pipe series that sets the cone percent, the outline and line pens, the
 * brush and the gradient. FormShow finds the series in the form's Tag, so Tag must hold it before
 * the form is shown; the handlers other than Edit2Change then use VolumePipe without a null check.
 * Pens are linked to their buttons once, and the other controls write their values straight to the
 * series as they change. CheckBox1 forces the brush colour to clNone, both when it is clicked and
 * after the brush dialog.
 */
namespace TeeVolumePipeEditor
{
  using Borland.Delphi;
  using Borland.Delphi.System;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using System.ComponentModel;
  using System.Drawing;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  [TUnitName("TeeVolumePipeEditor")]
  public partial class TVolumePipeSeriesEditor : TForm
  {
    public TeePenDlg.TButtonPen ButtonPen1;
    public TButton Button1;
    public TeePenDlg.TButtonPen ButtonPen2;
    public TCheckBox CheckBox1;
    public TUpDown UpDown1;
    public TEdit Edit2;
    public TLabel Label1;
    public TCheckBox CheckGradient;
    public TeCanvas.TComboFlat CBDirection;
    public TLabel Label2;
    
    public void FormShow(object Sender) 
    {
      // A Tag that is not a TVolumePipeSeries gives null here, and the controls are left unfilled.
      this.VolumePipe = this.Tag as TeeVolumePipe.TVolumePipeSeries;
      if (this.VolumePipe != null) 
      {
        this.Edit2.Text = SysUtils.IntToStr(this.VolumePipe.ConePercent);
        this.ButtonPen1.LinkPen(this.VolumePipe.Pen);
        this.ButtonPen2.LinkPen(this.VolumePipe.LinesPen);
        this.CheckGradient.Checked = this.VolumePipe.Gradient.Visible;
        // Only gdTopBottom shows as entry 0; every other direction shows as entry 1.
        if (this.VolumePipe.Gradient.Direction == TeCanvas.TGradientDirection.gdTopBottom) 
        {
          this.CBDirection.ItemIndex = 0;
        }
        else
        {
          this.CBDirection.ItemIndex = 1;
        }
      }
    }
    
    public void Button1Click(object Sender) 
    {
      // The dialog edits the series brush directly, so the checkbox rule is applied after it
      // closes, for example turning a colour just picked into clNone.
      TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, this.VolumePipe.Brush);
      if (this.CheckBox1.Checked) 
      {
        this.VolumePipe.Brush.Color = TColor.clNone;
      }
    }
    
    public void FormCreate(object Sender) 
    {
      this.Align = TAlign.alClient;
    }
    
    public void CheckBox1Click(object Sender) 
    {
      // Unchecking does nothing, so the colour stays clNone until the brush is edited again.
      if (this.CheckBox1.Checked) 
      {
        this.VolumePipe.Brush.Color = TColor.clNone;
      }
    }
    
    public void Edit2Change(object Sender) 
    {
      if (this.VolumePipe != null) 
      {
        // This runs on each text change, so ConePercent follows every valid value typed.
        this.VolumePipe.ConePercent = SysUtils.StrToIntDef(this.Edit2.Text, this.VolumePipe.ConePercent);
      }
    }
    
    public void BGradientClick(object Sender) 
    {
      // The two true flags are passed to the gradient dialog as given.
      TeeEdiGrad.Units.TeeEdiGrad.EditTeeGradient(this, this.VolumePipe.Gradient, true, true);
    }
    
    public void CheckGradientClick(object Sender) 
    {
      this.VolumePipe.Gradient.Visible = this.CheckGradient.Checked;
    }
    
    /// <summary>
    /// Entry 0 gives gdTopBottom, entry 1 gives gdRightLeft, and any other index, including -1,
    /// falls back to gdTopBottom.
    /// </summary>
    public void CBDirectionChange(object Sender) 
    {
      switch (this.CBDirection.ItemIndex) 
      {
        case 0:
          this.VolumePipe.Gradient.Direction = TeCanvas.TGradientDirection.gdTopBottom;
          break;
        case 1:
          this.VolumePipe.Gradient.Direction = TeCanvas.TGradientDirection.gdRightLeft;
          break;
        default:
          this.VolumePipe.Gradient.Direction = TeCanvas.TGradientDirection.gdTopBottom;
          break;
      }
    }
    
    static TVolumePipeSeriesEditor()
    {
      // Runs the unit class's static constructor before this type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeVolumePipeEditor.Units.TeeVolumePipeEditor).TypeHandle);
    }
    
    public TVolumePipeSeriesEditor(Component AOwner) : 
            base(AOwner)
    {
    }
    
    [TIdentifier("CreateNew")]
    public TVolumePipeSeriesEditor(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : 
            base(AOwner, Dummy, Options)
    {
    }
  }
}
