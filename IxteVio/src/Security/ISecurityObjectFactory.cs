/*
 * Creates a credential from metadata and a value, and a user account from a domain and an account
 * name.
 */
namespace IxteVio.Security
{
    public interface ISecurityObjectFactory
    {
        ICredential CreateCredential(ICredentialMetadata metadata, string credentialValue);

        IUserAccount CreateUserAccount(IUserAccountDomain domain, string accountName);
    }
}
