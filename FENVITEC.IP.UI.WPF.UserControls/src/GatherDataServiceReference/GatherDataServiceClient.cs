using System.ServiceModel;
using FENVITEC.IP.Database.Entities;

namespace FENVITEC.IP.UI.WPF.UserControls.GatherDataServiceReference
{
    /// <summary>The GatherData service's contract, as its clients call it (the service's own is IGatherDataService of FENVITEC.IP.WCF.Services).</summary>
    [ServiceContract(Name = "IGatherDataService", ConfigurationName = "GatherDataServiceReference.IGatherDataService")]
    public interface IGatherDataService
    {
        [OperationContract]
        bool GatherData(MetadataConnectionSettings connectionSettings, string[] sources);

        [OperationContract]
        void ClearData(string targetPath);

        [OperationContract]
        string GetString();
    }

    /// <summary>
    /// Client of the GatherData service, by default at the address where its host program
    /// (FENVITEC.IP.Database.Entities.GatherDataServiceHost) serves it on this machine.
    /// </summary>
    public class GatherDataServiceClient : ClientBase<IGatherDataService>, IGatherDataService
    {
        public const string DefaultAddress = "http://localhost:27361/zenmeza/services/GatherDataService";

        public GatherDataServiceClient()
            : this(new BasicHttpBinding(), new EndpointAddress(DefaultAddress))
        {
        }

        public GatherDataServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public bool GatherData(MetadataConnectionSettings connectionSettings, string[] sources)
        {
            return Channel.GatherData(connectionSettings, sources);
        }

        public void ClearData(string targetPath)
        {
            Channel.ClearData(targetPath);
        }

        public string GetString()
        {
            return Channel.GetString();
        }
    }
}
