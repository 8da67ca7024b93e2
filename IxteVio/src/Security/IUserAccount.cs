/*
 * A named account within a user account domain; as a secure resource, it takes credentials through
 * Authenticate.
 */
using System;

using IxteVio.Security;

namespace IxteVio.Security
{
    public interface IUserAccount : ISecureResource
    {
        IUserAccountDomain AccountDomain
        {
            get; 
        }

        String AccountName
        {
            get;
        }
    }
}
