/*
 * Edits a transpose tool through one button that calls the tool's Transpose; FormShow does
 * nothing.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace TeeTransposeSeries
{
   [TUnitNameAttribute("TeeTransposeSeries")]
	  public partial class TTransposeSeriesToolEdit : TForm
   {
      public TButton BTranspose;

    public void BTransposeClick(object Sender) 
    {
      // Each click transposes the tool's data directly.
      Tool.Transpose();
    }

    public void FormShow(object Sender) 
    {
    }

    public TTransposeSeriesToolEdit(Component AOwner) : base(AOwner)
    {
    }

    [TIdentifierAttribute("CreateNew")]
    public TTransposeSeriesToolEdit(Component AOwner, [DefaultParameterValue(0)]int Dummy, [In]TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options)
    {
    }
  }
}
