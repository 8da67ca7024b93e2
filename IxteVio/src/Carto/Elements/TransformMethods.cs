namespace IxteVio.Carto.Elements
{
    /// <summary>
    /// The datum of a gravity-related vertical system.
    /// </summary>
    public interface IVerticalDatum : IDatum
    {
    }

    /// <summary>
    /// The method of an ISimpleGeographicTransform.
    /// </summary>
    public interface IGeographicTransformMethod : ICoordinateTransformMethod
    {
    }

    /// <summary>
    /// The method of an IProjectionTransform.
    /// </summary>
    public interface IProjectionTransformMethod : ICoordinateTransformMethod
    {
    }

    /// <summary>
    /// The method of an IVerticalTransform.
    /// </summary>
    public interface IVerticalTransformMethod : ICoordinateTransformMethod
    {
    }
}
