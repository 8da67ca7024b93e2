/*
 * Hands out event portals and holds a service-wide listening switch. The data change portal is
 * requested without arguments. Each selection, cursor location, point-of-interest and view portal
 * is requested for an IGalriniaPrincipal.
 */
using System;
using IxteVio.Security;

namespace IxteVio.Event
{
    public interface IEventService
    {
        Boolean ListeningEnabled { get; set; }

        IDataChangeEventPortal GetDataChangeEventPortal();

        IDataSelectionEventPortal GetDataSelectionEventPortal(IGalriniaPrincipal principal);
        ICursorLocationEventPortal GetCursorLocationEventPortal(IGalriniaPrincipal principal);
        IGISFeatureSelectionEventPortal GetGISFeatureSelectionEventPortal(IGalriniaPrincipal principal);
        IGridSelectionEventPortal GetGridSelectionEventPortal(IGalriniaPrincipal principal);
        IPointOfInterestEventPortal GetPointOfInterestEventPortal(IGalriniaPrincipal principal);

        /// <summary>
        /// The view portals cover map, 2D and 3D seismic section, 3D and well track views, each
        /// requested per principal.
        /// </summary>
        IMapViewEventPortal GetMapViewEventPortal(IGalriniaPrincipal principal);
        ISeis2dSectionViewEventPortal GetSeis2dSectionViewEventPortal(IGalriniaPrincipal principal);
        ISeis3dSectionViewEventPortal GetSeis3dSectionViewEventPortal(IGalriniaPrincipal principal);
        IView3dEventPortal GetView3dEventPortal(IGalriniaPrincipal principal);
        IWellTrackViewEventPortal GetWellTrackViewEventPortal(IGalriniaPrincipal principal);
    }
}
