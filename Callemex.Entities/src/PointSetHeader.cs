/*
 * Holds a point set header's values in its own fields rather than in a stored record, and keeps
 * both sides of each of its links in step. When either reference link changes, to a
 * MicroSeismicPointSet or to a PointSetLoadingParameters, this header is removed from the old
 * target's PointSetHeaders collection and added to the new one's. The PointSetAttributes
 * collection sets or clears each attribute's PointSetHeader as items come and go. The
 * ChangeTracker records these changes while tracking is on, and none of this syncing runs while
 * deserializing. ClearNavigationProperties undoes all three links through the same paths.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The header of a micro-seismic point set, with its attributes; a self-tracking entity of
    /// the micro-seismic model, holding its values itself.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(MicroSeismicPointSet))]
    [KnownType(typeof(PointSetAttribute))]
    [KnownType(typeof(PointSetLoadingParameters))]
    internal partial class PointSetHeader : CallemexEntity
    {
        /// <summary>
        /// A bare base entity returned as the record. The header's actual data lives in the fields
        /// of this class.
        /// </summary>
        private IKingdomPocoEntity _pocoEntity = new KingdomPocoEntityBase();
        private MicroSeismicPointSet _microSeismicPointSet;
        private TrackableCollection<PointSetAttribute> _pointSetAttributes;
        private PointSetLoadingParameters _pointSetLoadingParameter;

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return _pocoEntity; }
        }

        [DataMember]
        public MicroSeismicPointSet MicroSeismicPointSet
        {
            get { return _microSeismicPointSet; }
            set
            {
                // Returning early on the same reference makes a repeated assignment a no-op, so
                // nothing is recorded or raised twice and any re-entry with this value stops here.
                if (ReferenceEquals(_microSeismicPointSet, value))
                {
                    return;
                }

                var previousValue = _microSeismicPointSet;
                _microSeismicPointSet = value;
                if (!IsDeserializing)
                {
                    // The Contains checks keep each header at most once in a point set's
                    // collection and skip removing a header that is not there.
                    if (previousValue != null && previousValue.PointSetHeaders.Contains(this))
                    {
                        previousValue.PointSetHeaders.Remove(this);
                    }

                    if (value != null && !value.PointSetHeaders.Contains(this))
                    {
                        value.PointSetHeaders.Add(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Only the previous link is recorded; the new one is the current value.
                        ChangeTracker.RecordOriginalValue("MicroSeismicPointSet", previousValue);
                    }
                }

                // Raised on every real change, including while deserializing, because it sits
                // outside the IsDeserializing guard.
                OnNavigationPropertyChanged("MicroSeismicPointSet");
            }
        }

        [DataMember]
        public PointSetLoadingParameters PointSetLoadingParameter
        {
            get { return _pointSetLoadingParameter; }
            set
            {
                // Same same-reference guard and two-sided sync as MicroSeismicPointSet, applied
                // here to the loading parameters' PointSetHeaders.
                if (ReferenceEquals(_pointSetLoadingParameter, value))
                {
                    return;
                }

                var previousValue = _pointSetLoadingParameter;
                _pointSetLoadingParameter = value;
                if (!IsDeserializing)
                {
                    if (previousValue != null && previousValue.PointSetHeaders.Contains(this))
                    {
                        previousValue.PointSetHeaders.Remove(this);
                    }

                    if (value != null && !value.PointSetHeaders.Contains(this))
                    {
                        value.PointSetHeaders.Add(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordOriginalValue("PointSetLoadingParameter", previousValue);
                    }
                }

                OnNavigationPropertyChanged("PointSetLoadingParameter");
            }
        }

        [DataMember]
        public TrackableCollection<PointSetAttribute> PointSetAttributes
        {
            get
            {
                // Created on first read with FixupPointSetAttributes attached, so the collection
                // is never null and the handler sees every later add or remove.
                if (_pointSetAttributes == null)
                {
                    _pointSetAttributes = new TrackableCollection<PointSetAttribute>();
                    _pointSetAttributes.CollectionChanged += FixupPointSetAttributes;
                }

                return _pointSetAttributes;
            }
        }

        private int _microSeismicPointSetId;
        /// <summary>
        /// Readonly fields exposed as live lists: callers fill and edit them in place, and those
        /// edits go to no change tracker.
        /// </summary>
        private readonly List<DateTime> _eventPointDate = new List<DateTime>();
        private readonly List<int> _stageSequenceNumber = new List<int>();

        /// <summary>
        /// The id of the point set the header belongs to.
        /// </summary>
        [DataMember]
        public int MicroSeismicPointSetId
        {
            get { return _microSeismicPointSetId; }
            set
            {
                if (_microSeismicPointSetId != value)
                {
                    // The old value is recorded before it is overwritten, and only when the value
                    // actually changes.
                    ChangeTracker.RecordOriginalValue("MicroSeismicPointSetId", _microSeismicPointSetId);
                    _microSeismicPointSetId = value;
                    OnPropertyChanged("MicroSeismicPointSetId");
                }
            }
        }

        /// <summary>
        /// The date of each event of the point set, one per row as the attribute values are.
        /// </summary>
        [DataMember]
        public IList<DateTime> EventPointDate
        {
            get { return _eventPointDate; }
        }

        /// <summary>
        /// The stage number of each event of the point set, one per row.
        /// </summary>
        [DataMember]
        public IList<int> StageSequenceNumber
        {
            get { return _stageSequenceNumber; }
        }

        public override string EntitySetName
        {
            get { return "PointSetHeaders"; }
        }

        protected override void ClearNavigationProperties()
        {
            // Each link is cleared through its setter, so this header leaves the other side's
            // collection. The attribute collection is emptied through its property, so the handler
            // is attached first.
            MicroSeismicPointSet = null;
            PointSetLoadingParameter = null;
            PointSetAttributes.Clear();
        }

        private void FixupPointSetAttributes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PointSetAttribute item in e.NewItems)
                {
                    // Pointing the attribute back at this header keeps both sides in step. With
                    // tracking on, each added item is recorded on its own.
                    item.PointSetHeader = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordAdditionToCollectionProperties("PointSetAttributes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PointSetAttribute item in e.OldItems)
                {
                    // An item is detached only if it still points here, so an attribute already
                    // moved to another header keeps its new owner.
                    if (ReferenceEquals(item.PointSetHeader, this))
                    {
                        item.PointSetHeader = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PointSetAttributes", item);
                    }
                }
            }
        }
    }
}
