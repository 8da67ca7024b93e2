namespace IxteVio.Carto
{
    /// <summary>
    /// A coordinate system with named axes only, tied to no datum; made by
    /// ICoordinateService.CreateLocalSystem and ILocalSystemFactory.
    /// </summary>
    public interface ILocalSystem : ICoordinateReferenceSystem
    {
    }

    /// <summary>
    /// A vertical system tied to no datum or other system.
    /// </summary>
    public interface IUnreferencedVerticalSystem : IVerticalSystem
    {
    }
}
