using System;
using System.Collections.Generic;
using Callemex.Entities;

namespace Callemex
{
    /// <summary>
    /// How data access handles errors at run time: whether it throws, and which of several
    /// entities with one natural key it keeps.
    /// </summary>
    public interface IDataAccessErrorHandler
    {
        bool ThrowException { get; set; }

        Func<IEnumerable<CallemexEntity>, CallemexEntity> DuplicateNaturalKeySelector { get; set; }
    }
}
