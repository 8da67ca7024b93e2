/*
 * Undefined is 0, so an unset location format reads as Undefined.
 */
namespace Callemex.ServiceModel.Dto;

public enum LocationFormatType
{
    Undefined, 
    Easting, 
    XY, 
    LatLong
}
