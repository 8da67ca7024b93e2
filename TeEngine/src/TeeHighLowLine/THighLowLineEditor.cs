/*
 * Edits a THighLowLineSeries passed through the form's Tag. It links the pen and colour buttons,
 * loads ColorEachPoint, and when the form has a parent it also inserts pointer editors for the
 * high and low pointers.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TeCanvas;
using TeePenDlg;

namespace TeeHighLowLine
{
   [TUnitNameAttribute("TeeHighLowLine")]
	  public partial class THighLowLineEditor : TForm
   {
      public TButtonPen BPen;
      public TCheckBox CBColorEach;
      public TButtonColor BColor;

    public void FormShow(object Sender) 
    {
      HighLow=this.Tag as THighLowLineSeries;
      if (HighLow!=null) {
              BPen.LinkPen(HighLow.Pen);
              BColor.LinkProperty(HighLow, "SeriesColor");
              CBColorEach.Checked=HighLow.ColorEachPoint;
              // The pointer editors are added to the Parent container, so they appear only when
              // this form is embedded in another one.
              if (Parent!=null) {
                TeePoEdi.Units.TeePoEdi.TeeInsertPointerForm(Parent, HighLow.HighPointer, TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh);
                TeePoEdi.Units.TeePoEdi.TeeInsertPointerForm(Parent, HighLow.LowPointer, TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow);
              }
      }
    }

    public void CBColorEachClick(object Sender) 
    {
      HighLow.ColorEachPoint=CBColorEach.Checked;
    }

    public THighLowLineEditor(Component AOwner) : base(AOwner)
    {
    }

    [TIdentifierAttribute("CreateNew")]
    public THighLowLineEditor(Component AOwner, [DefaultParameterValue(0)]int Dummy, [In]TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options)
    {
    }
  }
}
