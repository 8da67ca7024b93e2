/*
 * Editor panel for a mark-tip tool that sets the series, mark style, mouse action, show delay and
 * hide delay. FormCreate borrows the mark style captions from a series editor form it keeps until
 * FormDestroy. FormShow copies the tool's values into the controls, and each change handler writes
 * one control back to the tool. The two delay handlers only write while the form is showing.
 */
namespace TeeMarksTipToolEdit
{
  using Borland.Delphi;
  using Borland.Delphi.System;
  using Borland.Vcl;
  using TeEngine;
  using TeeEdiSeri;
  using TeeConst.Units;
  using TeeTools;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  [TUnitName("TeeMarksTipToolEdit")]
  public partial class TMarksTipToolEdit : TeeToolSeriesEdit.TSeriesToolEditor
  {
    public TLabel Label2;
    public TeCanvas.TComboFlat CBMarkStyle;
    public TRadioGroup RGMouseAction;
    public TLabel Label3;
    public TEdit EDelay;
    public TUpDown UDDelay;
    public TLabel Label4;
    public TLabel Label5;
    public TEdit Edit1;
    public TUpDown UDHideDelay;
    public TLabel Label6;
    /// <summary>
    /// Created in FormCreate only to copy its mark style captions, and freed in FormDestroy.
    /// </summary>
    internal TFormTeeSeries tmp;
    
    public void FormShow(object Sender) 
    {
      base.FormShow(Sender);
      if (this.Tool != null) 
      {
        this.MarksTool = this.Tool as TMarksTipTool;
        TeCanvas.TComboFlat CB = this.CBSeries;
        CB.Items.set_Strings(0, TeeConst.TeeMsg_All);
        // Selects the combo entry whose stored object is the tool's series.
        CB.ItemIndex = CB.Items.IndexOfObject(this.Tool.Series);
        TMarksTipTool tmpTool = this.MarksTool;
        // Enum values become list indexes directly, so the radio items and the style combo items
        // must follow the enum order.
        this.RGMouseAction.ItemIndex = ((sbyte)tmpTool.MouseAction);
        this.CBMarkStyle.ItemIndex = ((sbyte)tmpTool.Style);
        this.UDDelay.Position = ((short)tmpTool.MouseDelay);
        this.UDHideDelay.Position = ((short)tmpTool.HideDelay);
      }
    }
    
    public void CBMarkStyleChange(object Sender) 
    {
      this.MarksTool.Style = ((TSeriesMarksStyle)this.CBMarkStyle.ItemIndex);
    }

    public void RGMouseActionClick(object Sender) 
    {
      this.MarksTool.MouseAction = ((TMarkToolMouseAction)this.RGMouseAction.ItemIndex);
    }
    
    public void EDelayChange(object Sender) 
    {
      // Changes made while the form is not showing are not written to the tool.
      if (this.Showing) 
      {
        this.MarksTool.MouseDelay = this.UDDelay.Position;
      }
    }
    
    public void FormCreate(object Sender) 
    {
      base.FormCreate(Sender);
      this.tmp = new TFormTeeSeries(null);
      // The style combo gets the same captions, in the same order, as that form's mark style radio
      // group, which the cast in CBMarkStyleChange relies on.
      this.CBMarkStyle.Items.Assign(this.tmp.RGMarkStyle.Items);
    }

    public void FormDestroy(object Sender) 
    {
      this.tmp.Free();
    }
    
    public void Edit1Change(object Sender) 
    {
      if (this.Showing) 
      {
        // The value is read from the up-down control, not parsed from Edit1's text.
        this.MarksTool.HideDelay = this.UDHideDelay.Position;
      }
    }

    static TMarksTipToolEdit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeMarksTipToolEdit.Units.TeeMarksTipToolEdit).TypeHandle);
    }
    
    public TMarksTipToolEdit(Component AOwner) : 
            base(AOwner)
    {
    }
    
    [TIdentifier("CreateNew")]
    public TMarksTipToolEdit(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : 
            base(AOwner, Dummy, Options)
    {
    }
  }
}
