/*
 * Keeps gallery charts in a list that owns them: Clear frees each chart before emptying the list.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace TeeGalleryPanel {
  [TUnitNameAttribute("TeeGalleryPanel")]
  public sealed class TChartList : TList {
    internal TGalleryChart GetChart(int Index) {
      // The as cast returns null for an entry that isn't a TGalleryChart.
      return base.List[Index] as TGalleryChart;
    }
    
    public override void Clear() {
      int t3;
      int t1 = base.Count - 1;
      for (t3 = 0; t3 <= t1; t3 ++) {
        ((TControl)this[t3]).Free();
      }
      base.Clear();
    }
    
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.Runtime.CompilerServices.IndexerName("Items")]
    public TGalleryChart this[int Index] {
      get {
        return this.GetChart(Index);
      }
    }
  }
}
