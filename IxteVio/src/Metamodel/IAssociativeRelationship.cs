/*
 * A relationship that also exposes an associative entity definition, plus a source and a target
 * relationship, on top of everything IRelationship provides.
 */
namespace IxteVio.Metamodel
{
    public interface IAssociativeRelationship : IRelationship
    {
        IRelationship SourceRelationship
        {
            get;
        }

        IRelationship TargetRelationship
        {
            get;
        }

        IEntityDefinition AssociativeEntity
        {
            get;
        }
    }
}
