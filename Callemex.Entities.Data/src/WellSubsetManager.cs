/*
 * Reads and edits well subset definitions kept as streams inside a compound working-set file,
 * through a TKSWorkingSet built from the author directory. The subset list comes from an index
 * stream; a name is matched case-insensitively to a static or dynamic query id, and that id is
 * mapped to a stream holding a well script (static) or a SQL statement (dynamic). Each read opens
 * its own CompoundFileAccess and holds the working set's _lock while the stream is open and read.
 * Lock and Unlock let internal callers hold that same lock across several calls, and saving or
 * updating hands the writes to TKSWorkingSet.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Callemex.Entities;
using Callemex.Entities.Files;
using Callemex.Entities.Files.Properties;
using Callemex.IO;

namespace Callemex
{
    /// <summary>
    /// 当前工程的WellSubset并非Kingdom采用ZA格式的WSD文件，而是自定义的二进制文件。<br/>
    /// 本类提供了Smt当前对WellSubset的牵引Api。
    /// </summary>
    [Obsolete("Use GARRALIN.Kingdom.WellQuery.WellSubsetManager")]
    public class WellSubsetManager : IWellSubsetManager
    {
        /// <summary>
        /// Only read by Initialize to get AuthorDirectory; stays null when the internal constructor
        /// is used.
        /// </summary>
        private IProject _project;

        /// <summary>
        /// Shared by every method; its _lock object serialises access to the working-set file.
        /// </summary>
        private TKSWorkingSet _tksWorkingSet;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:WellSubsetManager"/> class.
        /// </summary>
        /// <param name="project">The project.</param>
        public WellSubsetManager(IProject project)
        {
            _project = project;
            Initialize();
        }

        /// <summary>
        /// Skips IProject entirely, taking the author directory directly.
        /// </summary>
        internal WellSubsetManager(string authorDirectory)
        {
            _tksWorkingSet = new TKSWorkingSet(authorDirectory);
        }

        private void Initialize()
        {
            _tksWorkingSet = new TKSWorkingSet(_project.AuthorDirectory);
        }

        #region WellSubste
        /// <summary>
        /// Gets the well stream query stream delegate method.
        /// </summary>
        /// <param name="workingSetFileName">Name of the working set file.</param>
        /// <param name="queryStream">The query stream.</param>
        /// <param name="compoundFile">The compound file.</param>
        /// <returns></returns>
        static Stream WellStreamQueryStreamDelegateMethod(string workingSetFileName, string queryStream, CompoundFileAccess compoundFile)
        {
            // Passed as a delegate so GetSubsetsFromStorageStream can open each per-subset stream
            // of the same compound file while reading the index.
            return compoundFile.GetCompoundFileStream(workingSetFileName, queryStream,true);
        }

        /// <summary>
        /// Gets the subset queries.
        /// </summary>
        /// <returns></returns>
        public Collection<SubsetQuery> GetSubsetQueries()
        {
            // Any failure, such as a missing file or unreadable index, yields an empty collection,
            // so the name lookups below report -1 rather than throwing.
            try
            {
                using (var cf = new CompoundFileAccess())
                {
                    // The lock covers opening and reading the stream, so parallel readers and
                    // holders of Lock do not interleave with it.
                    lock (_tksWorkingSet._lock)
                    {
                        using (Stream indexStream = cf.GetCompoundFileStream(_tksWorkingSet.WorkingSetFileFullName, TKSWorkingSet.WorkingSetIndexStreamName,true))
                        {
                            return _tksWorkingSet.GetSubsetsFromStorageStream(indexStream, WellStreamQueryStreamDelegateMethod);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return new Collection<SubsetQuery>();
            }
        }

        /// <summary>
        /// Gets the well subset script.
        /// </summary>
        /// <param name="queryId">The query id.</param>
        /// <returns></returns>
        internal string GetWellSubsetScript(int queryId)
        {
            // Computed outside the try, so an exception from the name mapping is not converted
            // below.
            string streamName = TKSWorkingSet.GetStreamNameBySubsetID(queryId);
            try
            {
                using (var cf = new CompoundFileAccess())
                {
                    lock (_tksWorkingSet._lock)
                    {
                        using (Stream indexStream = cf.GetCompoundFileStream(_tksWorkingSet.WorkingSetFileFullName, streamName,true))
                        {
                            return TKSWorkingSet.GetWorkingsetScript(indexStream);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any read failure, including a stream that does not exist for an unknown id,
                // surfaces as InvalidOperationException with a resource message.
                throw new InvalidOperationException(Callemex.Entities.Files.Properties.Resources.IncorrectWellSubsetFileFormatOrInvalidId);
            }
        }

        /// <summary>
        /// Gets the well ids from subset name.
        /// </summary>
        /// <param name="wellSubsetName">Name of the well subset.</param>
        /// <returns></returns>
        public Collection<int> GetWellIdsFromSubsetName(string wellSubsetName)
        {
            // Name goes to static id, id to script, and the script to ids found for the T_Well
            // table; an unknown name throws InvalidDataException from GetWellSubsetScript.
            return TKSWorkingSet.GetIDListFromSubsetScript(GetWellSubsetScript(wellSubsetName), "T_Well");
        }

        /// <summary>
        /// Gets the well ids from query id.
        /// </summary>
        /// <param name="queryId">The query id.</param>
        /// <returns></returns>
        public Collection<int> GetWellIdsFromQueryId(int queryId)
        {
            return TKSWorkingSet.GetIDListFromSubsetScript(GetWellSubsetScript(queryId), "T_Well");
        }
        #endregion //WellSubste

        #region Name and Statement of WellSubset

        /// <summary>
        /// 获取Workingset的Script。大小写不敏感。
        /// </summary>
        /// <param name="wellSubsetName">Subset的名称。</param>
        /// <returns></returns>
        internal string GetWellSubsetScript(string wellSubsetName)
        {
            // -1 is the not-found result of the lookup, also returned when the index could not be
            // read.
            var queryId = FindStaticSubsetQueryIdFromName(wellSubsetName);
            if (queryId == -1)
            {
                throw new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Files.Properties.Resources.StaticWellSubsetNotExists, wellSubsetName));
            }

            return GetWellSubsetScript(queryId);
        }

        internal int FindStaticSubsetQueryIdFromName(string wellSubsetName)
        {
            var nID = -1;
            // Only static subsets match, compared ordinal ignoring case; if several match, the
            // first in index order wins. The whole index is reread on every call.
            var pSb = GetSubsetQueries().FirstOrDefault(a => a.QueryType == SubsetQueryType.Static
                                                            && string.Compare(a.Name, wellSubsetName, StringComparison.OrdinalIgnoreCase) == 0);
            if (pSb.IsNotNull())
            {
                nID = pSb.Id;
            }
            return nID;
        }

        internal int FindDynamicSubsetQueryIdFromName(string wellSubsetName)
        {
            var nID = -1;

            // Same lookup as the static one but restricted to dynamic subsets, so a name shared by
            // a static and a dynamic subset resolves differently in each.
            var pSb =
                GetSubsetQueries().FirstOrDefault(a => a.QueryType == SubsetQueryType.Dynamic && string.Compare(a.Name, wellSubsetName, StringComparison.OrdinalIgnoreCase) == 0);
            if (pSb.IsNotNull())
            {
                nID = pSb.Id;
            }
            return nID;
        }

        internal string GetWellSqlStatement(string wellSubsetName)
        {
            var nID = FindDynamicSubsetQueryIdFromName(wellSubsetName);
            if (nID == -1)
            {
                throw new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Files.Properties.Resources.DynamicWellSubsetNotExists, wellSubsetName));
            }
            return GetWellSqlStatement(nID);
        }

        internal string GetWellSqlStatement(int queryId)
        {
            // Unlike the script path, existence is checked first, and a missing stream returns a
            // formatted message string instead of throwing, so callers receive text that is not a
            // SQL statement.
            var folderName = TKSWorkingSet.GetSqlStatementStreamBySubsetID(queryId);
            lock (_tksWorkingSet._lock)
            {

                if (!CompoundFileAccess.DoesStreamExist(_tksWorkingSet.WorkingSetFileFullName, folderName))
                {
                    return string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Files.Properties.Resources.WellSubsetSqlStatementStreamNotExists, folderName);
                }
            }
           
            try
            {
                using (var cf = new CompoundFileAccess())
                {
                    lock (_tksWorkingSet._lock)
                    {
                        using (Stream indexStream = cf.GetCompoundFileStream(_tksWorkingSet.WorkingSetFileFullName, folderName,true))
                        {
                            return TKSWorkingSet.GetSimpleSqlstatement(indexStream);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw new InvalidOperationException(Callemex.Entities.Files.Properties.Resources.IncorrectWellSubsetFileFormatOrInvalidId);
            }
        }
        #endregion //Name and Statement of WellSubset

        /// <summary>
        /// Saves the static subset.
        /// </summary>
        /// <param name="subsetName">Name of the subset.</param>
        /// <param name="wellIds">The well ids.</param>
        /// <returns></returns>
        public SubsetQuery SaveStaticSubset(string subsetName, Collection<int> wellIds)
        {
            // The same 107 is written into the script and returned as VisibilityMask, so the two
            // values must be changed together.
            string query = TKSWorkingSet.ComposeStaticWellScript(wellIds, 107);
            // The id comes from WriteSubset; the returned SubsetQuery is built locally, not reread
            // from the index.
            int subsetid = this._tksWorkingSet.WriteSubset(subsetName, query);
            SubsetQuery queryOut = new SubsetQuery();
            queryOut.Id = subsetid;
            queryOut.Name = subsetName;
            queryOut.QueryType = SubsetQueryType.Static;
            queryOut.VisibilityMask = 107;
            return queryOut;
        }

        /// <summary>
        /// Updates the subset query. update name and VisibilityMask
        /// 
        /// </summary>
        /// <param name="subset">The subset.</param>
        /// <exception cref="System.IO.InvalidDataException">Exception_InvalidId</exception>
    public void UpdateSubsetQuery(SubsetQuery subset)
        {
            // The existing entry must match both Id and QueryType, so a static and a dynamic
            // subset with equal ids are kept apart.
            var querys = GetSubsetQueries();
            var srcQuery = querys.Where(a => a.Id == subset.Id && a.QueryType == subset.QueryType).FirstOrDefault();
            if (srcQuery.IsNull())
            {
                throw new InvalidDataException(Callemex.Properties.Resources.InvalidSubsetId);
            }

            TKSWorkingSet.ValidateSubsetName(subset.Name);
            // The trimmed name is written back into the caller's object, after validation of the
            // untrimmed value.
            subset.Name = subset.Name.Trim();
            // Returns without writing when the name is equal ignoring case and the mask is
            // unchanged, e.g. renaming "Wells A" to "WELLS A" with the same mask saves nothing.
            if (string.Compare(srcQuery.Name, subset.Name, StringComparison.OrdinalIgnoreCase) == 0 && srcQuery.VisibilityMask == subset.VisibilityMask)
            {
                return;
            }
            if (string.Compare(srcQuery.Name, subset.Name, StringComparison.OrdinalIgnoreCase) != 0)
            {
                // The clash check covers every subset, static and dynamic, ignoring case.
                if ( querys.Where(a => string.Compare(a.Name, subset.Name, StringComparison.OrdinalIgnoreCase) == 0).FirstOrDefault().IsNotNull())
                {
                    throw new InvalidDataException(Callemex.Properties.Resources.SubsetNameAlreadyExist);
                }
                // The name is written before the mask, so if the mask update fails the new name
                // has already been stored.
                this._tksWorkingSet.UpdateSubsetName(subset.Id, subset.Name);
            }

            if (srcQuery.VisibilityMask != subset.VisibilityMask)
            {
                this._tksWorkingSet.UpdateSubsetVisibilityMask(subset.Id, subset.VisibilityMask);
            }
        }

        #region Lock
        internal void Lock()
        {
            // Calls must pair with Unlock on the same thread; because Monitor is reentrant, the
            // holder can still call the reading methods here, which take the same lock again.
            Monitor.Enter(this._tksWorkingSet._lock);
        }

        internal void Unlock()
        {
            // Monitor.Exit throws SynchronizationLockException when the calling thread does not
            // hold the lock.
            Monitor.Exit(this._tksWorkingSet._lock);
        }
        #endregion
    }
}
