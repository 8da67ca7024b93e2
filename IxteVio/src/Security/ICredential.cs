/*
 * A credential value paired with the metadata that names the credential and its secure resource.
 */
namespace IxteVio.Security
{
    public interface ICredential
    {
        ICredentialMetadata Metadata
        {
            get;
        }

        string Value
        {
            get;
        }
    }
}
