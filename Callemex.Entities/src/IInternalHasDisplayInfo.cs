namespace Callemex.Entities
{
    using Callemex.Data.Objects;

    /// <summary>
    /// An entity whose display settings are kept in display info rows, one per author.
    /// </summary>
    internal interface IInternalHasDisplayInfo
    {
        int Id { get; }

        int OwningAuthorId { get; }

        TrackableCollection<DisplayInfo> DisplayInfoCollection { get; }

        /// <summary>
        /// The display settings of the current author, copied from a display info row.
        /// </summary>
        IDisplayInfoEntity DisplayInfo { get; }
    }
}
