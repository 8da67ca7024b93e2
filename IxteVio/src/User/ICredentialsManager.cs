/*
 * Stores credentials for one owning principal. Credentials are kept as dictionaries from metadata
 * to credential, read and removed per secure resource, and saved as a whole dictionary.
 */
using System.Collections.Generic;

using IxteVio.Security;

namespace IxteVio.User
{
    public interface ICredentialsManager
    {
        IGalriniaPrincipal Owner
        {
            get;
        }

        IDictionary<ICredentialMetadata, ICredential> GetCredentials(
                    ISecureResource secureResource);

        void RemoveCredentials(ISecureResource secureResource);

        void SaveCredentials(
            IDictionary<ICredentialMetadata, ICredential> credentials);
    }
}
