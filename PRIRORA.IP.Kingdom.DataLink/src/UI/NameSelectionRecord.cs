namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    /// <summary>A name in a list of check boxes, such as a curve set or pick set to export.</summary>
    internal class NameSelectionRecord
    {
        public NameSelectionRecord(string name, bool selected)
        {
            Name = name;
            Selected = selected;
        }

        public string Name { get; private set; }

        public bool Selected { get; set; }
    }
}
