using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Globalization;

namespace Callemex.ServiceModel
{
    /// <summary>
    /// Convenience self host to host the specified service type as a basic http service. The service can also expose a
    /// MEX endpoint.
    /// </summary>
    public class BasicHttpServiceHost : ServiceHost
    {
        /// <summary>
        /// Holds the name FullServiceAddress is built from: the service type name, or the explicit
        /// serviceName where a constructor takes one.
        /// </summary>
        internal string _serviceName;

        /// <summary>
        /// Default constructgor
        /// </summary>
        /// <param name="processId"></param>
        /// <param name="serviceType"></param>
        /// <param name="port">default is 80</param>
        public BasicHttpServiceHost(int processId, Type serviceType, int port = 0)
            : base(serviceType, new Uri(GetFullServiceAddress(processId, serviceType, port)))
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }
            ProcessId = processId;
            _serviceName = serviceType.Name;
            Port = port;
        }

        /// <summary>
        /// Host a singleton instance type as a basic http service on the specified port,
        /// where 0 is default (http port 80).
        /// </summary>
        /// <param name="singletonInstance"></param>
        /// <param name="processId"></param>
        /// <param name="port"></param>
        public BasicHttpServiceHost(object singletonInstance, int processId, int port = 0)
            : base(singletonInstance, new Uri(GetFullServiceAddress(processId, singletonInstance.GetType(), port)))
        {
            if (singletonInstance == null)
            {
                throw new ArgumentNullException("singletonInstance");
            }
            // The address uses the runtime type of the instance, not a declared interface.
            ProcessId = processId;
            _serviceName = singletonInstance.GetType().Name;
            Port = port;
        }

        /// <summary>
        /// Host a singleton instance type as a basic http service on the specified port,
        /// where 0 is default (http port 80).
        /// </summary>
        /// <param name="singletonInstance"></param>
        /// <param name="processId"></param>
        /// <param name="serviceName"></param>
        /// <param name="port"></param>
        public BasicHttpServiceHost(object singletonInstance, int processId, string serviceName, int port = 0)
            : base(singletonInstance, new Uri(GetFullServiceAddress(processId, singletonInstance.GetType(), port)))
        {
            if (singletonInstance == null)
            {
                throw new ArgumentNullException("singletonInstance");
            }
            ProcessId = processId;
            // From here on FullServiceAddress uses serviceName, and so do the endpoints added
            // without an explicit address.
            _serviceName = serviceName;
            Port = port;
        }

        /// <summary>
        /// Constructor for unit testing
        /// </summary>
        /// <param name="serviceType"></param>
        public BasicHttpServiceHost(Type serviceType)
            : base(serviceType, new Uri(GetFullServiceAddress(0, serviceType)))
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }
            _serviceName = serviceType.Name;
        }

        public int ProcessId { get; private set; }

        public int Port { get; private set; }

        /// <summary>
        /// This is the full address of the service
        /// </summary>
        public string FullServiceAddress
        {
            get
            {
                // This is recomputed on each read from the stored values. Hosts and clients match
                // only when both build it from the same id, name and port.
                return GetFullServiceAddress(ProcessId, _serviceName, Port);
            }
        }

        /// <summary>
        /// Gets a full service
        /// </summary>
        /// <param name="processId"></param>
        /// <param name="serviceType"></param>
        /// <param name="port">0 means use default http 80 port</param>
        /// <returns></returns>
        internal static string GetFullServiceAddress(int processId, Type serviceType, int port = 0)
        {
            // Only the simple type name is used, so types with the same name in different
            // namespaces map to the same address.
            return GetFullServiceAddress(processId, serviceType.Name, port);
        }

        /// <summary>
        /// Gets a full service
        /// </summary>
        /// <param name="processId"></param>
        /// <param name="serviceName"></param>
        /// <param name="port">0 means use default http 80 port</param>
        /// <returns></returns>
        internal static string GetFullServiceAddress(int processId, string serviceName, int port = 0)
        {
            return MakeServiceAddress(MakeRelativeAddress(processId, serviceName), port);
        }

        internal static string MakeRelativeAddress(int processId, string serviceName)
        {
            // Invariant culture keeps the process id digits the same whatever the thread culture
            // is, because host and client must produce identical strings. For example, 1234 and
            // Calc give Tks1234/Calc.
            return String.Format("Tks{0}/{1}", processId.ToString(CultureInfo.InvariantCulture), serviceName);
        }

        internal static string MakeServiceAddress(string relativeAddress, int port = 0)
        {
            return "http://localhost" + (port != 0 ? ":" + port.ToString() : "") + "/" + relativeAddress + "/basic";
        }

        /// <summary>
        /// Adds an endpoint using the service defaults. Service type is added as contract of specified interface type.
        /// </summary>
        /// <returns></returns>
        public ServiceEndpoint AddServiceEndpoint(Type implementedContract)
        {
            // The default send and receive timeout is 72 hours, the same value the client
            // factories in this class use.
            TimeSpan Timeout = new TimeSpan(72, 00, 00);
            return AddServiceEndpoint(implementedContract, Timeout);
        }

        /// <summary>
        /// Adds an endpoint using the service defaults. Service type is added as contract of specified interface type.
        /// </summary>
        /// <returns></returns>
        public ServiceEndpoint AddServiceEndpoint(Type implementedContract, string relativeAddress)
        {
            // A relative address is resolved against the host's base address. Endpoints added this
            // way get TimeSpan.MaxValue timeouts instead of the 72-hour default.
            var binding = GetBasicHttpBinding(TimeSpan.MaxValue);
            return AddServiceEndpoint(implementedContract, binding, relativeAddress);
        }

        /// <summary>
        /// Adds an endpoint using the service defaults. Service type is added as contract of specified interface type.
        /// </summary>
        /// <returns></returns>
        public ServiceEndpoint AddServiceEndpoint(Type implementedContract, int seconds)
        {
            // Seconds are taken as given: 90 gives 00:01:30, and 0 gives a zero timeout.
            TimeSpan Timeout = new TimeSpan(00, 00, seconds);
            return AddServiceEndpoint(implementedContract, Timeout);
        }

        /// <summary>
        /// Adds an endpoint using the service defaults. Service type is added as contract of specified interface type.
        /// </summary>
        /// <returns></returns>
        internal ServiceEndpoint AddServiceEndpoint(Type implementedContract, TimeSpan timeout)
        {
            var binding = GetBasicHttpBinding(timeout);
            // The endpoint listens on the full address from ProcessId, _serviceName and Port.
            // Clients reach it through GetSingleChannel with the same three values.
            return AddServiceEndpoint(implementedContract, binding, FullServiceAddress);
        }

        /// <summary>
        /// Adds a Mex endpoint using the service defaults.
        /// </summary>
        /// <returns></returns>
        public ServiceEndpoint AddMexServiceEndpoint()
        {
            // Enable metadata publishing
            var serviceMetadataBehavior = Description.Behaviors.Find<ServiceMetadataBehavior>();
            // The behavior collection holds one behavior per type, so an existing one is reused.
            // Without any metadata behavior, the IMetadataExchange endpoint fails when the host
            // opens.
            if (serviceMetadataBehavior == null)
            {
                serviceMetadataBehavior = new ServiceMetadataBehavior();
                this.Description.Behaviors.Add(serviceMetadataBehavior);
            }

            // Add Mex endpoint
            return AddServiceEndpoint(typeof(IMetadataExchange), MetadataExchangeBindings.CreateMexHttpBinding(), "MEX");
        }

        /// <summary>
        /// Gets a basic http binding with MaxMessageSize x 2^16 (maximum value)
        /// </summary>
        /// <param name="timeout"></param>
        /// <returns></returns>
        internal static BasicHttpBinding GetBasicHttpBinding(TimeSpan timeout)
        {
            // With buffered transfer, MaxBufferSize must equal MaxReceivedMessageSize, so both are
            // raised together. This binding applies no security.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                ReceiveTimeout = timeout,
                SendTimeout = timeout,
                MaxReceivedMessageSize = Int32.MaxValue,
                MaxBufferSize = Int32.MaxValue,
                ReaderQuotas =
                {
                    MaxArrayLength = Int32.MaxValue,
                    MaxBytesPerRead = Int32.MaxValue
                }
            };
            return binding;
        }

        /// <summary>
        /// Gets a single SessionMode = Allowed channel using the MaxMessageSize x 2^16 (maximum value) and
        /// creates the channel. The caller is responsible for closing the channel.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="relativeAddress"></param>
        /// <returns></returns>
        public static T GetSingleChannel<T>(string relativeAddress)
            where T : class
        {
            return GetSingleChannelFactory<T>(relativeAddress).CreateChannel();
        }

        /// <summary>
        /// Gets a single SessionMode = Allowed channel using the MaxMessageSize x 2^16 (maximum value) and
        /// creates the channel. The caller is responsible for closing the channel.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="processId"></param>
        /// <param name="serviceType"></param>
        /// <returns></returns>
        public static T GetSingleChannel<T>(int processId, System.Reflection.MemberInfo serviceType)
            where T : class
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }
            // Only the member's Name is used. For a Type this is the simple name, without the
            // namespace.
            return GetSingleChannel<T>(processId, serviceType.Name);
        }

        /// <summary>
        /// Gets a single SessionMode = Allowed channel using the MaxMessageSize x 2^16 (maximum value) and
        /// creates the channel. The caller is responsible for closing the channel.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="processId"></param>
        /// <param name="serviceName"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public static T GetSingleChannel<T>(int processId, string serviceName, int port = 0)
            where T : class
        {
            // This uses the same address rules as the host, so processId, serviceName and port
            // must match what the host was built with.
            return GetSingleChannelFactory<T>(processId, serviceName, port).CreateChannel();
        }

        /// <summary>
        /// Gets a single SessionMode = Allowed channel using the MaxMessageSize x 2^16 (maximum value) and
        /// creates the channel.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="processId"></param>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        internal static ChannelFactory<T> GetSingleChannelFactory<T>(int processId, string serviceName, int port = 0)
            where T : class
        {
            return GetSingleChannelFactory<T>(MakeRelativeAddress(processId, serviceName), port);
        }

        /// <summary>
        /// Gets a single channel factory with the http binding.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="relativeServiceAddress"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public static ChannelFactory<T> GetSingleChannelFactory<T>(string relativeServiceAddress, int port = 0)
            where T : class
        {
            string serviceAddress = MakeServiceAddress(relativeServiceAddress, port);

            // Client timeouts are fixed at 72 hours whatever timeout the host endpoint uses.
            ChannelFactory<T> fac = new ChannelFactory<T>(GetBasicHttpBinding(new TimeSpan(72, 00, 00)), new EndpointAddress(serviceAddress));
            // The factory is configured here, before any channel is created from it.
            fac.SetMaxItemsInObjectGraph<T>();
            return fac;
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
