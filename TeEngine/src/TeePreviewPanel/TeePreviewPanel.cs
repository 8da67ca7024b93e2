/*
 * Two small support types for chart previews. One is a pen that re-declares its inherited Style
 * and SmallDots, adding its own designer default and browsable attributes. The other is a list
 * that returns the items of a general TList as TCustomTeePanel.
 */
namespace TeePreviewPanel {
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using Borland.Vcl;
  using Borland.Delphi;
  using TeCanvas;
  using TeeProcs;
  using TeePreviewPanel;
  
  [TUnitNameAttribute("TeePreviewPanel")]
  public class TPreviewChartPen : TChartPen {
    /// <summary>
    /// Passes straight through to the inherited pen; only the attributes differ.
    /// </summary>
    [DefaultValue((short)2)]
    [Browsable(true)]
    public Borland.Vcl.TPenStyle Style {
      get { 
        return base.Style;
      }
      set { 
        base.Style = value;
      }
    }
    
    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public System.Boolean SmallDots {
      get { 
        return base.SmallDots;
      }
      set { 
        base.SmallDots = value;
      }
    }

    static TPreviewChartPen() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePreviewPanel.Units.TeePreviewPanel).TypeHandle);
    }

    public TPreviewChartPen(TNotifyEvent OnChangeEvent) : base(OnChangeEvent) {
    }
  }  

  [TUnitNameAttribute("TeePreviewPanel")]
  public class TTeePanelsList : Borland.Vcl.TList {
    internal TCustomTeePanel Get(int Index) {
      // Entries that are not a TCustomTeePanel come back as null.
      return base[Index] as TCustomTeePanel;
    }

    internal void Put(int Index, TCustomTeePanel Value) {
      base[Index] = Value;
    }

    [System.Runtime.CompilerServices.IndexerName("Items")]
    [Browsable(false)]
    public TCustomTeePanel this[int Index] {
      get {
        return Get(Index);
      }
      set {
        Put(Index, value);
      }
    }

    /// <summary>
    /// Forces the unit-level class constructor to run before this type is used.
    /// </summary>
    static TTeePanelsList() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePreviewPanel.Units.TeePreviewPanel).TypeHandle);
    }

    public TTeePanelsList() {
    }
  }  
}
