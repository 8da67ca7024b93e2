/*
 * Declares the host operating system enum and the root interface that gives clients the
 * coordinate, data, event, metamodel, security, reference value, unit and user preference
 * services. Connect, Disconnect and the Connected flag make up the connection lifecycle. Listeners
 * registered here are told when the connection changes state.
 */
using System;
using System.Collections.Generic;
using IxteVio.Carto;
using IxteVio.Data;
using IxteVio.Event;
using IxteVio.Metamodel;
using IxteVio.Reference;
using IxteVio.Security;
using IxteVio.Unit;

namespace IxteVio
{
    public enum HostOperatingSystem
    {
        LINUX,
        SUNOS,
        WINDOWS
    }

    /// <summary>
    /// IxteVio serves as a container for the IxteVio services: EventService, DataService, 
    /// CoordinateService, SecurityService, and UnitService.
    /// </summary>
    public interface IIxteVio
    {
        ICoordinateService CoordinateService { get; }
        IDataService DataService { get; }
        IEventService EventService { get; }
        IMetamodelService MetamodelService { get; }
        ISecurityService SecurityService { get; }
        IReferenceValueService ReferenceValueService { get; }
        IUnitService UnitService { get; }
        IxteVio.User.IUserPreferenceService UserPreferenceService { get; }
        Version MetadataVersion { get; }
        void Connect(String applicationName);
        void Disconnect();
        void CheckOutWebConnection();
        void CheckInWebConnection();
        bool Connected { get; }
        String ApplicationName { get; }
        void StartService(String serviceName, IDictionary<String, String> serviceProperties);
        /// <summary>
        /// Registered listeners get StateChanged calls on connect and disconnect transitions until
        /// they are passed to RemoveConnectionListener.
        /// </summary>
        void AddConnectionListener(IIxteVioConnectionListener l);
        void RemoveConnectionListener(IIxteVioConnectionListener l);
    }
}
