/*
 * Undefined is 0, so an unset format reads as Undefined.
 */
namespace Callemex.ServiceModel.Dto;

public enum DateTimeFormatType
{
    Undefined, 
    MDY, 
    DMY, 
    YMD, 
    YDM, 
    HMS, 
    MDYHMS, 
    DMYHMS, 
    YMDHMS, 
    YDMHMS
}
