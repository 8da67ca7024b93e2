/*
 * Wraps one stored raster log section record and keeps that record, the entity's cached related
 * objects and the change tracker in step. Every scalar property reads through GetPropertyValue and
 * writes through a Validate… call whose lambda stores the accepted value into PocoInstance, so
 * PocoInstance is the state all members share. The three child collections are built lazily from
 * the record's own lists. Their CollectionChanged handlers then push later adds and removes back
 * into the record, set each child's back reference and report the change to the tracker. The file
 * link and RasterLogFileId are kept consistent both ways: linking a file copies its Id, and
 * changing the Id to another value drops a link that no longer matches.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The raster log section entity over the stored RasterLogSection, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class RasterLogSection : CallemexEntity
    {
        /// <summary>
        /// The stored record this entity wraps. Both constructors assign it before BaseInitialize
        /// is called, and every property below reads or writes through it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.RasterLogSection PocoInstance;

        /// <summary>
        /// Creates a brand-new section: InitializeNewEntity makes an empty record and starts the
        /// entity as Added with the Create option.
        /// </summary>
        public RasterLogSection()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record that already exists and starts it Unchanged with no CRUD option, unlike
        /// the public constructor.
        /// </summary>
        internal RasterLogSection(GARRALIN.Kingdom.POCO.RasterLogSection poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.RasterLogSection();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The `as` casts retype the caller's generic queryable and projection to RasterLogSection.
        /// When TEntity is another type, the cast yields null and that null is passed on as is.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogSection, GARRALIN.Kingdom.POCO.RasterLogSection, TResult>(kingdomQueryable as IKingdomQueryable<RasterLogSection>, originalExpression as Expression<Func<RasterLogSection, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the overload above, but with no projection, so null is passed in place of the
        /// expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogSection, GARRALIN.Kingdom.POCO.RasterLogSection, TEntity>(kingdomQueryable as IKingdomQueryable<RasterLogSection>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "RasterLogSectionSet"; }
        }

        /// <summary>
        /// Left empty, so the cached link and collection fields keep their contents.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        private TrackableCollection<RasterLogDepthCalibration> _rasterLogDepthCalibrations;

        [DataMember]
        internal TrackableCollection<RasterLogDepthCalibration> RasterLogDepthCalibrations
        {
            get
            {
                // Runs only on the first read: each record in the stored list is wrapped through
                // GetOrCreateEntity, and only then is the handler subscribed. Subscribing after
                // the loop matters, because otherwise each initial Add would run the fixup, push
                // an already-stored record back into PocoInstance's list and report it to the
                // tracker as newly added.
                if (_rasterLogDepthCalibrations == null)
                {
                    _rasterLogDepthCalibrations = new TrackableCollection<RasterLogDepthCalibration>();
                    foreach (var item in PocoInstance.RasterLogDepthCalibrations)
                    {
                        _rasterLogDepthCalibrations.Add(item.GetOrCreateEntity<RasterLogDepthCalibration>());
                    }

                    _rasterLogDepthCalibrations.CollectionChanged += FixupRasterLogDepthCalibrations;
                }

                return _rasterLogDepthCalibrations;
            }
        }

        /// <summary>
        /// A Replace event carries both NewItems and OldItems, so both branches can run for one
        /// event: the new items are attached first, then the old ones detached.
        /// </summary>
        private void FixupRasterLogDepthCalibrations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (RasterLogDepthCalibration item in e.NewItems)
                {
                    // For each added child, its record is linked into this record's list, the
                    // child is pointed back at this section, and the add is recorded under the
                    // "RasterLogDepthCalibrations" name.
                    PocoInstance.RasterLogDepthCalibrations.Add(item.PocoInstance);
                    item.RasterLogSection = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "RasterLogDepthCalibrations");
                }
            }

            if (e.OldItems != null)
            {
                foreach (RasterLogDepthCalibration item in e.OldItems)
                {
                    PocoInstance.RasterLogDepthCalibrations.Remove(item.PocoInstance);
                    // The back reference is cleared only while it still points here. A child that
                    // has already been given another section keeps that new parent.
                    if (ReferenceEquals(item.RasterLogSection, this))
                    {
                        item.RasterLogSection = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "RasterLogDepthCalibrations");
                }
            }
        }

        /// <summary>
        /// Built and kept in step exactly like RasterLogDepthCalibrations, but against
        /// PocoInstance.RasterLogTracks and under the "RasterLogTracks" name.
        /// </summary>
        private TrackableCollection<RasterLogTrack> _rasterLogTracks;

        [DataMember]
        internal TrackableCollection<RasterLogTrack> RasterLogTracks
        {
            get
            {
                if (_rasterLogTracks == null)
                {
                    _rasterLogTracks = new TrackableCollection<RasterLogTrack>();
                    foreach (var item in PocoInstance.RasterLogTracks)
                    {
                        _rasterLogTracks.Add(item.GetOrCreateEntity<RasterLogTrack>());
                    }

                    _rasterLogTracks.CollectionChanged += FixupRasterLogTracks;
                }

                return _rasterLogTracks;
            }
        }

        private void FixupRasterLogTracks(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (RasterLogTrack item in e.NewItems)
                {
                    PocoInstance.RasterLogTracks.Add(item.PocoInstance);
                    item.RasterLogSection = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "RasterLogTracks");
                }
            }

            if (e.OldItems != null)
            {
                foreach (RasterLogTrack item in e.OldItems)
                {
                    PocoInstance.RasterLogTracks.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.RasterLogSection, this))
                    {
                        item.RasterLogSection = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "RasterLogTracks");
                }
            }
        }

        /// <summary>
        /// Same pattern again, against PocoInstance.TRasterLogTracks and under the
        /// "TRasterLogTracks" name.
        /// </summary>
        private TrackableCollection<TRasterLogTrack> _tRasterLogTracks;

        [DataMember]
        internal TrackableCollection<TRasterLogTrack> TRasterLogTracks
        {
            get
            {
                if (_tRasterLogTracks == null)
                {
                    _tRasterLogTracks = new TrackableCollection<TRasterLogTrack>();
                    foreach (var item in PocoInstance.TRasterLogTracks)
                    {
                        _tRasterLogTracks.Add(item.GetOrCreateEntity<TRasterLogTrack>());
                    }

                    _tRasterLogTracks.CollectionChanged += FixupTRasterLogTracks;
                }

                return _tRasterLogTracks;
            }
        }

        private void FixupTRasterLogTracks(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TRasterLogTrack item in e.NewItems)
                {
                    PocoInstance.TRasterLogTracks.Add(item.PocoInstance);
                    item.RasterLogSection = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TRasterLogTracks");
                }
            }

            if (e.OldItems != null)
            {
                foreach (TRasterLogTrack item in e.OldItems)
                {
                    PocoInstance.TRasterLogTracks.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.RasterLogSection, this))
                    {
                        item.RasterLogSection = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "TRasterLogTracks");
                }
            }
        }

        private RasterLogFile _rasterLogFile;

        [DataMember]
        public RasterLogFile RasterLogFile
        {
            get
            {
                // The entity is created only when the record holds a linked file and none is
                // cached yet. With no link, the getter returns null.
                if (_rasterLogFile == null && PocoInstance.RasterLogFile != null)
                {
                    _rasterLogFile = PocoInstance.RasterLogFile.GetOrCreateEntity<RasterLogFile>();
                }

                return _rasterLogFile;
            }
            set
            {
                // The condition calls the getter, so a link that was never read is loaded first
                // and previousValue then holds the stored file rather than null. Assigning the
                // same instance again does nothing. Assigning null always runs the block, even
                // when the link is already null, so the fixup and the change notification run each
                // time.
                if (!ReferenceEquals(RasterLogFile, value) || value == null)
                {
                    var previousValue = _rasterLogFile;
                    _rasterLogFile = value;
                    // The record's link is updated before the fixup, so both sides already hold
                    // the new file when RasterLogFileId is synced.
                    PocoInstance.RasterLogFile = value == null ? null : value.PocoInstance;
                    FixupRasterLogFile(previousValue);
                    OnNavigationPropertyChanged("RasterLogFile");
                }
            }
        }

        private void FixupRasterLogFile(RasterLogFile previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Id is copied through the RasterLogFileId setter. For example, linking a file
            // with Id 7 sets RasterLogFileId to 7, and a ResetRasterLogFile check then compares 7
            // with 7 and keeps the link. Clearing the link leaves RasterLogFileId at its last
            // value.
            if (RasterLogFile != null)
            {

                RasterLogFileId = RasterLogFile.Id;
            }

            // The previous file is recorded as the original value only while tracking is on; with
            // tracking off, the link change leaves nothing in the tracker.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("RasterLogFile", previousValue);
            }
        }

        [DataMember]
        public int RasterLogFileId
        {
            get { return GetPropertyValue("RasterLogFileId", PocoInstance.RasterLogFileId); }
            // ResetRasterLogFile is handed over as the reset callback, so a new Id can drop a
            // linked file whose Id no longer matches.
            set { ValidateIntReferenceIdProperty("RasterLogFileId", RasterLogFileId, value, PocoInstance.RasterLogFileId, p => PocoInstance.RasterLogFileId = p, resetReference: ResetRasterLogFile); }
        }

        /// <summary>
        /// Drops the link only when a file is loaded, its Id differs from newValue, and the entity
        /// is not deserializing. For example, with file 7 linked and newValue 12, RasterLogFile
        /// becomes null; that setter's fixup finds no file and writes no Id back, so the calls stop
        /// there. With newValue 7, the link stays.
        /// </summary>
        private void ResetRasterLogFile(int newValue)
        {
            if (!IsDeserializing && RasterLogFile != null && RasterLogFile.Id != newValue)
            {
                RasterLogFile = null;
            }
        }

        /// <summary>
        /// The eight header and footer edges below are nullable ints handled alike, and each passes
        /// its own property name to both GetPropertyValue and the validator.
        /// </summary>
        [DataMember]
        public int? SectionFooterBottom
        {
            get { return GetPropertyValue("SectionFooterBottom", PocoInstance.SectionFooterBottom); }
            set { ValidateIntNonReferenceIdProperty("SectionFooterBottom", SectionFooterBottom, value, PocoInstance.SectionFooterBottom, p => PocoInstance.SectionFooterBottom = p); }
        }

        [DataMember]
        public int? SectionFooterLeft
        {
            get { return GetPropertyValue("SectionFooterLeft", PocoInstance.SectionFooterLeft); }
            set { ValidateIntNonReferenceIdProperty("SectionFooterLeft", SectionFooterLeft, value, PocoInstance.SectionFooterLeft, p => PocoInstance.SectionFooterLeft = p); }
        }

        [DataMember]
        public int? SectionFooterRight
        {
            get { return GetPropertyValue("SectionFooterRight", PocoInstance.SectionFooterRight); }
            set { ValidateIntNonReferenceIdProperty("SectionFooterRight", SectionFooterRight, value, PocoInstance.SectionFooterRight, p => PocoInstance.SectionFooterRight = p); }
        }

        [DataMember]
        public int? SectionFooterTop
        {
            get { return GetPropertyValue("SectionFooterTop", PocoInstance.SectionFooterTop); }
            set { ValidateIntNonReferenceIdProperty("SectionFooterTop", SectionFooterTop, value, PocoInstance.SectionFooterTop, p => PocoInstance.SectionFooterTop = p); }
        }

        [DataMember]
        public int? SectionHeaderBottom
        {
            get { return GetPropertyValue("SectionHeaderBottom", PocoInstance.SectionHeaderBottom); }
            set { ValidateIntNonReferenceIdProperty("SectionHeaderBottom", SectionHeaderBottom, value, PocoInstance.SectionHeaderBottom, p => PocoInstance.SectionHeaderBottom = p); }
        }

        [DataMember]
        public int? SectionHeaderLeft
        {
            get { return GetPropertyValue("SectionHeaderLeft", PocoInstance.SectionHeaderLeft); }
            set { ValidateIntNonReferenceIdProperty("SectionHeaderLeft", SectionHeaderLeft, value, PocoInstance.SectionHeaderLeft, p => PocoInstance.SectionHeaderLeft = p); }
        }

        [DataMember]
        public int? SectionHeaderRight
        {
            get { return GetPropertyValue("SectionHeaderRight", PocoInstance.SectionHeaderRight); }
            set { ValidateIntNonReferenceIdProperty("SectionHeaderRight", SectionHeaderRight, value, PocoInstance.SectionHeaderRight, p => PocoInstance.SectionHeaderRight = p); }
        }

        [DataMember]
        public int? SectionHeaderTop
        {
            get { return GetPropertyValue("SectionHeaderTop", PocoInstance.SectionHeaderTop); }
            set { ValidateIntNonReferenceIdProperty("SectionHeaderTop", SectionHeaderTop, value, PocoInstance.SectionHeaderTop, p => PocoInstance.SectionHeaderTop = p); }
        }

        /// <summary>
        /// Makes one Deleted entity per id, and a null list yields an empty collection. Duplicates
        /// are not merged: [4, 4, 9] gives three entities, two of them with Id 4.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            if (ids == null)
            {
                return entities;
            }

            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        /// <summary>
        /// The object initializer runs after the public constructor, so the entity is first created
        /// as Added with an empty record, then gets its Id, then is switched by MarkAsDeleted. No
        /// stored values are loaded into it.
        /// </summary>
        internal static RasterLogSection CreateEntityAsDeleted(int id)
        {
            var entity = new RasterLogSection { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// Empty, so the only value checks are the ones each property setter makes.
        /// </summary>
        internal void ValidateEntity()
        {
        }
    }
}
