/*
 * Declares the events that announce changes to pick sets, their items, selected data types, zones
 * and filters, each a QueuedEvent over one of the argument classes below. A publisher wraps the
 * affected pick set, plus the item, zone sets or DataTypeFilter where relevant, in an argument
 * object. Subscribers read these back through properties that can't be set from outside. The item
 * and filter arguments extend PickSetEventArgs, so the pick set can be reached from them the same
 * way, while ZoneSetEventArgs keeps its own.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.ImageAnalysis.Data
{
    public class PickSetItemAddedEvent : QueuedEvent<PickSetItemArgs>
    {	
	}

    public class PickSetItemDeletedEvent : QueuedEvent<PickSetItemArgs>
    {	
	}
		
	public class PickSetItemUpdatedEvent : QueuedEvent<PickSetItemArgs>
	{
	}

    public class PickSetSelectedDataTypesChangedEvent : QueuedEvent<PickSetEventArgs>
    {
    }

    public class PickSetAddedEvent : QueuedEvent<PickSetEventArgs>
    {
	}

    public class PickSetRemovedEvent : QueuedEvent<PickSetEventArgs>
    {
	}

    public class PickSetNameChangedEvent : QueuedEvent<PickSetEventArgs>
    {
    }

    public class PickSetChangedEvent : QueuedEvent<PickSetEventArgs>
    {
    }

    public class PickSetZonesChangedEvent : QueuedEvent<ZoneSetEventArgs>
    {
    }

    public class PickSetFilterChangedEvent : QueuedEvent<PickSetFilterArgs>
    {
    }

    public class PickSetEventArgs
	{
        public IImagePickSet ImagePickSet { get; private set; }
        		
		public PickSetEventArgs(IImagePickSet pickSet)
			: base()
		{
			this.ImagePickSet = pickSet;
		}

		/// <summary>
		/// Sender is set only through this constructor, so the one-argument form leaves it null.
		/// </summary>
		public PickSetEventArgs(IImagePickSet pickSet, Object sender)
			: this(pickSet)
		{
			this.Sender = sender;
		}

		/// <summary>
		/// Uses an as-cast, so this returns null when the stored pick set is an IImagePickSet other
		/// than ImagePickSet.
		/// </summary>
		public ImagePickSet PickSet
		{
			get { return ImagePickSet as ImagePickSet; }
		}

        public Object Sender { get; private set; }    
    }

    public class ZoneSetEventArgs
    {
        private ImagePickSet pickSet;
        private List<IZoneSet> zoneSets;

        public ZoneSetEventArgs(ImagePickSet pickSet, List<IZoneSet> zoneSets)
            : base()
        {
            this.pickSet = pickSet;
            // Keeps the caller's list reference, so later changes the caller makes to that list
            // show through ZoneSets.
            this.zoneSets = zoneSets;
        }

        public ImagePickSet PickSet
        {
            get { return pickSet; }
        }

        public List<IZoneSet> ZoneSets
        {
            get { return zoneSets; }
        }
    }

    public class PickSetItemArgs : PickSetEventArgs
    {
        private PickBase item;
        private bool ignoreForZoneUpdate;

        /// <summary>
        /// The concrete pick set is stored as IImagePickSet in the base, and PickSet casts it back.
        /// </summary>
        public PickSetItemArgs(ImagePickSet pickSet, PickBase item)
            : base(pickSet)
        {
            this.item = item;
        }

        public PickBase Item
        {
            get { return this.item; }
        }

        public bool IgnoreForZoneUpdate
        {
            get { return ignoreForZoneUpdate; }
        }

    }


    public class PickSetFilterArgs : PickSetEventArgs
    {
        private DataTypeFilter filter;

        public PickSetFilterArgs(ImagePickSet pickSet, DataTypeFilter filter)
            : base(pickSet)
        {
            this.filter = filter;
        }

        public DataTypeFilter TypeFilter
        {
            get { return this.filter; }
        }
    }
}
