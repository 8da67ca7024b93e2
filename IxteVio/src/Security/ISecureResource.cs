/*
 * A keyed resource that lists the credential metadata it uses. Authenticate takes an array of
 * credentials, and CanAuthenticate is a separate flag.
 */
namespace IxteVio.Security
{
    public interface ISecureResource
    {
        string Key { 
            get; 
        }

        ICredentialMetadata[] CredentialMetadata { 
            get;
        }

        bool CanAuthenticate
        {
            get; 
        }

        void Authenticate(
            ICredential[] credentials);
    }
}
