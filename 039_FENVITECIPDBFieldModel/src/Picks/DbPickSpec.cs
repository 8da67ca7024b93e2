using System;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Picks;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;

namespace FENVITEC.IP.DBFieldModel.Picks
{
    /// <summary>
    /// Wraps one pick from an image pick set so the field model can read its kind and name and hear
    /// about updates and deletions.
    /// </summary>
    internal class DbPickSpec : IPickSpec
    {
        private ImagePickSet      _ipPickSet;
        private PickBase          _ipPick;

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

        /// <summary>
        /// Forwards the sender of the pick-set change; event arguments are always passed as null.
        /// </summary>
        internal void PickUpdated(PickSetItemArgs args)
        {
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
            return (args.Item == _ipPick);
        }

        public PickModelType PickType
        {
            get { return TranslatePickType(); }
        }

        /// <summary>
        /// Order matters: zone, surface and bed are tested first, and only a surface trace flagged
        /// Parallel maps to Parallel; anything else falls back to Normal.
        /// </summary>
        private PickModelType TranslatePickType()
        {
            if (_ipPick is ZoneType)
                return PickModelType.Zone;
            if (_ipPick is SurfaceType)
                return PickModelType.Surface;
            if (_ipPick is BedType)
                return PickModelType.Bed;
            if (_ipPick is SurfaceTraceType && 
                (_ipPick as SurfaceTraceType).Parallel)
                return PickModelType.Parallel;
            
            return PickModelType.Normal;
        }

        public string DataTypeName
        {
            get { return _ipPick.Name ; }
        }

        public event EventHandler Deleted;
        public event EventHandler Updated;

        internal void UnsubscribeFromEvents()
        {
        }
    }
}
