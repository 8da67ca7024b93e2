/*
 * None is 0 and the default. The rest number on in order, so inserting a member renumbers those
 * after it.
 */
namespace Callemex.ServiceModel.Dto;

public enum CalculationType
{
    None,
    Generic,
    ReferenceOperationZ,
    ReferenceOperationY,
    ReferenceOperationX,
    TimeDepth,
    BoreholeDistance,
    Dip,
    Azimuth,
    HorizonDistance,
    ExtractSurveyDataType
}
