namespace Callemex.Entities
{
    /// <summary>
    /// The display settings of a composite log attribute for the current author.
    /// </summary>
    public class CompositeLogDisplayInfo : IDisplayInfoEntity
    {
        public int? ColorIndex { get; set; }

        public int? Visibility { get; set; }

        public void CopyFrom(DisplayInfo displayInfo)
        {
            ColorIndex = displayInfo.ColorIndexInternal;
            Visibility = displayInfo.Visibility;
        }
    }
}
