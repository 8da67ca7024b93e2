/*
 * DetectConflicts takes the slot file header, the queue of pending operations, a slot mapper,
 * database access and info providers, rule exclusions and a resolver assistant, and yields
 * conflict descriptions. ShouldConflictsBeDetected is a separate check that a caller can make
 * first.
 */
using System.Collections.Generic;
using FENVITEC.IP.Database.FileBased;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Each conflict carries one of these actions, from hiding it in the log up to Fatal.
    /// </summary>
    public enum ResolverAction { HideFromLog, HideFromUser, InformUser, InputRequired, Fatal }

    public interface IWellConflictDetector
    {
        bool ShouldConflictsBeDetected();

        IEnumerable<IConflictDescription> DetectConflicts(IDictionary<int, ISlot> header,
                                                          IEnumerable<IOperation> queue,
                                                          ISlotMappingManager mapper,
                                                          IDatabaseAccess databaseAccess,
                                                          IDatabaseInfoProvider databaseInfoProvider,
                                                          IEnumerable<IWellConflictRuleExclusion> ruleExclusions,
                                                          IWellConflictResolverAssistant wellAssistant);
    }

    /// <summary>
    /// Excludes one entity from one conflict rule; the entity ID and type come from the
    /// save-optimisation exclusion it extends.
    /// </summary>
    public interface IWellConflictRuleExclusion : IWellSaveOptimisationExclusion
    {
        ConflictRuleType RuleType { get; }
    }

    public interface IWellSaveOptimisationExclusion
    {
        int EntityId { get; }
        EntityType EntityType { get; set; }
    }
}
