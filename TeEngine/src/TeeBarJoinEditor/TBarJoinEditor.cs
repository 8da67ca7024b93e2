/*
 * Extends the bar series editor with one pen button for the join pen of a TBarJoinSeries. After
 * the base FormShow, the button is linked to the series held in Tag, so pen edits apply to that
 * series directly.
 */
using Borland.Vcl;
using TeeBarEdit;

namespace TeeBarJoinEditor {

/// ////////////////////////////////////////////////////////////////////////////
/// <b>      Unit: TeeBarJoinEditor</b>                                        <br/>
/// <br/>
/// Form to edit JoinPen property for TBarJoinSeries.                          <br/>
/// <br/>
/// ////////////////////////////////////////////////////////////////////////////



public class TBarJoinEditor : TBarSeriesEditor {

  public TeePenDlg.TButtonPen BJoin;

  public TBarJoinEditor(System.ComponentModel.Component AOwner) : base(AOwner) {
  }

  public TBarJoinEditor(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options) {
  }

  /// <summary>
  /// The base show runs first. The link is made only when Tag is set.
  /// </summary>
  public new void FormShow(object Sender) {
    base.FormShow(Sender);
    if(this.Tag != null) {
      BJoin.LinkPen((this.Tag as MyPoint.TBarJoinSeries).JoinPen);
    }
  }

}

}
