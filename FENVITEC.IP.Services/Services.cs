using System;
using System.Collections.Generic;
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.Services
{
    /// <summary>
    /// A service to be made on first use: the interface it is found by, and the implementation
    /// type given as "Namespace.Type, Assembly", created through its parameterless constructor.
    /// </summary>
    public class ServiceInfo
    {
        public ServiceInfo(Type serviceType, string implementationTypeAndAssemblyName)
        {
            ServiceType = serviceType;
            ImplementationTypeAndAssemblyName = implementationTypeAndAssemblyName;
        }

        public Type ServiceType { get; private set; }

        public string ImplementationTypeAndAssemblyName { get; private set; }
    }

    /// <summary>
    /// Registers services under the interface they are to be found by.
    /// </summary>
    public interface IServiceInfoContainer
    {
        void AddService<T>(T service);

        void AddService(ServiceInfo serviceInfo);
    }

    /// <summary>
    /// The application's one service container (Instance); parts that are handed a container keep
    /// it under this type.
    /// </summary>
    public abstract class ServiceContainer
    {
        public static Services Instance
        {
            get { return Services.Instance; }
        }

        public abstract T GetService<T>();

        public abstract T GetServiceThrowIfMissing<T>();
    }

    /// <summary>
    /// Holds each service under its interface: an object added as it is, or a ServiceInfo whose
    /// implementation is created the first time the service is asked for. A service added later
    /// under the same interface replaces the earlier one. The container finds itself as
    /// IServiceContainer and IServiceInfoContainer.
    /// </summary>
    public class Services : ServiceContainer, IServiceContainer, IServiceInfoContainer
    {
        private static readonly Services instance = new Services();

        private readonly object sync = new object();
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private readonly Dictionary<Type, ServiceInfo> pending = new Dictionary<Type, ServiceInfo>();

        public Services()
        {
            services[typeof(IServiceContainer)] = this;
            services[typeof(IServiceInfoContainer)] = this;
        }

        public static Services Instance
        {
            get { return instance; }
        }

        public void AddService<T>(T service)
        {
            lock (sync)
            {
                pending.Remove(typeof(T));
                services[typeof(T)] = service;
            }
        }

        public void AddService(ServiceInfo serviceInfo)
        {
            lock (sync)
            {
                services.Remove(serviceInfo.ServiceType);
                pending[serviceInfo.ServiceType] = serviceInfo;
            }
        }

        /// <summary>True when a service is registered under T, made or still pending.</summary>
        public bool ContainsService<T>()
        {
            lock (sync)
            {
                return services.ContainsKey(typeof(T)) || pending.ContainsKey(typeof(T));
            }
        }

        public override T GetService<T>()
        {
            object service = GetService(typeof(T));
            return service == null ? default(T) : (T)service;
        }

        /// <summary>The service registered under serviceType, or null.</summary>
        public object GetService(Type serviceType)
        {
            lock (sync)
            {
                object service;
                if (services.TryGetValue(serviceType, out service))
                    return service;

                ServiceInfo serviceInfo;
                if (!pending.TryGetValue(serviceType, out serviceInfo))
                    return null;

                // The type is looked up only now, so its assembly need not be loaded before the
                // service is first asked for.
                Type implementation = Type.GetType(serviceInfo.ImplementationTypeAndAssemblyName, true);
                service = Activator.CreateInstance(implementation);
                pending.Remove(serviceType);
                services[serviceType] = service;
                return service;
            }
        }

        public override T GetServiceThrowIfMissing<T>()
        {
            T service = GetService<T>();
            if (service == null)
                throw new InvalidOperationException("The service " + typeof(T).FullName + " is not registered.");
            return service;
        }
    }
}
