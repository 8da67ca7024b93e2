/*
 * Extends the surface series editor with a band pen button for an iso-surface series.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TeePenDlg;
using TeeSurfEdit;

namespace TeeIsoSurface
{
   [TUnitNameAttribute("TeeIsoSurface")]
	  public class TIsoSurfaceEditor : TSurfaceSeriesEditor
   {
      public TButtonPen BBandsPen;

    public void FormShow(object Sender) 
    {
      // The base FormShow runs first so that Surface is set before its band pen is linked.
      base.FormShow(Sender);
      if (Surface!=null)
        BBandsPen.LinkPen((Surface as TeeSurfa.TIsoSurfaceSeries).BandPen);
    }

    public TIsoSurfaceEditor(Component AOwner) : base(AOwner)
    {
    }

    [TIdentifierAttribute("CreateNew")]
    public TIsoSurfaceEditor(Component AOwner, [DefaultParameterValue(0)]int Dummy, [In]TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options)
    {
    }
  }
}
