/*
 * Seconds is 0, so an unset value reads as Seconds.
 */
namespace Callemex.ServiceModel.Dto;

public enum TimeIncrementType
{
    Seconds, 
    Minutes
}
