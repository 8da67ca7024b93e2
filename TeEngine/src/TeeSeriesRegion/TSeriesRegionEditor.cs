/*
 * Edits a TSeriesRegionTool on top of the generic series tool editor. FormShow loads origin,
 * bounds, pen, flags and transparency, embeds a gradient editor and links the colour button. The
 * handlers then write each control back to the tool. CreatingForm is set before the base
 * FormCreate and cleared at the end of FormShow, so the guarded handlers ignore events raised
 * while controls are filled. Numbers are shown with FloatToStr and parsed back with StrToFloatDef,
 * which keeps the previous value when the text does not parse.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TeCanvas;
using TeeEdiGrad;
using TeePenDlg;
using TeeToolSeriesEdit;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace TeeSeriesRegion
{
   [TUnitNameAttribute("TeeSeriesRegion")]
	  public class TSeriesRegionEditor : TSeriesToolEditor
   {
      public TPageControl PageControl1;
      public TTabSheet TabSheet1;
      public TTabSheet TabSheet2;
      public TButtonPen ButtonPen1;
      public TTabSheet TabGradient;
      public TButtonColor ButtonColor1;
      public TButton Button1;
      public TGroupBox GroupBox1;
      public TLabel Label3;
      public TLabel Label4;
      public TEdit ELower;
      public TEdit EUpper;
      public TGroupBox GroupBox2;
      public TCheckBox CBUseOrigin;
      public TLabel Label2;
      public TEdit EOrigin;
      public TCheckBox CBAutoBounds;
      public TCheckBox CBBehind;
      public TLabel Label5;
      public TEdit ETransp;
      public TUpDown UDTransp;
      public bool CreatingForm;

    public void FormShow(object Sender) 
    {
      base.FormShow(Sender);
      if (Tool!=null) {
              TSeriesRegionTool Region=Tool as TSeriesRegionTool;
              EOrigin.Text=SysUtils.FloatToStr(Region.Origin);
              ButtonPen1.LinkPen(Region.Pen);
              CBUseOrigin.Checked=Region.UseOrigin;
              CBBehind.Checked=Region.DrawBehindSeries;
              CBAutoBounds.Checked=Region.AutoBounds;
              UDTransp.Position=(short)Region.Transparency;
              ELower.Text=SysUtils.FloatToStr(Region.LowerBound);
              EUpper.Text=SysUtils.FloatToStr(Region.UpperBound);
              // The bound edits are disabled while AutoBounds is on, the same rule
              // CBAutoBoundsClick applies later.
              ELower.Enabled = !CBAutoBounds.Checked;
              EUpper.Enabled = !CBAutoBounds.Checked;
              // A gradient editor bound to the region's Gradient is created and embedded in the
              // TabGradient page.
              TeePenDlg.Units.TeePenDlg.AddFormTo(new TTeeGradientEditor(this, Region.Gradient, default(TTeeGradientEditor.CreateOption)), TabGradient);
              ButtonColor1.LinkProperty(Tool, "Color");
      };
      CreatingForm=false;
    }

    /// <summary>
    /// This handler has no CreatingForm guard, so during loading it writes back the value FormShow
    /// has just read.
    /// </summary>
    public void CBBehindClick(object Sender) 
    {
      (Tool as TSeriesRegionTool).DrawBehindSeries=CBBehind.Checked;
    }

    public void CBUseOriginClick(object Sender) 
    {
      if ( !CreatingForm )
        (Tool as TSeriesRegionTool).UseOrigin=CBUseOrigin.Checked;
    }

    public void FormCreate(object Sender) 
    {
      // The flag is set before the base FormCreate, so change events raised there are also
      // ignored.
      CreatingForm=true;
      base.FormCreate(Sender);
    }

    public void ELowerChange(object Sender) 
    {
      if ( !CreatingForm ) {
              TSeriesRegionTool Region=Tool as TSeriesRegionTool;
              // If the text is "abc", LowerBound keeps its old value; if it is "2.5", it becomes
              // 2.5.
              Region.LowerBound=SysUtils.StrToFloatDef(ELower.Text, Region.LowerBound);
      }
    }

    public void EUpperChange(object Sender) 
    {
      if ( !CreatingForm ) {
              TSeriesRegionTool Region=Tool as TSeriesRegionTool;
              Region.UpperBound=SysUtils.StrToFloatDef(EUpper.Text, Region.UpperBound);
      }
    }

    public void EOriginChange(object Sender) 
    {
      if ( !CreatingForm ) {
              TSeriesRegionTool Region=Tool as TSeriesRegionTool;
              Region.Origin=SysUtils.StrToFloatDef(EOrigin.Text, Region.Origin);
      }
    }

    public void Button1Click(object Sender) 
    {
      // The tool's Brush is edited through the shared chart brush dialog.
      TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, Tool.Brush);
    }

    public void CBAutoBoundsClick(object Sender) 
    {
      if ( !CreatingForm ) {
              (Tool as TSeriesRegionTool).AutoBounds=CBAutoBounds.Checked;
              // Manual bounds are editable only when AutoBounds is off.
              ELower.Enabled = !CBAutoBounds.Checked;
              EUpper.Enabled = !CBAutoBounds.Checked;
      }
    }

    public void ETranspChange(object Sender) 
    {
      // The up-down position is cast straight to TTeeTransparency.
      if ( !CreatingForm )
        (Tool as TSeriesRegionTool).Transparency=(TTeeTransparency)UDTransp.Position;
    }

    public TSeriesRegionEditor(Component AOwner) : base(AOwner)
    {
    }

    [TIdentifierAttribute("CreateNew")]
    public TSeriesRegionEditor(Component AOwner, [DefaultParameterValue(0)]int Dummy, [In]TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options)
    {
    }
  }
}
