using System;

namespace IxteVio.Data
{
    /// <summary>
    /// A <i>parameter</i> is a named object that may be used to augment the semantic behavior of an entity.  A parameter's
    /// value is specified via a URI encoded string and its description is a simple string.
    /// </summary>
    public interface IParameter : IComparable
    {
        /// <summary>
        /// Value is URI encoded. Decode it before use and encode it when building a parameter.
        /// </summary>
        string Name { get; }
        string Value { get; }
        string Description { get; }
    }
}
