using System;
using System.Collections.Generic;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// Provides a list of Types supported by a well diagram persistor.
    /// </summary>
    public interface IWellDiagramPersistorTypeProvider
    {
        /// <summary>
        /// Gets the supported types for a well diagram persistor.
        /// </summary>
        /// <returns>
        /// A list of supported Types.
        /// </returns>
        IEnumerable<Type> GetPersistedTypes();
    }
}
