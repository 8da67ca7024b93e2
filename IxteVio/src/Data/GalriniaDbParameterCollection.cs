using System;
using System.Collections.Generic;
using System.Data.Common;

namespace IxteVio.Data
{
    /// <summary>
    /// Class that implements the IxteVio extended .NET DbParameterCollection
    /// for queries. 
    /// </summary>
    public abstract class GalriniaDbParameterCollection : DbParameterCollection
    {
        /// <summary>
        /// This function is used to retrieve the IxteVio extension to .NET
        /// DbParameterCollection for queries.
        /// </summary>
        /// <returns>
        /// The IxteVio extension of DbParameterCollection with its function set
        /// to support queries.
        /// </returns>
        /// <exception cref="GalriniaException">
        /// Thrown if there is a problem getting the IxteVio query parameters
        /// extension to DbParameterCollection.
        /// </exception>
        public abstract IList<GalriniaDbParameter> GalriniaDbParameters { get; }

        /// <summary>
        /// Method overridden from the GalriniaDbParameterCollection class that is used
        /// to add parameters for queries of all supported types.  Should no longer
        /// be called directly by the user.
        /// </summary>
        /// <param name="dbParameterObj">
        /// The parameter to add to the query.
        /// </param>
        /// <returns>
        /// Returns the index into the collection of the parameter that was added.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown if the parameter added is not derived from the GalriniaDbParameter
        /// class.
        /// </exception>
        public override abstract int Add(
                            Object dbParameterObj);

        /// <summary>
        /// Method overridden from the GalriniaDbParameterCollection class that is used
        /// to add default type parameters for queries.  Should no longer be called
        /// directly by the user.
        /// </summary>
        /// <returns>
        /// A default IxteVio query parameter for inclusion in the underlying
        /// DbParameterCollection.
        /// </returns>
        public abstract GalriniaDbParameter Add();

        /// <summary>
        /// Method overridden from the GalriniaDbParameterCollection class that is used
        /// to add parameters for queries of a specific IxteVio type.  Should no
        /// longer be called directly by the user.
        /// </summary>
        /// <param name="galriniaDbType">
        /// Type of IxteVio parameter to add.
        /// </param>
        /// <returns>
        /// A query parameter of a specific IxteVio type for inclusion in the
        /// underlying DbParameterCollection.
        /// </returns>
        /// <exception cref="InvalidGalriniaDbTypeException">
        /// Thrown if the IxteVio query type passed is invalid.
        /// </exception>
        public abstract GalriniaDbParameter Add(
                            GalriniaDbType galriniaDbType);
    }
}
