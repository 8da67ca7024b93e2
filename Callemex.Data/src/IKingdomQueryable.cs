namespace Callemex
{
    /// <summary>
    /// A step of a Kingdom query chain over entities of TType; each step points back to the one
    /// chained before it.
    /// </summary>
    public interface IKingdomQueryable<TType> : IPostKingdomQuery<TType>
    {
        new IPostKingdomQuery<TType> Previous { get; }
    }
}
