/*
 * Declares subscription to data change events within a model. A subscription is filtered either by
 * data sources, projects, entity types and change types, or by specific data keys. Handlers are
 * removed with RemoveEventHandler.
 */
using IxteVio.Data;
using IxteVio.Metamodel;

namespace IxteVio.Event
{
    public interface IDataChangeEventPortal : IEventPortal
    {
        void AddDataChangeEventHandler(DataChangeEventHandler h, IModel modelToWatch, IDataSourceDefinition[] dataSourcesToWatch, IProjectDefinition[] projectsToWatch, IEntityDefinition[] entityTypesToWatch, ChangeType[] changeTypes);
        void AddDataChangeEventHandler(DataChangeEventHandler h, IModel modelToWatch, IDataKey[] dataKeysToWatch);
        void RemoveEventHandler(DataChangeEventHandler l);
    }
}
