/*
 * Abstract event data for a section view through 3D seismic. It names the survey and the volume,
 * each with its data key. It also lists the section's PostStack3dNode entries and gives a vertical
 * range with its unit. Both constructors only pass their arguments to IxteVioEventArgs; the longer
 * one also supplies the timestamp, sender, host and sending portal.
 */
using System;
using IxteVio;
using IxteVio.Data;
using IxteVio.Unit;
using IxteVio.Carto;
using IxteVio.Data.Bulk.Seismic;

namespace IxteVio.Event
{
    public abstract class Seis3dSectionViewEventArgs : IxteVioEventArgs, IUserEvent
    {
        protected internal Seis3dSectionViewEventArgs(String senderId, IIxteVio galrinia, String metadata, IEventPortal eventPortal)
            : base(senderId, galrinia, metadata, eventPortal)
        {
        }
        
        protected internal Seis3dSectionViewEventArgs(String senderId, IIxteVio galrinia, DateTime timeStamp, String senderName,
            String hostName, String hostType, String metadata, String sendingPortalId, IEventPortal eventPortal)
            : base(senderId, galrinia, timeStamp, senderName, hostName, hostType, metadata, sendingPortalId, eventPortal)
        {
        }

        public abstract String SurveyName { get; }
        public abstract IDataKey SeismicGeometry3dKey { get; }
        public abstract String VolumeName { get;  }
        public abstract IDataKey PostStack3dKey { get;  }
        public abstract PostStack3dNode[] SectionNodes { get;  }
        /// <summary>
        /// ZStart and ZEnd are expressed in ZUnit and should be read together with it.
        /// </summary>
        public abstract float ZStart { get;  }
        public abstract float ZEnd { get;  }
        public abstract IUnit ZUnit { get; }
    }
}
