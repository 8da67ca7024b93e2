using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery
{
    /// <summary>
    /// Owns the subset life cycle: save, copy, rename, delete, visibility and change notification
    /// through subscribed callbacks.
    /// </summary>
    public interface IWellSubsetManager
    {
        /// <summary>
        /// Newly created subsets. Still to be saved. no visibility property filled
        /// </summary>
        IEnumerable<WellSubset> NewSubsetsLite { get; }

        /// <summary>
        /// New ad existing ones newly loaded from disk. Visibility property filled
        /// </summary>
        IEnumerable<WellSubset> AllSubsetsLite { get; }

        /// <summary>
        /// All subsets. Static and Dynamic fully loaded. Spatial with only geometry dat used for the map.
        /// </summary>
        IEnumerable<WellSubset> Subsets { get; }

        /// <summary>
        /// Subsets of type static.
        /// </summary>
        IEnumerable<WellSubset> StaticSubsets { get; }

        /// <summary>
        /// Subsets of type dynamic
        /// </summary>
        IEnumerable<WellSubset> DynamicSubsets { get; }

        /// <summary>
        /// Subsets of type legacy.
        /// </summary>
        IEnumerable<WellSubset> LegacySubsets { get; }

        /// <summary>
        /// Spatial subsets are kept apart from the other kinds and hold map geometry.
        /// </summary>
        IEnumerable<SpatialSubset> SpatialSubsets { get; }

        /// <summary>
        /// Saves a subset to disk. Subset name is free form. Returns a reference to a new subset.
        /// </summary>
        WellSubset SaveAs(WellSubset wellSubset);

        /// <summary>
        /// Copy the query admin subset to the author
        /// </summary>
        /// <param name="wellSubsetIdToBeCopied"></param>
        /// <param name="subsetToBeCreated"></param>
        void AuthorCopy(int wellSubsetIdToBeCopied, WellSubset subsetToBeCreated, Dictionary<string, string> subsetRenameMapping);

        /// <summary>
        /// Fills allSubQueryNames from queryNames for the given author, so the caller must pass
        /// lists it owns.
        /// </summary>
        void GetAllSubQueryNames(List<string> queryNames, int authorId, List<string> allSubQueryNames);

        /// <summary>
        /// This is replacement for SaveAs(). Currently for colationary subsets. Might be used for intersection and
        /// complement in the future
        /// </summary>
        bool CanSaveAs(WellSubset wellSubset);

        /// <summary>
        /// The name overload resolves the subset first. The result for an unknown name depends on
        /// the implementation.
        /// </summary>
        IEnumerable<int> GetBoreholeIds(string subsetName);

        IEnumerable<int> GetBoreholeIds(WellSubset wellSubset);

        WellSubset Get(string subsetName);
        WellSubset GetSubset(int wellSubsetId);
        /// <summary>
        /// This overload takes a file path, not a name, although both are strings.
        /// </summary>
        WellSubset GetSubset(string wellSubsetFilePath);

        IEnumerable<WellSubset> Get(int subsetAuthorId);

        bool SubsetExists(string subsetName);

        bool SubsetExists(int wellSubsetId);

        /// <summary>
        /// Subscribers are told through IWellSubsetManagerCallback.SubsetDeleted with the id.
        /// </summary>
        void Delete(int deletedWellSubsetId);

        void Rename(int wellSubsetId, string newName);

        /// <summary>
        ///  Setting the subset borehole visibility to represent the current query results
        /// </summary>
        /// <param name="wellSubset"></param>
        void SetBoreholeVisibility(WellSubset wellSubset);

        void SetSubsetVisibility(int wellSubsetId, int visibilityMask);
        void SetSubsetsVisibility(Dictionary<int, int> subsetIdsAndVisibilities);

        /// <summary>
        /// Callbacks stay registered until Unsubscribe is called, so a subscriber that is never
        /// removed is kept alive.
        /// </summary>
        void Subscribe(IWellSubsetManagerCallback wellSubsetManagerCallback);

        void Unsubscribe(IWellSubsetManagerCallback wellSubsetManagerCallback);

        /// <summary>
        /// saves a spatial subset XML.
        /// throws SecurityException when author has no privilage to save the subset if they have read only rights query subset manager.
        /// </summary>
        /// <param name="queryName"></param>
        /// <param name="toString"></param>
        void SaveSpatialSubset(string queryName, string toString);

        /// <summary>
        /// Prepares query subsets so they are ready to set visibinility in the borehole table after a query.
        /// Public subsets will have a file time used when setting the visibility so the borehole wont be stale.
        /// </summary>
        IEnumerable<WellSubset> Wireup(IEnumerable<WellSubset> wellSubsets);
    }
}
