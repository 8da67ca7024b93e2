using System;
using System.Collections.Generic;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.ServiceModel.Dto;

namespace Callemex
{
    /// <summary>
    /// Private implementation of KingdomContext.  This is only internally accessible from the Kingdom Common Services framework.
    /// </summary>
    internal interface IKingdomInternal : IKingdom
    {
        /// <summary>
        /// Gets or sets the existing KingdomContext that is used by all concrete implementations of KingdomContext.
        /// </summary>
        KingdomContextWrapped Context { get; set; }

        /// <summary>
        /// Prepares the instance with the project.
        /// </summary>
        void PreprocessWithProject();

        /// <summary>
        /// Checks to make sure the audit columns are valid.
        /// </summary>
        void CheckAudit();

        /// <summary>
        /// Deletes the dependencies.
        /// </summary>
        void DeleteDependencies();

        /// <summary>
        ///Duplicates the natural key selector.
        /// </summary>
        /// <value>The duplicate natural key selector.</value>
        Func<IEnumerable<CallemexEntity>, CallemexEntity> DuplicateNaturalKeySelector { get; set; }

        IEnumerable<RasterLogAlias> GetAuthorAliases(IEnumerable<int> ids);
    }
}
