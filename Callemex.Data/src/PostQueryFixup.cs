using System;
using System.Collections.Generic;
using System.Reflection;
namespace Callemex
{
    /// <summary>
    /// Tracks info used for fixing up data after retrieving the data from the server.
    /// </summary>
    /// 
    internal class PostQueryFixup
    {
        /// <summary>
        /// A no-op default, so BaseAction can always be invoked even when no fix-up is configured.
        /// </summary>
        internal Action<object> DefualtAction = o => { };
        public PostQueryFixup()
        {
            // Created here and exposed with a private setter, so callers add entries to this one
            // dictionary and never replace it.
            PropertyInfoToFixUp = new Dictionary<PropertyInfo, Action<object>>();
            BaseAction = DefualtAction;

        }

        /// <summary>
        /// Gets or sets the base action used to obtain the results
        /// </summary>
        public Action<object> BaseAction { get; set; }

        /// <summary>
        /// Gets a dictionary of <see cref="PropertyInfo"/> objects that need to be process to 'fix-up'
        /// </summary>
        /// <remarks>The <see cref="Action{T}"/> is used to process the PropertyInfo after the data is returned from the server.</remarks>
        public Dictionary<PropertyInfo, Action<object>> PropertyInfoToFixUp { get; private set; }
    }
}
