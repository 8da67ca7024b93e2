/*
 * Undefined is 0, so an unset column type reads as Undefined.
 */
namespace Callemex.ServiceModel.Dto;

public enum DataColumnType
{
    Undefined, 
    OneColumn,
    TwoColumns,
    UserDefined
}
