using IxteVio.Metamodel;

namespace IxteVio.Data
{
    /// <summary>
    /// Describes what one data source type can do per entity and attribute. Callers check it before
    /// insert, update, delete or select.
    /// </summary>
    public interface IDataSourceCapabilities
    {
        IDataSourceTypeDefinition DataSourceType
        {
            get;
        }

        /// <summary>
        /// Entity-level description. The overload below describes one attribute of that entity.
        /// </summary>
        string GetDescription(IEntityDefinition entity);

        string GetDescription(IEntityDefinition entity, IAttributeDefinition attribute);

        IModel[] GetModels();

        IDataSize GetAttributeDataSize(IEntityDefinition entity, IAttributeDefinition attribute);

        /// <summary>
        /// The select, insert and update lists can differ for the same entity, so each operation is
        /// checked separately.
        /// </summary>
        IAttributeDefinition[] GetSelectableAttributes(IEntityDefinition entity);

        /// <summary>
        /// An Array of Mapped Attributes that are dependent on the specified Attribute.
        /// </summary>
        /// <param name="entity">The Entity that contains the specified attribute.</param>
        /// <param name="attribute">The Attribute for which dependent attributes are sought.</param>
        /// <returns>An Array of dependent attributes (or empty array if there are no dependent attributes).</returns>
        IAttributeDefinition[] GetDependentAttributes(IEntityDefinition entity, IAttributeDefinition attribute);

        IAttributeDefinition[] GetInsertableAttributes(IEntityDefinition entity);

        /// <summary>
        /// Attributes with no value on insert must be filled before insert.
        /// </summary>
        IAttributeDefinition[] GetRequiredForInsertAttributes(IEntityDefinition entity);

        /// <summary>
        /// Entities that must exist before this one can be inserted.
        /// </summary>
        IEntityDefinition[] GetRequiredForInsertEntities(IEntityDefinition entity);

        /// <summary>
        /// Entities that affect deleting this one. CanCascadeDelete tells whether they are removed
        /// along with it.
        /// </summary>
        IEntityDefinition[] GetRequiredForDeleteEntities(IEntityDefinition entity);

        bool CanCascadeDelete(IEntityDefinition entity);

        IAttributeDefinition[] GetUpdatableAttributes(IEntityDefinition entity);

        bool IsInsertSupported(IEntityDefinition entity);

        bool IsSelectSupported(IEntityDefinition entity);

        bool IsUpdateSupported(IEntityDefinition entity);

        bool IsDeleteSupported(IEntityDefinition entity);
        
        
        /// <summary>
        /// Computed attributes are derived by the source, so writes to them are not expected.
        /// </summary>
        bool IsComputed(IEntityDefinition entity, IAttributeDefinition attribute);

        bool IsInsertable(IEntityDefinition entity, IAttributeDefinition attribute);

        bool IsRequiredForInsert(IEntityDefinition entity, IAttributeDefinition attribute);

        bool IsUpdatable(IEntityDefinition entity, IAttributeDefinition attribute);

        /// <summary>
        /// Returns the data's allowable values (or null if there are no allowable values) for the
        /// specified attribute.
        /// </summary>
        /// <param name="entity">The entity for which allowable values are sought.</param>
        /// <param name="attribute">The attribute for which allowable values are sought.</param>
        /// <returns>An array of allowable values</returns>
        GalriniaDbDataReader GetAllowableValues(IEntityDefinition entity, IAttributeDefinition attribute);

        /// <summary>
        /// Returns whether an attribute is read-only, write-once, or changeable.
        /// </summary>
        /// <param name="entity">The entity in question.</param>
        /// <param name="attribute">The attribute in question.</param>
        /// <returns>The changeability of the attribute.</returns>
        Changeability GetChangeability(IEntityDefinition entity, IAttributeDefinition attribute);

        /// <summary>
        /// Mapped means the source model element has a representation in this data source type.
        /// </summary>
        bool IsMapped(IModel model);

        bool IsMapped(IEntityDefinition entity);

        bool IsMapped(IEntityDefinition entity, IAttributeDefinition attribute);

        IEntityDefinition[] GetEntities(IModel model);

        bool IsNullable(IEntityDefinition entity, IAttributeDefinition attribute);

        /// <summary>
        /// Alternate keys that identify a record besides the DataKey attributes.
        /// </summary>
        IEntityKey[] GetNaturalKeys(IEntityDefinition entity);

        /// <summary>
        /// Translates a model relationship into the form this data source maps it to.
        /// </summary>
        IRelationship GetMappedRelationship(IRelationship relationship);
    }
}
