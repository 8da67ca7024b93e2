using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using Callemex.ServiceModel.Properties;
using System.Globalization;

namespace Callemex.ServiceModel
{
    /// <summary>
    /// Convenience self host to host the specified service type as a named pipe service. The service can also expose a
    /// MEX endpoint.
    /// </summary>
    public class NamedPipeServiceHost : ServiceHost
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
        public NamedPipeServiceHost(int processId, Type serviceType)
            : base(serviceType, new Uri(GetFullServiceAddress(processId, serviceType)))
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }
            ProcessId = processId;
            _serviceName = serviceType.Name;
        }

        /// <param name="singletonInstance"></param>
        /// <param name="processId"></param>
        public NamedPipeServiceHost(object singletonInstance, int processId)
            : base(singletonInstance, new Uri(GetFullServiceAddress(processId, singletonInstance.GetType())))
        {
            if (singletonInstance == null)
            {
                throw new ArgumentNullException("singletonInstance");
            }
            ProcessId = processId;
            // The address uses the runtime type of the instance, not a declared interface.
            _serviceName = singletonInstance.GetType().Name;
        }

        /// <param name="singletonInstance"></param>
        /// <param name="processId"></param>
        /// <param name="serviceName"></param>
        public NamedPipeServiceHost(object singletonInstance, int processId, string serviceName)
            : base(singletonInstance, new Uri(GetFullServiceAddress(processId, singletonInstance.GetType())))
        {
            if (singletonInstance == null)
            {
                throw new ArgumentNullException("singletonInstance");
            }
            ProcessId = processId;
            // From here on FullServiceAddress uses serviceName, and so do the endpoints added
            // without an explicit address.
            _serviceName = serviceName;
        }

        /// <summary>
        /// Constructor for unit testing
        /// </summary>
        /// <param name="serviceType"></param>
        /// <param name="baseAddresses"></param>
        public NamedPipeServiceHost(Type serviceType, Uri[] baseAddresses)
            : base(serviceType, baseAddresses)
        {
        }

        /// <summary>
        /// Remains 0, and _serviceName remains null, when the host is built from explicit base
        /// addresses.
        /// </summary>
        public int ProcessId { get; private set; }

        /// <summary>
        /// This is the full address of the service
        /// </summary>
        public string FullServiceAddress
        {
            get
            {
                // This is recomputed on each read. Clients reach this address only when they pass
                // the same process id and name.
                return GetFullServiceAddress(ProcessId, _serviceName);
            }
        }

        /// <summary>
        /// Gets a full service
        /// </summary>
        /// <param name="processId"></param>
        /// <param name="serviceType"></param>
        /// <returns></returns>
        internal static string GetFullServiceAddress(int processId, Type serviceType)
        {
            return GetFullServiceAddress(processId, serviceType.Name);
        }

        /// <summary>
        /// Gets the relative service address for the process id and service type
        /// This is the instance address used for discovery purposes
        /// </summary>
        /// <param name="processId"></param>
        /// <param name="serviceType"></param>
        /// <returns></returns>
        public static string GetRelativeServiceAddress(int processId, Type serviceType)
        {
            if (serviceType == null)
                throw new ArgumentNullException("serviceType");

            // The result is the relative form without the scheme, e.g. Tks1234Calc, ready to pass
            // to the overloads that take a relative address.
            return MakeRelativeAddress(processId, serviceType.Name);
        }

        /// <summary>
        /// Gets a full service
        /// </summary>
        /// <param name="processId"></param>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        internal static string GetFullServiceAddress(int processId, string serviceName)
        {
            return MakeServiceAddress(MakeRelativeAddress(processId, serviceName));
        }

        public static string MakeRelativeAddress(int processId, string serviceName)
        {
            // There is no separator between the id and the name here, unlike the http and tcp
            // hosts: 1234 and Calc give Tks1234Calc. Hosts and clients of this transport must both
            // build names through this method.
            return String.Format("Tks{0}{1}", processId.ToString(CultureInfo.InvariantCulture), serviceName);
        }

        internal static string MakeServiceAddress(string relativeAddress)
        {
            return "net.pipe://localhost/" + relativeAddress;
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
        public ServiceEndpoint AddServiceEndpoint(Type implementedContract, string address)
        {
            // The address is used as given, whether relative or absolute. These endpoints get
            // TimeSpan.MaxValue timeouts.
            var binding = GetNamedPipeBinding(TimeSpan.MaxValue);
            return AddServiceEndpoint(implementedContract, binding, address);
        }

        /// <summary>
        /// Adds an endpoint using the service defaults. Service type is added as contract of specified interface type.
        /// </summary>
        /// <returns></returns>
        public ServiceEndpoint AddServiceEndpoint(Type implementedContract, int tksProcessId, string serviceName)
        {
            string address = MakeServiceAddress(MakeRelativeAddress(tksProcessId, serviceName));
            var binding = GetNamedPipeBinding(TimeSpan.MaxValue);
            return AddServiceEndpoint(implementedContract, binding, address);
        }

        /// <summary>
        /// Adds an endpoint using the service defaults. Service type is added as contract of specified interface type.
        /// </summary>
        /// <returns></returns>
        internal ServiceEndpoint AddServiceEndpoint(Type implementedContract, int seconds)
        {
            // Seconds are taken as given: 90 gives 00:01:30.
            TimeSpan Timeout = new TimeSpan(00, 00, seconds);
            return AddServiceEndpoint(implementedContract, Timeout);
        }

        /// <summary>
        /// Adds an endpoint using the service defaults. Service type is added as contract of specified interface type.
        /// </summary>
        /// <returns></returns>
        internal ServiceEndpoint AddServiceEndpoint(Type implementedContract, TimeSpan timeout)
        {
            var binding = GetNamedPipeBinding(timeout);
            // The endpoint listens on FullServiceAddress, which the client overloads rebuild from
            // the same process id and name.
            return AddServiceEndpoint(implementedContract, binding, FullServiceAddress);
        }

        /// <summary>
        /// Adds a Mex endpoint using the service defaults.
        /// </summary>
        /// <returns></returns>
        public ServiceEndpoint AddMexServiceEndpoint()
        {
            // Enable metadata publishing.
            var namedPipeTransport = new NamedPipeTransportBindingElement();
            // This is a custom binding over the bare named pipe transport, with no further binding
            // elements.
            Binding mexBinding = new CustomBinding(namedPipeTransport);

            // The behavior collection holds one behavior per type, so an existing one is reused.
            // Without any metadata behavior, the IMetadataExchange endpoint fails when the host
            // opens.
            var serviceMetadataBehavior = Description.Behaviors.Find<ServiceMetadataBehavior>();
            if (serviceMetadataBehavior == null)
            {
                serviceMetadataBehavior = new ServiceMetadataBehavior();
                this.Description.Behaviors.Add(serviceMetadataBehavior);
            }

            // Add Mex endpoint
            return AddServiceEndpoint(typeof(IMetadataExchange), mexBinding, "MEX");
        }

        /// <summary>
        /// Gets a dublex channel by the given implementation type with the provider callback instance. This callback
        /// instance implementation should take responsibility for disposing callbackTimeoutManager when callback channel
        /// has been closed.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TCallback"></typeparam>
        /// <param name="implementedContract"></param>
        /// <returns></returns>
        public T GetDuplexChannel<T, TCallback>(object implementedContract)
            where TCallback : class
        {
            // This uses this host's own ProcessId and _serviceName, so the channel targets this
            // host's FullServiceAddress. Despite its name, implementedContract is the callback
            // object.
            return GetDuplexChannel<T, TCallback>(implementedContract, ProcessId, _serviceName);
        }

        /// <summary>
        /// Gets a dublex channel by the given implementation type with the provider callback instance. This callback
        /// instance implementation should take responsibility for disposing callbackTimeoutManager when callback channel
        /// has been closed.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TCallback"></typeparam>
        /// <param name="implementedContract"></param>
        /// <returns></returns>
        public static T GetDuplexChannel<T, TCallback>(object implementedContract, int processId, System.Reflection.MemberInfo serviceType)
            where TCallback : class
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }
            // Only the member's Name is used. For a Type this is the simple name, without the
            // namespace.
            return GetDuplexChannel<T, TCallback>(implementedContract, processId, serviceType.Name);
        }

        /// <summary>
        /// Gets a dublex channel by the given implementation type with the provider callback instance. This callback
        /// instance implementation should take responsibility for disposing callbackTimeoutManager when callback channel
        /// has been closed.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TCallback"></typeparam>
        /// <param name="implementedContract"></param>
        /// <returns></returns>
        public static T GetDuplexChannel<T, TCallback>(object implementedContract, int processId, string serviceName)
            where TCallback : class
        {
            // The factory is not handed back; only the channel reaches the caller.
            return GetDuplexChannel<T, TCallback>(implementedContract, processId, serviceName, true).CreateChannel();
        }

        /// <summary>
        /// Gets a dublex channel by the given implementation type with the provider callback instance. This callback
        /// instance implementation should take responsibility for disposing callbackTimeoutManager when callback channel
        /// has been closed.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TCallback"></typeparam>
        /// <param name="implementedContract"></param>
        /// <returns></returns>
        public static DuplexChannelFactory<T> GetDuplexChannel<T, TCallback>(object implementedContract, int processId, string serviceName, bool setMaxObjectGraph)
            where TCallback : class
        {
            // serviceName is turned into a full net.pipe address here, so it must be the bare
            // name, not a relative or full address.
            String serviceAddress = GetFullServiceAddress(processId, serviceName);
            return CreateDuplexChannelFactory<T, TCallback>(implementedContract, serviceAddress, setMaxObjectGraph);
        }

        /// <summary>
        /// Gets a dublex channel by the given implementation type with the provider callback instance. This callback
        /// instance implementation is the callback instance provided.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TCallback"></typeparam>
        /// <param name="callbackInstance"></param>
        /// <returns></returns>
        public static T GetDuplexChannel<T, TCallback>(TCallback callbackInstance, string relativeServiceAddress)
            where TCallback : class
        {
            // relativeServiceAddress must be the relative form, e.g. from
            // GetRelativeServiceAddress, because the scheme and host are added here.
            String serviceAddress = MakeServiceAddress(relativeServiceAddress);
            return CreateDuplexChannelFactory<T, TCallback>(callbackInstance, serviceAddress, true).CreateChannel();
        }

        /// <summary>
        /// Gets a dublex channel by the given implementation type with the provider callback instance. This callback
        /// instance implementation is the callback instance provided.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TCallback"></typeparam>
        /// <param name="callbackInstance"></param>
        /// <returns></returns>
        public static DuplexChannelFactory<T> CreateDuplexChannelFactory<T, TCallback>(TCallback callbackInstance, string relativeServiceAddress)
            where TCallback : class
        {
            String serviceAddress = MakeServiceAddress(relativeServiceAddress);
            return CreateDuplexChannelFactory<T, TCallback>(callbackInstance, serviceAddress, true);
        }

        /// <summary>
        /// serviceAddress must already be a full net.pipe address. Only the public overloads
        /// prepend the scheme.
        /// </summary>
        internal static DuplexChannelFactory<T> CreateDuplexChannelFactory<T, TCallback>(object callbackInstance, string serviceAddress, bool setMaxObjectGraph)
            where TCallback : class
        {
            // The callback object must implement TCallback. Anything else, including null, throws
            // InvalidOperationException before any factory is built.
            TCallback callbackChannel = callbackInstance as TCallback;
            if (callbackChannel == null)
            {
                throw new InvalidOperationException(Resources.CallbackContractNotImplemented);
            }

            // Calls from the service on the callback contract are dispatched to this instance.
            InstanceContext instanceContext = new InstanceContext(callbackChannel);
            TimeSpan Timeout = new TimeSpan(72, 00, 00);
            DuplexChannelFactory<T> fac = new DuplexChannelFactory<T>(
                instanceContext,
                GetNamedPipeBinding(Timeout),
                new EndpointAddress(serviceAddress));

            // When false, the factory is returned without this extra configuration.
            if (setMaxObjectGraph)
            {
                fac.SetMaxItemsInObjectGraph<T>();
            }

            return fac;
        }

        /// <summary>
        /// Gets a named pipe binding with MaxMessageSize = MaxMessageSize x 2^16 (maximum value)
        /// </summary>
        /// <returns></returns>
        internal static NetNamedPipeBinding GetNamedPipeBinding(TimeSpan timeout)
        {
            // The default NetNamedPipeBinding security is kept. With buffered transfer,
            // MaxBufferSize must equal MaxReceivedMessageSize, so both are raised together.
            var binding = new NetNamedPipeBinding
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
        /// Gets a single SessionMode = Allowed channel using the MaxMessageSize = MaxMessageSize x 2^16 (maximum value) and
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
        /// Gets a single SessionMode = Allowed channel using the MaxMessageSize = MaxMessageSize x 2^16 (maximum value) and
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
        /// Gets a single SessionMode = Allowed channel using the MaxMessageSize = MaxMessageSize x 2^16 (maximum value) and
        /// creates the channel. The caller is responsible for closing the channel.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="processId"></param>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static T GetSingleChannel<T>(int processId, string serviceName)
            where T : class
        {
            // This uses the same naming as the host, so processId and serviceName must match what
            // the host was built with.
            return GetSingleChannelFactory<T>(processId, serviceName).CreateChannel();
        }

        /// <summary>
        /// Gets a single SessionMode = Allowed channel using the MaxMessageSize = MaxMessageSize x 2^16 (maximum value) and
        /// creates the channel.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="processId"></param>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        internal static ChannelFactory<T> GetSingleChannelFactory<T>(int processId, string serviceName)
            where T : class
        {
            return GetSingleChannelFactory<T>(MakeRelativeAddress(processId, serviceName));
        }

        /// <summary>
        /// Gets a single channel factory with the NetNamedPipeBinding
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="relativeServiceAddress"></param>
        /// <returns></returns>
        public static ChannelFactory<T> GetSingleChannelFactory<T>(string relativeServiceAddress)
            where T : class
        {
            string serviceAddress = MakeServiceAddress(relativeServiceAddress);
            // Client timeouts are fixed at 72 hours. The factory is configured before any channel
            // is created from it.
            ChannelFactory<T> fac = new ChannelFactory<T>(GetNamedPipeBinding(new TimeSpan(72, 00, 00)), new EndpointAddress(serviceAddress));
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

        /// <summary>
        /// This overload takes a state value directly rather than a channel object.
        /// </summary>
        internal static bool IsConnected(CommunicationState state)
        {
            return ServiceHostHelper.IsConnected(state);
        }
    }
}
