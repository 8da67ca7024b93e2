/*
 * Keeps host account choices for one owning principal. A host account pairs a user account with a
 * host and is built with CreateHostAccount. Defaults are kept per HostOperatingSystem and
 * preferences per data source definition, each with a matching get and save method.
 * GetHostAccountPreferences returns all the preferences as one dictionary.
 */
using System.Collections.Generic;
using System.Net;
using IxteVio.Data;
using IxteVio.Security;

namespace IxteVio.User
{
    public interface IHostAccountManager
    {
        IGalriniaPrincipal Owner
        {
            get;
        }

        IHostAccount CreateHostAccount(
                        IUserAccount userAccount, 
                        IPHostEntry host);

        IHostAccount GetDefaultHostAccount(HostOperatingSystem operatingSystem);

        IHostAccount GetPreferredHostAccount(
                        IDataSourceDefinition dataSourceDefinition);

        IDictionary<IDataSourceDefinition, IHostAccount> GetHostAccountPreferences();

        void SaveDefaultHostAccount(
                        HostOperatingSystem operatingSystem, 
                        IHostAccount hostAccount);

        void SavePreferredHostAccount(
                        IDataSourceDefinition dataSourceDefinition, 
                        IHostAccount hostAccount);
    }
}
