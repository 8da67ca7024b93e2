/*
 * Byte enum of fourteen map choices. wmWorld comes first at value 0 and is the default;
 * wmUSAHawaiiAlaska is last at 13.
 */
using Borland.Delphi;
namespace TeeWorldSeries
{
    [TUnitName("TeeWorldSeries")]
    public enum TWorldMap : byte
    {
      wmWorld,
      wmAfrica,
      wmAsia,
      wmAustralia,
      wmCentralAmerica,
      wmEurope,
      wmEurope15,
      wmEurope27,
      wmSpain,
      wmMiddleEast,
      wmNorthAmerica,
      wmSouthAmerica,
      wmUSA,
      wmUSAHawaiiAlaska
    }
}
