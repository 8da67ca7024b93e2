/*
 * Edits a TDataTableTool that reaches the form through its Tag. FormShow copies the tool's
 * settings into the controls and embeds a symbol editor and two font editors into their tab pages.
 * Each click or change handler then writes one control's value straight back to the tool.
 * CreatingForm is set in FormCreate and cleared at the end of FormShow, so the two position edits
 * ignore the text changes caused while values are being loaded.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TeeDataTableTool;
using TeePenDlg;
using TeeSymbolEditor;

namespace TeeDataTableEditor
{
   [TUnitNameAttribute("TeeDataTableEditor")]
	  public partial class TDataTableEditor : TForm
   {
      public TPageControl PageControl1;
      public TTabSheet TabSheet1;
      public TButtonPen ButtonPen1;
      public TTabSheet TabSheet3;
      public TPageControl PageControl2;
      public TTabSheet TabSheet4;
      public TTabSheet TabSymbol;
      public TCheckBox CBLegVisible;
      public TTabSheet TabText;
      public TButtonPen ButtonPen2;
      public TTabSheet TabLegendText;
      public TCheckBox CBInverted;
      public TGroupBox GroupBox1;
      public TLabel Label1;
      public TLabel Label2;
      public TCheckBox CBAutoPos;
      public TEdit Edit1;
      public TEdit Edit2;
      public TUpDown UDLeft;
      public TUpDown UDTop;
      public TCheckBox CBFontColor;
      public TCheckBox CBOtherSide;
      internal bool CreatingForm;

    public void FormShow(object Sender) 
    {
      // If the Tag holds no TDataTableTool, the cast yields null and loading is skipped, but the
      // page selection and the clearing of CreatingForm below still run.
      Table = this.Tag as TDataTableTool;
      if (Table!=null) {
              CBAutoPos.Checked = Table.AutoPosition;
              // Calling the click handler applies AutoPosition and enables or disables the
              // position controls to match the checkbox.
              CBAutoPosClick(this);
              ButtonPen1.LinkPen(Table.RowPen);
              ButtonPen2.LinkPen(Table.ColumnPen);
              CBLegVisible.Checked = Table.Legend.Visible;
              CBInverted.Checked = Table.Inverted;
              // Up-down positions are short, so the tool's Left and Top are cast down to fit.
              UDLeft.Position = (short)Table.Left;
              UDTop.Position = (short)Table.Top;
              CBFontColor.Checked = Table.Legend.FontSeriesColor;
              CBOtherSide.Checked = Table.Legend.OtherSide;
              // The symbol editor is owned by this form, embedded in the TabSymbol page and then
              // filled from the legend symbol.
              TSymbolEditor TheForm=new TSymbolEditor(this);
              TeePenDlg.Units.TeePenDlg.AddFormTo(TheForm, TabSymbol, Table.Legend.Symbol);
              TheForm.RefreshSymbol(Table.Legend.Symbol);
              // One font editor goes in each text page: the table font on TabText and the legend
              // font on TabLegendText.
              TeeEdiFont.Units.TeeEdiFont.InsertTeeFontEditor(TabText).RefreshControls(Table.Font);
              TeeEdiFont.Units.TeeEdiFont.InsertTeeFontEditor(TabLegendText).RefreshControls(Table.Legend.Font);
      };
      PageControl2.ActivePage=TabSheet4;
      PageControl1.ActivePage=TabSheet1;
      CreatingForm=false;
    }

    /// <summary>
    /// When AutoPosition is turned off, the current Left and Top are reloaded so manual editing
    /// starts from the table's actual position. The four position controls are enabled only while
    /// AutoPosition is off.
    /// </summary>
    public void CBAutoPosClick(object Sender) 
    {
      Table.AutoPosition=CBAutoPos.Checked;
      if ( !Table.AutoPosition ) {
         UDLeft.Position=(short)Table.Left;
         UDTop.Position=(short)Table.Top;
      };
      TeeProcs.Units.TeeProcs.EnableControls( !Table.AutoPosition, new TControl[]{Edit1, Edit2, UDLeft, UDTop });
    }

    public void CBLegVisibleClick(object Sender) 
    {
      Table.Legend.Visible=CBLegVisible.Checked;
    }

    public void CBInvertedClick(object Sender) 
    {
      Table.Inverted=CBInverted.Checked;
    }

    /// <summary>
    /// Reads UDLeft.Position, not Edit1's text, and does nothing during loading or while
    /// AutoPosition is on.
    /// </summary>
    public void Edit1Change(object Sender) 
    {
      if ( !CreatingForm && !Table.AutoPosition )
        Table.Left=UDLeft.Position;
    }

    public void Edit2Change(object Sender) 
    {
      if ( !CreatingForm && !Table.AutoPosition )
        Table.Top=UDTop.Position;
    }

    public void FormCreate(object Sender) 
    {
      // FormShow clears this flag once the controls are filled.
      CreatingForm=true;
    }

    public void CBFontColorClick(object Sender) 
    {
      Table.Legend.FontSeriesColor=CBFontColor.Checked;
    }

    public void CBOtherSideClick(object Sender) 
    {
      Table.Legend.OtherSide=CBOtherSide.Checked;
    }

    public TDataTableEditor(Component AOwner) : base(AOwner)
    {
    }

    [TIdentifierAttribute("CreateNew")]
    public TDataTableEditor(Component AOwner, [DefaultParameterValue(0)]int Dummy, [In]TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options)
    {
    }
  }
}
