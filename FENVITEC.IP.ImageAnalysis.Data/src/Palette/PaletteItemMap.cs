/*
 * Defines the event argument types for palette item changes: a base that carries the affected
 * item, a deletion variant that adds nothing, and a rename variant that also keeps the item's
 * previous name.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Data.Palette
{
  public class PaletteItemEventArgs : EventArgs
  {
    public PaletteItem PaletteItem;
    public PaletteItemEventArgs(PaletteItem paletteItem)
    {
      PaletteItem = paletteItem;
    }
  }

  public class PaletteItemDeletedEventArgs : PaletteItemEventArgs
  {
    public PaletteItemDeletedEventArgs(PaletteItem paletteItem)
      : base(paletteItem)
    {
    }
  }

  public class PaletteItemRenamedEventArgs : PaletteItemEventArgs
  {
    public string OldName = "";
    public PaletteItemRenamedEventArgs(PaletteItem paletteItem, string oldName)
      : base(paletteItem)
    {
      OldName = oldName;
    }
  }
}
