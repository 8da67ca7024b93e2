/*
 * Extends the .NET IPrincipal with an integer Id, a description, and a primary and a secondary
 * user account.
 */
using System;
using System.Security.Principal;

namespace IxteVio.Security
{
    public interface IGalriniaPrincipal : IPrincipal
    {
        int Id
        {
            get;
        }

        String Description
        {
            get;
        }

        IUserAccount PrimaryAccount 
        {
            get;
        }

        IUserAccount SecondaryAccount
        {
            get;
        }
    }
}
