/*
 * Adapts one pick from an image pick set to the field model's IPickSpec. Its type and name are
 * derived from the wrapped pick on each read, so replacing IpPick changes both. Update and delete
 * notifications arrive through PickUpdated and PickDeleted. These re-raise the Updated and Deleted
 * events with the original sender and null event arguments.
 */
using System;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Picks;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using PickBase = FENVITEC.IP.ImageAnalysis.Data.DataTypes.PickBase;

namespace FENVITEC.IP.DBFieldModel.Picks
{
    internal class DbPickSpec : IPickSpec
    {
        private ImagePickSet      _ipPickSet;
        private PickBase          _ipPick;

        /// <summary>
        /// The setter lets the spec point at another pick without being recreated.
        /// </summary>
        public PickBase IpPick
        {
            get { return _ipPick; }
            set { _ipPick = value; }
        }

        public ImagePickSet IpPickSet
        {
            get
            {
                return _ipPickSet;
            }
        }

        public DbPickSpec(ImagePickSet ipPickSet, PickBase ipPick)
        {
            _ipPickSet = ipPickSet;
            _ipPick    = ipPick;
        }

        internal void PickUpdated(PickSetItemArgs args)
        {
            // The event is raised only when it has subscribers, so a notification with no handlers
            // does nothing.
            if (Updated != null)
                Updated.Invoke(args.Sender, null);
        }

        internal void PickDeleted(PickSetItemArgs args)
        {
            if (Deleted != null)
                Deleted.Invoke(args.Sender, null);
        }

        private bool PickFilter(PickSetItemArgs args)
        {
            // True only for notifications about this spec's own pick, compared with ==.
            return (args.Item == _ipPick);
        }

        public PickModelType PickType
        {
            get { return TranslatePickType(); }
        }

        /// <summary>
        /// Order matters: zone, surface and bed are tested first, and only a surface trace flagged
        /// Parallel maps to a parallel surface trace; anything else falls back to Unknown.
        /// </summary>
        private PickModelType TranslatePickType()
        {
            if (_ipPick is ZoneType)
                return PickModelType.ZoneType;
            if (_ipPick is SurfaceType)
                return PickModelType.SurfaceType;
            if (_ipPick is BedType)
                return PickModelType.BedType;
            if (_ipPick is SurfaceTraceType && 
                (_ipPick as SurfaceTraceType).Parallel)
                return PickModelType.ParallelSurfaceTraceType;
            
            return PickModelType.Unknown;
        }

        public string DataTypeName
        {
            // Reads Name from the wrapped pick, so a null IpPick makes this throw
            // NullReferenceException.
            get { return _ipPick.Name ; }
        }

        public event EventHandler Deleted;
        public event EventHandler Updated;

        internal void UnsubscribeFromEvents()
        {
        }
    }
}
