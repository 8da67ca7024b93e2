using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// When there are conflicts, there are usually a number of strategies to resolve them.  This service provides
    /// the client application with the ability to select a strategy that it deems suitable.
    /// </summary>
    public interface IConflictResolverSelectorService
    {
        /// <summary>
        /// Presents a view which allows the user to choose resolvers to deal with the passed conflicts. If the user OKs, the resolvers are
        /// run.  The method is synchronous to force the user to make a decision promptly.
        /// </summary>
        /// <param name="conflicts">The outstanding conflicts that have been detected.</param>
        /// <param name="wellAssistant">Helps the resolver perform checks on well conditions.</param>
        /// <returns>User selection from <see cref="IConflictResolverSelectorService.SelectAndExecuteResolvers"/></returns>
        TransactionResult SelectAndExecuteResolvers(IEnumerable<IConflictDescription> conflicts, IWellConflictResolverAssistant wellAssistant);
    }
}
