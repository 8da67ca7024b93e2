/*
 * Gives a validatable entity a read-only ObjectChangeTracker.
 */
using System.Data.Objects;

namespace Callemex.Data.Objects
{
    public interface IObjectWithChangeTracker : IEntityValidate
    {
        ObjectChangeTracker ChangeTracker { get; }
    }
}
