namespace Callemex.Entities.Files
{
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using Callemex.IO;
    using Callemex.Entities.Files.Properties;

    /// <summary>
    /// The survey subset manager
    /// </summary>
    internal class SurveySubsetManager
    {
        /// <summary>
        /// Represents the folder name for the working set survey subset queries
        /// </summary>
        private const string _surveySubsetStorageName = "Surveys";

        /// <summary>
        /// Represents the TKSWorkingSet object
        /// </summary>
        private TKSWorkingSet _tksWorkingSet;

        /// <summary>
        /// Initializes a new instance of the SurveySubsetManager class.
        /// </summary>
        /// <param name="authorDirectory">The full path location of the author directory</param>
        public SurveySubsetManager(string authorDirectory)
        {
            this._tksWorkingSet = new TKSWorkingSet(authorDirectory);
        }

        /// <summary>
        /// Gets the list of surveys subsets.
        /// </summary>
        /// <returns>A collection of T_Subset entries representing the available subsets</returns>
        public Collection<SubsetQuery> GetSubsetsList()
        {
            try
            {
                using (var compoundFile = new CompoundFileAccess())
                {
                    using (var indexStream = compoundFile.GetSubStream(this._tksWorkingSet.WorkingSetFileFullName, _surveySubsetStorageName, TKSWorkingSet.WorkingSetIndexStreamName))
                    {
                        // Each subset's query stream is opened from the same "Surveys" storage
                        // through the delegate.
                        return this._tksWorkingSet.GetSubsetsFromStorageStream(indexStream, new TKSWorkingSet.QueryStreamDelegate(SurveyStreamQueryStreamDelegateMethod));
                    }
                }
            }
            catch (System.Exception)
            {
                // Any failure, whether the file, storage or stream is missing, is reported as a
                // format error.
                throw new FileFormatException(Resources.IncorrectSurveySubsetFileFormat);
            }
        }

        /// <summary>
        /// Gets the list of survey ids for a subset.
        /// </summary>
        /// <param name="surveySubsetName">Subset name.</param>
        /// <returns>List of survey ids in the subset.</returns>
        public Collection<int> GetSurveyIDsBySubsetName(string surveySubsetName)
        {
            var queries = this.GetSubsetsList();

            // The nullable cast tells a missing name apart from an id of 0; with duplicate names,
            // the first match wins.
            var surveySubsetID = queries.Where(a => a.Name == surveySubsetName).Select(b => (int?)b.Id).FirstOrDefault();

            // Returns null, not an empty collection, when no subset has that name.
            return surveySubsetID == null ? null : this.GetSurveyIDsBySubsetID(surveySubsetID.Value);
        }

        /// <summary>
        /// Gets the list of survey ids for a subset.
        /// </summary>
        /// <param name="surveySubsetID">Subset identifier.</param>
        /// <returns>List of survey ids in the subset.</returns>
        internal Collection<int> GetSurveyIDsBySubsetID(int surveySubsetID)
        {
            try
            {
                using (var compoundFile = new CompoundFileAccess())
                {
                    using (var scriptStream = compoundFile.GetSubStream(this._tksWorkingSet.WorkingSetFileFullName, _surveySubsetStorageName, TKSWorkingSet.GetStreamNameBySubsetID(surveySubsetID)))
                    {
                        var query = TKSWorkingSet.GetWorkingsetScript(scriptStream);
                        // Only the ids listed for the T_Survey table are taken from the subset
                        // script.
                        var result = TKSWorkingSet.GetIDListFromSubsetScript(query, "T_Survey");
                        return result;
                    }
                }
            }
            catch (System.Exception)
            {
                // Any failure, including an unknown subset id, ends up as this single exception.
                throw new System.InvalidOperationException(Resources.IncorrectWellSubsetFileFormatOrInvalidId);
            }
        }

        /// <summary>
        /// Opens a query stream inside the survey subset storage
        /// </summary>
        /// <param name="workingSetFileName">The working set file name</param>
        /// <param name="queryStream">The name of the query stream</param>
        /// <param name="compoundFile">The opened compound file</param>
        /// <returns>The query stream</returns>
        private static Stream SurveyStreamQueryStreamDelegateMethod(string workingSetFileName, string queryStream, CompoundFileAccess compoundFile)
        {
            return compoundFile.GetSubStream(workingSetFileName, _surveySubsetStorageName, queryStream);
        }
    }
}
