/*
 * Pairs a detected conflict with the resolver chosen for it. IConflictResolverExecutor takes
 * sequences of these.
 */
namespace FENVITEC.IP.Database
{
    public class ResolverSelection
    {
        /// <summary>
        /// Stores both arguments as given, with no null checks; no shown code changes them after
        /// construction.
        /// </summary>
        public ResolverSelection(IConflictDescription conflict, IConflictResolver selectedResolver)
        {
            this.Conflict = conflict;
            this.SelectedResolver = selectedResolver;
        }

        public IConflictDescription Conflict { get; private set; }
        public IConflictResolver SelectedResolver { get; private set; }
    }
}
