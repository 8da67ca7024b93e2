namespace Callemex.Entities
{
    /// <summary>
    /// A production record of a borehole; the bulk save copies the producing field of its
    /// borehole onto it.
    /// </summary>
    public interface IProduction
    {
        int BoreholeId { get; }

        Borehole Borehole { get; }
    }
}
