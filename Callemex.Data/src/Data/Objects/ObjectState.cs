using System;

namespace Callemex.Data.Objects
{
    /// <summary>
    /// Flags with powers of two, so states combine, for example Added | Modified = 6.
    /// </summary>
    [Flags]
    public enum ObjectState
    {
        Unchanged = 1,
        Added = 2,
        Modified = 4,
        Deleted = 8,

        /// <summary>
        /// No state at all: the entity is in no context.
        /// </summary>
        Detached = 0,
    };
}
