namespace Callemex.Entities
{
    /// <summary>
    /// An entity whose arrays are stored packed in one binary column: they are unpacked on first
    /// use (NeedToLoad) and packed again before a save (NeedToPack).
    /// </summary>
    public interface ICallemexEntitiesWithPackedData
    {
        bool NeedToLoad { get; set; }

        bool NeedToPack { get; set; }

        byte[] GetPackedData();

        void SyncData();

        void LoadFromPackedData();

        void SaveToPackedData();
    }
}
