/*
 * Describes an entity type in the metamodel: its name and version, parent entity, owning model,
 * modifier, scope, attributes, keys and relationships. Attributes and relationships each come in
 * an all view and a local view, with name-only arrays for the attributes. IsA tests this entity
 * against another. GetRelationships, GetNaturalRelationship and GetLocalRelationships find
 * relationships toward a given entity, and the last also filters by a RelationshipScope.
 */
using System;
using System.Collections.Generic;

namespace IxteVio.Metamodel
{
    public interface IEntityDefinition : IComparable<IEntityDefinition>
    {
        string Name
        {
            get;
        }

        string DisplayName
        {
            get;
        }

        string Version
        {
            get;
        }

        IEntityDefinition Parent
        {
            get;
        }

        IModel Model
        {
            get;
        }

        EntityModifier Modifier
        {
            get;
        }

        EntityScope Scope
        {
            get;
        }

        string Description
        {
            get;
        }

        IAttributeDefinition[] Attributes
        {
            get;
        }

        /// <summary>
        /// Set apart from Attributes; the two name arrays below give the names of each set as
        /// strings.
        /// </summary>
        IAttributeDefinition[] LocalAttributes
        {
            get;
        }

        string[] AttributeNames
        {
            get;
        }

        string[] LocalAttributeNames
        {
            get;
        }

        /// <summary>
        /// The three key properties line up with the three EntityKeyType values: a single primary
        /// key, and arrays of natural and foreign keys.
        /// </summary>
        IEntityKey PrimaryKey
        {
            get;
        }

        IEntityKey[] NaturalKeys
        {
            get;
        }

        IEntityKey[] ForeignKeys
        {
            get;
        }

        IRelationship[] Relationships
        {
            get;
        }

        IRelationship[] LocalRelationships
        {
            get;
        }

        IDictionary<string, string> Properties
        {
            get;
        }

        Boolean IsA(IEntityDefinition entityDef);

        IRelationship[] GetRelationships(IEntityDefinition targetEntity);

        IRelationship GetNaturalRelationship(IEntityDefinition otherEntity);

        /// <summary>
        /// localScope is a RelationshipScope, where LOCAL_TO_BOTH (3) covers both LOCAL_TO_SOURCE
        /// (1) and LOCAL_TO_TARGET (2).
        /// </summary>
        IRelationship[] GetLocalRelationships(
                    IEntityDefinition targetEntity,
                    RelationshipScope localScope);

        IAttributeDefinition GetAttribute(string name);

        /// <summary>
        /// Returns an array, so one foreign-key attribute can be reported as part of several keys.
        /// </summary>
        IEntityKey[] GetForeignKeys(IAttributeDefinition foreignKeyAttribute);
    }
}
