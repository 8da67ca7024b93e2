using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery
{
    /// <summary>
    /// Interface, data store for the well query subset
    /// </summary>
    public interface ISubsetDataStore
    {
        /// <summary>
        /// Saves a well subset file to disk.
        /// </summary>
        void Save(WellSubset wellSubset);

        /// <summary>
        /// Subsets are keyed by an int id. Load by name also takes an author id, because names can
        /// repeat across authors.
        /// </summary>
        void Delete(int wellSubsetId);
        WellSubset Rename(int wellSubsetId,string newName);
        WellSubset Load(string subsetName, int authorId);
        IEnumerable<WellSubset> Load();
        IEnumerable<WellSubset> WellSubsetsLite { get;}
        IEnumerable<WellSubset> LoadPublicSubsets();
        IEnumerable<WellSubset> Get(int subsetAuthorId);
        WellSubset GetSubset(int wellSubsetId);
        /// <summary>
        /// The visibility mask is a plain int. Its bits are read by whoever sets borehole
        /// visibility.
        /// </summary>
        void SetSubsetVisibility(int wellSubsetId, int visibilityMask);
        void SetSubsetsVisibility(IDictionary<int, int> subsetIdsAndVisibilities);
        /// <summary>
        /// Maps subset id to visibility mask; the same shape SetSubsetsVisibility accepts.
        /// </summary>
        IDictionary<int, int> GetAllSubsetsIdAndVisibility();
    }
}
