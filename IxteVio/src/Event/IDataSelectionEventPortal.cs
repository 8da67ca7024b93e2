/*
 * Declares a user event portal for data selections given as data keys. Handlers subscribe per
 * model and entity types, and senders publish keys with an id and metadata. The same keys can also
 * travel as a Windows Forms IDataObject for drag and drop. That object can be tested, turned back
 * into selection event arguments, or dropped.
 */
using System;
using System.Windows.Forms;
using IxteVio.Data;
using IxteVio.Metamodel;

namespace IxteVio.Event
{
    public interface IDataSelectionEventPortal : IUserEventPortal
    {
        void AddDataSelectionEventHandler(DataSelectionEventHandler h, IModel modelToWatch, IEntityDefinition[] entityTypesToWatch);
        void SendDataSelectionEvent(String senderId, String metadata, IDataKey[] keys);
        void RemoveEventHandler(DataSelectionEventHandler l);
        IDataObject CreateDragDropData(String senderId, String metadata, IDataKey[] keys);
        DataSelectionEventArgs CreateDataSelection(IDataObject dataObject);
        Boolean IsDataSelection(IDataObject dataObject);
        void DropDataSelection(IDataObject dataObject);
    }
}
