/*
 * Carries a pick set together with a palette item style so that a change to drawing attributes can
 * be published as a queued event, whose payload is this argument type and is read back through
 * Attributes.
 */
using FENVITEC.Utils;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;

using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.ImageAnalysis.Data.Palette
{
  public class DrawingAttributesChangedArgs : PickSetEventArgs
  {
    private PaletteItemStyle attributes;

    public DrawingAttributesChangedArgs(ImagePickSet pickSet, PaletteItemStyle attributes)
    :base(pickSet)
    {
      this.attributes = attributes;
    }

    public PaletteItemStyle Attributes
    {
      get { return attributes; }
    }
  }

  public class DrawingAttributesChangedEvent : QueuedEvent<DrawingAttributesChangedArgs>
  {
    public DrawingAttributesChangedEvent()
    {
    }
  }
}
