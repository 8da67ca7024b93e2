using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.ServiceModel.Dispatcher;
using System.Xml.XPath;
using System.CodeDom.Compiler;
using System.Net.Security;
using System.Runtime.Serialization.Json;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Reflection.Emit;

namespace Callemex.ServiceModel
{
    /// <summary>
    /// ServiceHost Specialized for WsHttpBindings Hosting.
    ///
    /// Servicable Address:
    ///    GetSingleChannel&lt;THostType&gt;(processId, serviceName)
    ///    http://localhost/Tks9016/WcfHostingTestBase/ws
    ///                     ~~~~
    ///                  "Tks" + ProsessId
    /// </summary>
    public class WSHttpServiceHost : ServiceHost
    {
        /// <summary>
        /// Supplies the name segment of FullServiceAddress. It holds the type's simple name, or the
        /// explicit name passed to the three-argument singleton constructor.
        /// </summary>
        internal string	_serviceName;

        public WSHttpServiceHost(int processId, Type serviceType, int port = 0) : base(serviceType, new Uri(GetFullServiceAddress(processId, serviceType, port)))
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }
            this.ProcessId = processId;
            _serviceName   = serviceType.Name;
            this.Port      = port;
        }

        public WSHttpServiceHost(object singletonInstance, int processId, int port = 0) : base(singletonInstance, new Uri(GetFullServiceAddress(processId, singletonInstance.GetType(), port)))
        {
            if (singletonInstance == null)
            {
                throw new ArgumentNullException("singletonInstance");
            }
            ProcessId    = processId;
            _serviceName = singletonInstance.GetType().Name;
            this.Port    = port;
        }

        /// <summary>
        /// The base address still uses the instance's type name, while _serviceName takes the given
        /// serviceName. FullServiceAddress, and the endpoints added through the timeout overloads,
        /// therefore use serviceName, which can differ from the base address.
        /// </summary>
        public WSHttpServiceHost(object singletonInstance, int processId, string serviceName, int port = 0) : base(singletonInstance, new Uri(GetFullServiceAddress(processId, singletonInstance.GetType(), port)))
        {
            if (singletonInstance == null)
            {
                throw new ArgumentNullException("singletonInstance");
            }
            ProcessId = processId;
            _serviceName = serviceName;
            this.Port = port;
        }

        public WSHttpServiceHost(Type serviceType) : base(serviceType, new Uri(GetFullServiceAddress(0, serviceType)))
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }
            _serviceName = serviceType.Name;
        }

        public int ProcessId { get; private set; }
        public int Port { get; private set; }

        public string FullServiceAddress
        {
            get { return GetFullServiceAddress(ProcessId, _serviceName, Port); }
        }

        internal static string GetFullServiceAddress(int processId, Type serviceType, int port = 0)
        {
            return GetFullServiceAddress(processId, serviceType.Name, port);
        }

        internal static string GetFullServiceAddress(int processId, string serviceName, int port = 0)
        {
            return MakeServiceAddress(MakeRelativeAddress(processId, serviceName), port);
        }

        internal static string MakeRelativeAddress(int processId, string serviceName)
        {
            // The invariant culture keeps the digits plain in every locale. For example, processId
            // 9016 and service Calc give "Tks9016/Calc".
            return "Tks" + processId.ToString(System.Globalization.CultureInfo.InvariantCulture) + "/" + serviceName;
        }

        internal static string MakeServiceAddress(string relativeAddress, int port = 0)
        {
            return "http://localhost" + (port != 0 ? ":" + port : "") + "/" + relativeAddress + "/ws";
        }

        public ServiceEndpoint AddServiceEndpoint(Type implementedContract)
        {
            // This 72-hour default matches the timeout the static client factories use.
            TimeSpan timeout = new TimeSpan(72, 0, 0);
            return AddServiceEndpoint(implementedContract, timeout);
        }

        /// <summary>
        /// The relative address is resolved against the host's base address, and both send and
        /// receive timeouts are TimeSpan.MaxValue.
        /// </summary>
        public ServiceEndpoint AddServiceEndpoint(Type implementedContract, string relativeAddress)
        {
            var binding = GetWSHttpBinding(TimeSpan.MaxValue);
            return AddServiceEndpoint(implementedContract, binding, relativeAddress);
        }

        public ServiceEndpoint AddServiceEndpoint(Type implementedContract, int seconds)
        {
            // The value is read as whole seconds, so 30 gives a 30-second send and receive
            // timeout.
            TimeSpan timeout = new TimeSpan(0, 0, seconds);
            return AddServiceEndpoint(implementedContract, timeout);
        }

        internal ServiceEndpoint AddServiceEndpoint(Type implementedContract, TimeSpan timeout)
        {
            var binding = GetWSHttpBinding(timeout);

            // The endpoint is added at the absolute FullServiceAddress rather than a relative one.
            return AddServiceEndpoint(implementedContract, binding, FullServiceAddress);
        }

        public ServiceEndpoint AddMexServiceEndpoint()
        {
            // WCF needs a ServiceMetadataBehavior before an IMetadataExchange endpoint can serve
            // metadata, so one is added only if none exists, which avoids a duplicate.
            ServiceMetadataBehavior metadataBehavior = Description.Behaviors.Find<ServiceMetadataBehavior>();
            if (metadataBehavior == null)
            {
                metadataBehavior = new ServiceMetadataBehavior();
                Description.Behaviors.Add(metadataBehavior);
            }

            return AddServiceEndpoint(typeof(IMetadataExchange), MetadataExchangeBindings.CreateMexHttpBinding(), "MEX");
        }

        internal static WSHttpBinding GetWSHttpBinding(TimeSpan timeout)
        {
            // SecurityMode.None disables message and transport security, so clients must build
            // their binding the same way, as GetSingleChannelFactory does.
            var binding = new WSHttpBinding(SecurityMode.None);
            binding.ReceiveTimeout = timeout;
            binding.SendTimeout = timeout;
            // These quotas are raised to int.MaxValue so that large messages and arrays are not
            // rejected by the binding's default limits.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            return binding;
        }

        /// <summary>
        /// The relative address is combined with the default port 0, so this reaches only services
        /// hosted without an explicit port.
        /// </summary>
        public static T GetSingleChannel<T>(string relativeAddress) where T : class
        {
            return GetSingleChannelFactory<T>(relativeAddress).CreateChannel();
        }

        /// <summary>
        /// Only the member's Name is used, so a Type works here, and the port is always the default
        /// 0.
        /// </summary>
        public static T GetSingleChannel<T>(int processId, MemberInfo serviceType) where T : class
        {
            if (serviceType == null)
                throw new ArgumentNullException("serviceType");

            return GetSingleChannel<T>(processId, serviceType.Name);
        }

        public static T GetSingleChannel<T>(int processId, string serviceName, int port = 0) where T : class
        {
            return GetSingleChannelFactory<T>(processId, serviceName, port).CreateChannel();
        }

        internal  static ChannelFactory<T> GetSingleChannelFactory<T>(int processId, string serviceName, int port = 0) where T : class
        {
            return GetSingleChannelFactory<T>(MakeRelativeAddress(processId, serviceName), port);
        }

        public static ChannelFactory<T> GetSingleChannelFactory<T>(string relativeServiceAddress, int port = 0) where T : class
        {
            string serviceAddress = MakeServiceAddress(relativeServiceAddress, port);
            // A new factory is built on every call, using the same binding settings as the host
            // and the 72-hour timeout.
            var factory = new ChannelFactory<T>(GetWSHttpBinding(new TimeSpan(72, 0, 0)), serviceAddress);
            factory.SetMaxItemsInObjectGraph();
            return factory;
        }

        public static void CloseChannel(object channel)
        {
            ServiceHostHelper.CloseChannel(channel);
        }

        public static bool IsConnected(object channel)
        {
            return ServiceHostHelper.IsConnected(channel);
        }
    }
}
