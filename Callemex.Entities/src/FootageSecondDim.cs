namespace Callemex.Entities
{
    /// <summary>
    /// Which kind of footage a footage row holds, stored as its FootageType.
    /// </summary>
    public enum FootageSecondDim
    {
        SectionLineFootageProperties = 0,
        SectionCornerFootageProperties = 1,
        CallFootageProperties = 2,
    }
}
