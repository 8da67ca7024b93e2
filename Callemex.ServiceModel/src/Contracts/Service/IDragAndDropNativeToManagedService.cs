/*
 * Request-reply contract for dropping items of one CallemexListItemType: by integer identifiers,
 * by DataIdentifier keys, or as a folder. GetApplicationMainWindowHandle returns a native-sized
 * integer, and a window handle is meaningful only on the same machine.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System.Collections.ObjectModel;
using System.ServiceModel;
using Callemex.Collections;
using Callemex.ServiceModel.Services;

[ServiceContract]
public interface IDragAndDropNativeToManagedService
{
    [OperationContract]
    void Drop(CallemexListItemType objectType, Collection<int> identifiers);

    [OperationContract]
    void DropFolder(CallemexListItemType objectType);

    [OperationContract]
    void DropByNaturalKeys(CallemexListItemType objectType, Collection<DataIdentifier> dataIdentifiers);

    [OperationContract]
    nint GetApplicationMainWindowHandle();
}
