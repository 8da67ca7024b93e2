namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Interface that defines requirements for file based databases.
    /// </summary>
    /// <remarks>This interface is temporary until we can properly work with <see cref="IWriteConflictResolutionService"/>.</remarks>
    public interface IFileBasedDatabaseAccess
    {
        /// <summary>
        /// Exclusions are added per session and affect only the save of that session's well.
        /// </summary>
        void AddConflictRuleExclusion(IDatabaseSession session, IWellConflictRuleExclusion ruleExclusion);
        void AddSaveOptimisationExclusion(IDatabaseSession session, IWellSaveOptimisationExclusion optimisationExclusion);
    }
}
