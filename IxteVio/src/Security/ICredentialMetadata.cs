using System;

namespace IxteVio.Security
{
    /// <summary>
    /// Describes a credential that a secure resource asks for.
    /// </summary>
    public interface ICredentialMetadata
    {
        string Name 
        {
            get;
        }

        string Description
        {
            get;
        }

        string DefaultValue
        {
            get;
        }

        ISecureResource Resource
        {
            get;
        }

        //Is this credential required to authenticate the secure resource.
        Boolean IsRequired
        {
            get;
        }

        //Does the client application need to apply some encryption mechanism, e.g. encode as opposed to encrypt, 
        Boolean NeedsEncryption
        {
            get;
        }
    }
}
