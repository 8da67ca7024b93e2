/*
 * A named, versioned model holding entity groups, entities, relationships and a unit catalog. Each
 * collection can be listed whole, listed by name or identity, or searched by name. Relationships
 * can also be filtered by a single entity name or by a source and target pair.
 */
using System;

using IxteVio.Unit;

namespace IxteVio.Metamodel
{
    public interface IModel : IComparable<IModel>
    {
        string Name
        {
            get;
        }

        string Version
        {
            get;
        }

        IEntityGroup[] EntityGroups
        {
            get;
        }

        string[] EntityGroupNames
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

        IRelationship[] Relationships
        {
            get;
        }

        string[] RelationshipNames
        {
            get;
        }

        IUnitCatalog UnitCatalog
        {
            get;
        }

        IEntityGroup GetEntityGroup(string groupName);

        IEntityDefinition GetEntity(string name);

        IRelationship GetRelationship(string name);

        /// <summary>
        /// Takes source and target entity names; the next overload takes a single entity name.
        /// </summary>
        IRelationship[] GetRelationships(
                    string sourceEntityName,
                    string targetEntityName);

        IRelationship[] GetRelationships(string entityName);
    }
}
