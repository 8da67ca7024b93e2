namespace GARRALIN.Kingdom.WellQuery
{
    /// <summary>
    /// Implemented by listeners registered through IWellSubsetManager.Subscribe.
    /// </summary>
    public interface IWellSubsetManagerCallback
    {
        /// <summary>
        ///     Called when visibility bit need to be set because a new subset is created.
        /// </summary>
        /// <param name="subsetFilePath"></param>
        void SetBoreholeVisibility(string subsetFilePath);

        /// <summary>
        /// Added and updated get the whole subset; deleted gets only the id.
        /// </summary>
        void SubsetAdded(WellSubset addedSubset);
        void SubsetUpdated(WellSubset updatedSubset);
        void SubsetDeleted(int deletedWellSubsetId);
    }
}
