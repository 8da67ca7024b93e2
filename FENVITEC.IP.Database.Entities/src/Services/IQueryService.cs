/*
 * Declares a WCF service contract whose only exposed operation returns a test message string.
 */
using FENVITEC.IP.Database.Entities;
using System;
using System.ServiceModel;

namespace FENVITEC.IP.Database.Entities.Services
{
    [ServiceContract]
    public interface IQueryService
    {
        MetaDataQueryResult QueryMetaData<T>(String sql);

        [OperationContract]
        String GetTestMessage();
    }
}
