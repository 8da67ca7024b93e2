/*
 * Pairs a user account with a System.Net host entry.
 */
using System.Net;
using IxteVio.Security;

namespace IxteVio.User
{
    public interface IHostAccount
    {
        IUserAccount Account
        {
            get;
        }

        IPHostEntry Host
        {
            get;
        }
    }
}
