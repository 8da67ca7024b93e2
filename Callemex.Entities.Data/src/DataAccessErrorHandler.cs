using System;
using System.Collections.Generic;
using Callemex.Entities;

namespace Callemex
{
    /// <summary>
    /// Default implementation of error handler interface for Data Acess
    /// </summary>
    /// <remarks>
    /// 异常不再被隐藏了，而是重新抛出。
    /// </remarks>
    public class DataAccessErrorHandler : IDataAccessErrorHandler
    {
        /// <summary>
        /// Defaults to true, so data-access errors are rethrown unless a caller turns this off.
        /// </summary>
        private bool _throwException = true;

        /// <summary>
        /// Gets or sets a value indicating whether [throw exception].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [throw exception]; otherwise, <c>false</c>.
        /// </value>
        public bool ThrowException
        {
            get
            {
                return _throwException;
            }
            set
            {
                _throwException = value;
            }
        }

        /// <summary>
        /// Gets and sets the duplicate natural key selector.
        /// </summary>
        /// <value>
        /// The _duplicate natural key selector.
        /// </value>
        public Func<IEnumerable<CallemexEntity>, CallemexEntity> DuplicateNaturalKeySelector
        {
            // Given several entities that share a natural key, picks the one to keep; it is unset
            // until a caller assigns it.
            get;set;
        }      
    }
}
