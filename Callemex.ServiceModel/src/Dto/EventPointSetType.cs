/*
 * MicroSeismic and SurfacePressure alias 0 and 1, so ToString may return either name.
 */
namespace Callemex.ServiceModel.Dto;

public enum EventPointSetType
{
    PointSet,
    PressureCurve,
    MicroSeismic = PointSet,
    SurfacePressure = PressureCurve
}
