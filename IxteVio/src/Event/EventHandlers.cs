/*
 * Declares the callback signatures used by the event portals. Each delegate takes the sending
 * object and an event-argument type specific to one kind of view or notification, and the portals
 * register and remove these delegates.
 */
namespace IxteVio.Event
{
    public delegate void MapViewEventHandler(object sender, MapViewEventArgs e);

    public delegate void IxteVioEventHandler(object sender, IxteVioEventArgs e);

    public delegate void PointOfInterestEventHandler(object sender, PointOfInterestEventArgs e);

    public delegate void Seis2dSectionViewEventHandler(object sender, Seis2dSectionViewEventArgs e);

    public delegate void Seis3dSectionViewEventHandler(object sender, Seis3dSectionViewEventArgs e);

    public delegate void SpatialConversionFailureEventHandler(object sender, SpatialConversionFailureEventArgs e);

    public delegate void View3dEventHandler(object sender, View3dEventArgs e);

    public delegate void WellTrackViewEventHandler(object sender, WellTrackViewEventArgs e);
}
