/*
 * Names a group of entity definitions within a model. Callers can list the entities, list their
 * identities, or fetch one by name.
 */
using System;

namespace IxteVio.Metamodel
{
    public interface IEntityGroup : IComparable<IEntityGroup>
    {
        string Name
        {
            get;
        }

        IModel Model
        {
            get;
        }
        IEntityDefinition[] Entities
        {
            get;
        }

        IIdentity[] EntityIdentities
        {
            get;
        }

        IEntityDefinition GetEntity(string name);
    }
}
