namespace Callemex.ServiceModel.Dto;

/// <summary>
/// PointSet is the zero value and so the default.
/// </summary>
public enum MicroSeismicObjectType
{
    PointSet, 
    Query,
    MicroSeismicPointSet = PointSet,
    MicroSeismicQuery = Query,

    /// <summary>The point set files that the project reads its rows from: those saved as point sets.</summary>
    Project = PointSet
}
