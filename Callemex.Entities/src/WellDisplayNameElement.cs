namespace Callemex.Entities
{
    /// <summary>
    /// A part of the name a well is shown under; Borehole keeps the list that makes up the format.
    /// </summary>
    public enum WellDisplayNameElement
    {
    }
}
