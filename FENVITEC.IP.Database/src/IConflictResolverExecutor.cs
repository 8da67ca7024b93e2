/*
 * Logs and then executes the chosen resolvers. Each ResolverSelection pairs a conflict with its
 * resolver, and both calls take the same well assistant.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    public interface IConflictResolverExecutor
    {
        void LogResolversBeforeExecution(IEnumerable<ResolverSelection> selectedResolvers, IWellConflictResolverAssistant wellAssistant);

        IEnumerable<string> ExecuteResolvers(IEnumerable<ResolverSelection> selectedResolvers, IWellConflictResolverAssistant wellAssistant);
    }
}
