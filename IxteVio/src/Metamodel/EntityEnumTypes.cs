/*
 * Declares ushort-backed enums for key type, entity modifier and entity scope, each numbered from
 * 0 in declaration order.
 */
namespace IxteVio.Metamodel
{
    /// <summary>
    /// Matches the PrimaryKey, NaturalKeys and ForeignKeys properties of IEntityDefinition.
    /// </summary>
    public enum EntityKeyType : ushort
    {
        PRIMARY = 0,
        NATURAL,
        FOREIGN
    }

    public enum EntityModifier : ushort
    {
        ABSTRACT = 0,
        FINAL,
        INSTANTIABLE
    }

    public enum EntityScope : ushort
    {
        DATA = 0,
        META,
        REFERENCE
    }
}
