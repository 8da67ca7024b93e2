/*
 * Declares a user and spatial event portal for cursor locations. Handlers subscribe with a
 * coordinate system and a short interval. Senders publish a Point3d location with an id, metadata
 * and coordinate system, and handlers can be removed.
 */
using System;
using IxteVio.Carto;
using IxteVio.Security;

namespace IxteVio.Event
{
    public interface ICursorLocationEventPortal : IUserEventPortal, ISpatialEventPortal
    {
        void AddCursorLocationEventHandler(CursorLocationEventHandler h, ICoordinateReferenceSystem cs, short interval);
        void SendCursorLocationEvent(String senderId, String metadata, ICoordinateReferenceSystem cs, Point3d location);
        void RemoveEventHandler(CursorLocationEventHandler l);
    }
}
