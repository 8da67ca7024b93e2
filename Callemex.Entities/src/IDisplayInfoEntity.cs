namespace Callemex.Entities
{
    /// <summary>
    /// Display settings that take their values from a display info row.
    /// </summary>
    public interface IDisplayInfoEntity
    {
        void CopyFrom(DisplayInfo displayInfo);
    }
}
