namespace Callemex.Entities
{
    /// <summary>
    /// An entity known by a name.
    /// </summary>
    public interface IName
    {
        string Name { get; set; }
    }
}
