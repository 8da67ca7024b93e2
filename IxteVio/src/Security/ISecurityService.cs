/*
 * Entry point to security: it lists account domains, exposes the object factory, and resolves
 * principals and accounts. GetPrincipal has three forms: no arguments, an account with an already
 * authorized principal, and an account with credentials. An administrator principal comes from a
 * password, and IsAdministratorPrincipal tests a given principal.
 */
using System;

namespace IxteVio.Security
{
    public interface ISecurityService
    {
        IUserAccountDomain[] AllDomains {
            get;
        }

        ISecurityObjectFactory SecurityObjectFactory 
        {
            get;
        }

        IGalriniaPrincipal GetPrincipal();

        IUserAccount GetUserAccount();

        IGalriniaPrincipal GetPrincipal(IUserAccount userAccount, 
            IGalriniaPrincipal authorizedPrincipal);      

        IGalriniaPrincipal GetPrincipal(IUserAccount userAccount, 
            ICredential[] credentials);

        IGalriniaPrincipal GetAdministratorPrincipal(string adminPassword);

        bool IsAdministratorPrincipal(
            IGalriniaPrincipal principal);

        IUserAccount[] GetAllUserAccounts(IUserAccountDomain domain);

        IUserAccount GetUserAccount(IUserAccountDomain domain, String userName);

        IUserAccountDomain GetDomain(string domainId);
    }
}
