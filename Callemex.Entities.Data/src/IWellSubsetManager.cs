using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using Callemex.Data;
using Callemex.Entities.Data;
using Callemex.Entities.Files;

namespace Callemex
{
    /// <summary>
    /// This class was deprecated in 16.0.21.0 and will be removed in a later release.  Use the class in
    /// Callemex.Entities.WellQuery.  This is being removed from code base after the vendor SDK 3.8 release.
    /// </summary>
    [Obsolete("Use GARRALIN.Kingdom.WellQuery.IWellSubsetManager")]
    public interface IWellSubsetManager
    {
        /// <summary>
        /// Gets the subset queries.
        /// </summary>
        /// <remarks>2015.10.20: This now gets subsets in the order that they should be shown in the UI.  Also, it adds conditions that
        ///  are not stored in the subset manager.</remarks>
        Collection<SubsetQuery> GetSubsetQueries();

        /// <summary>
        /// Gets the ids of the wells in the named well subset.
        /// </summary>
        Collection<int> GetWellIdsFromSubsetName(string wellSubsetName);

        /// <summary>
        /// Saves a fixed list of well ids under the given name and returns the resulting subset
        /// query. The membership of a static subset does not follow later changes to the well data.
        /// </summary>
        SubsetQuery SaveStaticSubset(string subsetName, Collection<int> wellIds);

        /// <summary>
        /// Stores changes to an existing subset query.
        /// </summary>
        void UpdateSubsetQuery(SubsetQuery subset);

        /// <summary>
        /// Gets the ids of the wells selected by the subset query with the given id. This is the
        /// id-based counterpart of GetWellIdsFromSubsetName.
        /// </summary>
        Collection<int> GetWellIdsFromQueryId(int queryId);
    }
}
