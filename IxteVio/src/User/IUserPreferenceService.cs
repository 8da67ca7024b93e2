/*
 * Hands out the per-owner managers for sessions, host accounts, credentials and properties;
 * property managers are also chosen by a namespace string.
 */
using IxteVio.Security;

namespace IxteVio.User
{
    public interface IUserPreferenceService
    {
        ISessionManager GetSessionManager(IGalriniaPrincipal owner);

        IHostAccountManager GetHostAccountManager(IGalriniaPrincipal owner);

        ICredentialsManager GetCredentialsManager(IGalriniaPrincipal owner);

        IPropertyManager GetPropertyManager(
                    IGalriniaPrincipal owner, 
                    string nameSpace);
    }
}
