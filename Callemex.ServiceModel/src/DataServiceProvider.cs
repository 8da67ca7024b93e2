/*
 * Builds named pipe client channels to the data services hosted in the current process, one
 * channel per contract, and keeps a shared instance made by the static initializer.
 */
using System.Diagnostics;
using Callemex.ServiceModel.Contracts.Service;

namespace Callemex.ServiceModel
{
    public class DataServiceProvider
    {
        private static DataServiceProvider _singletonInstance = new DataServiceProvider();

        public DataServiceProvider()
        {
            DataService = GetSingleChannel<IDataService>();
            MicroSeismicDataService = GetSingleChannel<IMicroSeismicDataService>();
        }

        static T GetSingleChannel<T>() where T : class
        {
            return NamedPipeServiceHost.GetSingleChannel<T>(Process.GetCurrentProcess().Id, typeof(T));
        }

        public IDataService DataService { get; set; }

        public IMicroSeismicDataService MicroSeismicDataService { get; set; }

        public static DataServiceProvider SingletonInstance
        {
            get { return _singletonInstance; }
        }
    }
}
