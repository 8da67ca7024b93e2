/*
 * Holds two extension helpers. One lifts the DataContractSerializer item limit on every operation
 * of a channel factory's contract. The other picks a service's contract as the first interface its
 * type reports.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Callemex.ServiceModel
{
    public static class ServiceModelExtensions
    {
        /// <summary>
        /// Uses DataContractSerializer
        /// </summary>
        /// <param name="channelFactory"></param>
        public static void SetMaxItemsInObjectGraph<T>(this ChannelFactory<T> channelFactory)
        {
            if (channelFactory == null)
            {
                throw new ArgumentNullException("channelFactory");
            }
            // Operations that have no DataContractSerializerOperationBehavior are left as they
            // are, so the raised limit applies only where that serializer is in use.
            foreach (OperationDescription op in channelFactory.Endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior dataContractBehavior =
                    op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets the first contract type for the given type - inherits only.
        /// </summary>
        /// <param name="serviceType"></param>
        /// <returns></returns>
        public static Type GetContractType(this Type serviceType)
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType");
            }

            // GetInterfaces also returns inherited interfaces and promises no order. The result is
            // therefore predictable only when the type implements exactly one interface.
            Type[] interfaceTypes = serviceType.GetInterfaces();
            if (interfaceTypes.Length == 0)
            {
                throw new InvalidOperationException("Service contract cannot be determined for the specified service type.");
            }
            return interfaceTypes[0];
        }
    }
}
