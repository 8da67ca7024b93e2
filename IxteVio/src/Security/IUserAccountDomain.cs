/*
 * A domain of user accounts with an id, name, description and type string. It is itself a secure
 * resource and exposes a CanCreateUserAccount flag.
 */
using System;

namespace IxteVio.Security
{
    public interface IUserAccountDomain : ISecureResource
    {
        string Id
        {
            get;
        }

        string Name
        {
            get;
        }

        string Description
        {
            get;
        }

        string Type
        {
            get;
        }

        bool CanCreateUserAccount
        {
            get; 
        }
    }
}
