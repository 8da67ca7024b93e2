/*
 * Describes a named relationship in a model between a source entity and a target entity. It
 * carries a relationship type, a cardinality at each end, an inverse relationship, and the entity
 * key used at each end. Relationships are comparable, and IsAssociative and Natural are Boolean
 * flags. The file also declares the enums for relationship type and scope.
 */
using System;
using System.Collections.Generic;

namespace IxteVio.Metamodel
{
    /// <summary>
    /// The values are backed by ushort and numbered 0 to 2 in declaration order.
    /// </summary>
    public enum RelationshipType : ushort
    {
        ASSOCIATION = 0,
        AGGREGATION,
        COMPOSITION
    }

    /// <summary>
    /// The values act as bit flags: LOCAL_TO_SOURCE is 1, LOCAL_TO_TARGET is 2, and LOCAL_TO_BOTH
    /// is their OR, 3. A test such as (scope &amp; LOCAL_TO_TARGET) != 0 is therefore true for both
    /// LOCAL_TO_TARGET and LOCAL_TO_BOTH.
    /// </summary>
    public enum RelationshipScope
    {
        LOCAL_TO_SOURCE = 1,
        LOCAL_TO_TARGET = 2,
        LOCAL_TO_BOTH = LOCAL_TO_SOURCE | LOCAL_TO_TARGET
    }

    public interface IRelationship : IComparable<IRelationship>
    {
        string Name
        {
            get;
        }

        IModel Model
        {
            get;
        }

        IEntityDefinition SourceEntity
        {
            get;
        }

        IEntityDefinition TargetEntity
        {
            get;
        }

        RelationshipType RelationshipType
        {
            get;
        }

        Cardinality SourceCardinality
        {
            get;
        }

        Cardinality TargetCardinality
        {
            get;
        }

        IRelationship InverseRelationship
        {
            get;
        }

        string Description
        {
            get;
        }

        IEntityKey SourceEntityKey
        {
            get;
        }

        IEntityKey TargetEntityKey
        {
            get;
        }

        Boolean IsAssociative
        {
            get;
        }

        IDictionary<string, string> Properties
        {
            get;
        }

        Boolean Natural
        {
            get;
        }
    }
}
