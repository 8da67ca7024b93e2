namespace Callemex.ServiceModel.Dto;

/// <summary>
/// What a stored point set header holds: the events of the point set, or its pressure curve (the
/// values of EventPointSetType).
/// </summary>
public enum PointSetType
{
    EventType = EventPointSetType.PointSet,
    PressureCurveType = EventPointSetType.PressureCurve
}

/// <summary>
/// The depth of the elements in a point set file (an EventPointSet in XML): the attribute headers
/// are read from their list under the root, the event rows and subsets one level deeper.
/// </summary>
public enum MicroSeismicDataRowType
{
    Header = 1,
    Data = 2
}
