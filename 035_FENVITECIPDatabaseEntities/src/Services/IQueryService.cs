using FENVITEC.IP.Database.Entities;
using System;
using System.ServiceModel;

namespace FENVITEC.IP.Database.Entities.Services
{
    [ServiceContract]
    public interface IQueryService
    {
        [OperationContract]
        MetaDataQueryResult QueryMetaData<T>(String sql);

        [OperationContract]
        String GetTestMessage();
    }
}
