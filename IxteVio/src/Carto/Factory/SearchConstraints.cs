namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// Base of the constraints handed to the factories' GetPredefined searches. A constraint
    /// left null places no restriction on the search.
    /// </summary>
    public abstract class SearchConstraints
    {
    }

    /// <summary>
    /// Base of the constraints of the coordinate reference system searches.
    /// </summary>
    public abstract class SystemSearchConstraints : SearchConstraints
    {
    }

    public class CompoundSystemConstraints : SystemSearchConstraints
    {
    }

    public class EllipsoidConstraints : SearchConstraints
    {
    }

    public class EngineeringConversionMethodConstraints : SearchConstraints
    {
    }

    public class ParameterDescriptionConstraints : SearchConstraints
    {
    }

    public class ProjectionConversionConstraints : SearchConstraints
    {
    }

    public class VerticalTransformConstraints : SearchConstraints
    {
    }
}
