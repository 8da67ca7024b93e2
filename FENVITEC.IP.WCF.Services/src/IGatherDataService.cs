/*
 * Declares the WCF service contract for gathering data into a connection, deleting a file by path
 * and returning a fixed liveness string.
 */
using FENVITEC.IP.Database.Entities;
using System.Collections.Generic;
using System.ServiceModel;

namespace FENVITEC.IP.WCF.Services
{
    [ServiceContract]
    public interface IGatherDataService
    {
        [OperationContract]
        bool GatherData(MetadataConnectionSettings connectionSettings, List<string> sources);

        [OperationContract]
        void ClearData(string targetPath);

        [OperationContract]
        string GetString();
    }
}
